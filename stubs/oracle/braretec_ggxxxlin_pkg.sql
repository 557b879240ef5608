-- Oracle stand-in of the package BRARETEC_GGXXXLIN_PKG (document lines: data and valuation).
CREATE SCHEMA IF NOT EXISTS braretec_ggxxxlin_pkg;

-- Lines of any document (offer, order, delivery note...), told apart by tipo_docum.
DROP TABLE IF EXISTS braretec_ggxxxlin_pkg.ggxxxlin;
CREATE TABLE braretec_ggxxxlin_pkg.ggxxxlin (
    empgrupo_cod text, emp_cod text, tip_vc text, tipo_docum text, ggxxxtip_cod text, n_docum numeric, n_lin numeric,
    gaart_cod text, descrip text, c_uni1 numeric, gaunitip_uni1 text, c_unipr numeric, gaunitip_pr text,
    pr_precio numeric, dto_medio numeric, pr_estrategico numeric, pr_neto numeric,
    i_netoext numeric, i_cosmedio numeric, pj_margen numeric, hist_sn text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, tipo_docum, ggxxxtip_cod, n_docum, n_lin));

-- Data of a line.
CREATE OR REPLACE FUNCTION braretec_ggxxxlin_pkg.datos_linea(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_n_lin numeric, p_proceso text, p_opcion text,
    OUT p_gaart_cod text, OUT p_descrip text, OUT p_c_uni1 numeric, OUT p_gaunitip_uni1 text, OUT p_c_unipr numeric,
    OUT p_gaunitip_pr text, OUT p_pr_precio numeric, OUT p_dto_medio numeric, OUT p_i_netoext numeric,
    OUT p_i_cosmedio numeric, OUT p_pj_margen numeric, OUT p_hist_sn text) AS $$
    SELECT gaart_cod, descrip, c_uni1, gaunitip_uni1, c_unipr, gaunitip_pr, pr_precio, dto_medio,
           i_netoext, i_cosmedio, pj_margen, hist_sn
      FROM braretec_ggxxxlin_pkg.ggxxxlin
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc AND tipo_docum = p_tipo_docum
       AND ggxxxtip_cod = p_ggxxxtip_cod AND n_docum = p_n_docum AND n_lin = p_n_lin;
$$ LANGUAGE sql;

-- Gives a line a new price and discount: recomputes its net amount and margin, and optionally its
-- strategic and net prices; code 0 when done, 1 when the line is missing; adds to the trace on request.
CREATE OR REPLACE FUNCTION braretec_ggxxxlin_pkg.actualizar_valoracion_linea(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_n_lin numeric, p_pr_precio numeric,
    p_dto_medio numeric, p_actualizar_pr_estrategico text, p_actualizar_pr_neto text, p_gestionar_traza text,
    p_opcion text, OUT p_codigo_resultado numeric, OUT p_mensaje_resultado text, INOUT p_traza_proceso text) AS $$
DECLARE
    v_neto numeric := round(p_pr_precio * (1 - coalesce(p_dto_medio, 0) / 100), 4);
BEGIN
    UPDATE braretec_ggxxxlin_pkg.ggxxxlin
       SET pr_precio = p_pr_precio, dto_medio = coalesce(p_dto_medio, 0),
           i_netoext = round(c_unipr * v_neto, 2),
           pj_margen = round((c_unipr * v_neto - i_cosmedio) / nullif(c_unipr * v_neto, 0) * 100, 4),
           pr_estrategico = CASE WHEN p_actualizar_pr_estrategico = 'S' THEN p_pr_precio ELSE pr_estrategico END,
           pr_neto = CASE WHEN p_actualizar_pr_neto = 'S' THEN v_neto ELSE pr_neto END
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc AND tipo_docum = p_tipo_docum
       AND ggxxxtip_cod = p_ggxxxtip_cod AND n_docum = p_n_docum AND n_lin = p_n_lin;
    IF FOUND THEN
        p_codigo_resultado := 0;
        p_mensaje_resultado := 'Linea ' || p_n_docum || '/' || p_n_lin || ' valorada';
    ELSE
        p_codigo_resultado := 1;
        p_mensaje_resultado := 'No existe la linea ' || p_n_docum || '/' || p_n_lin;
    END IF;
    IF p_gestionar_traza = 'S' THEN
        p_traza_proceso := concat_ws(' | ', p_traza_proceso, p_mensaje_resultado);
    END IF;
