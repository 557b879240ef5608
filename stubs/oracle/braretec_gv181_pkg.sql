-- Oracle stand-in of the package BRARETEC_GV181_PKG (orders' credit-risk control): risk used and order blocking.
CREATE SCHEMA IF NOT EXISTS braretec_gv181_pkg;
-- Some procedures read the clients of GGCLIPR_PKG and the lists of CS_LISPARAM_PKG, whose files load after this one:
-- their tables and functions are looked up when the functions run.
SET check_function_bodies = off;

-- Order headers with their amount and state: 'PEND' pending, 'BLOQ' blocked for risk, 'SERV' served.
DROP TABLE IF EXISTS braretec_gv181_pkg.pedidos;
CREATE TABLE braretec_gv181_pkg.pedidos (
    empgrupo_cod text, emp_cod text, tip_vc text, ggpedtip_cod text, n_pedido numeric,
    ggclipr_cod numeric, rsocial_cod text, importe numeric, ggestado_cod text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido));

-- Changes of the orders' state, with the remark and the process that made them.
DROP TABLE IF EXISTS braretec_gv181_pkg.pedidos_estados;
CREATE TABLE braretec_gv181_pkg.pedidos_estados (
    empgrupo_cod text, emp_cod text, tip_vc text, ggpedtip_cod text, n_pedido numeric,
    ggestado_cod text, obser text, proceso text, f_cambio timestamp DEFAULT now());

-- Classification types the controls use, one per use: 'RIESGO', 'PROFORMA', 'TRAZA', 'MOROSO', 'DUA'.
DROP TABLE IF EXISTS braretec_gv181_pkg.ggclatip;
CREATE TABLE braretec_gv181_pkg.ggclatip (cod text PRIMARY KEY, uso text UNIQUE);

-- Settings of a classification type for an order series, by kind of datum (e.g. 'REALIZAR_CTRL_SN': S/N).
DROP TABLE IF EXISTS braretec_gv181_pkg.ggclatip_config;
CREATE TABLE braretec_gv181_pkg.ggclatip_config (
    empgrupo_cod text, tip_vc text, ggpedtip_cod text, ggclatip_cod text, tipo_dato text, valor text,
    PRIMARY KEY (empgrupo_cod, tip_vc, ggpedtip_cod, ggclatip_cod, tipo_dato));

-- Clients' classification of each type ('S' when the control of that type applies to the client).
DROP TABLE IF EXISTS braretec_gv181_pkg.ggcliclasi;
CREATE TABLE braretec_gv181_pkg.ggcliclasi (
    empgrupo_cod text, tip_vc text, ggclipr_cod numeric, ggclatip_cod text, ggclasif_cod text,
    PRIMARY KEY (empgrupo_cod, tip_vc, ggclipr_cod, ggclatip_cod));

-- Orders' classification of each type: the control's authorization, 'PDTE' pending or 'AUT' authorized.
DROP TABLE IF EXISTS braretec_gv181_pkg.ggpedclasi;
CREATE TABLE braretec_gv181_pkg.ggpedclasi (
    empgrupo_cod text, emp_cod text, tip_vc text, ggpedtip_cod text, n_pedido numeric, ggclatip_cod text, ggclasif_cod text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido, ggclatip_cod));

-- Tests (ensayos) an order needs before it is delivered, validated or not (S/N).
DROP TABLE IF EXISTS braretec_gv181_pkg.ensayos;
CREATE TABLE braretec_gv181_pkg.ensayos (
    empgrupo_cod text, emp_cod text, tip_vc text, ggpedtip_cod text, n_pedido numeric, ensayo_cod text, validado_sn text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido, ensayo_cod));

-- The options allowed on an order that can't be delivered, by the order's state.
DROP TABLE IF EXISTS braretec_gv181_pkg.opciones_no_entr;
CREATE TABLE braretec_gv181_pkg.opciones_no_entr (opcion text, ggestado_cod text, PRIMARY KEY (opcion, ggestado_cod));

-- Remarks of the documents by type (tipo_docum 'OFE' offer, 'PED' order, 'ALB' delivery note; ggxxxtip_cod its series).
DROP TABLE IF EXISTS braretec_gv181_pkg.ggxxxobs;
CREATE TABLE braretec_gv181_pkg.ggxxxobs (
    empgrupo_cod text, emp_cod text, tip_vc text, tipo_docum text, ggxxxtip_cod text, n_docum numeric,
    ggobstip_cod text, texto text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, tipo_docum, ggxxxtip_cod, n_docum, ggobstip_cod));

-- Print templates of the company's documents, by module and document type.
DROP TABLE IF EXISTS braretec_gv181_pkg.ggautdoc;
CREATE TABLE braretec_gv181_pkg.ggautdoc (empgrupo_cod text, emp_cod text, modulo text, doctip text, plantilla text,
    PRIMARY KEY (empgrupo_cod, emp_cod, modulo, doctip));

-- Companies' risk: granted, insured, and the day the insurance ends.
DROP TABLE IF EXISTS braretec_gv181_pkg.riesgos;
CREATE TABLE braretec_gv181_pkg.riesgos (rsocial_cod text PRIMARY KEY, riesgo_cc numeric, riesgo_asegurado numeric,
    f_baja_asegurado timestamp);

