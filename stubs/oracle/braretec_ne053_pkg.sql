-- Oracle stand-in of the package BRARETEC_NE053_PKG (upkeep of the clients' article prices by the sales agents).
CREATE SCHEMA IF NOT EXISTS braretec_ne053_pkg;

-- Sales agents and whether they may change prices; BRARETEC_NE098_PKG reads whether they may change discounts,
-- and whom (e-mails, ';'-separated) to notify when they do.
DROP TABLE IF EXISTS braretec_ne053_pkg.gvagente;
CREATE TABLE braretec_ne053_pkg.gvagente (empgrupo_cod text, gvagente_cod numeric, nombre text, modifica_precios_sn text,
    modifica_dtos_sn text, destin_notif text, PRIMARY KEY (empgrupo_cod, gvagente_cod));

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

-- E-mail addresses to notify of each agent's price changes.
DROP TABLE IF EXISTS braretec_ne053_pkg.destinatarios;
CREATE TABLE braretec_ne053_pkg.destinatarios (empgrupo_cod text, gvagente_cod numeric, e_mail text,
    PRIMARY KEY (empgrupo_cod, gvagente_cod, e_mail));

-- Each user's (and session's, p_id) working set of a copy of prices from a client to another (ggclipr_des):
-- the prices of the source client, identified by article, date and quantity, and whether to copy each one.
DROP TABLE IF EXISTS braretec_ne053_pkg.copia_precios;
CREATE TABLE braretec_ne053_pkg.copia_precios (usrnom_cod text, id text, empgrupo_cod text, tip_vc text,
    ggclipr_cod numeric, ggclipr_des numeric, gaart_cod text, f_desde timestamp, desde numeric, copiar_sn text);

-- Sets the client's reference, description and remarks on all the client's prices of the article;
-- an article with no price for the client is reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne053_pkg.actualiza_su_ref(p_empgrupo_cod text, p_tip_vc text, p_ggclipr_cod numeric,
    p_gaart_cod text, p_srefer text, p_sdescrip text, p_obser text, OUT p_mensaje_info text, OUT p_mensaje_error text) AS $$
DECLARE
    v_n integer;
BEGIN
    UPDATE braretec_ne053_pkg.precios p SET srefer = p_srefer, sdescrip = p_sdescrip, obser = p_obser
     WHERE p.empgrupo_cod = p_empgrupo_cod AND p.tip_vc = p_tip_vc AND p.ggclipr_cod = p_ggclipr_cod AND p.gaart_cod = p_gaart_cod;
    GET DIAGNOSTICS v_n = ROW_COUNT;
    IF v_n = 0 THEN
        p_mensaje_error := format('El cliente %s no tiene precios del artículo %s', p_ggclipr_cod, p_gaart_cod);
    ELSE
        p_mensaje_info := format('Referencia %s del artículo %s actualizada en %s precios', p_srefer, p_gaart_cod, v_n);
    END IF;
END $$ LANGUAGE plpgsql;

-- The addresses (';'-separated) to notify of the agent's price changes; an unknown agent is reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne053_pkg.dame_destinatarios_notif(p_empgrupo_cod text, p_gvagente_cod numeric,
    OUT p_mensaje_error text, OUT resultado text) AS $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM braretec_ne053_pkg.gvagente a
                    WHERE a.empgrupo_cod = p_empgrupo_cod AND a.gvagente_cod = p_gvagente_cod) THEN
        p_mensaje_error := format('No existe el agente %s', p_gvagente_cod);
    END IF;
    SELECT string_agg(d.e_mail, ';' ORDER BY d.e_mail) INTO resultado
      FROM braretec_ne053_pkg.destinatarios d
     WHERE d.empgrupo_cod = p_empgrupo_cod AND d.gvagente_cod = p_gvagente_cod;
END $$ LANGUAGE plpgsql;

