/*
 * Covers two article searches. The article list matches the lowercase "perno" against descriptions
 * and keeps PER-10, typed "VC", for the requested "V" while dropping PER-12, typed "C". It also
 * replaces the description with the ENG observation text. The order-line count filters on the
 * translated text "bolt", the customer value 7 and a February date range.
 */
using System;
using System.Linq;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_ne029_pkgTests
    {
        [Fact]
        public void Filtra_articulos_por_criterio_traducidos_y_cuenta_las_lineas_de_pedido_del_filtro()
        {
            BaseDeDatos.Sql("DELETE FROM braretec_ne029_pkg.articulos WHERE empgrupo_cod = 'T29'");
            BaseDeDatos.Sql("DELETE FROM braretec_ne029_pkg.observaciones WHERE empgrupo_cod = 'T29'");
            BaseDeDatos.Sql("DELETE FROM braretec_ne029_pkg.lineasped WHERE empgrupo_cod = 'T29'");
            // CLA-3 has type V but its description doesn't match the search text.
            BaseDeDatos.Sql("INSERT INTO braretec_ne029_pkg.articulos VALUES ('T29', 'PER-10', 'Perno M10', 'VC'), " +
                "('T29', 'PER-12', 'Perno M12', 'C'), ('T29', 'CLA-3', 'Clavo 3 mm', 'V')");
            // The only translation row, for PER-10 in ENG under DES, supplies both the listed
            // description and the "bolt" match below.
            BaseDeDatos.Sql("INSERT INTO braretec_ne029_pkg.observaciones VALUES ('T29', 'PER-10', 'DES', 'ENG', 'M10 bolt')");
            // Only the first row passes every filter: the second is another article, the third is
            // dated in April, and the fourth has 8 where the call passes 7.
            BaseDeDatos.Sql("INSERT INTO braretec_ne029_pkg.lineasped VALUES " +
                "('T29', 'E1', 'V', 'PV', 1, 1, '2026-02-10', 7, 3, 'PER-10', 'Perno M10'), " +
                "('T29', 'E1', 'V', 'PV', 1, 2, '2026-02-10', 7, 3, 'CLA-3', 'Clavo 3 mm'), " +
                "('T29', 'E1', 'V', 'PV', 2, 1, '2026-04-01', 7, 3, 'PER-10', 'Perno M10'), " +
                "('T29', 'E1', 'V', 'PV', 3, 1, '2026-02-11', 8, 3, 'PER-10', 'Perno M10')");
            using (var conexion = BaseDeDatos.Conexion())
            {
                var articulos = conexion.EjecutarConsulta(p_transaccion =>
                    Braretec_ne029_pkg.DAME_ARTICULOS_FILTRO(p_transaccion, "T29", "V", "DES", "ENG", "perno")
                        .Select(p_fila => p_fila.COD + "=" + p_fila.DESCRIP).ToList());
                var lineas = conexion.EjecutarConsulta(p_transaccion =>
                    Braretec_ne029_pkg.DAME_LINEASPED_NUMFILAS(p_transaccion, "T29", "E1", "V", null, null, 7, null, null, "bolt",
                        "ENG", "DES", new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), null, null, null, "S"));

                Assert.Equal(new[] { "PER-10=M10 bolt" }, articulos);
                // The count comes back as a decimal, hence 1m.
                Assert.Equal(1m, lineas);
            }
        }
    }
}
