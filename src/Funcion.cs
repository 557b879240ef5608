/*
 * Builds typed delegates that run database calls and caches them, so each shape is built only once
 * per connection type. Crear serves delegates built from a delegate type alone, and the CrearSql
 * overloads serve delegates that run SQL text. A request becomes a cache key made of the
 * connection's type name (plus the provider for OleDbConnection), the delegate type, the trace
 * flag and an SQL flag. On a miss, the connection-type string picks a factory from
 * factoriasMetodos or factoriasMetodosSql, and the delegate it returns is stored for reuse. The
 * CrearSql overloads that take a text builder fetch one cached (transaction, sql) executor up
 * front and return a closure that builds the SQL text on each call and hands it to that executor.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using BRARETEC.B2B.Models.Bd;

namespace BRARETEC.B2B.Models
{
    #region Funcion

    /// <summary>
    /// Fabrica de funciones para acceso a base de datos
    /// </summary>
    /// <example>
    /// <code title="Ejemplo: Crear una función que ejecuta una procedimiento sin parámetros IN ni OUT">
    /// using System;
    /// using System.Configuration;
    /// using System.Data;
    /// using System.Data.SqlClient;
    /// 
    /// class Ejemplo
    /// {
    ///     static Action accion;
    ///     
    ///     static Ejemplo()
    ///     {
    ///         string cs = ConfigurationManager.ConnectionStrings["conexion"].ConnectionString;
    ///         using (var cn = new SqlConnection(cs))
    ///         {
    ///             cn.Open();
    ///             accion = Funcion.Crear&lt;Action&gt;(cn);
    ///         }       
    ///     }         
    /// 
    ///     static void Ejecutar()
    ///     {
    ///         string cs = ConfigurationManager.ConnectionStrings["conexion"].ConnectionString;
    ///         using (var cn = new SqlConnection(cs))
    ///         {
    ///             cn.Open();
    ///             using (var tr = cn.BeginTransaction())
    ///             {
    ///                 accion(tr);
    ///
    ///                 tr.Commit();
    ///             }
    ///         }                    
    ///     }    
    /// }        
    /// </code>
    /// </example>
    /// <example>
    /// <code title="Ejemplo: Crear una función que ejecuta una procedimiento con un parámetro IN entero y un parámetro OUT entero">
    /// using System;
    /// using System.Configuration;
    /// using System.Data;
    /// using System.Data.SqlClient;
    /// 
    /// class Ejemplo    
    /// {
    ///     static Proc accionProc;
    ///     
    ///     static Ejemplo()
    ///     {
    ///         string cs = ConfigurationManager.ConnectionStrings["conexion"].ConnectionString;
    ///         using (var cn = new SqlConnection(cs))
    ///         {
    ///             cn.Open();
    ///             accionProc = Funcion.Crear&lt;Proc&gt;(cn);
    ///         }                                   
    ///     }
    ///              
    ///     static void Ejecutar()
    ///     {
    ///         string cs = ConfigurationManager.ConnectionStrings["conexion"].ConnectionString;
    ///         using (var cn = new SqlConnection(cs))
    ///         {
    ///             cn.Open();
    ///             using (var tr = cn.BeginTransaction())
    ///             {
    ///                 int v_out;
    ///                 accionProc(tr, 1, out v_out);
    ///
    ///                 tr.Commit();
    ///             }
    ///         }                    
    ///     }        
    /// }        
    /// </code>
    /// </example>
    /// <example>
    /// <code title="Ejemplo: Crear una función que ejecuta una función sin parámetros IN ni OUT">
    /// using System;
    /// using System.Configuration;
    /// using System.Data;
    /// using System.Data.SqlClient;
    /// 
    /// class Ejemplo
    /// {
    ///     static Func&lt;int&gt; accionFunc;
    ///     
    ///     static Ejemplo()
    ///     {
    ///         string cs = ConfigurationManager.ConnectionStrings["conexion"].ConnectionString;
    ///         using (var cn = new SqlConnection(cs))
    ///         {
    ///             cn.Open();
    ///           
    ///             accionFunc = Funcion.Crear&lt;Func&lt;int&gt;&gt;(cn);
    ///         }       
    ///     }         
    /// 
    ///     static void Ejecutar()
    ///     {
    ///         string cs = ConfigurationManager.ConnectionStrings["conexion"].ConnectionString;
    ///         using (var cn = new SqlConnection(cs))
    ///         {
    ///             cn.Open();
    ///             using (var tr = cn.BeginTransaction())
    ///             {
    ///                 int resultado = accionFunc(tr);
    ///
    ///                 tr.Commit();
    ///             }
    ///         }                    
    ///     }    
    /// }        
    /// </code>
    /// </example>
    /// <example>
    /// <code title="Ejemplo: Crear una función que ejecuta una función con un parámetro IN entero y un parámetro OUT entero">
    /// using System;
    /// using System.Configuration;
    /// using System.Data;
    /// using System.Data.SqlClient;
    /// 
    /// class Ejemplo
    /// {
    ///     static Funcion&lt;int /*retorno*/, int&gt; accionFunc;
    ///     
    ///     static Ejemplo()
    ///     {
    ///         string cs = ConfigurationManager.ConnectionStrings["conexion"].ConnectionString;
    ///         using (var cn = new SqlConnection(cs))
    ///         {
    ///             cn.Open();
    ///           
    ///             accionFunc = Funcion.Crear&lt;Funcion&lt;int, int&gt;&gt;(cn);
    ///         }       
    ///     }         
    /// 
    ///     static void Ejecutar()
    ///     {
    ///         string cs = ConfigurationManager.ConnectionStrings["conexion"].ConnectionString;
    ///         using (var cn = new SqlConnection(cs))
    ///         {
    ///             cn.Open();
    ///             using (var tr = cn.BeginTransaction())
    ///             {
    ///                 int v_out;
    ///                 int resultado = accionFunc(tr, 1, out v_out);
    ///
    ///                 tr.Commit();
    ///             }
    ///         }                    
    ///     }    
    /// }        
    /// </code>
    /// </example>
    public static partial class Funcion
    {
        
        //Soporte OleDb
        
        #region tiposMsdaora

        private static readonly IDictionary<Type, IDescriptorTipo> tiposMsdaora;
        #endregion

        #region tiposOleDb

        private static readonly IDictionary<Type, IDescriptorTipo> tiposOleDb;
        #endregion

        /// <summary>
        /// Factorias de funciones de acceso a datos para los diferentes tipos de conexión. Son diccionarios con GetType().FullName y Factoria.
        /// </summary>
        private static Dictionary<string, Func<Type, Config, Delegate>> factoriasMetodos;

        /// <summary>
        /// Has the same shape and the same connection-type keys as factoriasMetodos, but the
        /// CrearSql paths read it. They also set Sql on the cache key, so one delegate type built
        /// as SQL and built by Crear gets two separate cache entries.
        /// </summary>
        private static Dictionary<string, Func<Type, Config, Delegate>> factoriasMetodosSql;

        /// <summary>
        /// Objeto para lograr exclusión mutua de los diferentes hilos que acceden a cache
        /// </summary>
        private static object cacheLock;

        /// <summary>
        /// Cache de funciones de acceso a datos.
        /// </summary>
        private static Dictionary<ClaveCache, Delegate> cache;

        #region Crear

        /// <summary>
        /// Crea una función de acceso a datos o bien aliasing de procedimiento/función de packages a partir de un tipo delegado.
        /// </summary>
        /// <typeparam name="T">Tipo delegado</typeparam>
        /// <param name="p_conexion">Conexión a utilizar</param>
        /// <param name="p_config">Configuraciones</param>
        /// <returns>Función de acceso a datos o delegado correspondiente a un procedimiento/función en packages del tipo pasado como parámetro</returns>
        /// <version>1.0.0</version>
        /// <version>1.1.0</version>
        /// <version>1.2.0</version>
        /// <version>1.3.0</version>
        /// <version>1.4.0</version>
        /// <version>1.5.0</version>
        /// <version>1.6.0</version>
        /// <version>1.7.0</version>
        /// <version>1.8.0</version>
        public static T Crear<T>(IDbConnection p_conexion, Config p_config = null)
        {
            // Only the exact type Delegate is refused here. T has no constraint, so any other type
            // goes on to the factory and the final cast.
            if (typeof(T) == typeof(Delegate)) throw new NotSupportedException();
            // The connection is needed only for its runtime type and provider; it is not opened,
            // read or kept by this method.
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            // A null config becomes Config.Predeterminada, so the Traza value put into the key
            // below is read from the default settings.
            p_config = p_config ?? Config.Predeterminada;

            // The key text is the connection's full type name. For OleDbConnection the provider is
            // appended after ';', so two OLE DB connections with different providers, such as
            // MSDAORA and another, get different keys and can get different factories.
            string v_tipoConexion;
            if (p_conexion.GetType() == typeof(OleDbConnection))
                v_tipoConexion = p_conexion.GetType().FullName + ";" +
                                 ((OleDbConnection) p_conexion).Provider;
            else
                v_tipoConexion = p_conexion.GetType().FullName;

            Delegate v_metodo;
            // The lookup, the factory call and the insert all run under one lock. Two threads
            // asking for a new key at once are serialised, and the second finds the first one's
            // entry instead of building again.
            lock (cacheLock)
            {
                // The key combines connection kind, requested delegate type and trace flag. The
                // same delegate type with Traza on and off is cached as two separate delegates.
                var v_claveCache = new ClaveCache
                {
                    TipoConexion = v_tipoConexion,
                    TipoDelegado = typeof(T),
                    Traza = p_config.Traza
                };
                // On a hit the stored delegate is returned as it is, and p_config is not consulted
                // again. Settings beyond Traza that differ between calls do not cause a rebuild.
                if (!cache.TryGetValue(v_claveCache, out v_metodo))
                {
                    Func<Type, Config, Delegate> v_factoria;
                    // An unknown connection kind fails here, before anything is cached. The
                    // message shows the full key text, including the provider part for OLE DB.
                    if (!factoriasMetodos.TryGetValue(v_claveCache.TipoConexion, out v_factoria))
                        throw new NotSupportedException(string.Format("No se soportan las conexiones de tipo \"{0}\"", v_tipoConexion));
                    // The factory runs while the lock is held, so a slow build blocks every other
                    // Crear/CrearSql caller. If it throws, nothing is added and the next call
                    // tries again.
                    v_metodo = v_factoria(v_claveCache.TipoDelegado, p_config);
                    // Add cannot meet a duplicate here, because TryGetValue for the same key just
                    // failed inside the same lock.
                    cache.Add(v_claveCache, v_metodo);
                }
            }

            // Going through object lets an unconstrained T be cast from Delegate. If the stored
            // delegate is not a T, the cast throws InvalidCastException here at run time.
            return (T) (object) v_metodo;
        }

        /// <summary>
        /// Mirrors Crear but looks up factoriasMetodosSql. The resulting delegates take the SQL
        /// text themselves instead of naming a stored routine.
        /// </summary>
        public static T CrearSql<T>(IDbConnection p_conexion, Config p_config = null)
        {
            // The same guard as Crear: only the bare Delegate type is refused, and any other T is
            // passed through.
            if (typeof(T) == typeof(Delegate)) throw new NotSupportedException();
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;

            string v_tipoConexion;
            // The provider suffix for OLE DB connections is needed because factoriasMetodosSql is
            // also indexed by this combined string.
            if (p_conexion.GetType() == typeof(OleDbConnection))
                v_tipoConexion = p_conexion.GetType().FullName + ";" +
                                 ((OleDbConnection) p_conexion).Provider;
            else
                v_tipoConexion = p_conexion.GetType().FullName;

            Delegate v_metodo;
            // This shares cacheLock and the cache dictionary with Crear. The Sql flag in the key
            // is what keeps the two sets of entries apart.
            lock (cacheLock)
            {
                var v_claveCache = new ClaveCache
                {
                    TipoConexion = v_tipoConexion,
                    TipoDelegado = typeof(T),
                    Traza = p_config.Traza,
                    Sql = true
                };
                if (!cache.TryGetValue(v_claveCache, out v_metodo))
                {
                    Func<Type, Config, Delegate> v_factoria;
                    // A connection kind may have a Crear factory and still have no SQL factory. In
                    // that case only this lookup fails, with NotSupportedException.
                    if (!factoriasMetodosSql.TryGetValue(v_claveCache.TipoConexion, out v_factoria))
                        throw new NotSupportedException(string.Format("No se soportan las conexiones de tipo \"{0}\"", v_tipoConexion));
                    v_metodo = v_factoria(v_claveCache.TipoDelegado, p_config);
                    cache.Add(v_claveCache, v_metodo);
                }
            }

            // This throws InvalidCastException if the SQL factory returned a delegate that is not
            // a T.
            return (T) (object) v_metodo;
        }

        /// <summary>
        /// This helper is used by the text-builder overloads below. It takes the delegate type as a
        /// Type value, because the caller picks the executor shape at run time. It does not check
        /// p_conexion for null; each public caller does that first.
        /// </summary>
        private static Delegate CrearSql<TResultado>(IDbConnection p_conexion, Type p_tipoDelegado, Config p_config)
        {
            string v_tipoConexion;
            if (p_conexion.GetType() == typeof(OleDbConnection))
                v_tipoConexion = p_conexion.GetType().FullName + ";" +
                                 ((OleDbConnection) p_conexion).Provider;
            else
                v_tipoConexion = p_conexion.GetType().FullName;

            Delegate v_metodo;
            lock (cacheLock)
            {
                // The key sets TipoConexion, TipoDelegado and Sql but not Traza. Configs that
                // differ only in Traza share one entry here, while p_config still reaches the
                // factory on a miss.
                var v_claveCache = new ClaveCache
                {
                    TipoConexion = v_tipoConexion,
                    TipoDelegado = p_tipoDelegado,
                    Sql = true
                };
                if (!cache.TryGetValue(v_claveCache, out v_metodo))
                {
                    Func<Type, Config, Delegate> v_factoria;
                    // An unsupported connection kind surfaces when the public CrearSql overload is
                    // called, not later when the returned closure runs.
                    if (!factoriasMetodosSql.TryGetValue(v_claveCache.TipoConexion, out v_factoria))
                        throw new NotSupportedException(string.Format("No se soportan las conexiones de tipo \"{0}\"", v_tipoConexion));
                    v_metodo = v_factoria(v_claveCache.TipoDelegado, p_config);
                    cache.Add(v_claveCache, v_metodo);
                }
            }

            // The delegate comes back untyped, and callers cast it to the executor shape they
            // requested.
            return v_metodo;
        }

        /// <summary>
        /// Returns a delegate that takes only a transaction. The SQL text is produced by p_sql each
        /// time that delegate is invoked, so the text can change between calls while the executor
        /// is resolved once, now.
        /// </summary>
        public static _Func<IDbTransaction, TResultado> CrearSql<TResultado>(IDbConnection p_conexion, _Func<string> p_sql,
            Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            // The defaulted config is passed to the helper only. The returned closure does not
            // read it.
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;
            // An IEnumerable<IDataRecord> result gets special handling. The executor is requested
            // as one that yields IProxyDataRecord, and each item is unwrapped to its DataRecord.
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                // The executor delegate is fetched from the cache before any closure exists. An
                // unsupported connection kind therefore throws from this call, not from the
                // closure.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion,
                    typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return p_transaccion =>
                {
                    // p_sql runs on every invocation and before the executor. An exception it
                    // throws means no database call is made.
                    string v_sql = p_sql();
                    var v_proc = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado;
                    // Select is deferred, so DataRecord is read from each proxy only as the caller
                    // enumerates. No rows are copied into a list here.
                    IEnumerable<IDataRecord> v_resultado = v_proc(p_transaccion, v_sql).Select(p => p.DataRecord);
                    // The cast through object is valid because this branch is entered only when
                    // TResultado is exactly IEnumerable<IDataRecord>.
                    return (TResultado) (object) v_resultado;
                };
            }
            // For every other result type the executor is requested with TResultado as its own
            // return type. Its result is handed back unchanged.
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);
            return p_transaccion =>
            {
                string v_sql = p_sql();
                var v_proc = (_Func<IDbTransaction, string, TResultado>) v_delegado;
                // The transaction comes straight from the caller, so commit and rollback stay with
                // whoever invoked the delegate.
                return v_proc(p_transaccion, v_sql);
            };
        }

        /// <summary>
        /// This is the one-argument variant. Its argument is passed only to p_sql for building
        /// text, not to the executor. For example, calling the result with (tr, 5) runs p_sql(5)
        /// and then the executor with tr and that text.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TResultado> CrearSql<TResultado, TArg1>(IDbConnection p_conexion,
            _Func<TArg1, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;
            // The same record-unwrapping branch as the zero-argument form applies when TResultado
            // is IEnumerable<IDataRecord>.
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion,
                    typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1) =>
                {
                    // The argument reaches the database only through whatever text p_sql returns
                    // for it.
                    string v_sql = p_sql(p_arg1);
                    var v_proc = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado;
                    IEnumerable<IDataRecord> v_resultado = v_proc(p_transaccion, v_sql).Select(p => p.DataRecord);
                    return (TResultado) (object) v_resultado;
                };
            }
            // This executor is the same cached delegate that any other CrearSql overload with this
            // TResultado and connection kind receives.
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);
            return (p_transaccion, p_arg1) =>
            {
                string v_sql = p_sql(p_arg1);
                var v_proc = (_Func<IDbTransaction, string, TResultado>) v_delegado;
                return v_proc(p_transaccion, v_sql);
            };
        }

        /// <summary>
        /// This is the two-argument variant, with the same pattern. Both arguments go to p_sql in
        /// order, and the executor sees only the transaction and the resulting text.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TResultado> CrearSql<TResultado, TArg1, TArg2>(
            IDbConnection p_conexion, _Func<TArg1, TArg2, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion,
                    typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2) =>
                {
                    // The text is rebuilt for each call from that call's two arguments. Nothing
                    // from an earlier call is reused.
                    string v_sql = p_sql(p_arg1, p_arg2);
                    var v_proc = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado;
                    IEnumerable<IDataRecord> v_resultado = v_proc(p_transaccion, v_sql).Select(p => p.DataRecord);
                    return (TResultado) (object) v_resultado;
                };
            }
            // The executor is resolved once, when this overload runs, and shared by every later
            // invocation of the returned delegate.
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);
            return (p_transaccion, p_arg1, p_arg2) =>
            {
                string v_sql = p_sql(p_arg1, p_arg2);
                var v_proc = (_Func<IDbTransaction, string, TResultado>) v_delegado;
                return v_proc(p_transaccion, v_sql);
            };
        }

        /// <summary>
        /// This is the three-argument variant. Only the text builder's arity changes, while the
        /// cache key and executor shape match the lower arities.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3>(
            IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion,
                    typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3) =>
                {
                    // The arguments are passed to p_sql positionally, so their order in the
                    // returned delegate matches the builder's order.
                    string v_sql = p_sql(p_arg1, p_arg2, p_arg3);
                    var v_proc = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado;
                    IEnumerable<IDataRecord> v_resultado = v_proc(p_transaccion, v_sql).Select(p => p.DataRecord);
                    return (TResultado) (object) v_resultado;
                };
            }
            // The executor shape (transaction, string) → TResultado is the same for every arity,
            // which lets all these overloads share cache entries.
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);
            return (p_transaccion, p_arg1, p_arg2, p_arg3) =>
            {
                string v_sql = p_sql(p_arg1, p_arg2, p_arg3);
                var v_proc = (_Func<IDbTransaction, string, TResultado>) v_delegado;
                return v_proc(p_transaccion, v_sql);
            };
        }

        /// <summary>
        /// This is the four-argument variant of the same wrapping. The connection is used only now,
        /// to choose and fetch the executor.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4>(IDbConnection p_conexion,
                _Func<TArg1, TArg2, TArg3, TArg4, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;
            // The check compares exact types. A TResultado such as List<IDataRecord> or
            // IEnumerable<IProxyDataRecord> takes the general path instead.
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion,
                    typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4) =>
                {
                    // p_sql runs on every invocation, so its cost is paid per database call.
                    string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4);
                    var v_proc = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado;
                    IEnumerable<IDataRecord> v_resultado = v_proc(p_transaccion, v_sql).Select(p => p.DataRecord);
                    return (TResultado) (object) v_resultado;
                };
            }
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);
            return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4) =>
            {
                string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4);
                var v_proc = (_Func<IDbTransaction, string, TResultado>) v_delegado;
                return v_proc(p_transaccion, v_sql);
            };
        }

        /// <summary>
        /// This is the five-argument variant. Its argument checks and its choice of executor are
        /// the same as in the smaller overloads.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5>(IDbConnection p_conexion,
                _Func<TArg1, TArg2, TArg3, TArg4, TArg5, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion,
                    typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5) =>
                {
                    string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5);
                    var v_proc = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado;
                    // The projection is lazy, so proxies are unwrapped only as the caller
                    // enumerates.
                    IEnumerable<IDataRecord> v_resultado = v_proc(p_transaccion, v_sql).Select(p => p.DataRecord);
                    return (TResultado) (object) v_resultado;
                };
            }
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);
            return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5) =>
            {
                string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5);
                var v_proc = (_Func<IDbTransaction, string, TResultado>) v_delegado;
                // The executor's result is returned unchanged for non-record result types.
                return v_proc(p_transaccion, v_sql);
            };
        }

        /// <summary>
        /// This is the six-argument variant, following the same two-branch construction.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(IDbConnection p_conexion,
                _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion,
                    typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6) =>
                {
                    // All six arguments are used only to build the SQL text, never passed to the
                    // executor separately.
                    string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6);
                    var v_proc = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado;
                    IEnumerable<IDataRecord> v_resultado = v_proc(p_transaccion, v_sql).Select(p => p.DataRecord);
                    return (TResultado) (object) v_resultado;
                };
            }
            // The executor comes from the same cache as the other overloads, so building this
            // delegate after another overload with the same TResultado costs one dictionary
            // lookup.
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);
            return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6) =>
            {
                string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6);
                var v_proc = (_Func<IDbTransaction, string, TResultado>) v_delegado;
                return v_proc(p_transaccion, v_sql);
            };
        }

        /// <summary>
        /// This is the seven-argument variant, the same pattern with one more text-builder input.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TResultado> CrearSql
            <TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7>(IDbConnection p_conexion,
                _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion,
                    typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7) =>
                {
                    // If p_sql returns null, that null goes to the executor as the SQL text, since
                    // no check is made here.
                    string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7);
                    var v_proc = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado;
                    IEnumerable<IDataRecord> v_resultado = v_proc(p_transaccion, v_sql).Select(p => p.DataRecord);
                    return (TResultado) (object) v_resultado;
                };
            }
            // A missing SQL factory for this connection kind throws NotSupportedException here,
            // while the delegate is being built.
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);
            return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7) =>
            {
                string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7);
                var v_proc = (_Func<IDbTransaction, string, TResultado>) v_delegado;
                return v_proc(p_transaccion, v_sql);
            };
        }

        /// <summary>
        /// The eight-argument variant is the largest arity provided. Callers needing more inputs
        /// must combine them before passing them to the text builder.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TResultado> CrearSql
            <TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8>(IDbConnection p_conexion,
                _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, string> p_sql, Config p_config = null)
        {
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;
            if (typeof (TResultado) == typeof (IEnumerable<IDataRecord>))
            {
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion,
                    typeof (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8) =>
                {
                    // The text is built from this call's eight arguments before the executor
                    // receives the transaction.
                    string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8);
                    var v_proc = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>) v_delegado;
                    // Each proxy is unwrapped lazily as the caller enumerates the result.
                    IEnumerable<IDataRecord> v_resultado = v_proc(p_transaccion, v_sql).Select(p => p.DataRecord);
                    return (TResultado) (object) v_resultado;
                };
            }
            // Every overload ends here for non-record results, with one executor reused for all
            // invocations of the returned delegate.
            v_delegado = CrearSql<TResultado>(p_conexion, typeof (_Func<IDbTransaction, string, TResultado>), p_config);
            return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8) =>
            {
                string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8);
                var v_proc = (_Func<IDbTransaction, string, TResultado>) v_delegado;
                // The executor runs on the caller's transaction, and its result goes back as
                // TResultado without conversion.
                return v_proc(p_transaccion, v_sql);
            };
        }
        #endregion
    }

    #endregion
}
