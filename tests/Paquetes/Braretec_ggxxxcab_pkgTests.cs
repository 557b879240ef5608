/*
 * Checks the document-header read both ways. For a seeded document every out value is copied from
 * its row; for a missing one the call surfaces an exception that carries the package procedure's
 * name and the database error text.
 */
using System;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_ggxxxcab_pkgTests
    {
        [Fact]
        public void Datos_cabecera_devuelve_los_datos_del_documento()
        {
            BaseDeDatos.Sql("DELETE FROM braretec_ggxxxcab_pkg.ggxxxcab WHERE empgrupo_cod = 'T3'");
            // One header row whose columns line up, in order, with the out parameters asserted
            // below.
            BaseDeDatos.Sql("INSERT INTO braretec_ggxxxcab_pkg.ggxxxcab VALUES ('T3', 'E3', 'V', 'PED', 'PV', 31, 'RS31', 'D1', 'AGE', 'Sr. Ruiz', 'CIF', " +
                "3101, 3102, 3103, '2026-02-10', 'TAR', 'EUR', 'PEND', 'N')");
            using (var conexion = BaseDeDatos.Conexion())
            {
                string rsocial = null, rsocdir = null, menvio = null, atte = null, cifFob = null, tarifa = null, moneda = null, estado = null, historico = null;
                int? cliente = null, centro = null, facturar = null;
                DateTime? fecha = null;

                // The type is passed as "ped" against a stored "PED", so the lookup must not
                // depend on case.
                conexion.Ejecutar(p_transaccion => Braretec_ggxxxcab_pkg.DATOS_CABECERA(p_transaccion, "T3", "E3", "V", "ped", "PV", 31, "B2B", null,
                    out rsocial, out rsocdir, out menvio, out atte, out cifFob, out cliente, out centro, out facturar, out fecha,
                    out tarifa, out moneda, out estado, out historico));

                // The strings are compared as one array in out-parameter order, so a swapped
                // output shows up as a position mismatch.
                Assert.Equal(new[] { "RS31", "D1", "AGE", "Sr. Ruiz", "CIF", "TAR", "EUR", "PEND", "N" },
                    new[] { rsocial, rsocdir, menvio, atte, cifFob, tarifa, moneda, estado, historico });
                Assert.Equal(new int?[] { 3101, 3102, 3103 }, new[] { cliente, centro, facturar });
                Assert.Equal(new DateTime(2026, 2, 10), fecha);
            }
        }

        [Fact]
        public void Datos_cabecera_de_un_documento_que_no_existe_da_una_SpyroException_con_su_nombre()
        {
            // Seeds nothing and relies on no row with number 39 existing under these keys.
            using (var conexion = BaseDeDatos.Conexion())
            {
                // Discards are enough here because nothing is read after the call.
                var error = Assert.Throws<SpyroException>(() => conexion.Ejecutar(p_transaccion => Braretec_ggxxxcab_pkg.DATOS_CABECERA(
                    p_transaccion, "T3", "E3", "V", "PED", "PV", 39, "B2B", null,
                    out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _, out _)));

                // The procedure name is checked in upper case although the call is made through
                // the C# wrapper.
                Assert.Equal("BRARETEC_GGXXXCAB_PKG.DATOS_CABECERA", error.Funcion);
                // Contains, not Equal, so any text wrapped around the raised error doesn't fail
                // the check.
                Assert.Contains("ORA-20001: No existe el documento PED PV 39", error.Message);
            }
        }
    }
}