END $$ LANGUAGE plpgsql;

-- Reference prices of each article: average, purchase, cost, by margin, minimum and tariff.
DROP TABLE IF EXISTS braretec_ggxxxlin_pkg.precios_art;
CREATE TABLE braretec_ggxxxlin_pkg.precios_art (empgrupo_cod text, gaart_cod text, pr_medio numeric, pr_compra numeric,
    pr_coste numeric, pr_margen numeric, pr_minimo numeric, pr_tarifa numeric, PRIMARY KEY (empgrupo_cod, gaart_cod));

-- The prices of a line: its article's reference prices, its strategic and net prices, and the net and cost
-- prices per unit of the document (net amount and average cost over the quantity).
CREATE OR REPLACE FUNCTION braretec_ggxxxlin_pkg.precios_linea(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_n_lin numeric, p_opcion text,
    OUT p_pr_medio numeric, OUT p_pr_compra numeric, OUT p_pr_coste numeric, OUT p_pr_estrategico numeric,
    OUT p_pr_margen numeric, OUT p_pr_minimo numeric, OUT p_pr_tarifa numeric, OUT p_pr_neto numeric,
    OUT p_pr_neto_doc numeric, OUT p_pr_coste_doc numeric) AS $$
    SELECT a.pr_medio, a.pr_compra, a.pr_coste, l.pr_estrategico, a.pr_margen, a.pr_minimo, a.pr_tarifa, l.pr_neto,
           round(l.i_netoext / nullif(l.c_unipr, 0), 4), round(l.i_cosmedio / nullif(l.c_unipr, 0), 4)
      FROM braretec_ggxxxlin_pkg.ggxxxlin l
      LEFT JOIN braretec_ggxxxlin_pkg.precios_art a ON a.empgrupo_cod = l.empgrupo_cod AND a.gaart_cod = l.gaart_cod
     WHERE l.empgrupo_cod = p_empgrupo_cod AND l.emp_cod = p_emp_cod AND l.tip_vc = p_tip_vc AND l.tipo_docum = p_tipo_docum
       AND l.ggxxxtip_cod = p_ggxxxtip_cod AND l.n_docum = p_n_docum AND l.n_lin = p_n_lin;
$$ LANGUAGE sql;

-- The colour a margin is shown in: ROJO below 0 %, AMARILLO below 10 %, VERDE from there on.
CREATE OR REPLACE FUNCTION braretec_ggxxxlin_pkg.color_pj_margen(p_pj_margen numeric, p_opcion text) RETURNS text AS $$
    SELECT CASE WHEN p_pj_margen < 0 THEN 'ROJO' WHEN p_pj_margen < 10 THEN 'AMARILLO' WHEN p_pj_margen >= 10 THEN 'VERDE' END;
$$ LANGUAGE sql;

-- The description of a line: a historic line keeps the one it has; otherwise the one given or else the
-- article's, followed by the price unit when the price goes by another unit than the quantity.
CREATE OR REPLACE FUNCTION braretec_ggxxxlin_pkg.calcular_descrip(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_n_lin numeric, p_gaart_cod text, p_descrip text,
    p_gaunitip_uni1 text, p_gaunitip_pr text, p_hist_sn text, p_opcion text) RETURNS text AS $$
DECLARE
    v_descrip text;