-- Clients' bills to collect: situacion 'PEND' pending, 'COB' collected, 'DEV' returned unpaid.
DROP TABLE IF EXISTS braretec_gv181_pkg.efectos;
CREATE TABLE braretec_gv181_pkg.efectos (
    empgrupo_cod text, emp_cod text, tip_vc text, ggclipr_cod numeric, rsocial_cod text,
    importe numeric, f_vencimiento timestamp, situacion text);

-- Clients' payment method.
DROP TABLE IF EXISTS braretec_gv181_pkg.ggclipr_fpago;
CREATE TABLE braretec_gv181_pkg.ggclipr_fpago (empgrupo_cod text, tip_vc text, ggclipr_cod numeric, ggfpago_cod text,
    PRIMARY KEY (empgrupo_cod, tip_vc, ggclipr_cod));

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

-- Returned bills: the amount of the bills returned unpaid of a client or company (NULL means any).
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.i_devoluciones(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggclipr_cod numeric, p_rsocial_cod text, p_opcion text) RETURNS numeric AS $$
    SELECT coalesce(sum(e.importe), 0)
    FROM braretec_gv181_pkg.efectos e
    WHERE (p_empgrupo_cod IS NULL OR e.empgrupo_cod = p_empgrupo_cod)
      AND (p_emp_cod IS NULL OR e.emp_cod = p_emp_cod)
      AND (p_tip_vc IS NULL OR e.tip_vc = p_tip_vc)
      AND (p_ggclipr_cod IS NULL OR e.ggclipr_cod = p_ggclipr_cod)
      AND (p_rsocial_cod IS NULL OR e.rsocial_cod = p_rsocial_cod)
      AND e.situacion = 'DEV';
$$ LANGUAGE sql;

-- Delays: the amount of the bills of a client or company (NULL means any) past due and not collected.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.i_retrasos(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggclipr_cod numeric, p_rsocial_cod text, p_opcion text) RETURNS numeric AS $$
    SELECT coalesce(sum(e.importe), 0)
    FROM braretec_gv181_pkg.efectos e
    WHERE (p_empgrupo_cod IS NULL OR e.empgrupo_cod = p_empgrupo_cod)
      AND (p_emp_cod IS NULL OR e.emp_cod = p_emp_cod)
      AND (p_tip_vc IS NULL OR e.tip_vc = p_tip_vc)
      AND (p_ggclipr_cod IS NULL OR e.ggclipr_cod = p_ggclipr_cod)
      AND (p_rsocial_cod IS NULL OR e.rsocial_cod = p_rsocial_cod)
      AND e.situacion = 'PEND' AND e.f_vencimiento < current_date;
$$ LANGUAGE sql;

-- Whether the client or company has bills past due and not collected (S/N).
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.tiene_retrasos_sn(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggclipr_cod numeric, p_rsocial_cod text, p_opcion text) RETURNS text AS $$
    SELECT CASE WHEN braretec_gv181_pkg.i_retrasos(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_rsocial_cod, p_opcion) > 0
                THEN 'S' ELSE 'N' END;
$$ LANGUAGE sql;

