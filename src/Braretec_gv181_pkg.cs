/*
 * Exposes static C# methods that each run one named routine inside a transaction supplied by the
 * caller. Each public method reads the transaction's Connection and asks Funcion.Crear for an
 * instance of a matching nested delegate type. It then calls that instance with the transaction
 * and its remaining arguments, and hands back the result or out values unchanged. Each delegate
 * type carries a Nombre attribute naming the routine, plus Oracle-style VARCHAR2, NUMBER or DATE
 * attributes on its parameters and return value. A failure in either step surfaces as a
 * SpyroException tagged with the routine's qualified name.
 */
namespace BRARETEC.B2B.Models
{
	using System;
	using System.Data;

	/// <summary>
	/// The class is static and has no fields, so callers need no instance and nothing in this class
	/// links one call to the next except the transaction they pass in. Every public method pairs
	/// with exactly one delegate in the Delegados region, and its SpyroException tag repeats that
	/// delegate's Nombre text.
	/// </summary>
	public static class Braretec_gv181_pkg
	{
		#region Metodos

		/// <summary>
		/// Returns the string produced by the delegate, whose return is declared VARCHAR2(4).
		/// p_n_pedido is int?, so null can be forwarded. Its NUMBER(8) declaration caps it at
		/// 99,999,999, well inside Int32.MaxValue of 2,147,483,647, so the int mapping cannot
		/// overflow for declared values.
		/// </summary>
		public static string ACT_ESTADO_PEDIDO_SEGUN_AUT(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, string p_act_ggestado_sn, string p_opcion)
		{
			// The delegate is built against the connection the transaction belongs to, not a
			// separately supplied one. A null p_transaccion throws NullReferenceException here,
			// before either try block, so that case reaches the caller unwrapped rather than as a
			// SpyroException.
			IDbConnection conexion = p_transaccion.Connection;
			// Declared before the first try because it is assigned inside one try block and used
			// inside the next; C# definite assignment holds because the first catch always throws.
			__ACT_ESTADO_PEDIDO_SEGUN_AUT llamada;
			string resultado;
			try
			{
				// Crear receives the delegate type as its generic argument, the connection, and
				// null. It is called anew on every invocation of this wrapper because the class
				// stores nothing between calls.
				llamada = Funcion.Crear<__ACT_ESTADO_PEDIDO_SEGUN_AUT>(conexion, null);
			}
			catch (Exception ex)
			{
				// Any exception from creating the delegate is replaced by a new SpyroException,
				// even one that is already a SpyroException. Only the original Message and the
				// qualified routine name are passed on; the original exception object itself is
				// not given to the constructor.
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.ACT_ESTADO_PEDIDO_SEGUN_AUT");
			}
			// Creation and invocation are caught in separate try blocks, but both raise the same
			// tag text. A caller therefore cannot tell from the tag alone which of the two steps
			// failed.
			try
			{
				// The transaction is passed again as the first delegate argument, after already
				// supplying the connection to Crear. The remaining arguments follow in exactly the
				// delegate's declared order.
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_act_ggestado_sn, p_opcion);
			}
			catch (Exception ex)
			{
				// Rewraps invocation errors exactly as creation errors are wrapped: same exception
				// type, same tag, original message kept.
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.ACT_ESTADO_PEDIDO_SEGUN_AUT");
			}
			// The delegate's result is returned as is; a null coming back from the delegate
			// reaches the caller as null.
			return resultado;
		}

