/*
 * Seeds three lines of one order and checks two reads: the supplier-defect detail returns the
 * lines whose confirmed date is missing or late, and the order status is derived from the
 * confirmation dates.
 */
using System;
using System.Linq;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_b2b_pkgTests
    {
        [Fact]
        public void Las_lineas_sin_confirmar_o_confirmadas_tarde_son_defectos_del_proveedor()
        {
            BaseDeDatos.Sql("DELETE FROM braretec_b2b_pkg.ggpedlin WHERE empgrupo_cod = 'T3'");
            BaseDeDatos.Sql("INSERT INTO braretec_b2b_pkg.ggpedlin VALUES " +
                "('T3', 'E3', 'C', 'PC', 32, 1, 3201, 'ART1', 'Tornillo', 40, '2026-05-10', '2026-05-20', '2026-04-01'), " +
                "('T3', 'E3', 'C', 'PC', 32, 2, 3201, 'ART2', 'Tuerca', 10, '2026-05-10', '2026-05-12', '2026-04-01'), " +
                "('T3', 'E3', 'C', 'PC', 32, 3, 3201, 'ART3', 'Arandela', 5, '2026-05-10', NULL, '2026-04-01')");
            using (var conexion = BaseDeDatos.Conexion())
            {
                var lineas = conexion.EjecutarConsulta(p_transaccion =>
                    Braretec_b2b_pkg.DAME_DEF_PROV_DET(p_transaccion, "T3", "E3", "C", 3201, "3").ToList());
                var estado = conexion.EjecutarConsulta(p_transaccion =>
                    Braretec_b2b_pkg.DAME_ESTADO_PEDIDO_SEGUN_FCONF(p_transaccion, "T3", "E3", "C", "PC", 32));

                Assert.Equal(new int?[] { 1, 3 }, lineas.Select(p_linea => p_linea.N_LIN));
                Assert.Equal(new[] { "Tornillo", "Arandela" }, lineas.Select(p_linea => p_linea.DESCRIP));
                Assert.Equal(40m, lineas[0].C_UNI1);
                Assert.Equal(new DateTime(2026, 5, 20), lineas[0].F_ENTRCONF);
                Assert.False(lineas[1].F_ENTRCONF.HasValue);
                Assert.Equal("PCON", estado);
            }
        }
    }
}
