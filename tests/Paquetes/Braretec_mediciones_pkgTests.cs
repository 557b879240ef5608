/*
 * Lists measurement versions for the customers named in a comma-separated list. Customer 902 is
 * not in the list, and customer 903's row carries 6 where the call passes 5, so only customer
 * 901's two rows remain. V1 is returned first even though V2 was inserted first.
 */
using System;
using System.Linq;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_mediciones_pkgTests
    {
        [Fact]
        public void Da_las_versiones_de_medicion_de_los_clientes_del_filtro()
        {
            BaseDeDatos.Sql("DELETE FROM braretec_mediciones_pkg.mediciones WHERE empgrupo_cod = 'TMED'");
            BaseDeDatos.Sql("INSERT INTO braretec_mediciones_pkg.mediciones VALUES " +
                "('TMED', 'E1', 'V', 'AV', 2, 'PER-10', 'Perno M10', '2026-03-02', 901, 'Talleres Norte', 5, 'V2'), " +
                "('TMED', 'E1', 'V', 'AV', 1, 'PER-10', 'Perno M10', '2026-03-01', 901, 'Talleres Norte', 5, 'V1'), " +
                "('TMED', 'E1', 'V', 'AV', 3, 'PER-10', 'Perno M10', '2026-03-01', 902, 'Forjas Sur', 5, 'V1'), " +
                "('TMED', 'E1', 'V', 'AV', 4, 'PER-10', 'Perno M10', '2026-03-01', 903, 'Metales Este', 6, 'V1')");
            using (var conexion = BaseDeDatos.Conexion())
            {
                // The list text has a space after the comma, which the call must tolerate to find
                // 903.
                var filas = conexion.EjecutarConsulta(p_transaccion =>
                    Braretec_mediciones_pkg.DAME_VERSION_MEDICION_CLI_T(p_transaccion, "TMED", "E1", "V", null, 5, "901, 903").ToList());

                Assert.Equal(new[] { "V1", "V2" }, filas.Select(p_fila => p_fila.VERSION));
                Assert.Equal(new int?[] { 1, 2 }, filas.Select(p_fila => p_fila.N_ALBARAN));
                Assert.Equal("AV", filas[0].GGALBTIP_COD);
                Assert.Equal("Talleres Norte", filas[0].NOMBRE);
                // The first row carries the earlier of customer 901's two dates, the one seeded
                // with V1.
                Assert.Equal(new DateTime(2026, 3, 1), filas[0].F_ALBARAN);
            }
        }
    }
}
