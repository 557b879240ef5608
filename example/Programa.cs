/*
 * Takes exactly one command-line argument and passes it as the fifth argument of
 * Braretec_ne029_pkg.DAME_ARTICULOS_FILTRO, the other four null, inside EjecutarConsulta on an
 * OracleConnection built from the "oracle" configured connection string. It then prints each
 * result's COD and DESCRIP, tab-separated, and the count. It exits with 1 on a wrong argument
 * count, else 0.
 */
using System;
using System.Configuration;
using System.Linq;
using BRARETEC.B2B.Models;
using Oracle.ManagedDataAccess.Client;

namespace BRARETEC.B2B.Ejemplo
{
    /// <summary>
    /// Lists the articles that match the criterion given on the command line.
    /// </summary>
    static class Programa
    {
        static int Main(string[] p_argumentos)
        {
            if (p_argumentos.Length != 1)
            {
                Console.Error.WriteLine("Uso: Ejemplo.exe <criterio>");
                return 1;
            }

            using (var conexion = new OracleConnection(ConfigurationManager.ConnectionStrings["oracle"].ConnectionString))
            {
                // ToList enumerates the results inside the callback, so the rows are read before
                // EjecutarConsulta returns.
                var articulos = conexion.EjecutarConsulta(p_transaccion =>
                    Braretec_ne029_pkg.DAME_ARTICULOS_FILTRO(p_transaccion, null, null, null, null, p_argumentos[0]).ToList());

                foreach (var articulo in articulos)
                    Console.WriteLine($"{articulo.COD}\t{articulo.DESCRIP}");
                Console.WriteLine($"{articulos.Count} artículo(s)");
            }
            return 0;
        }
    }
}