-- Deletes the price of the article for the client from the date and quantity given (also matching its end date and
-- price when given); no such price is reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne053_pkg.eliminar_precio(p_empgrupo_cod text, p_tip_vc text, p_ggclipr_cod numeric,
    p_gaart_cod text, p_f_desde timestamp, p_f_hasta timestamp, p_desde numeric, p_precio numeric, OUT p_mensaje_error text) AS $$
BEGIN
    DELETE FROM braretec_ne053_pkg.precios p
     WHERE p.empgrupo_cod = p_empgrupo_cod AND p.tip_vc = p_tip_vc AND p.ggclipr_cod = p_ggclipr_cod
       AND p.gaart_cod = p_gaart_cod AND p.f_desde = p_f_desde AND p.desde = coalesce(p_desde, 0)
       AND (p_f_hasta IS NULL OR p.f_hasta = p_f_hasta) AND (p_precio IS NULL OR p.precio = p_precio);
    IF NOT FOUND THEN
        p_mensaje_error := format('No existe el precio del artículo %s desde el %s', p_gaart_cod, to_char(p_f_desde, 'DD/MM/YYYY'));
    END IF;
END $$ LANGUAGE plpgsql;

-- As ELIMINAR_PRECIO, giving in p_mensaje_info the price deleted with the reason (p_obser).
CREATE OR REPLACE FUNCTION braretec_ne053_pkg.eliminar_precio_obser(p_empgrupo_cod text, p_tip_vc text, p_ggclipr_cod numeric,
    p_gaart_cod text, p_f_desde timestamp, p_f_hasta timestamp, p_desde numeric, p_precio numeric, p_obser text,
    OUT p_mensaje_info text, OUT p_mensaje_error text) AS $$
BEGIN
    p_mensaje_error := braretec_ne053_pkg.eliminar_precio(p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod,
        p_f_desde, p_f_hasta, p_desde, p_precio);
    IF p_mensaje_error IS NULL THEN
        p_mensaje_info := format('Precio del artículo %s desde el %s eliminado para el cliente %s: %s', p_gaart_cod,
            to_char(p_f_desde, 'DD/MM/YYYY'), p_ggclipr_cod, p_obser);
    END IF;
END $$ LANGUAGE plpgsql;

-- Makes the article public; an unknown article is reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne053_pkg.gaart_hacer_publico(p_empgrupo_cod text, p_gaart_cod text,
    OUT p_mensaje_error text) AS $$
BEGIN
    UPDATE braretec_ne029_pkg.articulos a SET publico_sn = 'S'
     WHERE a.empgrupo_cod = p_empgrupo_cod AND a.cod = p_gaart_cod;
    IF NOT FOUND THEN
        p_mensaje_error := format('No existe el artículo %s', p_gaart_cod);
    END IF;
END $$ LANGUAGE plpgsql;

-- Adds to the user's copy the source client's prices of the article (of every article when none is given), marked to
-- be copied to the client p_ggclipr_des (replacing those already there); the same client as source and destination,
-- or no price to copy, is reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne053_pkg.inserta_copia_precios(p_usrnom_cod text, p_id text, p_empgrupo_cod text,
    p_tip_vc text, p_ggclipr_cod numeric, p_gaart_cod text, p_ggclipr_des numeric,
    OUT p_mensaje_info text, OUT p_mensaje_error text) AS $$
DECLARE
    v_n integer;
