/*
 * Checks two global helpers. The tax-type list returns only the types for the requested base, in
 * type order. The article-description call inserts on its first use and updates on its second,
 * returning the same row id both times.
 */
using System.Linq;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class GlobalTests
    {
        [Fact]
        public void La_lista_de_iva_da_los_tipos_de_la_base_y_la_descripcion_se_da_de_alta_o_se_modifica()
        {
            // Deletes by prefix so both seeded bases, T3B and T3C, are cleared.
            BaseDeDatos.Sql("DELETE FROM public.cfivatip WHERE base LIKE 'T3%'");
            BaseDeDatos.Sql("DELETE FROM public.gaartdescr WHERE empgrupo_cod = 'T3'");
            BaseDeDatos.Sql("INSERT INTO public.cfivatip VALUES ('IVA', 'REP', 'NAC', 'GEN', 'T3B'), ('IVA', 'REP', 'NAC', 'RED', 'T3B'), " +
                "('IGIC', 'REP', 'CAN', 'GEN', 'T3C')");
            using (var conexion = BaseDeDatos.Conexion())
            {
                var tipos = conexion.EjecutarConsulta(p_transaccion => Global.DAME_LISTA_IVA(p_transaccion, "T3B").ToList());
                // Both calls use the same key columns and differ only in the text, so the second
                // must find the row the first created.
                var alta = conexion.EjecutarConsulta(p_transaccion =>
                    Global.BRARETEC_GAARTDESCR_I_M(p_transaccion, "T3", "ART9", "V", "COM", "ES", "Tornillo"));
                var modificada = conexion.EjecutarConsulta(p_transaccion =>
                    Global.BRARETEC_GAARTDESCR_I_M(p_transaccion, "T3", "ART9", "V", "COM", "ES", "Tornillo inox"));

                Assert.Equal(new[] { "IVA/REP/NAC/GEN", "IVA/REP/NAC/RED" },
                    tipos.Select(p_tipo => $"{p_tipo.CFIVATIMPU_COD}/{p_tipo.CFIVALIBRO_COD}/{p_tipo.CFIVACLASE_COD}/{p_tipo.CFIVATIP_COD}"));
                Assert.NotNull(alta);
                Assert.Equal(alta, modificada);
                // The id returned by the insert is used to read the row, confirming the second
                // call changed that row instead of adding one.
                Assert.Equal("Tornillo inox", BaseDeDatos.Sql($"SELECT descrip FROM public.gaartdescr WHERE rid = '{alta}'"));
            }
        }
    }
}
