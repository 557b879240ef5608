/*
 * Builds query delegates that take a transaction plus 16 to 21 typed arguments, turn those
 * arguments into SQL text with a caller-supplied function, and pass the text to an inner delegate.
 * The inner delegate comes from the CrearSql overload that takes a result type and a delegate
 * Type. Each overload does the same setup: it rejects a null connection, falls back to
 * Config.Predeterminada, and builds the inner delegate once so every later call reuses it. When
 * the requested result is exactly IEnumerable<IDataRecord>, the inner delegate is asked for
 * IEnumerable<IProxyDataRecord> and each item is unwrapped through its DataRecord property. For
 * any other result type, the inner delegate's value is returned as is.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BRARETEC.B2B.Models

{
    public static partial class Funcion
    {

        /// <summary>
        /// The returned delegate takes the transaction first, then 16 values that go unchanged and
        /// in order to p_sql. p_sql runs on every call, so the SQL text can differ per call; only
        /// the inner delegate and the config are fixed when this method runs.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, string> p_sql, Config p_config = null)
        {
            // The connection is checked when the delegate is built, not when it is called. p_sql
            // is not checked, so a null one only fails with a NullReferenceException on the first
            // call of the returned delegate.
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            // A null p_config is replaced by Config.Predeterminada before the inner delegate is
            // built, so that default is what gets passed on.
            p_config = p_config ?? Config.Predeterminada;

            // This is an exact type comparison, so only IEnumerable<IDataRecord> itself takes the
            // proxy path. For example, TResultado = List<IDataRecord> or IEnumerable<object> falls
            // to the else branch and is requested from the inner delegate directly.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The inner delegate is typed to return IProxyDataRecord items rather than
                // IDataRecord ones. It is created here, outside the lambda, and shared by all
                // calls of the returned delegate.
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16) =>
                {
                    // The SQL text is produced before the inner delegate receives the transaction,
                    // so an exception thrown by p_sql leaves the inner delegate uncalled.
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16);
                    // v_delegado is cast back to the exact delegate type it was requested with.
                    // Select is lazy, so each IProxyDataRecord is unwrapped to its DataRecord only
                    // as the caller enumerates the result, not when this lambda returns.
                    var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql).Select(p => p.DataRecord);

                    // Generic code cannot cast a concrete sequence straight to TResultado; going
                    // through object compiles. Because the typeof check above guarantees
                    // TResultado is IEnumerable<IDataRecord>, the run-time cast succeeds whenever
                    // the projected sequence is an IEnumerable<IDataRecord>.
                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                // For other result types, the inner delegate is requested with TResultado itself,
                // and its result is passed back without any conversion.
                var v_delegado = CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16);
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
                };
            }
        }

        /// <summary>
        /// This overload builds the delegate the same way as the 16-argument one, with p_arg17
        /// added as the last value handed to p_sql.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;

            // For example, a TResultado of IEnumerable<IDataRecord> with 17 argument types takes
            // this branch. A TResultado of int goes to the else branch and returns the int
            // produced by the inner delegate.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17);
                    // Because the projection is deferred, enumerating the returned sequence twice
                    // also enumerates the inner result twice and reads each DataRecord again.
                    var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql).Select(p => p.DataRecord);

                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                // The cast inside the lambda always targets the same delegate type that is
                // requested here; changing one without the other makes the cast throw on the first
                // call.
                var v_delegado = CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17);
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
                };
            }
        }

        /// <summary>
        /// This is the 18-argument version, and only the arity differs. Any change to the
        /// validation, the default config or the IDataRecord handling has to be repeated in every
        /// overload of this file to keep them consistent.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;

            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The IProxyDataRecord variant is requested here even though the caller asked for
                // IDataRecord; the unwrapping below restores the caller's element type.
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18);
                    // A null element in the inner sequence would throw when its DataRecord is
                    // read. That happens during enumeration, not when the delegate returns.
                    var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql).Select(p => p.DataRecord);

                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                // With a TResultado other than IEnumerable<IDataRecord>, no wrapping or projection
                // happens, and the returned value is exactly what the inner delegate produced.
                var v_delegado = CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18);
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
                };
            }
        }

        /// <summary>
        /// This is the 19-argument version. Each call of this method asks for a new inner delegate,
        /// so callers that run the same query repeatedly should keep the returned delegate rather
        /// than call CrearSql again for each query.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;

            // The decision between the proxy path and the direct path is made once, when the
            // delegate is built. Calls of the returned delegate never re-check the type.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19);
                    // The transaction is passed straight through, so a null transaction reaches
                    // the inner delegate unchanged.
                    var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql).Select(p => p.DataRecord);

                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                var v_delegado = CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19);
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
                };
            }
        }

        /// <summary>
        /// This is the 20-argument version. The type arguments are ordered with TResultado first,
        /// so a caller writes the result type and then the 20 argument types in the same order that
        /// p_sql receives them.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;

            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The inner delegate's signature is always a transaction plus one string, whatever
                // the arity of this overload. The 20 arguments are reduced to that single SQL
                // string before the call.
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20);
                    var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql).Select(p => p.DataRecord);

                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                // The config resolved above is the only per-creation setting passed on. The
                // arguments themselves reach the inner delegate only through the SQL text.
                var v_delegado = CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20);
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
                };
            }
        }

        /// <summary>
        /// This is the 21-argument version, the largest arity here, and p_arg21 is the last value
        /// passed to p_sql. Its behaviour matches the smaller overloads line for line.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;

            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // As in the other overloads, a failure while building the inner delegate surfaces
                // from this method, before any delegate is returned to the caller.
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21);
                    // The cast and projection run on every call. Only the deferred DataRecord
                    // reads wait for enumeration.
                    var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql).Select(p => p.DataRecord);

                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                // Here the inner delegate is requested with TResultado directly, so the generic
                // type the caller chooses decides what the inner delegate must produce.
                var v_delegado = CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21);
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
                };
            }
        }

    }
}
