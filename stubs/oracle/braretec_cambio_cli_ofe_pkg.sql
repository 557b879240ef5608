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

-- Blocking situations (ggbloqsit_cod) of the clients and of the offers.
DROP TABLE IF EXISTS braretec_cambio_cli_ofe_pkg.ggclipr_bloqsit;
CREATE TABLE braretec_cambio_cli_ofe_pkg.ggclipr_bloqsit (
    empgrupo_cod text, emp_cod text, tip_vc text, ggclipr_cod numeric, ggbloqsit_cod text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggclipr_cod));
DROP TABLE IF EXISTS braretec_cambio_cli_ofe_pkg.ggofecab_bloqsit;
CREATE TABLE braretec_cambio_cli_ofe_pkg.ggofecab_bloqsit (
    empgrupo_cod text, emp_cod text, tip_vc text, ggofetip_cod text, n_ofe numeric, ggbloqsit_cod text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggofetip_cod, n_ofe));

-- The clients' defaults for their documents: central, billing address and company for conditions, delivery company and
-- address, default conditions, bank domiciliation, holidays, valued delivery notes, shipping method and vehicle, billing
-- level, carriage (P paid / D due), the client billed (itself when NULL), payment method and attention of.
DROP TABLE IF EXISTS braretec_cambio_cli_ofe_pkg.ggclipr_defec;
CREATE TABLE braretec_cambio_cli_ofe_pkg.ggclipr_defec (
    empgrupo_cod text, emp_cod text, tip_vc text, ggclipr_cod numeric, central_cod numeric, rsocdir_fac text, rsocial_condi text,
    rsocial_direnv text, rsocdir_env text, rsoccondi_def text, rsocdomic_cod text, rsocvacnom_cod text, albval_sn text,
    ggmenvio_cod text, ggvehiculo_cod text, gvfacnivel_cod numeric, portes_pd text, ggclipr_fac numeric, fpago_cod text, atte text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggclipr_cod));

-- Gives the offer, now the client's, the client's blocking situation (none when the client has none); an offer that
-- doesn't exist or isn't the client's is an error.
CREATE OR REPLACE FUNCTION braretec_cambio_cli_ofe_pkg.braretec_act_ggbloqsit_ofe(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_ggofetip_cod text, p_n_ofe numeric, p_ggclipr_cod numeric) RETURNS void AS $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM braretec_cambio_cli_ofe_pkg.ggofecab f
                    WHERE (f.empgrupo_cod, f.emp_cod, f.tip_vc, f.ggofetip_cod, f.n_ofe, f.ggclipr_cod)
                          = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_cod, p_n_ofe, p_ggclipr_cod)) THEN
        RAISE EXCEPTION 'ORA-20001: La oferta %/% no es del cliente % o no existe', p_ggofetip_cod, p_n_ofe, p_ggclipr_cod;
    END IF;
    DELETE FROM braretec_cambio_cli_ofe_pkg.ggofecab_bloqsit b
     WHERE (b.empgrupo_cod, b.emp_cod, b.tip_vc, b.ggofetip_cod, b.n_ofe) = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_cod, p_n_ofe);
    INSERT INTO braretec_cambio_cli_ofe_pkg.ggofecab_bloqsit
    SELECT p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_cod, p_n_ofe, c.ggbloqsit_cod
      FROM braretec_cambio_cli_ofe_pkg.ggclipr_bloqsit c
     WHERE (c.empgrupo_cod, c.emp_cod, c.tip_vc, c.ggclipr_cod) = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod);
END $$ LANGUAGE plpgsql;

-- The client's defaults, with its company and agent (GGCLIPR_PKG's) and those of the client billed; returns NULL when
-- done, else the error message.
CREATE OR REPLACE FUNCTION braretec_cambio_cli_ofe_pkg.braretec_dame_datos_defec_ggclipr(p_idiomas_cod text, p_empgrupo_cod text,
    p_emp_cod text, p_tip_vc text, p_ggclipr_cod numeric, OUT v_central_cod numeric, OUT v_rsocial_cod text, OUT v_rsocdir_fac text,
    OUT v_rsocial_condi text, OUT v_rsocial_direnv text, OUT v_rsocdir_env text, OUT v_rsoccondi_def text, OUT v_rsocdomic_cod text,
    OUT v_rsocvacnom_cod text, OUT v_albval_sn text, OUT v_ggmenvio_cod text, OUT v_ggvehiculo_cod text,
    OUT v_gvfacnivel_cod numeric, OUT v_portes_pd text, OUT v_gvagente_cod numeric, OUT v_ggclipr_fac numeric,
    OUT v_rsocial_cod_fac text, OUT v_rsocdir_fac_fac text, OUT v_rsocial_condi_fac text, OUT v_rsoccondi_def_fac text,
    OUT v_rsocdomic_cod_fac text, OUT v_rsocvacnom_cod_fac text, OUT v_fpago_cod_fac text, OUT v_atte text,
    OUT resultado text) AS $$
BEGIN
    SELECT d.central_cod, k.rsocial_cod, d.rsocdir_fac, d.rsocial_condi, d.rsocial_direnv, d.rsocdir_env, d.rsoccondi_def,
           d.rsocdomic_cod, d.rsocvacnom_cod, d.albval_sn, d.ggmenvio_cod, d.ggvehiculo_cod, d.gvfacnivel_cod, d.portes_pd,
           k.gvagente_cod, coalesce(d.ggclipr_fac, d.ggclipr_cod), kf.rsocial_cod, f.rsocdir_fac, f.rsocial_condi, f.rsoccondi_def,
           f.rsocdomic_cod, f.rsocvacnom_cod, f.fpago_cod, d.atte
      INTO v_central_cod, v_rsocial_cod, v_rsocdir_fac, v_rsocial_condi, v_rsocial_direnv, v_rsocdir_env, v_rsoccondi_def,
           v_rsocdomic_cod, v_rsocvacnom_cod, v_albval_sn, v_ggmenvio_cod, v_ggvehiculo_cod, v_gvfacnivel_cod, v_portes_pd,
           v_gvagente_cod, v_ggclipr_fac, v_rsocial_cod_fac, v_rsocdir_fac_fac, v_rsocial_condi_fac, v_rsoccondi_def_fac,
           v_rsocdomic_cod_fac, v_rsocvacnom_cod_fac, v_fpago_cod_fac, v_atte
      FROM braretec_cambio_cli_ofe_pkg.ggclipr_defec d
      LEFT JOIN braretec_cambio_cli_ofe_pkg.ggclipr_defec f
             ON (f.empgrupo_cod, f.emp_cod, f.tip_vc, f.ggclipr_cod) = (d.empgrupo_cod, d.emp_cod, d.tip_vc, coalesce(d.ggclipr_fac, d.ggclipr_cod))
      LEFT JOIN ggclipr_pkg.ggclipr k ON (k.empgrupo_cod, k.tip_vc, k.cod) = (d.empgrupo_cod, d.tip_vc, d.ggclipr_cod)
      LEFT JOIN ggclipr_pkg.ggclipr kf ON (kf.empgrupo_cod, kf.tip_vc, kf.cod) = (d.empgrupo_cod, d.tip_vc, f.ggclipr_cod)
     WHERE (d.empgrupo_cod, d.emp_cod, d.tip_vc, d.ggclipr_cod) = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod);
    IF NOT FOUND THEN
        resultado := 'No existen los datos por defecto del cliente ' || p_ggclipr_cod;
    END IF;
END $$ LANGUAGE plpgsql;
