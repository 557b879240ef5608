-- Oracle stand-in of the package BRARETEC_NE029_PKG (the portal's filtered look-ups): articles and order lines.
CREATE SCHEMA IF NOT EXISTS braretec_ne029_pkg;

-- Articles of a company group; tip_vc says on which side they are traded: 'V' sales, 'C' purchases, 'VC' both;
-- publico_sn whether they are public (open to every client) or kept for some clients only.
DROP TABLE IF EXISTS braretec_ne029_pkg.articulos;
CREATE TABLE braretec_ne029_pkg.articulos (
    empgrupo_cod text, cod text, descrip text, tip_vc text, publico_sn text,
    PRIMARY KEY (empgrupo_cod, cod));

-- Observations of an article by type and language: the descriptions translated.
DROP TABLE IF EXISTS braretec_ne029_pkg.observaciones;
CREATE TABLE braretec_ne029_pkg.observaciones (
    empgrupo_cod text, gaart_cod text, ggobstip_cod text, idiomas_cod text, texto text,
    PRIMARY KEY (empgrupo_cod, gaart_cod, ggobstip_cod, idiomas_cod));

-- Order lines (ggpedtip_cod is the order's series).
DROP TABLE IF EXISTS braretec_ne029_pkg.lineasped;
CREATE TABLE braretec_ne029_pkg.lineasped (
    empgrupo_cod text, emp_cod text, tip_vc text, ggpedtip_cod text, n_pedido numeric, n_lin numeric,
    f_ped timestamp, ggclipr_cod numeric, gvagente_cod numeric, gaart_cod text, descrip text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido, n_lin));

-- Seed articles (the example program lists them).
INSERT INTO braretec_ne029_pkg.articulos VALUES
    ('001', 'TOR-M8', 'Tornillo M8 inoxidable', 'VC'),
    ('001', 'TUE-M8', 'Tuerca M8', 'VC'),
    ('001', 'ARA-8', 'Arandela 8 mm', 'VC'),
    ('001', 'TAC-6', 'Taco de nailon 6 mm', 'V'),
    ('001', 'BRO-8', 'Broca para metal 8 mm', 'C');
INSERT INTO braretec_ne029_pkg.observaciones VALUES
    ('001', 'TOR-M8', 'DES', 'ENG', 'Stainless steel M8 screw'),
    ('001', 'TUE-M8', 'DES', 'ENG', 'M8 nut');

-- Articles whose code or description (translated, when an observation type and language are given)
-- contains the criterion, of the group and side asked; NULL means any.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_articulos_filtro(p_empgrupo_cod text, p_tip_vc text,
    p_ggobstip_cod text, p_idiomas_cod text, p_criterio text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT a.cod, coalesce(o.texto, a.descrip) AS descrip
        FROM braretec_ne029_pkg.articulos a
        LEFT JOIN braretec_ne029_pkg.observaciones o ON o.empgrupo_cod = a.empgrupo_cod AND o.gaart_cod = a.cod
            AND o.ggobstip_cod = p_ggobstip_cod AND o.idiomas_cod = p_idiomas_cod
        WHERE (p_empgrupo_cod IS NULL OR a.empgrupo_cod = p_empgrupo_cod)
          AND (p_tip_vc IS NULL OR strpos(a.tip_vc, p_tip_vc) > 0)
          AND (p_criterio IS NULL OR a.cod ILIKE '%' || p_criterio || '%' OR a.descrip ILIKE '%' || p_criterio || '%'
               OR o.texto ILIKE '%' || p_criterio || '%')
        ORDER BY a.cod;
END $$ LANGUAGE plpgsql;

-- The functions below also read the tables of packages whose files load after this one (GGCLIPR_PKG,
-- BRARETEC_NE053_PKG, BRARETEC_NE098_PKG, BRARETEC_PRECIOS_PKG, SPTRADDATOS_PKG): they are looked up when the functions run.
SET check_function_bodies = off;

-- Article classifications of each type (gaclatip_cod), with their remarks.
DROP TABLE IF EXISTS braretec_ne029_pkg.gaclasif;
CREATE TABLE braretec_ne029_pkg.gaclasif (gaclatip_cod text, cod text, descrip text, obser text, PRIMARY KEY (gaclatip_cod, cod));

-- Payment methods.
DROP TABLE IF EXISTS braretec_ne029_pkg.fpago;
CREATE TABLE braretec_ne029_pkg.fpago (cod text PRIMARY KEY, descrip text);

-- Series of each kind of document (ggtipdoc: OFE offers, PED orders, ALB delivery notes) of a group, on each side (tip_vc).
DROP TABLE IF EXISTS braretec_ne029_pkg.tiposdoc;
CREATE TABLE braretec_ne029_pkg.tiposdoc (empgrupo_cod text, ggtipdoc text, tip_vc text, cod text, descrip text,
    PRIMARY KEY (empgrupo_cod, ggtipdoc, tip_vc, cod));

-- What the filters read of the documents (tipo_docum OFE, PED, ALB, as in BRARETEC_GGXXXCAB_PKG's headers) that no
-- other table holds: the client's reference and, for a delivery note, its invoice and the order it comes from.
DROP TABLE IF EXISTS braretec_ne029_pkg.documentos;
CREATE TABLE braretec_ne029_pkg.documentos (
    empgrupo_cod text, emp_cod text, tip_vc text, tipo_docum text, ggxxxtip_cod text, n_docum numeric,
    su_ref text, n_fact_asoc numeric, ggxxxtip_ori text, n_docum_ori numeric,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, tipo_docum, ggxxxtip_cod, n_docum));

-- Classifications of the type (any when NULL) whose code or description (translated into the language through
-- SPTRADDATOS_PKG when there is a translation) contains the criterion.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_clasifsart_filtro(p_gaclatip_cod text, p_idiomas_cod text, p_criterio text,
    OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT * FROM (
            SELECT g.gaclatip_cod, g.cod, coalesce(sptraddatos_pkg.dame_traduc_campo('GACLASIF', 'DESCRIP', p_idiomas_cod, 'N',
                       g.gaclatip_cod, g.cod, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL), g.descrip) AS descrip, g.obser
            FROM braretec_ne029_pkg.gaclasif g
            WHERE p_gaclatip_cod IS NULL OR g.gaclatip_cod = p_gaclatip_cod) q
        WHERE p_criterio IS NULL OR q.cod ILIKE '%' || p_criterio || '%' OR q.descrip ILIKE '%' || p_criterio || '%'
        ORDER BY q.gaclatip_cod, q.cod;
END $$ LANGUAGE plpgsql;

-- Clients (GGCLIPR_PKG's) of the group, side and agent whose code, name or company contains the criterion; NULL means any.
-- seleccionado is 'S' for those in p_paramseleccion (comma-separated codes), and p_seleccion 'S' / 'N' keeps only those
-- selected / the others. Ordered by the column p_orden (nombre when NULL) p_dirorden (ASC or DESC); any other is an error.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_clientes_filtro(p_empgrupo_cod text, p_tip_vc text, p_gvagente_cod numeric,
    p_criterio text, p_seleccion text, p_paramseleccion text, p_orden text, p_dirorden text, OUT p_cursor refcursor) AS $$
DECLARE
    v_orden text := lower(coalesce(p_orden, 'nombre'));
BEGIN
    IF v_orden <> ALL (ARRAY['cod', 'nombre', 'rsocial_cod', 'seleccionado']) OR upper(coalesce(p_dirorden, 'ASC')) NOT IN ('ASC', 'DESC') THEN
        RAISE EXCEPTION 'ORA-20001: Orden no válido: % %', p_orden, p_dirorden;
    END IF;
    OPEN p_cursor FOR
        SELECT * FROM (
            SELECT c.cod, c.nombre, c.rsocial_cod,
                   CASE WHEN c.cod::text = ANY (string_to_array(replace(p_paramseleccion, ' ', ''), ',')) THEN 'S' ELSE 'N' END AS seleccionado
            FROM ggclipr_pkg.ggclipr c
            WHERE (p_empgrupo_cod IS NULL OR c.empgrupo_cod = p_empgrupo_cod)
              AND (p_tip_vc IS NULL OR c.tip_vc = p_tip_vc)
              AND (p_gvagente_cod IS NULL OR c.gvagente_cod = p_gvagente_cod)
              AND (p_criterio IS NULL OR c.cod::text = p_criterio OR c.nombre ILIKE '%' || p_criterio || '%'
                   OR c.rsocial_cod ILIKE '%' || p_criterio || '%')) q
        WHERE coalesce(p_seleccion, '-') NOT IN ('S', 'N') OR q.seleccionado = p_seleccion
        ORDER BY CASE WHEN upper(p_dirorden) = 'DESC' THEN to_jsonb(q) -> v_orden END DESC, to_jsonb(q) -> v_orden, q.cod;
END $$ LANGUAGE plpgsql;

-- Discounts (BRARETEC_NE098_PKG's) of the kind, client, article (code, description) and classification (type, and a
-- code in the range) in force between the dates, on the clients of the agent or of the agents in p_filtro_agentes
-- (comma-separated); NULL means any. The article's description is translated when the observation type and language
-- are given; srefer / sdescrip are the client's latest for the article in BRARETEC_NE053_PKG's prices. These discounts
-- hold no payment-method range (they apply to any): fpago_* are NULL and p_fpago_cod has only to be a payment method.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_descuentos_filtro(p_empgrupo_cod text, p_tip_vc text, p_ggdtotip_cod text,
    p_ggobstip_cod text, p_idiomas_cod text, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text,
    p_gaart_descrip text, p_srefer text, p_sdescrip text, p_gaclatip_cod text, p_gaclasif_cod text, p_fpago_cod text,
    p_f_ini timestamp, p_f_fin timestamp, p_filtro_agentes text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT d.ggclipr_cod, c.nombre, d.gaart_cod, coalesce(o.texto, a.descrip) AS descrip, p.srefer, p.sdescrip,
               d.gaclasif_tip_d AS gaclatip_cod, d.gaclasif_d, d.gaclasif_h, gd.descrip AS gaclasif_d_descrip,
               gh.descrip AS gaclasif_h_descrip, NULL::text AS fpago_d, NULL::text AS fpago_h, NULL::text AS fpago_d_descrip,
               NULL::text AS fpago_h_descrip, d.f_desde, d.f_hasta, d.desde, d.dto_valor AS dto
        FROM braretec_ne098_pkg.ggdto d
        LEFT JOIN ggclipr_pkg.ggclipr c ON (c.empgrupo_cod, c.tip_vc, c.cod) = (d.empgrupo_cod, d.tip_vc, d.ggclipr_cod)
        LEFT JOIN braretec_ne029_pkg.articulos a ON (a.empgrupo_cod, a.cod) = (d.empgrupo_cod, d.gaart_cod)
        LEFT JOIN braretec_ne029_pkg.observaciones o ON (o.empgrupo_cod, o.gaart_cod, o.ggobstip_cod, o.idiomas_cod)
                                                       = (d.empgrupo_cod, d.gaart_cod, p_ggobstip_cod, p_idiomas_cod)
        LEFT JOIN LATERAL (SELECT r.srefer, r.sdescrip FROM braretec_ne053_pkg.precios r
                            WHERE (r.empgrupo_cod, r.tip_vc, r.ggclipr_cod, r.gaart_cod) = (d.empgrupo_cod, d.tip_vc, d.ggclipr_cod, d.gaart_cod)
                            ORDER BY r.f_desde DESC LIMIT 1) p ON true
        LEFT JOIN braretec_ne029_pkg.gaclasif gd ON (gd.gaclatip_cod, gd.cod) = (d.gaclasif_tip_d, d.gaclasif_d)
        LEFT JOIN braretec_ne029_pkg.gaclasif gh ON (gh.gaclatip_cod, gh.cod) = (d.gaclasif_tip_d, d.gaclasif_h)
        WHERE (p_empgrupo_cod IS NULL OR d.empgrupo_cod = p_empgrupo_cod)
          AND (p_tip_vc IS NULL OR d.tip_vc = p_tip_vc)
          AND (p_ggdtotip_cod IS NULL OR d.ggdtotip_cod = p_ggdtotip_cod)
          AND (p_ggclipr_cod IS NULL OR d.ggclipr_cod = p_ggclipr_cod)
          AND (p_gvagente_cod IS NULL OR c.gvagente_cod = p_gvagente_cod)
          AND (p_gaart_cod IS NULL OR d.gaart_cod = p_gaart_cod)
          AND (p_gaart_descrip IS NULL OR coalesce(o.texto, a.descrip) ILIKE '%' || p_gaart_descrip || '%')
          AND (p_srefer IS NULL OR p.srefer ILIKE '%' || p_srefer || '%')
          AND (p_sdescrip IS NULL OR p.sdescrip ILIKE '%' || p_sdescrip || '%')
          AND (p_gaclatip_cod IS NULL OR d.gaclasif_tip_d = p_gaclatip_cod)
          AND (p_gaclasif_cod IS NULL OR p_gaclasif_cod BETWEEN d.gaclasif_d AND d.gaclasif_h)
          AND (p_fpago_cod IS NULL OR EXISTS (SELECT 1 FROM braretec_ne029_pkg.fpago f WHERE f.cod = p_fpago_cod))
          AND (p_f_ini IS NULL OR d.f_hasta IS NULL OR d.f_hasta >= p_f_ini)
          AND (p_f_fin IS NULL OR d.f_desde <= p_f_fin)
          AND (p_filtro_agentes IS NULL OR c.gvagente_cod::text = ANY (string_to_array(replace(p_filtro_agentes, ' ', ''), ',')))
        ORDER BY d.ggclipr_cod, d.gaart_cod, d.gaclasif_tip_d, d.gaclasif_d, d.ggdtotip_cod, d.f_desde, d.desde;
END $$ LANGUAGE plpgsql;

-- Payment methods whose code or description (translated into the language through SPTRADDATOS_PKG when there is a
-- translation) contains the criterion (all when NULL).
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_formaspago_filtro(p_idiomas_cod text, p_criterio text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT * FROM (
            SELECT f.cod, coalesce(sptraddatos_pkg.dame_traduc_campo('FPAGO', 'DESCRIP', p_idiomas_cod, 'N',
                       f.cod, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL), f.descrip) AS descrip
            FROM braretec_ne029_pkg.fpago f) q
        WHERE p_criterio IS NULL OR q.cod ILIKE '%' || p_criterio || '%' OR q.descrip ILIKE '%' || p_criterio || '%'
        ORDER BY q.cod;
END $$ LANGUAGE plpgsql;

-- Lines (BRARETEC_GGXXXLIN_PKG's) of the documents of the kind p_tipo_docum (ALB, OFE) of BRARETEC_GGXXXCAB_PKG that pass
-- the filter, as DAME_LINEASALB_* and DAME_LINEASOFE_* read them; NULL means any. The agent is the client's (GGCLIPR_PKG);
-- the invoice (p_n_fact_asoc), the order the document comes from (p_ggpedtip_cod_ori, p_n_pedido_ori) and the client's
-- reference are in documentos; the other filters as in filtra_lineasped. The currency is the header's (the client's when none).
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.filtra_lineas(p_tipo_docum text, p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_ggxxxtip_cod text, p_n_docum numeric, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text,
    p_descrip text, p_idiomas_cod text, p_ggobstip_cod text, p_f_ini timestamp, p_f_fin timestamp, p_n_fact_asoc numeric,
    p_ggpedtip_cod_ori text, p_n_pedido_ori numeric, p_series_si text, p_series_no text, p_filtro_agentes text,
    p_solo_art_catalogo_sn text)
RETURNS TABLE (empgrupo_cod text, emp_cod text, tip_vc text, ggxxxtip_cod text, n_docum numeric, su_ref text, f_docum timestamp,
    ggclipr_cod numeric, nombre text, n_lin numeric, gaart_cod text, descrip text, c_uni1 numeric, pr_precio numeric,
    dto_medio numeric, i_netoext numeric, monedas_cod text) AS $$
    SELECT l.empgrupo_cod, l.emp_cod, l.tip_vc, l.ggxxxtip_cod, l.n_docum, d.su_ref, c.f_docum, c.ggclipr_cod, k.nombre, l.n_lin,
           l.gaart_cod, coalesce(o.texto, l.descrip), l.c_uni1, l.pr_precio, l.dto_medio, l.i_netoext,
           coalesce(c.monedas_cod, k.monedas_cod)
    FROM braretec_ggxxxlin_pkg.ggxxxlin l
    JOIN braretec_ggxxxcab_pkg.ggxxxcab c USING (empgrupo_cod, emp_cod, tip_vc, tipo_docum, ggxxxtip_cod, n_docum)
    LEFT JOIN braretec_ne029_pkg.documentos d USING (empgrupo_cod, emp_cod, tip_vc, tipo_docum, ggxxxtip_cod, n_docum)
    LEFT JOIN ggclipr_pkg.ggclipr k ON (k.empgrupo_cod, k.tip_vc, k.cod) = (l.empgrupo_cod, l.tip_vc, c.ggclipr_cod)
    LEFT JOIN braretec_ne029_pkg.observaciones o ON (o.empgrupo_cod, o.gaart_cod, o.ggobstip_cod, o.idiomas_cod)
                                                   = (l.empgrupo_cod, l.gaart_cod, p_ggobstip_cod, p_idiomas_cod)
    WHERE l.tipo_docum = p_tipo_docum
      AND (p_empgrupo_cod IS NULL OR l.empgrupo_cod = p_empgrupo_cod)
      AND (p_emp_cod IS NULL OR l.emp_cod = p_emp_cod)
      AND (p_tip_vc IS NULL OR l.tip_vc = p_tip_vc)
      AND (p_ggxxxtip_cod IS NULL OR l.ggxxxtip_cod = p_ggxxxtip_cod)
      AND (p_n_docum IS NULL OR l.n_docum = p_n_docum)
      AND (p_ggclipr_cod IS NULL OR c.ggclipr_cod = p_ggclipr_cod)
      AND (p_gvagente_cod IS NULL OR k.gvagente_cod = p_gvagente_cod)
      AND (p_gaart_cod IS NULL OR l.gaart_cod = p_gaart_cod)
      AND (p_descrip IS NULL OR l.descrip ILIKE '%' || p_descrip || '%' OR o.texto ILIKE '%' || p_descrip || '%')
      AND (p_f_ini IS NULL OR c.f_docum >= p_f_ini)
      AND (p_f_fin IS NULL OR c.f_docum <= p_f_fin)
      AND (p_n_fact_asoc IS NULL OR d.n_fact_asoc = p_n_fact_asoc)
      AND (p_ggpedtip_cod_ori IS NULL OR d.ggxxxtip_ori = p_ggpedtip_cod_ori)
      AND (p_n_pedido_ori IS NULL OR d.n_docum_ori = p_n_pedido_ori)
      AND (p_series_si IS NULL OR l.ggxxxtip_cod = ANY (string_to_array(replace(p_series_si, ' ', ''), ',')))
      AND (p_series_no IS NULL OR l.ggxxxtip_cod <> ALL (string_to_array(replace(p_series_no, ' ', ''), ',')))
      AND (p_filtro_agentes IS NULL OR k.gvagente_cod::text = ANY (string_to_array(replace(p_filtro_agentes, ' ', ''), ',')))
      AND (coalesce(p_solo_art_catalogo_sn, 'N') <> 'S' OR EXISTS (SELECT 1 FROM braretec_ne029_pkg.articulos a
                      WHERE a.empgrupo_cod = l.empgrupo_cod AND a.cod = l.gaart_cod));
$$ LANGUAGE sql;

-- Delivery-note lines of filtra_lineas (ALB). Ordered by the column p_orden p_dirorden (ASC or DESC; any other column or
-- direction is an error), then by delivery note and line; page p_numpagina (from 1) of p_lonpagina rows (all when NULL).
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_lineasalb_filtro(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggalbtip_cod text, p_n_albaran numeric, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text, p_descrip text,
    p_idiomas_cod text, p_ggobstip_cod text, p_f_ini timestamp, p_f_fin timestamp, p_n_fact_asoc numeric,
    p_ggpedtip_cod_ori text, p_n_pedido_ori numeric, p_orden text, p_dirorden text, p_lonpagina numeric, p_numpagina numeric,
    p_series_si text, p_series_no text, p_filtro_agentes text, p_solo_art_catalogo_sn text, OUT p_cursor refcursor) AS $$
DECLARE
    v_orden text := lower(p_orden);
BEGIN
    IF v_orden <> ALL (ARRAY['empgrupo_cod', 'emp_cod', 'tip_vc', 'ggalbtip_cod', 'n_albaran', 'su_ref_alb', 'f_albaran', 'ggclipr_cod',
                             'nombre', 'n_lin', 'gaart_cod', 'descrip', 'c_uni1', 'pr_precio', 'dto_medio', 'i_netoext', 'monedas_cod'])
       OR upper(coalesce(p_dirorden, 'ASC')) NOT IN ('ASC', 'DESC') THEN
        RAISE EXCEPTION 'ORA-20001: Orden no válido: % %', p_orden, p_dirorden;
    END IF;
    OPEN p_cursor FOR
        SELECT * FROM (
            SELECT empgrupo_cod, emp_cod, tip_vc, ggxxxtip_cod AS ggalbtip_cod, n_docum AS n_albaran, su_ref AS su_ref_alb,
                   f_docum AS f_albaran, ggclipr_cod, nombre, n_lin::text AS n_lin, gaart_cod, descrip, c_uni1, pr_precio, dto_medio,
                   i_netoext, monedas_cod
            FROM braretec_ne029_pkg.filtra_lineas('ALB', p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran,
                p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_n_fact_asoc,
                p_ggpedtip_cod_ori, p_n_pedido_ori, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn)) q
        ORDER BY CASE WHEN upper(p_dirorden) = 'DESC' THEN to_jsonb(q) -> v_orden END DESC, to_jsonb(q) -> v_orden,
                 q.ggalbtip_cod, q.n_albaran, q.n_lin::numeric
        OFFSET (coalesce(p_numpagina, 1) - 1) * p_lonpagina LIMIT p_lonpagina;
END $$ LANGUAGE plpgsql;

-- Totals of the delivery-note lines that pass DAME_LINEASALB_FILTRO's filter: the quantity, the mean price (by quantity),
-- the mean discount (by gross amount) and the net amount.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_lineasalb_filtro_sum(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggalbtip_cod text, p_n_albaran numeric, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text, p_descrip text,
    p_idiomas_cod text, p_ggobstip_cod text, p_f_ini timestamp, p_f_fin timestamp, p_n_fact_asoc numeric,
    p_ggpedtip_cod_ori text, p_n_pedido_ori numeric, p_series_si text, p_series_no text, p_filtro_agentes text,
    p_solo_art_catalogo_sn text, OUT p_c_uni1_tot numeric, OUT p_pr_precio_tot numeric, OUT p_dto_medio_tot numeric,
    OUT p_i_netoext_tot numeric) AS $$
    SELECT sum(l.c_uni1), round(sum(l.c_uni1 * l.pr_precio) / nullif(sum(l.c_uni1), 0), 4),
           round(sum(l.c_uni1 * l.pr_precio * l.dto_medio) / nullif(sum(l.c_uni1 * l.pr_precio), 0), 2), sum(l.i_netoext)
    FROM braretec_ne029_pkg.filtra_lineas('ALB', p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_ggclipr_cod,
        p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_n_fact_asoc, p_ggpedtip_cod_ori,
        p_n_pedido_ori, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn) l;
$$ LANGUAGE sql;

-- Number of delivery-note lines that pass DAME_LINEASALB_FILTRO's filter.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_lineasalb_numfilas(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggalbtip_cod text, p_n_albaran numeric, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text, p_descrip text,
    p_idiomas_cod text, p_ggobstip_cod text, p_f_ini timestamp, p_f_fin timestamp, p_n_fact_asoc numeric,
    p_ggpedtip_cod_ori text, p_n_pedido_ori numeric, p_series_si text, p_series_no text, p_filtro_agentes text,
    p_solo_art_catalogo_sn text) RETURNS numeric AS $$
    SELECT count(*)
    FROM braretec_ne029_pkg.filtra_lineas('ALB', p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_ggclipr_cod,
        p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_n_fact_asoc, p_ggpedtip_cod_ori,
        p_n_pedido_ori, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn);
$$ LANGUAGE sql;

-- Offer lines of filtra_lineas (OFE). Ordered by the column p_orden p_dirorden (ASC or DESC; any other column or direction
-- is an error), then by offer and line; page p_numpagina (from 1) of p_lonpagina rows (all when NULL).
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_lineasofe_filtro(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggofetip_cod text, p_n_ofe numeric, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text, p_descrip text,
    p_idiomas_cod text, p_ggobstip_cod text, p_f_ini timestamp, p_f_fin timestamp, p_orden text, p_dirorden text,
    p_lonpagina numeric, p_numpagina numeric, p_series_si text, p_series_no text, p_filtro_agentes text,
    p_solo_art_catalogo_sn text, OUT p_cursor refcursor) AS $$
DECLARE
    v_orden text := lower(p_orden);
BEGIN
    IF v_orden <> ALL (ARRAY['empgrupo_cod', 'emp_cod', 'tip_vc', 'ggofetip_cod', 'n_ofe', 'su_ref_ofe', 'f_ofe', 'ggclipr_cod',
                             'nombre', 'n_lin', 'gaart_cod', 'descrip', 'c_uni1', 'pr_precio', 'dto_medio', 'i_netoext', 'monedas_cod'])
       OR upper(coalesce(p_dirorden, 'ASC')) NOT IN ('ASC', 'DESC') THEN
        RAISE EXCEPTION 'ORA-20001: Orden no válido: % %', p_orden, p_dirorden;
    END IF;
    OPEN p_cursor FOR
        SELECT * FROM braretec_ne029_pkg.filtra_lineas('OFE', p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_cod, p_n_ofe,
                          p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin,
                          NULL, NULL, NULL, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn)
            AS q(empgrupo_cod, emp_cod, tip_vc, ggofetip_cod, n_ofe, su_ref_ofe, f_ofe, ggclipr_cod, nombre, n_lin, gaart_cod,
                 descrip, c_uni1, pr_precio, dto_medio, i_netoext, monedas_cod)
        ORDER BY CASE WHEN upper(p_dirorden) = 'DESC' THEN to_jsonb(q) -> v_orden END DESC, to_jsonb(q) -> v_orden,
                 q.ggofetip_cod, q.n_ofe, q.n_lin
        OFFSET (coalesce(p_numpagina, 1) - 1) * p_lonpagina LIMIT p_lonpagina;
END $$ LANGUAGE plpgsql;

-- Totals of the offer lines that pass DAME_LINEASOFE_FILTRO's filter: the quantity, the mean price (by quantity),
-- the mean discount (by gross amount) and the net amount.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_lineasofe_filtro_sum(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggofetip_cod text, p_n_ofe numeric, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text, p_descrip text,
    p_idiomas_cod text, p_ggobstip_cod text, p_f_ini timestamp, p_f_fin timestamp, p_series_si text, p_series_no text,
    p_filtro_agentes text, p_solo_art_catalogo_sn text, OUT p_c_uni1_tot numeric, OUT p_pr_precio_tot numeric,
    OUT p_dto_medio_tot numeric, OUT p_i_netoext_tot numeric) AS $$
    SELECT sum(l.c_uni1), round(sum(l.c_uni1 * l.pr_precio) / nullif(sum(l.c_uni1), 0), 4),
           round(sum(l.c_uni1 * l.pr_precio * l.dto_medio) / nullif(sum(l.c_uni1 * l.pr_precio), 0), 2), sum(l.i_netoext)
    FROM braretec_ne029_pkg.filtra_lineas('OFE', p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_cod, p_n_ofe, p_ggclipr_cod,
        p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, NULL, NULL, NULL, p_series_si,
        p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn) l;
$$ LANGUAGE sql;

-- Number of offer lines that pass DAME_LINEASOFE_FILTRO's filter.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_lineasofe_numfilas(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggofetip_cod text, p_n_ofe numeric, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text, p_descrip text,
    p_idiomas_cod text, p_ggobstip_cod text, p_f_ini timestamp, p_f_fin timestamp, p_series_si text, p_series_no text,
    p_filtro_agentes text, p_solo_art_catalogo_sn text) RETURNS numeric AS $$
    SELECT count(*)
    FROM braretec_ne029_pkg.filtra_lineas('OFE', p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_cod, p_n_ofe, p_ggclipr_cod,
        p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, NULL, NULL, NULL, p_series_si,
        p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn);
$$ LANGUAGE sql;

-- Copy of the prices (BRARETEC_NE053_PKG's) of the client p_ggclipr_cod to the client p_ggclipr_des: each price of the
-- origin, of the articles in p_id_reg (comma-separated; all when NULL), beside the destination's from the same date and
-- quantity; copiar_sn is 'S' when the destination has not that price (until that date), and p_copiar_sn, when given,
-- keeps only the lines with it. The description is translated when the observation type and language are given;
-- the user (p_usrnom_cod) changes nothing here.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_lineasconfpr_filtro(p_usrnom_cod text, p_id_reg text, p_empgrupo_cod text,
    p_tip_vc text, p_ggclipr_cod numeric, p_ggclipr_des numeric, p_idiomas_cod text, p_ggobstip_cod text, p_copiar_sn text,
    OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT * FROM (
            SELECT p_ggclipr_des AS ggclipr_des, o.gaart_cod, coalesce(t.texto, a.descrip) AS descrip, o.f_desde,
                   o.srefer AS srefer_ori, o.sdescrip AS sdescrip_ori, o.f_hasta AS f_hasta_ori, o.desde AS desde_ori,
                   o.precio AS precio_ori, d.srefer AS srefer_des, d.sdescrip AS sdescrip_des, d.f_hasta AS f_hasta_des,
                   d.desde AS desde_des, d.precio AS precio_des,
                   CASE WHEN (d.precio, d.f_hasta) IS NOT DISTINCT FROM (o.precio, o.f_hasta) THEN 'N' ELSE 'S' END AS copiar_sn
            FROM braretec_ne053_pkg.precios o
            LEFT JOIN braretec_ne053_pkg.precios d ON (d.empgrupo_cod, d.tip_vc, d.ggclipr_cod, d.gaart_cod, d.f_desde, d.desde)
                                                    = (o.empgrupo_cod, o.tip_vc, p_ggclipr_des, o.gaart_cod, o.f_desde, o.desde)
            LEFT JOIN braretec_ne029_pkg.articulos a ON (a.empgrupo_cod, a.cod) = (o.empgrupo_cod, o.gaart_cod)
            LEFT JOIN braretec_ne029_pkg.observaciones t ON (t.empgrupo_cod, t.gaart_cod, t.ggobstip_cod, t.idiomas_cod)
                                                           = (o.empgrupo_cod, o.gaart_cod, p_ggobstip_cod, p_idiomas_cod)
            WHERE o.empgrupo_cod = p_empgrupo_cod AND o.tip_vc = p_tip_vc AND o.ggclipr_cod = p_ggclipr_cod
              AND (p_id_reg IS NULL OR o.gaart_cod = ANY (string_to_array(replace(p_id_reg, ' ', ''), ',')))) q
        WHERE p_copiar_sn IS NULL OR q.copiar_sn = p_copiar_sn
        ORDER BY q.gaart_cod, q.f_desde, q.desde_ori;
END $$ LANGUAGE plpgsql;

-- Order lines that pass the filter, as DAME_LINEASPED_* read them; NULL means any. p_series_si / p_series_no (series to
-- keep / to leave out) and p_filtro_agentes are comma-separated lists; p_descrip also matches the description translated
-- into p_idiomas_cod under p_ggobstip_cod; p_solo_art_catalogo_sn = 'S' keeps only the lines of catalogue articles. With
-- the client's name (GGCLIPR_PKG), the line's quantity, price, discount and net amount (BRARETEC_GGXXXLIN_PKG's PED line),
-- the order's currency (BRARETEC_GGXXXCAB_PKG's header; the client's when none) and the client's reference (documentos).
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.filtra_lineasped(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text, p_descrip text,
    p_idiomas_cod text, p_ggobstip_cod text, p_f_ini timestamp, p_f_fin timestamp, p_series_si text, p_series_no text,
    p_filtro_agentes text, p_solo_art_catalogo_sn text)
RETURNS TABLE (empgrupo_cod text, emp_cod text, tip_vc text, ggpedtip_cod text, n_pedido numeric, su_ref_ped text, f_ped timestamp,
    ggclipr_cod numeric, nombre text, n_lin numeric, gaart_cod text, descrip text, c_uni1 numeric, pr_precio numeric,
    dto_medio numeric, i_netoext numeric, monedas_cod text) AS $$
    SELECT l.empgrupo_cod, l.emp_cod, l.tip_vc, l.ggpedtip_cod, l.n_pedido, d.su_ref, l.f_ped, l.ggclipr_cod, k.nombre, l.n_lin,
           l.gaart_cod, coalesce(o.texto, l.descrip), x.c_uni1, x.pr_precio, x.dto_medio, x.i_netoext,
           coalesce(c.monedas_cod, k.monedas_cod)
    FROM braretec_ne029_pkg.lineasped l
    LEFT JOIN braretec_ggxxxlin_pkg.ggxxxlin x ON (x.empgrupo_cod, x.emp_cod, x.tip_vc, x.tipo_docum, x.ggxxxtip_cod, x.n_docum, x.n_lin)
                                                = (l.empgrupo_cod, l.emp_cod, l.tip_vc, 'PED', l.ggpedtip_cod, l.n_pedido, l.n_lin)
    LEFT JOIN braretec_ggxxxcab_pkg.ggxxxcab c ON (c.empgrupo_cod, c.emp_cod, c.tip_vc, c.tipo_docum, c.ggxxxtip_cod, c.n_docum)
                                                = (l.empgrupo_cod, l.emp_cod, l.tip_vc, 'PED', l.ggpedtip_cod, l.n_pedido)
    LEFT JOIN braretec_ne029_pkg.documentos d ON (d.empgrupo_cod, d.emp_cod, d.tip_vc, d.tipo_docum, d.ggxxxtip_cod, d.n_docum)
                                               = (l.empgrupo_cod, l.emp_cod, l.tip_vc, 'PED', l.ggpedtip_cod, l.n_pedido)
    LEFT JOIN ggclipr_pkg.ggclipr k ON (k.empgrupo_cod, k.tip_vc, k.cod) = (l.empgrupo_cod, l.tip_vc, l.ggclipr_cod)
    LEFT JOIN braretec_ne029_pkg.observaciones o ON (o.empgrupo_cod, o.gaart_cod, o.ggobstip_cod, o.idiomas_cod)
                                                   = (l.empgrupo_cod, l.gaart_cod, p_ggobstip_cod, p_idiomas_cod)
    WHERE (p_empgrupo_cod IS NULL OR l.empgrupo_cod = p_empgrupo_cod)
      AND (p_emp_cod IS NULL OR l.emp_cod = p_emp_cod)
      AND (p_tip_vc IS NULL OR l.tip_vc = p_tip_vc)
      AND (p_ggpedtip_cod IS NULL OR l.ggpedtip_cod = p_ggpedtip_cod)
      AND (p_n_pedido IS NULL OR l.n_pedido = p_n_pedido)
      AND (p_ggclipr_cod IS NULL OR l.ggclipr_cod = p_ggclipr_cod)
      AND (p_gvagente_cod IS NULL OR l.gvagente_cod = p_gvagente_cod)
      AND (p_gaart_cod IS NULL OR l.gaart_cod = p_gaart_cod)
      AND (p_descrip IS NULL OR l.descrip ILIKE '%' || p_descrip || '%' OR o.texto ILIKE '%' || p_descrip || '%')
      AND (p_f_ini IS NULL OR l.f_ped >= p_f_ini)
      AND (p_f_fin IS NULL OR l.f_ped <= p_f_fin)
      AND (p_series_si IS NULL OR l.ggpedtip_cod = ANY (string_to_array(replace(p_series_si, ' ', ''), ',')))
      AND (p_series_no IS NULL OR l.ggpedtip_cod <> ALL (string_to_array(replace(p_series_no, ' ', ''), ',')))
      AND (p_filtro_agentes IS NULL OR l.gvagente_cod::text = ANY (string_to_array(replace(p_filtro_agentes, ' ', ''), ',')))
      AND (coalesce(p_solo_art_catalogo_sn, 'N') <> 'S' OR EXISTS (SELECT 1 FROM braretec_ne029_pkg.articulos a
                      WHERE a.empgrupo_cod = l.empgrupo_cod AND a.cod = l.gaart_cod));
$$ LANGUAGE sql;

-- Order lines of filtra_lineasped. Ordered by the column p_orden p_dirorden (ASC or DESC; any other column or direction
-- is an error), then by order and line; page p_numpagina (from 1) of p_lonpagina rows (all when NULL).
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_lineasped_filtro(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text, p_descrip text,
    p_idiomas_cod text, p_ggobstip_cod text, p_f_ini timestamp, p_f_fin timestamp, p_orden text, p_dirorden text,
    p_lonpagina numeric, p_numpagina numeric, p_series_si text, p_series_no text, p_filtro_agentes text,
    p_solo_art_catalogo_sn text, OUT p_cursor refcursor) AS $$
DECLARE
    v_orden text := lower(p_orden);
BEGIN
    IF v_orden <> ALL (ARRAY['empgrupo_cod', 'emp_cod', 'tip_vc', 'ggpedtip_cod', 'n_pedido', 'su_ref_ped', 'f_ped', 'ggclipr_cod',
                             'nombre', 'n_lin', 'gaart_cod', 'descrip', 'c_uni1', 'pr_precio', 'dto_medio', 'i_netoext', 'monedas_cod'])
       OR upper(coalesce(p_dirorden, 'ASC')) NOT IN ('ASC', 'DESC') THEN
        RAISE EXCEPTION 'ORA-20001: Orden no válido: % %', p_orden, p_dirorden;
    END IF;
    OPEN p_cursor FOR
        SELECT * FROM braretec_ne029_pkg.filtra_lineasped(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido,
                          p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin,
                          p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn) q
        ORDER BY CASE WHEN upper(p_dirorden) = 'DESC' THEN to_jsonb(q) -> v_orden END DESC, to_jsonb(q) -> v_orden,
                 q.ggpedtip_cod, q.n_pedido, q.n_lin
        OFFSET (coalesce(p_numpagina, 1) - 1) * p_lonpagina LIMIT p_lonpagina;
END $$ LANGUAGE plpgsql;

-- Totals of the order lines that pass DAME_LINEASPED_FILTRO's filter (their values in BRARETEC_GGXXXLIN_PKG's PED
-- lines): the quantity, the mean price (by quantity), the mean discount (by gross amount) and the net amount.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_lineasped_filtro_sum(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text, p_descrip text,
    p_idiomas_cod text, p_ggobstip_cod text, p_f_ini timestamp, p_f_fin timestamp, p_series_si text, p_series_no text,
    p_filtro_agentes text, p_solo_art_catalogo_sn text, OUT p_c_uni1_tot numeric, OUT p_pr_precio_tot numeric,
    OUT p_dto_medio_tot numeric, OUT p_i_netoext_tot numeric) AS $$
    SELECT sum(l.c_uni1), round(sum(l.c_uni1 * l.pr_precio) / nullif(sum(l.c_uni1), 0), 4),
           round(sum(l.c_uni1 * l.pr_precio * l.dto_medio) / nullif(sum(l.c_uni1 * l.pr_precio), 0), 2), sum(l.i_netoext)
    FROM braretec_ne029_pkg.filtra_lineasped(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclipr_cod,
        p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_series_si, p_series_no,
        p_filtro_agentes, p_solo_art_catalogo_sn) l;
$$ LANGUAGE sql;

-- Number of order lines that pass DAME_LINEASPED_FILTRO's filter.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_lineasped_numfilas(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_ggpedtip_cod text, p_n_pedido numeric, p_ggclipr_cod numeric, p_gvagente_cod numeric,
    p_gaart_cod text, p_descrip text, p_idiomas_cod text, p_ggobstip_cod text, p_f_ini timestamp,
    p_f_fin timestamp, p_series_si text, p_series_no text, p_filtro_agentes text, p_solo_art_catalogo_sn text)
RETURNS numeric AS $$
    SELECT count(*)
    FROM braretec_ne029_pkg.filtra_lineasped(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclipr_cod,
        p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_series_si, p_series_no,
        p_filtro_agentes, p_solo_art_catalogo_sn);
$$ LANGUAGE sql;

-- Series of the kinds of document in p_ggtipdoc (comma-separated: OFE, PED, ALB...; any when NULL) of the group and side
-- (any when NULL), described in the language through SPTRADDATOS_PKG (table GG<kind>TIP) when there is a translation.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_tiposdoc_filtro(p_ggtipdoc text, p_empgrupo_cod text, p_tip_vc text,
    p_idiomas_cod text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT t.tip_vc AS tipvc, t.cod, coalesce(sptraddatos_pkg.dame_traduc_campo('GG' || t.ggtipdoc || 'TIP', 'DESCRIP', p_idiomas_cod,
                   'N', t.empgrupo_cod, t.tip_vc, t.cod, NULL, NULL, NULL, NULL, NULL, NULL, NULL), t.descrip) AS descrip
        FROM braretec_ne029_pkg.tiposdoc t
        WHERE (p_ggtipdoc IS NULL OR t.ggtipdoc = ANY (string_to_array(upper(replace(p_ggtipdoc, ' ', '')), ',')))
          AND (p_empgrupo_cod IS NULL OR t.empgrupo_cod = p_empgrupo_cod)
          AND (p_tip_vc IS NULL OR t.tip_vc = p_tip_vc)
        ORDER BY t.tip_vc, t.ggtipdoc, t.cod;
END $$ LANGUAGE plpgsql;

-- Prices of the clients' articles (BRARETEC_NE053_PKG's) in force between the dates, of the group and side, client, agent
-- (the client's, or those in p_filtro_agentes, comma-separated), article (code, description), client's reference
-- (srefer, sdescrip) and criterion (in any of those); NULL means any. p_mostrar, the comma-separated states to show
-- (VIGENTES in force today, CADUCADAS expired, FUTURAS not yet in force; all when NULL). The description is translated
-- when the observation type and language are given; pr_min_teorico is the price less the client's CUC margin
-- (BRARETEC_PRECIOS_PKG), the currency the client's.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_vigencias_filtro_mostrar(p_empgrupo_cod text, p_tip_vc text,
    p_ggobstip_cod text, p_idiomas_cod text, p_criterio text, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text,
    p_gaart_descrip text, p_srefer text, p_sdescrip text, p_mostrar text, p_f_ini timestamp, p_f_fin timestamp,
    p_filtro_agentes text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT p.ggclipr_cod, c.nombre, p.gaart_cod, coalesce(o.texto, a.descrip) AS descrip, p.srefer, p.sdescrip, p.f_desde,
               p.f_hasta, p.desde, p.precio,
               round(p.precio * (1 - braretec_precios_pkg.pj_margen_cuc(p.empgrupo_cod, p.tip_vc, p.ggclipr_cod, p.f_desde, NULL) / 100), 4)
                   AS pr_min_teorico, c.monedas_cod
        FROM braretec_ne053_pkg.precios p
        LEFT JOIN ggclipr_pkg.ggclipr c ON (c.empgrupo_cod, c.tip_vc, c.cod) = (p.empgrupo_cod, p.tip_vc, p.ggclipr_cod)
        LEFT JOIN braretec_ne029_pkg.articulos a ON (a.empgrupo_cod, a.cod) = (p.empgrupo_cod, p.gaart_cod)
        LEFT JOIN braretec_ne029_pkg.observaciones o ON (o.empgrupo_cod, o.gaart_cod, o.ggobstip_cod, o.idiomas_cod)
                                                       = (p.empgrupo_cod, p.gaart_cod, p_ggobstip_cod, p_idiomas_cod)
        WHERE (p_empgrupo_cod IS NULL OR p.empgrupo_cod = p_empgrupo_cod)
          AND (p_tip_vc IS NULL OR p.tip_vc = p_tip_vc)
          AND (p_ggclipr_cod IS NULL OR p.ggclipr_cod = p_ggclipr_cod)
          AND (p_gvagente_cod IS NULL OR c.gvagente_cod = p_gvagente_cod)
          AND (p_gaart_cod IS NULL OR p.gaart_cod = p_gaart_cod)
          AND (p_gaart_descrip IS NULL OR coalesce(o.texto, a.descrip) ILIKE '%' || p_gaart_descrip || '%')
          AND (p_srefer IS NULL OR p.srefer ILIKE '%' || p_srefer || '%')
          AND (p_sdescrip IS NULL OR p.sdescrip ILIKE '%' || p_sdescrip || '%')
          AND (p_criterio IS NULL OR p.gaart_cod ILIKE '%' || p_criterio || '%' OR coalesce(o.texto, a.descrip) ILIKE '%' || p_criterio || '%'
               OR p.srefer ILIKE '%' || p_criterio || '%' OR p.sdescrip ILIKE '%' || p_criterio || '%')
          AND (p_mostrar IS NULL OR CASE WHEN p.f_desde > current_date THEN 'FUTURAS' WHEN p.f_hasta < current_date THEN 'CADUCADAS'
                                         ELSE 'VIGENTES' END = ANY (string_to_array(upper(replace(p_mostrar, ' ', '')), ',')))
          AND (p_f_ini IS NULL OR p.f_hasta IS NULL OR p.f_hasta >= p_f_ini)
          AND (p_f_fin IS NULL OR p.f_desde <= p_f_fin)
          AND (p_filtro_agentes IS NULL OR c.gvagente_cod::text = ANY (string_to_array(replace(p_filtro_agentes, ' ', ''), ',')))
        ORDER BY p.ggclipr_cod, p.gaart_cod, p.f_desde, p.desde;
END $$ LANGUAGE plpgsql;

-- The same as DAME_VIGENCIAS_FILTRO_MOSTRAR, whatever their state.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_vigencias_filtro(p_empgrupo_cod text, p_tip_vc text, p_ggobstip_cod text,
    p_idiomas_cod text, p_criterio text, p_ggclipr_cod numeric, p_gvagente_cod numeric, p_gaart_cod text, p_gaart_descrip text,
    p_srefer text, p_sdescrip text, p_f_ini timestamp, p_f_fin timestamp, p_filtro_agentes text, OUT p_cursor refcursor) AS $$
    SELECT braretec_ne029_pkg.dame_vigencias_filtro_mostrar(p_empgrupo_cod, p_tip_vc, p_ggobstip_cod, p_idiomas_cod, p_criterio,
        p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_gaart_descrip, p_srefer, p_sdescrip, NULL, p_f_ini, p_f_fin, p_filtro_agentes);
$$ LANGUAGE sql;
