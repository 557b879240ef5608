/*
 * Tests that the CUC margin for a client is the one valid today, and that a client without one
 * gets the group-wide margin.
 */
using BRARETEC.B2B.Models.Repository;
using Spyro.b2b.models;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class TarifasRepositoryTests
    {
        [Fact]
        public void El_margen_cuc_es_el_de_hoy_del_cliente_o_el_del_grupo()
        {
            // Client 601 has a row that ended yesterday (9) and one valid from today with no end
            // (11.25). The row with a NULL client (7) is the group's, which client 602 falls back
            // to.
            BaseDeDatos.Sql(@"
                DELETE FROM braretec_precios_pkg.margen_cuc WHERE empgrupo_cod = 'W5T';
                INSERT INTO braretec_precios_pkg.margen_cuc VALUES
                    ('W5T', 'V', 601, current_date - 400, current_date - 1, 9), ('W5T', 'V', 601, current_date, NULL, 11.25),
                    ('W5T', 'V', NULL, current_date - 400, NULL, 7);");
            var repositorio = new TarifasRepository(BaseDeDatos.Conexion(), new DatosAplicacion { GRUPO = "W5T", EMPRESA = "E1", TIPO_VC = "V" });

            Assert.Equal(11.25m, repositorio.ObtenerMargenCuc(601));
            Assert.Equal(7m, repositorio.ObtenerMargenCuc(602));
        }
    }
}
