/*
 * Checks, for each role name of the portal, the ERP role code that getRolEquiv returns, and that
 * an unknown name gives an empty string.
 */
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class RolUtilTests
    {
        [Theory]
        [InlineData("CLIENTE", "CL")]
        [InlineData("PROVEEDOR", "PR")]
        [InlineData("AGENTE", "AG")]
        [InlineData("AGENTE_DISTRIBUIDOR", "DIS")]
        [InlineData("INTERNO", "IND")]
        [InlineData("INTERNO_INGENIERO", "ING")]
        [InlineData("SUPERVENTAS", "SVT")]
        [InlineData("SUPERCOMPRAS", "SCP")]
        [InlineData("DESCONOCIDO", "")]
        public void Cada_rol_del_portal_tiene_su_equivalente_en_el_ERP(string rol, string equivalente)
        {
            Spyro.b2b.models.RolUtil roles = new RolUtil();

            Assert.Equal(equivalente, roles.getRolEquiv(rol));
        }
    }
}
