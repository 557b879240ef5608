/*
 * Exposes each routine of the database package BRARETEC_NE053_PKG as a pair of static methods that
 * run inside the caller's IDbTransaction. Each routine has a delegate type. Its Nombre attribute
 * carries the qualified routine name, and its parameter attributes declare the database type and
 * size of each argument. Each method asks Funcion.Crear for an instance of that delegate on the
 * transaction's connection and then invokes it. The full overload hands back the routine's message
 * outputs unchanged. The shorter overload calls the full one and turns a non-empty error message
 * into a SpyroException. Any failure leaves as a SpyroException tagged with the routine name.
 */
using System;
using System.Data;

namespace BRARETEC.B2B.Models
{
    #region Classes
    
    /// <summary>
    /// The class is static and has no fields, so calls do not depend on each other; the only shared
    /// context is the transaction the caller passes in, whose Connection every full overload reads.
    /// </summary>
    public static class Braretec_ne053_pkg
    {
		#region Delegates
		
		/// <summary>
		/// These delegate signatures are the contract with the database routines. The wrappers
		/// below pass arguments by position, so the parameter order, the out parameters and the
		/// type attributes must match the routine. NUMBER(13, 4) declares up to 13 digits with 4
		/// after the point, which leaves at most 9 before it, e.g. 123456789.1234; NUMBER(8) allows
		/// up to 8 digits, e.g. 99999999.
		/// </summary>
		[Nombre("BRARETEC_NE053_PKG.ACTUALIZA_COPIA_PRECIOS")]
		public delegate void __ACTUALIZA_COPIA_PRECIOS(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_usrnom_cod, [VARCHAR2(4000)] string p_id, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [NUMBER(8)] int? p_ggclipr_des, [DATE] DateTime? p_f_desde, [NUMBER(13, 4)] decimal? p_desde, [VARCHAR2(4000)] string p_copiar_sn, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);
		
		[Nombre("BRARETEC_NE053_PKG.ACTUALIZA_SU_REF")]
		public delegate void __ACTUALIZA_SU_REF(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(20)] string p_srefer, [VARCHAR2(2000)] string p_sdescrip, [VARCHAR2(1000)] string p_obser, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);
		
		[Nombre("BRARETEC_NE053_PKG.BORRA_COPIA_PRECIOS")]
		public delegate void __BORRA_COPIA_PRECIOS(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_usrnom_cod, [VARCHAR2(4000)] string p_id, [VARCHAR2(4000)] string p_criterio, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);
		
		/// <summary>
		/// The return attribute marks a function whose VARCHAR2(4000) result comes back as the
		/// delegate's string return. Only DAME_DESTINATARIOS_NOTIF, DIME_SI_MODIFICA_PRECIOS and
		/// SELECCIONADO_COPIA_PRECIOS are declared this way; every other delegate returns void.
		/// </summary>
		[Nombre("BRARETEC_NE053_PKG.DAME_DESTINATARIOS_NOTIF")]
		[return: VARCHAR2(4000)]
		public delegate string __DAME_DESTINATARIOS_NOTIF(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [NUMBER(8)] int? p_gvagente_cod, [VARCHAR2(4000)] out string p_mensaje_error);
		
		[Nombre("BRARETEC_NE053_PKG.DIME_SI_MODIFICA_PRECIOS")]
		[return: VARCHAR2(4000)]
		public delegate string __DIME_SI_MODIFICA_PRECIOS(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [NUMBER(8)] int? p_gvagente_cod, [VARCHAR2(4000)] out string p_mensaje_error);
		
