/*
 * Sets up the shared state of the data-access functions. There is one map from .NET types to value
 * descriptors, two tables of delegate factories keyed by connection (one for stored functions and
 * one for SQL queries), and a delegate cache. ClaveCache keys that cache by connection, delegate
 * type, trace flag and SQL flag, and the cache has its own lock object. The static constructor
 * runs once, before any static member of Funcion is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BRARETEC.B2B.Models.Bd;
using BRARETEC.B2B.Models.Bd.OleDb;
using BRARETEC.B2B.Models.Bd.OleDb.Descriptores;
using BRARETEC.B2B.Models.Bd.OracleClient;

namespace BRARETEC.B2B.Models
{
    public static partial class Funcion
    {
        /// <summary>
        /// Configuración de las funciones de acceso a datos.
        /// </summary>
        public class Config
        {
            /// <summary>Trazar las filas leídas.</summary>
            public bool Traza { get; set; }

            /// <summary>Configuración por omisión: sin trazas de filas.</summary>
            public static Config Predeterminada { get; } = new Config();
        }

        /// <summary>
        /// Fila de una consulta SQL entregada como IDataRecord.
        /// </summary>
        public interface IProxyDataRecord
        {
            IDataRecord DataRecord { get; }
        }

        /// <summary>
        /// Clave de la cache de funciones: tipo de conexión, tipo delegado, traza y si es SQL.
        /// </summary>
        private sealed class ClaveCache
        {
            public string TipoConexion { get; set; }
            public Type TipoDelegado { get; set; }
            public bool Traza { get; set; }
            public bool Sql { get; set; }

            /// <summary>
            /// Every one of the four members has to match; the connection strings are compared with
            /// ordinal ==, so a null and an empty string are different keys.
            /// </summary>
            public override bool Equals(object p_otra)
            {
                var otra = p_otra as ClaveCache;
                return otra != null && otra.TipoConexion == TipoConexion && otra.TipoDelegado == TipoDelegado && otra.Traza == Traza && otra.Sql == Sql;
            }

            public override int GetHashCode()
            {
                // Sql adds 2 while Traza's bool hash is 0 or 1, so the two flags do not cancel
                // each other out: Traza alone XORs in 1, Sql alone 2, and both together 3. A null
                // connection hashes like "", which is allowed because equal keys still get equal
                // hashes.
                return (TipoConexion ?? "").GetHashCode() ^ (TipoDelegado == null ? 0 : TipoDelegado.GetHashCode()) ^ Traza.GetHashCode() ^ (Sql ? 2 : 0);
            }
        }

        static Funcion()
        {
            // Both names refer to one and the same dictionary instance, so a change made through
            // either one is seen by both. Every value type has a non-nullable and a nullable
            // entry; string has just one.
            tiposMsdaora = tiposOleDb = new Dictionary<Type, IDescriptorTipo>
            {
                { typeof(bool), new DescriptorBoolean() }, { typeof(bool?), new DescriptorBooleanNulable() },
                { typeof(DateTime), new DescriptorDateTime() }, { typeof(DateTime?), new DescriptorDateTimeNulable() },
                { typeof(decimal), new DescriptorDecimal() }, { typeof(decimal?), new DescriptorDecimalNulable() },
                { typeof(double), new DescriptorDouble() }, { typeof(double?), new DescriptorDoubleNulable() },
                { typeof(short), new DescriptorInt16() }, { typeof(short?), new DescriptorInt16Nulable() },
                { typeof(int), new DescriptorInt32() }, { typeof(int?), new DescriptorInt32Nulable() },
                { typeof(long), new DescriptorInt64() }, { typeof(long?), new DescriptorInt64Nulable() },
                { typeof(float), new DescriptorSingle() }, { typeof(float?), new DescriptorSingleNulable() },
                { typeof(ushort), new DescriptorUInt16() }, { typeof(ushort?), new DescriptorUInt16Nulable() },
                { typeof(uint), new DescriptorUInt32() }, { typeof(uint?), new DescriptorUInt32Nulable() },
                { typeof(ulong), new DescriptorUInt64() }, { typeof(ulong?), new DescriptorUInt64Nulable() },
                { typeof(string), new DescriptorString() }
            };

            const string msdaora = "System.Data.OleDb.OleDbConnection;MSDAORA.1";
            const string oracle = "Oracle.ManagedDataAccess.Client.OracleConnection";
            // Each factory receives the descriptor map together with its own connection key, and
            // the same key indexes the table.
            factoriasMetodos = new Dictionary<string, Func<Type, Config, Delegate>>
            {
                { msdaora, FactoriaMetodosOleDb.CrearFactoria(tiposMsdaora, msdaora) },
                { oracle, FactoriaMetodosOracleClient.CrearFactoria(tiposOleDb, oracle) }
            };
            // SQL-query factories are kept separately from the stored-function ones;
            // ClaveCache.Sql keeps their cached delegates apart.
            factoriasMetodosSql = new Dictionary<string, Func<Type, Config, Delegate>>
            {
                { msdaora, FactoriaMetodosOleDb.CrearFactoriaSql(tiposMsdaora, msdaora) },
                { oracle, FactoriaMetodosOracleClient.CrearFactoriaSql(tiposOleDb, oracle) }
            };

            // The cache and its lock are created last, after the factories they will hold
            // delegates from.
            cacheLock = new object();
            cache = new Dictionary<ClaveCache, Delegate>();
        }
    }
}
