/*
 * Tests client creation through the repository: the first creation for a company name fills in the
 * client's code, rowid and an info message. A second creation for the same name is refused with an
 * error naming the existing client.
 */
using BRARETEC.B2B.Models.Repository;
using Spyro.b2b.models;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class NuevoClienteRepositoryTests
    {
        [Fact]
        public void Crear_cliente_devuelve_su_codigo_rowid_y_mensajes()
        {
            // Removing earlier clients with this company name makes the first creation start from
            // a new client each run.
            BaseDeDatos.Sql("DELETE FROM ggclipr_pkg.ggclipr WHERE rsocial_cod = 'W5NC1'");
            var nuevo = new CrearCliente<NuevoCliente> { MODELO = new NuevoCliente { RSOCIAL = "W5NC1", PARTICULAR_SN = "S" } };
            var repetido = new CrearCliente<NuevoCliente> { MODELO = new NuevoCliente { RSOCIAL = "W5NC1" } };
            using (var conexion = BaseDeDatos.Conexion())
            {
                var repositorio = new NuevoClienteRepository(conexion);

                // Each creation runs in its own transaction, and the model is passed by ref, so
                // the results are read from nuevo and repetido afterwards.
                conexion.Ejecutar(p_transaccion => repositorio.CrearCliente(p_transaccion, ref nuevo));
                conexion.Ejecutar(p_transaccion => repositorio.CrearCliente(p_transaccion, ref repetido));
            }

            var cliente = nuevo.MODELO;
            // The returned code must match the row found by the returned rowid with the posted
            // values.
            Assert.Equal(cliente.GGCLIPR_COD, BaseDeDatos.Sql($"SELECT cod FROM ggclipr_pkg.ggclipr WHERE row_id = '{cliente.ROWID}' AND rsocial_cod = 'W5NC1' AND particular_sn = 'S'"));
            Assert.Equal($"Cliente {cliente.GGCLIPR_COD} creado", cliente.MENSAJE_INFO);
            Assert.Null(cliente.MENSAJE_ERROR);
            // A refused creation leaves the code empty and reports only the error.
            Assert.Null(repetido.MODELO.GGCLIPR_COD);
            Assert.Equal($"La razón social W5NC1 ya es el cliente {cliente.GGCLIPR_COD}", repetido.MODELO.MENSAJE_ERROR);
        }
    }
}