-- Granted risk of the company (p_rsocial_cod, or else the client's company).
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.i_riesgo_concedido(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggclipr_cod numeric, p_rsocial_cod text, p_opcion text) RETURNS numeric AS $$
    SELECT coalesce(sum(r.riesgo_cc), 0)
    FROM braretec_gv181_pkg.riesgos r
    WHERE r.rsocial_cod = coalesce(p_rsocial_cod, ggclipr_pkg.dame_rsocial(p_empgrupo_cod, p_tip_vc, p_ggclipr_cod));
$$ LANGUAGE sql;

-- Insured risk of the company (p_rsocial_cod, or else the client's company); none once the insurance has ended.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.i_riesgo_asegurado(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggclipr_cod numeric, p_rsocial_cod text, p_opcion text) RETURNS numeric AS $$
    SELECT coalesce(sum(r.riesgo_asegurado), 0)
    FROM braretec_gv181_pkg.riesgos r
    WHERE r.rsocial_cod = coalesce(p_rsocial_cod, ggclipr_pkg.dame_rsocial(p_empgrupo_cod, p_tip_vc, p_ggclipr_cod))
      AND (r.f_baja_asegurado IS NULL OR r.f_baja_asegurado > now());
$$ LANGUAGE sql;

-- The day the company's risk insurance ends.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.f_baja_riesgo_asegurado(p_rsocial_cod text, p_opcion text) RETURNS timestamp AS $$
    SELECT f_baja_asegurado FROM braretec_gv181_pkg.riesgos WHERE rsocial_cod = p_rsocial_cod;
$$ LANGUAGE sql;

-- Whether the risk used, plus that of the order being handled, exceeds the granted risk (S/N).
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.braretec_excede_rsgo_sn(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggclipr_cod numeric, p_rsocial_cod text, p_opcion text, p_riesgo_pedido_tratado numeric) RETURNS text AS $$
    SELECT CASE WHEN braretec_gv181_pkg.i_riesgo_dispuesto(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_rsocial_cod, p_opcion)
                     + coalesce(p_riesgo_pedido_tratado, 0)
                     > braretec_gv181_pkg.i_riesgo_concedido(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_rsocial_cod, p_opcion)
                THEN 'S' ELSE 'N' END;
$$ LANGUAGE sql;

-- Adds to the list the risk of the client or company it names (EMPGRUPO_COD, EMP_COD, TIP_VC, GGCLIPR_COD,
-- RSOCIAL_COD): RIESGO_CONCEDIDO, RIESGO_ASEGURADO, RIESGO_DISPUESTO and EXCEDE_RIESGO_SN.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.agregar_parametros_riesgo_pkg(p_lisparam_in numeric, p_opcion text) RETURNS void AS $$
DECLARE
    v_empgrupo_cod text := cs_lisparam_pkg.dame_param_car(p_lisparam_in, 'EMPGRUPO_COD');
    v_emp_cod text := cs_lisparam_pkg.dame_param_car(p_lisparam_in, 'EMP_COD');
    v_tip_vc text := cs_lisparam_pkg.dame_param_car(p_lisparam_in, 'TIP_VC');
    v_ggclipr_cod numeric := cs_lisparam_pkg.dame_param_num(p_lisparam_in, 'GGCLIPR_COD');
    v_rsocial_cod text := cs_lisparam_pkg.dame_param_car(p_lisparam_in, 'RSOCIAL_COD');
BEGIN
    PERFORM cs_lisparam_pkg.pon_param_num(p_lisparam_in, 'RIESGO_CONCEDIDO',
                braretec_gv181_pkg.i_riesgo_concedido(v_empgrupo_cod, v_emp_cod, v_tip_vc, v_ggclipr_cod, v_rsocial_cod, p_opcion)),
            cs_lisparam_pkg.pon_param_num(p_lisparam_in, 'RIESGO_ASEGURADO',
                braretec_gv181_pkg.i_riesgo_asegurado(v_empgrupo_cod, v_emp_cod, v_tip_vc, v_ggclipr_cod, v_rsocial_cod, p_opcion)),
            cs_lisparam_pkg.pon_param_num(p_lisparam_in, 'RIESGO_DISPUESTO',
                braretec_gv181_pkg.i_riesgo_dispuesto(v_empgrupo_cod, v_emp_cod, v_tip_vc, v_ggclipr_cod, v_rsocial_cod, p_opcion)),
            cs_lisparam_pkg.pon_param_car(p_lisparam_in, 'EXCEDE_RIESGO_SN',
                braretec_gv181_pkg.braretec_excede_rsgo_sn(v_empgrupo_cod, v_emp_cod, v_tip_vc, v_ggclipr_cod, v_rsocial_cod, p_opcion, NULL));
END $$ LANGUAGE plpgsql;

-- The amount of the order the list names (EMPGRUPO_COD, EMP_COD, TIP_VC, GGPEDTIP_COD, N_PEDIDO).
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.dame_riesgo_pedido(p_lisparam numeric) RETURNS numeric AS $$
    SELECT p.importe
    FROM braretec_gv181_pkg.pedidos p
    WHERE (p.empgrupo_cod, p.emp_cod, p.tip_vc, p.ggpedtip_cod, p.n_pedido)
        = (cs_lisparam_pkg.dame_param_car(p_lisparam, 'EMPGRUPO_COD'), cs_lisparam_pkg.dame_param_car(p_lisparam, 'EMP_COD'),
           cs_lisparam_pkg.dame_param_car(p_lisparam, 'TIP_VC'), cs_lisparam_pkg.dame_param_car(p_lisparam, 'GGPEDTIP_COD'),
           cs_lisparam_pkg.dame_param_num(p_lisparam, 'N_PEDIDO'));
$$ LANGUAGE sql;

-- The client's payment method.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.dame_fpago_ggclipr(p_empgrupo_cod text, p_tip_vc text, p_ggclipr_cod numeric) RETURNS text AS $$
    SELECT ggfpago_cod FROM braretec_gv181_pkg.ggclipr_fpago
     WHERE empgrupo_cod = p_empgrupo_cod AND tip_vc = p_tip_vc AND ggclipr_cod = p_ggclipr_cod;
$$ LANGUAGE sql;

-- The classification types of the customs (DUA), defaulters' and proforma controls.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.dame_ggclatip_dua() RETURNS text AS $$
    SELECT cod FROM braretec_gv181_pkg.ggclatip WHERE uso = 'DUA';
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION braretec_gv181_pkg.dame_ggclatip_moroso() RETURNS text AS $$
    SELECT cod FROM braretec_gv181_pkg.ggclatip WHERE uso = 'MOROSO';
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION braretec_gv181_pkg.dame_ggclatip_proforma() RETURNS text AS $$
    SELECT cod FROM braretec_gv181_pkg.ggclatip WHERE uso = 'PROFORMA';
$$ LANGUAGE sql;

-- A setting (p_tipo_dato) of the classification type for the order series.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.ggclatip_config(p_empgrupo_cod text, p_tip_vc text, p_ggpedtip_cod text,
    p_ggclatip_cod text, p_tipo_dato text, p_opcion text) RETURNS text AS $$
    SELECT valor FROM braretec_gv181_pkg.ggclatip_config
     WHERE (empgrupo_cod, tip_vc, ggpedtip_cod, ggclatip_cod, tipo_dato)
         = (p_empgrupo_cod, p_tip_vc, p_ggpedtip_cod, p_ggclatip_cod, upper(p_tipo_dato));
$$ LANGUAGE sql;

-- Whether the orders of the series go through the control of that classification type (S/N, N when not set).
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.braretec_realizar_ctrl_sn(p_empgrupo_cod text, p_tip_vc text, p_ggpedtip_cod text,
    p_ggclatip_cod text) RETURNS text AS $$
    SELECT coalesce(braretec_gv181_pkg.ggclatip_config(p_empgrupo_cod, p_tip_vc, p_ggpedtip_cod, p_ggclatip_cod,
                                                       'REALIZAR_CTRL_SN', NULL), 'N');
$$ LANGUAGE sql;

-- The client's classification of that type.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.braretec_ggcliclasi_ggclasif(p_empgrupo_cod text, p_tip_vc text,
    p_ggclipr_cod numeric, p_ggclatip_cod text) RETURNS text AS $$
    SELECT ggclasif_cod FROM braretec_gv181_pkg.ggcliclasi
     WHERE (empgrupo_cod, tip_vc, ggclipr_cod, ggclatip_cod) = (p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_ggclatip_cod);
$$ LANGUAGE sql;

-- The order's classification of that type.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.braretec_ggpedclasi_ggclasif(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_ggclatip_cod text) RETURNS text AS $$
    SELECT ggclasif_cod FROM braretec_gv181_pkg.ggpedclasi
     WHERE (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido, ggclatip_cod)
         = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclatip_cod);
