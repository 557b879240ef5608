/*
 * Wraps routines of one database package as static C# methods that all take the caller's
 * IDbTransaction. Each public method reads the connection from that transaction, has Funcion.Crear
 * build an instance of the matching nested delegate type for that connection, and invokes it with
 * the transaction followed by the method's own arguments. Each delegate carries a Nombre attribute
 * with the package-qualified routine name, and per-parameter attributes with VARCHAR2, NUMBER and
 * DATE types and sizes. Any failure in either step is rethrown as the wrapping exception with the
 * same package-qualified label. No state is shared between calls, so the methods can be called in
 * any order.
 */
#pragma warning disable 1591

namespace BRARETEC.B2B.Models
{
	using System;
	using System.Data;
	
	
	/// <summary>
	/// Static class with no fields. Every wrapper pairs with a public delegate type declared right
	/// after it, and the wrapper passes that delegate type to Funcion.Crear as its type argument.
	/// To add another routine, copy one wrapper and delegate pair and keep the label strings, the
	/// Nombre value and the parameter order in step.
	/// </summary>
	public static class Braretec_b2b_ped_pkg
	{
		
		/// <param name="p_dispo_c_uni1">NUMBER (Output)</param>
		public static void B2B_GGPEDLIN_CALC_DISPO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, Nullable<int> p_n_pedido, Nullable<int> p_n_lin, string p_gaart_cod, string p_gaalmnom_cod, Nullable<decimal> p_c_uni1, string p_gaunitip_uni1, Nullable<System.DateTime> p_f_entrprev, string p_hist_sn, out Nullable<decimal> p_dispo_c_uni1, out Nullable<System.DateTime> p_dispo_f_dispo, out string p_msg_info)
		{
			// The connection is read before either try block, so a null transaction throws
			// NullReferenceException directly to the caller instead of being wrapped. Every
			// wrapper in this class follows this same order.
			var cnn = p_transaccion.Connection;
			// The variable is declared outside the first try so that the delegate assigned there
			// is still in scope in the second try.
			__B2B_GGPEDLIN_CALC_DISPO proc;
			// If building the delegate fails, only the original message is copied into the wrapper
			// exception, together with the qualified routine name. The original exception type and
			// stack trace are not attached, because ex is not passed as an inner exception.
			try
			{ proc = Funcion.Crear<__B2B_GGPEDLIN_CALC_DISPO>(cnn, null); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.B2B_GGPEDLIN_CALC_DISPO"); }
			// The three out parameters are filled only by this Invoke call. If it throws, the
			// caller gets the wrapper exception and never sees those values. Both catch blocks use
			// the same label, so a creation failure and an invocation failure can be told apart
			// only by their message text.
			try
			{ proc.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_n_lin, p_gaart_cod, p_gaalmnom_cod, p_c_uni1, p_gaunitip_uni1, p_f_entrprev, p_hist_sn, out p_dispo_c_uni1, out p_dispo_f_dispo, out p_msg_info); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.B2B_GGPEDLIN_CALC_DISPO"); }
		}
		
		
		/// <summary>
		/// The attributes give the database-side shapes. For example, NUMBER(13, 4) holds up to 9
		/// integer digits and 4 decimals, so 123456789.1234 fits but 1234567890 does not. NUMBER(8)
		/// tops out at 99,999,999, which fits in int, and NUMBER(4) allows line numbers up to 9999.
		/// The VARCHAR2 sizes cap the codes, so p_empgrupo_cod and p_emp_cod take at most 4
		/// characters and p_gaart_cod at most 20.
		/// </summary>
		[Nombre("BRARETEC_B2B_PED_PKG.B2B_GGPEDLIN_CALC_DISPO")]
		public delegate void __B2B_GGPEDLIN_CALC_DISPO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] Nullable<int> p_n_pedido, [NUMBER(4)] Nullable<int> p_n_lin, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(6)] string p_gaalmnom_cod, [NUMBER(13, 4)] Nullable<decimal> p_c_uni1, [VARCHAR2(4)] string p_gaunitip_uni1, [DATE] Nullable<System.DateTime> p_f_entrprev, [VARCHAR2(1)] string p_hist_sn, [NUMBER(13, 4)] out Nullable<decimal> p_dispo_c_uni1, [DATE] out Nullable<System.DateTime> p_dispo_f_dispo, [VARCHAR2(4000)] out string p_msg_info);
		
		/// <summary>
		/// Returns whatever Invoke returns, unchanged. The result is nullable, so callers must
		/// handle a missing date. This method and the next, along with the three PEDIDO_ string
		/// wrappers, take the same six arguments after the transaction, ending in p_opcion.
		/// </summary>
		public static Nullable<System.DateTime> F_ENTRPREV(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, Nullable<int> p_n_pedido, string p_opcion)
		{
			var cnn = p_transaccion.Connection;
			__F_ENTRPREV proc;
			try
			{ proc = Funcion.Crear<__F_ENTRPREV>(cnn, null); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.F_ENTRPREV"); }
			try
			{ return proc.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_opcion); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.F_ENTRPREV"); }
		}
		
		
		/// <summary>
		/// The return attribute marks the result as a DATE, which maps to the nullable DateTime
		/// return type.
		/// </summary>
		[Nombre("BRARETEC_B2B_PED_PKG.F_ENTRPREV")]
		[return: DATE]
		public delegate Nullable<System.DateTime> __F_ENTRPREV(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] Nullable<int> p_n_pedido, [VARCHAR2(4000)] string p_opcion);
		
		/// <summary>
		/// Same pattern as F_ENTRPREV, but the result is a nullable int.
		/// </summary>
		public static Nullable<int> GVAGENTE_COD(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, Nullable<int> p_n_pedido, string p_opcion)
		{
			var cnn = p_transaccion.Connection;
			__GVAGENTE_COD proc;
			try
			{ proc = Funcion.Crear<__GVAGENTE_COD>(cnn, null); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.GVAGENTE_COD"); }
			try
			{ return proc.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_opcion); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.GVAGENTE_COD"); }
		}
		
		
		/// <summary>
		/// A NUMBER(8) return always fits in int, since its largest value is 99,999,999.
		/// </summary>
		[Nombre("BRARETEC_B2B_PED_PKG.GVAGENTE_COD")]
		[return: NUMBER(8)]
		public delegate Nullable<int> __GVAGENTE_COD(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] Nullable<int> p_n_pedido, [VARCHAR2(4000)] string p_opcion);
		
		/// <summary>
		/// Its p_gvagente_cod is the same nullable NUMBER(8) type that GVAGENTE_COD returns, so
		/// that result can be passed straight in. p_ggclipr_prov has the same type as the result of
		/// GVAGENTE_GGCLIPR_PROV.
		/// </summary>
		public static Nullable<decimal> GVAGENTE_DIAS_MOD(IDbTransaction p_transaccion, string p_empgrupo_cod, Nullable<int> p_gvagente_cod, Nullable<int> p_ggclipr_prov, string p_opcion)
		{
			var cnn = p_transaccion.Connection;
			__GVAGENTE_DIAS_MOD proc;
			try
			{ proc = Funcion.Crear<__GVAGENTE_DIAS_MOD>(cnn, null); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.GVAGENTE_DIAS_MOD"); }
			try
			{ return proc.Invoke(p_transaccion, p_empgrupo_cod, p_gvagente_cod, p_ggclipr_prov, p_opcion); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.GVAGENTE_DIAS_MOD"); }
		}
		
		
		/// <summary>
		/// The return is an unscaled NUMBER, so it is surfaced as a nullable decimal rather than an
		/// int, and callers should not assume it is whole.
		/// </summary>
		[Nombre("BRARETEC_B2B_PED_PKG.GVAGENTE_DIAS_MOD")]
		[return: NUMBER]
		public delegate Nullable<decimal> __GVAGENTE_DIAS_MOD(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [NUMBER(8)] Nullable<int> p_gvagente_cod, [NUMBER(8)] Nullable<int> p_ggclipr_prov, [VARCHAR2(4000)] string p_opcion);
		
		/// <summary>
		/// Takes only the group code, the p_gvagente_cod value and p_opcion, and returns a nullable
		/// NUMBER(8) as an int.
		/// </summary>
		public static Nullable<int> GVAGENTE_GGCLIPR_PROV(IDbTransaction p_transaccion, string p_empgrupo_cod, Nullable<int> p_gvagente_cod, string p_opcion)
		{
			var cnn = p_transaccion.Connection;
			__GVAGENTE_GGCLIPR_PROV proc;
			try
			{ proc = Funcion.Crear<__GVAGENTE_GGCLIPR_PROV>(cnn, null); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.GVAGENTE_GGCLIPR_PROV"); }
			try
			{ return proc.Invoke(p_transaccion, p_empgrupo_cod, p_gvagente_cod, p_opcion); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.GVAGENTE_GGCLIPR_PROV"); }
		}
		
		
		[Nombre("BRARETEC_B2B_PED_PKG.GVAGENTE_GGCLIPR_PROV")]
		[return: NUMBER(8)]
		public delegate Nullable<int> __GVAGENTE_GGCLIPR_PROV(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [NUMBER(8)] Nullable<int> p_gvagente_cod, [VARCHAR2(4000)] string p_opcion);
		
		/// <summary>
		/// Keyed by group, company, p_tip_vc, p_ggclipr_cod and a starting DATE in p_f_ped_desde.
		/// It returns an unscaled NUMBER as a nullable decimal.
		/// </summary>
		public static Nullable<decimal> OBTENER_N_PEDIDOS_FEC_GGCLIPR(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, Nullable<int> p_ggclipr_cod, Nullable<System.DateTime> p_f_ped_desde, string p_opcion)
		{
			var cnn = p_transaccion.Connection;
			__OBTENER_N_PEDIDOS_FEC_GGCLIPR proc;
			try
			{ proc = Funcion.Crear<__OBTENER_N_PEDIDOS_FEC_GGCLIPR>(cnn, null); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.OBTENER_N_PEDIDOS_FEC_GGCLIPR"); }
			try
			{ return proc.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_f_ped_desde, p_opcion); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.OBTENER_N_PEDIDOS_FEC_GGCLIPR"); }
		}
		
		
		[Nombre("BRARETEC_B2B_PED_PKG.OBTENER_N_PEDIDOS_FEC_GGCLIPR")]
		[return: NUMBER]
		public delegate Nullable<decimal> __OBTENER_N_PEDIDOS_FEC_GGCLIPR(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] Nullable<int> p_ggclipr_cod, [DATE] Nullable<System.DateTime> p_f_ped_desde, [VARCHAR2(4000)] string p_opcion);
		/// <summary>
		/// This method and the next two share one signature and return a VARCHAR2(4000) string. The
		/// string comes back exactly as Invoke returns it, with no parsing or checking here, so its
		/// meaning is up to the caller.
		/// </summary>
		public static string PEDIDO_B2B_ENTREGADO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, Nullable<int> p_n_pedido, string p_opcion)
		{
			var cnn = p_transaccion.Connection;
			__PEDIDO_B2B_ENTREGADO proc;
			try
			{ proc = Funcion.Crear<__PEDIDO_B2B_ENTREGADO>(cnn, null); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.PEDIDO_B2B_ENTREGADO"); }
			try
			{ return proc.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_opcion); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.PEDIDO_B2B_ENTREGADO"); }
		}
		
		
		[Nombre("BRARETEC_B2B_PED_PKG.PEDIDO_B2B_ENTREGADO")]
		[return: VARCHAR2(4000)]
		public delegate string __PEDIDO_B2B_ENTREGADO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] Nullable<int> p_n_pedido, [VARCHAR2(4000)] string p_opcion);
		public static string PEDIDO_B2B_EN_PREPARACION(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, Nullable<int> p_n_pedido, string p_opcion)
		{
			var cnn = p_transaccion.Connection;
			__PEDIDO_B2B_EN_PREPARACION proc;
			try
			{ proc = Funcion.Crear<__PEDIDO_B2B_EN_PREPARACION>(cnn, null); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.PEDIDO_B2B_EN_PREPARACION"); }
			try
			{ return proc.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_opcion); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.PEDIDO_B2B_EN_PREPARACION"); }
		}
		
		
		[Nombre("BRARETEC_B2B_PED_PKG.PEDIDO_B2B_EN_PREPARACION")]
		[return: VARCHAR2(4000)]
		public delegate string __PEDIDO_B2B_EN_PREPARACION(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] Nullable<int> p_n_pedido, [VARCHAR2(4000)] string p_opcion);
		public static string PEDIDO_B2B_FUERA_PLAZO_MOD(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, Nullable<int> p_n_pedido, string p_opcion)
		{
			var cnn = p_transaccion.Connection;
			__PEDIDO_B2B_FUERA_PLAZO_MOD proc;
			try
			{ proc = Funcion.Crear<__PEDIDO_B2B_FUERA_PLAZO_MOD>(cnn, null); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.PEDIDO_B2B_FUERA_PLAZO_MOD"); }
			try
			{ return proc.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_opcion); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.PEDIDO_B2B_FUERA_PLAZO_MOD"); }
		}
		
		
		[Nombre("BRARETEC_B2B_PED_PKG.PEDIDO_B2B_FUERA_PLAZO_MOD")]
		[return: VARCHAR2(4000)]
		public delegate string __PEDIDO_B2B_FUERA_PLAZO_MOD(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] Nullable<int> p_n_pedido, [VARCHAR2(4000)] string p_opcion);
		/// <summary>
		/// Unlike the three PEDIDO_ methods above, this one takes no p_opcion argument. It still
		/// returns a VARCHAR2(4000) string unchanged.
		/// </summary>
		public static string PEDIDO_B2B_REVISADO_BRARETEC_SN(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, Nullable<int> p_n_pedido)
		{
			var cnn = p_transaccion.Connection;
			__PEDIDO_B2B_REVISADO_BRARETEC_SN proc;
			try
			{ proc = Funcion.Crear<__PEDIDO_B2B_REVISADO_BRARETEC_SN>(cnn, null); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.PEDIDO_B2B_REVISADO_BRARETEC_SN"); }
			try
			{ return proc.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.PEDIDO_B2B_REVISADO_BRARETEC_SN"); }
		}
		
		
		[Nombre("BRARETEC_B2B_PED_PKG.PEDIDO_B2B_REVISADO_BRARETEC_SN")]
		[return: VARCHAR2(4000)]
		public delegate string __PEDIDO_B2B_REVISADO_BRARETEC_SN(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] Nullable<int> p_n_pedido);
		/// <summary>
		/// Returns nothing and has no out parameters, so the only feedback is whether it throws. It
		/// runs on the caller's transaction, and this class never commits or rolls it back; that is
		/// left to whoever owns p_transaccion.
		/// </summary>
		public static void PON_MARCA_REVISADO_BRARETEC(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, Nullable<int> p_n_pedido)
		{
			var cnn = p_transaccion.Connection;
			__PON_MARCA_REVISADO_BRARETEC proc;
			try
			{ proc = Funcion.Crear<__PON_MARCA_REVISADO_BRARETEC>(cnn, null); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.PON_MARCA_REVISADO_BRARETEC"); }
			try
			{ proc.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.PON_MARCA_REVISADO_BRARETEC"); }
		}
		
		
		[Nombre("BRARETEC_B2B_PED_PKG.PON_MARCA_REVISADO_BRARETEC")]
		public delegate void __PON_MARCA_REVISADO_BRARETEC(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] Nullable<int> p_n_pedido);
		/// <summary>
		/// Takes exactly the same arguments as PON_MARCA_REVISADO_BRARETEC and follows the same
		/// void pattern, on the same caller-owned transaction.
		/// </summary>
		public static void QUITA_MARCA_REVISADO_BRARETEC(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, Nullable<int> p_n_pedido)
		{
			var cnn = p_transaccion.Connection;
			__QUITA_MARCA_REVISADO_BRARETEC proc;
			try
			{ proc = Funcion.Crear<__QUITA_MARCA_REVISADO_BRARETEC>(cnn, null); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.QUITA_MARCA_REVISADO_BRARETEC"); }
			try
			{ proc.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido); }
			catch (Exception ex)
			{ throw new SpyroException(ex.Message, "BRARETEC_B2B_PED_PKG.QUITA_MARCA_REVISADO_BRARETEC"); }
		}
		
		
		/// <summary>
		/// Its parameter list is identical to the delegate for PON_MARCA_REVISADO_BRARETEC. Only
		/// the Nombre value differs.
		/// </summary>
		[Nombre("BRARETEC_B2B_PED_PKG.QUITA_MARCA_REVISADO_BRARETEC")]
		public delegate void __QUITA_MARCA_REVISADO_BRARETEC(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] Nullable<int> p_n_pedido);
	}
}

#pragma warning restore 1591
