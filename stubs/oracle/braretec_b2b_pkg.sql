-- Oracle stand-in of the package BRARETEC_B2B_PKG (the B2B portal's order upkeep: confirmed delivery dates, provider defaults,
-- order remarks, users' passwords and profiles, price units and price checks).
CREATE SCHEMA IF NOT EXISTS braretec_b2b_pkg;

-- Order lines (sales V and purchases C) with their planned and confirmed delivery dates.
DROP TABLE IF EXISTS braretec_b2b_pkg.ggpedlin;
CREATE TABLE braretec_b2b_pkg.ggpedlin (
    empgrupo_cod text, emp_cod text, tip_vc text, ggpedtip_cod text, n_pedido numeric, n_lin numeric,
    ggclipr_cod numeric, gaart_cod text, descrip text, c_uni1 numeric,
    f_entrprev timestamp, f_entrconf timestamp, f_ped timestamp,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido, n_lin));

-- A provider's defaulting lines: delivery not confirmed, or confirmed later than planned by more
-- days than the margin p_braretec_margen_prov.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.dame_def_prov_det(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggclipr_cod numeric, p_braretec_margen_prov text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT l.ggpedtip_cod, l.n_pedido, l.n_lin, l.gaart_cod, l.descrip, l.c_uni1, l.f_entrprev, l.f_entrconf, l.f_ped
          FROM braretec_b2b_pkg.ggpedlin l
         WHERE l.empgrupo_cod = p_empgrupo_cod AND l.emp_cod = p_emp_cod AND l.tip_vc = p_tip_vc AND l.ggclipr_cod = p_ggclipr_cod
           AND (l.f_entrconf IS NULL
                OR l.f_entrconf > l.f_entrprev + coalesce(p_braretec_margen_prov, '0')::numeric * interval '1 day')
         ORDER BY l.ggpedtip_cod, l.n_pedido, l.n_lin;
END $$ LANGUAGE plpgsql;

-- State of an order header from whether it has lines with and without a confirmed date.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.ggpedcab_ggestado_segun_fconf(p_exist_lin_conf_s text, p_exist_lin_conf_n text)
RETURNS text AS $$
    SELECT CASE WHEN p_exist_lin_conf_s = 'S' AND p_exist_lin_conf_n = 'S' THEN 'PCON'
                WHEN p_exist_lin_conf_s = 'S' THEN 'CONF'
                ELSE 'PEND' END;
$$ LANGUAGE sql;

-- State of an order according to the confirmed dates of its lines.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.dame_estado_pedido_segun_fconf(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric) RETURNS text AS $$
    SELECT braretec_b2b_pkg.ggpedcab_ggestado_segun_fconf(
               CASE WHEN bool_or(l.f_entrconf IS NOT NULL) THEN 'S' ELSE 'N' END,
               CASE WHEN bool_or(l.f_entrconf IS NULL) THEN 'S' ELSE 'N' END)
      FROM braretec_b2b_pkg.ggpedlin l
     WHERE l.empgrupo_cod = p_empgrupo_cod AND l.emp_cod = p_emp_cod AND l.tip_vc = p_tip_vc
       AND l.ggpedtip_cod = p_ggpedtip_cod AND l.n_pedido = p_n_pedido;
$$ LANGUAGE sql;

-- Remarks of an order header by type (ggobstip_cod), and the remark of a line given with its dates.
DROP TABLE IF EXISTS braretec_b2b_pkg.ggpedobs;
CREATE TABLE braretec_b2b_pkg.ggpedobs (
    empgrupo_cod text, emp_cod text, tip_vc text, ggpedtip_cod text, n_pedido numeric, ggobstip_cod text, obs text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido, ggobstip_cod));
DROP TABLE IF EXISTS braretec_b2b_pkg.ggpedlinobs;
CREATE TABLE braretec_b2b_pkg.ggpedlinobs (
    empgrupo_cod text, emp_cod text, tip_vc text, ggpedtip_cod text, n_pedido numeric, n_lin numeric, obser text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido, n_lin));

