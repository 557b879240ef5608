using System;
using System.Data;
using Oracle.ManagedDataAccess.Client;

namespace BRARETEC.B2B.Models.Tests
{
    /// <summary>Connections to the Oracle stand-in; test.sh starts it and sets ORACLE_STANDIN_CONNECTION.</summary>
    static class BaseDeDatos
    {
        public static IDbConnection Conexion()
        {
            var cadena = Environment.GetEnvironmentVariable("ORACLE_STANDIN_CONNECTION");
            // An unset variable stops every database test here with a message pointing to test.sh.
            if (string.IsNullOrEmpty(cadena))
                throw new InvalidOperationException("ORACLE_STANDIN_CONNECTION is not set: run the tests with test.sh");
            return new OracleConnection(cadena);
        }

        /// <summary>Runs SQL text on its own transaction, to put or read the rows a test needs.</summary>
        public static object Sql(string p_sql)
        {
            using (var conexion = Conexion())
                return conexion.Ejecutar(p_transaccion =>
                {
                    using (var comando = p_transaccion.Connection.CreateCommand())
                    {
                        // Joins the command to the transaction it is handed, so the SQL runs as
                        // part of that transaction.
                        comando.Transaction = p_transaccion;
                        comando.CommandText = p_sql;
                        // ExecuteScalar gives the first column of the first row, or null when the
                        // statement returns no rows, as a DELETE or INSERT does.
                        return comando.ExecuteScalar();
                    }
                });
        }
    }
}
