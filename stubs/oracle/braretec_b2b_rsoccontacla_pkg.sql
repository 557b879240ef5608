-- Oracle stand-in of the package BRARETEC_B2B_RSOCCONTACLA_PKG (audit and upkeep of the classifications of contacts).
-- It works on the clients of GGCLIPR_PKG, the contacts of CS_B2B_RSOCCONTAC_PKG and the classifications of
-- RSOCCONTACLA_PKG, and on its own tables below.
CREATE SCHEMA IF NOT EXISTS braretec_b2b_rsoccontacla_pkg;
-- Those packages' files load after this one: their tables are looked up when the functions run.
SET check_function_bodies = off;

-- Contact types and classification types (concepts), described in each language.
DROP TABLE IF EXISTS braretec_b2b_rsoccontacla_pkg.contactip;
CREATE TABLE braretec_b2b_rsoccontacla_pkg.contactip (cod text, idioma text, descrip text, PRIMARY KEY (cod, idioma));
DROP TABLE IF EXISTS braretec_b2b_rsoccontacla_pkg.ggclatip;
CREATE TABLE braretec_b2b_rsoccontacla_pkg.ggclatip (cod text, idioma text, descrip text, PRIMARY KEY (cod, idioma));

-- Yearly turnover of each client in each company.
DROP TABLE IF EXISTS braretec_b2b_rsoccontacla_pkg.facturacion;
CREATE TABLE braretec_b2b_rsoccontacla_pkg.facturacion (
    empgrupo_cod text, emp_cod text, tip_vc text, ggclipr_cod numeric, fact_anual numeric,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggclipr_cod));

-- The audit's rows: each contact of the clients chosen (by agent, client, list of client codes p_filtro_clientes,
-- turnover over p_fact_mayor_a; p_opcion 'ALTA' / 'BAJA': only active / deactivated contacts, any other is an error)
-- with its classification of type p_concepto (all of them when NULL; none: the contact is still listed), the validity
-- between the two dates.
CREATE OR REPLACE FUNCTION braretec_b2b_rsoccontacla_pkg.filas_auditoria(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_gvagente_cod numeric, p_ggclipr_cod numeric, p_filtro_clientes text, p_f_vigencia_ini timestamp, p_f_vigencia_fin timestamp,
    p_concepto text, p_fact_mayor_a numeric, p_idioma text, p_opcion text)
RETURNS TABLE (cod numeric, nombre text, rsocial_cod text, contactip_cod text, nombre_cont text, e_mail text, comentario text,
    telefonos text, telefax text, telefmovil text, concepto text, concepto_descrip text, concepto_activado text,
    f_vigencia timestamp, fact_anual numeric, baja_sn text, estado text) AS $$
BEGIN
    IF p_opcion NOT IN ('ALTA', 'BAJA') THEN
        RAISE EXCEPTION 'ORA-20001: Opción no válida: %', p_opcion;
    END IF;
    RETURN QUERY
    SELECT c.cod, c.nombre, c.rsocial_cod, k.contactip_cod, k.nombre, k.e_mail, k.comentario, k.telefonos, k.telefax, k.telefmovil,
           l.ggclatip_cod, t.descrip, CASE WHEN l.ggclatip_cod IS NULL THEN NULL WHEN l.f_baja IS NULL THEN 'S' ELSE 'N' END,
           l.f_vigencia, f.fact_anual, k.baja_sn,
           CASE WHEN l.ggclatip_cod IS NULL THEN 'SIN CLASIFICAR' WHEN l.f_vigencia >= current_date THEN 'VIGENTE' ELSE 'CADUCADA' END
      FROM ggclipr_pkg.ggclipr c
      JOIN cs_b2b_rsoccontac_pkg.rsoccontac k ON k.rsocial_cod = c.rsocial_cod
      LEFT JOIN rsoccontacla_pkg.rsoccontacla l ON (l.rsocial_cod, l.contactip_cod, l.nombre) = (k.rsocial_cod, k.contactip_cod, k.nombre)
            AND (p_concepto IS NULL OR l.ggclatip_cod = p_concepto)
      LEFT JOIN braretec_b2b_rsoccontacla_pkg.ggclatip t ON t.cod = l.ggclatip_cod AND t.idioma = p_idioma
      LEFT JOIN braretec_b2b_rsoccontacla_pkg.facturacion f
             ON (f.empgrupo_cod, f.emp_cod, f.tip_vc, f.ggclipr_cod) = (c.empgrupo_cod, p_emp_cod, c.tip_vc, c.cod)
     WHERE c.empgrupo_cod = p_empgrupo_cod AND c.tip_vc = p_tip_vc
       AND (p_gvagente_cod IS NULL OR c.gvagente_cod = p_gvagente_cod)
       AND (p_ggclipr_cod IS NULL OR c.cod = p_ggclipr_cod)
       AND (p_filtro_clientes IS NULL OR c.cod::text = ANY (string_to_array(replace(p_filtro_clientes, ' ', ''), ',')))
       AND (p_f_vigencia_ini IS NULL OR l.f_vigencia >= p_f_vigencia_ini)
       AND (p_f_vigencia_fin IS NULL OR l.f_vigencia <= p_f_vigencia_fin)
       AND (p_fact_mayor_a IS NULL OR f.fact_anual > p_fact_mayor_a)
       AND (p_opcion IS NULL OR k.baja_sn = CASE p_opcion WHEN 'ALTA' THEN 'N' WHEN 'BAJA' THEN 'S' END);
