-- Stand-in procedures of the Funcion tests (PostgreSQL: schema = Oracle package, function = procedure).
CREATE SCHEMA IF NOT EXISTS pruebas_pkg;

DROP TABLE IF EXISTS pruebas_pkg.articulos;
CREATE TABLE pruebas_pkg.articulos (cod text PRIMARY KEY, precio numeric, alta timestamp);
INSERT INTO pruebas_pkg.articulos VALUES
    ('A1', 10.5, '2026-01-15'), ('A2', NULL, NULL), ('B1', 3, '2026-03-01');

-- IN, OUT and IN OUT parameters and a return value (the column no parameter is named after).
CREATE OR REPLACE FUNCTION pruebas_pkg.calcular(p_texto text, p_numero numeric, INOUT p_acumulado numeric,
    OUT p_eco text, OUT resultado numeric) AS $$
BEGIN
    p_eco := upper(p_texto);
    p_acumulado := p_acumulado + p_numero;
    resultado := p_numero * 2;
END $$ LANGUAGE plpgsql;

-- Cursor over the articles whose code starts with the prefix.
CREATE OR REPLACE FUNCTION pruebas_pkg.articulos_prefijo(p_prefijo text, OUT p_cursor refcursor) AS $$
BEGIN
    OPEN p_cursor FOR SELECT cod, precio, alta FROM pruebas_pkg.articulos WHERE cod LIKE p_prefijo || '%' ORDER BY cod;
END $$ LANGUAGE plpgsql;

-- Inserts an article: used to see commit and rollback.
CREATE OR REPLACE FUNCTION pruebas_pkg.alta_articulo(p_cod text, p_precio numeric) RETURNS void AS $$
    INSERT INTO pruebas_pkg.articulos (cod, precio) VALUES (p_cod, p_precio);
$$ LANGUAGE sql;

-- Fails as an Oracle procedure raising an application error.
CREATE OR REPLACE FUNCTION pruebas_pkg.fallar(p_motivo text) RETURNS void AS $$
BEGIN
    RAISE EXCEPTION 'ORA-20001: %', p_motivo;
END $$ LANGUAGE plpgsql;
