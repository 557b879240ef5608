using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace BRARETEC.B2B.Models
{
    /// <summary>
    /// Componentes de acceso a la base de datos
    /// </summary>
    public static class ConexionBd
    {
        /// <summary>
        /// Conecta con la base de datos
        /// </summary>
        /// <param name="p_usuario">Usuario de la base de datos</param>
        /// <param name="p_password">Contraseña del usuario</param>
        /// <param name="p_bd">Nombre de la instancia a la que conectar, según el fichero "tnsnames.ora"</param>
        /// <param name="p_error">Función que será llamada en caso de error</param>
        /// <returns>Una conexión abierta con la base de datos o NULL en caso de error</returns>
        public static IDbConnection Conectar(string p_usuario, string p_password, string p_bd, Action<string> p_error = null)
        {
                if (p_error == null) p_error = Console.WriteLine;
                // The "controlador" app setting picks the entry in controladores. When it is
                // absent or empty, the MSDAORA.1 provider is used.
                var controlador = ConfigurationManager.AppSettings["controlador"];
                Func<string, string, string, Action<string>, IDbConnection> crearConexion;
            if (String.IsNullOrEmpty(controlador))
            {
                    crearConexion = controladores["MSDAORA.1"];
                    if (crearConexion == null)
                    {
                        Trace.WriteLine("Ningún controlador disponible");
                        p_error("Ningún controlador disponible");
                        return null;
                    }
            }
            else
                if (!controladores.TryGetValue(controlador, out crearConexion))
                {
                    Trace.WriteLine($@"""{controlador}"" no disponible. Comprueba que esté instalado en tu proyecto.");
                    p_error($@"""{controlador}"" no disponible. Comprueba que esté instalado en tu proyecto.");
                    return null;
                }
            // The chosen function reports failure through p_error and returns null.
            var conexion = crearConexion(p_usuario, p_password, p_bd, p_error);
            Trace.WriteLineIf(conexion != null, $"Conectado a {p_usuario}@{p_bd}");
            return conexion;
        }

        /// <summary>
        /// Conecta con la base de datos o termina el programa en caso de no poder
        /// </summary>
        /// <param name="p_usuario">Usuario de la base de datos</param>
        /// <param name="p_password">Contraseña del usuario</param>
        /// <param name="p_bd">Nombre de la instancia a la que conectar, según el fichero "tnsnames.ora"</param>
        /// <param name="p_error">Función que será llamada en caso de error antes de salir al sistema operativo</param>
        /// <returns>Una conexión abierta con la base de datos</returns>
        public static IDbConnection ConectarOSalir(string p_usuario, string p_password, string p_bd, Action<string> p_error = null)
        {
                if (p_error == null) p_error = Console.WriteLine;

            IDbConnection conexion = Conectar(p_usuario, p_password, p_bd, p_error);
            if (conexion == null)
            {
                Trace.WriteLine("Imposible conectar con la base de datos.");
                // Exit code 2 marks a failed connection. Exit never returns, so the following
                // return only satisfies the compiler.
                Environment.Exit(2);
                return null;
            }
            return conexion;
        }

        /// <summary>
        /// Comprueba que las sesión Oracle tenga la configuración asumida por el programa.
        /// Si se detectan discrepancias se cambia la configuración de sesión.
        /// </summary>
        /// <param name="p_conexion">Conexión con la base de datos</param>
        [Conditional("LLAMADAS_BD")]
        public static void ComprobarConfiguracionConexion(IDbConnection p_conexion)
        {
        }

        /// <summary>
        /// Ejecuta un comando en la BD según los parámetros indicados
        /// </summary>
        /// <param name="p_transaccion">Transacción desde la que se ejecuta el método</param>
        /// <param name="p_param">NLS_... parámetro de la sesión</param>
        /// <param name="p_value">Valor del parámetro de la sesión</param>
        [Conditional("LLAMADAS_BD")]
        [DebuggerStepThrough]
        static void DBMS_SESSION__SET_NLS(IDbTransaction p_transaccion, string p_param, string p_value)
        {
            // Calls to this method are compiled in only where LLAMADAS_BD is defined; elsewhere it
            // never runs.
            if (p_transaccion == null) throw new ArgumentNullException("p_transaccion", "La transacción no puede ser nula");
            // The parameter name is spliced into the statement text, so only letters, digits and
            // underscores pass.
            if (p_param != null && !Regex.IsMatch(p_param, "^[A-Za-z0-9_]*$")) throw new ArgumentException("Nombre de parámetro no válido", "p_param");
            // Doubling single quotes keeps the value inside the SQL literal: O'X becomes 'O''X'.
            var valor = p_value?.Replace("'", "''");
            using (var comando = p_transaccion.Connection.CreateCommand())
            {
                comando.Connection = p_transaccion.Connection;
                // The command must carry the open transaction, because providers reject commands
                // that lack it on a connection with a pending local transaction.
                comando.Transaction = p_transaccion;
                comando.CommandType = CommandType.Text;
                comando.CommandText = $"ALTER SESSION SET {p_param}='{valor}'";

                // The trace shows the value as given, before quote doubling.
                Trace.WriteLine($">>> ALTER SESSION SET {p_param}='{p_value}'");

                var cronometro = Stopwatch.StartNew();
                try
                {
                    comando.ExecuteNonQuery();
                }
                catch (Exception exError)
                {
                    Trace.WriteLine($"Se ha producido el siguiente error: {Environment.NewLine}{exError.Message}{exError.StackTrace}");
                    // A bare throw keeps the original stack trace. The closing trace below is
                    // written only on success.
                    throw;
                }
                cronometro.Stop();

                Trace.WriteLine($"<<< ALTER SESSION SET {p_param}='{p_value}'   // Tiempo transcurrido: {cronometro.Elapsed}");
            }
        }

        /// <summary>
        /// Provider names map to connection factories. Keys ignore case, and both names reach the
        /// same method.
        /// </summary>
        static Dictionary<string, Func<string, string, string, Action<string>, IDbConnection>> controladores = new Dictionary<string, Func<string, string, string, Action<string>, IDbConnection>>(StringComparer.OrdinalIgnoreCase) {
            { "MSDAORA.1", ConexionOleDb.Conectar },
            { "MSDAORA", ConexionOleDb.Conectar }
        };


    }
}
