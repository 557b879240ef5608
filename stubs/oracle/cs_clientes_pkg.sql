-- Oracle stand-in of the maker's package CS_CLIENTES_PKG (the hooks of the client upkeep).
CREATE SCHEMA IF NOT EXISTS cs_clientes_pkg;

-- The custom hooks called: which package, at which point, with which parameter list.
DROP TABLE IF EXISTS cs_clientes_pkg.llamadas_a_medida;
CREATE TABLE cs_clientes_pkg.llamadas_a_medida (
    id       bigserial PRIMARY KEY,
    paquete  text,
    lisparam numeric,
    punto    text);

-- Runs the custom package's hook at that point of the upkeep: here it records the call.
CREATE OR REPLACE FUNCTION cs_clientes_pkg.a_medida(p_paquete text, p_lisparam numeric, p_punto text) RETURNS void AS $$
    INSERT INTO cs_clientes_pkg.llamadas_a_medida (paquete, lisparam, punto) VALUES (p_paquete, p_lisparam, p_punto);
$$ LANGUAGE sql;
