-- Oracle stand-in of the package BRARETEC_B2B_ALB_PKG (delivery notes: headers, scanned files, parameter lists).
CREATE SCHEMA IF NOT EXISTS braretec_b2b_alb_pkg;

-- Delivery note headers; ggalbtip_grup / n_albaran_grup point at the parent (grouping) delivery note.
DROP TABLE IF EXISTS braretec_b2b_alb_pkg.ggalbcab;
CREATE TABLE braretec_b2b_alb_pkg.ggalbcab (
    empgrupo_cod text, emp_cod text, tip_vc text, ggalbtip_cod text, n_albaran numeric,
    tip_cod text, envio_cod text, f_albaran timestamp, n_exped numeric,
    ggalbtip_grup text, n_albaran_grup numeric,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggalbtip_cod, n_albaran));

-- Scanned files of each delivery note.
DROP TABLE IF EXISTS braretec_b2b_alb_pkg.ggalbcgraf;
CREATE TABLE braretec_b2b_alb_pkg.ggalbcgraf (
    empgrupo_cod text, emp_cod text, tip_vc text, ggalbtip_cod text, n_albaran numeric,
    cod_descr text, path_fic text);

-- Parameter lists (name/value pairs under a list number) that the LISTA_* procedures read.
DROP TABLE IF EXISTS braretec_b2b_alb_pkg.lisparam;
CREATE TABLE braretec_b2b_alb_pkg.lisparam (lisparam numeric, nombre text, valor text,
    PRIMARY KEY (lisparam, nombre));

-- Data of a delivery note header.
CREATE OR REPLACE FUNCTION braretec_b2b_alb_pkg.dame_ggalbcab(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggalbtip_cod text, p_n_albaran numeric, OUT p_tip_cod text, OUT p_nalbaran numeric, OUT p_envio_cod text,
    OUT p_falbaran timestamp, OUT p_n_exped numeric) AS $$
    SELECT tip_cod, n_albaran, envio_cod, f_albaran, n_exped
      FROM braretec_b2b_alb_pkg.ggalbcab
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
       AND ggalbtip_cod = p_ggalbtip_cod AND n_albaran = p_n_albaran;
$$ LANGUAGE sql;

-- Scanned files of the parent of the delivery note named in the list (P_EMPGRUPO_COD, P_EMP_COD,
-- P_TIP_VC, P_GGALBTIP_COD, P_N_ALBARAN).
CREATE OR REPLACE FUNCTION braretec_b2b_alb_pkg.lista_ggalbcgraf_padre(p_lisparam numeric, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        WITH p AS (SELECT max(valor) FILTER (WHERE nombre = 'P_EMPGRUPO_COD') AS empgrupo_cod,
                          max(valor) FILTER (WHERE nombre = 'P_EMP_COD') AS emp_cod,
                          max(valor) FILTER (WHERE nombre = 'P_TIP_VC') AS tip_vc,
                          max(valor) FILTER (WHERE nombre = 'P_GGALBTIP_COD') AS ggalbtip_cod,
                          max(valor) FILTER (WHERE nombre = 'P_N_ALBARAN')::numeric AS n_albaran
                     FROM braretec_b2b_alb_pkg.lisparam WHERE lisparam = p_lisparam)
        SELECT g.path_fic, g.ggalbtip_cod, g.n_albaran
          FROM p
          JOIN braretec_b2b_alb_pkg.ggalbcab c USING (empgrupo_cod, emp_cod, tip_vc, ggalbtip_cod, n_albaran)
          JOIN braretec_b2b_alb_pkg.ggalbcgraf g
            ON g.empgrupo_cod = c.empgrupo_cod AND g.emp_cod = c.emp_cod AND g.tip_vc = c.tip_vc
           AND g.ggalbtip_cod = c.ggalbtip_grup AND g.n_albaran = c.n_albaran_grup
         ORDER BY g.path_fic;
END $$ LANGUAGE plpgsql;

-- Classifier values of each delivery note, by classifier type.
DROP TABLE IF EXISTS braretec_b2b_alb_pkg.ggalbclasi;
CREATE TABLE braretec_b2b_alb_pkg.ggalbclasi (
    empgrupo_cod text, emp_cod text, tip_vc text, ggalbtip_cod text, n_albaran numeric, ggclatip_cod text, valor text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggalbtip_cod, n_albaran, ggclatip_cod));

