-- Oracle stand-in of the package BRARETEC_B2B_PED_PKG (B2B orders): availability, delivery date, agent, state and review mark of an order.
CREATE SCHEMA IF NOT EXISTS braretec_b2b_ped_pkg;

-- Goods expected in a warehouse (pending purchase orders).
DROP TABLE IF EXISTS braretec_b2b_ped_pkg.entradas_previstas;
CREATE TABLE braretec_b2b_ped_pkg.entradas_previstas (
    gaalmnom_cod text NOT NULL,
    gaart_cod    text NOT NULL,
    f_entrada    timestamp NOT NULL,
    c_uni1       numeric NOT NULL);

-- How much of p_c_uni1 units of the article the warehouse can serve (its stock in gaalm) and from when the whole
-- quantity is there: p_f_entrprev when the stock is enough, else the day the expected goods make it up (NULL if
-- they never do), with a message saying what is missing.
CREATE OR REPLACE FUNCTION braretec_b2b_ped_pkg.b2b_ggpedlin_calc_dispo(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_n_lin numeric, p_gaart_cod text, p_gaalmnom_cod text, p_c_uni1 numeric,
    p_gaunitip_uni1 text, p_f_entrprev timestamp, p_hist_sn text,
    OUT p_dispo_c_uni1 numeric, OUT p_dispo_f_dispo timestamp, OUT p_msg_info text) AS $$
DECLARE
    v_stock numeric;
BEGIN
    SELECT coalesce(sum(stock), 0) INTO v_stock FROM public.gaalm WHERE gaalmnom_cod = p_gaalmnom_cod AND gaart_cod = p_gaart_cod;
    p_dispo_c_uni1 := least(v_stock, p_c_uni1);
    IF v_stock >= p_c_uni1 THEN
        p_dispo_f_dispo := p_f_entrprev;
        RETURN;
    END IF;
    SELECT min(f_entrada) INTO p_dispo_f_dispo
      FROM (SELECT f_entrada, v_stock + sum(c_uni1) OVER (ORDER BY f_entrada) AS acumulado
              FROM braretec_b2b_ped_pkg.entradas_previstas
             WHERE gaalmnom_cod = p_gaalmnom_cod AND gaart_cod = p_gaart_cod) e
     WHERE acumulado >= p_c_uni1;
    p_msg_info := format('Disponibles %s de %s', v_stock, p_c_uni1)
        || coalesce('; el resto el ' || to_char(p_dispo_f_dispo, 'DD/MM/YYYY'), '; sin entradas previstas que lo cubran');
END $$ LANGUAGE plpgsql;

-- The orders are BRARETEC_GGXXXCAB_PKG's document headers of type 'PED' (ggxxxtip_cod the series, n_docum the number,
-- ggestado_cod 'PREP' in preparation, 'SERV' served) with BRARETEC_B2B_PKG's order lines and GGCLIPR_PKG's clients;
-- those files load after this one: their tables are looked up when the functions run.

-- The providers each sales agent stands for, and for how many days after it is placed an order can be modified.
DROP TABLE IF EXISTS braretec_b2b_ped_pkg.gvagente_prov;
CREATE TABLE braretec_b2b_ped_pkg.gvagente_prov (empgrupo_cod text, gvagente_cod numeric, ggclipr_prov numeric, dias_mod numeric,
    PRIMARY KEY (empgrupo_cod, gvagente_cod, ggclipr_prov));

-- The orders BRARETEC has marked as reviewed.
DROP TABLE IF EXISTS braretec_b2b_ped_pkg.revisados;
CREATE TABLE braretec_b2b_ped_pkg.revisados (empgrupo_cod text, emp_cod text, tip_vc text, ggpedtip_cod text, n_pedido numeric,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido));

