/*
 * Checks two package calls against one seeded child document whose header points to a parent. The
 * header read fills its out values from the seeded row, and the parent-file listing returns only
 * the parent's scanned files, sorted by path. Each seeding step deletes its test keys before
 * inserting, so reruns start from the same rows.
 */
using System;
using System.Linq;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_b2b_alb_pkgTests
    {
        [Fact]
        public void Un_albaran_da_su_cabecera_y_los_ficheros_escaneados_de_su_padre()
        {
            // The child header row carries its parent's type and number, PAD and 9700, in its last
            // two columns.
            BaseDeDatos.Sql("DELETE FROM braretec_b2b_alb_pkg.ggalbcab WHERE emp_cod = 'ALB';"
                + " INSERT INTO braretec_b2b_alb_pkg.ggalbcab VALUES ('W4', 'ALB', 'V', 'HIJ', 9701, 'S1', 'MRW', '2026-02-03', 123456789012, 'PAD', 9700)");
            // Two rows belong to the parent, with the "b" path inserted first, and one belongs to
            // the child, which the parent listing must leave out.
            BaseDeDatos.Sql("DELETE FROM braretec_b2b_alb_pkg.ggalbcgraf WHERE emp_cod = 'ALB';"
                + " INSERT INTO braretec_b2b_alb_pkg.ggalbcgraf VALUES ('W4', 'ALB', 'V', 'PAD', 9700, 'FIRMA', '/esc/9700b.pdf'),"
                + " ('W4', 'ALB', 'V', 'PAD', 9700, 'BULTOS', '/esc/9700a.pdf'), ('W4', 'ALB', 'V', 'HIJ', 9701, 'FIRMA', '/esc/9701.pdf')");
            // The parameter rows under key 9701 name the child document's key columns.
            BaseDeDatos.Sql("DELETE FROM braretec_b2b_alb_pkg.lisparam WHERE lisparam = 9701;"
                + " INSERT INTO braretec_b2b_alb_pkg.lisparam VALUES (9701, 'P_EMPGRUPO_COD', 'W4'), (9701, 'P_EMP_COD', 'ALB'),"
                + " (9701, 'P_TIP_VC', 'V'), (9701, 'P_GGALBTIP_COD', 'HIJ'), (9701, 'P_N_ALBARAN', '9701')");

            using (var conexion = BaseDeDatos.Conexion())
            {
                // Initialised to null because the compiler can't tell that the lambda assigns
                // them, and they are read after it.
                string serie = null, envio = null;
                int? numero = null;
                DateTime? fecha = null;
                long? expedicion = null;

                conexion.Ejecutar(p_transaccion => Braretec_b2b_alb_pkg.DAME_GGALBCAB(p_transaccion, "W4", "ALB", "V", "HIJ", 9701,
                    out serie, out numero, out envio, out fecha, out expedicion));
                // Only 9701 is passed, which is both the parameter-list key seeded above and the
                // child's number.
                var ficheros = conexion.EjecutarConsulta(p_transaccion =>
                    Braretec_b2b_alb_pkg.LISTA_GGALBCGRAF_PADRE(p_transaccion, 9701).ToList());

                Assert.Equal("S1", serie);
                Assert.Equal(9701, numero);
                Assert.Equal("MRW", envio);
                Assert.Equal(new DateTime(2026, 2, 3), fecha);
                Assert.Equal(123456789012L, expedicion);
                // The expected order puts "a" before "b", the reverse of insert order, so the
                // listing must sort by path.
                Assert.Equal(new[] { "/esc/9700a.pdf", "/esc/9700b.pdf" }, ficheros.Select(p_fila => p_fila.PATH_FIC));
                Assert.All(ficheros, p_fila => Assert.Equal(("PAD", (int?)9700), (p_fila.GGALBTIP_COD, p_fila.N_ALBARAN)));
            }
        }
    }
}