-- Classifier values of each article, by classifier type.
DROP TABLE IF EXISTS braretec_b2b_alb_pkg.gaartclasi;
CREATE TABLE braretec_b2b_alb_pkg.gaartclasi (empgrupo_cod text, gaart_cod text, ggclatip_cod text, valor text,
    PRIMARY KEY (empgrupo_cod, gaart_cod, ggclatip_cod));

-- Expeditions (n_exped of the delivery notes): their numbers and the country, province and postal code their notes go to.
DROP TABLE IF EXISTS braretec_b2b_alb_pkg.ggexpcab;
CREATE TABLE braretec_b2b_alb_pkg.ggexpcab (
    empgrupo_cod text, emp_cod text, tip_vc text, n_exped numeric, n_s_exped numeric, x_n_s_exped_int numeric,
    pais text, provi_cod text, codpostal text,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, n_exped));

-- CNUM codes by country, province and postal code (NULL postal code: the rest of the province).
DROP TABLE IF EXISTS braretec_b2b_alb_pkg.cnum;
CREATE TABLE braretec_b2b_alb_pkg.cnum (cod_pais text, cod_provi text, cod_postal text, cnum text);

-- The grouping (parent) delivery note the note points at.
CREATE OR REPLACE FUNCTION braretec_b2b_alb_pkg.dame_albaran_padre(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggalbtip_cod text, p_n_albaran numeric, p_ggclipr_cod numeric, p_f_albaran timestamp,
    OUT p_n_albarangrup numeric, OUT p_ggalbtipgrup text) AS $$
    SELECT n_albaran_grup, ggalbtip_grup
      FROM braretec_b2b_alb_pkg.ggalbcab
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
       AND ggalbtip_cod = p_ggalbtip_cod AND n_albaran = p_n_albaran;
$$ LANGUAGE sql;

-- The CNUM code of the postal code, or else of its province, in the country.
CREATE OR REPLACE FUNCTION braretec_b2b_alb_pkg.dame_cnum(p_cod_postal text, p_cod_provi text, p_cod_pais text,
    OUT p_cnum text) AS $$
    SELECT cnum FROM braretec_b2b_alb_pkg.cnum
     WHERE cod_pais = p_cod_pais AND cod_provi = p_cod_provi AND (cod_postal = p_cod_postal OR cod_postal IS NULL)
     ORDER BY cod_postal NULLS LAST LIMIT 1;
$$ LANGUAGE sql;

-- Country, province and postal code of the delivery notes of the note's expedition.
CREATE OR REPLACE FUNCTION braretec_b2b_alb_pkg.dame_pais_provi_postal(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggalbtip_cod text, p_n_albaran numeric, OUT p_pais text, OUT p_provi_cod text, OUT p_codpostal text) AS $$
    SELECT x.pais, x.provi_cod, x.codpostal
      FROM braretec_b2b_alb_pkg.ggalbcab a
      JOIN braretec_b2b_alb_pkg.ggexpcab x USING (empgrupo_cod, emp_cod, tip_vc, n_exped)
     WHERE a.empgrupo_cod = p_empgrupo_cod AND a.emp_cod = p_emp_cod AND a.tip_vc = p_tip_vc
       AND a.ggalbtip_cod = p_ggalbtip_cod AND a.n_albaran = p_n_albaran;
$$ LANGUAGE sql;

-- Postal code of the delivery notes of the note's expedition.
CREATE OR REPLACE FUNCTION braretec_b2b_alb_pkg.dame_codpostal(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggalbtip_cod text, p_n_albaran numeric, OUT p_codpostal text) AS $$
    SELECT p_codpostal FROM braretec_b2b_alb_pkg.dame_pais_provi_postal(p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran);
