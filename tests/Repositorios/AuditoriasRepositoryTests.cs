/*
 * Exercises the audit repository against the database. Each test builds a fresh repository on its
 * own connection and seeds under its own group key, through the shared audit data or direct SQL.
 * It then calls repository methods and checks their outputs and the rows they change. The last
 * test captures Serilog output in an in-memory sink to confirm that a failing procedure is logged
 * as an error and the repository returns a default value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARETEC.B2B.Models.Models;
using BRARETEC.B2B.Models.Repository;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class AuditoriasRepositoryTests
    {
        /// <summary>
        /// Each call wraps a new connection, so repositories never share one.
        /// </summary>
        private static AuditoriasRepository Repositorio() => new AuditoriasRepository(BaseDeDatos.Conexion());

        [Fact]
        public void La_auditoria_lista_cuenta_y_da_la_mayor_vigencia_de_lo_filtrado()
        {
            DatosAuditoria.Cargar("W5R");
            // Filters concept C1 with option ALTA and orders by contact name, which sets the
            // expected row order.
            var filtro = new FiltroAuditClasifCont { empgrupoCod = "W5R", empCod = "E1", tipVC = "V", concepto = "C1", opcion = "ALTA", idioma = "ES", orderBy = "nombre_cont" };
            var repositorio = Repositorio();

            var filas = repositorio.ListadoContactosClasi(filtro);

            Assert.Equal(new[] { "Ana", "Eva" }, filas.Select(p_fila => p_fila.NOMBRE_CONT));
            Assert.All(filas, p_fila => Assert.Equal("Comercial", p_fila.CONCEPTO_DESCRIP));
            // The count and the latest validity use the same filter as the listing, so they must
            // agree with the two rows returned.
            Assert.Equal(2m, repositorio.contactosTotales(filtro));
            Assert.Equal(new DateTime(2031, 12, 31), repositorio.obtenerMayorFechaVigencia(filtro));
        }

        [Fact]
        public void Los_tipos_de_contacto_vienen_en_el_idioma_pedido()
        {
            // Clears the whole table, not a test key, so only the three seeded types exist and the
            // English call must skip the Spanish row.
            BaseDeDatos.Sql(@"
                DELETE FROM braretec_b2b_rsoccontacla_pkg.contactip;
                INSERT INTO braretec_b2b_rsoccontacla_pkg.contactip VALUES ('COM', 'EN', 'Sales'), ('RES', 'EN', 'Resident'), ('COM', 'ES', 'Comercial');");

            var tipos = Repositorio().ListadoTiposContacto("EN");

            Assert.Equal(new[] { "COM=Sales", "RES=Resident" }, tipos.Select(p_tipo => p_tipo.COD + "=" + p_tipo.DESCRIP));
        }

        [Fact]
        public void Actualizar_contacto_guarda_sus_datos()
        {
            DatosAuditoria.Cargar("W5C");
            // Only phone and e-mail are checked afterwards; the stored contact is found by its
            // company code and name.
            var contacto = new Spyro.b2b.models.RSOCCONTAC { RSOCIAL_COD = "W5CRS1", CONTACTIP_COD = "COM", NOMBRE = "Ana", TELEFONOS = "911", E_MAIL = "ana@nuevo.es" };

            Repositorio().actualizarContacto(contacto, null, out var error);

            // Success is reported as an empty string, not null.
            Assert.Equal("", error);
            Assert.Equal("911 ana@nuevo.es", BaseDeDatos.Sql("SELECT telefonos || ' ' || e_mail FROM cs_b2b_rsoccontac_pkg.rsoccontac WHERE rsocial_cod = 'W5CRS1' AND nombre = 'Ana'"));
        }

        [Fact]
        public void Un_contacto_se_da_de_baja_y_de_alta()
        {
            DatosAuditoria.Cargar("W5B");
            // A shared query, so each step is checked right after its call.
            const string baja = "SELECT baja_sn FROM cs_b2b_rsoccontac_pkg.rsoccontac WHERE rsocial_cod = 'W5BRS1' AND nombre = 'Ana'";
            var repositorio = Repositorio();

            repositorio.darDeAltaBajaContacto("W5BRS1", "COM", "Ana", "S", out var errorBaja);
            Assert.Equal("S", BaseDeDatos.Sql(baja));
            repositorio.darDeAltaBajaContacto("W5BRS1", "COM", "Ana", "N", out var errorAlta);
            Assert.Equal("N", BaseDeDatos.Sql(baja));

            // Concatenation turns null into empty, so this passes when both errors are empty or
            // null.
            Assert.Equal("", errorBaja + errorAlta);
        }

        [Fact]
        public void Actualizar_clasificacion_da_sus_mensajes()
        {
            DatosAuditoria.Cargar("W5L");
            var repositorio = Repositorio();

            repositorio.actualizarClasificacion("I", "W5LRS2", "COM", "Eva", "R", "RG", "X", "1", new DateTime(2032, 1, 1), null, null, out var info, out var error);
            // Repeating the same insert must fail, with no info and an error naming the existing
            // classification.
            repositorio.actualizarClasificacion("I", "W5LRS2", "COM", "Eva", "R", "RG", "X", "1", new DateTime(2032, 1, 1), null, null, out var infoRepetida, out var errorRepetida);

            Assert.Equal("Clasificación RG creada", info);
            Assert.Null(error);
            Assert.Null(infoRepetida);
            Assert.Equal("El contacto Eva ya tiene clasificación RG", errorRepetida);
            // The stored row keeps the date passed in the first call.
            Assert.Equal(new DateTime(2032, 1, 1), BaseDeDatos.Sql("SELECT f_vigencia FROM rsoccontacla_pkg.rsoccontacla WHERE rsocial_cod = 'W5LRS2' AND ggclatip_cod = 'RG'"));
        }

        [Fact]
        public void Actualizar_la_vigencia_la_lleva_al_maximo_y_crea_la_clasificacion_que_falta()
        {
            DatosAuditoria.Cargar("W5V");
            // Lists each classification with its date and user, showing "-" when there is no user,
            // ordered by code.
            const string vigencias = "SELECT string_agg(ggclatip_cod || ' ' || f_vigencia::date || ' ' || coalesce(app_user_id, '-'), ', ' ORDER BY ggclatip_cod) " +
                                     "FROM rsoccontacla_pkg.rsoccontacla WHERE rsocial_cod = 'W5VRS2'";
            var repositorio = Repositorio();

            // C1 already exists for the contact and RG does not; both end at the maximum date, and
            // only the created RG row gets the user id shown in the expected text.
            repositorio.actualizarFechaVigencia("W5VRS2", "COM", "Eva", "C", "C1", out var errorExistente);
            repositorio.actualizarFechaVigencia("W5VRS2", "COM", "Eva", "R", "RG", out var errorNueva);

            Assert.Equal("", errorExistente + errorNueva);
            Assert.Equal("C1 9999-12-31 -, RG 9999-12-31 BRARETEC_MASIVO_CLASI_CONT", BaseDeDatos.Sql(vigencias));
        }

        [Fact]
        public void Tiene_clasificacion_solo_si_el_contacto_la_tiene()
        {
            DatosAuditoria.Cargar("W5T");
            var repositorio = Repositorio();

            // Same classification code on two contacts; the seeded audit data gives RG only to the
            // first.
            Assert.True(repositorio.tieneClasificacionSN("W5TRS1", "COM", "Ana", "RG"));
            Assert.False(repositorio.tieneClasificacionSN("W5TRS2", "COM", "Eva", "RG"));
        }

        [Fact]
        public void Las_consultas_dan_parametro_traduccion_razon_social_y_simbolo_de_moneda()
        {
            BaseDeDatos.Sql(@"
                DELETE FROM param_pkg.param_emp WHERE empgrupo_cod = 'W5';
                DELETE FROM sptraddatos_pkg.traducciones WHERE nom_tabla = 'W5TABLA';
                DELETE FROM ggclipr_pkg.ggclipr WHERE empgrupo_cod = 'W5';
                DELETE FROM monedas_pkg.monedas WHERE cod = 'W5D';
                INSERT INTO param_pkg.param_emp VALUES ('W5', 'E1', 'DIAS_AVISO', '30'), ('W5', 'E2', 'DIAS_AVISO', '15');
                INSERT INTO sptraddatos_pkg.traducciones (nom_tabla, nom_columna, idiomas_cod, campo1, campo2, traduccion) VALUES
                    ('W5TABLA', 'DESCRIP', 'EN', 'K1', 'A', 'Key'), ('W5TABLA', 'DESCRIP', 'EN', 'K2', NULL, 'Other');
                INSERT INTO ggclipr_pkg.ggclipr (empgrupo_cod, tip_vc, cod, rsocial_cod, monedas_cod) VALUES ('W5', 'V', 31, 'W5RS31', 'W5D');
                INSERT INTO monedas_pkg.monedas VALUES ('W5D', 'Dólar', '$');");
            var repositorio = Repositorio();

            // Two companies hold the same parameter with different values, and E1 must return its
            // own.
            Assert.Equal("30", repositorio.obtenerDeParam("W5", "E1", "DIAS_AVISO"));
            // Both key fields must match; the K2 row, with no second key, is a separate entry.
            Assert.Equal("Key", repositorio.obtenerTraduccion("W5TABLA", "DESCRIP", "EN", "N", "K1", "A"));
            Assert.Equal("W5RS31", repositorio.obtenerRsocialCliente("W5", "V", 31));
            // The customer row links to currency W5D, whose symbol is returned.
            Assert.Equal("$", repositorio.obtenerSimboloMonedaCliente("W5", "V", 31));
        }

        [Fact]
        public void Un_procedimiento_que_falla_queda_en_el_registro_y_se_devuelve_lo_predeterminado()
        {
            var sumidero = new Sumidero();
            // The global logger is swapped and restored in finally, so a failing assert can't
            // leave the capture sink installed.
            var anterior = Log.Logger;
            Log.Logger = new LoggerConfiguration().WriteTo.Sink(sumidero).CreateLogger();
            try
            {
                // The count procedure rejects option TODAS; the repository logs the failure and
                // returns 0 instead of throwing.
                var total = Repositorio().contactosTotales(new FiltroAuditClasifCont { empgrupoCod = "W5E", tipVC = "V", opcion = "TODAS" });

                Assert.Equal(0m, total);
                // Single with a predicate requires exactly one event from this method's log
                // prefix.
                var evento = Assert.Single(sumidero.Eventos, p_evento => p_evento.MessageTemplate.Text.StartsWith("[AuditoriasRepository.contactosTotales]"));
                Assert.Equal(LogEventLevel.Error, evento.Level);
                var error = Assert.IsType<SpyroException>(evento.Exception);
                Assert.Equal("BRARETEC_B2B_RSOCCONTACLA_PKG.CONTAR_AUDITORIA_CONTACTOS", error.Funcion);
                Assert.Contains("ORA-20001: Opción no válida: TODAS", error.Message);
            }
            finally
            {
                Log.Logger = anterior;
            }
        }

        /// <summary>
        /// Collects every emitted event in memory; the lock guards the list in case events arrive
        /// from several threads.
        /// </summary>
        private sealed class Sumidero : ILogEventSink
        {
            public readonly List<LogEvent> Eventos = new List<LogEvent>();

            public void Emit(LogEvent p_evento)
            {
                lock (Eventos)
                    Eventos.Add(p_evento);
            }
        }
    }
}
