/*
 * Exposes four calls in the same shape: each public static method takes the connection from the
 * transaction, obtains its delegate from Funcion.Crear and invokes it, and any failure is rethrown
 * as SpyroException tagged with the method's qualified name. One call returns nothing, and the
 * other three return a string. BRARETEC_DAME_DATOS_DEFEC_GGCLIPR also returns twenty-four values
 * through out parameters that it forwards straight to its delegate. No state is kept between
 * calls, and each call builds a new delegate.
 */
using System;
using System.Data;
using System.ComponentModel.DataAnnotations;

namespace BRARETEC.B2B.Models
{
    /// <summary>
    /// Each qualified name in a Nombre attribute starts with BRARETEC_CAMBIO_CLI_OFE_PKG, and the
    /// matching SpyroException tag uses the same text.
    /// </summary>
    public static class Braretec_cambio_cli_ofe_pkg
    {
        #region BRARETEC_ACT_GGBLOQSIT_OFE
        /// <summary>
        /// Forwards seven arguments and returns nothing. The offer number and the other identifier
        /// are nullable, so null can be sent for either.
        /// </summary>
        public static void BRARETEC_ACT_GGBLOQSIT_OFE(
        System.Data.IDbTransaction p_transaccion,
        string p_empgrupo_cod,
        string p_emp_cod,
        string p_tip_vc ,
        string p_ggofetip_cod ,
        int? p_n_ofe ,
        int? p_ggclipr_cod )
        {
			// If p_transaccion is null this throws NullReferenceException outside the try blocks,
			// so it is not wrapped.
			IDbConnection _dbConnection = p_transaccion.Connection;
			__BRARETEC_ACT_GGBLOQSIT_OFE _delegate;
			try {
				// The second argument to Crear is always null in this class.
				_delegate = Funcion.Crear<__BRARETEC_ACT_GGBLOQSIT_OFE>(_dbConnection, null);
			} catch (Exception _e) {
				// Only the message is carried forward; the exception object itself is not passed
				// to SpyroException.
				throw new SpyroException(_e.Message, "BRARETEC_CAMBIO_CLI_OFE_PKG.BRARETEC_ACT_GGBLOQSIT_OFE");
			}

			try {
				 // The arguments are positional and follow the delegate's order exactly. The two
				 // adjacent string codes would still compile if swapped.
				 _delegate(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_cod, p_n_ofe, p_ggclipr_cod);

			} catch (Exception _e) {
				throw new SpyroException(_e.Message, "BRARETEC_CAMBIO_CLI_OFE_PKG.BRARETEC_ACT_GGBLOQSIT_OFE");
			}
        }

        /// <summary>
        /// Offer-related codes are declared at 8 characters and both numbers as NUMBER(8), which is
        /// the reason for int? rather than decimal?.
        /// </summary>
        [Nombre("BRARETEC_CAMBIO_CLI_OFE_PKG.BRARETEC_ACT_GGBLOQSIT_OFE")]
        public delegate void __BRARETEC_ACT_GGBLOQSIT_OFE
        (
                System.Data.IDbTransaction p_transaccion
            ,   [VARCHAR2(4)] string p_empgrupo_cod 
            ,   [VARCHAR2(4)] string p_emp_cod 
            ,   [VARCHAR2(1)] string p_tip_vc 
            ,   [VARCHAR2(8)] string p_ggofetip_cod 
            ,   [NUMBER(8)] int? p_n_ofe 
            ,   [NUMBER(8)] int? p_ggclipr_cod 
        );
        #endregion