-- The order's planned delivery date: the latest of its lines'.
CREATE OR REPLACE FUNCTION braretec_b2b_ped_pkg.f_entrprev(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_opcion text) RETURNS timestamp AS $$
BEGIN
    RETURN (SELECT max(l.f_entrprev) FROM braretec_b2b_pkg.ggpedlin l
             WHERE l.empgrupo_cod = p_empgrupo_cod AND l.emp_cod = p_emp_cod AND l.tip_vc = p_tip_vc
               AND l.ggpedtip_cod = p_ggpedtip_cod AND l.n_pedido = p_n_pedido);
END $$ LANGUAGE plpgsql;

-- The order's sales agent: its client's.
CREATE OR REPLACE FUNCTION braretec_b2b_ped_pkg.gvagente_cod(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_opcion text) RETURNS numeric AS $$
BEGIN
    RETURN (SELECT c.gvagente_cod
              FROM braretec_ggxxxcab_pkg.ggxxxcab p
              JOIN ggclipr_pkg.ggclipr c ON c.empgrupo_cod = p.empgrupo_cod AND c.tip_vc = p.tip_vc AND c.cod = p.ggclipr_cod
             WHERE p.empgrupo_cod = p_empgrupo_cod AND p.emp_cod = p_emp_cod AND p.tip_vc = p_tip_vc
               AND p.tipo_docum = 'PED' AND p.ggxxxtip_cod = p_ggpedtip_cod AND p.n_docum = p_n_pedido);
END $$ LANGUAGE plpgsql;

-- The days the agent's orders of the provider can be modified (of its first provider when p_ggclipr_prov is NULL).
CREATE OR REPLACE FUNCTION braretec_b2b_ped_pkg.gvagente_dias_mod(p_empgrupo_cod text, p_gvagente_cod numeric,
    p_ggclipr_prov numeric, p_opcion text) RETURNS numeric AS $$
    SELECT dias_mod FROM braretec_b2b_ped_pkg.gvagente_prov
     WHERE empgrupo_cod = p_empgrupo_cod AND gvagente_cod = p_gvagente_cod
       AND (p_ggclipr_prov IS NULL OR ggclipr_prov = p_ggclipr_prov)
     ORDER BY ggclipr_prov LIMIT 1;
$$ LANGUAGE sql;

-- The provider the agent stands for (the first when several).
CREATE OR REPLACE FUNCTION braretec_b2b_ped_pkg.gvagente_ggclipr_prov(p_empgrupo_cod text, p_gvagente_cod numeric,
    p_opcion text) RETURNS numeric AS $$
    SELECT min(ggclipr_prov) FROM braretec_b2b_ped_pkg.gvagente_prov
     WHERE empgrupo_cod = p_empgrupo_cod AND gvagente_cod = p_gvagente_cod;
$$ LANGUAGE sql;

-- How many orders the client has placed since p_f_ped_desde (all of them when NULL).
CREATE OR REPLACE FUNCTION braretec_b2b_ped_pkg.obtener_n_pedidos_fec_ggclipr(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_ggclipr_cod numeric, p_f_ped_desde timestamp, p_opcion text) RETURNS numeric AS $$
BEGIN
    RETURN (SELECT count(*) FROM braretec_ggxxxcab_pkg.ggxxxcab
             WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc AND tipo_docum = 'PED'
               AND ggclipr_cod = p_ggclipr_cod AND (p_f_ped_desde IS NULL OR f_docum >= p_f_ped_desde));
END $$ LANGUAGE plpgsql;

-- 'S' when the order has been served (state 'SERV', or passed to history), else 'N'.
CREATE OR REPLACE FUNCTION braretec_b2b_ped_pkg.pedido_b2b_entregado(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_opcion text) RETURNS text AS $$
BEGIN
    RETURN CASE WHEN EXISTS (SELECT 1 FROM braretec_ggxxxcab_pkg.ggxxxcab
                              WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
                                AND tipo_docum = 'PED' AND ggxxxtip_cod = p_ggpedtip_cod AND n_docum = p_n_pedido
                                AND (ggestado_cod = 'SERV' OR hist_sn = 'S')) THEN 'S' ELSE 'N' END;
