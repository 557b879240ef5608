/*
 * Computes a customer's drawn risk and then lowers its limit. Pending orders count toward the
 * drawn amount, 500 + 300 = 800, while the served order of 1000 does not. Lowering from 1000 to
 * 600 puts the limit under 800, so the call reports "S", lists both pending orders as type/number
 * pairs and moves them to BLOQ.
 */
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_gv181_pkgTests
    {
        [Fact]
        public void Bajar_el_riesgo_por_debajo_de_lo_dispuesto_bloquea_los_pedidos_pendientes()
        {
            BaseDeDatos.Sql("DELETE FROM braretec_gv181_pkg.pedidos WHERE rsocial_cod = 'T181'");
            BaseDeDatos.Sql("INSERT INTO braretec_gv181_pkg.pedidos VALUES ('T18', 'E1', 'V', 'PV', 18101, 181, 'T181', 500, 'PEND'), " +
                "('T18', 'E1', 'V', 'PV', 18102, 181, 'T181', 300, 'PEND'), ('T18', 'E1', 'V', 'PV', 18103, 181, 'T181', 1000, 'SERV')");
            using (var conexion = BaseDeDatos.Conexion())
            {
                string lista = null, excede = null;

                var dispuesto = conexion.EjecutarConsulta(p_transaccion =>
                    Braretec_gv181_pkg.I_RIESGO_DISPUESTO(p_transaccion, "T18", "E1", "V", 181, "T181", null));
                conexion.Ejecutar(p_transaccion =>
                    Braretec_gv181_pkg.ACT_ESTADO_PEDIDOS_RS(p_transaccion, "T181", 1000m, 600m, out lista, out excede));

                Assert.Equal(800m, dispuesto);
                // The pending orders are listed in number order, joined by commas with no spaces.
                Assert.Equal("PV/18101,PV/18102", lista);
                Assert.Equal("S", excede);
            }
            // Counted after the connection is disposed, through a separate statement, so the state
            // change must have been committed.
            Assert.Equal(2L, BaseDeDatos.Sql("SELECT count(*) FROM braretec_gv181_pkg.pedidos WHERE rsocial_cod = 'T181' AND ggestado_cod = 'BLOQ'"));
        }
    }
}