        #region BRARETEC_CAMBIA_GGOFECAB_GGCLIPR
        /// <summary>
        /// Takes an origin and a destination identifier for one offer, plus six option strings and
        /// one tariff code, and returns one string. Neither the option strings nor the tariff code
        /// are checked here.
        /// </summary>
        public static string BRARETEC_CAMBIA_GGOFECAB_GGCLIPR(
        System.Data.IDbTransaction p_transaccion,
        string p_idiomas_cod,
        string p_empgrupo_cod,
        string p_emp_cod,
        string p_tip_vc ,
        string p_ggofetip_cod ,
        int? p_n_ofe ,
        int? p_ggclipr_ori ,
        int? p_ggclipr_des ,
        string p_opc_precio ,
        string p_opc_ggxxxdtol ,
        string p_opc_ggxxxlcomi ,
        string p_opc_ggxxxdtoc ,
        string p_opc_tarifa ,
        string p_gatariftip_cod ,
        string p_opc_ggclatip_pie )
        {
			IDbConnection _dbConnection = p_transaccion.Connection;
			__BRARETEC_CAMBIA_GGOFECAB_GGCLIPR _delegate;
			try {
				_delegate = Funcion.Crear<__BRARETEC_CAMBIA_GGOFECAB_GGCLIPR>(_dbConnection, null);
			} catch (Exception _e) {
				// Same wrapping as the other methods; a build failure and a call failure carry the
				// same tag.
				throw new SpyroException(_e.Message , "BRARETEC_CAMBIO_CLI_OFE_PKG.BRARETEC_CAMBIA_GGOFECAB_GGCLIPR");
			}

			string res;
			try {
				// The origin argument comes before the destination argument. Swapping
				// p_ggclipr_ori and p_ggclipr_des would still compile, since both are int?, but
				// would reverse the direction of the change.
				res =  _delegate(p_transaccion, p_idiomas_cod, p_empgrupo_cod,p_emp_cod,p_tip_vc,p_ggofetip_cod,p_n_ofe,p_ggclipr_ori,p_ggclipr_des,p_opc_precio,p_opc_ggxxxdtol,p_opc_ggxxxlcomi,p_opc_ggxxxdtoc,p_opc_tarifa,p_gatariftip_cod,p_opc_ggclatip_pie );
			} catch (Exception _e) {
				throw new SpyroException(_e.Message, "BRARETEC_CAMBIO_CLI_OFE_PKG.BRARETEC_CAMBIA_GGOFECAB_GGCLIPR");
			}
			// A null result is passed through and is not replaced with an empty string.
			return res;
        }

        /// <summary>
        /// The six option strings are declared at 4000 characters, while p_gatariftip_cod is
        /// limited to 4.
        /// </summary>
        [Nombre("BRARETEC_CAMBIO_CLI_OFE_PKG.BRARETEC_CAMBIA_GGOFECAB_GGCLIPR")]
        [return:VARCHAR2(4000)]
        public delegate string __BRARETEC_CAMBIA_GGOFECAB_GGCLIPR
        (
                System.Data.IDbTransaction p_transaccion
            ,   [VARCHAR2(4)] string p_idiomas_cod 
            ,   [VARCHAR2(4)] string p_empgrupo_cod 
            ,   [VARCHAR2(4)] string p_emp_cod 
            ,   [VARCHAR2(1)] string p_tip_vc 
            ,   [VARCHAR2(8)] string p_ggofetip_cod 
            ,   [NUMBER(8)] int? p_n_ofe 
            ,   [NUMBER(8)] int? p_ggclipr_ori 
            ,   [NUMBER(8)] int? p_ggclipr_des 
            ,   [VARCHAR2(4000)] string p_opc_precio 
            ,   [VARCHAR2(4000)] string p_opc_ggxxxdtol 
            ,   [VARCHAR2(4000)] string p_opc_ggxxxlcomi 
            ,   [VARCHAR2(4000)] string p_opc_ggxxxdtoc 
            ,   [VARCHAR2(4000)] string p_opc_tarifa 
            ,   [VARCHAR2(4)] string p_gatariftip_cod 
            ,   [VARCHAR2(4000)] string p_opc_ggclatip_pie 
        );
        #endregion

