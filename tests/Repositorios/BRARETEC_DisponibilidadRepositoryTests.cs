/*
 * Tests how the availability repository answers whether an article's stock in warehouse W5AL
 * covers a requested quantity on a fixed date, with descriptions asked for in 'EN'. Each test gets
 * a new instance from xUnit, so the constructor reseeds the rows before every test, and both tests
 * query through the Disponibilidad helper.
 */
using System;
using Spyro.b2b.models;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class BRARETEC_DisponibilidadRepositoryTests
    {
        private static readonly DatosAplicacion datos = new DatosAplicacion { GRUPO = "W5", EMPRESA = "E1", TIPO_VC = "V" };

        public BRARETEC_DisponibilidadRepositoryTests()
        {
            BaseDeDatos.Sql(@"
                DELETE FROM public.gaart WHERE cod IN ('W5D1', 'W5D2');
                INSERT INTO public.gaart VALUES ('W5D1', 'Tuerca'), ('W5D2', 'Arandela');
                INSERT INTO public.gaart_idioma VALUES ('W5D1', 'EN', 'Nut');
                INSERT INTO public.gaalm (gaalmnom_cod, gaart_cod, stock) VALUES ('W5AL', 'W5D1', 10), ('W5AL', 'W5D2', 1);");
        }

        /// <summary>
        /// Each call builds a new repository on a fresh connection and always uses the same date,
        /// language and warehouse, so only the article and the quantity change between tests.
        /// </summary>
        private static BRARETEC_Disponibilidad Disponibilidad(string p_articulo, decimal p_cantidad) =>
            new BRARETEC_DisponibilidadRepository(BaseDeDatos.Conexion(), datos)
                .ObtenerDisponibilidad(datos, p_articulo, p_cantidad, new DateTime(2026, 5, 4), "EN", "W5AL");

        [Fact]
        public void Con_stock_bastante_hay_disponible_en_la_fecha_pedida()
        {
            var disponibilidad = Disponibilidad("W5D1", 3);

            Assert.True(disponibilidad.HayDisponible);
            // W5D1 has 10 units and 3 are asked for, so the available quantity is the 3 requested,
            // not the whole stock.
            Assert.Equal(3m, disponibilidad.CantidadDisponible);
            Assert.Equal(new DateTime(2026, 5, 4), disponibilidad.FechaDisponible);
            // W5D1 has an 'EN' row in gaart_idioma, so the translated description is returned.
            Assert.Equal("Nut", disponibilidad.Gaart.DESCRIP);
        }

        [Fact]
        public void Sin_stock_bastante_no_hay_disponible()
        {
            var disponibilidad = Disponibilidad("W5D2", 3);

            Assert.False(disponibilidad.HayDisponible);
            // W5D2 has 1 unit against 3 asked for, so the available quantity is that single unit
            // and no date is given.
            Assert.Equal(1m, disponibilidad.CantidadDisponible);
            Assert.Null(disponibilidad.FechaDisponible);
            // W5D2 has no 'EN' translation, so the base description is returned.
            Assert.Equal("Arandela", disponibilidad.Gaart.DESCRIP);
        }
    }
}
