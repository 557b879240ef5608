-- Oracle stand-in of the package BRARETEC_GV181_PKG (orders' credit-risk control): risk used and order blocking.
CREATE SCHEMA IF NOT EXISTS braretec_gv181_pkg;

-- Order headers with their amount and state: 'PEND' pending, 'BLOQ' blocked for risk, 'SERV' served.
DROP TABLE IF EXISTS braretec_gv181_pkg.pedidos;
CREATE TABLE braretec_gv181_pkg.pedidos (
    empgrupo_cod text, emp_cod text, tip_vc text, ggpedtip_cod text, n_pedido numeric,
    ggclipr_cod numeric, rsocial_cod text, importe numeric, ggestado_cod text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido));

-- Risk used: the amount of the orders not yet served of a client or company (NULL means any);
-- p_opcion, when given, is the comma-separated list of the order states that count.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.i_riesgo_dispuesto(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_ggclipr_cod numeric, p_rsocial_cod text, p_opcion text) RETURNS numeric AS $$
    SELECT coalesce(sum(p.importe), 0)
    FROM braretec_gv181_pkg.pedidos p
    WHERE (p_empgrupo_cod IS NULL OR p.empgrupo_cod = p_empgrupo_cod)
      AND (p_emp_cod IS NULL OR p.emp_cod = p_emp_cod)
      AND (p_tip_vc IS NULL OR p.tip_vc = p_tip_vc)
      AND (p_ggclipr_cod IS NULL OR p.ggclipr_cod = p_ggclipr_cod)
      AND (p_rsocial_cod IS NULL OR p.rsocial_cod = p_rsocial_cod)
      AND CASE WHEN p_opcion IS NULL THEN p.ggestado_cod <> 'SERV'
               ELSE p.ggestado_cod = ANY (string_to_array(replace(p_opcion, ' ', ''), ',')) END;
$$ LANGUAGE sql;

-- The company's granted risk changed from p_old_riesgo_cc to p_new_riesgo_cc: when its orders not yet
-- served exceed the new risk its pending orders are blocked, otherwise its blocked orders are released.
-- Gives the company's blocked orders ('SERIES/NUMBER', comma-separated) and whether the risk is exceeded (S/N).
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.act_estado_pedidos_rs(p_rsocial_cod text, p_old_riesgo_cc numeric,
    p_new_riesgo_cc numeric, OUT p_lista_ped_bloq text, OUT p_excede_riesgo_sn text) AS $$
BEGIN
    p_excede_riesgo_sn := CASE WHEN braretec_gv181_pkg.i_riesgo_dispuesto(NULL, NULL, NULL, NULL, p_rsocial_cod, NULL)
                                    > coalesce(p_new_riesgo_cc, 0) THEN 'S' ELSE 'N' END;
    IF p_old_riesgo_cc IS DISTINCT FROM p_new_riesgo_cc THEN
        UPDATE braretec_gv181_pkg.pedidos
        SET ggestado_cod = CASE p_excede_riesgo_sn WHEN 'S' THEN 'BLOQ' ELSE 'PEND' END
        WHERE rsocial_cod = p_rsocial_cod
          AND ggestado_cod = CASE p_excede_riesgo_sn WHEN 'S' THEN 'PEND' ELSE 'BLOQ' END;
    END IF;
    SELECT string_agg(ggpedtip_cod || '/' || n_pedido, ',' ORDER BY ggpedtip_cod, n_pedido) INTO p_lista_ped_bloq
    FROM braretec_gv181_pkg.pedidos
    WHERE rsocial_cod = p_rsocial_cod AND ggestado_cod = 'BLOQ';
END $$ LANGUAGE plpgsql;
