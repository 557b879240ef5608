/*
 * Moves offer 9703 from customer 970301 to 970302. The two customers differ in their tax column,
 * IVA against IGIC, and in tariff, so the recalculation check returns "S". The move returns null
 * on success and leaves the offer holding the destination's code and its tariff T2.
 */
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_cambio_cli_ofe_pkgTests
    {
        [Fact]
        public void Una_oferta_pasa_al_cliente_destino_con_su_tarifa_y_se_avisa_del_cambio_de_impuestos()
        {
            BaseDeDatos.Sql("DELETE FROM braretec_cambio_cli_ofe_pkg.ggclipr WHERE emp_cod = 'OFE';"
                + " INSERT INTO braretec_cambio_cli_ofe_pkg.ggclipr VALUES ('W4', 'OFE', 'V', 970301, 'IVA', 'T1'), ('W4', 'OFE', 'V', 970302, 'IGIC', 'T2')");
            // The offer starts on the source customer with that customer's tariff T1, so a changed
            // tariff in the result can only come from the move.
            BaseDeDatos.Sql("DELETE FROM braretec_cambio_cli_ofe_pkg.ggofecab WHERE emp_cod = 'OFE';"
                + " INSERT INTO braretec_cambio_cli_ofe_pkg.ggofecab VALUES ('W4', 'OFE', 'V', 'OF', 9703, 970301, 'T1')");

            using (var conexion = BaseDeDatos.Conexion())
            {
                var recalcular = conexion.EjecutarConsulta(p_transaccion =>
                    Braretec_cambio_cli_ofe_pkg.CAMBIO_CLI_RECALC_IMPU_SN(p_transaccion, "W4", "OFE", "V", 970301, 970302));
                var error = conexion.EjecutarConsulta(p_transaccion => Braretec_cambio_cli_ofe_pkg.BRARETEC_CAMBIA_GGOFECAB_GGCLIPR(p_transaccion,
                    "ES", "W4", "OFE", "V", "OF", 9703, 970301, 970302, "S", "N", "N", "N", "S", null, "N"));

                Assert.Equal("S", recalcular);
                // A null return is the success case; any text would be the reported error.
                Assert.Null(error);
                // Read back through a separate statement to confirm the change reached the table.
                Assert.Equal("970302/T2", BaseDeDatos.Sql(
                    "SELECT ggclipr_cod || '/' || gatariftip_cod FROM braretec_cambio_cli_ofe_pkg.ggofecab WHERE emp_cod = 'OFE' AND n_ofe = 9703"));
            }
        }
    }
}