BEGIN
    IF p_hist_sn = 'S' THEN
        SELECT descrip INTO v_descrip FROM braretec_ggxxxlin_pkg.ggxxxlin
         WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc AND tipo_docum = p_tipo_docum
           AND ggxxxtip_cod = p_ggxxxtip_cod AND n_docum = p_n_docum AND n_lin = p_n_lin;
        IF FOUND THEN
            RETURN v_descrip;
        END IF;
    END IF;
    SELECT a.descrip INTO v_descrip FROM public.gaart a WHERE a.cod = p_gaart_cod;
    RETURN coalesce(nullif(btrim(p_descrip), ''), v_descrip, p_gaart_cod)
           || CASE WHEN p_gaunitip_pr <> p_gaunitip_uni1 THEN ' (precio por ' || p_gaunitip_pr || ')' ELSE '' END;
END $$ LANGUAGE plpgsql;

-- As CALCULAR_DESCRIP, but with no description given the client's own description of the article
-- (its price in force in BRARETEC_NE053_PKG) comes before the article's.
CREATE OR REPLACE FUNCTION braretec_ggxxxlin_pkg.calcular_descrip_v2(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_n_lin numeric, p_ggclipr_cod numeric, p_gaart_cod text,
    p_descrip text, p_gaunitip_uni1 text, p_gaunitip_pr text, p_hist_sn text, p_opcion text) RETURNS text AS $$
DECLARE
    v_sdescrip text;
BEGIN
    SELECT p.sdescrip INTO v_sdescrip FROM braretec_ne053_pkg.precios p
     WHERE p.empgrupo_cod = p_empgrupo_cod AND p.tip_vc = p_tip_vc AND p.ggclipr_cod = p_ggclipr_cod
       AND p.gaart_cod = p_gaart_cod AND p.sdescrip IS NOT NULL
       AND p.f_desde <= localtimestamp AND (p.f_hasta IS NULL OR p.f_hasta >= localtimestamp)
     ORDER BY p.f_desde DESC LIMIT 1;
    RETURN braretec_ggxxxlin_pkg.calcular_descrip(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_tipo_docum, p_ggxxxtip_cod,
        p_n_docum, p_n_lin, p_gaart_cod, coalesce(nullif(btrim(p_descrip), ''), v_sdescrip), p_gaunitip_uni1, p_gaunitip_pr,
        p_hist_sn, p_opcion);
END $$ LANGUAGE plpgsql;

-- Recomputes a line's margin from its net amount and average cost; code 0 when done, 1 when the line is
-- missing; adds to the trace on request.
CREATE OR REPLACE FUNCTION braretec_ggxxxlin_pkg.recalcular_pj_margen(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_tipo_docum text, p_ggxxxtip_cod text, p_n_docum numeric, p_n_lin numeric, p_gestionar_traza text,
    p_opcion text, OUT p_codigo_resultado numeric, OUT p_mensaje_resultado text, INOUT p_traza_proceso text) AS $$
BEGIN
    UPDATE braretec_ggxxxlin_pkg.ggxxxlin
       SET pj_margen = round((i_netoext - i_cosmedio) / nullif(i_netoext, 0) * 100, 4)
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc AND tipo_docum = p_tipo_docum
       AND ggxxxtip_cod = p_ggxxxtip_cod AND n_docum = p_n_docum AND n_lin = p_n_lin;
    IF FOUND THEN
        p_codigo_resultado := 0;
        p_mensaje_resultado := 'Margen de la linea ' || p_n_docum || '/' || p_n_lin || ' recalculado';
    ELSE
        p_codigo_resultado := 1;
        p_mensaje_resultado := 'No existe la linea ' || p_n_docum || '/' || p_n_lin;
    END IF;
    IF p_gestionar_traza = 'S' THEN
        p_traza_proceso := concat_ws(' | ', p_traza_proceso, p_mensaje_resultado);
    END IF;
END $$ LANGUAGE plpgsql;
