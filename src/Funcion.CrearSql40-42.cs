/*
 * Turns a caller-supplied SQL builder that takes 40, 41 or 42 typed arguments into a delegate that
 * takes a transaction plus those same arguments and returns a typed result. Each overload checks
 * the connection and fills in a default configuration. It then asks the single-argument
 * CrearSql<TResultado> overload for a delegate of type _Func<IDbTransaction, string, TResultado>
 * that runs a SQL string. The returned lambda calls the builder with its arguments and hands the
 * resulting string, with the transaction, to that inner delegate. When the result type is
 * IEnumerable<IDataRecord>, proxies are requested instead and unwrapped through their DataRecord
 * property.
 */
namespace BRARETEC.B2B.Models {
    using System;
    using System.Data;
    using System.Linq;
    using System.Collections.Generic;

    public static partial class Funcion {

		/// <summary>
		/// Called once to build a reusable executor. The SQL text is produced anew on every
		/// invocation of the returned delegate, so the builder can vary the statement per call,
		/// while the inner delegate is fixed when the executor is created.
		/// </summary>
		public static Funcion._Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, string> p_sql, Funcion.Config p_config = null) {
			// The connection is checked eagerly here. p_sql is only called when the returned
			// delegate runs, so anything it throws surfaces at call time rather than now.
			if (p_conexion == null) throw new ArgumentNullException("p_conexion");
			// A null argument means the executor is built with Funcion.Config.Predeterminada, so
			// passing null and passing that value explicitly behave the same.
			p_config = p_config ?? Funcion.Config.Predeterminada;
			// The comparison is on the exact type. IEnumerable<IDataRecord> takes this branch, but
			// a TResultado of List<IDataRecord> or IEnumerable<IDataReader> falls to the else
			// branch and is requested from the inner overload as it is.
			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>)) {
				// Created once, outside the lambda, and shared by every call of the returned
				// executor. The delegate type is passed as a Type object to tell the inner
				// overload which shape to produce, which is why the result is held as Delegate and
				// cast back before each use.
				Delegate v_delegado = CrearSql<IEnumerable<Funcion.IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<Funcion.IProxyDataRecord>>), p_config);
				// Captures p_sql and v_delegado, while p_config is used only in building
				// v_delegado above. Parameters are positional: argument N of the executor goes to
				// position N of the builder.
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40) => {
					string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40);
					// The transaction is passed through unchanged alongside the freshly built SQL
					// string.
					var v_proxies = ((_Func<IDbTransaction, string, IEnumerable<Funcion.IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql);
					// Select is deferred, so DataRecord is read from each proxy only when the
					// caller enumerates the sequence, one element at a time.
					var v_registros = v_proxies.Select(p => p.DataRecord);
					// The detour through object is needed because C# will not convert
					// IEnumerable<IDataRecord> straight to an unconstrained TResultado. The cast
					// cannot fail here, since this branch runs only when TResultado is exactly
					// that type.
					return (TResultado) (object) v_registros;
				};
			} else {
				// For every other TResultado the inner delegate already returns the final type, so
				// no wrapping or conversion happens.
				Delegate v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40) => {
					string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40);
					// This cast succeeds only if the inner overload returned a delegate of exactly
					// the requested type; otherwise an InvalidCastException is thrown on each call
					// of the executor.
					return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
				};
        	}
		}
		/// <summary>
		/// Same flow as the 40-argument overload, with one more argument, TArg41, threaded from the
		/// executor's parameters into the builder.
		/// </summary>
		public static Funcion._Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, string> p_sql, Funcion.Config p_config = null) {
			if (p_conexion == null) throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Funcion.Config.Predeterminada;
			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>)) {
				Delegate v_delegado = CrearSql<IEnumerable<Funcion.IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<Funcion.IProxyDataRecord>>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41) => {
					string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41);
					var v_proxies = ((_Func<IDbTransaction, string, IEnumerable<Funcion.IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql);
					// Each enumeration of the returned sequence runs the projection over v_proxies
					// again; whether it also repeats the query depends on what the inner delegate
					// returned.
					var v_registros = v_proxies.Select(p => p.DataRecord);
					return (TResultado) (object) v_registros;
				};
			} else {
				// Evaluated once when the executor is built, not per invocation, so the cost of
				// the inner overload is paid at creation time.
				Delegate v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41) => {
					string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41);
					return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
				};
        	}
		}
		/// <summary>
		/// Same flow with 42 arguments. This is the largest arity among these overloads, so a
		/// builder taking 43 or more arguments has no matching overload here.
		/// </summary>
		public static Funcion._Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, string> p_sql, Funcion.Config p_config = null) {
			if (p_conexion == null) throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Funcion.Config.Predeterminada;
			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>)) {
				Delegate v_delegado = CrearSql<IEnumerable<Funcion.IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<Funcion.IProxyDataRecord>>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42) => {
					// The builder receives only the 42 arguments and not the transaction, so the
					// SQL text cannot depend on the transaction.
					string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42);
					var v_proxies = ((_Func<IDbTransaction, string, IEnumerable<Funcion.IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql);
					var v_registros = v_proxies.Select(p => p.DataRecord);
					return (TResultado) (object) v_registros;
				};
			} else {
				Delegate v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42) => {
					string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42);
					// The string reaches the inner delegate exactly as the builder produced it;
					// this method does not alter or inspect it.
					return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
				};
        	}
		}
	}
}