$$ LANGUAGE sql;

-- Proforma control: when the series does it and the client (p_ggclipr_cod, or else the order's) is classified 'S'
-- for it, the order's proforma control is left pending of authorization.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.braretec_ctrl_proforma(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_ggclipr_cod numeric) RETURNS void AS $$
    INSERT INTO braretec_gv181_pkg.ggpedclasi
    SELECT p.empgrupo_cod, p.emp_cod, p.tip_vc, p.ggpedtip_cod, p.n_pedido, t.cod, 'PDTE'
      FROM braretec_gv181_pkg.pedidos p JOIN braretec_gv181_pkg.ggclatip t ON t.uso = 'PROFORMA'
     WHERE (p.empgrupo_cod, p.emp_cod, p.tip_vc, p.ggpedtip_cod, p.n_pedido)
         = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido)
       AND braretec_gv181_pkg.braretec_realizar_ctrl_sn(p.empgrupo_cod, p.tip_vc, p.ggpedtip_cod, t.cod) = 'S'
       AND braretec_gv181_pkg.braretec_ggcliclasi_ggclasif(p.empgrupo_cod, p.tip_vc, coalesce(p_ggclipr_cod, p.ggclipr_cod), t.cod) = 'S'
    ON CONFLICT DO NOTHING;
$$ LANGUAGE sql;

-- Traceability control: when the series does it and the client (p_ggclipr_cod, or else the order's) is classified 'S'
-- for it, the order's traceability control is left pending of authorization.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.braretec_ctrl_traza(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_ggclipr_cod numeric, p_rsocial_cod text, p_opcion text) RETURNS void AS $$
    INSERT INTO braretec_gv181_pkg.ggpedclasi
    SELECT p.empgrupo_cod, p.emp_cod, p.tip_vc, p.ggpedtip_cod, p.n_pedido, t.cod, 'PDTE'
      FROM braretec_gv181_pkg.pedidos p JOIN braretec_gv181_pkg.ggclatip t ON t.uso = 'TRAZA'
     WHERE (p.empgrupo_cod, p.emp_cod, p.tip_vc, p.ggpedtip_cod, p.n_pedido)
         = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido)
       AND braretec_gv181_pkg.braretec_realizar_ctrl_sn(p.empgrupo_cod, p.tip_vc, p.ggpedtip_cod, t.cod) = 'S'
       AND braretec_gv181_pkg.braretec_ggcliclasi_ggclasif(p.empgrupo_cod, p.tip_vc, coalesce(p_ggclipr_cod, p.ggclipr_cod), t.cod) = 'S'
    ON CONFLICT DO NOTHING;
$$ LANGUAGE sql;

-- Risk control: when the series does it and the risk used by the client or company given exceeds the granted risk,
-- the order's risk control is left pending of authorization.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.braretec_ctrl_riesgo(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_ggclipr_cod numeric, p_rsocial_cod text, p_opcion text) RETURNS void AS $$
    INSERT INTO braretec_gv181_pkg.ggpedclasi
    SELECT p.empgrupo_cod, p.emp_cod, p.tip_vc, p.ggpedtip_cod, p.n_pedido, t.cod, 'PDTE'
      FROM braretec_gv181_pkg.pedidos p JOIN braretec_gv181_pkg.ggclatip t ON t.uso = 'RIESGO'
     WHERE (p.empgrupo_cod, p.emp_cod, p.tip_vc, p.ggpedtip_cod, p.n_pedido)
         = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido)
       AND braretec_gv181_pkg.braretec_realizar_ctrl_sn(p.empgrupo_cod, p.tip_vc, p.ggpedtip_cod, t.cod) = 'S'
       AND braretec_gv181_pkg.braretec_excede_rsgo_sn(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_rsocial_cod,
                                                      p_opcion, NULL) = 'S'
    ON CONFLICT DO NOTHING;
$$ LANGUAGE sql;

