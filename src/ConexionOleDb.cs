using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;

namespace BRARETEC.B2B.Models
{
    /// <summary>
    /// Componentes de acceso a la base de datos
    /// </summary>
    public static class ConexionOleDb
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

            Trace.WriteLine("Conectando a la base de datos");

            // A null or empty data source fails early, before the provider is touched.
            if (String.IsNullOrEmpty(p_bd))
            {
                Trace.WriteLine("No se indicó base de datos");
                p_error("No se indicó base de datos");
                return null;
            }

            // Keys are set through the builder, which quotes values containing separators such as
            // ';'.
            var cad = new OleDbConnectionStringBuilder();
            cad.Provider = "MSDAORA.1";
            cad["user id"] = p_usuario;
            cad["password"] = p_password;
            cad.DataSource = p_bd;

            return Conectar(cad.ConnectionString, p_error);
        }

        /// <summary>
        /// Conecta con la base de datos utilizando la cadena facilitada
        /// </summary>
        /// <param name="p_cadenaConexion">Cadena de conexión a la base de datos.</param>
        /// <param name="p_usuario">Usuario de la base de datos</param>
        /// <param name="p_password">Contraseña del usuario</param>
        /// <param name="p_bd">Nombre de la instancia a la que conectar, según el fichero "tnsnames.ora"</param>
        /// <param name="p_error">Función que será llamada en caso de error</param>
        /// <returns>Una conexión abierta con la base de datos o NULL en caso de error</returns>
        public static IDbConnection Conectar(string p_cadenaConexion, string p_usuario, string p_password, string p_bd, Action<string> p_error = null)
        {
                if (p_error == null) p_error = Console.WriteLine;

            Trace.WriteLine("Conectando a la base de datos");

            // p_cadenaConexion is a format string with {0} for the user, {1} for the password and
            // {2} for the data source. "User Id={0};Password={1};Data Source={2}" with "usr",
            // "pwd", "bd1" gives "User Id=usr;Password=pwd;Data Source=bd1". Literal braces must
            // be doubled, or String.Format throws FormatException.
            var cad = String.Format(p_cadenaConexion, p_usuario, p_password, p_bd);
            return Conectar(cad, p_error);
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

            var conexion = Conectar(p_usuario, p_password, p_bd, p_error);
            if (conexion == null)
            {
                Trace.WriteLine("Imposible conectar con la base de datos.");
                // Exit code 2, as in ConexionBd. The return is unreachable and only satisfies the
                // compiler.
                Environment.Exit(2);
                return null;
            }
            return conexion;
        }

        /// <summary>
        /// Conecta con la base de datos o termina el programa en caso de no poder
        /// </summary>
        /// <param name="p_cadenaConexion">Cadena de conexión a la base de datos.</param>
        /// <param name="p_usuario">Usuario de la base de datos</param>
        /// <param name="p_password">Contraseña del usuario</param>
        /// <param name="p_bd">Nombre de la instancia a la que conectar, según el fichero "tnsnames.ora"</param>
        /// <param name="p_error">Función que será llamada en caso de error antes de salir al sistema operativo</param>
        /// <returns>Una conexión abierta con la base de datos</returns>
        public static IDbConnection ConectarOSalir(string p_cadenaConexion, string p_usuario, string p_password, string p_bd, Action<string> p_error = null)
        {
                if (p_error == null) p_error = Console.WriteLine;

            var conexion = Conectar(p_cadenaConexion, p_usuario, p_password, p_bd, p_error);
            if (conexion == null)
            {
                Trace.WriteLine("Imposible conectar con la base de datos.");
                Environment.Exit(2);
                return null;
            }
            return conexion;
        }

        /// <summary>
        /// Shared by both public Conectar overloads.
        /// </summary>
        static IDbConnection Conectar(string p_cadenaConexion, Action<string> p_error)
        {
            var conexion = new OleDbConnection(p_cadenaConexion);
            try
            {
                // Opening only tests the connection string and credentials. The connection is
                // closed again before it is returned, so callers must open it themselves.
                conexion.Open();
            }
            catch (Exception exError)
            {
                Trace.WriteLine($"[{exError.GetType().Name}] {exError.Message}");
                // A connection that failed to open is disposed and never handed to the caller.
                conexion.Dispose();

                // p_error gets the provider message; the exception type appears only in the trace.
                p_error(exError.Message);
                return null;
            }
            conexion.Close();

            return conexion;
        }
    }
}
