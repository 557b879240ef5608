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

-- Functionalities of the package that are switched on or off (func in upper case).
DROP TABLE IF EXISTS braretec_ggxxxcab_pkg.funciones;
CREATE TABLE braretec_ggxxxcab_pkg.funciones (func text PRIMARY KEY, activada_sn text);

-- Shipping methods and whether they need a delivery address (a pick-up doesn't).
DROP TABLE IF EXISTS braretec_ggxxxcab_pkg.ggmenvio;
CREATE TABLE braretec_ggxxxcab_pkg.ggmenvio (cod text PRIMARY KEY, dir_obligatoria_sn text);

-- Addresses of the companies (razón social): the address text and its country.
DROP TABLE IF EXISTS braretec_ggxxxcab_pkg.rsocdir;
CREATE TABLE braretec_ggxxxcab_pkg.rsocdir (rsocial_cod text, rsocdir_cod text, dir text, pais_cod text,
    PRIMARY KEY (rsocial_cod, rsocdir_cod));

-- The user responsible for each document.
DROP TABLE IF EXISTS braretec_ggxxxcab_pkg.responsables;
CREATE TABLE braretec_ggxxxcab_pkg.responsables (
    empgrupo_cod text, emp_cod text, tip_vc text, tipo_docum text, ggxxxtip_cod text, n_docum numeric, usrnom_resp text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, tipo_docum, ggxxxtip_cod, n_docum));

-- 'S' when the functionality p_func is switched on, 'N' when it is off or unknown.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.activada_func(p_func text, p_opcion text) RETURNS text AS $$
    SELECT coalesce((SELECT CASE WHEN f.activada_sn = 'S' THEN 'S' ELSE 'N' END
                       FROM braretec_ggxxxcab_pkg.funciones f WHERE f.func = upper(btrim(p_func))), 'N');
$$ LANGUAGE sql;

-- The document type's code: upper case, without a leading GG, cut to three letters ('pedido', 'GGPEDCAB' -> 'PED').
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.normalizar_tipo_docum(p_tipo_docum text, p_opcion text) RETURNS text AS $$
    SELECT left(regexp_replace(upper(btrim(p_tipo_docum)), '^GG', ''), 3);
$$ LANGUAGE sql;

-- 'S' when the document type is a delivery note (ALB), 'N' otherwise.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.es_albaran(p_tipo_docum text) RETURNS text AS $$
    SELECT CASE WHEN braretec_ggxxxcab_pkg.normalizar_tipo_docum(p_tipo_docum, NULL) = 'ALB' THEN 'S' ELSE 'N' END;
$$ LANGUAGE sql;

-- 'S' when the document type is an offer (OFE), 'N' otherwise.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.es_oferta(p_tipo_docum text) RETURNS text AS $$
    SELECT CASE WHEN braretec_ggxxxcab_pkg.normalizar_tipo_docum(p_tipo_docum, NULL) = 'OFE' THEN 'S' ELSE 'N' END;
$$ LANGUAGE sql;

-- 'S' when the document type is an order (PED), 'N' otherwise.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.es_pedido(p_tipo_docum text) RETURNS text AS $$
    SELECT CASE WHEN braretec_ggxxxcab_pkg.normalizar_tipo_docum(p_tipo_docum, NULL) = 'PED' THEN 'S' ELSE 'N' END;
$$ LANGUAGE sql;

-- 'S' when the address serves the shipping method: the method exists and, if it needs an address, one is given.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.es_dir_valida(p_dir text, p_ggmenvio_cod text, p_proceso text,
    p_idiomas_cod text, p_opcion text) RETURNS text AS $$
    SELECT coalesce((SELECT CASE WHEN m.dir_obligatoria_sn = 'S' AND coalesce(btrim(p_dir), '') = '' THEN 'N' ELSE 'S' END
                       FROM braretec_ggxxxcab_pkg.ggmenvio m WHERE m.cod = p_ggmenvio_cod), 'N');
$$ LANGUAGE sql;

-- The text of a company's address.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.rsocdir_dir(p_rsocial_cod text, p_rsocdir_cod text, p_proceso text,
    p_opcion text) RETURNS text AS $$
    SELECT dir FROM braretec_ggxxxcab_pkg.rsocdir WHERE rsocial_cod = p_rsocial_cod AND rsocdir_cod = p_rsocdir_cod;
$$ LANGUAGE sql;