END $$ LANGUAGE plpgsql;

-- The audit, ordered by p_order_by (columns of the rows, ASC or DESC; an order by anything else is an error),
-- rows p_reg_ini to p_reg_fin (counted from 1; all when NULL).
CREATE OR REPLACE FUNCTION braretec_b2b_rsoccontacla_pkg.auditoria_contactos(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_gvagente_cod numeric, p_ggclipr_cod numeric, p_filtro_clientes text, p_f_vigencia_ini timestamp, p_f_vigencia_fin timestamp,
    p_concepto text, p_fact_mayor_a numeric, p_idioma text, p_opcion text, p_reg_ini numeric, p_reg_fin numeric, p_order_by text,
    OUT p_cursor refcursor) AS $$
DECLARE
    v_orden text := coalesce(p_order_by, 'cod, nombre_cont, concepto');
BEGIN
    IF v_orden !~* ('^\s*(cod|nombre|rsocial_cod|contactip_cod|nombre_cont|e_mail|concepto|f_vigencia|fact_anual|baja_sn|estado)'
                    '(\s+(asc|desc))?(\s*,\s*(cod|nombre|rsocial_cod|contactip_cod|nombre_cont|e_mail|concepto|f_vigencia|fact_anual|baja_sn|estado)'
                    '(\s+(asc|desc))?)*\s*$') THEN
        RAISE EXCEPTION 'ORA-20001: Orden no válido: %', p_order_by;
    END IF;
    OPEN p_cursor FOR EXECUTE
        'SELECT * FROM braretec_b2b_rsoccontacla_pkg.filas_auditoria($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12) ORDER BY '
        || v_orden || ' OFFSET $13 LIMIT $14'
        USING p_empgrupo_cod, p_emp_cod, p_tip_vc, p_gvagente_cod, p_ggclipr_cod, p_filtro_clientes, p_f_vigencia_ini, p_f_vigencia_fin,
              p_concepto, p_fact_mayor_a, p_idioma, p_opcion, coalesce(p_reg_ini, 1) - 1, p_reg_fin - coalesce(p_reg_ini, 1) + 1;
END $$ LANGUAGE plpgsql;

-- How many rows the audit has.
CREATE OR REPLACE FUNCTION braretec_b2b_rsoccontacla_pkg.contar_auditoria_contactos(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_gvagente_cod numeric, p_ggclipr_cod numeric, p_filtro_clientes text, p_f_vigencia_ini timestamp, p_f_vigencia_fin timestamp,
    p_concepto text, p_fact_mayor_a numeric, p_idioma text, p_opcion text) RETURNS numeric AS $$
    SELECT count(*)::numeric FROM braretec_b2b_rsoccontacla_pkg.filas_auditoria(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_gvagente_cod,
        p_ggclipr_cod, p_filtro_clientes, p_f_vigencia_ini, p_f_vigencia_fin, p_concepto, p_fact_mayor_a, p_idioma, p_opcion);
$$ LANGUAGE sql;

-- The greatest validity date among the audit's classifications (NULL when none is classified).
CREATE OR REPLACE FUNCTION braretec_b2b_rsoccontacla_pkg.obtener_clasi_mayor_f_vigencia(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_gvagente_cod numeric, p_ggclipr_cod numeric, p_filtro_clientes text, p_f_vigencia_ini timestamp,
    p_f_vigencia_fin timestamp, p_concepto text, p_fact_mayor_a numeric, p_idioma text, p_opcion text) RETURNS timestamp AS $$
    SELECT max(f_vigencia) FROM braretec_b2b_rsoccontacla_pkg.filas_auditoria(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_gvagente_cod,
        p_ggclipr_cod, p_filtro_clientes, p_f_vigencia_ini, p_f_vigencia_fin, p_concepto, p_fact_mayor_a, p_idioma, p_opcion);
$$ LANGUAGE sql;

