-- Oracle stand-in of the package BRARETEC_MEDICIONES_PKG (measurements delivered to clients): versions by client.
CREATE SCHEMA IF NOT EXISTS braretec_mediciones_pkg;

-- Delivery-note lines that carry a measurement, with the version of the measurement delivered.
DROP TABLE IF EXISTS braretec_mediciones_pkg.mediciones;
CREATE TABLE braretec_mediciones_pkg.mediciones (
    empgrupo_cod text, emp_cod text, tip_vc text, ggalbtip_cod text, n_albaran numeric, gaart_cod text,
    descrip text, f_albaran timestamp, ggclipr_cod numeric, nombre text, gvagente_cod numeric, version text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggalbtip_cod, n_albaran, gaart_cod));

-- The measurement versions delivered to the clients of the filter (NULL means any; p_filtro_clientes is a
-- comma-separated list of client codes), by client and date.
CREATE OR REPLACE FUNCTION braretec_mediciones_pkg.dame_version_medicion_cli_t(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_filtro_clientes text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT m.ggalbtip_cod, m.n_albaran, m.gaart_cod, m.descrip, m.f_albaran, m.ggclipr_cod, m.nombre, m.version
        FROM braretec_mediciones_pkg.mediciones m
        WHERE (p_empgrupo_cod IS NULL OR m.empgrupo_cod = p_empgrupo_cod)
          AND (p_emp_cod IS NULL OR m.emp_cod = p_emp_cod)
          AND (p_tip_vc IS NULL OR m.tip_vc = p_tip_vc)
          AND (p_ggclipr_cod IS NULL OR m.ggclipr_cod = p_ggclipr_cod)
          AND (p_gvagente_cod IS NULL OR m.gvagente_cod = p_gvagente_cod)
          AND (p_filtro_clientes IS NULL OR m.ggclipr_cod::text = ANY (string_to_array(replace(p_filtro_clientes, ' ', ''), ',')))
        ORDER BY m.ggclipr_cod, m.f_albaran, m.ggalbtip_cod, m.n_albaran, m.gaart_cod;
END $$ LANGUAGE plpgsql;