-- The country of a company's address.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.rsocdir_pais(p_rsocial_cod text, p_rsocdir_cod text, p_opcion text) RETURNS text AS $$
    SELECT pais_cod FROM braretec_ggxxxcab_pkg.rsocdir WHERE rsocial_cod = p_rsocial_cod AND rsocdir_cod = p_rsocdir_cod;
$$ LANGUAGE sql;

-- 'S' when the company's address exists and serves the shipping method (as ES_DIR_VALIDA), 'N' otherwise.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.es_rsocdir_valida(p_rsocial_cod text, p_rsocdir_cod text,
    p_ggmenvio_cod text, p_proceso text, p_idiomas_cod text, p_opcion text) RETURNS text AS $$
    SELECT coalesce((SELECT braretec_ggxxxcab_pkg.es_dir_valida(d.dir, p_ggmenvio_cod, p_proceso, p_idiomas_cod, p_opcion)
                       FROM braretec_ggxxxcab_pkg.rsocdir d
                      WHERE d.rsocial_cod = p_rsocial_cod AND d.rsocdir_cod = p_rsocdir_cod), 'N');
$$ LANGUAGE sql;

-- One of the document's clients: p_tipo_ggclipr 'COD' the client, 'CEN' its centre, 'FAC' the one invoiced.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.ggclipr_xxx(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_tipo_ggclipr text, p_opcion text) RETURNS numeric AS $$
    SELECT CASE upper(p_tipo_ggclipr) WHEN 'COD' THEN c.ggclipr_cod WHEN 'CEN' THEN c.ggclipr_cen WHEN 'FAC' THEN c.ggclipr_fac END
      FROM braretec_ggxxxcab_pkg.ggxxxcab c
     WHERE c.empgrupo_cod = p_empgrupo_cod AND c.emp_cod = p_emp_cod AND c.tip_vc = p_tip_vc
       AND c.tipo_docum = upper(p_tipo_docum) AND c.ggxxxtip_cod = p_ggxxxtip_cod AND c.n_docum = p_n_docum;
$$ LANGUAGE sql;

-- The document's state.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.ggestado_cod(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_opcion text) RETURNS text AS $$
    SELECT c.ggestado_cod
      FROM braretec_ggxxxcab_pkg.ggxxxcab c
     WHERE c.empgrupo_cod = p_empgrupo_cod AND c.emp_cod = p_emp_cod AND c.tip_vc = p_tip_vc
       AND c.tipo_docum = upper(p_tipo_docum) AND c.ggxxxtip_cod = p_ggxxxtip_cod AND c.n_docum = p_n_docum;
$$ LANGUAGE sql;

-- The user responsible for the document.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.usrnom_resp(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_proceso text, p_opcion text) RETURNS text AS $$
    SELECT r.usrnom_resp
      FROM braretec_ggxxxcab_pkg.responsables r
     WHERE r.empgrupo_cod = p_empgrupo_cod AND r.emp_cod = p_emp_cod AND r.tip_vc = p_tip_vc
       AND r.tipo_docum = upper(p_tipo_docum) AND r.ggxxxtip_cod = p_ggxxxtip_cod AND r.n_docum = p_n_docum;
$$ LANGUAGE sql;

-- Checks the document: it must exist, not be historic, have lines and a shipping address that serves its
-- shipping method; the first failure is p_mensaje_error. p_mensaje_info warns of lines with a negative margin.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.validar(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_proceso text, p_opcion text,
    OUT p_mensaje_info text, OUT p_mensaje_error text) AS $$
DECLARE
    c braretec_ggxxxcab_pkg.ggxxxcab;
    v_docum text := concat_ws(' ', upper(p_tipo_docum), p_ggxxxtip_cod, p_n_docum);
    v_lineas numeric;