        #region BRARETEC_DAME_DATOS_DEFEC_GGCLIPR
        /// <summary>
        /// Devuelve los datos del cliente en tablas GGCLIPR, y segun el parámetro v salen todos o solo algunos, los nuevos campos que tengo que sacar son:
        ///v_central_cod
        ///v_rsocial_solfac_cod
        ///v_rsocdir_solfac
        ///v_rsocial_solfac_condi
        ///v_rsocial_direnv_cod
        ///v_rsocdir_env
        ///v_rsoccondi_def
        ///v_rsocdomic_cod
        ///v_rsocvacnom_cod
        ///
        ///v_albval_sn
        ///v_ggmenvio_cod
        ///v_ggvehiculo_cod
        ///v_gvfacnivel_cod,
        ///v_portes_pd
        ///v_gvagente_cod
        ///
        ///v_ggclipr_fac
        ///v_rsocial_cod_fac
        ///v_rsocdir_fac
        ///v_rsocial_condi_fac
        ///v_rsoccondi_def_fac
        ///v_rsocdomic_cod_fac
        ///v_rsocvacnom_cod_fac
        ///v_fpago_cod_fac
        ///v_atte
        /// </summary>
        /// <param name="p_empgrupo_cod"></param>
        /// <param name="p_emp_cod"></param>
        /// <param name="p_tip_vc"></param>
        /// <param name="p_ggclipr_cod"></param>
        /// <param name="v_central_cod"></param>
        /// <param name="v_rsocial_cod"></param>
        /// <param name="v_rsocdir_fac"></param>
        /// <param name="v_rsocial_condi"></param>
        /// <param name="v_rsocial_direnv"></param>
        /// <param name="v_rsocdir_env"></param>
        /// <param name="v_rsoccondi_def"></param>
        /// <param name="v_rsocdomic_cod"></param>
        /// <param name="v_rsocvacnom_cod"></param>
        /// <param name="v_albval_sn"></param>
        /// <param name="v_ggmenvio_cod"></param>
        /// <param name="v_ggvehiculo_cod"></param>
        /// <param name="v_gvfacnivel_cod"></param>
        /// <param name="v_portes_pd"></param>
        /// <param name="v_gvagente_cod"></param>
        /// <param name="v_ggclipr_fac"></param>
        /// <param name="v_rsocial_cod_fac"></param>
        /// <param name="v_rsocdir_fac_fac"></param>
        /// <param name="v_rsocial_condi_fac"></param>
        /// <param name="v_rsoccondi_def_fac"></param>
        /// <param name="v_rsocdomic_cod_fac"></param>
        /// <param name="v_rsocvacnom_cod_fac"></param>
        /// <param name="v_fpago_cod_fac"></param>
        /// <returns></returns>
        public static string BRARETEC_DAME_DATOS_DEFEC_GGCLIPR(
        System.Data.IDbTransaction p_transaccion,
        string p_idiomas_cod,
        string p_empgrupo_cod,
        string p_emp_cod,
        string p_tip_vc ,
        int? p_ggclipr_cod ,
        out int? v_central_cod ,
        out string v_rsocial_cod ,
        out string v_rsocdir_fac ,
        out string v_rsocial_condi ,
        out string v_rsocial_direnv ,
        out string v_rsocdir_env ,
        out string v_rsoccondi_def ,
        out string v_rsocdomic_cod ,
        out string v_rsocvacnom_cod ,
        out string v_albval_sn ,
        out string v_ggmenvio_cod ,
        out string v_ggvehiculo_cod ,
        out int? v_gvfacnivel_cod ,
        out string v_portes_pd ,
        out int? v_gvagente_cod ,
        out int? v_ggclipr_fac ,
        out string v_rsocial_cod_fac ,
        out string v_rsocdir_fac_fac ,
        out string v_rsocial_condi_fac ,
        out string v_rsoccondi_def_fac ,
        out string v_rsocdomic_cod_fac ,
        out string v_rsocvacnom_cod_fac ,
        out string v_fpago_cod_fac ,
        out string v_atte )
        {
			// A null transaction fails here before any out parameter is assigned, so the caller's
			// variables stay unset while the exception propagates.
			IDbConnection _dbConnection = p_transaccion.Connection;
			__BRARETEC_DAME_DATOS_DEFEC_GGCLIPR _delegate;
			try {
				// The delegate type declares the same out parameters in the same order as this
				// method, which is what lets the values be forwarded directly.
				_delegate = Funcion.Crear<__BRARETEC_DAME_DATOS_DEFEC_GGCLIPR>(_dbConnection, null);
			} catch (Exception _e) {
				throw new SpyroException(_e.Message , "BRARETEC_CAMBIO_CLI_OFE_PKG.BRARETEC_DAME_DATOS_DEFEC_GGCLIPR");
			}

			string res;
			try {
				// Each out parameter of this method is passed as out to the delegate, so whatever
				// the delegate writes goes straight into the caller's variables. This also
				// satisfies the rule that every out parameter must be assigned before a normal
				// return.
				res =  _delegate(p_transaccion, 
                p_idiomas_cod,
                p_empgrupo_cod,
                p_emp_cod,
                p_tip_vc ,
                p_ggclipr_cod, 
                out 
                v_central_cod  ,
                out v_rsocial_cod  ,
                out v_rsocdir_fac  ,
                out v_rsocial_condi  ,
                out v_rsocial_direnv  ,
                out v_rsocdir_env  ,
                out v_rsoccondi_def  ,
                out v_rsocdomic_cod  ,
                out v_rsocvacnom_cod  ,
                out v_albval_sn  ,
                out v_ggmenvio_cod  ,
                out v_ggvehiculo_cod  ,
                out v_gvfacnivel_cod  ,
                out v_portes_pd  ,
                out v_gvagente_cod  ,
                out v_ggclipr_fac  ,
                out v_rsocial_cod_fac  ,
                out v_rsocdir_fac_fac  ,
                out v_rsocial_condi_fac  ,
                out v_rsoccondi_def_fac  ,
                out v_rsocdomic_cod_fac  ,
                out v_rsocvacnom_cod_fac  ,
                out v_fpago_cod_fac  ,
                out v_atte );
            } catch (Exception _e) {
				// If the call throws, the method exits through this rethrow, and the caller cannot
				// read the out values.
				throw new SpyroException(_e.Message, "BRARETEC_CAMBIO_CLI_OFE_PKG.BRARETEC_DAME_DATOS_DEFEC_GGCLIPR");
			}
			// The returned string is separate from the out values, and callers may need both.
			return res;
        }

