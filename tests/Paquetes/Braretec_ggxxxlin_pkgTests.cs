/*
 * Revalues one offer line with price 8 and discount 25, then reads the line back. The revaluation
 * returns code 0 and a message and appends that message to the ref trace text. The stored net
 * comes out at 60, which matches 8 times the seeded 10 less 25%.
 */
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_ggxxxlin_pkgTests
    {
        [Fact]
        public void Valorar_una_linea_recalcula_su_importe_neto_y_su_margen()
        {
            BaseDeDatos.Sql("DELETE FROM braretec_ggxxxlin_pkg.ggxxxlin WHERE emp_cod = 'LIN';"
                + " INSERT INTO braretec_ggxxxlin_pkg.ggxxxlin VALUES ('W4', 'LIN', 'V', 'OFE', 'OF', 9702, 1, 'ART-1', 'Tornillo',"
                + " 100, 'UD', 10, 'CAJ', 5, 0, 5, 5, 50, 30, 40, 'N')");

            using (var conexion = BaseDeDatos.Conexion())
            {
                decimal? codigo = null, precio = null, descuento = null, neto = null, margen = null;
                // The trace starts non-empty because it is passed by ref and the call adds to it
                // after " | ".
                string mensaje = null, traza = "inicio", articulo = null;

                conexion.Ejecutar(p_transaccion => Braretec_ggxxxlin_pkg.ACTUALIZAR_VALORACION_LINEA(p_transaccion, "W4", "LIN", "V", "OFE", "OF",
                    9702, 1, 8, 25, "N", "S", "S", null, out codigo, out mensaje, ref traza));
                // Unused outputs are discarded; only article, price, discount, net and margin are
                // checked.
                conexion.Ejecutar(p_transaccion => Braretec_ggxxxlin_pkg.DATOS_LINEA(p_transaccion, "W4", "LIN", "V", "OFE", "OF", 9702, 1,
                    null, null, out articulo, out _, out _, out _, out _, out _, out precio, out descuento, out neto, out _, out margen, out _));

                Assert.Equal(0m, codigo);
                Assert.Equal("Linea 9702/1 valorada", mensaje);
                // The original "inicio" survives, so the call appends to the trace instead of
                // replacing it.
                Assert.Equal("inicio | Linea 9702/1 valorada", traza);
                Assert.Equal("ART-1", articulo);
                Assert.Equal(8m, precio);
                Assert.Equal(25m, descuento);
                Assert.Equal(60m, neto);
                Assert.Equal(50m, margen);
            }
        }
    }
}
