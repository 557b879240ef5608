/*
 * Checks that ConexionBd.Conectar returns null and reports one message through its error callback,
 * first when no database is given and then when the configured driver is not available. The second
 * test loads the configuration file into an AppDomain of its own. The callback runs in that domain
 * and stores its results as AppDomain data, which the test then reads from outside.
 */
using System;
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

            // errores.Add is the callback, so each reported message lands in the list; the
            // assertion expects exactly one.
            var conexion = ConexionBd.Conectar("usuario", "clave", null, errores.Add);

            Assert.Null(conexion);
            Assert.Equal(new[] { "No se indicó base de datos" }, errores);
        }

        [Fact]
        public void Un_controlador_configurado_que_no_existe_no_da_conexion()
        {
            // The setting is read once per AppDomain: a domain of its own carries the configuration with the unknown driver.
            var fichero = System.IO.Path.GetTempFileName();
            // The error message asserted below quotes this same driver name, "ODP.NET".
            System.IO.File.WriteAllText(fichero, "<configuration><appSettings><add key=\"controlador\" value=\"ODP.NET\" /></appSettings></configuration>");
            var dominio = AppDomain.CreateDomain("controlador", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = fichero
            });
            try
            {
                // The static method runs inside the new domain, so only the bool and string it
                // stores with SetData come back to this side.
                dominio.DoCallBack(ConectarConControladorDesconocido);

                Assert.Equal(true, dominio.GetData("sin conexion"));
                Assert.Equal("\"ODP.NET\" no disponible. Comprueba que esté instalado en tu proyecto.", dominio.GetData("error"));
            }
            finally
            {
                // The domain is unloaded before its configuration file is deleted, in finally so
                // that a failed assertion still cleans up both.
                AppDomain.Unload(dominio);
                System.IO.File.Delete(fichero);
            }
        }

        private static void ConectarConControladorDesconocido()
        {
            var conexion = ConexionBd.Conectar("usuario", "clave", "BRARETEC", p_error => AppDomain.CurrentDomain.SetData("error", p_error));
            AppDomain.CurrentDomain.SetData("sin conexion", conexion == null);
        }
    }
}