$$ LANGUAGE sql;

-- Path of the delivery note's scanned file of the code given.
CREATE OR REPLACE FUNCTION braretec_b2b_alb_pkg.dame_ggalbcgraf(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggalbtip_cod text, p_n_albaran numeric, p_cod_descr text, OUT p_path_fic text) AS $$
    SELECT path_fic FROM braretec_b2b_alb_pkg.ggalbcgraf
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
       AND ggalbtip_cod = p_ggalbtip_cod AND n_albaran = p_n_albaran AND cod_descr = p_cod_descr
     ORDER BY path_fic LIMIT 1;
$$ LANGUAGE sql;

-- Value of the delivery note's classifier of the type given.
CREATE OR REPLACE FUNCTION braretec_b2b_alb_pkg.dame_ggalbclasi(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggalbtip_cod text, p_n_albaran numeric, p_ggclatip_cod text, OUT p_valor text) AS $$
    SELECT valor FROM braretec_b2b_alb_pkg.ggalbclasi
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
       AND ggalbtip_cod = p_ggalbtip_cod AND n_albaran = p_n_albaran AND ggclatip_cod = p_ggclatip_cod;
$$ LANGUAGE sql;

-- Numbers of the expedition of the delivery note.
CREATE OR REPLACE FUNCTION braretec_b2b_alb_pkg.dame_ggexpcab(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggalbtip_cod text, p_n_albaran numeric, OUT p_n_s_exped numeric, OUT p_x_n_s_exped_int numeric) AS $$
    SELECT x.n_s_exped, x.x_n_s_exped_int
      FROM braretec_b2b_alb_pkg.ggalbcab a
      JOIN braretec_b2b_alb_pkg.ggexpcab x USING (empgrupo_cod, emp_cod, tip_vc, n_exped)
     WHERE a.empgrupo_cod = p_empgrupo_cod AND a.emp_cod = p_emp_cod AND a.tip_vc = p_tip_vc
       AND a.ggalbtip_cod = p_ggalbtip_cod AND a.n_albaran = p_n_albaran;
$$ LANGUAGE sql;

-- Expedition number of the delivery note (the same for all the notes of the expedition).
CREATE OR REPLACE FUNCTION braretec_b2b_alb_pkg.dame_nexped(p_empgrupo_cod text, p_emp_cod text, p_tip_vc text,
    p_ggalbtip_cod text, p_n_albaran numeric, OUT p_n_exped numeric) AS $$
    SELECT n_exped FROM braretec_b2b_alb_pkg.ggalbcab
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc
       AND ggalbtip_cod = p_ggalbtip_cod AND n_albaran = p_n_albaran;
$$ LANGUAGE sql;

-- Classifier values of the articles chosen in the list (P_EMPGRUPO_COD, P_GAART_COD, P_GGCLATIP_COD; one missing
-- means any; an unknown list gives none).
CREATE OR REPLACE FUNCTION braretec_b2b_alb_pkg.lista_clasi_articulo(p_lisparam numeric, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        WITH p AS (SELECT max(valor) FILTER (WHERE nombre = 'P_EMPGRUPO_COD') AS empgrupo_cod,
                          max(valor) FILTER (WHERE nombre = 'P_GAART_COD') AS gaart_cod,
                          max(valor) FILTER (WHERE nombre = 'P_GGCLATIP_COD') AS ggclatip_cod
                     FROM braretec_b2b_alb_pkg.lisparam WHERE lisparam = p_lisparam HAVING count(*) > 0)
        SELECT DISTINCT c.valor
          FROM p
          JOIN braretec_b2b_alb_pkg.gaartclasi c
            ON (p.empgrupo_cod IS NULL OR c.empgrupo_cod = p.empgrupo_cod) AND (p.gaart_cod IS NULL OR c.gaart_cod = p.gaart_cod)
           AND (p.ggclatip_cod IS NULL OR c.ggclatip_cod = p.ggclatip_cod)
         ORDER BY c.valor;
END $$ LANGUAGE plpgsql;