        /// <summary>
        /// Out parameters carry type attributes just as inputs do. Codes and addresses are declared
        /// at 4, 6 or 20 characters, numbers at NUMBER(8) or NUMBER(2), and v_atte at 40.
        /// </summary>
        [Nombre("BRARETEC_CAMBIO_CLI_OFE_PKG.BRARETEC_DAME_DATOS_DEFEC_GGCLIPR")]
        [return:VARCHAR2(4000)]
        public delegate string __BRARETEC_DAME_DATOS_DEFEC_GGCLIPR
        (
                System.Data.IDbTransaction p_transaccion
            ,   [VARCHAR2(4)] string p_idiomas_cod 
            ,   [VARCHAR2(4)] string p_empgrupo_cod 
            ,   [VARCHAR2(4)] string p_emp_cod 
            ,   [VARCHAR2(1)] string p_tip_vc 
            ,   [NUMBER(8)] int? p_ggclipr_cod 
            ,   [NUMBER(8)] out int? v_central_cod 
            ,   [VARCHAR2(20)] out string v_rsocial_cod 
            ,   [VARCHAR2(6)] out string v_rsocdir_fac 
            ,   [VARCHAR2(20)] out string v_rsocial_condi 
            ,   [VARCHAR2(20)] out string v_rsocial_direnv 
            ,   [VARCHAR2(6)] out string v_rsocdir_env 
            ,   [VARCHAR2(4)] out string v_rsoccondi_def 
            ,   [VARCHAR2(4)] out string v_rsocdomic_cod 
            ,   [VARCHAR2(4)] out string v_rsocvacnom_cod 
            ,   [VARCHAR2(1)] out string v_albval_sn 
            ,   [VARCHAR2(4)] out string v_ggmenvio_cod 
            ,   [VARCHAR2(10)] out string v_ggvehiculo_cod 
            ,   [NUMBER(2)] out int? v_gvfacnivel_cod 
            ,   [VARCHAR2(1)] out string v_portes_pd 
            ,   [NUMBER(8)] out int? v_gvagente_cod 
            ,   [NUMBER(8)] out int? v_ggclipr_fac 
            ,   [VARCHAR2(20)] out string v_rsocial_cod_fac 
            ,   [VARCHAR2(6)] out string v_rsocdir_fac_fac 
            ,   [VARCHAR2(20)] out string v_rsocial_condi_fac 
            ,   [VARCHAR2(4)] out string v_rsoccondi_def_fac 
            ,   [VARCHAR2(4)] out string v_rsocdomic_cod_fac 
            ,   [VARCHAR2(4)] out string v_rsocvacnom_cod_fac 
            ,   [VARCHAR2(6)] out string v_fpago_cod_fac 
            ,   [VARCHAR2(40)] out string v_atte 
        );
        #endregion

