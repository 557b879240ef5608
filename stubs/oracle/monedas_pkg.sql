-- Oracle stand-in of the maker's package MONEDAS_PKG (currencies).
CREATE SCHEMA IF NOT EXISTS monedas_pkg;

DROP TABLE IF EXISTS monedas_pkg.monedas;
CREATE TABLE monedas_pkg.monedas (cod text PRIMARY KEY, descrip text, simbolo text);

-- The symbol of the currency.
CREATE OR REPLACE FUNCTION monedas_pkg.dame_simbolo(p_monedas_cod text) RETURNS text AS $$
    SELECT simbolo FROM monedas_pkg.monedas WHERE cod = p_monedas_cod;
$$ LANGUAGE sql;
