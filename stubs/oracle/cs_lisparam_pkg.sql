-- Oracle stand-in of the maker's package CS_LISPARAM_PKG (lists of named parameters handed between procedures).
CREATE SCHEMA IF NOT EXISTS cs_lisparam_pkg;

DROP SEQUENCE IF EXISTS cs_lisparam_pkg.lisparam_seq;
CREATE SEQUENCE cs_lisparam_pkg.lisparam_seq;

-- The parameters of each list, with a value of one kind: text (also rowids), number or date.
DROP TABLE IF EXISTS cs_lisparam_pkg.parametros;
CREATE TABLE cs_lisparam_pkg.parametros (
    lisparam  numeric NOT NULL,
    nombre    text NOT NULL,
    valor_car text,
    valor_num numeric,
    valor_fec timestamp,
    PRIMARY KEY (lisparam, nombre));

-- A new, empty list.
CREATE OR REPLACE FUNCTION cs_lisparam_pkg.crea_lisparam() RETURNS numeric AS $$
    SELECT nextval('cs_lisparam_pkg.lisparam_seq')::numeric;
$$ LANGUAGE sql;

-- Sets a parameter of the list (replacing its value if it was there).
CREATE OR REPLACE FUNCTION cs_lisparam_pkg.pon_param(p_lisparam numeric, p_nombre text, p_car text, p_num numeric, p_fec timestamp) RETURNS void AS $$
    INSERT INTO cs_lisparam_pkg.parametros VALUES (p_lisparam, upper(p_nombre), p_car, p_num, p_fec)
    ON CONFLICT (lisparam, nombre) DO UPDATE SET valor_car = p_car, valor_num = p_num, valor_fec = p_fec;
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION cs_lisparam_pkg.pon_param_car(p_lisparam numeric, p_nombre text, p_valor text) RETURNS void AS $$
    SELECT cs_lisparam_pkg.pon_param(p_lisparam, p_nombre, p_valor, NULL, NULL);
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION cs_lisparam_pkg.pon_param_num(p_lisparam numeric, p_nombre text, p_valor numeric) RETURNS void AS $$
    SELECT cs_lisparam_pkg.pon_param(p_lisparam, p_nombre, NULL, p_valor, NULL);
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION cs_lisparam_pkg.pon_param_fec(p_lisparam numeric, p_nombre text, p_valor timestamp) RETURNS void AS $$
    SELECT cs_lisparam_pkg.pon_param(p_lisparam, p_nombre, NULL, NULL, p_valor);
$$ LANGUAGE sql;

-- The value of a parameter of the list (NULL when the list doesn't have it).
CREATE OR REPLACE FUNCTION cs_lisparam_pkg.dame_param_car(p_lisparam numeric, p_nombre text) RETURNS text AS $$
    SELECT valor_car FROM cs_lisparam_pkg.parametros WHERE lisparam = p_lisparam AND nombre = upper(p_nombre);
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION cs_lisparam_pkg.dame_param_rowid(p_lisparam numeric, p_nombre text) RETURNS text AS $$
    SELECT cs_lisparam_pkg.dame_param_car(p_lisparam, p_nombre);
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION cs_lisparam_pkg.dame_param_num(p_lisparam numeric, p_nombre text) RETURNS numeric AS $$
    SELECT valor_num FROM cs_lisparam_pkg.parametros WHERE lisparam = p_lisparam AND nombre = upper(p_nombre);
$$ LANGUAGE sql;