-- The package's parameters by name (e.g. GACLATIP_FCONF).
DROP TABLE IF EXISTS braretec_b2b_pkg.parametros;
CREATE TABLE braretec_b2b_pkg.parametros (nombre text PRIMARY KEY, valor text);

-- The B2B portal's users with their password, and their profiles in each company group.
DROP TABLE IF EXISTS braretec_b2b_pkg.usuarios;
CREATE TABLE braretec_b2b_pkg.usuarios (cod text PRIMARY KEY, password text);
DROP TABLE IF EXISTS braretec_b2b_pkg.perfiles;
CREATE TABLE braretec_b2b_pkg.perfiles (empgrupo_cod text, cod text, perfil text, PRIMARY KEY (empgrupo_cod, cod, perfil));

-- The price unit of an article for a unit (gaunitip_uni1) from a date, and how many price units one unit makes.
DROP TABLE IF EXISTS braretec_b2b_pkg.gaartuni;
CREATE TABLE braretec_b2b_pkg.gaartuni (
    empgrupo_cod text, gaart_cod text, gaunitip_uni1 text, f_desde timestamp, gaunitip_pr text, factor numeric,
    PRIMARY KEY (empgrupo_cod, gaart_cod, gaunitip_uni1, f_desde));

-- Sets the line's confirmed delivery date (NULL removes it); a line that doesn't exist is an error.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.actualiza_fconf(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_n_lin numeric, p_f_conf timestamp) RETURNS void AS $$
BEGIN
    UPDATE braretec_b2b_pkg.ggpedlin SET f_entrconf = p_f_conf
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
       AND ggpedtip_cod = p_ggpedtip_cod AND n_pedido = p_n_pedido AND n_lin = p_n_lin;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'ORA-20001: No existe la línea % del pedido %/%', p_n_lin, p_ggpedtip_cod, p_n_pedido;
    END IF;
END $$ LANGUAGE plpgsql;

-- Sets the order's remark of type p_ggobstip_cod (a NULL remark removes it).
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.actualiza_pedobs(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_ggobstip_cod text, p_obs text) RETURNS void AS $$
BEGIN
    IF p_obs IS NULL THEN
        DELETE FROM braretec_b2b_pkg.ggpedobs
         WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
           AND ggpedtip_cod = p_ggpedtip_cod AND n_pedido = p_n_pedido AND ggobstip_cod = p_ggobstip_cod;
    ELSE
        INSERT INTO braretec_b2b_pkg.ggpedobs
        VALUES (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggobstip_cod, p_obs)
        ON CONFLICT (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido, ggobstip_cod) DO UPDATE SET obs = excluded.obs;
    END IF;
END $$ LANGUAGE plpgsql;

-- Sets the line's planned delivery date (kept when NULL) and, with p_fconf_sn 'S', its confirmed date ('N' removes it),
-- and keeps p_obser as the line's remark; a line that doesn't exist, another p_fconf_sn or 'S' with no date is refused.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.confirma_fechas_linea(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_n_lin numeric, p_f_entrprev timestamp, p_f_entrconf timestamp,
    p_fconf_sn text, p_obser text, OUT p_mensaje_info text, OUT p_mensaje_error text) AS $$