-- Authorizes the pending controls of the order the list names (EMPGRUPO_COD, EMP_COD, TIP_VC, GGPEDTIP_COD,
-- N_PEDIDO): only the one of type GGCLATIP_COD when the list has it.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.braretec_act_ggpedclasi_autoriz(p_id_lisparam numeric) RETURNS void AS $$
    UPDATE braretec_gv181_pkg.ggpedclasi c SET ggclasif_cod = 'AUT'
     WHERE (c.empgrupo_cod, c.emp_cod, c.tip_vc, c.ggpedtip_cod, c.n_pedido)
         = (cs_lisparam_pkg.dame_param_car(p_id_lisparam, 'EMPGRUPO_COD'), cs_lisparam_pkg.dame_param_car(p_id_lisparam, 'EMP_COD'),
            cs_lisparam_pkg.dame_param_car(p_id_lisparam, 'TIP_VC'), cs_lisparam_pkg.dame_param_car(p_id_lisparam, 'GGPEDTIP_COD'),
            cs_lisparam_pkg.dame_param_num(p_id_lisparam, 'N_PEDIDO'))
       AND c.ggclatip_cod = coalesce(cs_lisparam_pkg.dame_param_car(p_id_lisparam, 'GGCLATIP_COD'), c.ggclatip_cod)
       AND c.ggclasif_cod = 'PDTE';
$$ LANGUAGE sql;

-- Whether the order passed the control (S/N): its classification of type p_ggclatip_control isn't pending and,
-- when p_ggobstip_control is given, the order has a remark of that type.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.braretec_ctrl_validado(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_ggclatip_control text, p_ggobstip_control text, p_opcion text) RETURNS text AS $$
    SELECT CASE WHEN braretec_gv181_pkg.braretec_ggpedclasi_ggclasif(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod,
                         p_n_pedido, p_ggclatip_control) = 'PDTE'
                  OR (p_ggobstip_control IS NOT NULL AND NOT EXISTS (
                         SELECT 1 FROM braretec_gv181_pkg.ggxxxobs o
                          WHERE (o.empgrupo_cod, o.emp_cod, o.tip_vc, o.tipo_docum, o.ggxxxtip_cod, o.n_docum, o.ggobstip_cod)
                              = (p_empgrupo_cod, p_emp_cod, p_tip_vc, 'PED', p_ggpedtip_cod, p_n_pedido, p_ggobstip_control)))
                THEN 'N' ELSE 'S' END;
$$ LANGUAGE sql;

-- The trace of the order's authorizations: each control's type and state (PDTE pending, AUT authorized).
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.ggpedcab_traza_aut(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_ggclipr_cod numeric, p_rsocial_cod text, p_opcion text) RETURNS text AS $$
    SELECT left(string_agg(ggclatip_cod || ': ' || ggclasif_cod, ', ' ORDER BY ggclatip_cod), 400)
      FROM braretec_gv181_pkg.ggpedclasi
     WHERE (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido) = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido);
$$ LANGUAGE sql;

-- Sets the order's state and records the change with its remark and process; an unknown order or no state is refused.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.actualiza_estado_ggxxxcab(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_ggestado_new text, p_obser text, p_proceso text) RETURNS void AS $$
BEGIN
    IF p_ggestado_new IS NULL THEN
        RAISE EXCEPTION 'ORA-20001: Falta el estado nuevo del pedido % %', p_ggpedtip_cod, p_n_pedido;
    END IF;
    UPDATE braretec_gv181_pkg.pedidos SET ggestado_cod = p_ggestado_new
     WHERE (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido) = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido);
    IF NOT FOUND THEN
        RAISE EXCEPTION 'ORA-20001: No existe el pedido % %', p_ggpedtip_cod, p_n_pedido;
    END IF;
    INSERT INTO braretec_gv181_pkg.pedidos_estados (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido, ggestado_cod, obser, proceso)
    VALUES (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggestado_new, p_obser, p_proceso);
END $$ LANGUAGE plpgsql;

-- The order's state by its authorizations: blocked ('BLOQ') while a control is pending, else pending ('PEND'); a served
-- order stays served ('SERV'). With p_act_ggestado_sn 'S' a new state is also saved (process p_opcion).
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.act_estado_pedido_segun_aut(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_act_ggestado_sn text, p_opcion text) RETURNS text AS $$
DECLARE
    v_actual text;
    v_estado text;
BEGIN
    SELECT p.ggestado_cod,
           CASE WHEN p.ggestado_cod = 'SERV' THEN 'SERV'
                WHEN EXISTS (SELECT 1 FROM braretec_gv181_pkg.ggpedclasi c
                              WHERE (c.empgrupo_cod, c.emp_cod, c.tip_vc, c.ggpedtip_cod, c.n_pedido)
                                  = (p.empgrupo_cod, p.emp_cod, p.tip_vc, p.ggpedtip_cod, p.n_pedido)
                                AND c.ggclasif_cod = 'PDTE') THEN 'BLOQ'
                ELSE 'PEND' END
      INTO v_actual, v_estado
      FROM braretec_gv181_pkg.pedidos p
     WHERE (p.empgrupo_cod, p.emp_cod, p.tip_vc, p.ggpedtip_cod, p.n_pedido)
         = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido);
    IF p_act_ggestado_sn = 'S' AND v_estado IS DISTINCT FROM v_actual THEN
        PERFORM braretec_gv181_pkg.actualiza_estado_ggxxxcab(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido,
                                                             v_estado, 'Según autorizaciones', p_opcion);
    END IF;
    RETURN v_estado;
