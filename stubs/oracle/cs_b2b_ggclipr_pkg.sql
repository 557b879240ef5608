-- Oracle stand-in of the maker's package CS_B2B_GGCLIPR_PKG (clients created from the B2B portal).
CREATE SCHEMA IF NOT EXISTS cs_b2b_ggclipr_pkg;

-- Creates the client whose data are in the parameter list (P_RSOCIAL, P_PARTICULAR_SN, and P_EMPGRUPO_COD, P_TIP_VC,
-- P_NOMBRE when given) in GGCLIPR_PKG's table, with the next code, and writes P_GGCLIPR_COD, P_ROWID and
-- P_MENSAJE_INFO back into the list; a company that already is a client leaves P_MENSAJE_ERROR instead.
CREATE OR REPLACE FUNCTION cs_b2b_ggclipr_pkg.crea_ggclipr(p_lisparam numeric) RETURNS void AS $$
DECLARE
    v_rsocial text := cs_lisparam_pkg.dame_param_car(p_lisparam, 'P_RSOCIAL');
    v_cliente record;
BEGIN
    SELECT * INTO v_cliente FROM ggclipr_pkg.ggclipr WHERE rsocial_cod = v_rsocial;
    IF FOUND THEN
        PERFORM cs_lisparam_pkg.pon_param_car(p_lisparam, 'P_MENSAJE_ERROR',
            format('La razón social %s ya es el cliente %s', v_rsocial, v_cliente.cod));
        RETURN;
    END IF;
    INSERT INTO ggclipr_pkg.ggclipr (empgrupo_cod, tip_vc, cod, nombre, rsocial_cod, particular_sn)
    SELECT cs_lisparam_pkg.dame_param_car(p_lisparam, 'P_EMPGRUPO_COD'), cs_lisparam_pkg.dame_param_car(p_lisparam, 'P_TIP_VC'),
           coalesce(max(cod), 0) + 1, cs_lisparam_pkg.dame_param_car(p_lisparam, 'P_NOMBRE'), v_rsocial,
           coalesce(cs_lisparam_pkg.dame_param_car(p_lisparam, 'P_PARTICULAR_SN'), 'N')
      FROM ggclipr_pkg.ggclipr
    RETURNING * INTO v_cliente;
    PERFORM cs_lisparam_pkg.pon_param_num(p_lisparam, 'P_GGCLIPR_COD', v_cliente.cod);
    PERFORM cs_lisparam_pkg.pon_param_car(p_lisparam, 'P_ROWID', v_cliente.row_id);
    PERFORM cs_lisparam_pkg.pon_param_car(p_lisparam, 'P_MENSAJE_INFO', format('Cliente %s creado', v_cliente.cod));
END $$ LANGUAGE plpgsql;