BEGIN
    IF p_fconf_sn IS NULL OR p_fconf_sn NOT IN ('S', 'N') THEN
        p_mensaje_error := format('Fecha confirmada S o N, no %s', p_fconf_sn);
        RETURN;
    ELSIF p_fconf_sn = 'S' AND p_f_entrconf IS NULL THEN
        p_mensaje_error := format('Falta la fecha confirmada de la línea %s del pedido %s/%s', p_n_lin, p_ggpedtip_cod, p_n_pedido);
        RETURN;
    END IF;
    UPDATE braretec_b2b_pkg.ggpedlin
       SET f_entrprev = coalesce(p_f_entrprev, f_entrprev), f_entrconf = CASE p_fconf_sn WHEN 'S' THEN p_f_entrconf END
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
       AND ggpedtip_cod = p_ggpedtip_cod AND n_pedido = p_n_pedido AND n_lin = p_n_lin;
    IF NOT FOUND THEN
        p_mensaje_error := format('No existe la línea %s del pedido %s/%s', p_n_lin, p_ggpedtip_cod, p_n_pedido);
        RETURN;
    END IF;
    INSERT INTO braretec_b2b_pkg.ggpedlinobs
    VALUES (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_n_lin, p_obser)
    ON CONFLICT (empgrupo_cod, emp_cod, tip_vc, ggpedtip_cod, n_pedido, n_lin) DO UPDATE SET obser = excluded.obser;
    p_mensaje_info := format('Línea %s del pedido %s/%s ', p_n_lin, p_ggpedtip_cod, p_n_pedido)
        || CASE p_fconf_sn WHEN 'S' THEN 'confirmada para el ' || to_char(p_f_entrconf, 'DD/MM/YYYY') ELSE 'sin fecha confirmada' END;
END $$ LANGUAGE plpgsql;

-- The providers with defaulting lines (as in DAME_DEF_PROV_DET), with their name (GGCLIPR_PKG) and the e-mail of
-- their company's first active contact (CS_B2B_RSOCCONTAC_PKG); those files load later, so this looks them up when it runs.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.dame_def_prov_agru(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_braretec_margen_prov text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT d.ggclipr_cod, p.nombre,
               (SELECT c.e_mail FROM cs_b2b_rsoccontac_pkg.rsoccontac c
                 WHERE c.rsocial_cod = p.rsocial_cod AND c.baja_sn = 'N' AND c.e_mail IS NOT NULL
                 ORDER BY c.contactip_cod, c.nombre LIMIT 1) AS email
          FROM (SELECT DISTINCT l.ggclipr_cod
                  FROM braretec_b2b_pkg.ggpedlin l
                 WHERE l.empgrupo_cod = p_empgrupo_cod AND l.emp_cod = p_emp_cod AND l.tip_vc = p_tip_vc
                   AND (l.f_entrconf IS NULL
                        OR l.f_entrconf > l.f_entrprev + coalesce(p_braretec_margen_prov, '0')::numeric * interval '1 day')) d
          LEFT JOIN ggclipr_pkg.ggclipr p ON p.empgrupo_cod = p_empgrupo_cod AND p.tip_vc = p_tip_vc AND p.cod = d.ggclipr_cod
         ORDER BY d.ggclipr_cod;
END $$ LANGUAGE plpgsql;

-- What of the article's stock in the warehouse (gaalm) the line can have: the stock less the quantities of the other
-- lines of the article ordered up to p_f_ped (now when NULL) and still reserved (in the last p_dias_reserv days; all when
-- NULL); an article not in the warehouse is refused, an availability short of p_c_uni1 told in p_mensaje_info.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.dame_disponible_comp(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggpedtip_cod text, p_n_pedido numeric, p_n_lin numeric, p_gaart_cod text, p_gaalmnom_cod text, p_c_uni1 numeric,
    p_f_ped timestamp, p_dias_reserv numeric, OUT p_mensaje_info text, OUT p_mensaje_error text, OUT resultado numeric) AS $$
DECLARE
    v_stock numeric;
    v_fecha timestamp := coalesce(p_f_ped, localtimestamp);
BEGIN
    SELECT stock INTO v_stock FROM public.gaalm WHERE gaalmnom_cod = p_gaalmnom_cod AND gaart_cod = p_gaart_cod;
    IF NOT FOUND THEN
        p_mensaje_error := format('El artículo %s no está en el almacén %s', p_gaart_cod, p_gaalmnom_cod);
        RETURN;
    END IF;
    SELECT greatest(v_stock - coalesce(sum(l.c_uni1), 0), 0) INTO resultado
      FROM braretec_b2b_pkg.ggpedlin l
     WHERE l.empgrupo_cod = p_empgrupo_cod AND l.emp_cod = p_emp_cod AND l.tip_vc = p_tip_vc AND l.gaart_cod = p_gaart_cod
       AND (l.ggpedtip_cod, l.n_pedido, l.n_lin) IS DISTINCT FROM (p_ggpedtip_cod, p_n_pedido, p_n_lin)
       AND l.f_ped <= v_fecha AND (p_dias_reserv IS NULL OR l.f_ped >= v_fecha - p_dias_reserv * interval '1 day');
    IF resultado < p_c_uni1 THEN
        p_mensaje_info := format('Disponibles %s de %s del artículo %s en el almacén %s', resultado, p_c_uni1, p_gaart_cod, p_gaalmnom_cod);
    END IF;
