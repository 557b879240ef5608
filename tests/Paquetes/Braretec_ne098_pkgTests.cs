/*
 * Tests the discount insert on both sides of its range. A value of 12.5 is stored and reported in
 * the info message; 150 makes the procedure raise an error that reaches the test as an exception
 * naming the procedure, and leaves no row.
 */
using System;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_ne098_pkgTests
    {
        [Fact]
        public void Insertar_dto_da_de_alta_el_descuento_y_lo_informa()
        {
            // Each test clears group T3 first, so the assertions see only this call's rows.
            BaseDeDatos.Sql("DELETE FROM braretec_ne098_pkg.ggdto WHERE empgrupo_cod = 'T3'");
            using (var conexion = BaseDeDatos.Conexion())
            {
                string info = null;

                conexion.Ejecutar(p_transaccion => Braretec_ne098_pkg.INSERTAR_DTO(p_transaccion, "T3", "V", "D1", 9801, "ART98", null, null, null,
                    new DateTime(2026, 1, 1), null, null, 12.5m, out info));

                Assert.Equal("Descuento 12.5% dado de alta para el cliente 9801", info);
                Assert.Equal(12.5m, BaseDeDatos.Sql("SELECT dto_valor FROM braretec_ne098_pkg.ggdto WHERE empgrupo_cod = 'T3' AND gaart_cod = 'ART98'"));
            }
        }

        [Fact]
        public void Insertar_dto_sin_mensaje_de_error_lanza_el_error_del_procedimiento()
        {
            BaseDeDatos.Sql("DELETE FROM braretec_ne098_pkg.ggdto WHERE empgrupo_cod = 'T3'");
            using (var conexion = BaseDeDatos.Conexion())
            {
                var error = Assert.Throws<SpyroException>(() => conexion.Ejecutar(p_transaccion => Braretec_ne098_pkg.INSERTAR_DTO(p_transaccion,
                    "T3", "V", "D1", 9801, "ART98", null, null, null, new DateTime(2026, 1, 1), null, null, 150m, out _)));

                Assert.Equal("BRARETEC_NE098_PKG.INSERTAR_DTO", error.Funcion);
                // The whole message is compared, so it must hold the rejected value and the 0 to
                // 100 bounds.
                Assert.Equal("El descuento 150 no está entre 0 y 100", error.Message);
            }
            // Checked after the connection is disposed, showing the failed insert left nothing
            // committed.
            Assert.Equal(0L, BaseDeDatos.Sql("SELECT count(*) FROM braretec_ne098_pkg.ggdto WHERE empgrupo_cod = 'T3'"));
        }
    }
}