BEGIN
    IF p_ggclipr_des IS NULL OR p_ggclipr_des = p_ggclipr_cod THEN
        p_mensaje_error := format('El cliente destino %s no es válido', p_ggclipr_des);
        RETURN;
    END IF;
    DELETE FROM braretec_ne053_pkg.copia_precios c
     WHERE c.usrnom_cod = p_usrnom_cod AND c.id = p_id AND c.empgrupo_cod = p_empgrupo_cod AND c.tip_vc = p_tip_vc
       AND c.ggclipr_cod = p_ggclipr_cod AND c.ggclipr_des = p_ggclipr_des AND (p_gaart_cod IS NULL OR c.gaart_cod = p_gaart_cod);
    INSERT INTO braretec_ne053_pkg.copia_precios
    SELECT p_usrnom_cod, p_id, p.empgrupo_cod, p.tip_vc, p.ggclipr_cod, p_ggclipr_des, p.gaart_cod, p.f_desde, p.desde, 'S'
      FROM braretec_ne053_pkg.precios p
     WHERE p.empgrupo_cod = p_empgrupo_cod AND p.tip_vc = p_tip_vc AND p.ggclipr_cod = p_ggclipr_cod
       AND (p_gaart_cod IS NULL OR p.gaart_cod = p_gaart_cod);
    GET DIAGNOSTICS v_n = ROW_COUNT;
    IF v_n = 0 THEN
        p_mensaje_error := format('El cliente %s no tiene precios que copiar', p_ggclipr_cod);
    ELSE
        p_mensaje_info := format('%s precios del cliente %s para copiar al cliente %s', v_n, p_ggclipr_cod, p_ggclipr_des);
    END IF;
END $$ LANGUAGE plpgsql;

-- Marks (p_copiar_sn 'S') or unmarks ('N') one price of the user's copy; another value, or a price not in the copy,
-- is reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne053_pkg.actualiza_copia_precios(p_usrnom_cod text, p_id text, p_empgrupo_cod text,
    p_tip_vc text, p_ggclipr_cod numeric, p_gaart_cod text, p_ggclipr_des numeric, p_f_desde timestamp, p_desde numeric,
    p_copiar_sn text, OUT p_mensaje_info text, OUT p_mensaje_error text) AS $$
BEGIN
    IF p_copiar_sn IS NULL OR p_copiar_sn NOT IN ('S', 'N') THEN
        p_mensaje_error := format('Valor %s no válido: debe ser S o N', p_copiar_sn);
        RETURN;
    END IF;
    UPDATE braretec_ne053_pkg.copia_precios c SET copiar_sn = p_copiar_sn
     WHERE c.usrnom_cod = p_usrnom_cod AND c.id = p_id AND c.empgrupo_cod = p_empgrupo_cod AND c.tip_vc = p_tip_vc
       AND c.ggclipr_cod = p_ggclipr_cod AND c.ggclipr_des = p_ggclipr_des AND c.gaart_cod = p_gaart_cod
       AND c.f_desde = p_f_desde AND c.desde = coalesce(p_desde, 0);
    IF NOT FOUND THEN
        p_mensaje_error := format('El precio del artículo %s desde el %s no está en la copia', p_gaart_cod, to_char(p_f_desde, 'DD/MM/YYYY'));
    ELSE
        p_mensaje_info := format('Precio del artículo %s %s', p_gaart_cod, CASE p_copiar_sn WHEN 'S' THEN 'seleccionado' ELSE 'descartado' END);
    END IF;
END $$ LANGUAGE plpgsql;

-- 'S' when some price of the user's copy from p_ggclipr_cod to p_ggclipr_des is marked to be copied, 'N' when not;
-- an empty copy is reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne053_pkg.seleccionado_copia_precios(p_usrnom_cod text, p_id text, p_empgrupo_cod text,
    p_tip_vc text, p_ggclipr_cod numeric, p_ggclipr_des numeric,
    OUT p_mensaje_info text, OUT p_mensaje_error text, OUT resultado text) AS $$
DECLARE
    v_total integer;
    v_sel integer;
BEGIN
    SELECT count(*), count(*) FILTER (WHERE c.copiar_sn = 'S') INTO v_total, v_sel
      FROM braretec_ne053_pkg.copia_precios c
     WHERE c.usrnom_cod = p_usrnom_cod AND c.id = p_id AND c.empgrupo_cod = p_empgrupo_cod AND c.tip_vc = p_tip_vc
       AND c.ggclipr_cod = p_ggclipr_cod AND c.ggclipr_des = p_ggclipr_des;
    IF v_total = 0 THEN
        p_mensaje_error := 'No hay precios para copiar';
    ELSE
        p_mensaje_info := format('%s de %s precios seleccionados', v_sel, v_total);
    END IF;
    resultado := CASE WHEN v_sel > 0 THEN 'S' ELSE 'N' END;
