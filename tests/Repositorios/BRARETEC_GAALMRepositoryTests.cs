/*
 * Tests that the warehouse repository's stock list and replenishment list mark each article as
 * available or not in warehouse W5AL, and that replenishment data it writes is read back rounded.
 * The constructor reseeds four W5G articles before each test. The Disponibles helper reduces a
 * list to "COD=available" strings for the W5G articles only, so rows from other data do not affect
 * the assertions.
 */
using System.Linq;
using Spyro.B2B.ViewModels;
using Spyro.b2b.models;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class BRARETEC_GAALMRepositoryTests
    {
        /// <summary>
        /// Each call gives a new repository on a fresh connection for group W5, company E1, sales
        /// side.
        /// </summary>
        private static BRARETEC_GAALMRepository Repositorio() =>
            new BRARETEC_GAALMRepository(BaseDeDatos.Conexion(), new DatosAplicacion { GRUPO = "W5", EMPRESA = "E1", TIPO_VC = "V" });

        /// <summary>"COD=available?" for the test's articles (W5G*) of the list.</summary>
        private static string[] Disponibles(BRARETEC_Almacen p_almacen) =>
            p_almacen.BRARETEC_Articulos.Where(p_articulo => p_articulo.DatosArticulo.COD.StartsWith("W5G"))
                .Select(p_articulo => p_articulo.DatosArticulo.COD + "=" + p_articulo.Disponible.HayDisponible).ToArray();

        public BRARETEC_GAALMRepositoryTests()
        {
            // In the default warehouse W5AL: W5G1 in stock, W5G2 under its minimum but with one unit, W5G3 out of stock;
            // W5G4 is only in stock in another warehouse.
            BaseDeDatos.Sql(@"
                DELETE FROM public.gaart WHERE cod LIKE 'W5G%';
                INSERT INTO public.gaart VALUES ('W5G1', 'Uno'), ('W5G2', 'Dos'), ('W5G3', 'Tres'), ('W5G4', 'Cuatro');
                INSERT INTO public.gaalm VALUES ('W5AL', 'W5G1', 4, 1, 5), ('W5AL', 'W5G2', 1, 3, 5), ('W5AL', 'W5G3', 0, 2, 5),
                                                ('W5OTRO', 'W5G4', 6, 1, 5);");
        }

        [Fact]
        public void La_lista_de_stock_dice_si_cada_articulo_esta_disponible_en_el_almacen()
        {
            var almacen = Repositorio().getListaStock(new AFVMStock { codigoIdioma = "ES" }, "W5AL");

            // W5G3 has no stock in W5AL and is left out of this list. W5G4 is listed but not
            // available, because its stock is only in W5OTRO.
            Assert.Equal(new[] { "W5G1=True", "W5G2=True", "W5G4=False" }, Disponibles(almacen));
        }

        [Fact]
        public void La_lista_de_reaprovisionamiento_dice_si_cada_articulo_esta_disponible_en_el_almacen()
        {
            var almacen = Repositorio().getListaReaprovisiona(new AFVMRoturaStock { codigoIdioma = "ES" }, "W5AL");

            // Only articles under their minimum appear here: W5G2 (1 unit against a minimum of 3)
            // is available, and W5G3 (0 against 2) is not. W5G1 (4 against 1) is left out.
            Assert.Equal(new[] { "W5G2=True", "W5G3=False" }, Disponibles(almacen));
        }

        [Fact]
        public void Los_datos_de_reaprovision_se_guardan_y_se_leen_redondeados()
        {
            var repositorio = Repositorio();

            repositorio.ActualizarDatosReaprovision("W5AL", "W5G2", 0.456m, 20);
            // Stock is not changed by the update, so it still reads 1. The minimum of 0.456 comes
            // back as 0.46.
            var datos = repositorio.ObtenerDatosAlmacenArticulo("W5AL", "W5G2", 2);

            Assert.Equal(new decimal?[] { 1m, 0.46m, 20m }, new[] { datos.STOCK, datos.STOCK_MINIMO, datos.STOCK_REAPROVISIONA });
            // With W5G2's minimum now 0.46, its single unit is no longer under it, so it drops out
            // of the replenishment list and only W5G3 remains.
            Assert.Equal(new[] { "W5G3=False" }, Disponibles(repositorio.getListaReaprovisiona(new AFVMRoturaStock { codigoIdioma = "ES" }, "W5AL")));
        }
    }
}
