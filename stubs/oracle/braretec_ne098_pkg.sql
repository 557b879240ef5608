-- Oracle stand-in of the package BRARETEC_NE098_PKG (upkeep of the clients' discounts by article or by article classification).
CREATE SCHEMA IF NOT EXISTS braretec_ne098_pkg;

-- Discounts of a kind (ggdtotip_cod) for a client, on an article or a range of classifications,
-- from a date and from a quantity (desde).
DROP TABLE IF EXISTS braretec_ne098_pkg.ggdto;
CREATE TABLE braretec_ne098_pkg.ggdto (
    empgrupo_cod text, tip_vc text, ggdtotip_cod text, ggclipr_cod numeric, gaart_cod text,
    gaclasif_tip_d text, gaclasif_d text, gaclasif_h text, f_desde timestamp, f_hasta timestamp, desde numeric, dto_valor numeric);

-- Adds a discount; a value outside 0..100 or a discount already there (same kind, client, article or
-- classifications, date and quantity) is reported in p_mensaje_error and nothing is added.
CREATE OR REPLACE FUNCTION braretec_ne098_pkg.insertar_dto(p_empgrupo_cod text, p_tip_vc text, p_ggdtotip_cod text,
    p_ggclipr_cod numeric, p_gaart_cod text, p_gaclasif_tip_d text, p_gaclasif_d text, p_gaclasif_h text,
    p_f_desde timestamp, p_f_hasta timestamp, p_desde numeric, p_dto_valor numeric,
    OUT p_mensaje_info text, OUT p_mensaje_error text) AS $$
BEGIN
    IF p_dto_valor IS NULL OR p_dto_valor NOT BETWEEN 0 AND 100 THEN
        p_mensaje_error := format('El descuento %s no está entre 0 y 100', p_dto_valor);
    ELSIF EXISTS (SELECT 1 FROM braretec_ne098_pkg.ggdto d
                   WHERE d.empgrupo_cod = p_empgrupo_cod AND d.tip_vc = p_tip_vc AND d.ggdtotip_cod = p_ggdtotip_cod
                     AND d.ggclipr_cod = p_ggclipr_cod AND d.gaart_cod IS NOT DISTINCT FROM p_gaart_cod
                     AND d.gaclasif_tip_d IS NOT DISTINCT FROM p_gaclasif_tip_d AND d.gaclasif_d IS NOT DISTINCT FROM p_gaclasif_d
                     AND d.gaclasif_h IS NOT DISTINCT FROM p_gaclasif_h AND d.f_desde = p_f_desde AND d.desde = coalesce(p_desde, 0)) THEN
        p_mensaje_error := format('Ya existe un descuento %s desde el %s', p_ggdtotip_cod, to_char(p_f_desde, 'DD/MM/YYYY'));
    ELSE
        INSERT INTO braretec_ne098_pkg.ggdto VALUES (p_empgrupo_cod, p_tip_vc, p_ggdtotip_cod, p_ggclipr_cod, p_gaart_cod,
            p_gaclasif_tip_d, p_gaclasif_d, p_gaclasif_h, p_f_desde, p_f_hasta, coalesce(p_desde, 0), p_dto_valor);
        p_mensaje_info := format('Descuento %s%% dado de alta para el cliente %s', p_dto_valor, p_ggclipr_cod);
    END IF;
END $$ LANGUAGE plpgsql;

-- Whom to notify when the agent changes discounts (NULL, said in p_mensaje_info, when nobody); an unknown agent is
-- reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne098_pkg.dame_destin_notif_mod_dto(p_empgrupo_cod text, p_gvagente_cod numeric,
    OUT p_mensaje_info text, OUT p_mensaje_error text, OUT resultado text) AS $$
BEGIN
    SELECT a.destin_notif INTO resultado
      FROM braretec_ne053_pkg.gvagente a
     WHERE a.empgrupo_cod = p_empgrupo_cod AND a.gvagente_cod = p_gvagente_cod;
    IF NOT FOUND THEN
        p_mensaje_error := format('No existe el agente %s', p_gvagente_cod);
    ELSIF resultado IS NULL THEN
        p_mensaje_info := format('No hay a quién notificar los cambios de descuentos del agente %s', p_gvagente_cod);
    END IF;
END $$ LANGUAGE plpgsql;

-- 'S' when the agent may change discounts, 'N' when not; an unknown agent is reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne098_pkg.dime_si_modifica_dtos(p_empgrupo_cod text, p_gvagente_cod numeric,
    OUT p_mensaje_info text, OUT p_mensaje_error text, OUT resultado text) AS $$
BEGIN
    SELECT coalesce(a.modifica_dtos_sn, 'N') INTO resultado
      FROM braretec_ne053_pkg.gvagente a
     WHERE a.empgrupo_cod = p_empgrupo_cod AND a.gvagente_cod = p_gvagente_cod;
    IF NOT FOUND THEN
        p_mensaje_error := format('No existe el agente %s', p_gvagente_cod);
    ELSIF resultado = 'N' THEN
        p_mensaje_info := format('El agente %s no puede modificar descuentos', p_gvagente_cod);
    END IF;
END $$ LANGUAGE plpgsql;

-- Removes the discount (same kind, client, article or classifications, date and quantity); a discount that isn't there
-- is reported in p_mensaje_error.
CREATE OR REPLACE FUNCTION braretec_ne098_pkg.eliminar_dto(p_empgrupo_cod text, p_tip_vc text, p_ggdtotip_cod text,
    p_ggclipr_cod numeric, p_gaart_cod text, p_gaclasif_tip_d text, p_gaclasif_d text, p_gaclasif_h text,
    p_f_desde timestamp, p_desde numeric, OUT p_mensaje_info text, OUT p_mensaje_error text) AS $$
BEGIN
    DELETE FROM braretec_ne098_pkg.ggdto d
     WHERE d.empgrupo_cod = p_empgrupo_cod AND d.tip_vc = p_tip_vc AND d.ggdtotip_cod = p_ggdtotip_cod
       AND d.ggclipr_cod = p_ggclipr_cod AND d.gaart_cod IS NOT DISTINCT FROM p_gaart_cod
       AND d.gaclasif_tip_d IS NOT DISTINCT FROM p_gaclasif_tip_d AND d.gaclasif_d IS NOT DISTINCT FROM p_gaclasif_d
       AND d.gaclasif_h IS NOT DISTINCT FROM p_gaclasif_h AND d.f_desde = p_f_desde AND d.desde = coalesce(p_desde, 0);
    IF FOUND THEN
        p_mensaje_info := format('Descuento %s desde el %s dado de baja para el cliente %s', p_ggdtotip_cod,
                                 to_char(p_f_desde, 'DD/MM/YYYY'), p_ggclipr_cod);
    ELSE
        p_mensaje_error := format('No existe un descuento %s desde el %s para el cliente %s', p_ggdtotip_cod,
                                  to_char(p_f_desde, 'DD/MM/YYYY'), p_ggclipr_cod);
    END IF;
END $$ LANGUAGE plpgsql;