END $$ LANGUAGE plpgsql;

-- 'S' when the order is being prepared (state 'PREP'), else 'N'.
CREATE OR REPLACE FUNCTION braretec_b2b_ped_pkg.pedido_b2b_en_preparacion(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_opcion text) RETURNS text AS $$
BEGIN
    RETURN CASE WHEN EXISTS (SELECT 1 FROM braretec_ggxxxcab_pkg.ggxxxcab
                              WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
                                AND tipo_docum = 'PED' AND ggxxxtip_cod = p_ggpedtip_cod AND n_docum = p_n_pedido
                                AND ggestado_cod = 'PREP') THEN 'S' ELSE 'N' END;
END $$ LANGUAGE plpgsql;

-- 'S' when the days for modifying it that its agent gives (GVAGENTE_DIAS_MOD of the agent and its provider) have
-- passed since the order was placed, else 'N' (also when the agent sets no limit or the order doesn't exist).
CREATE OR REPLACE FUNCTION braretec_b2b_ped_pkg.pedido_b2b_fuera_plazo_mod(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_opcion text) RETURNS text AS $$
DECLARE
    v_gvagente_cod numeric := braretec_b2b_ped_pkg.gvagente_cod(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_opcion);
    v_dias numeric := braretec_b2b_ped_pkg.gvagente_dias_mod(p_empgrupo_cod, v_gvagente_cod,
        braretec_b2b_ped_pkg.gvagente_ggclipr_prov(p_empgrupo_cod, v_gvagente_cod, p_opcion), p_opcion);
BEGIN
    RETURN CASE WHEN EXISTS (SELECT 1 FROM braretec_ggxxxcab_pkg.ggxxxcab
                              WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
                                AND tipo_docum = 'PED' AND ggxxxtip_cod = p_ggpedtip_cod AND n_docum = p_n_pedido
                                AND f_docum + v_dias * interval '1 day' < localtimestamp) THEN 'S' ELSE 'N' END;
END $$ LANGUAGE plpgsql;

-- 'S' when BRARETEC has marked the order as reviewed, else 'N'.
CREATE OR REPLACE FUNCTION braretec_b2b_ped_pkg.pedido_b2b_revisado_braretec_sn(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_ggpedtip_cod text, p_n_pedido numeric) RETURNS text AS $$
    SELECT CASE WHEN EXISTS (SELECT 1 FROM braretec_b2b_ped_pkg.revisados
                              WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
                                AND ggpedtip_cod = p_ggpedtip_cod AND n_pedido = p_n_pedido) THEN 'S' ELSE 'N' END;
$$ LANGUAGE sql;

-- Marks the order as reviewed by BRARETEC; an order that doesn't exist is an error.
CREATE OR REPLACE FUNCTION braretec_b2b_ped_pkg.pon_marca_revisado_braretec(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_ggpedtip_cod text, p_n_pedido numeric) RETURNS void AS $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM braretec_ggxxxcab_pkg.ggxxxcab
                    WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
                      AND tipo_docum = 'PED' AND ggxxxtip_cod = p_ggpedtip_cod AND n_docum = p_n_pedido) THEN
        RAISE EXCEPTION 'ORA-20001: No existe el pedido %/%', p_ggpedtip_cod, p_n_pedido;
    END IF;
    INSERT INTO braretec_b2b_ped_pkg.revisados VALUES (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido)
    ON CONFLICT DO NOTHING;
END $$ LANGUAGE plpgsql;

-- Removes the order's reviewed mark.
CREATE OR REPLACE FUNCTION braretec_b2b_ped_pkg.quita_marca_revisado_braretec(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_ggpedtip_cod text, p_n_pedido numeric) RETURNS void AS $$
    DELETE FROM braretec_b2b_ped_pkg.revisados
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
       AND ggpedtip_cod = p_ggpedtip_cod AND n_pedido = p_n_pedido;
$$ LANGUAGE sql;
