-- Oracle stand-in of the maker's package SPTRADDATOS_PKG (translations of table fields).
CREATE SCHEMA IF NOT EXISTS sptraddatos_pkg;

-- One row per translated field of a table row (the row named by the values of its key, campo1..campo10);
-- idiomas_cod NULL holds the field's own description, the one found when there is no translation.
DROP TABLE IF EXISTS sptraddatos_pkg.traducciones;
CREATE TABLE sptraddatos_pkg.traducciones (
    nom_tabla   text NOT NULL,
    nom_columna text NOT NULL,
    idiomas_cod text,
    campo1 text, campo2 text, campo3 text, campo4 text, campo5 text,
    campo6 text, campo7 text, campo8 text, campo9 text, campo10 text,
    traduccion  text);

-- The field of the row in the language asked for; with p_busca_descrip_sn = 'S', its own description when
-- there is no translation.
CREATE OR REPLACE FUNCTION sptraddatos_pkg.dame_traduc_campo(p_nom_tabla text, p_nom_columna text, p_idiomas_cod text,
    p_busca_descrip_sn text, p_campo1 text, p_campo2 text, p_campo3 text, p_campo4 text, p_campo5 text,
    p_campo6 text, p_campo7 text, p_campo8 text, p_campo9 text, p_campo10 text) RETURNS text AS $$
    SELECT t.traduccion FROM sptraddatos_pkg.traducciones t
     WHERE upper(t.nom_tabla) = upper(p_nom_tabla) AND upper(t.nom_columna) = upper(p_nom_columna)
       AND (t.idiomas_cod = p_idiomas_cod OR (t.idiomas_cod IS NULL AND p_busca_descrip_sn = 'S'))
       AND (t.campo1, t.campo2, t.campo3, t.campo4, t.campo5, t.campo6, t.campo7, t.campo8, t.campo9, t.campo10)
           IS NOT DISTINCT FROM (p_campo1, p_campo2, p_campo3, p_campo4, p_campo5, p_campo6, p_campo7, p_campo8, p_campo9, p_campo10)
     ORDER BY t.idiomas_cod IS NULL
     LIMIT 1;
$$ LANGUAGE sql;
