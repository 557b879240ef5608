-- Oracle stand-in of the package BRARETEC_GGXXXCAB_PKG (headers of the sales and purchase documents: offers, orders, delivery notes).
CREATE SCHEMA IF NOT EXISTS braretec_ggxxxcab_pkg;

-- Document headers, whatever their type (tipo_docum: OFE, PED, ALB, ...).
DROP TABLE IF EXISTS braretec_ggxxxcab_pkg.ggxxxcab;
CREATE TABLE braretec_ggxxxcab_pkg.ggxxxcab (
    empgrupo_cod text, emp_cod text, tip_vc text, tipo_docum text, ggxxxtip_cod text, n_docum numeric,
    rsocial_env text, rsocdir_env text, ggmenvio_cod text, atte text, cif_fob text,
    ggclipr_cod numeric, ggclipr_cen numeric, ggclipr_fac numeric, f_docum timestamp,
    gatariftip_cod text, monedas_cod text, ggestado_cod text, hist_sn text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, tipo_docum, ggxxxtip_cod, n_docum));

-- The header data of one document; an unknown document is an error, as SELECT INTO's NO_DATA_FOUND.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.datos_cabecera(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_proceso text, p_opcion text,
    OUT p_rsocial_env text, OUT p_rsocdir_env text, OUT p_ggmenvio_cod text, OUT p_atte text, OUT p_cif_fob text,
    OUT p_ggclipr_cod numeric, OUT p_ggclipr_cen numeric, OUT p_ggclipr_fac numeric, OUT p_f_docum timestamp,
    OUT p_gatariftip_cod text, OUT p_monedas_cod text, OUT p_ggestado_cod text, OUT p_hist_sn text) AS $$
BEGIN
    SELECT c.rsocial_env, c.rsocdir_env, c.ggmenvio_cod, c.atte, c.cif_fob, c.ggclipr_cod, c.ggclipr_cen, c.ggclipr_fac,
           c.f_docum, c.gatariftip_cod, c.monedas_cod, c.ggestado_cod, c.hist_sn
      INTO p_rsocial_env, p_rsocdir_env, p_ggmenvio_cod, p_atte, p_cif_fob, p_ggclipr_cod, p_ggclipr_cen, p_ggclipr_fac,
           p_f_docum, p_gatariftip_cod, p_monedas_cod, p_ggestado_cod, p_hist_sn
      FROM braretec_ggxxxcab_pkg.ggxxxcab c
     WHERE c.empgrupo_cod = p_empgrupo_cod AND c.emp_cod = p_emp_cod AND c.tip_vc = p_tip_vc
       AND c.tipo_docum = upper(p_tipo_docum) AND c.ggxxxtip_cod = p_ggxxxtip_cod AND c.n_docum = p_n_docum;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'ORA-20001: No existe el documento % % %', upper(p_tipo_docum), p_ggxxxtip_cod, p_n_docum;
    END IF;
END $$ LANGUAGE plpgsql;
