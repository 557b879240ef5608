-- Oracle stand-in of the package BRARETEC_PRECIOS_PKG (prices).
CREATE SCHEMA IF NOT EXISTS braretec_precios_pkg;

-- The CUC margin (%) of each client over time; a row with no client is the group's margin for clients with none.
DROP TABLE IF EXISTS braretec_precios_pkg.margen_cuc;
CREATE TABLE braretec_precios_pkg.margen_cuc (
    empgrupo_cod text NOT NULL,
    tip_vc       text NOT NULL,
    ggclipr_cod  numeric,
    f_desde      timestamp NOT NULL,
    f_hasta      timestamp,
    pj_margen    numeric NOT NULL);

-- The client's CUC margin in force on p_fecha (today when NULL); the group's when the client has none.
CREATE OR REPLACE FUNCTION braretec_precios_pkg.pj_margen_cuc(p_empgrupo_cod text, p_tip_vc text, p_ggclipr_cod numeric,
    p_fecha timestamp, p_opcion text) RETURNS numeric AS $$
    SELECT pj_margen FROM braretec_precios_pkg.margen_cuc
     WHERE empgrupo_cod = p_empgrupo_cod AND tip_vc = p_tip_vc
       AND (ggclipr_cod = p_ggclipr_cod OR ggclipr_cod IS NULL)
       AND coalesce(p_fecha, current_date) >= f_desde AND (f_hasta IS NULL OR coalesce(p_fecha, current_date) <= f_hasta)
     ORDER BY ggclipr_cod IS NULL, f_desde DESC
     LIMIT 1;
$$ LANGUAGE sql;
