using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BRARETEC.B2B.Models
{
    public static partial class Funcion
    {
        #region CrearSql

        /// <summary>
        /// Crea una referencia a una función de SQL con 9 parámetros de entrada.
        /// </summary>
        /// <typeparam name="TArg1">Parámetro de entrada 1</typeparam>
        /// <typeparam name="TArg2">Parámetro de entrada 2</typeparam>
        /// <typeparam name="TArg3">Parámetro de entrada 3</typeparam>
        /// <typeparam name="TArg4">Parámetro de entrada 4</typeparam>
        /// <typeparam name="TArg5">Parámetro de entrada 5</typeparam>
        /// <typeparam name="TArg6">Parámetro de entrada 6</typeparam>
        /// <typeparam name="TArg7">Parámetro de entrada 7</typeparam>
        /// <typeparam name="TArg8">Parámetro de entrada 8</typeparam>
        /// <typeparam name="TArg9">Parámetro de entrada 9</typeparam>
        /// <typeparam name="TResultado">Resultado del delegado de ejecución</typeparam>
        /// <param name="p_conexion">Conexión de ejecución</param>
        /// <param name="p_sql">Función para obtener el contenido de las sentencias SQL</param>
        /// <param name="p_config">Configuración de la función</param>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, string> p_sql, Config p_config = null)
        {
            // The returned delegate takes the transaction first and then the nine values. The
            // values only feed p_sql, which turns them into the SQL text run under that
            // transaction. A null connection is rejected here, at creation, before any executor is
            // built.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            // From here on the configuration is never null, so callers may omit p_config and get
            // the default.
            p_config = p_config ?? Config.Predeterminada;

            // The executor is built once, when the delegate is created, and every call of the
            // returned delegate reuses it; only the SQL text changes from call to call. A request
            // for IEnumerable<IDataRecord> is built for IEnumerable<IProxyDataRecord> instead, and
            // the records are unwrapped after execution.
            var v_metodo =
                typeof(TResultado) == typeof(IEnumerable<IDataRecord>)
                ? CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config)
                : CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

            // This is a test of exact type identity. A TResultado such as List<IDataRecord> or
            // IEnumerable<object> does not match, takes the general branch and reaches the inner
            // CrearSql as it is.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9)
                {
                    // p_sql runs on every call, so the text always reflects that call's arguments.
                    // It runs before the executor, so an exception from p_sql ends the call with
                    // nothing sent to the connection.
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9);
                    // This cast must name the same delegate type passed to the inner CrearSql in
                    // the first arm above. If the two drift apart, every call throws
                    // InvalidCastException, not the creation.
                    var v_delegado = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_metodo;
                    var v_coleccion = v_delegado(p_transaccion, v_sql);
                    // Select is deferred, so each proxy is turned into its DataRecord only as the
                    // caller enumerates. Enumerating the result twice repeats both the mapping and
                    // the enumeration of v_coleccion. The caller never sees the proxies, only the
                    // records they wrap.
                    IEnumerable<System.Data.IDataRecord> v_resultado = v_coleccion.Select(p => p.DataRecord);
                    // The compiler cannot convert IEnumerable<IDataRecord> straight to the open
                    // type TResultado. Going through object works because this branch only runs
                    // when TResultado is exactly IEnumerable<IDataRecord>.
                    return (TResultado)(object)v_resultado;
                };
            else
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9)
                {
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9);
                    // Must match the type given to the inner CrearSql in the second arm above; the
                    // result is returned with no conversion.
                    var v_delegado = (_Func<IDbTransaction, string, TResultado>)v_metodo;
                    return v_delegado(p_transaccion, v_sql);
                };
        }

        /// <summary>
        /// Crea una referencia a una función de SQL con 10 parámetros de entrada.
        /// </summary>
        /// <typeparam name="TArg1">Parámetro de entrada 1</typeparam>
        /// <typeparam name="TArg2">Parámetro de entrada 2</typeparam>
        /// <typeparam name="TArg3">Parámetro de entrada 3</typeparam>
        /// <typeparam name="TArg4">Parámetro de entrada 4</typeparam>
        /// <typeparam name="TArg5">Parámetro de entrada 5</typeparam>
        /// <typeparam name="TArg6">Parámetro de entrada 6</typeparam>
        /// <typeparam name="TArg7">Parámetro de entrada 7</typeparam>
        /// <typeparam name="TArg8">Parámetro de entrada 8</typeparam>
        /// <typeparam name="TArg9">Parámetro de entrada 9</typeparam>
        /// <typeparam name="TArg10">Parámetro de entrada 10</typeparam>
        /// <typeparam name="TResultado">Resultado del delegado de ejecución</typeparam>
        /// <param name="p_conexion">Conexión de ejecución</param>
        /// <param name="p_sql">Función para obtener el contenido de las sentencias SQL</param>
        /// <param name="p_config">Configuración de la función</param>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, string> p_sql, Config p_config = null)
        {
            // A null connection fails at creation, before any executor is built.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            // The executor is built once and shared by all calls; the proxy type stands in for
            // IEnumerable<IDataRecord>.
            var v_metodo =
                typeof(TResultado) == typeof(IEnumerable<IDataRecord>)
                ? CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config)
                : CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

            // Exact type match, as in the 9-parameter overload; only IEnumerable<IDataRecord>
            // itself takes the proxy path.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10)
                {
                    // The SQL text is rebuilt from the ten arguments on every call, before
                    // anything is executed.
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10);
                    var v_delegado = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_metodo;
                    var v_coleccion = v_delegado(p_transaccion, v_sql);
                    // Deferred projection: the DataRecord of each proxy is read only during
                    // enumeration.
                    IEnumerable<System.Data.IDataRecord> v_resultado = v_coleccion.Select(p => p.DataRecord);
                    // The cast through object is valid only because TResultado is
                    // IEnumerable<IDataRecord> in this branch.
                    return (TResultado)(object)v_resultado;
                };
            else
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10)
                {
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10);
                    var v_delegado = (_Func<IDbTransaction, string, TResultado>)v_metodo;
                    return v_delegado(p_transaccion, v_sql);
                };
        }

        /// <summary>
        /// Crea una referencia a una función de SQL con 11 parámetros de entrada.
        /// </summary>
        /// <typeparam name="TArg1">Parámetro de entrada 1</typeparam>
        /// <typeparam name="TArg2">Parámetro de entrada 2</typeparam>
        /// <typeparam name="TArg3">Parámetro de entrada 3</typeparam>
        /// <typeparam name="TArg4">Parámetro de entrada 4</typeparam>
        /// <typeparam name="TArg5">Parámetro de entrada 5</typeparam>
        /// <typeparam name="TArg6">Parámetro de entrada 6</typeparam>
        /// <typeparam name="TArg7">Parámetro de entrada 7</typeparam>
        /// <typeparam name="TArg8">Parámetro de entrada 8</typeparam>
        /// <typeparam name="TArg9">Parámetro de entrada 9</typeparam>
        /// <typeparam name="TArg10">Parámetro de entrada 10</typeparam>
        /// <typeparam name="TArg11">Parámetro de entrada 11</typeparam>
        /// <typeparam name="TResultado">Resultado del delegado de ejecución</typeparam>
        /// <param name="p_conexion">Conexión de ejecución</param>
        /// <param name="p_sql">Función para obtener el contenido de las sentencias SQL</param>
        /// <param name="p_config">Configuración de la función</param>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, string> p_sql, Config p_config = null)
        {
            // A null connection fails at creation, before any executor is built.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            // Built once per created delegate, not per call.
            var v_metodo =
                typeof(TResultado) == typeof(IEnumerable<IDataRecord>)
                ? CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config)
                : CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

            // Exact type match, as in the 9-parameter overload; derived or related types go
            // through the general branch.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11)
                {
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11);
                    var v_delegado = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_metodo;
                    var v_coleccion = v_delegado(p_transaccion, v_sql);
                    // Deferred projection: the DataRecord of each proxy is read only during
                    // enumeration.
                    IEnumerable<System.Data.IDataRecord> v_resultado = v_coleccion.Select(p => p.DataRecord);
                    // The cast through object is valid only because TResultado is
                    // IEnumerable<IDataRecord> in this branch.
                    return (TResultado)(object)v_resultado;
                };
            else
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11)
                {
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11);
                    var v_delegado = (_Func<IDbTransaction, string, TResultado>)v_metodo;
                    return v_delegado(p_transaccion, v_sql);
                };
        }

        /// <summary>
        /// Crea una referencia a una función de SQL con 12 parámetros de entrada.
        /// </summary>
        /// <typeparam name="TArg1">Parámetro de entrada 1</typeparam>
        /// <typeparam name="TArg2">Parámetro de entrada 2</typeparam>
        /// <typeparam name="TArg3">Parámetro de entrada 3</typeparam>
        /// <typeparam name="TArg4">Parámetro de entrada 4</typeparam>
        /// <typeparam name="TArg5">Parámetro de entrada 5</typeparam>
        /// <typeparam name="TArg6">Parámetro de entrada 6</typeparam>
        /// <typeparam name="TArg7">Parámetro de entrada 7</typeparam>
        /// <typeparam name="TArg8">Parámetro de entrada 8</typeparam>
        /// <typeparam name="TArg9">Parámetro de entrada 9</typeparam>
        /// <typeparam name="TArg10">Parámetro de entrada 10</typeparam>
        /// <typeparam name="TArg11">Parámetro de entrada 11</typeparam>
        /// <typeparam name="TArg12">Parámetro de entrada 12</typeparam>
        /// <typeparam name="TResultado">Resultado del delegado de ejecución</typeparam>
        /// <param name="p_conexion">Conexión de ejecución</param>
        /// <param name="p_sql">Función para obtener el contenido de las sentencias SQL</param>
        /// <param name="p_config">Configuración de la función</param>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, string> p_sql, Config p_config = null)
        {
            // A null connection fails at creation, before any executor is built.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            // Built once per created delegate, not per call.
            var v_metodo =
                typeof(TResultado) == typeof(IEnumerable<IDataRecord>)
                ? CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config)
                : CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

            // Exact type match, as in the 9-parameter overload.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12)
                {
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12);
                    var v_delegado = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_metodo;
                    var v_coleccion = v_delegado(p_transaccion, v_sql);
                    // Deferred projection: the DataRecord of each proxy is read only during
                    // enumeration.
                    IEnumerable<System.Data.IDataRecord> v_resultado = v_coleccion.Select(p => p.DataRecord);
                    // The cast through object is valid only because TResultado is
                    // IEnumerable<IDataRecord> in this branch.
                    return (TResultado)(object)v_resultado;
                };
            else
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12)
                {
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12);
                    var v_delegado = (_Func<IDbTransaction, string, TResultado>)v_metodo;
                    return v_delegado(p_transaccion, v_sql);
                };
        }

        /// <summary>
        /// Crea una referencia a una función de SQL con 13 parámetros de entrada.
        /// </summary>
        /// <typeparam name="TArg1">Parámetro de entrada 1</typeparam>
        /// <typeparam name="TArg2">Parámetro de entrada 2</typeparam>
        /// <typeparam name="TArg3">Parámetro de entrada 3</typeparam>
        /// <typeparam name="TArg4">Parámetro de entrada 4</typeparam>
        /// <typeparam name="TArg5">Parámetro de entrada 5</typeparam>
        /// <typeparam name="TArg6">Parámetro de entrada 6</typeparam>
        /// <typeparam name="TArg7">Parámetro de entrada 7</typeparam>
        /// <typeparam name="TArg8">Parámetro de entrada 8</typeparam>
        /// <typeparam name="TArg9">Parámetro de entrada 9</typeparam>
        /// <typeparam name="TArg10">Parámetro de entrada 10</typeparam>
        /// <typeparam name="TArg11">Parámetro de entrada 11</typeparam>
        /// <typeparam name="TArg12">Parámetro de entrada 12</typeparam>
        /// <typeparam name="TArg13">Parámetro de entrada 13</typeparam>
        /// <typeparam name="TResultado">Resultado del delegado de ejecución</typeparam>
        /// <param name="p_conexion">Conexión de ejecución</param>
        /// <param name="p_sql">Función para obtener el contenido de las sentencias SQL</param>
        /// <param name="p_config">Configuración de la función</param>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, string> p_sql, Config p_config = null)
        {
            // A null connection fails at creation, before any executor is built.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            // Built once per created delegate, not per call.
            var v_metodo =
                typeof(TResultado) == typeof(IEnumerable<IDataRecord>)
                ? CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config)
                : CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

            // Exact type match, as in the 9-parameter overload.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13)
                {
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13);
                    var v_delegado = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_metodo;
                    var v_coleccion = v_delegado(p_transaccion, v_sql);
                    // Deferred projection: the DataRecord of each proxy is read only during
                    // enumeration.
                    IEnumerable<System.Data.IDataRecord> v_resultado = v_coleccion.Select(p => p.DataRecord);
                    // The cast through object is valid only because TResultado is
                    // IEnumerable<IDataRecord> in this branch.
                    return (TResultado)(object)v_resultado;
                };
            else
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13)
                {
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13);
                    var v_delegado = (_Func<IDbTransaction, string, TResultado>)v_metodo;
                    return v_delegado(p_transaccion, v_sql);
                };
        }

        /// <summary>
        /// Crea una referencia a una función de SQL con 14 parámetros de entrada.
        /// </summary>
        /// <typeparam name="TArg1">Parámetro de entrada 1</typeparam>
        /// <typeparam name="TArg2">Parámetro de entrada 2</typeparam>
        /// <typeparam name="TArg3">Parámetro de entrada 3</typeparam>
        /// <typeparam name="TArg4">Parámetro de entrada 4</typeparam>
        /// <typeparam name="TArg5">Parámetro de entrada 5</typeparam>
        /// <typeparam name="TArg6">Parámetro de entrada 6</typeparam>
        /// <typeparam name="TArg7">Parámetro de entrada 7</typeparam>
        /// <typeparam name="TArg8">Parámetro de entrada 8</typeparam>
        /// <typeparam name="TArg9">Parámetro de entrada 9</typeparam>
        /// <typeparam name="TArg10">Parámetro de entrada 10</typeparam>
        /// <typeparam name="TArg11">Parámetro de entrada 11</typeparam>
        /// <typeparam name="TArg12">Parámetro de entrada 12</typeparam>
        /// <typeparam name="TArg13">Parámetro de entrada 13</typeparam>
        /// <typeparam name="TArg14">Parámetro de entrada 14</typeparam>
        /// <typeparam name="TResultado">Resultado del delegado de ejecución</typeparam>
        /// <param name="p_conexion">Conexión de ejecución</param>
        /// <param name="p_sql">Función para obtener el contenido de las sentencias SQL</param>
        /// <param name="p_config">Configuración de la función</param>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, string> p_sql, Config p_config = null)
        {
            // A null connection fails at creation, before any executor is built.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            // Built once per created delegate, not per call.
            var v_metodo =
                typeof(TResultado) == typeof(IEnumerable<IDataRecord>)
                ? CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config)
                : CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

            // Exact type match, as in the 9-parameter overload.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14)
                {
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14);
                    var v_delegado = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_metodo;
                    var v_coleccion = v_delegado(p_transaccion, v_sql);
                    // Deferred projection: the DataRecord of each proxy is read only during
                    // enumeration.
                    IEnumerable<System.Data.IDataRecord> v_resultado = v_coleccion.Select(p => p.DataRecord);
                    // The cast through object is valid only because TResultado is
                    // IEnumerable<IDataRecord> in this branch.
                    return (TResultado)(object)v_resultado;
                };
            else
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14)
                {
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14);
                    var v_delegado = (_Func<IDbTransaction, string, TResultado>)v_metodo;
                    return v_delegado(p_transaccion, v_sql);
                };
        }

        /// <summary>
        /// Crea una referencia a una función de SQL con 15 parámetros de entrada.
        /// </summary>
        /// <typeparam name="TArg1">Parámetro de entrada 1</typeparam>
        /// <typeparam name="TArg2">Parámetro de entrada 2</typeparam>
        /// <typeparam name="TArg3">Parámetro de entrada 3</typeparam>
        /// <typeparam name="TArg4">Parámetro de entrada 4</typeparam>
        /// <typeparam name="TArg5">Parámetro de entrada 5</typeparam>
        /// <typeparam name="TArg6">Parámetro de entrada 6</typeparam>
        /// <typeparam name="TArg7">Parámetro de entrada 7</typeparam>
        /// <typeparam name="TArg8">Parámetro de entrada 8</typeparam>
        /// <typeparam name="TArg9">Parámetro de entrada 9</typeparam>
        /// <typeparam name="TArg10">Parámetro de entrada 10</typeparam>
        /// <typeparam name="TArg11">Parámetro de entrada 11</typeparam>
        /// <typeparam name="TArg12">Parámetro de entrada 12</typeparam>
        /// <typeparam name="TArg13">Parámetro de entrada 13</typeparam>
        /// <typeparam name="TArg14">Parámetro de entrada 14</typeparam>
        /// <typeparam name="TArg15">Parámetro de entrada 15</typeparam>
        /// <typeparam name="TResultado">Resultado del delegado de ejecución</typeparam>
        /// <param name="p_conexion">Conexión de ejecución</param>
        /// <param name="p_sql">Función para obtener el contenido de las sentencias SQL</param>
        /// <param name="p_config">Configuración de la función</param>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, string> p_sql, Config p_config = null)
        {
            // A null connection fails at creation, before any executor is built.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            // Built once per created delegate, not per call.
            var v_metodo =
                typeof(TResultado) == typeof(IEnumerable<IDataRecord>)
                ? CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config)
                : CrearSql<TResultado>(p_conexion, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

            // Exact type match, as in the 9-parameter overload.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15)
                {
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15);
                    var v_delegado = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_metodo;
                    var v_coleccion = v_delegado(p_transaccion, v_sql);
                    // Deferred projection: the DataRecord of each proxy is read only during
                    // enumeration.
                    IEnumerable<System.Data.IDataRecord> v_resultado = v_coleccion.Select(p => p.DataRecord);
                    // The cast through object is valid only because TResultado is
                    // IEnumerable<IDataRecord> in this branch.
                    return (TResultado)(object)v_resultado;
                };
            else
                return delegate(IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15)
                {
                    String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15);
                    var v_delegado = (_Func<IDbTransaction, string, TResultado>)v_metodo;
                    return v_delegado(p_transaccion, v_sql);
                };
        }

        #endregion
    }
}
