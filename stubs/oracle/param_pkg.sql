-- Oracle stand-in of the maker's package PARAM_PKG (company parameters).
CREATE SCHEMA IF NOT EXISTS param_pkg;

DROP TABLE IF EXISTS param_pkg.param_emp;
CREATE TABLE param_pkg.param_emp (
    empgrupo_cod text NOT NULL,
    emp_cod      text NOT NULL,
    param        text NOT NULL,
    valor        text,
    PRIMARY KEY (empgrupo_cod, emp_cod, param));

-- The value of a company's parameter (NULL when the company doesn't have it).
CREATE OR REPLACE FUNCTION param_pkg.dame_param_emp(p_empgrupo_cod text, p_emp_cod text, p_param text) RETURNS text AS $$
    SELECT valor FROM param_pkg.param_emp
     WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND param = p_param;
$$ LANGUAGE sql;
