/*
 * Gives typed C# entry points to seven routines named under BRARETEC_GGXXXLIN_PKG. Each routine
 * has a delegate type whose Nombre attribute holds the package-qualified name and whose parameter
 * attributes declare VARCHAR2 or NUMBER sizes. Every public method reads the connection from the
 * caller's transaction and has Funcion.Crear build the matching delegate for that connection. It
 * then calls the delegate with the transaction and its own arguments in declaration order. A
 * failure in either step is rethrown as SpyroException with the original message and the routine
 * name. Nothing is cached: a fresh delegate is built on every call, and results return through
 * return values or out and ref parameters.
 */
namespace BRARETEC.B2B.Models {
    #region Packages
    
    /// <summary>
    /// BRARETEC_GGXXXLIN_PKG
    /// </summary>
    public static class Braretec_ggxxxlin_pkg
    {
        #region Metodos
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.ACTUALIZAR_VALORACION_LINEA
        /// </summary>
        public static void ACTUALIZAR_VALORACION_LINEA(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, System.Nullable<int> p_n_docum, System.Nullable<int> p_n_lin, System.Nullable<decimal> p_pr_precio, System.Nullable<decimal> p_dto_medio, string p_actualizar_pr_estrategico, string p_actualizar_pr_neto, string p_gestionar_traza, string p_opcion, out System.Nullable<decimal> p_codigo_resultado, out string p_mensaje_resultado, ref string p_traza_proceso)
        {
            // The connection comes from the transaction, and the transaction itself is passed to
            // the delegate below. A null transaction fails on this line with a
            // NullReferenceException. Because the line sits outside both try blocks, that
            // exception is not wrapped in SpyroException.
            System.Data.IDbConnection p_conexion = p_transaccion.Connection;
            __ACTUALIZAR_VALORACION_LINEA metodo;
            try {
                // Crear receives the delegate type, the connection and null. The delegate type's
                // Nombre attribute carries the routine name, and its parameter attributes carry
                // the declared database sizes.
                metodo = Funcion.Crear<__ACTUALIZAR_VALORACION_LINEA>(p_conexion, null);
            }
            catch(System.Exception exCrear) {
                // Only the message text and the routine name reach SpyroException. The caught
                // exception object is not passed along, so its type and stack trace are not part
                // of what the caller receives.
                throw new SpyroException(exCrear.Message, "BRARETEC_GGXXXLIN_PKG.ACTUALIZAR_VALORACION_LINEA");
            }
            try {
                // Arguments are passed by position, so their order must match the delegate
                // declaration exactly. The delegate declares p_n_docum as NUMBER(8) and p_n_lin as
                // NUMBER(4); read as precision, 9999 fits a line number and 10000 does not.
                // p_pr_precio is NUMBER(13,4), at most nine whole digits plus four decimals, for
                // example 123456789.1234. p_traza_proceso is ref, so the caller's trace text goes
                // in and whatever the routine leaves there comes back.
                metodo(p_transaccion,p_empgrupo_cod,p_emp_cod,p_tip_vc,p_tipo_docum,p_ggxxxtip_cod,p_n_docum,p_n_lin,p_pr_precio,p_dto_medio,p_actualizar_pr_estrategico,p_actualizar_pr_neto,p_gestionar_traza,p_opcion, out p_codigo_resultado, out p_mensaje_resultado, ref p_traza_proceso);
            }
            catch(System.Exception ex) {
                // Any failure while the routine runs is rethrown under the same routine name,
                // including errors the routine raises itself. Creation errors and call errors
                // therefore look alike to the caller, apart from their message.
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXLIN_PKG.ACTUALIZAR_VALORACION_LINEA");
            }
        }
        
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.CALCULAR_DESCRIP
        /// </summary>
        public static string CALCULAR_DESCRIP(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, System.Nullable<int> p_n_docum, System.Nullable<int> p_n_lin, string p_gaart_cod, string p_descrip, string p_gaunitip_uni1, string p_gaunitip_pr, string p_hist_sn, string p_opcion)
        {
            // CALCULAR_DESCRIP follows the same two steps: take the connection from the
            // transaction, build the delegate, and call it.
            System.Data.IDbConnection p_conexion = p_transaccion.Connection;
            __CALCULAR_DESCRIP metodo;
            try {
                metodo = Funcion.Crear<__CALCULAR_DESCRIP>(p_conexion, null);
            }
            catch(System.Exception exCrear) {
                // Creation failures are tagged with this routine's name so the caller can tell
                // which wrapper failed.
                throw new SpyroException(exCrear.Message, "BRARETEC_GGXXXLIN_PKG.CALCULAR_DESCRIP");
            }
            try {
                // The delegate declares the returned description as VARCHAR2(4000) and p_gaart_cod
                // as VARCHAR2(20). p_tip_vc and p_hist_sn are each VARCHAR2(1), a single
                // character.
                return metodo(p_transaccion,p_empgrupo_cod,p_emp_cod,p_tip_vc,p_tipo_docum,p_ggxxxtip_cod,p_n_docum,p_n_lin,p_gaart_cod,p_descrip,p_gaunitip_uni1,p_gaunitip_pr,p_hist_sn,p_opcion);
            }
            catch(System.Exception ex) {
                // Errors raised during the call are rethrown under the same name as creation
                // errors.
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXLIN_PKG.CALCULAR_DESCRIP");
            }
        }
        
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.CALCULAR_DESCRIP_V2
        /// </summary>
        public static string CALCULAR_DESCRIP_V2(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, System.Nullable<int> p_n_docum, System.Nullable<int> p_n_lin, System.Nullable<int> p_ggclipr_cod, string p_gaart_cod, string p_descrip, string p_gaunitip_uni1, string p_gaunitip_pr, string p_hist_sn, string p_opcion)
        {
            // CALCULAR_DESCRIP_V2 takes the same inputs as CALCULAR_DESCRIP plus p_ggclipr_cod.
            System.Data.IDbConnection p_conexion = p_transaccion.Connection;
            __CALCULAR_DESCRIP_V2 metodo;
            try {
                // A separate delegate type, __CALCULAR_DESCRIP_V2, is built here, so the two
                // description routines never share a delegate.
                metodo = Funcion.Crear<__CALCULAR_DESCRIP_V2>(p_conexion, null);
            }
            catch(System.Exception exCrear) {
                throw new SpyroException(exCrear.Message, "BRARETEC_GGXXXLIN_PKG.CALCULAR_DESCRIP_V2");
            }
            try {
                // p_ggclipr_cod (NUMBER(8)) sits between p_n_lin and p_gaart_cod. Because the call
                // is positional, swapping or dropping it would shift every later argument by one.
                return metodo(p_transaccion,p_empgrupo_cod,p_emp_cod,p_tip_vc,p_tipo_docum,p_ggxxxtip_cod,p_n_docum,p_n_lin,p_ggclipr_cod,p_gaart_cod,p_descrip,p_gaunitip_uni1,p_gaunitip_pr,p_hist_sn,p_opcion);
            }
            catch(System.Exception ex) {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXLIN_PKG.CALCULAR_DESCRIP_V2");
            }
        }
        
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.COLOR_PJ_MARGEN
        /// </summary>
        public static string COLOR_PJ_MARGEN(System.Data.IDbTransaction p_transaccion, System.Nullable<decimal> p_pj_margen, string p_opcion)
        {
            // COLOR_PJ_MARGEN receives no document or line keys. Its result depends only on the
            // margin value and the option passed in.
            System.Data.IDbConnection p_conexion = p_transaccion.Connection;
            __COLOR_PJ_MARGEN metodo;
            try {
                // The delegate declares p_pj_margen as NUMBER(14,4). That matches the p_pj_margen
                // output of DATOS_LINEA, so a value read there can be passed straight in.
                metodo = Funcion.Crear<__COLOR_PJ_MARGEN>(p_conexion, null);
            }
            catch(System.Exception exCrear) {
                throw new SpyroException(exCrear.Message, "BRARETEC_GGXXXLIN_PKG.COLOR_PJ_MARGEN");
            }
            try {
                // The result string is declared as VARCHAR2(4000).
                return metodo(p_transaccion,p_pj_margen,p_opcion);
            }
            catch(System.Exception ex) {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXLIN_PKG.COLOR_PJ_MARGEN");
            }
        }
        
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.DATOS_LINEA
        /// </summary>
        public static void DATOS_LINEA(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, System.Nullable<int> p_n_docum, System.Nullable<int> p_n_lin, string p_proceso, string p_opcion, out string p_gaart_cod, out string p_descrip, out System.Nullable<decimal> p_c_uni1, out string p_gaunitip_uni1, out System.Nullable<decimal> p_c_unipr, out string p_gaunitip_pr, out System.Nullable<decimal> p_pr_precio, out System.Nullable<decimal> p_dto_medio, out System.Nullable<decimal> p_i_netoext, out System.Nullable<decimal> p_i_cosmedio, out System.Nullable<decimal> p_pj_margen, out string p_hist_sn)
        {
            // DATOS_LINEA reads one document line, identified by the same key parameters used by
            // the other line routines.
            System.Data.IDbConnection p_conexion = p_transaccion.Connection;
            __DATOS_LINEA metodo;
            try {
                // Two of DATOS_LINEA's inputs are plain text: p_proceso and p_opcion, each
                // declared as VARCHAR2(4000).
                metodo = Funcion.Crear<__DATOS_LINEA>(p_conexion, null);
            }
            catch(System.Exception exCrear) {
                throw new SpyroException(exCrear.Message, "BRARETEC_GGXXXLIN_PKG.DATOS_LINEA");
            }
            try {
                // The call returns twelve out values. p_gaart_cod, p_descrip, p_gaunitip_uni1,
                // p_gaunitip_pr and p_hist_sn are declared with the same sizes as the matching
                // CALCULAR_DESCRIP inputs. p_pr_precio and p_dto_medio match the inputs of
                // ACTUALIZAR_VALORACION_LINEA, so values read here can be fed to those calls.
                metodo(p_transaccion,p_empgrupo_cod,p_emp_cod,p_tip_vc,p_tipo_docum,p_ggxxxtip_cod,p_n_docum,p_n_lin,p_proceso,p_opcion, out p_gaart_cod, out p_descrip, out p_c_uni1, out p_gaunitip_uni1, out p_c_unipr, out p_gaunitip_pr, out p_pr_precio, out p_dto_medio, out p_i_netoext, out p_i_cosmedio, out p_pj_margen, out p_hist_sn);
            }
            catch(System.Exception ex) {
                // When this exception is raised, the routine has reported an error, so the out
                // values are not meant to be used.
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXLIN_PKG.DATOS_LINEA");
            }
        }
        
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.PRECIOS_LINEA
        /// </summary>
        public static void PRECIOS_LINEA(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, System.Nullable<int> p_n_docum, System.Nullable<int> p_n_lin, string p_opcion, out System.Nullable<decimal> p_pr_medio, out System.Nullable<decimal> p_pr_compra, out System.Nullable<decimal> p_pr_coste, out System.Nullable<decimal> p_pr_estrategico, out System.Nullable<decimal> p_pr_margen, out System.Nullable<decimal> p_pr_minimo, out System.Nullable<decimal> p_pr_tarifa, out System.Nullable<decimal> p_pr_neto, out System.Nullable<decimal> p_pr_neto_doc, out System.Nullable<decimal> p_pr_coste_doc)
        {
            // PRECIOS_LINEA uses the same line key as DATOS_LINEA but no p_proceso argument.
            System.Data.IDbConnection p_conexion = p_transaccion.Connection;
            __PRECIOS_LINEA metodo;
            try {
                // The delegate built here declares all ten out prices as NUMBER(13,4).
                metodo = Funcion.Crear<__PRECIOS_LINEA>(p_conexion, null);
            }
            catch(System.Exception exCrear) {
                throw new SpyroException(exCrear.Message, "BRARETEC_GGXXXLIN_PKG.PRECIOS_LINEA");
            }
            try {
                // The ten prices come back in this fixed order: medio, compra, coste, estrategico,
                // margen, minimo, tarifa, neto, neto_doc and coste_doc. Reordering the out
                // arguments would silently swap prices of the same type, because the compiler
                // cannot tell them apart.
                metodo(p_transaccion,p_empgrupo_cod,p_emp_cod,p_tip_vc,p_tipo_docum,p_ggxxxtip_cod,p_n_docum,p_n_lin,p_opcion, out p_pr_medio, out p_pr_compra, out p_pr_coste, out p_pr_estrategico, out p_pr_margen, out p_pr_minimo, out p_pr_tarifa, out p_pr_neto, out p_pr_neto_doc, out p_pr_coste_doc);
            }
            catch(System.Exception ex) {
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXLIN_PKG.PRECIOS_LINEA");
            }
        }
        
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.RECALCULAR_PJ_MARGEN
        /// </summary>
        public static void RECALCULAR_PJ_MARGEN(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_tipo_docum, string p_ggxxxtip_cod, System.Nullable<int> p_n_docum, System.Nullable<int> p_n_lin, string p_gestionar_traza, string p_opcion, out System.Nullable<decimal> p_codigo_resultado, out string p_mensaje_resultado, ref string p_traza_proceso)
        {
            // RECALCULAR_PJ_MARGEN takes the same line key as ACTUALIZAR_VALORACION_LINEA, without
            // price or discount inputs.
            System.Data.IDbConnection p_conexion = p_transaccion.Connection;
            __RECALCULAR_PJ_MARGEN metodo;
            try {
                // The delegate is rebuilt on every call, just as in the other wrappers.
                metodo = Funcion.Crear<__RECALCULAR_PJ_MARGEN>(p_conexion, null);
            }
            catch(System.Exception exCrear) {
                throw new SpyroException(exCrear.Message, "BRARETEC_GGXXXLIN_PKG.RECALCULAR_PJ_MARGEN");
            }
            try {
                // Results come back the same way as in ACTUALIZAR_VALORACION_LINEA.
                // p_codigo_resultado (NUMBER) and p_mensaje_resultado are out values, and
                // p_traza_proceso is passed by ref so the trace text can be updated in place.
                metodo(p_transaccion,p_empgrupo_cod,p_emp_cod,p_tip_vc,p_tipo_docum,p_ggxxxtip_cod,p_n_docum,p_n_lin,p_gestionar_traza,p_opcion, out p_codigo_resultado, out p_mensaje_resultado, ref p_traza_proceso);
            }
            catch(System.Exception ex) {
                // Call errors are rethrown under this routine's name.
                throw new SpyroException(ex.Message, "BRARETEC_GGXXXLIN_PKG.RECALCULAR_PJ_MARGEN");
            }
        }
        #endregion
        #region Delegados
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.ACTUALIZAR_VALORACION_LINEA
        /// </summary>
        [Nombre("BRARETEC_GGXXXLIN_PKG.ACTUALIZAR_VALORACION_LINEA")]
        public delegate void __ACTUALIZAR_VALORACION_LINEA(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] System.Nullable<int> p_n_docum, [NUMBER(4)] System.Nullable<int> p_n_lin, [NUMBER(13,4)] System.Nullable<decimal> p_pr_precio, [NUMBER(14,5)] System.Nullable<decimal> p_dto_medio, [VARCHAR2(4000)] string p_actualizar_pr_estrategico, [VARCHAR2(4000)] string p_actualizar_pr_neto, [VARCHAR2(4000)] string p_gestionar_traza, [VARCHAR2(4000)] string p_opcion, [NUMBER] out System.Nullable<decimal> p_codigo_resultado, [VARCHAR2(4000)] out string p_mensaje_resultado, [VARCHAR2(4000)] ref string p_traza_proceso);
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.CALCULAR_DESCRIP
        /// </summary>
        [Nombre("BRARETEC_GGXXXLIN_PKG.CALCULAR_DESCRIP")]
        [return: VARCHAR2(4000)]
        public delegate string __CALCULAR_DESCRIP(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] System.Nullable<int> p_n_docum, [NUMBER(4)] System.Nullable<int> p_n_lin, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(4000)] string p_descrip, [VARCHAR2(4)] string p_gaunitip_uni1, [VARCHAR2(4)] string p_gaunitip_pr, [VARCHAR2(1)] string p_hist_sn, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.CALCULAR_DESCRIP_V2
        /// </summary>
        [Nombre("BRARETEC_GGXXXLIN_PKG.CALCULAR_DESCRIP_V2")]
        [return: VARCHAR2(4000)]
        public delegate string __CALCULAR_DESCRIP_V2(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] System.Nullable<int> p_n_docum, [NUMBER(4)] System.Nullable<int> p_n_lin, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(4000)] string p_descrip, [VARCHAR2(4)] string p_gaunitip_uni1, [VARCHAR2(4)] string p_gaunitip_pr, [VARCHAR2(1)] string p_hist_sn, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.COLOR_PJ_MARGEN
        /// </summary>
        [Nombre("BRARETEC_GGXXXLIN_PKG.COLOR_PJ_MARGEN")]
        [return: VARCHAR2(4000)]
        public delegate string __COLOR_PJ_MARGEN(System.Data.IDbTransaction p_transaccion, [NUMBER(14,4)] System.Nullable<decimal> p_pj_margen, [VARCHAR2(4000)] string p_opcion);
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.DATOS_LINEA
        /// </summary>
        [Nombre("BRARETEC_GGXXXLIN_PKG.DATOS_LINEA")]
        public delegate void __DATOS_LINEA(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] System.Nullable<int> p_n_docum, [NUMBER(4)] System.Nullable<int> p_n_lin, [VARCHAR2(4000)] string p_proceso, [VARCHAR2(4000)] string p_opcion, [VARCHAR2(20)] out string p_gaart_cod, [VARCHAR2(4000)] out string p_descrip, [NUMBER(13,4)] out System.Nullable<decimal> p_c_uni1, [VARCHAR2(4)] out string p_gaunitip_uni1, [NUMBER(13,4)] out System.Nullable<decimal> p_c_unipr, [VARCHAR2(4)] out string p_gaunitip_pr, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_precio, [NUMBER(14,5)] out System.Nullable<decimal> p_dto_medio, [NUMBER(14,2)] out System.Nullable<decimal> p_i_netoext, [NUMBER(16,4)] out System.Nullable<decimal> p_i_cosmedio, [NUMBER(14,4)] out System.Nullable<decimal> p_pj_margen, [VARCHAR2(1)] out string p_hist_sn);
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.PRECIOS_LINEA
        /// </summary>
        [Nombre("BRARETEC_GGXXXLIN_PKG.PRECIOS_LINEA")]
        public delegate void __PRECIOS_LINEA(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] System.Nullable<int> p_n_docum, [NUMBER(4)] System.Nullable<int> p_n_lin, [VARCHAR2(4000)] string p_opcion, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_medio, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_compra, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_coste, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_estrategico, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_margen, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_minimo, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_tarifa, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_neto, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_neto_doc, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_coste_doc);
        /// <summary>
        /// BRARETEC_GGXXXLIN_PKG.RECALCULAR_PJ_MARGEN
        /// </summary>
        [Nombre("BRARETEC_GGXXXLIN_PKG.RECALCULAR_PJ_MARGEN")]
        public delegate void __RECALCULAR_PJ_MARGEN(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4000)] string p_tipo_docum, [VARCHAR2(8)] string p_ggxxxtip_cod, [NUMBER(8)] System.Nullable<int> p_n_docum, [NUMBER(4)] System.Nullable<int> p_n_lin, [VARCHAR2(4000)] string p_gestionar_traza, [VARCHAR2(4000)] string p_opcion, [NUMBER] out System.Nullable<decimal> p_codigo_resultado, [VARCHAR2(4000)] out string p_mensaje_resultado, [VARCHAR2(4000)] ref string p_traza_proceso);
        #endregion
    }
    #endregion
}