END $$ LANGUAGE plpgsql;

-- Copies the prices marked in the user's copy (of the article, or of every article when none is given) to the client
-- p_ggclipr_des, with the remarks given (or the source's), skipping those the destination already has from the same date
-- and quantity; nothing marked is reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne053_pkg.graba_copia_precios(p_usrnom_cod text, p_id text, p_empgrupo_cod text,
    p_tip_vc text, p_ggclipr_cod numeric, p_gaart_cod text, p_ggclipr_des numeric, p_obser text,
    OUT p_mensaje_info text, OUT p_mensaje_error text) AS $$
DECLARE
    v_n integer;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM braretec_ne053_pkg.copia_precios c
                    WHERE c.usrnom_cod = p_usrnom_cod AND c.id = p_id AND c.empgrupo_cod = p_empgrupo_cod AND c.tip_vc = p_tip_vc
                      AND c.ggclipr_cod = p_ggclipr_cod AND c.ggclipr_des = p_ggclipr_des
                      AND (p_gaart_cod IS NULL OR c.gaart_cod = p_gaart_cod) AND c.copiar_sn = 'S') THEN
        p_mensaje_error := 'No hay ningún precio seleccionado para copiar';
        RETURN;
    END IF;
    INSERT INTO braretec_ne053_pkg.precios
    SELECT p.empgrupo_cod, p.tip_vc, c.ggclipr_des, p.gaart_cod, p.f_desde, p.f_hasta, p.srefer, p.sdescrip, p.desde, p.precio,
           coalesce(p_obser, p.obser)
      FROM braretec_ne053_pkg.copia_precios c
      JOIN braretec_ne053_pkg.precios p ON p.empgrupo_cod = c.empgrupo_cod AND p.tip_vc = c.tip_vc AND p.ggclipr_cod = c.ggclipr_cod
                                      AND p.gaart_cod = c.gaart_cod AND p.f_desde = c.f_desde AND p.desde = c.desde
     WHERE c.usrnom_cod = p_usrnom_cod AND c.id = p_id AND c.empgrupo_cod = p_empgrupo_cod AND c.tip_vc = p_tip_vc
       AND c.ggclipr_cod = p_ggclipr_cod AND c.ggclipr_des = p_ggclipr_des
       AND (p_gaart_cod IS NULL OR c.gaart_cod = p_gaart_cod) AND c.copiar_sn = 'S'
    ON CONFLICT DO NOTHING;
    GET DIAGNOSTICS v_n = ROW_COUNT;
    p_mensaje_info := format('%s precios copiados del cliente %s al cliente %s', v_n, p_ggclipr_cod, p_ggclipr_des);
END $$ LANGUAGE plpgsql;

-- Empties the user's copy: all of it, or only its prices marked (p_criterio 'S') or not marked ('N') to be copied;
-- another criterion is reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne053_pkg.borra_copia_precios(p_usrnom_cod text, p_id text, p_criterio text,
    OUT p_mensaje_info text, OUT p_mensaje_error text) AS $$
DECLARE
    v_n integer;
BEGIN
    IF upper(p_criterio) NOT IN ('S', 'N') THEN
        p_mensaje_error := format('Criterio %s no válido: debe ser S, N o vacío', p_criterio);
        RETURN;
    END IF;
    DELETE FROM braretec_ne053_pkg.copia_precios c
     WHERE c.usrnom_cod = p_usrnom_cod AND c.id = p_id AND (p_criterio IS NULL OR c.copiar_sn = upper(p_criterio));
    GET DIAGNOSTICS v_n = ROW_COUNT;
    p_mensaje_info := format('%s precios quitados de la copia', v_n);
END $$ LANGUAGE plpgsql;