END $$ LANGUAGE plpgsql;

-- The article classification type whose articles need a confirmed delivery date: the parameter GACLATIP_FCONF.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.dame_gaclatip_fconf() RETURNS text AS $$
    SELECT valor FROM braretec_b2b_pkg.parametros WHERE nombre = 'GACLATIP_FCONF';
$$ LANGUAGE sql;

-- The user's B2B password.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.dame_passwor_b2b(p_cod text) RETURNS text AS $$
    SELECT password FROM braretec_b2b_pkg.usuarios WHERE cod = p_cod;
$$ LANGUAGE sql;

-- The user's profiles in the company group (comma-separated) when the password is the user's, else NULL.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.dame_perfiles(p_empgrupo_cod text, p_cod text, p_password text) RETURNS text AS $$
    SELECT string_agg(p.perfil, ',' ORDER BY p.perfil)
      FROM braretec_b2b_pkg.usuarios u
      JOIN braretec_b2b_pkg.perfiles p ON p.empgrupo_cod = p_empgrupo_cod AND p.cod = u.cod
     WHERE u.cod = p_cod AND u.password = p_password;
$$ LANGUAGE sql;

-- The article's price unit and the quantity of it that p_c_uni1 of p_gaunitip_uni1 make on p_fecha (today when NULL);
-- when the article has no price unit for that unit, p_c_unipr and p_gaunitip_pr stay as they came.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.dame_unidad_cantidad_pr(p_empgrupo_cod text, p_gaart_cod text, p_fecha timestamp,
    p_c_uni1 numeric, p_gaunitip_uni1 text, INOUT p_c_unipr numeric, INOUT p_gaunitip_pr text) AS $$
DECLARE
    v braretec_b2b_pkg.gaartuni;
BEGIN
    SELECT * INTO v FROM braretec_b2b_pkg.gaartuni
     WHERE empgrupo_cod = p_empgrupo_cod AND gaart_cod = p_gaart_cod AND gaunitip_uni1 = p_gaunitip_uni1
       AND f_desde <= coalesce(p_fecha, localtimestamp)
     ORDER BY f_desde DESC LIMIT 1;
    IF FOUND THEN
        p_gaunitip_pr := v.gaunitip_pr;
        p_c_unipr := p_c_uni1 * v.factor;
    END IF;
END $$ LANGUAGE plpgsql;

-- Sets the user's B2B password (adding the user when new); an empty password is refused.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.pon_passwor_b2b(p_cod text, p_password text) RETURNS void AS $$
BEGIN
    IF p_password IS NULL THEN
        RAISE EXCEPTION 'ORA-20001: La contraseña de % no puede estar vacía', p_cod;
    END IF;
    INSERT INTO braretec_b2b_pkg.usuarios VALUES (p_cod, p_password)
    ON CONFLICT (cod) DO UPDATE SET password = excluded.password;
END $$ LANGUAGE plpgsql;