		/// <summary>
		/// Returns nothing directly; its two results come back through out strings, each declared
		/// VARCHAR2(4000). Both risk arguments are NUMBER(14, 2), meaning at most 14 digits with 2
		/// after the point, so the largest declared value is 999999999999.99.
		/// </summary>
		public static void ACT_ESTADO_PEDIDOS_RS(IDbTransaction p_transaccion, string p_rsocial_cod, decimal? p_old_riesgo_cc, decimal? p_new_riesgo_cc, out string p_lista_ped_bloq, out string p_excede_riesgo_sn)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__ACT_ESTADO_PEDIDOS_RS llamada;
			try
			{
				// Same creation step as every other wrapper; only the generic delegate type
				// changes, and that alone decides which routine is reached.
				llamada = Funcion.Crear<__ACT_ESTADO_PEDIDOS_RS>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.ACT_ESTADO_PEDIDOS_RS");
			}
			try
			{
				// The out arguments are forwarded directly to the delegate, so whatever it assigns
				// lands in the caller's variables. If the call throws, the method leaves through
				// the catch, and C# then does not require the outs to have been set.
				llamada(p_transaccion, p_rsocial_cod, p_old_riesgo_cc, p_new_riesgo_cc, out p_lista_ped_bloq, out p_excede_riesgo_sn);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.ACT_ESTADO_PEDIDOS_RS");
			}
		}

		/// <summary>
		/// Void wrapper, so a caller learns of success only by the absence of an exception. p_obser
		/// is declared VARCHAR2(400), p_proceso VARCHAR2(4000), and p_ggestado_new has the same
		/// four-character width as p_empgrupo_cod.
		/// </summary>
		public static void ACTUALIZA_ESTADO_GGXXXCAB(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, string p_ggestado_new, string p_obser, string p_proceso)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__ACTUALIZA_ESTADO_GGXXXCAB llamada;
			try
			{
				llamada = Funcion.Crear<__ACTUALIZA_ESTADO_GGXXXCAB>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.ACTUALIZA_ESTADO_GGXXXCAB");
			}
			try
			{
				// The nine arguments go through positionally. Because several neighbouring
				// parameters are strings, swapping any two in the delegate declaration would still
				// compile but deliver values to the wrong positions.
				llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggestado_new, p_obser, p_proceso);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.ACTUALIZA_ESTADO_GGXXXCAB");
			}
		}

		/// <summary>
		/// Both arguments may be null. p_lisparam_in is a decimal? declared as unconstrained
		/// NUMBER, so a fractional value such as 12.5 is forwarded with its scale intact; p_opcion
		/// is a string of up to VARCHAR2(4000).
		/// </summary>
		public static void AGREGAR_PARAMETROS_RIESGO_PKG(IDbTransaction p_transaccion, decimal? p_lisparam_in, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__AGREGAR_PARAMETROS_RIESGO_PKG llamada;
			try
			{
				llamada = Funcion.Crear<__AGREGAR_PARAMETROS_RIESGO_PKG>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.AGREGAR_PARAMETROS_RIESGO_PKG");
			}
			try
			{
				// Forwards the pair unchanged; no conversion of p_lisparam_in happens in this
				// method.
				llamada(p_transaccion, p_lisparam_in, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.AGREGAR_PARAMETROS_RIESGO_PKG");
			}
		}

		/// <summary>
		/// Single-argument void wrapper; p_id_lisparam is a decimal? mapped to plain NUMBER, passed
		/// through without rounding.
		/// </summary>
		public static void BRARETEC_ACT_GGPEDCLASI_AUTORIZ(IDbTransaction p_transaccion, decimal? p_id_lisparam)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__BRARETEC_ACT_GGPEDCLASI_AUTORIZ llamada;
			try
			{
				llamada = Funcion.Crear<__BRARETEC_ACT_GGPEDCLASI_AUTORIZ>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_ACT_GGPEDCLASI_AUTORIZ");
			}
			try
			{
				// The delegate call is the only work after creation; any failure in it becomes a
				// SpyroException with this routine's tag.
				llamada(p_transaccion, p_id_lisparam);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_ACT_GGPEDCLASI_AUTORIZ");
			}
		}

		/// <summary>
		/// Takes the sequence p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido
		/// shared by many methods in this class, followed by p_ggclipr_cod. Both integers are
		/// nullable NUMBER(8), so each ranges up to 99,999,999 or null.
		/// </summary>
		public static void BRARETEC_CTRL_PROFORMA(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, int? p_ggclipr_cod)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__BRARETEC_CTRL_PROFORMA llamada;
			try
			{
				llamada = Funcion.Crear<__BRARETEC_CTRL_PROFORMA>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_CTRL_PROFORMA");
			}
			try
			{
				// Void call; six arguments after the transaction, in the delegate's declared
				// order.
				llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclipr_cod);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_CTRL_PROFORMA");
			}
		}

		/// <summary>
		/// Has exactly the same parameter list as BRARETEC_CTRL_TRAZA and GGPEDCAB_TRAZA_AUT. The
		/// only difference from BRARETEC_CTRL_TRAZA is the delegate type given to Crear, and so the
		/// routine name reached.
		/// </summary>
		public static void BRARETEC_CTRL_RIESGO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, int? p_ggclipr_cod, string p_rsocial_cod, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__BRARETEC_CTRL_RIESGO llamada;
			try
			{
				llamada = Funcion.Crear<__BRARETEC_CTRL_RIESGO>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_CTRL_RIESGO");
			}
			try
			{
				// p_rsocial_cod is declared VARCHAR2(20), wider than the four-character codes
				// before it, and p_opcion VARCHAR2(4000).
				llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclipr_cod, p_rsocial_cod, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_CTRL_RIESGO");
			}
		}

		/// <summary>
		/// Identical in shape to BRARETEC_CTRL_RIESGO; mixing up the two wrappers would compile and
		/// silently run the other routine.
		/// </summary>
		public static void BRARETEC_CTRL_TRAZA(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, int? p_ggclipr_cod, string p_rsocial_cod, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__BRARETEC_CTRL_TRAZA llamada;
			try
			{
				llamada = Funcion.Crear<__BRARETEC_CTRL_TRAZA>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_CTRL_TRAZA");
			}
			try
			{
				llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclipr_cod, p_rsocial_cod, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_CTRL_TRAZA");
			}
		}

		/// <summary>
		/// Returns a string of up to VARCHAR2(4000). p_ggclatip_control is declared VARCHAR2(10)
		/// and p_ggobstip_control VARCHAR2(4), so the two control codes differ in width.
		/// </summary>
		public static string BRARETEC_CTRL_VALIDADO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, string p_ggclatip_control, string p_ggobstip_control, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__BRARETEC_CTRL_VALIDADO llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__BRARETEC_CTRL_VALIDADO>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_CTRL_VALIDADO");
			}
			try
			{
				// The result is assigned only on success; on failure the catch throws, so
				// resultado is never read unassigned.
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclatip_control, p_ggobstip_control, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_CTRL_VALIDADO");
			}
			return resultado;
		}

		/// <summary>
		/// Unlike most wrappers here it takes p_modulo and p_doctip, each VARCHAR2(10), and
		/// declares p_opcion as VARCHAR2(20) rather than 4000.
		/// </summary>
		public static string BRARETEC_DAME_GGAUTDOC_PLANTILLA(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_modulo, string p_doctip, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__BRARETEC_DAME_GGAUTDOC_PLANTILLA llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__BRARETEC_DAME_GGAUTDOC_PLANTILLA>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_DAME_GGAUTDOC_PLANTILLA");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_modulo, p_doctip, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_DAME_GGAUTDOC_PLANTILLA");
			}
			return resultado;
		}

		/// <summary>
		/// p_riesgo_pedido_tratado comes after p_opcion, unlike the other risk-related wrappers
		/// that end at p_opcion. Positional callers must keep that order. The value is an
		/// unconstrained NUMBER, so a decimal such as 1500.75 is forwarded as given.
		/// </summary>
		public static string BRARETEC_EXCEDE_RSGO_SN(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, int? p_ggclipr_cod, string p_rsocial_cod, string p_opcion, decimal? p_riesgo_pedido_tratado)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__BRARETEC_EXCEDE_RSGO_SN llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__BRARETEC_EXCEDE_RSGO_SN>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_EXCEDE_RSGO_SN");
			}
			try
			{
				// The seven arguments reach the delegate unchanged; the string result is returned
				// directly.
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_rsocial_cod, p_opcion, p_riesgo_pedido_tratado);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_EXCEDE_RSGO_SN");
			}
			return resultado;
		}

		/// <summary>
		/// Takes no p_emp_cod; the key is p_empgrupo_cod, p_tip_vc and p_ggclipr_cod, plus a
		/// VARCHAR2(10) p_ggclatip_cod. Compare BRARETEC_GGPEDCLASI_GGCLASIF, which keys by the
		/// p_n_pedido sequence instead of p_ggclipr_cod.
		/// </summary>
		public static string BRARETEC_GGCLICLASI_GGCLASIF(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod, string p_ggclatip_cod)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__BRARETEC_GGCLICLASI_GGCLASIF llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__BRARETEC_GGCLICLASI_GGCLASIF>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_GGCLICLASI_GGCLASIF");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_ggclatip_cod);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_GGCLICLASI_GGCLASIF");
			}
			return resultado;
		}

		/// <summary>
		/// Takes only the five-value sequence ending in p_n_pedido and returns a VARCHAR2(4000)
		/// string.
		/// </summary>
		public static string BRARETEC_GGPEDCAB_ENTREGABLE_SN(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__BRARETEC_GGPEDCAB_ENTREGABLE_SN llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__BRARETEC_GGPEDCAB_ENTREGABLE_SN>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_GGPEDCAB_ENTREGABLE_SN");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_GGPEDCAB_ENTREGABLE_SN");
			}
			return resultado;
		}

		/// <summary>
		/// Takes the same sequence as BRARETEC_GGPEDCAB_ENTREGABLE_SN, plus a VARCHAR2(10)
		/// p_ggclatip_cod.
		/// </summary>
		public static string BRARETEC_GGPEDCLASI_GGCLASIF(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, string p_ggclatip_cod)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__BRARETEC_GGPEDCLASI_GGCLASIF llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__BRARETEC_GGPEDCLASI_GGCLASIF>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_GGPEDCLASI_GGCLASIF");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclatip_cod);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_GGPEDCLASI_GGCLASIF");
			}
			return resultado;
		}

		/// <summary>
		/// Takes three type and number pairs: p_ggofetip_cod with p_n_ofe, p_ggpedtip_cod with
		/// p_n_pedido, and p_ggalbtip_cod with p_n_albaran. Each type is VARCHAR2(8) and each
		/// number a nullable NUMBER(8), followed by p_ggobstip_cod. Any pair may be passed as null;
		/// this wrapper forwards nulls unchanged.
		/// </summary>
		public static void BRARETEC_INSERTA_GGXXXOBS(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggofetip_cod, int? p_n_ofe, string p_ggpedtip_cod, int? p_n_pedido, string p_ggalbtip_cod, int? p_n_albaran, string p_ggobstip_cod)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__BRARETEC_INSERTA_GGXXXOBS llamada;
			try
			{
				llamada = Funcion.Crear<__BRARETEC_INSERTA_GGXXXOBS>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_INSERTA_GGXXXOBS");
			}
			try
			{
				// Ten arguments after the transaction; the alternation of string and int? makes a
				// misplaced pair fail to compile, but two strings swapped within the list would
				// not.
				llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_cod, p_n_ofe, p_ggpedtip_cod, p_n_pedido, p_ggalbtip_cod, p_n_albaran, p_ggobstip_cod);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_INSERTA_GGXXXOBS");
			}
		}

		/// <summary>
		/// Takes p_empgrupo_cod, p_tip_vc, p_ggpedtip_cod and a VARCHAR2(10) p_ggclatip_cod, with
		/// no p_emp_cod or p_n_pedido, and returns a string.
		/// </summary>
		public static string BRARETEC_REALIZAR_CTRL_SN(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, string p_ggpedtip_cod, string p_ggclatip_cod)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__BRARETEC_REALIZAR_CTRL_SN llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__BRARETEC_REALIZAR_CTRL_SN>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_REALIZAR_CTRL_SN");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggpedtip_cod, p_ggclatip_cod);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.BRARETEC_REALIZAR_CTRL_SN");
			}
			return resultado;
		}

		/// <summary>
		/// Void wrapper; p_lisparam is a decimal? as unconstrained NUMBER and p_pre_post a
		/// VARCHAR2(4000) string, both forwarded unchanged.
		/// </summary>
		public static void CALCULA_ESTADO_GGXXXCAB(IDbTransaction p_transaccion, decimal? p_lisparam, string p_pre_post)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__CALCULA_ESTADO_GGXXXCAB llamada;
			try
			{
				llamada = Funcion.Crear<__CALCULA_ESTADO_GGXXXCAB>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.CALCULA_ESTADO_GGXXXCAB");
			}
			try
			{
				llamada(p_transaccion, p_lisparam, p_pre_post);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.CALCULA_ESTADO_GGXXXCAB");
			}
		}

		/// <summary>
		/// Returns a string declared VARCHAR2(6), keyed by p_empgrupo_cod, p_tip_vc and
		/// p_ggclipr_cod only.
		/// </summary>
		public static string DAME_FPAGO_GGCLIPR(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__DAME_FPAGO_GGCLIPR llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__DAME_FPAGO_GGCLIPR>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.DAME_FPAGO_GGCLIPR");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.DAME_FPAGO_GGCLIPR");
			}
			return resultado;
		}

		/// <summary>
		/// Takes nothing beyond the transaction and returns a VARCHAR2(10) string.
		/// DAME_GGCLATIP_MOROSO and DAME_GGCLATIP_PROFORMA have the same shape and differ only in
		/// the delegate type.
		/// </summary>
		public static string DAME_GGCLATIP_DUA(IDbTransaction p_transaccion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__DAME_GGCLATIP_DUA llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__DAME_GGCLATIP_DUA>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.DAME_GGCLATIP_DUA");
			}
			try
			{
				// The transaction is the sole argument, so the result depends only on what that
				// transaction can see.
				resultado = llamada(p_transaccion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.DAME_GGCLATIP_DUA");
			}
			return resultado;
		}

		/// <summary>
		/// Same shape as DAME_GGCLATIP_DUA, with its own delegate and tag.
		/// </summary>
		public static string DAME_GGCLATIP_MOROSO(IDbTransaction p_transaccion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__DAME_GGCLATIP_MOROSO llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__DAME_GGCLATIP_MOROSO>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.DAME_GGCLATIP_MOROSO");
			}
			try
			{
				resultado = llamada(p_transaccion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.DAME_GGCLATIP_MOROSO");
			}
			return resultado;
		}

		/// <summary>
		/// Third parameterless lookup; it also returns a VARCHAR2(10) string.
		/// </summary>
		public static string DAME_GGCLATIP_PROFORMA(IDbTransaction p_transaccion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__DAME_GGCLATIP_PROFORMA llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__DAME_GGCLATIP_PROFORMA>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.DAME_GGCLATIP_PROFORMA");
			}
			try
			{
				resultado = llamada(p_transaccion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.DAME_GGCLATIP_PROFORMA");
			}
			return resultado;
		}

		/// <summary>
		/// Takes eleven arguments, the most of any string-returning wrapper here. p_report and
		/// p_plantilla are VARCHAR2(4000), p_ggestado_cod is VARCHAR2(4), and p_n_copias is an
		/// unconstrained NUMBER held as decimal?, so even a fractional copy count would be
		/// forwarded as given.
		/// </summary>
		public static string DAME_MARCA_AGUA_PEDIDO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, int? p_ggclipr_cod, string p_ggestado_cod, string p_report, string p_plantilla, decimal? p_n_copias)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__DAME_MARCA_AGUA_PEDIDO llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__DAME_MARCA_AGUA_PEDIDO>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.DAME_MARCA_AGUA_PEDIDO");
			}
			try
			{
				// All eleven values go to the delegate in declaration order; the string result is
				// returned without inspection.
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclipr_cod, p_ggestado_cod, p_report, p_plantilla, p_n_copias);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.DAME_MARCA_AGUA_PEDIDO");
			}
			return resultado;
		}

		/// <summary>
		/// One of the few wrappers returning a number: the delegate's return is marked NUMBER and
		/// typed decimal?, so a null result reaches the caller as a null decimal?.
		/// </summary>
		public static decimal? DAME_RIESGO_PEDIDO(IDbTransaction p_transaccion, decimal? p_lisparam)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__DAME_RIESGO_PEDIDO llamada;
			decimal? resultado;
			try
			{
				llamada = Funcion.Crear<__DAME_RIESGO_PEDIDO>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.DAME_RIESGO_PEDIDO");
			}
			try
			{
				resultado = llamada(p_transaccion, p_lisparam);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.DAME_RIESGO_PEDIDO");
			}
			return resultado;
		}

		/// <summary>
		/// Returns DateTime?, mapped from a return marked DATE; a null result is passed on as null
		/// rather than as DateTime.MinValue.
		/// </summary>
		public static DateTime? F_BAJA_RIESGO_ASEGURADO(IDbTransaction p_transaccion, string p_rsocial_cod, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__F_BAJA_RIESGO_ASEGURADO llamada;
			DateTime? resultado;
			try
			{
				llamada = Funcion.Crear<__F_BAJA_RIESGO_ASEGURADO>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.F_BAJA_RIESGO_ASEGURADO");
			}
			try
			{
				// Only p_rsocial_cod (VARCHAR2(20)) and p_opcion are forwarded, with no company or
				// group codes.
				resultado = llamada(p_transaccion, p_rsocial_cod, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.F_BAJA_RIESGO_ASEGURADO");
			}
			return resultado;
		}

		/// <summary>
		/// Returns two messages through out strings, p_msg_info and p_msg_error, each
		/// VARCHAR2(4000). Its parameter list matches GGPEDCAB_GGCLIPR_VALIDA except that the
		/// fourth argument is p_ggalbtip_cod instead of p_ggpedtip_cod.
		/// </summary>
		public static void GGALBCAB_GGCLIPR_VALIDA(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggalbtip_cod, int? p_ggclipr_cod, int? p_ggclipr_fac, string p_proceso, string p_idiomas_cod, out string p_msg_info, out string p_msg_error)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__GGALBCAB_GGCLIPR_VALIDA llamada;
			try
			{
				llamada = Funcion.Crear<__GGALBCAB_GGCLIPR_VALIDA>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGALBCAB_GGCLIPR_VALIDA");
			}
			try
			{
				// p_ggclipr_cod and p_ggclipr_fac are both nullable NUMBER(8) and sit next to each
				// other, so the compiler will not catch them being swapped.
				llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_ggclipr_cod, p_ggclipr_fac, p_proceso, p_idiomas_cod, out p_msg_info, out p_msg_error);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGALBCAB_GGCLIPR_VALIDA");
			}
		}

		/// <summary>
		/// Returns a VARCHAR2(4000) string. Along with the key codes it takes p_tipo_dato and
		/// p_opcion, both VARCHAR2(4000), forwarded unchanged.
		/// </summary>
		public static string GGCLATIP_CONFIG(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, string p_ggpedtip_cod, string p_ggclatip_cod, string p_tipo_dato, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__GGCLATIP_CONFIG llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__GGCLATIP_CONFIG>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGCLATIP_CONFIG");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggpedtip_cod, p_ggclatip_cod, p_tipo_dato, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGCLATIP_CONFIG");
			}
			return resultado;
		}

		/// <summary>
		/// Void wrapper taking only a decimal? p_lisparam, the same shape as
		/// BRARETEC_ACT_GGPEDCLASI_AUTORIZ and GS1960_SELEC_PLANTILLAS_IMPR.
		/// </summary>
		public static void GGPEDCAB_CTRL_PEDIDO_ENTR(IDbTransaction p_transaccion, decimal? p_lisparam)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__GGPEDCAB_CTRL_PEDIDO_ENTR llamada;
			try
			{
				llamada = Funcion.Crear<__GGPEDCAB_CTRL_PEDIDO_ENTR>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGPEDCAB_CTRL_PEDIDO_ENTR");
			}
			try
			{
				llamada(p_transaccion, p_lisparam);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGPEDCAB_CTRL_PEDIDO_ENTR");
			}
		}

		/// <summary>
		/// Shares its parameter list with GGPEDCAB_ENSAYOS_VALIDAR, but returns a VARCHAR2(4000)
		/// string where that one returns nothing.
		/// </summary>
		public static string GGPEDCAB_ENSAYOS_PDTES(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__GGPEDCAB_ENSAYOS_PDTES llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__GGPEDCAB_ENSAYOS_PDTES>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGPEDCAB_ENSAYOS_PDTES");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGPEDCAB_ENSAYOS_PDTES");
			}
			return resultado;
		}

		/// <summary>
		/// Void counterpart to GGPEDCAB_ENSAYOS_PDTES, with identical arguments; it reports only
		/// through exceptions.
		/// </summary>
		public static void GGPEDCAB_ENSAYOS_VALIDAR(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__GGPEDCAB_ENSAYOS_VALIDAR llamada;
			try
			{
				llamada = Funcion.Crear<__GGPEDCAB_ENSAYOS_VALIDAR>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGPEDCAB_ENSAYOS_VALIDAR");
			}
			try
			{
				llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGPEDCAB_ENSAYOS_VALIDAR");
			}
		}

		/// <summary>
		/// Same outputs and shape as GGALBCAB_GGCLIPR_VALIDA, but keyed by p_ggpedtip_cod in the
		/// fourth position.
		/// </summary>
		public static void GGPEDCAB_GGCLIPR_VALIDA(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_ggclipr_cod, int? p_ggclipr_fac, string p_proceso, string p_idiomas_cod, out string p_msg_info, out string p_msg_error)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__GGPEDCAB_GGCLIPR_VALIDA llamada;
			try
			{
				llamada = Funcion.Crear<__GGPEDCAB_GGCLIPR_VALIDA>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGPEDCAB_GGCLIPR_VALIDA");
			}
			try
			{
				// Both out strings are written by the delegate; this method adds nothing to them.
				llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_ggclipr_cod, p_ggclipr_fac, p_proceso, p_idiomas_cod, out p_msg_info, out p_msg_error);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGPEDCAB_GGCLIPR_VALIDA");
			}
		}

		/// <summary>
		/// Same eight arguments as BRARETEC_CTRL_TRAZA, but returns a string whose return is
		/// declared VARCHAR2(400) rather than VARCHAR2(4000).
		/// </summary>
		public static string GGPEDCAB_TRAZA_AUT(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, int? p_n_pedido, int? p_ggclipr_cod, string p_rsocial_cod, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__GGPEDCAB_TRAZA_AUT llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__GGPEDCAB_TRAZA_AUT>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGPEDCAB_TRAZA_AUT");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclipr_cod, p_rsocial_cod, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GGPEDCAB_TRAZA_AUT");
			}
			return resultado;
		}

		/// <summary>
		/// Takes a p_last_query string of up to VARCHAR2(4000) and gives back p_lista_ped_bloq
		/// through an out parameter, the same out name used by ACT_ESTADO_PEDIDOS_RS.
		/// </summary>
		public static void GS0950_ACT_ESTADO_PEDIDOS(IDbTransaction p_transaccion, string p_last_query, out string p_lista_ped_bloq)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__GS0950_ACT_ESTADO_PEDIDOS llamada;
			try
			{
				llamada = Funcion.Crear<__GS0950_ACT_ESTADO_PEDIDOS>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GS0950_ACT_ESTADO_PEDIDOS");
			}
			try
			{
				// The out argument is forwarded directly, so the caller's variable receives
				// whatever the delegate assigns.
				llamada(p_transaccion, p_last_query, out p_lista_ped_bloq);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GS0950_ACT_ESTADO_PEDIDOS");
			}
		}

		/// <summary>
		/// Void wrapper; p_lisparam_med is an unconstrained NUMBER held as decimal? and may be
		/// null.
		/// </summary>
		public static void GS1960_SELEC_PLANTILLAS_IMPR(IDbTransaction p_transaccion, decimal? p_lisparam_med)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__GS1960_SELEC_PLANTILLAS_IMPR llamada;
			try
			{
				llamada = Funcion.Crear<__GS1960_SELEC_PLANTILLAS_IMPR>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GS1960_SELEC_PLANTILLAS_IMPR");
			}
			try
			{
				llamada(p_transaccion, p_lisparam_med);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.GS1960_SELEC_PLANTILLAS_IMPR");
			}
		}

		/// <summary>
		/// Returns decimal? from a NUMBER result. I_RETRASOS, I_RIESGO_ASEGURADO,
		/// I_RIESGO_CONCEDIDO and I_RIESGO_DISPUESTO take exactly the same six arguments and differ
		/// only in the delegate type.
		/// </summary>
		public static decimal? I_DEVOLUCIONES(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, int? p_ggclipr_cod, string p_rsocial_cod, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__I_DEVOLUCIONES llamada;
			decimal? resultado;
			try
			{
				llamada = Funcion.Crear<__I_DEVOLUCIONES>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.I_DEVOLUCIONES");
			}
			try
			{
				// A null numeric result is returned as null; callers doing arithmetic must handle
				// that, since decimal? arithmetic with null yields null.
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_rsocial_cod, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.I_DEVOLUCIONES");
			}
			return resultado;
		}

		/// <summary>
		/// Same signature as I_DEVOLUCIONES; only the routine reached differs.
		/// </summary>
		public static decimal? I_RETRASOS(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, int? p_ggclipr_cod, string p_rsocial_cod, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__I_RETRASOS llamada;
			decimal? resultado;
			try
			{
				llamada = Funcion.Crear<__I_RETRASOS>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.I_RETRASOS");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_rsocial_cod, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.I_RETRASOS");
			}
			return resultado;
		}

		/// <summary>
		/// Same arguments and decimal? return as the other I_ wrappers.
		/// </summary>
		public static decimal? I_RIESGO_ASEGURADO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, int? p_ggclipr_cod, string p_rsocial_cod, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__I_RIESGO_ASEGURADO llamada;
			decimal? resultado;
			try
			{
				llamada = Funcion.Crear<__I_RIESGO_ASEGURADO>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.I_RIESGO_ASEGURADO");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_rsocial_cod, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.I_RIESGO_ASEGURADO");
			}
			return resultado;
		}

		/// <summary>
		/// Same arguments and decimal? return as the other I_ wrappers; a null result stays null.
		/// </summary>
		public static decimal? I_RIESGO_CONCEDIDO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, int? p_ggclipr_cod, string p_rsocial_cod, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__I_RIESGO_CONCEDIDO llamada;
			decimal? resultado;
			try
			{
				llamada = Funcion.Crear<__I_RIESGO_CONCEDIDO>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.I_RIESGO_CONCEDIDO");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_rsocial_cod, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.I_RIESGO_CONCEDIDO");
			}
			return resultado;
		}

		/// <summary>
		/// Last of the five decimal?-returning wrappers with the six-argument p_empgrupo_cod to
		/// p_opcion list.
		/// </summary>
		public static decimal? I_RIESGO_DISPUESTO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, int? p_ggclipr_cod, string p_rsocial_cod, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__I_RIESGO_DISPUESTO llamada;
			decimal? resultado;
			try
			{
				llamada = Funcion.Crear<__I_RIESGO_DISPUESTO>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.I_RIESGO_DISPUESTO");
			}
			try
			{
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_rsocial_cod, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.I_RIESGO_DISPUESTO");
			}
			return resultado;
		}

		/// <summary>
		/// Takes only p_opcion (VARCHAR2(4000)) and p_ggestado_cod (VARCHAR2(4)) and returns a
		/// VARCHAR2(4000) string.
		/// </summary>
		public static string OPCION_PERM_PEDIDO_NO_ENTR(IDbTransaction p_transaccion, string p_opcion, string p_ggestado_cod)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__OPCION_PERM_PEDIDO_NO_ENTR llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__OPCION_PERM_PEDIDO_NO_ENTR>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.OPCION_PERM_PEDIDO_NO_ENTR");
			}
			try
			{
				resultado = llamada(p_transaccion, p_opcion, p_ggestado_cod);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.OPCION_PERM_PEDIDO_NO_ENTR");
			}
			return resultado;
		}

		/// <summary>
		/// Same six arguments as the I_ wrappers, but returns a VARCHAR2(4000) string instead of a
		/// decimal?.
		/// </summary>
		public static string TIENE_RETRASOS_SN(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, int? p_ggclipr_cod, string p_rsocial_cod, string p_opcion)
		{
			IDbConnection conexion = p_transaccion.Connection;
			__TIENE_RETRASOS_SN llamada;
			string resultado;
			try
			{
				llamada = Funcion.Crear<__TIENE_RETRASOS_SN>(conexion, null);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.TIENE_RETRASOS_SN");
			}
			try
			{
				// Arguments and result pass through unchanged, as in every wrapper above.
				resultado = llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_rsocial_cod, p_opcion);
			}
			catch (Exception ex)
			{
				throw new SpyroException(ex.Message, "BRARETEC_GV181_PKG.TIENE_RETRASOS_SN");
			}
			return resultado;
		}

		#endregion

		#region Delegados

		/// <summary>
		/// Each delegate below is a typed signature for one routine. Nombre gives the qualified
		/// name, the attribute before each parameter gives its declared Oracle type, and [return:]
		/// gives the result's type. The C# parameter order matches the wrapper's call order and
		/// must stay so, because the wrappers call positionally.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.ACTUALIZA_ESTADO_GGXXXCAB")]
		public delegate void __ACTUALIZA_ESTADO_GGXXXCAB(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						,[VARCHAR2(4)]   string p_ggestado_new
						,[VARCHAR2(400)]   string p_obser
						,[VARCHAR2(4000)]   string p_proceso
						);
		/// <summary>
		/// The two out strings carry VARCHAR2(4000) and follow the three inputs. NUMBER(14, 2) on
		/// the decimals allows 12 integer digits and 2 decimals.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.ACT_ESTADO_PEDIDOS_RS")]
		public delegate void __ACT_ESTADO_PEDIDOS_RS(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(20)]   string p_rsocial_cod
						,[NUMBER(14, 2)]  decimal? p_old_riesgo_cc
						,[NUMBER(14, 2)]  decimal? p_new_riesgo_cc
						
						, [VARCHAR2(4000)]    out string p_lista_ped_bloq
						, [VARCHAR2(4000)]    out string p_excede_riesgo_sn
						);
		/// <summary>
		/// [return: VARCHAR2(4)] declares the width of the string result; p_act_ggestado_sn and
		/// p_opcion are both VARCHAR2(4000).
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.ACT_ESTADO_PEDIDO_SEGUN_AUT")]
		[return: VARCHAR2(4)]
		public delegate string __ACT_ESTADO_PEDIDO_SEGUN_AUT(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						,[VARCHAR2(4000)]   string p_act_ggestado_sn
						,[VARCHAR2(4000)]   string p_opcion
						);
		/// <summary>
		/// Plain NUMBER with no precision is used for p_lisparam_in, mapped to decimal? rather than
		/// int?.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.AGREGAR_PARAMETROS_RIESGO_PKG")]
		public delegate void __AGREGAR_PARAMETROS_RIESGO_PKG(
						  														  IDbTransaction p_transaccion
						,[NUMBER]  decimal? p_lisparam_in
						,[VARCHAR2(4000)]   string p_opcion
						);
		/// <summary>
		/// Single NUMBER parameter; no return attribute because the delegate returns void.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.BRARETEC_ACT_GGPEDCLASI_AUTORIZ")]
		public delegate void __BRARETEC_ACT_GGPEDCLASI_AUTORIZ(
						  														  IDbTransaction p_transaccion
						,[NUMBER]  decimal? p_id_lisparam
						);
		/// <summary>
		/// NUMBER(8) parameters are typed int? throughout this region; NUMBER with a scale or
		/// without precision becomes decimal?.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.BRARETEC_CTRL_PROFORMA")]
		public delegate void __BRARETEC_CTRL_PROFORMA(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						,[NUMBER(8)]  int? p_ggclipr_cod
						);
		/// <summary>
		/// Parameter list identical to __BRARETEC_CTRL_TRAZA; only the Nombre value distinguishes
		/// them.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.BRARETEC_CTRL_RIESGO")]
		public delegate void __BRARETEC_CTRL_RIESGO(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[VARCHAR2(20)]   string p_rsocial_cod
						,[VARCHAR2(4000)]   string p_opcion
						);
		[Nombre("BRARETEC_GV181_PKG.BRARETEC_CTRL_TRAZA")]
		public delegate void __BRARETEC_CTRL_TRAZA(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[VARCHAR2(20)]   string p_rsocial_cod
						,[VARCHAR2(4000)]   string p_opcion
						);
		/// <summary>
		/// The two control codes differ in width: VARCHAR2(10) and VARCHAR2(4).
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.BRARETEC_CTRL_VALIDADO")]
		[return: VARCHAR2(4000)]
		public delegate string __BRARETEC_CTRL_VALIDADO(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						,[VARCHAR2(10)]   string p_ggclatip_control
						,[VARCHAR2(4)]   string p_ggobstip_control
						,[VARCHAR2(4000)]   string p_opcion
						);
		/// <summary>
		/// p_opcion here is VARCHAR2(20), narrower than the VARCHAR2(4000) it has in other
		/// delegates.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.BRARETEC_DAME_GGAUTDOC_PLANTILLA")]
		[return: VARCHAR2(4000)]
		public delegate string __BRARETEC_DAME_GGAUTDOC_PLANTILLA(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(10)]   string p_modulo
						,[VARCHAR2(10)]   string p_doctip
						,[VARCHAR2(20)]   string p_opcion
						);
		/// <summary>
		/// p_riesgo_pedido_tratado comes last, after p_opcion, as plain NUMBER.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.BRARETEC_EXCEDE_RSGO_SN")]
		[return: VARCHAR2(4000)]
		public delegate string __BRARETEC_EXCEDE_RSGO_SN(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[VARCHAR2(20)]   string p_rsocial_cod
						,[VARCHAR2(4000)]   string p_opcion
						,[NUMBER]  decimal? p_riesgo_pedido_tratado
						);
		[Nombre("BRARETEC_GV181_PKG.BRARETEC_GGCLICLASI_GGCLASIF")]
		[return: VARCHAR2(4000)]
		public delegate string __BRARETEC_GGCLICLASI_GGCLASIF(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[VARCHAR2(10)]   string p_ggclatip_cod
						);
		[Nombre("BRARETEC_GV181_PKG.BRARETEC_GGPEDCAB_ENTREGABLE_SN")]
		[return: VARCHAR2(4000)]
		public delegate string __BRARETEC_GGPEDCAB_ENTREGABLE_SN(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						);
		[Nombre("BRARETEC_GV181_PKG.BRARETEC_GGPEDCLASI_GGCLASIF")]
		[return: VARCHAR2(4000)]
		public delegate string __BRARETEC_GGPEDCLASI_GGCLASIF(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						,[VARCHAR2(10)]   string p_ggclatip_cod
						);
		/// <summary>
		/// Three VARCHAR2(8) and NUMBER(8) pairs followed by a VARCHAR2(4) code.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.BRARETEC_INSERTA_GGXXXOBS")]
		public delegate void __BRARETEC_INSERTA_GGXXXOBS(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggofetip_cod
						,[NUMBER(8)]  int? p_n_ofe
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						,[VARCHAR2(8)]   string p_ggalbtip_cod
						,[NUMBER(8)]  int? p_n_albaran
						,[VARCHAR2(4)]   string p_ggobstip_cod
						);
		[Nombre("BRARETEC_GV181_PKG.BRARETEC_REALIZAR_CTRL_SN")]
		[return: VARCHAR2(4000)]
		public delegate string __BRARETEC_REALIZAR_CTRL_SN(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[VARCHAR2(10)]   string p_ggclatip_cod
						);
		[Nombre("BRARETEC_GV181_PKG.CALCULA_ESTADO_GGXXXCAB")]
		public delegate void __CALCULA_ESTADO_GGXXXCAB(
						  														  IDbTransaction p_transaccion
						,[NUMBER]  decimal? p_lisparam
						,[VARCHAR2(4000)]   string p_pre_post
						);
		/// <summary>
		/// Return declared VARCHAR2(6).
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.DAME_FPAGO_GGCLIPR")]
		[return: VARCHAR2(6)]
		public delegate string __DAME_FPAGO_GGCLIPR(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[NUMBER(8)]  int? p_ggclipr_cod
						);
		/// <summary>
		/// This delegate and the next two take only the transaction and return VARCHAR2(10).
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.DAME_GGCLATIP_DUA")]
		[return: VARCHAR2(10)]
		public delegate string __DAME_GGCLATIP_DUA(
						  														  IDbTransaction p_transaccion
						);
		[Nombre("BRARETEC_GV181_PKG.DAME_GGCLATIP_MOROSO")]
		[return: VARCHAR2(10)]
		public delegate string __DAME_GGCLATIP_MOROSO(
						  														  IDbTransaction p_transaccion
						);
		[Nombre("BRARETEC_GV181_PKG.DAME_GGCLATIP_PROFORMA")]
		[return: VARCHAR2(10)]
		public delegate string __DAME_GGCLATIP_PROFORMA(
						  														  IDbTransaction p_transaccion
						);
		/// <summary>
		/// p_n_copias is plain NUMBER, so it maps to decimal? even though the other counts in this
		/// region are int?.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.DAME_MARCA_AGUA_PEDIDO")]
		[return: VARCHAR2(4000)]
		public delegate string __DAME_MARCA_AGUA_PEDIDO(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[VARCHAR2(4)]   string p_ggestado_cod
						,[VARCHAR2(4000)]   string p_report
						,[VARCHAR2(4000)]   string p_plantilla
						,[NUMBER]  decimal? p_n_copias
						);
		/// <summary>
		/// Returns decimal? from NUMBER.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.DAME_RIESGO_PEDIDO")]
		[return: NUMBER]
		public delegate decimal? __DAME_RIESGO_PEDIDO(
						  														  IDbTransaction p_transaccion
						,[NUMBER]  decimal? p_lisparam
						);
		/// <summary>
		/// [return: DATE] pairs with DateTime? as the C# return type.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.F_BAJA_RIESGO_ASEGURADO")]
		[return: DATE]
		public delegate DateTime? __F_BAJA_RIESGO_ASEGURADO(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(20)]   string p_rsocial_cod
						,[VARCHAR2(4000)]   string p_opcion
						);
		/// <summary>
		/// Out parameters carry their VARCHAR2(4000) attribute on the line before the out keyword.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.GGALBCAB_GGCLIPR_VALIDA")]
		public delegate void __GGALBCAB_GGCLIPR_VALIDA(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggalbtip_cod
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[NUMBER(8)]  int? p_ggclipr_fac
						,[VARCHAR2(4000)]   string p_proceso
						,[VARCHAR2(4)]   string p_idiomas_cod
						,
							[VARCHAR2(4000)]
							out string p_msg_info
						,
							[VARCHAR2(4000)]
							out string p_msg_error
						);
		[Nombre("BRARETEC_GV181_PKG.GGCLATIP_CONFIG")]
		[return: VARCHAR2(4000)]
		public delegate string __GGCLATIP_CONFIG(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[VARCHAR2(10)]   string p_ggclatip_cod
						,[VARCHAR2(4000)]   string p_tipo_dato
						,[VARCHAR2(4000)]   string p_opcion
						);
		[Nombre("BRARETEC_GV181_PKG.GGPEDCAB_CTRL_PEDIDO_ENTR")]
		public delegate void __GGPEDCAB_CTRL_PEDIDO_ENTR(
						  														  IDbTransaction p_transaccion
						,[NUMBER]  decimal? p_lisparam
						);
		[Nombre("BRARETEC_GV181_PKG.GGPEDCAB_ENSAYOS_PDTES")]
		[return: VARCHAR2(4000)]
		public delegate string __GGPEDCAB_ENSAYOS_PDTES(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						,[VARCHAR2(4000)]   string p_opcion
						);
		[Nombre("BRARETEC_GV181_PKG.GGPEDCAB_ENSAYOS_VALIDAR")]
		public delegate void __GGPEDCAB_ENSAYOS_VALIDAR(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						,[VARCHAR2(4000)]   string p_opcion
						);
		[Nombre("BRARETEC_GV181_PKG.GGPEDCAB_GGCLIPR_VALIDA")]
		public delegate void __GGPEDCAB_GGCLIPR_VALIDA(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[NUMBER(8)]  int? p_ggclipr_fac
						,[VARCHAR2(4000)]   string p_proceso
						,[VARCHAR2(4)]   string p_idiomas_cod
						,
							[VARCHAR2(4000)]
							out string p_msg_info
						,
							[VARCHAR2(4000)]
							out string p_msg_error
						);
		/// <summary>
		/// Return width VARCHAR2(400), narrower than the VARCHAR2(4000) used by most
		/// string-returning delegates here.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.GGPEDCAB_TRAZA_AUT")]
		[return: VARCHAR2(400)]
		public delegate string __GGPEDCAB_TRAZA_AUT(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[VARCHAR2(8)]   string p_ggpedtip_cod
						,[NUMBER(8)]  int? p_n_pedido
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[VARCHAR2(20)]   string p_rsocial_cod
						,[VARCHAR2(4000)]   string p_opcion
						);
		/// <summary>
		/// One input and one out string, both VARCHAR2(4000).
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.GS0950_ACT_ESTADO_PEDIDOS")]
		public delegate void __GS0950_ACT_ESTADO_PEDIDOS(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4000)]   string p_last_query
						,
							[VARCHAR2(4000)]
							out string p_lista_ped_bloq
						);
		[Nombre("BRARETEC_GV181_PKG.GS1960_SELEC_PLANTILLAS_IMPR")]
		public delegate void __GS1960_SELEC_PLANTILLAS_IMPR(
						  														  IDbTransaction p_transaccion
						,[NUMBER]  decimal? p_lisparam_med
						);
		/// <summary>
		/// This delegate and the four after it share one parameter list and a NUMBER return typed
		/// decimal?.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.I_DEVOLUCIONES")]
		[return: NUMBER]
		public delegate decimal? __I_DEVOLUCIONES(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[VARCHAR2(20)]   string p_rsocial_cod
						,[VARCHAR2(4000)]   string p_opcion
						);
		[Nombre("BRARETEC_GV181_PKG.I_RETRASOS")]
		[return: NUMBER]
		public delegate decimal? __I_RETRASOS(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[VARCHAR2(20)]   string p_rsocial_cod
						,[VARCHAR2(4000)]   string p_opcion
						);
		[Nombre("BRARETEC_GV181_PKG.I_RIESGO_ASEGURADO")]
		[return: NUMBER]
		public delegate decimal? __I_RIESGO_ASEGURADO(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[VARCHAR2(20)]   string p_rsocial_cod
						,[VARCHAR2(4000)]   string p_opcion
						);
		[Nombre("BRARETEC_GV181_PKG.I_RIESGO_CONCEDIDO")]
		[return: NUMBER]
		public delegate decimal? __I_RIESGO_CONCEDIDO(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[VARCHAR2(20)]   string p_rsocial_cod
						,[VARCHAR2(4000)]   string p_opcion
						);
		[Nombre("BRARETEC_GV181_PKG.I_RIESGO_DISPUESTO")]
		[return: NUMBER]
		public delegate decimal? __I_RIESGO_DISPUESTO(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[VARCHAR2(20)]   string p_rsocial_cod
						,[VARCHAR2(4000)]   string p_opcion
						);
		/// <summary>
		/// Only two inputs: a VARCHAR2(4000) p_opcion and a VARCHAR2(4) p_ggestado_cod.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.OPCION_PERM_PEDIDO_NO_ENTR")]
		[return: VARCHAR2(4000)]
		public delegate string __OPCION_PERM_PEDIDO_NO_ENTR(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4000)]   string p_opcion
						,[VARCHAR2(4)]   string p_ggestado_cod
						);
		/// <summary>
		/// Same inputs as the I_ delegates above, but the return is VARCHAR2(4000) typed string.
		/// </summary>
		[Nombre("BRARETEC_GV181_PKG.TIENE_RETRASOS_SN")]
		[return: VARCHAR2(4000)]
		public delegate string __TIENE_RETRASOS_SN(
						  														  IDbTransaction p_transaccion
						,[VARCHAR2(4)]   string p_empgrupo_cod
						,[VARCHAR2(4)]   string p_emp_cod
						,[VARCHAR2(1)]   string p_tip_vc
						,[NUMBER(8)]  int? p_ggclipr_cod
						,[VARCHAR2(20)]   string p_rsocial_cod
						,[VARCHAR2(4000)]   string p_opcion
						);
        #endregion
    }
}
