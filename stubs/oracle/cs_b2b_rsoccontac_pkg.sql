-- Oracle stand-in of the maker's package CS_B2B_RSOCCONTAC_PKG (contacts of a company, kept from the B2B portal).
CREATE SCHEMA IF NOT EXISTS cs_b2b_rsoccontac_pkg;

-- The contacts of each company (razón social); BRARETEC_B2B_RSOCCONTACLA_PKG reads them and sets baja_sn.
DROP TABLE IF EXISTS cs_b2b_rsoccontac_pkg.rsoccontac;
CREATE TABLE cs_b2b_rsoccontac_pkg.rsoccontac (
    rsocial_cod   text NOT NULL,
    contactip_cod text NOT NULL,
    nombre        text NOT NULL,
    rsocdir_cod   text,
    telefonos     text,
    telefax       text,
    e_mail        text,
    comentario    text,
    telefmovil    text,
    baja_sn       text NOT NULL DEFAULT 'N',
    PRIMARY KEY (rsocial_cod, contactip_cod, nombre));

-- Updates the contact's data; p_opcion 'ALTA' creates it when it doesn't exist, otherwise a missing contact is an error.
CREATE OR REPLACE FUNCTION cs_b2b_rsoccontac_pkg.actualizar(p_rsocial_cod text, p_contactip_cod text, p_nombre text,
    p_rsocdir_cod text, p_telefonos text, p_telefax text, p_e_mail text, p_comentario text, p_telefmovil text,
    p_opcion text) RETURNS void AS $$
BEGIN
    UPDATE cs_b2b_rsoccontac_pkg.rsoccontac
       SET rsocdir_cod = p_rsocdir_cod, telefonos = p_telefonos, telefax = p_telefax, e_mail = p_e_mail,
           comentario = p_comentario, telefmovil = p_telefmovil
     WHERE rsocial_cod = p_rsocial_cod AND contactip_cod = p_contactip_cod AND nombre = p_nombre;
    IF NOT FOUND THEN
        IF p_opcion IS DISTINCT FROM 'ALTA' THEN
            RAISE EXCEPTION 'ORA-20001: No existe el contacto % (%) de %', p_nombre, p_contactip_cod, p_rsocial_cod;
        END IF;
        INSERT INTO cs_b2b_rsoccontac_pkg.rsoccontac (rsocial_cod, contactip_cod, nombre, rsocdir_cod, telefonos, telefax,
            e_mail, comentario, telefmovil)
        VALUES (p_rsocial_cod, p_contactip_cod, p_nombre, p_rsocdir_cod, p_telefonos, p_telefax, p_e_mail, p_comentario, p_telefmovil);
    END IF;
END $$ LANGUAGE plpgsql;
