/*
 * Builds query functions that take 22 to 26 typed arguments. Each overload takes a connection and
 * a function that turns the arguments into SQL text, and returns a function that takes a
 * transaction plus those arguments. The execution delegate is fetched once, when the query
 * function is created, from the CrearSql overload that takes a connection, a delegate type and a
 * Config. Each later call first runs the SQL builder, then passes the transaction and the
 * resulting text to that delegate. A result type of exactly IEnumerable<IDataRecord> is requested
 * underneath as IProxyDataRecord items, and each item is projected to its DataRecord.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BRARETEC.B2B.Models
{
    public static partial class Funcion
    {
        #region 22 argumentos

        /// <summary>
        /// Returns a function with 23 inputs: the transaction, then the 22 values, which are
        /// forwarded in the same order to p_sql. All work that does not depend on the argument
        /// values happens here, once, not on each query.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22>
                (IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, string> p_sql,
                Config p_config = null)
        {
            // The connection is checked before any delegate is built, so a null connection fails
            // when the query function is created, not on its first run.
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");

            // A null p_config is replaced so the inner CrearSql always receives a config, falling
            // back to Config.Predeterminada.
            p_config = p_config ?? Config.Predeterminada;

            //Identificando si el retorno son datarecords
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The type test is an exact match. List<IDataRecord> or IEnumerable<IDataReader>
                // takes the else branch; only IEnumerable<IDataRecord> reaches this point. The
                // inner delegate is requested for IProxyDataRecord items and captured by the
                // lambda below.
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>
                    (p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22) =>
                {
                    // The SQL text is rebuilt from the current argument values on every call, so
                    // one query function can issue a different statement each time.
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22);
                    // The cast goes through object because the compiler cannot convert
                    // IEnumerable<IDataRecord> straight to a type parameter. At run time the cast
                    // holds because this branch runs only when TResultado is that type. Select is
                    // deferred, so each proxy is unwrapped to its DataRecord only as the caller
                    // enumerates.
                    return (TResultado)(object)((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql).Select(p => p.DataRecord);
                };
            }
            else
            {
                // For any other result type, the inner delegate is requested with TResultado
                // itself, and its value reaches the caller without any conversion.
                var v_delegado = CrearSql<TResultado>
                    (p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22);
                    // The caller's transaction is handed on untouched; this overload neither opens
                    // nor checks it.
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
                };
            }
        }

        #endregion

        #region 23 argumentos

        /// <summary>
        /// Same pattern with 23 values. The returned function takes 24 inputs, and p_arg23 is the
        /// last value given to p_sql.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23>
                (IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, string> p_sql,
                Config p_config = null)
        {
            // A null connection throws ArgumentNullException here, before p_config or the result
            // type is looked at.
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            //Identificando si el retorno son datarecords
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The lookup for the proxy-based delegate happens once per CrearSql call, not once
                // per query.
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>
                    (p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23);
                    // Projection to DataRecord is lazy: if the caller never enumerates the result,
                    // no proxy is unwrapped.
                    return (TResultado)(object)((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql).Select(p => p.DataRecord);
                };
            }
            else
            {
                // Here the requested delegate type ends in TResultado, so the cast in the lambda
                // below matches what was asked for.
                var v_delegado = CrearSql<TResultado>
                    (p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23);
                    // The SQL built from the 23 values is the only text sent; the transaction is
                    // passed alongside it unchanged.
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
                };
            }
        }

        #endregion

        #region 24 argumentos

        /// <summary>
        /// With 24 values, the returned function takes 25 inputs, the transaction first. The SQL
        /// builder receives only the 24 values, never the transaction.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24>
                (IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, string> p_sql,
                Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            //Identificando si el retorno son datarecords
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The requested type is taken from typeof rather than from TResultado, which keeps
                // the delegate's element type at IProxyDataRecord even though the caller asked for
                // IDataRecord.
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>
                    (p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24);
                    // Each IProxyDataRecord yielded by the inner delegate maps to exactly one
                    // DataRecord, in the same order.
                    return (TResultado)(object)((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql).Select(p => p.DataRecord);
                };
            }
            else
            {
                // For a result type such as int or a custom class, this branch is taken and the
                // delegate's return value is passed through as is.
                var v_delegado = CrearSql<TResultado>
                    (p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24);
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
                };
            }
        }

        #endregion

        #region 25 argumentos

        /// <summary>
        /// The 25-value form returns a function with 26 inputs. Creation performs the same null
        /// check and config fallback as the smaller overloads.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25>
                (IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, string> p_sql,
                Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            //Identificando si el retorno son datarecords
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // Because the delegate is captured by the closure, every call to the returned
                // function reuses this single instance.
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>
                    (p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25);
                    // If TResultado were IEnumerable<IDataReader>, the exact test above would fail
                    // and this unwrapping would not run, even though IDataReader extends
                    // IDataRecord.
                    return (TResultado)(object)((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql).Select(p => p.DataRecord);
                };
            }
            else
            {
                // The delegate type passed here fixes the inner function's signature to a
                // transaction, a string and a TResultado result.
                var v_delegado = CrearSql<TResultado>
                    (p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25);
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
                };
            }
        }

        #endregion

        #region 26 argumentos

        /// <summary>
        /// The largest overload in this file: 26 values, so the returned function takes 27 inputs.
        /// Apart from the argument count, its steps are the same as those of every overload above.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26>
                (IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, string> p_sql,
                Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            //Identificando si el retorno son datarecords
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // As in each overload, the proxy-based delegate is created with the defaulted
                // p_config, never with a null one.
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>
                    (p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26);
                    // p_sql runs before the inner delegate is invoked, so an exception from
                    // building the SQL text stops the call before any query runs.
                    return (TResultado)(object)((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sql).Select(p => p.DataRecord);
                };
            }
            else
            {
                // Exactly one inner delegate is created per CrearSql call, whichever branch
                // applies.
                var v_delegado = CrearSql<TResultado>
                    (p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26) =>
                {
                    var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26);
                    // The inner delegate's result is cast and returned directly; no wrapping or
                    // enumeration happens in this branch.
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sql);
                };
            }
        }

        #endregion
    }
}
