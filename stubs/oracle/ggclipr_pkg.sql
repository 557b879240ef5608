-- Oracle stand-in of the maker's package GGCLIPR_PKG (clients and suppliers).
CREATE SCHEMA IF NOT EXISTS ggclipr_pkg;

-- The clients (tip_vc 'V') and suppliers ('C') of a company group: CS_B2B_GGCLIPR_PKG.CREA_GGCLIPR adds rows,
-- BRARETEC_B2B_RSOCCONTACLA_PKG's audit reads them.
DROP TABLE IF EXISTS ggclipr_pkg.ggclipr;
CREATE TABLE ggclipr_pkg.ggclipr (
    empgrupo_cod   text,
    tip_vc         text,
    cod            numeric NOT NULL,
    nombre         text,
    rsocial_cod    text,
    particular_sn  text,
    gvagente_cod   numeric,
    gatariftip_def text,
    monedas_cod    text,
    row_id         text NOT NULL DEFAULT upper(substr(md5(random()::text), 1, 18)) UNIQUE,
    UNIQUE (empgrupo_cod, tip_vc, cod));

-- The company (razón social) of the client.
CREATE OR REPLACE FUNCTION ggclipr_pkg.dame_rsocial(p_empgrupo_cod text, p_tip_vc text, p_ggclipr_cod numeric) RETURNS text AS $$
    SELECT rsocial_cod FROM ggclipr_pkg.ggclipr WHERE empgrupo_cod = p_empgrupo_cod AND tip_vc = p_tip_vc AND cod = p_ggclipr_cod;
$$ LANGUAGE sql;

-- The client's default tariff and its currency.
CREATE OR REPLACE FUNCTION ggclipr_pkg.dame_tarifa_moneda(p_empgrupo_cod text, p_tip_vc text, p_ggclipr_cod numeric,
    OUT p_gatariftip_def text, OUT p_monedas_cod text) AS $$
    SELECT gatariftip_def, monedas_cod FROM ggclipr_pkg.ggclipr
     WHERE empgrupo_cod = p_empgrupo_cod AND tip_vc = p_tip_vc AND cod = p_ggclipr_cod;
$$ LANGUAGE sql;
