/*
 * Picks the margin that is valid on a given date: the date falls inside the earlier, closed
 * period, so 12.5 is returned instead of the open-ended 15.
 */
using System;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_precios_pkgTests
    {
        [Fact]
        public void El_margen_cuc_es_el_vigente_en_la_fecha_pedida()
        {
            BaseDeDatos.Sql(@"
                DELETE FROM braretec_precios_pkg.margen_cuc WHERE empgrupo_cod = 'W5P';
                INSERT INTO braretec_precios_pkg.margen_cuc VALUES
                    ('W5P', 'V', 501, '2025-01-01', '2025-12-31', 12.5), ('W5P', 'V', 501, '2026-01-01', NULL, 15);");
            using (var conexion = BaseDeDatos.Conexion())
            {
                var margen = conexion.EjecutarConsulta(p_transaccion =>
                    Braretec_precios_pkg.PJ_MARGEN_CUC(p_transaccion, "W5P", "V", 501, new DateTime(2025, 6, 1), null));

                Assert.Equal(12.5m, margen);
            }
        }
    }
}
