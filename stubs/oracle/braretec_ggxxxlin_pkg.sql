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
