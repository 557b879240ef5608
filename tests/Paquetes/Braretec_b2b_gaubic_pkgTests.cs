/*
 * Searches one customer's storage locations by text, matching codes regardless of case and keeping
 * only locations with no owner or owned by the given type and customer.
 */
using System.Linq;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_b2b_gaubic_pkgTests
    {
        [Fact]
        public void Busca_las_ubicaciones_abiertas_al_cliente_por_criterio()
        {
            BaseDeDatos.Sql("DELETE FROM braretec_b2b_gaubic_pkg.ubicaciones WHERE empgrupo_cod = 'TUB'");
            BaseDeDatos.Sql("INSERT INTO braretec_b2b_gaubic_pkg.ubicaciones VALUES ('TUB', 'E1', 'A-01', NULL, NULL), " +
                "('TUB', 'E1', 'A-02', 'V', 55), ('TUB', 'E1', 'A-03', 'V', 66), ('TUB', 'E1', 'A-04', 'C', NULL), ('TUB', 'E1', 'B-01', NULL, NULL)");
            using (var conexion = BaseDeDatos.Conexion())
            {
                var ubicaciones = conexion.EjecutarConsulta(p_transaccion =>
                    Braretec_b2b_gaubic_pkg.DAME_UBICACIONES_FILTRO(p_transaccion, "TUB", "E1", "V", 55, "a-0")
                        .Select(p_fila => p_fila.COD).ToList());

                // A-01 has no owner and A-02 belongs to V/55, while A-03 (customer 66), A-04 (type
                // C) and B-01 (no match for "a-0") drop out.
                Assert.Equal(new[] { "A-01", "A-02" }, ubicaciones);
            }
        }
    }
}
