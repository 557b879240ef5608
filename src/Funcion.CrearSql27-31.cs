/*
 * Turns a caller's SQL-building function of 27 to 31 typed arguments into a ready-to-run delegate
 * that takes a transaction first and then those same arguments, with one overload per argument
 * count and the same steps in each. Each overload checks the connection, falls back to the default
 * configuration, and asks another CrearSql overload, keyed by a delegate Type, for an inner
 * delegate that takes a transaction and SQL text. The returned closure captures that inner
 * delegate, builds the SQL from its arguments on every call, and forwards both. When the requested
 * result is exactly IEnumerable<IDataRecord>, the inner delegate is requested for proxy records
 * instead, and each element is unwrapped through DataRecord.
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
        ///     Al utilizar este método, se crea un delegado de tipo _Func el cual
        ///     hace esencialmente lo mismo que  p_sql + el primer argumento de tipo Transaccion
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, string> p_sql, Config p_config = null)
        {
            // The connection is the only argument checked up front, so a null one fails here when
            // the delegate is created rather than later when it runs.
            if (p_conexion == null)
            {
                // The parameter name is a string literal, so renaming p_conexion means updating
                // this text as well.
                throw new ArgumentNullException("p_conexion");
            }

            // A null configuration becomes Config.Predeterminada, so both branches below hand a
            // non-null value to the inner factory.
            p_config = p_config ?? Config.Predeterminada;

            // Typed as Delegate because each branch stores a different _Func shape; each closure
            // casts it back to the exact shape its branch requested.
            Delegate v_delegado;

            // This is exact type equality, so only TResultado = IEnumerable<IDataRecord> takes
            // this path; List<IDataRecord> or IEnumerable<object> goes to the general path below.
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                // The inner delegate is requested for proxy records, not plain records. The Type
                // passed here must match the cast inside the closure, or that cast fails on every
                // invocation.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                // The returned delegate takes the transaction first and then the 27 typed
                // arguments, so it has 28 parameters plus the result.
                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27) =>
                    {
                        // Aquí ya se tiene el SQL; sólo debe invocarse el delegado v_delegado con el mismo parámetros, reemplazando el
                        // SQL por el recién obtenido.
                        string v_sqlParaEjecutar = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27);

                        // The transaction passes through unchanged; only the SQL text is computed,
                        // and it is computed again from the current arguments on each invocation.
                        IEnumerable<IProxyDataRecord> v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado)(p_transaccion, v_sqlParaEjecutar);

                        // Select is deferred, so DataRecord is read from each proxy only as the
                        // caller enumerates. The cast goes through object because the compiler
                        // cannot convert to an open TResultado, and the branch check makes it hold
                        // at runtime.
                        return (TResultado) (object) v_resultado.Select(p => p.DataRecord);
                    };
            }

            // The general path requests _Func<IDbTransaction, string, TResultado>. For TResultado
            // = int, for example, the inner delegate takes a transaction and SQL text and returns
            // an int.
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);

            // This has the same 28-parameter shape as the branch above; only the handling of the
            // result differs.
            return
                (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27) =>
                {
                    // Aquí ya se tiene el SQL; sólo debe invocarse el delegado v_delegado con el mismo parámetros, reemplazando el SQL
                    // por el recién obtenido.
                    string v_sqlParaEjecutar = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27);

                    // The inner delegate's result is returned exactly as produced, with no
                    // conversion or unwrapping.
                    return ((_Func<IDbTransaction, string, TResultado>) v_delegado)(p_transaccion, v_sqlParaEjecutar);
                };
        }


        /// <summary>
        ///     Al utilizar este método, se crea un delegado de tipo _Func el cual
        ///     hace esencialmente lo mismo que  p_sql + el primer argumento de tipo Transaccion
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, string> p_sql, Config p_config = null)
        {
            // The validation matches the 27-argument overload; this one differs only by TArg28 and
            // the wider signatures that follow from it.
            if (p_conexion == null)
            {
                throw new ArgumentNullException("p_conexion");
            }

            // The default is applied before the type branch, so both paths pass the same
            // configuration object to the inner factory.
            p_config = p_config ?? Config.Predeterminada;

            // This delegate is created once for each call to CrearSql, not once for each query;
            // every invocation of the returned closure shares it.
            Delegate v_delegado;

            // IEnumerable<IProxyDataRecord> itself does not match here. It goes to the general
            // path, which returns the proxies directly without unwrapping.
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                // The requested Type and the cast at the inner call below must name the same
                // _Func, because the factory's result is only known as Delegate.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                // Returning here means the general factory call below never runs for this result
                // type.
                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28) =>
                    {
                        // Aquí ya se tiene el SQL; sólo debe invocarse el delegado v_delegado con el mismo parámetros, reemplazando el
                        // SQL por el recién obtenido.
                        string v_sqlParaEjecutar = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28);

                        // The SQL string is built before this call. If p_sql throws, the inner
                        // delegate is never invoked.
                        IEnumerable<IProxyDataRecord> v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado)(p_transaccion, v_sqlParaEjecutar);

                        // Each enumeration of the returned sequence runs the projection again over
                        // whatever the inner sequence yields that time.
                        return (TResultado) (object) v_resultado.Select(p => p.DataRecord);
                    };
            }

            // This line is reached only when TResultado is not exactly IEnumerable<IDataRecord>.
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);

            // The transaction and all 28 arguments are taken in declaration order and forwarded to
            // p_sql in that same order.
            return
                (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28) =>
                {
                    // Aquí ya se tiene el SQL; sólo debe invocarse el delegado v_delegado con el mismo parámetros, reemplazando el SQL
                    // por el recién obtenido.
                    string v_sqlParaEjecutar = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28);

                    // Changing this cast without changing the Type requested above gives an
                    // InvalidCastException each time the closure runs.
                    return ((_Func<IDbTransaction, string, TResultado>) v_delegado)(p_transaccion, v_sqlParaEjecutar);
                };
        }


        /// <summary>
        ///     Al utilizar este método, se crea un delegado de tipo _Func el cual
        ///     hace esencialmente lo mismo que  p_sql + el primer argumento de tipo Transaccion
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, string> p_sql, Config p_config = null)
        {
            // This is the 29-argument variant. p_sql is not checked here, and it is first invoked
            // only when the returned delegate runs.
            if (p_conexion == null)
            {
                throw new ArgumentNullException("p_conexion");
            }

            // After this point p_config is no longer the caller's argument but the configuration
            // actually used.
            p_config = p_config ?? Config.Predeterminada;

            Delegate v_delegado;

            // The check uses the closed generic type at run time, so a caller that passes
            // IEnumerable<IDataRecord> as TResultado always gets the unwrapping path.
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                // The inner delegate is built with the configuration resolved above, not the
                // caller's possibly null value.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                // The closure captures v_delegado and p_sql, so both live as long as the returned
                // delegate does.
                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29) =>
                    {
                        // Aquí ya se tiene el SQL; sólo debe invocarse el delegado v_delegado con el mismo parámetros, reemplazando el
                        // SQL por el recién obtenido.
                        string v_sqlParaEjecutar = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29);

                        // The inner call receives the caller's transaction as is, which may be
                        // whatever the caller passed, including null.
                        IEnumerable<IProxyDataRecord> v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado)(p_transaccion, v_sqlParaEjecutar);

                        // Each yielded item is the DataRecord of the corresponding proxy, in the
                        // same order the inner sequence produces them.
                        return (TResultado) (object) v_resultado.Select(p => p.DataRecord);
                    };
            }

            // One inner delegate is requested here for the remaining result types.
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);

            // This signature has 30 parameters, the transaction plus 29 typed arguments, with
            // TResultado last.
            return
                (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29) =>
                {
                    // Aquí ya se tiene el SQL; sólo debe invocarse el delegado v_delegado con el mismo parámetros, reemplazando el SQL
                    // por el recién obtenido.
                    string v_sqlParaEjecutar = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29);

                    // Whatever the inner delegate returns, including null, is passed straight back
                    // to the caller.
                    return ((_Func<IDbTransaction, string, TResultado>) v_delegado)(p_transaccion, v_sqlParaEjecutar);
                };
        }


        /// <summary>
        ///     Al utilizar este método, se crea un delegado de tipo _Func el cual
        ///     hace esencialmente lo mismo que  p_sql + el primer argumento de tipo Transaccion
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, string> p_sql, Config p_config = null)
        {
            // This is the 30-argument overload. The structure matches its siblings, and only the
            // arity of p_sql and the returned _Func changes.
            if (p_conexion == null)
            {
                throw new ArgumentNullException("p_conexion");
            }

            // Passing an explicit Config overrides the default for this delegate only;
            // Config.Predeterminada is read once, here.
            p_config = p_config ?? Config.Predeterminada;

            Delegate v_delegado;

            // For example, TResultado = IEnumerable<IDataRecord> sends the request to the proxy
            // branch, while TResultado = DataTable falls through to the general branch.
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                // The proxy request always uses IEnumerable<IProxyDataRecord>, whatever the caller
                // asked for, and the closure converts the result afterwards.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30) =>
                    {
                        // Aquí ya se tiene el SQL; sólo debe invocarse el delegado v_delegado con el mismo parámetros, reemplazando el
                        // SQL por el recién obtenido.
                        string v_sqlParaEjecutar = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30);

                        // The cast to the proxy _Func is the counterpart of the Type requested two
                        // statements above.
                        IEnumerable<IProxyDataRecord> v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado)(p_transaccion, v_sqlParaEjecutar);

                        // The element projection depends on DataRecord; the sequence the caller
                        // sees contains only those values, not the proxies.
                        return (TResultado) (object) v_resultado.Select(p => p.DataRecord);
                    };
            }

            // The general path requests a delegate whose return type is exactly TResultado, so no
            // post-processing is needed.
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);

            return
                (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30) =>
                {
                    // Aquí ya se tiene el SQL; sólo debe invocarse el delegado v_delegado con el mismo parámetros, reemplazando el SQL
                    // por el recién obtenido.
                    string v_sqlParaEjecutar = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30);

                    // This returns directly, so the general path adds no work beyond building the
                    // SQL text.
                    return ((_Func<IDbTransaction, string, TResultado>) v_delegado)(p_transaccion, v_sqlParaEjecutar);
                };
        }


        /// <summary>
        ///     Al utilizar este método, se crea un delegado de tipo _Func el cual
        ///     hace esencialmente lo mismo que  p_sql + el primer argumento de tipo Transaccion
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, string> p_sql, Config p_config = null)
        {
            // This 31-argument overload is the widest shown. It takes the same steps, so a change
            // to one overload's logic generally needs repeating in all five.
            if (p_conexion == null)
            {
                throw new ArgumentNullException("p_conexion");
            }

            // Any config resolution must stay before the factory calls, since each branch passes
            // p_config on immediately.
            p_config = p_config ?? Config.Predeterminada;

            Delegate v_delegado;

            // Only the first generic argument affects which path runs; the TArg types never
            // influence the choice.
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                // The factory here is the three-argument CrearSql overload; only its Type argument
                // differs from the general path.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                // With 31 typed arguments plus the transaction, the returned delegate has 32
                // parameters and a TResultado result.
                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31) =>
                    {
                        // Aquí ya se tiene el SQL; sólo debe invocarse el delegado v_delegado con el mismo parámetros, reemplazando el
                        // SQL por el recién obtenido.
                        string v_sqlParaEjecutar = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31);

                        // The SQL text reaches the inner delegate as its second argument, right
                        // after the transaction.
                        IEnumerable<IProxyDataRecord> v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado)(p_transaccion, v_sqlParaEjecutar);

                        // The double cast relies on the branch condition; outside this branch the
                        // same expression would fail at run time.
                        return (TResultado) (object) v_resultado.Select(p => p.DataRecord);
                    };
            }

            // This line is reached for every TResultado other than IEnumerable<IDataRecord>,
            // including other sequence types.
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);

            return
                (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31) =>
                {
                    // Aquí ya se tiene el SQL; sólo debe invocarse el delegado v_delegado con el mismo parámetros, reemplazando el SQL
                    // por el recién obtenido.
                    string v_sqlParaEjecutar = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31);

                    // The caller's transaction and the freshly built SQL are the only values the
                    // inner delegate receives; the typed arguments reach it only through the text
                    // p_sql produced.
                    return ((_Func<IDbTransaction, string, TResultado>) v_delegado)(p_transaccion, v_sqlParaEjecutar);
                };
        }
    }
}
