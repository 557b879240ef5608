/*
 * Exposes static wrappers that each run one named routine through the caller's IDbTransaction and
 * hand back its return value or out parameters. Every wrapper takes the same two steps. First it
 * asks Funcion.Crear for an instance of the delegate type declared just above it, whose Nombre
 * attribute and VARCHAR2/NUMBER parameter attributes describe the call. Then it invokes that
 * delegate with the transaction, followed by its own arguments in the same order. A failure in
 * either step is rethrown as SpyroException carrying the original message and the qualified
 * routine name. Nothing here keeps state between calls or commits or rolls back the transaction,
 * and only the second VALIDAR overload adds logic of its own.
 */
using System;
using System.Data;

namespace BRARETEC.B2B.Models
{
    /// <summary>
    /// Holds no fields, so the wrappers can be called in any order by any code holding a
    /// transaction. Each wrapper is paired with a public nested delegate type whose name starts
    /// with two underscores. The pair must change together: the delegate's signature and attributes
    /// are what Funcion.Crear receives, while the wrapper only forwards arguments by position.
    /// </summary>
    public static class Braretec_ggxxxcab_pkg
    {
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.ACTIVADA_FUNC
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.ACTIVADA_FUNC")]
        [return: VARCHAR2(4000)]
        public delegate string __ACTIVADA_FUNC(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_func, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// Forwards p_func and p_opcion unchanged and returns the string result as is. No trimming,
        /// null check or length check against the declared VARCHAR2 sizes happens in this wrapper,
        /// so a null result reaches the caller as null.
        /// </summary>
        public static string ACTIVADA_FUNC(IDbTransaction p_transaccion, string p_func, string p_opcion)
        {
            // Connection is read outside both try blocks, so a null p_transaccion raises
            // NullReferenceException directly rather than a SpyroException; the same holds for
            // every wrapper in this class.
            IDbConnection conexion = p_transaccion.Connection;
            __ACTIVADA_FUNC datosMetodo;
            // Stays unassigned until the invocation succeeds; any failure leaves the method by
            // throwing, so it is never read without a value.
            string retorno;
            // Creación del método Spyro
            try
            {
                // Funcion.Crear is called afresh on every call with the connection and null. The
                // delegate it returns lives only in this local, so any reuse across calls would
                // have to come from Funcion itself.
                datosMetodo = Funcion.Crear<__ACTIVADA_FUNC>(conexion, null);
            }
            catch (Exception ex)
            {
                // Only ex.Message crosses into the new exception, so callers do not receive the
                // original exception type, inner exception or stack trace. The second argument
                // repeats the Nombre attribute text, and the two must be edited together.
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ACTIVADA_FUNC");
            }
            // Invocación a la función en BBDD
            try
            {
                // The transaction itself is the first delegate argument, not just its connection,
                // so the call runs inside whatever work the caller has already done in that
                // transaction.
                retorno = datosMetodo.Invoke(p_transaccion, p_func, p_opcion);
            }
            catch (Exception ex)
            {
                // An invocation failure is reported with the same routine name as a creation
                // failure, so the SpyroException alone does not tell the caller which of the two
                // steps failed.
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ACTIVADA_FUNC");
            }
            return retorno;

        }
        
        /// <summary>
        /// Procedimiento BRARETEC_GGXXXCAB_PKG.DATOS_CABECERA
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.DATOS_CABECERA")]
        public delegate void __DATOS_CABECERA(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] int? p_n_docum, [VARCHAR2(4000)] string p_proceso, [VARCHAR2(4000)] string p_opcion, [VARCHAR2(20)] out string p_rsocial_env, [VARCHAR2(6)] out string p_rsocdir_env, [VARCHAR2(4)] out string p_ggmenvio_cod, [VARCHAR2(40)] out string p_atte, [VARCHAR2(4)] out string p_cif_fob, [NUMBER(8)] out int? p_ggclipr_cod, [NUMBER(8)] out int? p_ggclipr_cen, [NUMBER(8)] out int? p_ggclipr_fac, [DATE] out DateTime? p_f_docum, [VARCHAR2(4)] out string p_gatariftip_cod, [VARCHAR2(4)] out string p_monedas_cod, [VARCHAR2(4)] out string p_ggestado_cod, [VARCHAR2(1)] out string p_hist_sn);
        /// <summary>
        /// Takes the six-value document key (p_empgrupo_cod, p_emp_cod, p_tip_vc, p_tipo_docum,
        /// p_ggxxxtip_cod, p_n_docum) plus p_proceso and p_opcion. It returns thirteen values
        /// through out parameters instead of a return value. C# requires each out parameter to be
        /// assigned on normal return, and here they all get their values from the delegate call; if
        /// that call throws, the method exits by exception.
        /// </summary>
        public static void DATOS_CABECERA(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, int? p_n_docum, string p_proceso, string p_opcion, out string p_rsocial_env, out string p_rsocdir_env, out string p_ggmenvio_cod, out string p_atte, out string p_cif_fob, out int? p_ggclipr_cod, out int? p_ggclipr_cen, out int? p_ggclipr_fac, out DateTime? p_f_docum, out string p_gatariftip_cod, out string p_monedas_cod, out string p_ggestado_cod, out string p_hist_sn)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __DATOS_CABECERA datosMetodo;
            // Creación del método Spyro
            try
            {
                // The delegate carries the sizes of these outputs, such as VARCHAR2(20) for
                // p_rsocial_env and NUMBER(8) for the three client numbers. The wrapper's
                // parameters carry no such attributes, so the delegate is the only place those
                // sizes are stated.
                datosMetodo = Funcion.Crear<__DATOS_CABECERA>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.DATOS_CABECERA");
            }
            // Invocación al procedimiento en BBDD
            try
            {
                // Arguments match by position. The out list must follow the exact order of
                // __DATOS_CABECERA: swapping two outs of the same type, such as p_ggclipr_cen and
                // p_ggclipr_fac, would still compile but fill the wrong variables.
                datosMetodo.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_tipo_docum, p_ggxxxtip_cod, p_n_docum, p_proceso, p_opcion, out p_rsocial_env, out p_rsocdir_env, out p_ggmenvio_cod, out p_atte, out p_cif_fob, out p_ggclipr_cod, out p_ggclipr_cen, out p_ggclipr_fac, out p_f_docum, out p_gatariftip_cod, out p_monedas_cod, out p_ggestado_cod, out p_hist_sn);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.DATOS_CABECERA");
            }
        }
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.ES_ALBARAN
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.ES_ALBARAN")]
        [return: VARCHAR2(4000)]
        public delegate string __ES_ALBARAN(IDbTransaction p_transaccion, [VARCHAR2(4000)] string p_tipo_docum);
        /// <summary>
        /// Like ES_OFERTA and ES_PEDIDO, takes only p_tipo_docum and returns the routine's VARCHAR2
        /// answer as a string. No conversion to bool is done, so callers compare the text
        /// themselves and must allow for null.
        /// </summary>
        public static string ES_ALBARAN(IDbTransaction p_transaccion, string p_tipo_docum)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __ES_ALBARAN datosMetodo;
            string retorno;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__ES_ALBARAN>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ES_ALBARAN");
            }
            // Invocación a la función en BBDD
            try
            {
                retorno = datosMetodo.Invoke(p_transaccion, p_tipo_docum);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ES_ALBARAN");
            }
            return retorno;

        }
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.ES_DIR_VALIDA
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.ES_DIR_VALIDA")]
        [return: VARCHAR2(4000)]
        public delegate string __ES_DIR_VALIDA(IDbTransaction p_transaccion, [VARCHAR2(4000)] string p_dir, [VARCHAR2(4)] string p_ggmenvio_cod, [VARCHAR2(4000)] string p_proceso, [VARCHAR2(4000)] string p_idiomas_cod, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// Forwards p_dir, p_ggmenvio_cod, p_proceso, p_idiomas_cod and p_opcion in that order and
        /// returns the string result. p_ggmenvio_cod is declared VARCHAR2(4) on the delegate, the
        /// same size as the p_ggmenvio_cod output of DATOS_CABECERA, so that value fits here
        /// unchanged.
        /// </summary>
        public static string ES_DIR_VALIDA(IDbTransaction p_transaccion, string p_dir, string p_ggmenvio_cod, string p_proceso, string p_idiomas_cod, string p_opcion)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __ES_DIR_VALIDA datosMetodo;
            string retorno;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__ES_DIR_VALIDA>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ES_DIR_VALIDA");
            }
            // Invocación a la función en BBDD
            try
            {
                // p_idiomas_cod comes after p_proceso, the same order as in ES_RSOCDIR_VALIDA.
                // Keeping the two lists aligned matters because every argument is a string, so a
                // swap would not be caught at compile time.
                retorno = datosMetodo.Invoke(p_transaccion, p_dir, p_ggmenvio_cod, p_proceso, p_idiomas_cod, p_opcion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ES_DIR_VALIDA");
            }
            return retorno;

        }
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.ES_OFERTA
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.ES_OFERTA")]
        [return: VARCHAR2(4000)]
        public delegate string __ES_OFERTA(IDbTransaction p_transaccion, [VARCHAR2(4000)] string p_tipo_docum);
        /// <summary>
        /// Same shape as ES_ALBARAN and ES_PEDIDO: one string in, one string out, and nothing in
        /// this class interprets the result.
        /// </summary>
        public static string ES_OFERTA(IDbTransaction p_transaccion, string p_tipo_docum)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __ES_OFERTA datosMetodo;
            string retorno;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__ES_OFERTA>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ES_OFERTA");
            }
            // Invocación a la función en BBDD
            try
            {
                retorno = datosMetodo.Invoke(p_transaccion, p_tipo_docum);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ES_OFERTA");
            }
            return retorno;

        }
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.ES_PEDIDO
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.ES_PEDIDO")]
        [return: VARCHAR2(4000)]
        public delegate string __ES_PEDIDO(IDbTransaction p_transaccion, [VARCHAR2(4000)] string p_tipo_docum);
        /// <summary>
        /// Differs from ES_ALBARAN and ES_OFERTA only in its delegate and the name in the exception
        /// text. Each of the three creates its own delegate, so asking all three about one document
        /// type costs three Funcion.Crear calls and three invocations.
        /// </summary>
        public static string ES_PEDIDO(IDbTransaction p_transaccion, string p_tipo_docum)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __ES_PEDIDO datosMetodo;
            string retorno;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__ES_PEDIDO>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ES_PEDIDO");
            }
            // Invocación a la función en BBDD
            try
            {
                retorno = datosMetodo.Invoke(p_transaccion, p_tipo_docum);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ES_PEDIDO");
            }
            return retorno;

        }
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.ES_RSOCDIR_VALIDA
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.ES_RSOCDIR_VALIDA")]
        [return: VARCHAR2(4000)]
        public delegate string __ES_RSOCDIR_VALIDA(IDbTransaction p_transaccion, [VARCHAR2(20)] string p_rsocial_cod, [VARCHAR2(6)] string p_rsocdir_cod, [VARCHAR2(4)] string p_ggmenvio_cod, [VARCHAR2(4000)] string p_proceso, [VARCHAR2(4000)] string p_idiomas_cod, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// Takes p_rsocial_cod (VARCHAR2(20)) and p_rsocdir_cod (VARCHAR2(6)), the same sizes as
        /// the p_rsocial_env and p_rsocdir_env outputs of DATOS_CABECERA. These are followed by the
        /// same four trailing strings as ES_DIR_VALIDA, and the answer is returned as raw text.
        /// </summary>
        public static string ES_RSOCDIR_VALIDA(IDbTransaction p_transaccion, string p_rsocial_cod, string p_rsocdir_cod, string p_ggmenvio_cod, string p_proceso, string p_idiomas_cod, string p_opcion)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __ES_RSOCDIR_VALIDA datosMetodo;
            string retorno;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__ES_RSOCDIR_VALIDA>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ES_RSOCDIR_VALIDA");
            }
            // Invocación a la función en BBDD
            try
            {
                retorno = datosMetodo.Invoke(p_transaccion, p_rsocial_cod, p_rsocdir_cod, p_ggmenvio_cod, p_proceso, p_idiomas_cod, p_opcion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ES_RSOCDIR_VALIDA");
            }
            return retorno;

        }
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.ES_VALIDO
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.ES_VALIDO")]
        [return: VARCHAR2(4000)]
        public delegate string __ES_VALIDO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] int? p_n_docum, [VARCHAR2(4000)] string p_proceso, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// Takes the same inputs in the same order as VALIDAR, but returns one string instead of
        /// separate info and error messages. It never throws because of that string's content; only
        /// a failure to create or invoke the delegate raises SpyroException.
        /// </summary>
        public static string ES_VALIDO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, int? p_n_docum, string p_proceso, string p_opcion)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __ES_VALIDO datosMetodo;
            string retorno;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__ES_VALIDO>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ES_VALIDO");
            }
            // Invocación a la función en BBDD
            try
            {
                retorno = datosMetodo.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_tipo_docum, p_ggxxxtip_cod, p_n_docum, p_proceso, p_opcion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.ES_VALIDO");
            }
            return retorno;

        }
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.GGCLIPR_XXX
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.GGCLIPR_XXX")]
        [return: NUMBER(8)]
        public delegate int? __GGCLIPR_XXX(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] int? p_n_docum, [VARCHAR2(4000)] string p_tipo_ggclipr, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// Returns int? mapped from NUMBER(8), so a null result comes back as null rather than
        /// zero. p_tipo_ggclipr sits where p_proceso sits in ES_VALIDO, USRNOM_RESP and VALIDAR, so
        /// a call copied from one of those must swap that argument.
        /// </summary>
        public static int? GGCLIPR_XXX(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, int? p_n_docum, string p_tipo_ggclipr, string p_opcion)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __GGCLIPR_XXX datosMetodo;
            // Nullable so the delegate's result passes through without conversion. For example, if
            // the delegate returns null, retorno is null, and reading retorno.Value in the caller
            // would throw InvalidOperationException.
            int? retorno;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__GGCLIPR_XXX>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.GGCLIPR_XXX");
            }
            // Invocación a la función en BBDD
            try
            {
                retorno = datosMetodo.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_tipo_docum, p_ggxxxtip_cod, p_n_docum, p_tipo_ggclipr, p_opcion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.GGCLIPR_XXX");
            }
            return retorno;

        }
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.GGESTADO_COD
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.GGESTADO_COD")]
        [return: VARCHAR2(4)]
        public delegate string __GGESTADO_COD(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] int? p_n_docum, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// Takes the document key and p_opcion, with no p_proceso. It returns a string declared
        /// VARCHAR2(4), the same size as the p_ggestado_cod output of DATOS_CABECERA.
        /// </summary>
        public static string GGESTADO_COD(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, int? p_n_docum, string p_opcion)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __GGESTADO_COD datosMetodo;
            string retorno;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__GGESTADO_COD>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.GGESTADO_COD");
            }
            // Invocación a la función en BBDD
            try
            {
                retorno = datosMetodo.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_tipo_docum, p_ggxxxtip_cod, p_n_docum, p_opcion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.GGESTADO_COD");
            }
            return retorno;

        }
        
        /// <summary>
        /// Procedimiento BRARETEC_GGXXXCAB_PKG.GGXXXCAB_RECALCULAR
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.GGXXXCAB_RECALCULAR")]
        public delegate void __GGXXXCAB_RECALCULAR(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] int? p_n_docum, [NUMBER(4)] int? p_n_lin, [VARCHAR2(4000)] string p_tipo_recalculo, [VARCHAR2(4000)] string p_gestionar_traza, [VARCHAR2(4000)] string p_opcion, [NUMBER] out decimal? p_codigo_resultado, [VARCHAR2(4000)] out string p_mensaje_resultado, [VARCHAR2(4000)] ref string p_traza_proceso);
        /// <summary>
        /// Adds a line number p_n_lin (NUMBER(4)) and three strings to the document key. It reports
        /// its outcome through p_codigo_resultado and p_mensaje_resultado rather than a return
        /// value. This wrapper never reads those two outputs, so whatever code comes back, it does
        /// not throw because of it; acting on them is left to the caller.
        /// </summary>
        public static void GGXXXCAB_RECALCULAR(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, int? p_n_docum, int? p_n_lin, string p_tipo_recalculo, string p_gestionar_traza, string p_opcion, out decimal? p_codigo_resultado, out string p_mensaje_resultado, ref string p_traza_proceso)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __GGXXXCAB_RECALCULAR datosMetodo;
            try
            {
                datosMetodo = Funcion.Crear<__GGXXXCAB_RECALCULAR>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.GGXXXCAB_RECALCULAR");
            }
            // Invocación al procedimiento en BBDD
            try
            {
                // p_traza_proceso is passed by ref, so the caller's value goes in and the variable
                // afterwards holds whatever the delegate leaves there. C# requires the caller to
                // assign it before the call, unlike the two out parameters.
                datosMetodo.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_tipo_docum, p_ggxxxtip_cod, p_n_docum, p_n_lin, p_tipo_recalculo, p_gestionar_traza, p_opcion, out p_codigo_resultado, out p_mensaje_resultado, ref p_traza_proceso);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.GGXXXCAB_RECALCULAR");
            }
        }
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.NORMALIZAR_TIPO_DOCUM
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.NORMALIZAR_TIPO_DOCUM")]
        [return: VARCHAR2(4000)]
        public delegate string __NORMALIZAR_TIPO_DOCUM(IDbTransaction p_transaccion, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// Returns the routine's text for p_tipo_docum and p_opcion. ES_ALBARAN, ES_OFERTA and
        /// ES_PEDIDO take the same VARCHAR2(4000) p_tipo_docum, so this result can be passed to
        /// them directly, though nothing here chains those calls.
        /// </summary>
        public static string NORMALIZAR_TIPO_DOCUM(IDbTransaction p_transaccion, string p_tipo_docum, string p_opcion)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __NORMALIZAR_TIPO_DOCUM datosMetodo;
            string retorno;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__NORMALIZAR_TIPO_DOCUM>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.NORMALIZAR_TIPO_DOCUM");
            }
            // Invocación a la función en BBDD
            try
            {
                retorno = datosMetodo.Invoke(p_transaccion, p_tipo_docum, p_opcion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.NORMALIZAR_TIPO_DOCUM");
            }
            return retorno;

        }
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.RSOCDIR_DIR
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.RSOCDIR_DIR")]
        [return: VARCHAR2(4000)]
        public delegate string __RSOCDIR_DIR(IDbTransaction p_transaccion, [VARCHAR2(20)] string p_rsocial_cod, [VARCHAR2(6)] string p_rsocdir_cod, [VARCHAR2(4000)] string p_proceso, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// Takes the same p_rsocial_cod and p_rsocdir_cod pair as ES_RSOCDIR_VALIDA and
        /// RSOCDIR_PAIS, plus p_proceso and p_opcion, and returns the string result unchanged.
        /// </summary>
        public static string RSOCDIR_DIR(IDbTransaction p_transaccion, string p_rsocial_cod, string p_rsocdir_cod, string p_proceso, string p_opcion)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __RSOCDIR_DIR datosMetodo;
            string retorno;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__RSOCDIR_DIR>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.RSOCDIR_DIR");
            }
            // Invocación a la función en BBDD
            try
            {
                retorno = datosMetodo.Invoke(p_transaccion, p_rsocial_cod, p_rsocdir_cod, p_proceso, p_opcion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.RSOCDIR_DIR");
            }
            return retorno;

        }
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.RSOCDIR_PAIS
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.RSOCDIR_PAIS")]
        [return: VARCHAR2(4)]
        public delegate string __RSOCDIR_PAIS(IDbTransaction p_transaccion, [VARCHAR2(20)] string p_rsocial_cod, [VARCHAR2(6)] string p_rsocdir_cod, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// Takes the same pair as RSOCDIR_DIR, but without p_proceso. Its result is declared
        /// VARCHAR2(4) instead of VARCHAR2(4000), though no length is checked in this wrapper.
        /// </summary>
        public static string RSOCDIR_PAIS(IDbTransaction p_transaccion, string p_rsocial_cod, string p_rsocdir_cod, string p_opcion)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __RSOCDIR_PAIS datosMetodo;
            string retorno;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__RSOCDIR_PAIS>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.RSOCDIR_PAIS");
            }
            // Invocación a la función en BBDD
            try
            {
                retorno = datosMetodo.Invoke(p_transaccion, p_rsocial_cod, p_rsocdir_cod, p_opcion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.RSOCDIR_PAIS");
            }
            return retorno;

        }
        
        /// <summary>
        /// Función BRARETEC_GGXXXCAB_PKG.USRNOM_RESP
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.USRNOM_RESP")]
        [return: VARCHAR2(30)]
        public delegate string __USRNOM_RESP(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] int? p_n_docum, [VARCHAR2(4000)] string p_proceso, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// Takes the same eight inputs in the same order as ES_VALIDO and returns a string declared
        /// VARCHAR2(30); a null from the delegate is returned as null.
        /// </summary>
        public static string USRNOM_RESP(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, int? p_n_docum, string p_proceso, string p_opcion)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __USRNOM_RESP datosMetodo;
            string retorno;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__USRNOM_RESP>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.USRNOM_RESP");
            }
            // Invocación a la función en BBDD
            try
            {
                retorno = datosMetodo.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_tipo_docum, p_ggxxxtip_cod, p_n_docum, p_proceso, p_opcion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.USRNOM_RESP");
            }
            return retorno;

        }
        
        /// <summary>
        /// Procedimiento BRARETEC_GGXXXCAB_PKG.VALIDAR
        /// </summary>
        /// <param name="p_transaccion">Parametro transaccion del tipo IDbTransaction</param>
        [Nombre("BRARETEC_GGXXXCAB_PKG.VALIDAR")]
        public delegate void __VALIDAR(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] int? p_n_docum, [VARCHAR2(4000)] string p_proceso, [VARCHAR2(4000)] string p_opcion, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);

        /// <summary>
        /// Returns both messages through out parameters and does not inspect them, so a non-empty
        /// p_mensaje_error still lets this method return normally. Callers who want an exception
        /// for that case use the overload below. Overload resolution tells the two apart by this
        /// method's extra trailing out parameter.
        /// </summary>
        public static void VALIDAR(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, int? p_n_docum, string p_proceso, string p_opcion, out string p_mensaje_info, out string p_mensaje_error)
        {
            IDbConnection conexion = p_transaccion.Connection;
            __VALIDAR datosMetodo;
            // Creación del método Spyro
            try
            {
                datosMetodo = Funcion.Crear<__VALIDAR>(conexion, null);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.VALIDAR");
            }
            // Invocación al procedimiento en BBDD
            try
            {
                datosMetodo.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_tipo_docum, p_ggxxxtip_cod, p_n_docum, p_proceso, p_opcion, out p_mensaje_info, out p_mensaje_error);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXCAB_PKG.VALIDAR");
            }
        }

        /// <summary>
        /// Calls the full VALIDAR, then turns any error text into a SpyroException with that text
        /// as its message. For example, an error of null or "" returns normally with p_mensaje_info
        /// set, while an error of "X" throws with message "X". Failures inside the inner call
        /// surface unchanged as the SpyroException it already throws.
        /// </summary>
        public static void VALIDAR(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] int? p_n_docum, [VARCHAR2(4000)] string p_proceso, [VARCHAR2(4000)] string p_opcion, [VARCHAR2(4000)] out string p_mensaje_info)
        {
            // Local only: the error text never leaves this overload except as the message of the
            // exception it decides to throw.
            string p_mensaje_error;
            VALIDAR(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_tipo_docum, p_ggxxxtip_cod, p_n_docum, p_proceso, p_opcion, out p_mensaje_info, out p_mensaje_error);
            // IsNullOrEmpty treats null and "" alike, but a string of only spaces counts as an
            // error and throws. By then p_mensaje_info has already been written through its out
            // reference by the inner call.
            if (!String.IsNullOrEmpty(p_mensaje_error))
                throw new SpyroException(p_mensaje_error,"BRARETEC_GGXXXCAB_PKG.VALIDAR");

        }

    }
}