        #region CAMBIO_CLI_RECALC_IMPU_SN
        /// <summary>
        /// A cabecera sólo se le recalcula el precio con recargo en caso de que el cliente donde se va a aplicar tenga impuestos diferente del origen.
        /// </summary>
        /// <param name="p_empgrupo_cod"></param>
        /// <param name="p_emp_cod"></param>
        /// <param name="p_tip_vc"></param>
        /// <param name="p_ggclipr_ori"></param>
        /// <param name="p_ggclipr_des"></param>
        /// <returns></returns>
        public static string CAMBIO_CLI_RECALC_IMPU_SN(
        System.Data.IDbTransaction p_transaccion,
        string p_empgrupo_cod,
        string p_emp_cod,
        string p_tip_vc ,
        int? p_ggclipr_ori ,
        int? p_ggclipr_des )
        {
			// Compares nothing here. It forwards an origin and a destination identifier and
			// returns the string that the delegate produces.
			IDbConnection _dbConnection = p_transaccion.Connection;
			__CAMBIO_CLI_RECALC_IMPU_SN _delegate;
			try {
				// As elsewhere, the delegate is built on each call and is never stored.
				_delegate = Funcion.Crear<__CAMBIO_CLI_RECALC_IMPU_SN>(_dbConnection, null);
			} catch (Exception _e) {
				throw new SpyroException(_e.Message , "BRARETEC_CAMBIO_CLI_OFE_PKG.CAMBIO_CLI_RECALC_IMPU_SN");
			}

			try {
				// Returning inside the try still lets the catch wrap a failure in the call. The
				// origin identifier must precede the destination identifier, as in
				// BRARETEC_CAMBIA_GGOFECAB_GGCLIPR.
				return _delegate(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_ori, p_ggclipr_des);
            } catch (Exception _e) {
				throw new SpyroException(_e.Message, "BRARETEC_CAMBIO_CLI_OFE_PKG.CAMBIO_CLI_RECALC_IMPU_SN");
			}
        }

        /// <summary>
        /// The return attribute declares up to 4000 characters, and both identifiers are NUMBER(8)
        /// mapped to int?.
        /// </summary>
        [Nombre("BRARETEC_CAMBIO_CLI_OFE_PKG.CAMBIO_CLI_RECALC_IMPU_SN")]
        [return:VARCHAR2(4000)]
        public delegate string __CAMBIO_CLI_RECALC_IMPU_SN
        (
                System.Data.IDbTransaction p_transaccion
            ,   [VARCHAR2(4)] string p_empgrupo_cod 
            ,   [VARCHAR2(4)] string p_emp_cod 
            ,   [VARCHAR2(1)] string p_tip_vc 
            ,   [NUMBER(8)] int? p_ggclipr_ori 
            ,   [NUMBER(8)] int? p_ggclipr_des 
        );
        #endregion
    }
}