END $$ LANGUAGE plpgsql;

-- Before ('PRE') or after ('POST') the order the list names (EMPGRUPO_COD, EMP_COD, TIP_VC, GGPEDTIP_COD, N_PEDIDO) is
-- saved, puts its state by its authorizations in the list (GGESTADO_COD); after, also saves it.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.calcula_estado_ggxxxcab(p_lisparam numeric, p_pre_post text) RETURNS void AS $$
BEGIN
    IF p_pre_post IS NULL OR p_pre_post NOT IN ('PRE', 'POST') THEN
        RAISE EXCEPTION 'ORA-20001: Momento no válido: % (PRE o POST)', p_pre_post;
    END IF;
    PERFORM cs_lisparam_pkg.pon_param_car(p_lisparam, 'GGESTADO_COD', braretec_gv181_pkg.act_estado_pedido_segun_aut(
        cs_lisparam_pkg.dame_param_car(p_lisparam, 'EMPGRUPO_COD'), cs_lisparam_pkg.dame_param_car(p_lisparam, 'EMP_COD'),
        cs_lisparam_pkg.dame_param_car(p_lisparam, 'TIP_VC'), cs_lisparam_pkg.dame_param_car(p_lisparam, 'GGPEDTIP_COD'),
        cs_lisparam_pkg.dame_param_num(p_lisparam, 'N_PEDIDO'),
        CASE p_pre_post WHEN 'POST' THEN 'S' ELSE 'N' END, 'CALCULA_ESTADO_GGXXXCAB'));
END $$ LANGUAGE plpgsql;

-- Updates by their authorizations the state of the orders the screen's last query finds (a SELECT giving empgrupo_cod,
-- emp_cod, tip_vc, ggpedtip_cod, n_pedido) and gives those left blocked ('SERIES/NUMBER', comma-separated);
-- a query that doesn't run is refused.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.gs0950_act_estado_pedidos(p_last_query text, OUT p_lista_ped_bloq text) AS $$
DECLARE
    v record;
BEGIN
    IF p_last_query IS NULL THEN
        RETURN;
    END IF;
    FOR v IN EXECUTE 'SELECT q.empgrupo_cod::text, q.emp_cod::text, q.tip_vc::text, q.ggpedtip_cod::text, q.n_pedido::numeric FROM ('
                     || p_last_query || ') q' LOOP
        IF braretec_gv181_pkg.act_estado_pedido_segun_aut(v.empgrupo_cod, v.emp_cod, v.tip_vc, v.ggpedtip_cod, v.n_pedido,
                                                          'S', 'GS0950') = 'BLOQ' THEN
            p_lista_ped_bloq := concat_ws(',', p_lista_ped_bloq, v.ggpedtip_cod || '/' || v.n_pedido);
        END IF;
    END LOOP;
EXCEPTION WHEN syntax_error_or_access_rule_violation THEN
    RAISE EXCEPTION 'ORA-20001: Consulta no válida: %', SQLERRM;
END $$ LANGUAGE plpgsql;

-- The tests of the order still to validate (comma-separated).
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.ggpedcab_ensayos_pdtes(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_opcion text) RETURNS text AS $$
    SELECT string_agg(ensayo_cod, ',' ORDER BY ensayo_cod)
      FROM braretec_gv181_pkg.ensayos
     WHERE (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido) = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido)
       AND validado_sn IS DISTINCT FROM 'S';
$$ LANGUAGE sql;

-- Validates the tests of the order.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.ggpedcab_ensayos_validar(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_opcion text) RETURNS void AS $$
    UPDATE braretec_gv181_pkg.ensayos SET validado_sn = 'S'
     WHERE (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido) = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido)
       AND validado_sn IS DISTINCT FROM 'S';
$$ LANGUAGE sql;

-- Whether the order can be delivered (S/N): it is pending, with no control pending of authorization nor test to validate.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.braretec_ggpedcab_entregable_sn(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric) RETURNS text AS $$
    SELECT CASE WHEN EXISTS (SELECT 1 FROM braretec_gv181_pkg.pedidos p
                              WHERE (p.empgrupo_cod, p.emp_cod, p.tip_vc, p.ggpedtip_cod, p.n_pedido)
                                  = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido)
                                AND p.ggestado_cod = 'PEND')
                 AND NOT EXISTS (SELECT 1 FROM braretec_gv181_pkg.ggpedclasi c
                              WHERE (c.empgrupo_cod, c.emp_cod, c.tip_vc, c.ggpedtip_cod, c.n_pedido)
                                  = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido)
                                AND c.ggclasif_cod = 'PDTE')
                 AND braretec_gv181_pkg.ggpedcab_ensayos_pdtes(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, NULL) IS NULL
                THEN 'S' ELSE 'N' END;
$$ LANGUAGE sql;

-- Whether the option is allowed on an order that can't be delivered, in that state (S/N).
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.opcion_perm_pedido_no_entr(p_opcion text, p_ggestado_cod text) RETURNS text AS $$
    SELECT CASE WHEN EXISTS (SELECT 1 FROM braretec_gv181_pkg.opciones_no_entr
                              WHERE opcion = p_opcion AND ggestado_cod = p_ggestado_cod) THEN 'S' ELSE 'N' END;
