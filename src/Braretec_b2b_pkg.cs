/*
 * Exposes routines of a database package as typed static C# methods. For each routine, a delegate
 * type names the routine through its Nombre attribute and declares its parameter types and sizes.
 * A matching static method takes the caller's transaction and asks Funcion.Crear for an instance
 * of that delegate over the transaction's connection. It then invokes the delegate with the
 * transaction and the remaining arguments, rethrowing any failure in either step as a
 * SpyroException tagged with the routine name. Routines that report errors through an out message
 * also get a shorter overload that turns a non-empty error message into a SpyroException, and the
 * class holds no fields, so calls share nothing beyond the transaction the caller passes.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BRARETEC.B2B.Models
{
    /// <summary>
    /// Static class with no fields: every wrapper asks Funcion.Crear for its delegate again on each
    /// call, and nothing is stored between calls.
    /// </summary>
    public static class Braretec_b2b_pkg
    {
        /// <summary>
        /// Delegate shape for ACTUALIZA_FCONF; the attribute arguments mirror database types and
        /// sizes, for example VARCHAR2(4) for p_empgrupo_cod and NUMBER(8) for p_n_pedido, and
        /// nothing in this file checks lengths or ranges before the call.
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.ACTUALIZA_FCONF")]
        public delegate void __ACTUALIZA_FCONF(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] int? p_n_pedido, [NUMBER(4)] int? p_n_lin, [DATE] DateTime? p_f_conf);

        /// <summary>
        /// Passes all seven values through unchanged and returns nothing; nullable arguments such
        /// as p_n_lin or p_f_conf are forwarded as null, with no substitution here.
        /// </summary>
        public static void ACTUALIZA_FCONF(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, int? p_n_lin, DateTime? p_f_conf)
        {
            // Read before any try block, so a null transaction surfaces as a
            // NullReferenceException rather than as a SpyroException.
            var connection = p_transaccion.Connection;
            __ACTUALIZA_FCONF instance;

            try
            {
                // Creation has its own try so that a failure to build the delegate and a failure
                // while running it are both reported with the routine name; the second argument to
                // Funcion.Crear is null in every call in this file.
                instance = Funcion.Crear<__ACTUALIZA_FCONF>(connection, null);
            }
            catch (Exception e)
            {
                // Only e.Message is handed to SpyroException; the original exception object, with
                // its type and stack trace, is not passed to this constructor call.
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.ACTUALIZA_FCONF");
            }

            try
            {
                // The transaction itself, not just its connection, is the first argument to the
                // delegate.
                instance(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_n_lin, p_f_conf);
            }
            catch (Exception e)
            {
                // Both catch blocks use the same routine name, so the message text is the only way
                // to tell a creation failure from an execution failure.
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.ACTUALIZA_FCONF");
            }
        }

        /// <summary>
        /// Same shape as ACTUALIZA_FCONF but keyed without a line number, plus p_ggobstip_cod and a
        /// text of up to VARCHAR2(1000) in p_obs.
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.ACTUALIZA_PEDOBS")]
        public delegate void __ACTUALIZA_PEDOBS(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] int? p_n_pedido, [VARCHAR2(4)] string p_ggobstip_cod, [VARCHAR2(1000)] string p_obs);

        /// <summary>
        /// Forwards the order key, p_ggobstip_cod and p_obs unchanged and returns nothing; errors
        /// reach the caller only as SpyroException.
        /// </summary>
        public static void ACTUALIZA_PEDOBS(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, string p_ggobstip_cod, string p_obs)
        {
            var connection = p_transaccion.Connection;
            __ACTUALIZA_PEDOBS instance;

            try
            {
                instance = Funcion.Crear<__ACTUALIZA_PEDOBS>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.ACTUALIZA_PEDOBS");
            }

            try
            {
                instance(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggobstip_cod, p_obs);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.ACTUALIZA_PEDOBS");
            }
        }

        /// <summary>
        /// Besides any exception, this routine reports its outcome through two out strings,
        /// p_mensaje_info and p_mensaje_error, each declared as VARCHAR2(4000).
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.CONFIRMA_FECHAS_LINEA")]
        public delegate void __CONFIRMA_FECHAS_LINEA(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] int? p_n_pedido, [NUMBER(4)] int? p_n_lin, [DATE] DateTime? p_f_entrprev, [DATE] DateTime? p_f_entrconf, [VARCHAR2(400)] string p_fconf_sn, [VARCHAR2(1000)] string p_obser, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);

        /// <summary>
        /// Full overload: the caller receives both messages and must inspect p_mensaje_error
        /// itself, because a non-empty error message is not turned into an exception here.
        /// </summary>
        public static void CONFIRMA_FECHAS_LINEA(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, int? p_n_lin, DateTime? p_f_entrprev, DateTime? p_f_entrconf, string p_fconf_sn, string p_obser, out string p_mensaje_info, out string p_mensaje_error)
        {
            var connection = p_transaccion.Connection;
            __CONFIRMA_FECHAS_LINEA instance;

            try
            {
                instance = Funcion.Crear<__CONFIRMA_FECHAS_LINEA>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.CONFIRMA_FECHAS_LINEA");
            }

            try
            {
                // If the delegate throws, the catch rethrows, so the caller never observes the out
                // values in that case.
                instance(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_n_lin, p_f_entrprev, p_f_entrconf, p_fconf_sn, p_obser, out p_mensaje_info, out p_mensaje_error);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.CONFIRMA_FECHAS_LINEA");
            }
        }

        /// <summary>
        /// Overload for callers that want only p_mensaje_info; it calls the full overload and
        /// converts a reported error message into an exception.
        /// </summary>
        public static void CONFIRMA_FECHAS_LINEA(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] int? p_n_pedido, [NUMBER(4)] int? p_n_lin, [DATE] DateTime? p_f_entrprev, [DATE] DateTime? p_f_entrconf, [VARCHAR2(400)] string p_fconf_sn, [VARCHAR2(1000)] string p_obser, [VARCHAR2(4000)] out string p_mensaje_info)
        {
            string v_mensaje_error;
            // The extra out argument makes overload resolution pick the thirteen-value version, so
            // this is not a recursive call.
            CONFIRMA_FECHAS_LINEA(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_n_lin, p_f_entrprev, p_f_entrconf, p_fconf_sn, p_obser, out p_mensaje_info, out v_mensaje_error);
            // Both null and a zero-length string count as success; any other text, even a single
            // space, is thrown as the SpyroException message.
            if (!string.IsNullOrEmpty(v_mensaje_error))
                throw new SpyroException(v_mensaje_error, "BRARETEC_B2B_PKG.CONFIRMA_FECHAS_LINEA");
        }


        /// <summary>
        /// Read-only row shape for the sequence returned by DAME_DEF_PROV_AGRU; GGCLIPR_COD is an
        /// int?, the same type as p_ggclipr_cod in DAME_DEF_PROV_DET, VALIDAR_PRECIO and
        /// VALIDAR_PRECIO_UNIDAD.
        /// </summary>
        public interface IDAME_DEF_PROV_AGRU
        {
            int? GGCLIPR_COD { get; }
            string NOMBRE { get; }
            string EMAIL { get; }
        }

        /// <summary>
        /// Returns rows rather than a scalar; p_braretec_margen_prov is passed as a string declared
        /// VARCHAR2(400).
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.DAME_DEF_PROV_AGRU")]
        public delegate IEnumerable<IDAME_DEF_PROV_AGRU> __DAME_DEF_PROV_AGRU(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(400)] string p_braretec_margen_prov);

        /// <summary>
        /// Returns the sequence produced by the delegate as it is, with no copying, filtering or
        /// ordering in this method.
        /// </summary>
        public static IEnumerable<IDAME_DEF_PROV_AGRU> DAME_DEF_PROV_AGRU(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_braretec_margen_prov)
        {
            var connection = p_transaccion.Connection;
            __DAME_DEF_PROV_AGRU instance;

            try
            {
                instance = Funcion.Crear<__DAME_DEF_PROV_AGRU>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_DEF_PROV_AGRU");
            }

            try
            {
                // The try covers only the call that yields the sequence; any exception raised
                // later, while the caller enumerates it, is not wrapped in SpyroException by this
                // method.
                return instance(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_braretec_margen_prov);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_DEF_PROV_AGRU");
            }
        }


        /// <summary>
        /// Row shape for DAME_DEF_PROV_DET: GGPEDTIP_COD, N_PEDIDO and N_LIN have the same types as
        /// the order key that CONFIRMA_FECHAS_LINEA and ACTUALIZA_FCONF take, and F_ENTRPREV and
        /// F_ENTRCONF match the DateTime? dates of CONFIRMA_FECHAS_LINEA.
        /// </summary>
        public interface IDAME_DEF_PROV_DET
        {
            string GGPEDTIP_COD { get; }
            int? N_PEDIDO { get; }
            int? N_LIN { get; }
            string GAART_COD { get; }
            string DESCRIP { get; }
            decimal? C_UNI1 { get; }
            DateTime? F_ENTRPREV { get; }
            DateTime? F_ENTRCONF { get; }
            DateTime? F_PED { get; }
        }

        /// <summary>
        /// Takes a p_ggclipr_cod, for example a GGCLIPR_COD from the AGRU rows, together with the
        /// same VARCHAR2(400) margin string as DAME_DEF_PROV_AGRU.
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.DAME_DEF_PROV_DET")]
        public delegate IEnumerable<IDAME_DEF_PROV_DET> __DAME_DEF_PROV_DET(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(400)] string p_braretec_margen_prov);

        /// <summary>
        /// Same wrapping as DAME_DEF_PROV_AGRU, and the same point about errors raised during later
        /// enumeration applies to the returned rows.
        /// </summary>
        public static IEnumerable<IDAME_DEF_PROV_DET> DAME_DEF_PROV_DET(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, int? p_ggclipr_cod, string p_braretec_margen_prov)
        {
            var connection = p_transaccion.Connection;
            __DAME_DEF_PROV_DET instance;

            try
            {
                instance = Funcion.Crear<__DAME_DEF_PROV_DET>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_DEF_PROV_DET");
            }

            try
            {
                return instance(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_braretec_margen_prov);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_DEF_PROV_DET");
            }
        }

        /// <summary>
        /// Scalar routine whose return is declared NUMBER and surfaced as decimal?, alongside the
        /// same pair of out messages as CONFIRMA_FECHAS_LINEA; p_c_uni1 is declared NUMBER(13, 4),
        /// that is, up to 13 digits with 4 after the decimal point.
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.DAME_DISPONIBLE_COMP")]
        [return: NUMBER]
        public delegate decimal? __DAME_DISPONIBLE_COMP(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] int? p_n_pedido, [NUMBER(4)] int? p_n_lin, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(6)] string p_gaalmnom_cod, [NUMBER(13, 4)] decimal? p_c_uni1, [DATE] DateTime? p_f_ped, [NUMBER] decimal? p_dias_reserv, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);

        /// <summary>
        /// Full overload: returns the delegate's value and both messages without judging them, so a
        /// caller can receive a value and an error message together.
        /// </summary>
        public static decimal? DAME_DISPONIBLE_COMP(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, int? p_n_lin, string p_gaart_cod, string p_gaalmnom_cod, decimal? p_c_uni1, DateTime? p_f_ped, decimal? p_dias_reserv, out string p_mensaje_info, out string p_mensaje_error)
        {
            var connection = p_transaccion.Connection;
            __DAME_DISPONIBLE_COMP instance;

            try
            {
                instance = Funcion.Crear<__DAME_DISPONIBLE_COMP>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_DISPONIBLE_COMP");
            }

            try
            {
                return instance(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_n_lin, p_gaart_cod, p_gaalmnom_cod, p_c_uni1, p_f_ped, p_dias_reserv, out p_mensaje_info, out p_mensaje_error);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_DISPONIBLE_COMP");
            }
        }

        /// <summary>
        /// Short overload: when the error message is null or zero-length, it returns the value from
        /// the full overload; otherwise the value is discarded and a SpyroException carrying the
        /// error text is thrown.
        /// </summary>
        public static decimal? DAME_DISPONIBLE_COMP(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] int? p_n_pedido, [NUMBER(4)] int? p_n_lin, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(6)] string p_gaalmnom_cod, [NUMBER(13, 4)] decimal? p_c_uni1, [DATE] DateTime? p_f_ped, [NUMBER] decimal? p_dias_reserv, [VARCHAR2(4000)] out string p_mensaje_info)
        {
            string v_mensaje_error;
            // The value is captured before the error check, so it is returned only on the path
            // where no error text came back.
            decimal? ret = DAME_DISPONIBLE_COMP(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_n_lin, p_gaart_cod, p_gaalmnom_cod, p_c_uni1, p_f_ped, p_dias_reserv, out p_mensaje_info, out v_mensaje_error);
            if (!string.IsNullOrEmpty(v_mensaje_error))
                throw new SpyroException(v_mensaje_error, "BRARETEC_B2B_PKG.DAME_DISPONIBLE_COMP");

            return ret;
        }

        /// <summary>
        /// Returns a code declared VARCHAR2(4) for an order identified by type and number, without
        /// a line number.
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.DAME_ESTADO_PEDIDO_SEGUN_FCONF")]
        [return: VARCHAR2(4)]
        public delegate string __DAME_ESTADO_PEDIDO_SEGUN_FCONF(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] int? p_n_pedido);

        /// <summary>
        /// Plain pass-through: whatever string the delegate returns, including null, reaches the
        /// caller unchanged.
        /// </summary>
        public static string DAME_ESTADO_PEDIDO_SEGUN_FCONF(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido)
        {
            var connection = p_transaccion.Connection;
            __DAME_ESTADO_PEDIDO_SEGUN_FCONF instance;

            try
            {
                instance = Funcion.Crear<__DAME_ESTADO_PEDIDO_SEGUN_FCONF>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_ESTADO_PEDIDO_SEGUN_FCONF");
            }

            try
            {
                return instance(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_ESTADO_PEDIDO_SEGUN_FCONF");
            }
        }

        /// <summary>
        /// Takes no arguments besides the transaction and declares a VARCHAR2(10) result.
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.DAME_GACLATIP_FCONF")]
        [return: VARCHAR2(10)]
        public delegate string __DAME_GACLATIP_FCONF(IDbTransaction p_transaccion);

        /// <summary>
        /// No inputs beyond the transaction are forwarded to the routine.
        /// </summary>
        public static string DAME_GACLATIP_FCONF(IDbTransaction p_transaccion)
        {
            var connection = p_transaccion.Connection;
            __DAME_GACLATIP_FCONF instance;

            try
            {
                instance = Funcion.Crear<__DAME_GACLATIP_FCONF>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_GACLATIP_FCONF");
            }

            try
            {
                return instance(p_transaccion);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_GACLATIP_FCONF");
            }
        }

        /// <summary>
        /// Declares a VARCHAR2(4000) result for a p_cod of up to VARCHAR2(30).
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.DAME_PASSWOR_B2B")]
        [return: VARCHAR2(4000)]
        public delegate string __DAME_PASSWOR_B2B(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_cod);

        /// <summary>
        /// Returns the delegate's string unchanged; this method does no transformation or
        /// comparison of it.
        /// </summary>
        public static string DAME_PASSWOR_B2B(IDbTransaction p_transaccion, string p_cod)
        {
            var connection = p_transaccion.Connection;
            __DAME_PASSWOR_B2B instance;

            try
            {
                instance = Funcion.Crear<__DAME_PASSWOR_B2B>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_PASSWOR_B2B");
            }

            try
            {
                return instance(p_transaccion, p_cod);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_PASSWOR_B2B");
            }
        }

        /// <summary>
        /// p_password is declared VARCHAR2(8) here, the same size that PON_PASSWOR_B2B declares for
        /// its p_password.
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.DAME_PERFILES")]
        [return: VARCHAR2(4000)]
        public delegate string __DAME_PERFILES(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(30)] string p_cod, [VARCHAR2(8)] string p_password);

        /// <summary>
        /// Forwards the group code, p_cod and p_password, and returns the VARCHAR2(4000) string as
        /// received.
        /// </summary>
        public static string DAME_PERFILES(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_cod, string p_password)
        {
            var connection = p_transaccion.Connection;
            __DAME_PERFILES instance;

            try
            {
                instance = Funcion.Crear<__DAME_PERFILES>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_PERFILES");
            }

            try
            {
                return instance(p_transaccion, p_empgrupo_cod, p_cod, p_password);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_PERFILES");
            }
        }

        /// <summary>
        /// Procedure with two ref parameters, p_c_unipr and p_gaunitip_pr, which carry values both
        /// in and out, while p_c_uni1 and p_gaunitip_uni1 are inputs only.
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.DAME_UNIDAD_CANTIDAD_PR")]
        public delegate void __DAME_UNIDAD_CANTIDAD_PR(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(20)] string p_gaart_cod, [DATE] DateTime? p_fecha, [NUMBER] decimal? p_c_uni1, [VARCHAR2(4)] string p_gaunitip_uni1, [NUMBER] ref decimal? p_c_unipr, [VARCHAR2(4)] ref string p_gaunitip_pr);

        /// <summary>
        /// As C# requires, callers must pass assigned variables for the ref arguments; after the
        /// call, those variables hold whatever the delegate left in them.
        /// </summary>
        public static void DAME_UNIDAD_CANTIDAD_PR(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_gaart_cod, DateTime? p_fecha, decimal? p_c_uni1, string p_gaunitip_uni1, ref decimal? p_c_unipr, ref string p_gaunitip_pr)
        {
            var connection = p_transaccion.Connection;
            __DAME_UNIDAD_CANTIDAD_PR instance;

            try
            {
                instance = Funcion.Crear<__DAME_UNIDAD_CANTIDAD_PR>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_UNIDAD_CANTIDAD_PR");
            }

            try
            {
                // The ref arguments are passed straight through, so this wrapper adds no copy
                // between the caller's variables and the delegate.
                instance(p_transaccion, p_empgrupo_cod, p_gaart_cod, p_fecha, p_c_uni1, p_gaunitip_uni1, ref p_c_unipr, ref p_gaunitip_pr);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.DAME_UNIDAD_CANTIDAD_PR");
            }
        }

        /// <summary>
        /// Takes two string inputs declared VARCHAR2(4000) each and yields a VARCHAR2(4) code; no
        /// order key is passed.
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.GGPEDCAB_GGESTADO_SEGUN_FCONF")]
        [return: VARCHAR2(4)]
        public delegate string __GGPEDCAB_GGESTADO_SEGUN_FCONF(IDbTransaction p_transaccion, [VARCHAR2(4000)] string p_exist_lin_conf_s, [VARCHAR2(4000)] string p_exist_lin_conf_n);

        /// <summary>
        /// Thin wrapper: both strings go in unchanged and the code comes back unchanged.
        /// </summary>
        public static string GGPEDCAB_GGESTADO_SEGUN_FCONF(IDbTransaction p_transaccion, string p_exist_lin_conf_s, string p_exist_lin_conf_n)
        {
            var connection = p_transaccion.Connection;
            __GGPEDCAB_GGESTADO_SEGUN_FCONF instance;

            try
            {
                instance = Funcion.Crear<__GGPEDCAB_GGESTADO_SEGUN_FCONF>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.GGPEDCAB_GGESTADO_SEGUN_FCONF");
            }

            try
            {
                return instance(p_transaccion, p_exist_lin_conf_s, p_exist_lin_conf_n);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.GGPEDCAB_GGESTADO_SEGUN_FCONF");
            }
        }

        /// <summary>
        /// Procedure with no outputs; p_password is declared VARCHAR2(8), matching DAME_PERFILES.
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.PON_PASSWOR_B2B")]
        public delegate void __PON_PASSWOR_B2B(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_cod, [VARCHAR2(8)] string p_password);

        /// <summary>
        /// Errors arrive only as SpyroException, and there is no out message to check.
        /// </summary>
        public static void PON_PASSWOR_B2B(IDbTransaction p_transaccion, string p_cod, string p_password)
        {
            var connection = p_transaccion.Connection;
            __PON_PASSWOR_B2B instance;

            try
            {
                instance = Funcion.Crear<__PON_PASSWOR_B2B>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.PON_PASSWOR_B2B");
            }

            try
            {
                instance(p_transaccion, p_cod, p_password);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.PON_PASSWOR_B2B");
            }
        }

        /// <summary>
        /// Returns a VARCHAR2(4000) string together with the usual info and error out messages;
        /// p_precio is an unsized NUMBER surfaced as decimal?.
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.VALIDAR_PRECIO")]
        [return: VARCHAR2(4000)]
        public delegate string __VALIDAR_PRECIO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [NUMBER] decimal? p_precio, [DATE] DateTime? p_fecha, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);

        /// <summary>
        /// Full overload: the caller decides how to treat p_mensaje_error, which is returned
        /// alongside the result string.
        /// </summary>
        public static string VALIDAR_PRECIO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod, string p_gaart_cod, decimal? p_precio, DateTime? p_fecha, out string p_mensaje_info, out string p_mensaje_error)
        {
            var connection = p_transaccion.Connection;
            __VALIDAR_PRECIO instance;

            try
            {
                instance = Funcion.Crear<__VALIDAR_PRECIO>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.VALIDAR_PRECIO");
            }

            try
            {
                return instance(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_precio, p_fecha, out p_mensaje_info, out p_mensaje_error);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.VALIDAR_PRECIO");
            }
        }

        /// <summary>
        /// Short overload that throws when the error message is non-empty and otherwise returns the
        /// string from the full overload.
        /// </summary>
        public static string VALIDAR_PRECIO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [NUMBER] decimal? p_precio, [DATE] DateTime? p_fecha, [VARCHAR2(4000)] out string p_mensaje_info)
        {
            string v_mensaje_error;
            string ret = VALIDAR_PRECIO(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_precio, p_fecha, out p_mensaje_info, out v_mensaje_error);
            if (!string.IsNullOrEmpty(v_mensaje_error))
                throw new SpyroException(v_mensaje_error, "BRARETEC_B2B_PKG.VALIDAR_PRECIO");

            return ret;
        }

        /// <summary>
        /// Extends VALIDAR_PRECIO with unit quantities and codes (p_c_unipr, p_gaunitip_pr,
        /// p_c_uni1, p_gaunitip_uni1) and p_monedas_cod; the first pair has the same types that
        /// DAME_UNIDAD_CANTIDAD_PR writes back through its ref parameters.
        /// </summary>
        [Nombre("BRARETEC_B2B_PKG.VALIDAR_PRECIO_UNIDAD")]
        [return: VARCHAR2(4000)]
        public delegate string __VALIDAR_PRECIO_UNIDAD(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [NUMBER] decimal? p_precio, [DATE] DateTime? p_fecha, [NUMBER] decimal? p_c_unipr, [VARCHAR2(4)] string p_gaunitip_pr, [NUMBER] decimal? p_c_uni1, [VARCHAR2(4)] string p_gaunitip_uni1, [VARCHAR2(4)] string p_monedas_cod, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);

        /// <summary>
        /// Full overload, forwarding all eleven input values and both out messages in declaration
        /// order.
        /// </summary>
        public static string VALIDAR_PRECIO_UNIDAD(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod, string p_gaart_cod, decimal? p_precio, DateTime? p_fecha, decimal? p_c_unipr, string p_gaunitip_pr, decimal? p_c_uni1, string p_gaunitip_uni1, string p_monedas_cod, out string p_mensaje_info, out string p_mensaje_error)
        {
            var connection = p_transaccion.Connection;
            __VALIDAR_PRECIO_UNIDAD instance;

            try
            {
                instance = Funcion.Crear<__VALIDAR_PRECIO_UNIDAD>(connection, null);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.VALIDAR_PRECIO_UNIDAD");
            }

            try
            {
                return instance(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_precio, p_fecha, p_c_unipr, p_gaunitip_pr, p_c_uni1, p_gaunitip_uni1, p_monedas_cod, out p_mensaje_info, out p_mensaje_error);
            }
            catch (Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_B2B_PKG.VALIDAR_PRECIO_UNIDAD");
            }
        }

        /// <summary>
        /// Short overload for callers that want only the result and p_mensaje_info.
        /// </summary>
        public static string VALIDAR_PRECIO_UNIDAD(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [NUMBER] decimal? p_precio, [DATE] DateTime? p_fecha, [NUMBER] decimal? p_c_unipr, [VARCHAR2(4)] string p_gaunitip_pr, [NUMBER] decimal? p_c_uni1, [VARCHAR2(4)] string p_gaunitip_uni1, [VARCHAR2(4)] string p_monedas_cod, [VARCHAR2(4000)] out string p_mensaje_info)
        {
            string v_mensaje_error;
            string ret = VALIDAR_PRECIO_UNIDAD(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_precio, p_fecha, p_c_unipr, p_gaunitip_pr, p_c_uni1, p_gaunitip_uni1, p_monedas_cod, out p_mensaje_info, out v_mensaje_error);
            // Same test as the other short overloads: an error of null or zero length lets ret
            // through, and any other text becomes the SpyroException message.
            if (!string.IsNullOrEmpty(v_mensaje_error))
                throw new SpyroException(v_mensaje_error, "BRARETEC_B2B_PKG.VALIDAR_PRECIO_UNIDAD");

            return ret;
        }
    }
}
