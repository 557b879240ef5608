-- Oracle stand-in of the package BRARETEC_B2B_GAUBIC_PKG (article locations): the search of locations.
CREATE SCHEMA IF NOT EXISTS braretec_b2b_gaubic_pkg;

-- Warehouse locations of a company; tip_vc / ggclipr_cod tie a location to one side (V/C) or one
-- client or supplier, NULL leaves it open to all.
DROP TABLE IF EXISTS braretec_b2b_gaubic_pkg.ubicaciones;
CREATE TABLE braretec_b2b_gaubic_pkg.ubicaciones (
    empgrupo_cod text, emp_cod text, cod text, tip_vc text, ggclipr_cod numeric,
    PRIMARY KEY (empgrupo_cod, emp_cod, cod));

-- The locations of the company open to the side and client/supplier given (NULL means any) whose code
-- contains the criterion.
CREATE OR REPLACE FUNCTION braretec_b2b_gaubic_pkg.dame_ubicaciones_filtro(p_empgrupo_cod text, p_emp_cod text,
    p_tip_vc text, p_ggclipr_cod numeric, p_criterio text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR
        SELECT u.cod
        FROM braretec_b2b_gaubic_pkg.ubicaciones u
        WHERE (p_empgrupo_cod IS NULL OR u.empgrupo_cod = p_empgrupo_cod)
          AND (p_emp_cod IS NULL OR u.emp_cod = p_emp_cod)
          AND (p_tip_vc IS NULL OR u.tip_vc IS NULL OR u.tip_vc = p_tip_vc)
          AND (p_ggclipr_cod IS NULL OR u.ggclipr_cod IS NULL OR u.ggclipr_cod = p_ggclipr_cod)
          AND (p_criterio IS NULL OR u.cod ILIKE '%' || p_criterio || '%')
        ORDER BY u.cod;
END $$ LANGUAGE plpgsql;
