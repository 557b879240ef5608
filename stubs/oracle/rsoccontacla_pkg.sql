-- Oracle stand-in of the maker's package RSOCCONTACLA_PKG (classifications of a company's contacts).
CREATE SCHEMA IF NOT EXISTS rsoccontacla_pkg;

-- A contact's classification of each type (ggclatip_cod); BRARETEC_B2B_RSOCCONTACLA_PKG audits and updates them.
DROP TABLE IF EXISTS rsoccontacla_pkg.rsoccontacla;
CREATE TABLE rsoccontacla_pkg.rsoccontacla (
    rsocial_cod   text NOT NULL,
    contactip_cod text NOT NULL,
    nombre        text NOT NULL,
    ggclatip_cod  text NOT NULL,
    tip_vc        text,
    ggclasif_cod  text,
    valor         text,
    f_vigencia    timestamp,
    f_baja        timestamp,
    app_user_id   text,
    row_id        text NOT NULL DEFAULT upper(substr(md5(random()::text), 1, 18)) UNIQUE,
    PRIMARY KEY (rsocial_cod, contactip_cod, nombre, ggclatip_cod));

-- Creates (p_tipo_operacion 'I') or modifies ('U') the contact's classification of type p_ggclatip_cod
-- (the one at p_rowid_ant when given). What went wrong comes back in p_mensaje_error, what was done in
-- p_mensaje_info, with the classification's rowid and whether the caller must refresh its data.
CREATE OR REPLACE FUNCTION rsoccontacla_pkg.actualizar(p_tipo_operacion text, p_rsocial_cod text, p_contactip_cod text,
    p_nombre text, p_tip_vc text, p_ggclatip_cod text, p_rowid_ant text, p_f_vigencia timestamp, p_f_baja timestamp,
    p_ggclasif_cod text, p_valor text, p_opcion text,
    INOUT p_rowid text, INOUT p_mensaje_info text, INOUT p_mensaje_error text, INOUT p_refrescar_datos_sn text) AS $$
DECLARE
    v_fila rsoccontacla_pkg.rsoccontacla;
BEGIN
    p_mensaje_info := NULL;
    p_mensaje_error := NULL;
    p_refrescar_datos_sn := 'N';
    SELECT * INTO v_fila FROM rsoccontacla_pkg.rsoccontacla
     WHERE row_id = p_rowid_ant
        OR (p_rowid_ant IS NULL AND rsocial_cod = p_rsocial_cod AND contactip_cod = p_contactip_cod
            AND nombre = p_nombre AND ggclatip_cod = p_ggclatip_cod);
    IF p_tipo_operacion = 'I' THEN
        IF FOUND THEN
            p_mensaje_error := format('El contacto %s ya tiene clasificación %s', p_nombre, p_ggclatip_cod);
            RETURN;
        END IF;
        INSERT INTO rsoccontacla_pkg.rsoccontacla (rsocial_cod, contactip_cod, nombre, ggclatip_cod, tip_vc, ggclasif_cod,
            valor, f_vigencia, f_baja)
        VALUES (p_rsocial_cod, p_contactip_cod, p_nombre, p_ggclatip_cod, p_tip_vc, p_ggclasif_cod, p_valor, p_f_vigencia, p_f_baja)
        RETURNING row_id INTO p_rowid;
        p_mensaje_info := format('Clasificación %s creada', p_ggclatip_cod);
    ELSIF p_tipo_operacion = 'U' THEN
        IF NOT FOUND THEN
            p_mensaje_error := format('El contacto %s no tiene clasificación %s', p_nombre, p_ggclatip_cod);
            RETURN;
        END IF;
        UPDATE rsoccontacla_pkg.rsoccontacla
           SET tip_vc = p_tip_vc, ggclasif_cod = p_ggclasif_cod, valor = p_valor, f_vigencia = p_f_vigencia, f_baja = p_f_baja
         WHERE row_id = v_fila.row_id;
        p_rowid := v_fila.row_id;
        p_mensaje_info := format('Clasificación %s modificada', p_ggclatip_cod);
    ELSE
        p_mensaje_error := format('Operación %s no válida', coalesce(p_tipo_operacion, '(ninguna)'));
        RETURN;
    END IF;
    p_refrescar_datos_sn := 'S';
END $$ LANGUAGE plpgsql;
