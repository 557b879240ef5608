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