$$ LANGUAGE sql;

-- Refuses the option (OPCION) on the order the list names (EMPGRUPO_COD, EMP_COD, TIP_VC, GGPEDTIP_COD, N_PEDIDO)
-- when the order can't be delivered and the option isn't allowed in its state.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.ggpedcab_ctrl_pedido_entr(p_lisparam numeric) RETURNS void AS $$
DECLARE
    v_empgrupo_cod text := cs_lisparam_pkg.dame_param_car(p_lisparam, 'EMPGRUPO_COD');
    v_emp_cod text := cs_lisparam_pkg.dame_param_car(p_lisparam, 'EMP_COD');
    v_tip_vc text := cs_lisparam_pkg.dame_param_car(p_lisparam, 'TIP_VC');
    v_ggpedtip_cod text := cs_lisparam_pkg.dame_param_car(p_lisparam, 'GGPEDTIP_COD');
    v_n_pedido numeric := cs_lisparam_pkg.dame_param_num(p_lisparam, 'N_PEDIDO');
BEGIN
    IF braretec_gv181_pkg.braretec_ggpedcab_entregable_sn(v_empgrupo_cod, v_emp_cod, v_tip_vc, v_ggpedtip_cod, v_n_pedido) = 'N'
       AND braretec_gv181_pkg.opcion_perm_pedido_no_entr(cs_lisparam_pkg.dame_param_car(p_lisparam, 'OPCION'),
               (SELECT p.ggestado_cod FROM braretec_gv181_pkg.pedidos p
                 WHERE (p.empgrupo_cod, p.emp_cod, p.tip_vc, p.ggpedtip_cod, p.n_pedido)
                     = (v_empgrupo_cod, v_emp_cod, v_tip_vc, v_ggpedtip_cod, v_n_pedido))) = 'N' THEN
        RAISE EXCEPTION 'ORA-20001: El pedido % % no se puede entregar', v_ggpedtip_cod, v_n_pedido;
    END IF;
END $$ LANGUAGE plpgsql;

-- Checks the client of an order and its invoiced client: an unknown one is refused in p_msg_error; a defaulter, bills
-- past due or the risk exceeded are told in p_msg_info.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.ggpedcab_ggclipr_valida(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_ggclipr_cod numeric, p_ggclipr_fac numeric, p_proceso text, p_idiomas_cod text,
    OUT p_msg_info text, OUT p_msg_error text) AS $$
DECLARE
    v_pagador numeric := coalesce(p_ggclipr_fac, p_ggclipr_cod);
BEGIN
    IF NOT EXISTS (SELECT 1 FROM ggclipr_pkg.ggclipr c WHERE (c.empgrupo_cod, c.tip_vc, c.cod) = (p_empgrupo_cod, p_tip_vc, p_ggclipr_cod)) THEN
        p_msg_error := format('El cliente %s no existe', p_ggclipr_cod);
    ELSIF NOT EXISTS (SELECT 1 FROM ggclipr_pkg.ggclipr c WHERE (c.empgrupo_cod, c.tip_vc, c.cod) = (p_empgrupo_cod, p_tip_vc, v_pagador)) THEN
        p_msg_error := format('El cliente de facturación %s no existe', p_ggclipr_fac);
    ELSE
        p_msg_info := nullif(concat_ws('. ',
            CASE WHEN braretec_gv181_pkg.braretec_ggcliclasi_ggclasif(p_empgrupo_cod, p_tip_vc, v_pagador,
                          braretec_gv181_pkg.dame_ggclatip_moroso()) = 'S'
                 THEN format('El cliente %s es moroso', v_pagador) END,
            CASE WHEN braretec_gv181_pkg.tiene_retrasos_sn(p_empgrupo_cod, p_emp_cod, p_tip_vc, v_pagador, NULL, NULL) = 'S'
                 THEN format('El cliente %s tiene efectos vencidos', v_pagador) END,
            CASE WHEN braretec_gv181_pkg.braretec_excede_rsgo_sn(p_empgrupo_cod, p_emp_cod, p_tip_vc, v_pagador, NULL, NULL, NULL) = 'S'
                 THEN format('El cliente %s excede su riesgo concedido', v_pagador) END), '');
    END IF;
END $$ LANGUAGE plpgsql;

-- Checks the client of a delivery note and its invoiced client: an unknown one or a defaulter is refused in
-- p_msg_error; bills past due are told in p_msg_info.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.ggalbcab_ggclipr_valida(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggalbtip_cod text, p_ggclipr_cod numeric, p_ggclipr_fac numeric, p_proceso text, p_idiomas_cod text,
    OUT p_msg_info text, OUT p_msg_error text) AS $$
DECLARE
    v_pagador numeric := coalesce(p_ggclipr_fac, p_ggclipr_cod);