		/// <summary>
		/// ELIMINAR_PRECIO, DAME_DESTINATARIOS_NOTIF, DIME_SI_MODIFICA_PRECIOS and
		/// GAART_HACER_PUBLICO have an error output but no info output, so their short overloads
		/// need no out parameter at all.
		/// </summary>
		[Nombre("BRARETEC_NE053_PKG.ELIMINAR_PRECIO")]
		public delegate void __ELIMINAR_PRECIO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [DATE] DateTime? p_f_desde, [DATE] DateTime? p_f_hasta, [NUMBER(13, 4)] decimal? p_desde, [NUMBER(13, 4)] decimal? p_precio, [VARCHAR2(4000)] out string p_mensaje_error);
		
		[Nombre("BRARETEC_NE053_PKG.ELIMINAR_PRECIO_OBSER")]
		public delegate void __ELIMINAR_PRECIO_OBSER(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [DATE] DateTime? p_f_desde, [DATE] DateTime? p_f_hasta, [NUMBER(13, 4)] decimal? p_desde, [NUMBER(13, 4)] decimal? p_precio, [VARCHAR2(1000)] string p_obser, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);
		
		[Nombre("BRARETEC_NE053_PKG.GAART_HACER_PUBLICO")]
		public delegate void __GAART_HACER_PUBLICO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(4000)] out string p_mensaje_error);
		
		[Nombre("BRARETEC_NE053_PKG.GRABA_COPIA_PRECIOS")]
		public delegate void __GRABA_COPIA_PRECIOS(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_usrnom_cod, [VARCHAR2(4000)] string p_id, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [NUMBER(8)] int? p_ggclipr_des, [VARCHAR2(1000)] string p_obser, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);
		
		[Nombre("BRARETEC_NE053_PKG.INSERTA_COPIA_PRECIOS")]
		public delegate void __INSERTA_COPIA_PRECIOS(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_usrnom_cod, [VARCHAR2(4000)] string p_id, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [NUMBER(8)] int? p_ggclipr_des, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);
		
		[Nombre("BRARETEC_NE053_PKG.INSERTA_PRECIO")]
		public delegate void __INSERTA_PRECIO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [DATE] DateTime? p_f_desde, [DATE] DateTime? p_f_hasta, [VARCHAR2(20)] string p_srefer, [VARCHAR2(2000)] string p_sdescrip, [NUMBER(13, 4)] decimal? p_desde, [NUMBER(13, 4)] decimal? p_precio, [VARCHAR2(1000)] string p_obser, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);
		
		[Nombre("BRARETEC_NE053_PKG.SELECCIONADO_COPIA_PRECIOS")]
		[return: VARCHAR2(4000)]
		public delegate string __SELECCIONADO_COPIA_PRECIOS(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_usrnom_cod, [VARCHAR2(4000)] string p_id, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [NUMBER(8)] int? p_ggclipr_des, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error);
		
		#endregion
		
		#region Functions
		/// <summary>
		/// This full overload returns both message outputs exactly as the routine set them and
		/// never inspects them. An error the routine reports through p_mensaje_error does not raise
		/// an exception here, so a caller using this form must check that output itself.
		/// </summary>
		public static void ACTUALIZA_COPIA_PRECIOS(IDbTransaction p_transaccion, string p_usrnom_cod, string p_id, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod, string p_gaart_cod, int? p_ggclipr_des, DateTime? p_f_desde, decimal? p_desde, string p_copiar_sn, out string p_mensaje_info, out string p_mensaje_error)
		{
			// This line sits outside both try blocks, so a null p_transaccion surfaces as a plain
			// NullReferenceException rather than a SpyroException.
			IDbConnection v_cnn = p_transaccion.Connection;
			__ACTUALIZA_COPIA_PRECIOS v_store;
			try {
				// A delegate is requested from Funcion.Crear on every call; nothing in this class
				// keeps it between calls.
				v_store = Funcion.Crear<__ACTUALIZA_COPIA_PRECIOS>(v_cnn);
			}catch(Exception e) {
				// Only the message text of the caught exception is carried into the
				// SpyroException, together with the routine name; the caught exception object
				// itself is not passed along.
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.ACTUALIZA_COPIA_PRECIOS");
			}
			// The invocation is kept separate from the creation step, so a delegate that could not
			// be built is never invoked. Both catches report the same routine name, so only the
			// message text tells a creation failure from a failed call.
			try {
				v_store(p_transaccion, p_usrnom_cod, p_id, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_ggclipr_des, p_f_desde, p_desde, p_copiar_sn, out p_mensaje_info, out p_mensaje_error);
			}catch(Exception e) {
				// Any exception raised during the call, whether it comes from the database or from
				// argument handling, is rewrapped in the same way as a creation failure.
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.ACTUALIZA_COPIA_PRECIOS");
			}
		}
		
		/// <summary>
		/// This short overload makes the same call but handles the error output itself. If the
		/// error is null or "", the info text is returned. Any other text becomes a SpyroException
		/// carrying that text as its message.
		/// </summary>
		public static void ACTUALIZA_COPIA_PRECIOS(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_usrnom_cod, [VARCHAR2(4000)] string p_id, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [NUMBER(8)] int? p_ggclipr_des, [DATE] DateTime? p_f_desde, [NUMBER(13, 4)] decimal? p_desde, [VARCHAR2(4000)] string p_copiar_sn, [VARCHAR2(4000)] out string p_mensaje_info)
		{
			string v_mensaje_info;
			string v_mensaje_error;
			ACTUALIZA_COPIA_PRECIOS(p_transaccion, p_usrnom_cod, p_id, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_ggclipr_des, p_f_desde, p_desde, p_copiar_sn, out v_mensaje_info, out v_mensaje_error);
			// string.IsNullOrEmpty treats null and "" alike, so a routine that leaves the error
			// output unset or blank counts as a success.
			if(!string.IsNullOrEmpty(v_mensaje_error)) throw new SpyroException(v_mensaje_error, "BRARETEC_NE053_PKG.ACTUALIZA_COPIA_PRECIOS");
			// The info output is assigned only after the error check, so info text produced
			// alongside an error is not returned when the exception is thrown.
			p_mensaje_info = v_mensaje_info;
		}
		
		/// <summary>
		/// ACTUALIZA_SU_REF has the same create-then-invoke shape. Its attributes declare p_srefer
		/// as VARCHAR2(20), p_sdescrip as VARCHAR2(2000) and p_obser as VARCHAR2(1000); this method
		/// itself checks none of these lengths.
		/// </summary>
		public static void ACTUALIZA_SU_REF(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod, string p_gaart_cod, string p_srefer, string p_sdescrip, string p_obser, out string p_mensaje_info, out string p_mensaje_error)
		{
			IDbConnection v_cnn = p_transaccion.Connection;
			__ACTUALIZA_SU_REF v_store;
			try {
				v_store = Funcion.Crear<__ACTUALIZA_SU_REF>(v_cnn);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.ACTUALIZA_SU_REF");
			}
			try {
				// Both outputs are set by this call and reach the caller untouched.
				v_store(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_srefer, p_sdescrip, p_obser, out p_mensaje_info, out p_mensaje_error);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.ACTUALIZA_SU_REF");
			}
		}
		
		/// <summary>
		/// This short overload throws when the error output has text and otherwise hands back only
		/// the info output.
		/// </summary>
		public static void ACTUALIZA_SU_REF(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(20)] string p_srefer, [VARCHAR2(2000)] string p_sdescrip, [VARCHAR2(1000)] string p_obser, [VARCHAR2(4000)] out string p_mensaje_info)
		{
			string v_mensaje_info;
			string v_mensaje_error;
			ACTUALIZA_SU_REF(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_srefer, p_sdescrip, p_obser, out v_mensaje_info, out v_mensaje_error);
			if(!string.IsNullOrEmpty(v_mensaje_error)) throw new SpyroException(v_mensaje_error, "BRARETEC_NE053_PKG.ACTUALIZA_SU_REF");
			p_mensaje_info = v_mensaje_info;
		}
		
		/// <summary>
		/// BORRA_COPIA_PRECIOS takes only p_usrnom_cod, p_id and p_criterio. It has none of the
		/// company, client or article arguments that the other COPIA_PRECIOS routines pass.
		/// </summary>
		public static void BORRA_COPIA_PRECIOS(IDbTransaction p_transaccion, string p_usrnom_cod, string p_id, string p_criterio, out string p_mensaje_info, out string p_mensaje_error)
		{
			IDbConnection v_cnn = p_transaccion.Connection;
			__BORRA_COPIA_PRECIOS v_store;
			try {
				v_store = Funcion.Crear<__BORRA_COPIA_PRECIOS>(v_cnn);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.BORRA_COPIA_PRECIOS");
			}
			try {
				// p_criterio and p_id are passed as given; their VARCHAR2(4000) limit is declared
				// on the delegate, not checked here.
				v_store(p_transaccion, p_usrnom_cod, p_id, p_criterio, out p_mensaje_info, out p_mensaje_error);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.BORRA_COPIA_PRECIOS");
			}
		}
		
		/// <summary>
		/// This short overload follows the same rule: a non-empty error throws, otherwise
		/// p_mensaje_info is assigned from the routine's info output.
		/// </summary>
		public static void BORRA_COPIA_PRECIOS(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_usrnom_cod, [VARCHAR2(4000)] string p_id, [VARCHAR2(4000)] string p_criterio, [VARCHAR2(4000)] out string p_mensaje_info)
		{
			string v_mensaje_info;
			string v_mensaje_error;
			BORRA_COPIA_PRECIOS(p_transaccion, p_usrnom_cod, p_id, p_criterio, out v_mensaje_info, out v_mensaje_error);
			if(!string.IsNullOrEmpty(v_mensaje_error)) throw new SpyroException(v_mensaje_error, "BRARETEC_NE053_PKG.BORRA_COPIA_PRECIOS");
			p_mensaje_info = v_mensaje_info;
		}
		
		/// <summary>
		/// DAME_DESTINATARIOS_NOTIF is a function. v_result is assigned only inside the second try,
		/// and both catches rethrow, so the return is reached only after a call that did not throw.
		/// </summary>
		public static string DAME_DESTINATARIOS_NOTIF(IDbTransaction p_transaccion, string p_empgrupo_cod, int? p_gvagente_cod, out string p_mensaje_error)
		{
			IDbConnection v_cnn = p_transaccion.Connection;
			__DAME_DESTINATARIOS_NOTIF v_store;
			string v_result;
			try {
				v_store = Funcion.Crear<__DAME_DESTINATARIOS_NOTIF>(v_cnn);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.DAME_DESTINATARIOS_NOTIF");
			}
			try {
				v_result = v_store(p_transaccion, p_empgrupo_cod, p_gvagente_cod, out p_mensaje_error);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.DAME_DESTINATARIOS_NOTIF");
			}
			// The string returned here can sit alongside a non-empty p_mensaje_error; this
			// overload does not decide which one the caller should trust.
			return v_result;
		}
		
		/// <summary>
		/// This short overload drops the error output. It returns the function's string only when
		/// the routine reported no error text.
		/// </summary>
		public static string DAME_DESTINATARIOS_NOTIF(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [NUMBER(8)] int? p_gvagente_cod)
		{
			string v_mensaje_error;
			string v_result = DAME_DESTINATARIOS_NOTIF(p_transaccion, p_empgrupo_cod, p_gvagente_cod, out v_mensaje_error);
			// With v_mensaje_error equal to "" or null the check passes and v_result is returned;
			// with any text the result is discarded and the exception is raised instead.
			if(!string.IsNullOrEmpty(v_mensaje_error)) throw new SpyroException(v_mensaje_error, "BRARETEC_NE053_PKG.DAME_DESTINATARIOS_NOTIF");
			return v_result;
		}
		
		/// <summary>
		/// DIME_SI_MODIFICA_PRECIOS takes the same two inputs as DAME_DESTINATARIOS_NOTIF,
		/// p_empgrupo_cod and p_gvagente_cod. Its string result is passed on unchanged, with no
		/// parsing or conversion here.
		/// </summary>
		public static string DIME_SI_MODIFICA_PRECIOS(IDbTransaction p_transaccion, string p_empgrupo_cod, int? p_gvagente_cod, out string p_mensaje_error)
		{
			IDbConnection v_cnn = p_transaccion.Connection;
			__DIME_SI_MODIFICA_PRECIOS v_store;
			string v_result;
			try {
				v_store = Funcion.Crear<__DIME_SI_MODIFICA_PRECIOS>(v_cnn);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.DIME_SI_MODIFICA_PRECIOS");
			}
			try {
				v_result = v_store(p_transaccion, p_empgrupo_cod, p_gvagente_cod, out p_mensaje_error);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.DIME_SI_MODIFICA_PRECIOS");
			}
			return v_result;
		}
		
		/// <summary>
		/// This short overload returns the routine's string only if no error text came back.
		/// </summary>
		public static string DIME_SI_MODIFICA_PRECIOS(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [NUMBER(8)] int? p_gvagente_cod)
		{
			string v_mensaje_error;
			string v_result = DIME_SI_MODIFICA_PRECIOS(p_transaccion, p_empgrupo_cod, p_gvagente_cod, out v_mensaje_error);
			if(!string.IsNullOrEmpty(v_mensaje_error)) throw new SpyroException(v_mensaje_error, "BRARETEC_NE053_PKG.DIME_SI_MODIFICA_PRECIOS");
			return v_result;
		}
		
		/// <summary>
		/// ELIMINAR_PRECIO has an error output only. The nullable DateTime and decimal arguments go
		/// to DATE and NUMBER(13, 4) parameters. A null value is passed on as it is; what the
		/// routine does with it is decided by the routine.
		/// </summary>
		public static void ELIMINAR_PRECIO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod, string p_gaart_cod, DateTime? p_f_desde, DateTime? p_f_hasta, decimal? p_desde, decimal? p_precio, out string p_mensaje_error)
		{
			IDbConnection v_cnn = p_transaccion.Connection;
			__ELIMINAR_PRECIO v_store;
			try {
				v_store = Funcion.Crear<__ELIMINAR_PRECIO>(v_cnn);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.ELIMINAR_PRECIO");
			}
			try {
				v_store(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_f_desde, p_f_hasta, p_desde, p_precio, out p_mensaje_error);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.ELIMINAR_PRECIO");
			}
		}
		
		/// <summary>
		/// This short overload has no out parameter. Returning normally is the only sign of
		/// success, and that happens when the error output is null or empty.
		/// </summary>
		public static void ELIMINAR_PRECIO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [DATE] DateTime? p_f_desde, [DATE] DateTime? p_f_hasta, [NUMBER(13, 4)] decimal? p_desde, [NUMBER(13, 4)] decimal? p_precio)
		{
			string v_mensaje_error;
			ELIMINAR_PRECIO(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_f_desde, p_f_hasta, p_desde, p_precio, out v_mensaje_error);
			if(!string.IsNullOrEmpty(v_mensaje_error)) throw new SpyroException(v_mensaje_error, "BRARETEC_NE053_PKG.ELIMINAR_PRECIO");
		}
		
		/// <summary>
		/// ELIMINAR_PRECIO_OBSER takes the same arguments as ELIMINAR_PRECIO plus p_obser, and it
		/// also returns an info output.
		/// </summary>
		public static void ELIMINAR_PRECIO_OBSER(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod, string p_gaart_cod, DateTime? p_f_desde, DateTime? p_f_hasta, decimal? p_desde, decimal? p_precio, string p_obser, out string p_mensaje_info, out string p_mensaje_error)
		{
			IDbConnection v_cnn = p_transaccion.Connection;
			__ELIMINAR_PRECIO_OBSER v_store;
			try {
				v_store = Funcion.Crear<__ELIMINAR_PRECIO_OBSER>(v_cnn);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.ELIMINAR_PRECIO_OBSER");
			}
			try {
				v_store(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_f_desde, p_f_hasta, p_desde, p_precio, p_obser, out p_mensaje_info, out p_mensaje_error);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.ELIMINAR_PRECIO_OBSER");
			}
		}
		
		/// <summary>
		/// This short overload throws on error text and otherwise passes back the info text.
		/// </summary>
		public static void ELIMINAR_PRECIO_OBSER(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [DATE] DateTime? p_f_desde, [DATE] DateTime? p_f_hasta, [NUMBER(13, 4)] decimal? p_desde, [NUMBER(13, 4)] decimal? p_precio, [VARCHAR2(1000)] string p_obser, [VARCHAR2(4000)] out string p_mensaje_info)
		{
			string v_mensaje_info;
			string v_mensaje_error;
			ELIMINAR_PRECIO_OBSER(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_f_desde, p_f_hasta, p_desde, p_precio, p_obser, out v_mensaje_info, out v_mensaje_error);
			if(!string.IsNullOrEmpty(v_mensaje_error)) throw new SpyroException(v_mensaje_error, "BRARETEC_NE053_PKG.ELIMINAR_PRECIO_OBSER");
			p_mensaje_info = v_mensaje_info;
		}
		
		/// <summary>
		/// GAART_HACER_PUBLICO has the smallest signature here: a company code and an article code
		/// in, an error message out.
		/// </summary>
		public static void GAART_HACER_PUBLICO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_gaart_cod, out string p_mensaje_error)
		{
			IDbConnection v_cnn = p_transaccion.Connection;
			__GAART_HACER_PUBLICO v_store;
			try {
				v_store = Funcion.Crear<__GAART_HACER_PUBLICO>(v_cnn);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.GAART_HACER_PUBLICO");
			}
			try {
				v_store(p_transaccion, p_empgrupo_cod, p_gaart_cod, out p_mensaje_error);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.GAART_HACER_PUBLICO");
			}
		}
		
		/// <summary>
		/// This short overload either returns normally or throws SpyroException with the routine's
		/// error text.
		/// </summary>
		public static void GAART_HACER_PUBLICO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(20)] string p_gaart_cod)
		{
			string v_mensaje_error;
			GAART_HACER_PUBLICO(p_transaccion, p_empgrupo_cod, p_gaart_cod, out v_mensaje_error);
			if(!string.IsNullOrEmpty(v_mensaje_error)) throw new SpyroException(v_mensaje_error, "BRARETEC_NE053_PKG.GAART_HACER_PUBLICO");
		}
		
		/// <summary>
		/// GRABA_COPIA_PRECIOS takes the same arguments as INSERTA_COPIA_PRECIOS plus p_obser.
		/// ACTUALIZA_COPIA_PRECIOS takes p_f_desde, p_desde and p_copiar_sn in that position
		/// instead.
		/// </summary>
		public static void GRABA_COPIA_PRECIOS(IDbTransaction p_transaccion, string p_usrnom_cod, string p_id, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod, string p_gaart_cod, int? p_ggclipr_des, string p_obser, out string p_mensaje_info, out string p_mensaje_error)
		{
			IDbConnection v_cnn = p_transaccion.Connection;
			__GRABA_COPIA_PRECIOS v_store;
			try {
				v_store = Funcion.Crear<__GRABA_COPIA_PRECIOS>(v_cnn);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.GRABA_COPIA_PRECIOS");
			}
			try {
				// The arguments must follow the delegate's order, with p_ggclipr_cod before
				// p_gaart_cod and p_ggclipr_des; both are int? and would still compile if swapped.
				v_store(p_transaccion, p_usrnom_cod, p_id, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_ggclipr_des, p_obser, out p_mensaje_info, out p_mensaje_error);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.GRABA_COPIA_PRECIOS");
			}
		}
		
		/// <summary>
		/// This short overload assigns p_mensaje_info only when the error output is null or empty.
		/// </summary>
		public static void GRABA_COPIA_PRECIOS(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_usrnom_cod, [VARCHAR2(4000)] string p_id, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [NUMBER(8)] int? p_ggclipr_des, [VARCHAR2(1000)] string p_obser, [VARCHAR2(4000)] out string p_mensaje_info)
		{
			string v_mensaje_info;
			string v_mensaje_error;
			GRABA_COPIA_PRECIOS(p_transaccion, p_usrnom_cod, p_id, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_ggclipr_des, p_obser, out v_mensaje_info, out v_mensaje_error);
			if(!string.IsNullOrEmpty(v_mensaje_error)) throw new SpyroException(v_mensaje_error, "BRARETEC_NE053_PKG.GRABA_COPIA_PRECIOS");
			p_mensaje_info = v_mensaje_info;
		}
		
		/// <summary>
		/// INSERTA_COPIA_PRECIOS uses the same create-then-invoke shape as the other COPIA_PRECIOS
		/// wrappers that share p_usrnom_cod and p_id.
		/// </summary>
		public static void INSERTA_COPIA_PRECIOS(IDbTransaction p_transaccion, string p_usrnom_cod, string p_id, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod, string p_gaart_cod, int? p_ggclipr_des, out string p_mensaje_info, out string p_mensaje_error)
		{
			IDbConnection v_cnn = p_transaccion.Connection;
			__INSERTA_COPIA_PRECIOS v_store;
			try {
				v_store = Funcion.Crear<__INSERTA_COPIA_PRECIOS>(v_cnn);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.INSERTA_COPIA_PRECIOS");
			}
			try {
				v_store(p_transaccion, p_usrnom_cod, p_id, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_ggclipr_des, out p_mensaje_info, out p_mensaje_error);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.INSERTA_COPIA_PRECIOS");
			}
		}
		
		/// <summary>
		/// A non-empty error output throws; otherwise the info output is returned.
		/// </summary>
		public static void INSERTA_COPIA_PRECIOS(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_usrnom_cod, [VARCHAR2(4000)] string p_id, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [NUMBER(8)] int? p_ggclipr_des, [VARCHAR2(4000)] out string p_mensaje_info)
		{
			string v_mensaje_info;
			string v_mensaje_error;
			INSERTA_COPIA_PRECIOS(p_transaccion, p_usrnom_cod, p_id, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_ggclipr_des, out v_mensaje_info, out v_mensaje_error);
			if(!string.IsNullOrEmpty(v_mensaje_error)) throw new SpyroException(v_mensaje_error, "BRARETEC_NE053_PKG.INSERTA_COPIA_PRECIOS");
			p_mensaje_info = v_mensaje_info;
		}
		
		/// <summary>
		/// INSERTA_PRECIO has the longest argument list. It passes the date range, p_srefer,
		/// p_sdescrip, the NUMBER(13, 4) values p_desde and p_precio, and p_obser, in the
		/// delegate's order.
		/// </summary>
		public static void INSERTA_PRECIO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod, string p_gaart_cod, DateTime? p_f_desde, DateTime? p_f_hasta, string p_srefer, string p_sdescrip, decimal? p_desde, decimal? p_precio, string p_obser, out string p_mensaje_info, out string p_mensaje_error)
		{
			IDbConnection v_cnn = p_transaccion.Connection;
			__INSERTA_PRECIO v_store;
			try {
				v_store = Funcion.Crear<__INSERTA_PRECIO>(v_cnn);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.INSERTA_PRECIO");
			}
			try {
				// p_f_desde and p_f_hasta are both DateTime?, as are p_desde and p_precio both
				// decimal?, so an accidental swap here would compile and go straight to the
				// routine.
				v_store(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_f_desde, p_f_hasta, p_srefer, p_sdescrip, p_desde, p_precio, p_obser, out p_mensaje_info, out p_mensaje_error);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.INSERTA_PRECIO");
			}
		}
		
		/// <summary>
		/// This short overload throws on error text and otherwise returns the info text from
		/// INSERTA_PRECIO.
		/// </summary>
		public static void INSERTA_PRECIO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [DATE] DateTime? p_f_desde, [DATE] DateTime? p_f_hasta, [VARCHAR2(20)] string p_srefer, [VARCHAR2(2000)] string p_sdescrip, [NUMBER(13, 4)] decimal? p_desde, [NUMBER(13, 4)] decimal? p_precio, [VARCHAR2(1000)] string p_obser, [VARCHAR2(4000)] out string p_mensaje_info)
		{
			string v_mensaje_info;
			string v_mensaje_error;
			INSERTA_PRECIO(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_gaart_cod, p_f_desde, p_f_hasta, p_srefer, p_sdescrip, p_desde, p_precio, p_obser, out v_mensaje_info, out v_mensaje_error);
			if(!string.IsNullOrEmpty(v_mensaje_error)) throw new SpyroException(v_mensaje_error, "BRARETEC_NE053_PKG.INSERTA_PRECIO");
			p_mensaje_info = v_mensaje_info;
		}
		
		/// <summary>
		/// SELECCIONADO_COPIA_PRECIOS is the only function here that has both message outputs as
		/// well as a string result, and it takes no p_gaart_cod. All three outputs reach the caller
		/// unchecked.
		/// </summary>
		public static string SELECCIONADO_COPIA_PRECIOS(IDbTransaction p_transaccion, string p_usrnom_cod, string p_id, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod, int? p_ggclipr_des, out string p_mensaje_info, out string p_mensaje_error)
		{
			IDbConnection v_cnn = p_transaccion.Connection;
			__SELECCIONADO_COPIA_PRECIOS v_store;
			string v_result;
			try {
				v_store = Funcion.Crear<__SELECCIONADO_COPIA_PRECIOS>(v_cnn);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.SELECCIONADO_COPIA_PRECIOS");
			}
			try {
				v_result = v_store(p_transaccion, p_usrnom_cod, p_id, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_ggclipr_des, out p_mensaje_info, out p_mensaje_error);
			}catch(Exception e) {
				throw new SpyroException(e.Message, "BRARETEC_NE053_PKG.SELECCIONADO_COPIA_PRECIOS");
			}
			return v_result;
		}
		
		/// <summary>
		/// This short overload checks the error first. Only then does it assign p_mensaje_info and
		/// return the function's string.
		/// </summary>
		public static string SELECCIONADO_COPIA_PRECIOS(IDbTransaction p_transaccion, [VARCHAR2(30)] string p_usrnom_cod, [VARCHAR2(4000)] string p_id, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [NUMBER(8)] int? p_ggclipr_des, [VARCHAR2(4000)] out string p_mensaje_info)
		{
			string v_mensaje_info;
			string v_mensaje_error;
			string v_result = SELECCIONADO_COPIA_PRECIOS(p_transaccion, p_usrnom_cod, p_id, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_ggclipr_des, out v_mensaje_info, out v_mensaje_error);
			// If the error output carries text, neither the result nor the info text reaches the
			// caller; only the exception does.
			if(!string.IsNullOrEmpty(v_mensaje_error)) throw new SpyroException(v_mensaje_error, "BRARETEC_NE053_PKG.SELECCIONADO_COPIA_PRECIOS");
			p_mensaje_info = v_mensaje_info;
			return v_result;
		}
		
		#endregion
		
    }
    
    #endregion
}
