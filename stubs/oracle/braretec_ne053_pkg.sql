-- Oracle stand-in of the package BRARETEC_NE053_PKG (upkeep of the clients' article prices by the sales agents).
CREATE SCHEMA IF NOT EXISTS braretec_ne053_pkg;

-- Sales agents and whether they may change prices.
DROP TABLE IF EXISTS braretec_ne053_pkg.gvagente;
CREATE TABLE braretec_ne053_pkg.gvagente (empgrupo_cod text, gvagente_cod numeric, nombre text, modifica_precios_sn text,
    PRIMARY KEY (empgrupo_cod, gvagente_cod));

-- Prices of an article for a client, from a date and from a quantity (desde).
DROP TABLE IF EXISTS braretec_ne053_pkg.precios;
CREATE TABLE braretec_ne053_pkg.precios (
    empgrupo_cod text, tip_vc text, ggclipr_cod numeric, gaart_cod text, f_desde timestamp, f_hasta timestamp,
    srefer text, sdescrip text, desde numeric, precio numeric, obser text,
    PRIMARY KEY (empgrupo_cod, tip_vc, ggclipr_cod, gaart_cod, f_desde, desde));

-- 'S' when the agent may change prices, 'N' when not; an unknown agent is reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne053_pkg.dime_si_modifica_precios(p_empgrupo_cod text, p_gvagente_cod numeric,
    OUT p_mensaje_error text, OUT resultado text) AS $$
BEGIN
    SELECT coalesce(a.modifica_precios_sn, 'N') INTO resultado
      FROM braretec_ne053_pkg.gvagente a
     WHERE a.empgrupo_cod = p_empgrupo_cod AND a.gvagente_cod = p_gvagente_cod;
    IF NOT FOUND THEN
        p_mensaje_error := format('No existe el agente %s', p_gvagente_cod);
    END IF;
END $$ LANGUAGE plpgsql;

-- Adds a price; a price already there from the same date and quantity, or dates the wrong way round,
-- are reported in p_mensaje_error and nothing is added.
CREATE OR REPLACE FUNCTION braretec_ne053_pkg.inserta_precio(p_empgrupo_cod text, p_tip_vc text, p_ggclipr_cod numeric,
    p_gaart_cod text, p_f_desde timestamp, p_f_hasta timestamp, p_srefer text, p_sdescrip text, p_desde numeric,
    p_precio numeric, p_obser text, OUT p_mensaje_info text, OUT p_mensaje_error text) AS $$
BEGIN
    IF p_f_hasta < p_f_desde THEN
        p_mensaje_error := 'La fecha hasta es anterior a la fecha desde';
    ELSIF EXISTS (SELECT 1 FROM braretec_ne053_pkg.precios p
                   WHERE p.empgrupo_cod = p_empgrupo_cod AND p.tip_vc = p_tip_vc AND p.ggclipr_cod = p_ggclipr_cod
                     AND p.gaart_cod = p_gaart_cod AND p.f_desde = p_f_desde AND p.desde = coalesce(p_desde, 0)) THEN
        p_mensaje_error := format('Ya existe un precio del artículo %s desde el %s', p_gaart_cod, to_char(p_f_desde, 'DD/MM/YYYY'));
    ELSE
        INSERT INTO braretec_ne053_pkg.precios VALUES (p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_f_desde, p_f_hasta,
            p_srefer, p_sdescrip, coalesce(p_desde, 0), p_precio, p_obser);
        p_mensaje_info := format('Precio %s del artículo %s dado de alta para el cliente %s', p_precio, p_gaart_cod, p_ggclipr_cod);
    END IF;
END $$ LANGUAGE plpgsql;
