using System.Collections.Generic;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class ConexionTests
    {
        [Fact]
        public void Sin_base_de_datos_no_hay_conexion_y_se_avisa_del_error()
        {
            var errores = new List<string>();

            var conexion = ConexionBd.Conectar("usuario", "clave", null, errores.Add);

            Assert.Null(conexion);
            Assert.Equal(new[] { "No se indicó base de datos" }, errores);
        }
    }
}
