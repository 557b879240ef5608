-- Oracle stand-in of the procedures with no package (class Global), in schema public.

-- VAT types: tax (impuesto), book, class and type, and the base they apply to.
DROP TABLE IF EXISTS public.cfivatip;
CREATE TABLE public.cfivatip (cfivatimpu_cod text, cfivalibro_cod text, cfivaclase_cod text, cfivatip_cod text, base text,
    PRIMARY KEY (cfivatimpu_cod, cfivalibro_cod, cfivaclase_cod, cfivatip_cod));

-- Article descriptions per kind of remark and language; rid stands for Oracle's ROWID.
DROP TABLE IF EXISTS public.gaartdescr;
DROP SEQUENCE IF EXISTS public.gaartdescr_rid;
CREATE SEQUENCE public.gaartdescr_rid;
CREATE TABLE public.gaartdescr (rid text NOT NULL DEFAULT 'AAAR' || lpad(nextval('public.gaartdescr_rid')::text, 14, '0'), empgrupo_cod text, gaart_cod text, tip_vc text,
    ggobstip_cod text, idiomas_cod text, descrip text,
    PRIMARY KEY (empgrupo_cod, gaart_cod, tip_vc, ggobstip_cod, idiomas_cod));

-- DAME_LISTA_IVA: the VAT types of a base.
CREATE OR REPLACE FUNCTION public.dame_lista_iva(p_base text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT t.cfivatimpu_cod, t.cfivalibro_cod, t.cfivaclase_cod, t.cfivatip_cod
          FROM public.cfivatip t
         WHERE t.base = p_base
         ORDER BY t.cfivatimpu_cod, t.cfivalibro_cod, t.cfivaclase_cod, t.cfivatip_cod;
END $$ LANGUAGE plpgsql;

-- BRARETEC_GAARTDESCR_I_M: inserts the description, or modifies it when there is one, and returns its row id.
CREATE OR REPLACE FUNCTION public.braretec_gaartdescr_i_m(p_empgrupo_cod text, p_gaart_cod text, p_tip_vc text,
    p_ggobstip_cod text, p_idiomas_cod text, p_descrip text) RETURNS text AS $$
    INSERT INTO public.gaartdescr (empgrupo_cod, gaart_cod, tip_vc, ggobstip_cod, idiomas_cod, descrip)
    VALUES (p_empgrupo_cod, p_gaart_cod, p_tip_vc, p_ggobstip_cod, p_idiomas_cod, p_descrip)
    ON CONFLICT (empgrupo_cod, gaart_cod, tip_vc, ggobstip_cod, idiomas_cod) DO UPDATE SET descrip = excluded.descrip
    RETURNING rid;
$$ LANGUAGE sql;

-- Distributions (iddistribucion) and the offer revision each one goes with.
DROP TABLE IF EXISTS public.adistribucion;
CREATE TABLE public.adistribucion (iddistribucion numeric PRIMARY KEY, empgrupo_cod text, emp_cod text, tip_vc text,
    ggofetip_rev text, n_ofe_rev numeric, n_revision numeric);

-- BRARETEC_ACTUALIZAR_ADISTRIBUCION: ties the distribution to the offer's revision; an unknown distribution is reported
-- in p_mensaje_error.
CREATE OR REPLACE FUNCTION public.braretec_actualizar_adistribucion(p_iddistribucion numeric, p_empgrupo_cod text,
    p_emp_cod text, p_tip_vc text, p_ggofetip_rev text, p_n_ofe_rev numeric, p_n_revision numeric,
    OUT p_mensaje_info text, OUT p_mensaje_error text) AS $$
BEGIN
    UPDATE public.adistribucion
       SET empgrupo_cod = p_empgrupo_cod, emp_cod = p_emp_cod, tip_vc = p_tip_vc, ggofetip_rev = p_ggofetip_rev,
           n_ofe_rev = p_n_ofe_rev, n_revision = p_n_revision
     WHERE iddistribucion = p_iddistribucion;
    IF FOUND THEN
        p_mensaje_info := format('Distribución %s asignada a la revisión %s de la oferta %s/%s', p_iddistribucion, p_n_revision,
                                 p_ggofetip_rev, p_n_ofe_rev);
    ELSE
        p_mensaje_error := format('No existe la distribución %s', p_iddistribucion);
    END IF;
END $$ LANGUAGE plpgsql;