-- Checks a price of the article for the client on p_fecha (today when NULL) against the client's price in force
-- (BRARETEC_NE053_PKG's, from the least quantity): 'S' when a sale is not below it or a purchase ('C') not above it,
-- else 'N' with the reason in p_mensaje_info (also when there is no price in force); a missing or negative price is refused.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.validar_precio(p_empgrupo_cod text, p_tip_vc text, p_ggclipr_cod numeric,
    p_gaart_cod text, p_precio numeric, p_fecha timestamp,
    OUT p_mensaje_info text, OUT p_mensaje_error text, OUT resultado text) AS $$
DECLARE
    v_fecha timestamp := date_trunc('day', coalesce(p_fecha, localtimestamp));
    v_precio numeric;
BEGIN
    IF p_precio IS NULL OR p_precio < 0 THEN
        p_mensaje_error := format('Precio no válido para el artículo %s: %s', p_gaart_cod, coalesce(p_precio::text, 'ninguno'));
        RETURN;
    END IF;
    SELECT p.precio INTO v_precio FROM braretec_ne053_pkg.precios p
     WHERE p.empgrupo_cod = p_empgrupo_cod AND p.tip_vc = p_tip_vc AND p.ggclipr_cod = p_ggclipr_cod AND p.gaart_cod = p_gaart_cod
       AND p.f_desde <= v_fecha AND (p.f_hasta IS NULL OR p.f_hasta >= v_fecha)
     ORDER BY p.f_desde DESC, p.desde LIMIT 1;
    IF v_precio IS NULL THEN
        resultado := 'N';
        p_mensaje_info := format('El artículo %s no tiene precio en vigor para %s', p_gaart_cod, p_ggclipr_cod);
    ELSIF (p_tip_vc = 'C' AND p_precio > v_precio) OR (p_tip_vc <> 'C' AND p_precio < v_precio) THEN
        resultado := 'N';
        p_mensaje_info := format('El precio %s del artículo %s es %s que el precio en vigor %s', trim_scale(p_precio), p_gaart_cod,
            CASE p_tip_vc WHEN 'C' THEN 'mayor' ELSE 'menor' END, v_precio);
    ELSE
        resultado := 'S';
    END IF;
END $$ LANGUAGE plpgsql;

-- VALIDAR_PRECIO of a price per p_gaunitip_pr in currency p_monedas_cod (p_c_unipr of that unit being p_c_uni1 of
-- p_gaunitip_uni1), first brought, keeping the amount, to the article's price unit (DAME_UNIDAD_CANTIDAD_PR);
-- a currency other than the client's (GGCLIPR_PKG) is refused.
CREATE OR REPLACE FUNCTION braretec_b2b_pkg.validar_precio_unidad(p_empgrupo_cod text, p_tip_vc text, p_ggclipr_cod numeric,
    p_gaart_cod text, p_precio numeric, p_fecha timestamp, p_c_unipr numeric, p_gaunitip_pr text, p_c_uni1 numeric,
    p_gaunitip_uni1 text, p_monedas_cod text, OUT p_mensaje_info text, OUT p_mensaje_error text, OUT resultado text) AS $$
DECLARE
    v_monedas_cod text;
    u record;
BEGIN
    SELECT monedas_cod INTO v_monedas_cod FROM ggclipr_pkg.ggclipr
     WHERE empgrupo_cod = p_empgrupo_cod AND tip_vc = p_tip_vc AND cod = p_ggclipr_cod;
    IF p_monedas_cod <> v_monedas_cod THEN
        p_mensaje_error := format('El precio está en %s y el cliente %s trabaja en %s', p_monedas_cod, p_ggclipr_cod, v_monedas_cod);
        RETURN;
    END IF;
    SELECT * INTO u
      FROM braretec_b2b_pkg.dame_unidad_cantidad_pr(p_empgrupo_cod, p_gaart_cod, p_fecha, p_c_uni1, p_gaunitip_uni1, p_c_unipr, p_gaunitip_pr);
    SELECT v.p_mensaje_info, v.p_mensaje_error, v.resultado INTO p_mensaje_info, p_mensaje_error, resultado
      FROM braretec_b2b_pkg.validar_precio(p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod,
               CASE WHEN u.p_gaunitip_pr IS NOT DISTINCT FROM p_gaunitip_pr THEN p_precio
                    ELSE p_precio * p_c_unipr / nullif(u.p_c_unipr, 0) END, p_fecha) v;
END $$ LANGUAGE plpgsql;
