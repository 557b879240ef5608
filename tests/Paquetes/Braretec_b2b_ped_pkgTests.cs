/*
 * Computes availability for 5 units of an item with only 2 in stock and checks that the shortfall
 * is dated by the planned entries. Stock covers 2 now; after the first entry 2 + 1 = 3, still
 * short; after the second 3 + 3 = 6, which reaches 5, so that entry's date is returned and the
 * third entry of 9 is never needed.
 */
using System;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_b2b_ped_pkgTests
    {
        [Fact]
        public void Sin_stock_bastante_la_disponibilidad_llega_con_las_entradas_previstas()
        {
            BaseDeDatos.Sql(@"
                DELETE FROM public.gaart WHERE cod = 'W5PED1';
                DELETE FROM braretec_b2b_ped_pkg.entradas_previstas WHERE gaart_cod = 'W5PED1';
                INSERT INTO public.gaart VALUES ('W5PED1', 'Tornillo');
                INSERT INTO public.gaalm (gaalmnom_cod, gaart_cod, stock) VALUES ('W5AL', 'W5PED1', 2);
                INSERT INTO braretec_b2b_ped_pkg.entradas_previstas VALUES
                    ('W5AL', 'W5PED1', '2026-03-01', 1), ('W5AL', 'W5PED1', '2026-03-10', 3), ('W5AL', 'W5PED1', '2026-04-01', 9);");
            using (var conexion = BaseDeDatos.Conexion())
            {
                decimal? cantidad = null;
                DateTime? fecha = null;
                string mensaje = null;

                // The requested 5 and the warehouse W5AL match the seeded stock row and all three
                // planned entries.
                conexion.Ejecutar(p_transaccion => Braretec_b2b_ped_pkg.B2B_GGPEDLIN_CALC_DISPO(p_transaccion, "W5", "E1", "V", null, null, null,
                    "W5PED1", "W5AL", 5, null, new DateTime(2026, 2, 1), "N", out cantidad, out fecha, out mensaje));

                // The quantity is what stock covers at once, not the 5 requested.
                Assert.Equal(2m, cantidad);
                Assert.Equal(new DateTime(2026, 3, 10), fecha);
                // The message states both the covered and requested amounts and the date of the
                // entry that completes the order.
                Assert.Equal("Disponibles 2 de 5; el resto el 10/03/2026", mensaje);
            }
        }
    }
}
