-- Oracle stand-in of the package BRARETEC_B2B_PKG (the B2B portal's order upkeep: confirmed delivery dates, provider defaults).
CREATE SCHEMA IF NOT EXISTS braretec_b2b_pkg;

-- Order lines (sales V and purchases C) with their planned and confirmed delivery dates.
DROP TABLE IF EXISTS braretec_b2b_pkg.ggpedlin;
CREATE TABLE braretec_b2b_pkg.ggpedlin (
    empgrupo_cod text, emp_cod text, tip_vc text, ggpedtip_cod text, n_pedido numeric, n_lin numeric,
    ggclipr_cod numeric, gaart_cod text, descrip text, c_uni1 numeric,
    f_entrprev timestamp, f_entrconf timestamp, f_ped timestamp,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido, n_lin));

-- A provider's defaulting lines: delivery not confirmed, or confirmed later than planned by more
-- days than the margin p_braretec_margen_prov.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.dame_def_prov_det(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggclipr_cod numeric, p_braretec_margen_prov text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT l.ggpedtip_cod, l.n_pedido, l.n_lin, l.gaart_cod, l.descrip, l.c_uni1, l.f_entrprev, l.f_entrconf, l.f_ped
          FROM braretec_b2b_pkg.ggpedlin l
         WHERE l.empgrupo_cod = p_empgrupo_cod AND l.emp_cod = p_emp_cod AND l.tip_vc = p_tip_vc AND l.ggclipr_cod = p_ggclipr_cod
           AND (l.f_entrconf IS NULL
                OR l.f_entrconf > l.f_entrprev + coalesce(p_braretec_margen_prov, '0')::numeric * interval '1 day')
         ORDER BY l.ggpedtip_cod, l.n_pedido, l.n_lin;
END $$ LANGUAGE plpgsql;

-- State of an order header from whether it has lines with and without a confirmed date.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.ggpedcab_ggestado_segun_fconf(p_exist_lin_conf_s text, p_exist_lin_conf_n text)
RETURNS text AS $$
    SELECT CASE WHEN p_exist_lin_conf_s = 'S' AND p_exist_lin_conf_n = 'S' THEN 'PCON'
                WHEN p_exist_lin_conf_s = 'S' THEN 'CONF'
                ELSE 'PEND' END;
$$ LANGUAGE sql;

-- State of an order according to the confirmed dates of its lines.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.dame_estado_pedido_segun_fconf(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric) RETURNS text AS $$
    SELECT braretec_b2b_pkg.ggpedcab_ggestado_segun_fconf(
               CASE WHEN bool_or(l.f_entrconf IS NOT NULL) THEN 'S' ELSE 'N' END,
               CASE WHEN bool_or(l.f_entrconf IS NULL) THEN 'S' ELSE 'N' END)
      FROM braretec_b2b_pkg.ggpedlin l
     WHERE l.empgrupo_cod = p_empgrupo_cod AND l.emp_cod = p_emp_cod AND l.tip_vc = p_tip_vc
       AND l.ggpedtip_cod = p_ggpedtip_cod AND l.n_pedido = p_n_pedido;
$$ LANGUAGE sql;
