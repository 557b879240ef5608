/*
 * Checks an agent whose modify flag is "S" against the price-permission query, then inserts a
 * price for customer 5301 and reads it back from the table by its desde value of 100.
 */
using System;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_ne053_pkgTests
    {
        [Fact]
        public void Un_agente_que_puede_modificar_precios_da_de_alta_un_precio()
        {
            BaseDeDatos.Sql("DELETE FROM braretec_ne053_pkg.precios WHERE empgrupo_cod = 'T3'");
            BaseDeDatos.Sql("DELETE FROM braretec_ne053_pkg.gvagente WHERE empgrupo_cod = 'T3'");
            BaseDeDatos.Sql("INSERT INTO braretec_ne053_pkg.gvagente VALUES ('T3', 53, 'Ana', 'S')");
            using (var conexion = BaseDeDatos.Conexion())
            {
                // The error outputs start as "previo", so the null assertions show that the calls
                // clear them rather than leave them untouched.
                string errorAgente = "previo", info = null, errorPrecio = "previo";

                var modifica = conexion.EjecutarConsulta(p_transaccion =>
                    Braretec_ne053_pkg.DIME_SI_MODIFICA_PRECIOS(p_transaccion, "T3", 53, out errorAgente));
                conexion.Ejecutar(p_transaccion => Braretec_ne053_pkg.INSERTA_PRECIO(p_transaccion, "T3", "V", 5301, "ART53",
                    new DateTime(2026, 3, 1), new DateTime(2026, 12, 31), "SU-53", "Su tornillo", 100, 2.75m, "Campaña", out info, out errorPrecio));

                Assert.Equal("S", modifica);
                Assert.Null(errorAgente);
                // The message repeats the price, article and customer that were passed in.
                Assert.Equal("Precio 2.75 del artículo ART53 dado de alta para el cliente 5301", info);
                Assert.Null(errorPrecio);
                // The stored price must equal the 2.75 passed, read back by the desde value of the
                // call.
                Assert.Equal(2.75m, BaseDeDatos.Sql("SELECT precio FROM braretec_ne053_pkg.precios WHERE empgrupo_cod = 'T3' AND desde = 100"));
            }
        }
    }
}
