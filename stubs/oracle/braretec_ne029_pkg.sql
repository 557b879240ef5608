-- Oracle stand-in of the package BRARETEC_NE029_PKG (the portal's filtered look-ups): articles and order lines.
CREATE SCHEMA IF NOT EXISTS braretec_ne029_pkg;

-- Articles of a company group; tip_vc says on which side they are traded: 'V' sales, 'C' purchases, 'VC' both.
DROP TABLE IF EXISTS braretec_ne029_pkg.articulos;
CREATE TABLE braretec_ne029_pkg.articulos (
    empgrupo_cod text, cod text, descrip text, tip_vc text,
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

-- Number of order lines that pass the filter (what DAME_LINEASPED_FILTRO pages through); NULL means any.
-- p_series_si / p_series_no (series to keep / to leave out) and p_filtro_agentes are comma-separated lists;
-- p_descrip also matches the description translated into p_idiomas_cod under p_ggobstip_cod;
-- p_solo_art_catalogo_sn = 'S' keeps only the lines of catalogue articles.
CREATE OR REPLACE FUNCTION braretec_ne029_pkg.dame_lineasped_numfilas(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_ggpedtip_cod text, p_n_pedido numeric, p_ggclipr_cod numeric, p_gvagente_cod numeric,
    p_gaart_cod text, p_descrip text, p_idiomas_cod text, p_ggobstip_cod text, p_f_ini timestamp,
    p_f_fin timestamp, p_series_si text, p_series_no text, p_filtro_agentes text, p_solo_art_catalogo_sn text)
RETURNS numeric AS $$
    SELECT count(*)
    FROM braretec_ne029_pkg.lineasped l
    WHERE (p_empgrupo_cod IS NULL OR l.empgrupo_cod = p_empgrupo_cod)
      AND (p_emp_cod IS NULL OR l.emp_cod = p_emp_cod)
      AND (p_tip_vc IS NULL OR l.tip_vc = p_tip_vc)
      AND (p_ggpedtip_cod IS NULL OR l.ggpedtip_cod = p_ggpedtip_cod)
      AND (p_n_pedido IS NULL OR l.n_pedido = p_n_pedido)
      AND (p_ggclipr_cod IS NULL OR l.ggclipr_cod = p_ggclipr_cod)
      AND (p_gvagente_cod IS NULL OR l.gvagente_cod = p_gvagente_cod)
      AND (p_gaart_cod IS NULL OR l.gaart_cod = p_gaart_cod)
      AND (p_descrip IS NULL OR l.descrip ILIKE '%' || p_descrip || '%'
           OR EXISTS (SELECT 1 FROM braretec_ne029_pkg.observaciones o
                      WHERE o.empgrupo_cod = l.empgrupo_cod AND o.gaart_cod = l.gaart_cod AND o.ggobstip_cod = p_ggobstip_cod
                        AND o.idiomas_cod = p_idiomas_cod AND o.texto ILIKE '%' || p_descrip || '%'))
      AND (p_f_ini IS NULL OR l.f_ped >= p_f_ini)
      AND (p_f_fin IS NULL OR l.f_ped <= p_f_fin)
      AND (p_series_si IS NULL OR l.ggpedtip_cod = ANY (string_to_array(replace(p_series_si, ' ', ''), ',')))
      AND (p_series_no IS NULL OR l.ggpedtip_cod <> ALL (string_to_array(replace(p_series_no, ' ', ''), ',')))
      AND (p_filtro_agentes IS NULL OR l.gvagente_cod::text = ANY (string_to_array(replace(p_filtro_agentes, ' ', ''), ',')))
      AND (coalesce(p_solo_art_catalogo_sn, 'N') <> 'S' OR EXISTS (SELECT 1 FROM braretec_ne029_pkg.articulos a
                      WHERE a.empgrupo_cod = l.empgrupo_cod AND a.cod = l.gaart_cod));
$$ LANGUAGE sql;
