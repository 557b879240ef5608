-- Oracle stand-in of the package BRARETEC_CAMBIO_CLI_OFE_PKG (moving an offer to another client).
CREATE SCHEMA IF NOT EXISTS braretec_cambio_cli_ofe_pkg;

-- Clients with their tax type and tariff.
DROP TABLE IF EXISTS braretec_cambio_cli_ofe_pkg.ggclipr;
CREATE TABLE braretec_cambio_cli_ofe_pkg.ggclipr (
    empgrupo_cod text, emp_cod text, tip_vc text, ggclipr_cod numeric, ggimptip_cod text, gatariftip_cod text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggclipr_cod));

-- Offer headers.
DROP TABLE IF EXISTS braretec_cambio_cli_ofe_pkg.ggofecab;
CREATE TABLE braretec_cambio_cli_ofe_pkg.ggofecab (
    empgrupo_cod text, emp_cod text, tip_vc text, ggofetip_cod text, n_ofe numeric, ggclipr_cod numeric,
    gatariftip_cod text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggofetip_cod, n_ofe));

-- 'S' when the destination client's taxes differ from the origin's (the header's prices must be recalculated).
CREATE OR REPLACE FUNCTION braretec_cambio_cli_ofe_pkg.cambio_cli_recalc_impu_sn(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_ggclipr_ori numeric, p_ggclipr_des numeric) RETURNS text AS $$
    SELECT CASE WHEN o.ggimptip_cod IS DISTINCT FROM d.ggimptip_cod THEN 'S' ELSE 'N' END
      FROM braretec_cambio_cli_ofe_pkg.ggclipr o, braretec_cambio_cli_ofe_pkg.ggclipr d
     WHERE o.empgrupo_cod = p_empgrupo_cod AND o.emp_cod = p_emp_cod AND o.tip_vc = p_tip_vc AND o.ggclipr_cod = p_ggclipr_ori
       AND d.empgrupo_cod = p_empgrupo_cod AND d.emp_cod = p_emp_cod AND d.tip_vc = p_tip_vc AND d.ggclipr_cod = p_ggclipr_des;
$$ LANGUAGE sql;

-- Moves the offer from the origin client to the destination one (with the given tariff, or the
-- destination's, when p_opc_tarifa = 'S'); returns NULL when done, else the error message.
CREATE OR REPLACE FUNCTION braretec_cambio_cli_ofe_pkg.braretec_cambia_ggofecab_ggclipr(p_idiomas_cod text,
    p_empgrupo_cod text, p_emp_cod text, p_tip_vc text, p_ggofetip_cod text, p_n_ofe numeric, p_ggclipr_ori numeric,
    p_ggclipr_des numeric, p_opc_precio text, p_opc_ggxxxdtol text, p_opc_ggxxxlcomi text, p_opc_ggxxxdtoc text,
    p_opc_tarifa text, p_gatariftip_cod text, p_opc_ggclatip_pie text, OUT resultado text) AS $$
BEGIN
    UPDATE braretec_cambio_cli_ofe_pkg.ggofecab f
       SET ggclipr_cod = d.ggclipr_cod,
           gatariftip_cod = CASE WHEN p_opc_tarifa = 'S' THEN coalesce(p_gatariftip_cod, d.gatariftip_cod)
                                 ELSE f.gatariftip_cod END
      FROM braretec_cambio_cli_ofe_pkg.ggclipr d
     WHERE f.empgrupo_cod = p_empgrupo_cod AND f.emp_cod = p_emp_cod AND f.tip_vc = p_tip_vc
       AND f.ggofetip_cod = p_ggofetip_cod AND f.n_ofe = p_n_ofe AND f.ggclipr_cod = p_ggclipr_ori
       AND d.empgrupo_cod = f.empgrupo_cod AND d.emp_cod = f.emp_cod AND d.tip_vc = f.tip_vc
       AND d.ggclipr_cod = p_ggclipr_des;
    IF NOT FOUND THEN
        resultado := 'La oferta ' || p_ggofetip_cod || '/' || p_n_ofe || ' no es del cliente ' || p_ggclipr_ori
                     || ' o no existe el cliente ' || p_ggclipr_des;
    END IF;
END $$ LANGUAGE plpgsql;
