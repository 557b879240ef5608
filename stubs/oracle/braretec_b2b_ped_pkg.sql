-- Oracle stand-in of the package BRARETEC_B2B_PED_PKG (B2B orders): the availability of an order line.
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