BEGIN
    SELECT * INTO c FROM braretec_ggxxxcab_pkg.ggxxxcab
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
       AND tipo_docum = upper(p_tipo_docum) AND ggxxxtip_cod = p_ggxxxtip_cod AND n_docum = p_n_docum;
    IF NOT FOUND THEN
        p_mensaje_error := 'No existe el documento ' || v_docum;
        RETURN;
    END IF;
    SELECT count(*), string_agg(CASE WHEN l.pj_margen < 0 THEN l.n_lin::text END, ', ' ORDER BY l.n_lin)
      INTO v_lineas, p_mensaje_info
      FROM braretec_ggxxxlin_pkg.ggxxxlin l
     WHERE l.empgrupo_cod = c.empgrupo_cod AND l.emp_cod = c.emp_cod AND l.tip_vc = c.tip_vc
       AND l.tipo_docum = c.tipo_docum AND l.ggxxxtip_cod = c.ggxxxtip_cod AND l.n_docum = c.n_docum;
    p_mensaje_info := 'Lineas con margen negativo: ' || p_mensaje_info;
    IF c.hist_sn = 'S' THEN
        p_mensaje_error := 'El documento ' || v_docum || ' es historico';
    ELSIF v_lineas = 0 THEN
        p_mensaje_error := 'El documento ' || v_docum || ' no tiene lineas';
    ELSIF braretec_ggxxxcab_pkg.es_rsocdir_valida(c.rsocial_env, c.rsocdir_env, c.ggmenvio_cod, p_proceso, NULL, p_opcion) = 'N' THEN
        p_mensaje_error := 'La direccion de envio ' || concat_ws('/', c.rsocial_env, c.rsocdir_env)
                           || ' no vale para el medio de envio ' || coalesce(c.ggmenvio_cod, '');
    END IF;
END $$ LANGUAGE plpgsql;

-- 'S' when the document passes VALIDAR, 'N' when not.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.es_valido(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_proceso text, p_opcion text) RETURNS text AS $$
    SELECT CASE WHEN v.p_mensaje_error IS NULL THEN 'S' ELSE 'N' END
      FROM braretec_ggxxxcab_pkg.validar(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_tipo_docum, p_ggxxxtip_cod, p_n_docum,
                                         p_proceso, p_opcion) v;
$$ LANGUAGE sql;

-- Recalculates the document's lines (only line p_n_lin when given): p_tipo_recalculo 'MARGEN' their margin,
-- 'IMPORTE' or NULL their net amount and margin; code 0 when done, 1 when the document or the type is unknown;
-- adds to the trace on request.
CREATE OR REPLACE FUNCTION braretec_ggxxxcab_pkg.ggxxxcab_recalcular(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_n_lin numeric, p_tipo_recalculo text,
    p_gestionar_traza text, p_opcion text, OUT p_codigo_resultado numeric, OUT p_mensaje_resultado text,
    INOUT p_traza_proceso text) AS $$
DECLARE
    v_docum text := concat_ws(' ', upper(p_tipo_docum), p_ggxxxtip_cod, p_n_docum);
    v_lineas numeric;
BEGIN
    p_codigo_resultado := 1;
    IF coalesce(upper(p_tipo_recalculo), 'IMPORTE') NOT IN ('IMPORTE', 'MARGEN') THEN
        p_mensaje_resultado := 'Tipo de recalculo no valido: ' || p_tipo_recalculo;
    ELSIF NOT EXISTS (SELECT 1 FROM braretec_ggxxxcab_pkg.ggxxxcab
                       WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
                         AND tipo_docum = upper(p_tipo_docum) AND ggxxxtip_cod = p_ggxxxtip_cod AND n_docum = p_n_docum) THEN
        p_mensaje_resultado := 'No existe el documento ' || v_docum;
    ELSE
        IF upper(p_tipo_recalculo) IS DISTINCT FROM 'MARGEN' THEN
            UPDATE braretec_ggxxxlin_pkg.ggxxxlin
               SET i_netoext = round(c_unipr * pr_precio * (1 - coalesce(dto_medio, 0) / 100), 2)
             WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
               AND tipo_docum = upper(p_tipo_docum) AND ggxxxtip_cod = p_ggxxxtip_cod AND n_docum = p_n_docum
               AND (p_n_lin IS NULL OR n_lin = p_n_lin);
        END IF;
        UPDATE braretec_ggxxxlin_pkg.ggxxxlin
           SET pj_margen = round((i_netoext - i_cosmedio) / nullif(i_netoext, 0) * 100, 4)
         WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
           AND tipo_docum = upper(p_tipo_docum) AND ggxxxtip_cod = p_ggxxxtip_cod AND n_docum = p_n_docum
           AND (p_n_lin IS NULL OR n_lin = p_n_lin);
        GET DIAGNOSTICS v_lineas = ROW_COUNT;
        p_codigo_resultado := 0;
        p_mensaje_resultado := 'Documento ' || v_docum || ' recalculado: ' || v_lineas || ' lineas';
    END IF;
    IF p_gestionar_traza = 'S' THEN
        p_traza_proceso := concat_ws(' | ', p_traza_proceso, p_mensaje_resultado);
    END IF;
END $$ LANGUAGE plpgsql;