BEGIN
    IF NOT EXISTS (SELECT 1 FROM ggclipr_pkg.ggclipr c WHERE (c.empgrupo_cod, c.tip_vc, c.cod) = (p_empgrupo_cod, p_tip_vc, p_ggclipr_cod)) THEN
        p_msg_error := format('El cliente %s no existe', p_ggclipr_cod);
    ELSIF NOT EXISTS (SELECT 1 FROM ggclipr_pkg.ggclipr c WHERE (c.empgrupo_cod, c.tip_vc, c.cod) = (p_empgrupo_cod, p_tip_vc, v_pagador)) THEN
        p_msg_error := format('El cliente de facturación %s no existe', p_ggclipr_fac);
    ELSIF braretec_gv181_pkg.braretec_ggcliclasi_ggclasif(p_empgrupo_cod, p_tip_vc, v_pagador,
              braretec_gv181_pkg.dame_ggclatip_moroso()) = 'S' THEN
        p_msg_error := format('El cliente %s es moroso', v_pagador);
    ELSIF braretec_gv181_pkg.tiene_retrasos_sn(p_empgrupo_cod, p_emp_cod, p_tip_vc, v_pagador, NULL, NULL) = 'S' THEN
        p_msg_info := format('El cliente %s tiene efectos vencidos', v_pagador);
    END IF;
END $$ LANGUAGE plpgsql;

-- Carries the remark of type p_ggobstip_cod of the offer over to the order, and that of the order (or else the offer)
-- over to the delivery note, for the documents given that don't have one yet.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.braretec_inserta_ggxxxobs(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggofetip_cod text, p_n_ofe numeric, p_ggpedtip_cod text, p_n_pedido numeric, p_ggalbtip_cod text, p_n_albaran numeric,
    p_ggobstip_cod text) RETURNS void AS $$
    INSERT INTO braretec_gv181_pkg.ggxxxobs
    SELECT p_empgrupo_cod, p_emp_cod, p_tip_vc, d.tipo_docum, d.ggxxxtip_cod, d.n_docum, p_ggobstip_cod, o.texto
      FROM (VALUES ('PED', p_ggpedtip_cod, p_n_pedido), ('ALB', p_ggalbtip_cod, p_n_albaran)) d (tipo_docum, ggxxxtip_cod, n_docum)
      JOIN LATERAL (SELECT s.texto FROM braretec_gv181_pkg.ggxxxobs s
                     WHERE (s.empgrupo_cod, s.emp_cod, s.tip_vc, s.ggobstip_cod) = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggobstip_cod)
                       AND ((s.tipo_docum, s.ggxxxtip_cod, s.n_docum) = ('OFE', p_ggofetip_cod, p_n_ofe)
                            OR (d.tipo_docum = 'ALB' AND (s.tipo_docum, s.ggxxxtip_cod, s.n_docum) = ('PED', p_ggpedtip_cod, p_n_pedido)))
                     ORDER BY s.tipo_docum DESC LIMIT 1) o ON true
     WHERE d.n_docum IS NOT NULL
    ON CONFLICT DO NOTHING;
$$ LANGUAGE sql;

-- The watermark to print the order with: 'BLOQUEADO' when its state (p_ggestado_cod, or else the saved one) is blocked,
-- 'PROFORMA' while its proforma control is pending, 'COPIA' past the first copy; none otherwise.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.dame_marca_agua_pedido(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_ggclipr_cod numeric, p_ggestado_cod text, p_report text, p_plantilla text,
    p_n_copias numeric) RETURNS text AS $$
    SELECT CASE WHEN coalesce(p_ggestado_cod, (SELECT p.ggestado_cod FROM braretec_gv181_pkg.pedidos p
                                                WHERE (p.empgrupo_cod, p.emp_cod, p.tip_vc, p.ggpedtip_cod, p.n_pedido)
                                                    = (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido))) = 'BLOQ'
                THEN 'BLOQUEADO'
                WHEN braretec_gv181_pkg.braretec_ggpedclasi_ggclasif(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido,
                         braretec_gv181_pkg.dame_ggclatip_proforma()) = 'PDTE'
                THEN 'PROFORMA'
                WHEN p_n_copias > 1 THEN 'COPIA' END;
$$ LANGUAGE sql;

-- The print template of the company's documents of that module and type.
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.braretec_dame_ggautdoc_plantilla(p_empgrupo_cod text, p_emp_cod text, p_modulo text,
    p_doctip text, p_opcion text) RETURNS text AS $$
    SELECT plantilla FROM braretec_gv181_pkg.ggautdoc
     WHERE (empgrupo_cod, emp_cod, modulo, doctip) = (p_empgrupo_cod, p_emp_cod, p_modulo, p_doctip);
$$ LANGUAGE sql;

-- Puts in the list the print template (PLANTILLA) of the company's module and document type it names (EMPGRUPO_COD,
-- EMP_COD, MODULO, DOCTIP).
CREATE OR REPLACE FUNCTION braretec_gv181_pkg.gs1960_selec_plantillas_impr(p_lisparam_med numeric) RETURNS void AS $$
    SELECT cs_lisparam_pkg.pon_param_car(p_lisparam_med, 'PLANTILLA', braretec_gv181_pkg.braretec_dame_ggautdoc_plantilla(
        cs_lisparam_pkg.dame_param_car(p_lisparam_med, 'EMPGRUPO_COD'), cs_lisparam_pkg.dame_param_car(p_lisparam_med, 'EMP_COD'),
        cs_lisparam_pkg.dame_param_car(p_lisparam_med, 'MODULO'), cs_lisparam_pkg.dame_param_car(p_lisparam_med, 'DOCTIP'),
        cs_lisparam_pkg.dame_param_car(p_lisparam_med, 'OPCION')));
$$ LANGUAGE sql;