-- The contact types, described in the language.
CREATE OR REPLACE FUNCTION braretec_b2b_rsoccontacla_pkg.obtener_tipos_contacto(p_idioma text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR SELECT cod, descrip FROM braretec_b2b_rsoccontacla_pkg.contactip WHERE idioma = p_idioma ORDER BY cod;
END $$ LANGUAGE plpgsql;

-- Gives the contact's classification of type p_ggclatip_cod the greatest validity date (and no end date), creating it
-- (app_user_id 'BRARETEC_MASIVO_CLASI_CONT') when the contact doesn't have it.
CREATE OR REPLACE FUNCTION braretec_b2b_rsoccontacla_pkg.actualiza_clasi_f_vigencia(p_rsocial_cod text, p_contactip_cod text,
    p_nombre text, p_tip_vc text, p_ggclatip_cod text) RETURNS void AS $$
    INSERT INTO rsoccontacla_pkg.rsoccontacla (rsocial_cod, contactip_cod, nombre, ggclatip_cod, tip_vc, f_vigencia, app_user_id)
    VALUES (p_rsocial_cod, p_contactip_cod, p_nombre, p_ggclatip_cod, p_tip_vc, timestamp '9999-12-31', 'BRARETEC_MASIVO_CLASI_CONT')
    ON CONFLICT (rsocial_cod, contactip_cod, nombre, ggclatip_cod)
    DO UPDATE SET tip_vc = p_tip_vc, f_vigencia = timestamp '9999-12-31', f_baja = NULL;
$$ LANGUAGE sql;

-- 'S' when the contact has a classification of that type, else 'N'.
CREATE OR REPLACE FUNCTION braretec_b2b_rsoccontacla_pkg.tiene_rsoccontacla_sn(p_rsocial_cod text, p_contactip_cod text,
    p_nombre text, p_ggclatip_cod text) RETURNS text AS $$
    SELECT CASE WHEN EXISTS (SELECT 1 FROM rsoccontacla_pkg.rsoccontacla
                              WHERE rsocial_cod = p_rsocial_cod AND contactip_cod = p_contactip_cod AND nombre = p_nombre
                                AND ggclatip_cod = p_ggclatip_cod) THEN 'S' ELSE 'N' END;
$$ LANGUAGE sql;

-- Deactivates (p_baja_sn 'S') or reactivates ('N') the contact.
CREATE OR REPLACE FUNCTION braretec_b2b_rsoccontacla_pkg.dar_de_alta_baja_contacto(p_rsocial_cod text, p_contactip_cod text,
    p_nombre text, p_baja_sn text) RETURNS void AS $$
BEGIN
    IF p_baja_sn IS NULL OR p_baja_sn NOT IN ('S', 'N') THEN
        RAISE EXCEPTION 'ORA-20001: Baja S o N, no %', p_baja_sn;
    END IF;
    UPDATE cs_b2b_rsoccontac_pkg.rsoccontac SET baja_sn = p_baja_sn
     WHERE rsocial_cod = p_rsocial_cod AND contactip_cod = p_contactip_cod AND nombre = p_nombre;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'ORA-20001: No existe el contacto % (%) de %', p_nombre, p_contactip_cod, p_rsocial_cod;
    END IF;
END $$ LANGUAGE plpgsql;

-- The SELECT that AUDITORIA_CONTACTOS opens (all its rows), with the values in it; an order by anything but the rows'
-- columns is an error.
CREATE OR REPLACE FUNCTION braretec_b2b_rsoccontacla_pkg.sql_auditoria_contactos(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_gvagente_cod numeric, p_ggclipr_cod numeric, p_filtro_clientes text, p_f_vigencia_ini timestamp, p_f_vigencia_fin timestamp,
    p_concepto text, p_fact_mayor_a numeric, p_idioma text, p_opcion text, p_order_by text) RETURNS text AS $$
DECLARE
    v_orden text := coalesce(p_order_by, 'cod, nombre_cont, concepto');
BEGIN
    IF v_orden !~* ('^\s*(cod|nombre|rsocial_cod|contactip_cod|nombre_cont|e_mail|concepto|f_vigencia|fact_anual|baja_sn|estado)'
                    '(\s+(asc|desc))?(\s*,\s*(cod|nombre|rsocial_cod|contactip_cod|nombre_cont|e_mail|concepto|f_vigencia|fact_anual|baja_sn|estado)'
                    '(\s+(asc|desc))?)*\s*$') THEN
        RAISE EXCEPTION 'ORA-20001: Orden no válido: %', p_order_by;
    END IF;
    RETURN format('SELECT * FROM braretec_b2b_rsoccontacla_pkg.filas_auditoria(%L, %L, %L, %L::numeric, %L::numeric, %L, '
                  '%L::timestamp, %L::timestamp, %L, %L::numeric, %L, %L) ORDER BY %s', p_empgrupo_cod, p_emp_cod, p_tip_vc,
                  p_gvagente_cod, p_ggclipr_cod, p_filtro_clientes, p_f_vigencia_ini, p_f_vigencia_fin, p_concepto, p_fact_mayor_a,
                  p_idioma, p_opcion, v_orden);
END $$ LANGUAGE plpgsql;
