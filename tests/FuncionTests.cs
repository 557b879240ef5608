/*
 * Tests Funcion, which turns delegate types into callable database operations. Crear reads the
 * procedure name from the Nombre attribute and the Oracle types from the parameter attributes.
 * CrearSql runs SQL text instead. Each call goes through conexion.EjecutarConsulta or Ejecutar,
 * which hand a transaction to the lambda. The tests cover out and ref values, nulls in both
 * directions, cursor rows read as IArticulo, trace output, commit and rollback, a procedure's
 * error and the cache of created delegates. Expected values depend on the PRUEBAS_PKG procedures
 * and the pruebas_pkg.articulos rows in the test database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class FuncionTests
    {
        /// <summary>
        /// The return attribute and the VARCHAR2/NUMBER attributes with sizes describe the Oracle
        /// types of the result and of each argument; the tests read p_eco and p_acumulado back
        /// after the call.
        /// </summary>
        [Nombre("PRUEBAS_PKG.CALCULAR")]
        [return: NUMBER]
        public delegate decimal? __CALCULAR(IDbTransaction p_transaccion, [VARCHAR2(10)] string p_texto, [NUMBER(8)] int? p_numero,
            [VARCHAR2(10)] out string p_eco, [NUMBER(10, 2)] ref decimal? p_acumulado);

        /// <summary>
        /// The rows of the cursor come back as IArticulo, and the tests read COD, PRECIO and ALTA
        /// from each.
        /// </summary>
        [Nombre("PRUEBAS_PKG.ARTICULOS_PREFIJO")]
        public delegate IEnumerable<IArticulo> __ARTICULOS_PREFIJO(IDbTransaction p_transaccion, [VARCHAR2(10)] string p_prefijo);

        [Nombre("PRUEBAS_PKG.ALTA_ARTICULO")]
        public delegate void __ALTA_ARTICULO(IDbTransaction p_transaccion, [VARCHAR2(10)] string p_cod, [NUMBER] decimal p_precio);

        [Nombre("PRUEBAS_PKG.FALLAR")]
        public delegate void __FALLAR(IDbTransaction p_transaccion, [VARCHAR2(100)] string p_motivo);

        public interface IArticulo
        {
            string COD { get; }
            decimal? PRECIO { get; }
            DateTime? ALTA { get; }
        }

        [Fact]
        public void Un_procedimiento_devuelve_sus_parametros_de_salida_y_su_resultado()
        {
            using (var conexion = BaseDeDatos.Conexion())
            {
                // With "hola", 3 and an accumulator of 5, the test expects a result of 6, eco
                // "HOLA" and an accumulator of 8. eco starts null and acumulado starts at 5, so
                // both the out and the ref direction are checked.
                decimal? acumulado = 5;
                string eco = null;

                var resultado = conexion.EjecutarConsulta(p_transaccion =>
                    Funcion.Crear<__CALCULAR>(p_transaccion.Connection)(p_transaccion, "hola", 3, out eco, ref acumulado));

                Assert.Equal(6m, resultado);
                Assert.Equal("HOLA", eco);
                Assert.Equal(8m, acumulado);
            }
        }

        [Fact]
        public void Los_nulos_viajan_en_ambos_sentidos()
        {
            using (var conexion = BaseDeDatos.Conexion())
            {
                decimal? acumulado = 5;
                // eco starts as "previo", so the null asserted below shows that the out value is
                // overwritten with null, not left as it was.
                string eco = "previo";

                var resultado = conexion.EjecutarConsulta(p_transaccion =>
                    Funcion.Crear<__CALCULAR>(p_transaccion.Connection)(p_transaccion, null, null, out eco, ref acumulado));

                Assert.False(resultado.HasValue);
                Assert.Null(eco);
                Assert.False(acumulado.HasValue);
            }
        }

        [Fact]
        public void Un_procedimiento_de_cursor_da_filas_tipadas()
        {
            using (var conexion = BaseDeDatos.Conexion())
            {
                // ToList runs inside the lambda, so all rows are read before EjecutarConsulta
                // returns.
                var filas = conexion.EjecutarConsulta(p_transaccion =>
                    Funcion.Crear<__ARTICULOS_PREFIJO>(p_transaccion.Connection)(p_transaccion, "A").ToList());

                Assert.Equal(new[] { "A1", "A2" }, filas.Select(p_fila => p_fila.COD));
                Assert.Equal(10.5m, filas[0].PRECIO);
                Assert.Equal(new DateTime(2026, 1, 15), filas[0].ALTA);
                // A2 has neither price nor date, so database nulls must arrive as empty nullables.
                Assert.False(filas[1].PRECIO.HasValue);
                Assert.False(filas[1].ALTA.HasValue);
            }
        }

        [Fact]
        public void Con_traza_las_filas_del_cursor_quedan_en_la_traza()
        {
            // Trace.Listeners is process-wide, so the listener that captures the trace into a
            // StringWriter is removed in finally to keep it out of other tests.
            var traza = new System.IO.StringWriter();
            var oyente = new System.Diagnostics.TextWriterTraceListener(traza);
            System.Diagnostics.Trace.Listeners.Add(oyente);
            try
            {
                using (var conexion = BaseDeDatos.Conexion())
                {
                    var filas = conexion.EjecutarConsulta(p_transaccion =>
                        Funcion.Crear<__ARTICULOS_PREFIJO>(p_transaccion.Connection, new Funcion.Config { Traza = true })(p_transaccion, "B").ToList());

                    Assert.Equal("B1", filas.Single().COD);
                }
            }
            finally
            {
                System.Diagnostics.Trace.Listeners.Remove(oyente);
            }
            // The expected trace is a header line of column names and then the rows, tab-separated
            // and indented by four spaces. Only the start of B1's line is checked: its code and
            // its price 3.
            Assert.Contains("    COD\tPRECIO\tALTA", traza.ToString());
            Assert.Contains("    B1\t3\t", traza.ToString());
        }

        [Fact]
        public void Una_consulta_sql_da_filas_tipadas_o_registros()
        {
            using (var conexion = BaseDeDatos.Conexion())
            {
                // The second type argument is the type of the call's argument, which the lambda
                // receives to build the SQL text; with "B" the query selects codes starting with
                // B.
                var tipadas = Funcion.CrearSql<IEnumerable<IArticulo>, string>(conexion,
                    p_prefijo => $"SELECT cod, precio, alta FROM pruebas_pkg.articulos WHERE cod LIKE '{p_prefijo}%' ORDER BY cod");
                // With IDataRecord as the row type, the rows are read by column position.
                var registros = Funcion.CrearSql<IEnumerable<IDataRecord>>(conexion,
                    () => "SELECT cod, precio FROM pruebas_pkg.articulos WHERE precio IS NOT NULL AND cod < 'C' ORDER BY cod");

                var filas = conexion.EjecutarConsulta(p_transaccion => tipadas(p_transaccion, "B").ToList());
                var leidos = conexion.EjecutarConsulta(p_transaccion =>
                    registros(p_transaccion).Select(p_registro => p_registro.GetString(0) + "=" + p_registro.GetDecimal(1)).ToList());

                Assert.Equal("B1", filas.Single().COD);
                Assert.Equal(3m, filas.Single().PRECIO);
                // Only A1 and B1 pass the filter: A2 has no price, and codes from C onward are
                // excluded.
                Assert.Equal(new[] { "A1=10.5", "B1=3" }, leidos);
            }
        }

        [Fact]
        public void Una_arroba_que_no_es_parametro_queda_en_el_sql()
        {
            using (var conexion = BaseDeDatos.Conexion())
            {
                // The '@' here sits inside a string literal, and the query must return it
                // unchanged.
                var correo = Funcion.CrearSql<IEnumerable<IDataRecord>>(conexion, () => "SELECT 'ventas@braretec.es'");
                Assert.Equal("ventas@braretec.es", conexion.EjecutarConsulta(p_transaccion => correo(p_transaccion).Select(p_registro => p_registro.GetString(0)).Single()));

                // The command is never executed; only its rewritten text and parameter count are
                // checked.
                var comando = conexion.CreateCommand();
                comando.CommandText = "SELECT @cod || '@' || @@ROWCOUNT";
                var parametro = comando.CreateParameter();
                parametro.ParameterName = "cod";
                comando.Parameters.Add(parametro);
                Bd.OleDb.OleDbCommandExtensions.ConvertNamedParametersToPositionalParameters(comando);
                // @cod becomes a positional ?, while the quoted '@' and @@ROWCOUNT stay as written
                // and the single parameter is kept.
                Assert.Equal("SELECT ? || '@' || @@ROWCOUNT", comando.CommandText);
                Assert.Single(comando.Parameters);
            }
        }

        [Fact]
        public void El_mismo_delegado_como_procedimiento_y_como_sql_no_se_confunden()
        {
            using (var conexion = BaseDeDatos.Conexion())
            {
                // One delegate type is built both ways. The SQL one takes its string argument as
                // the whole query, the procedure one as the prefix, and each call below can only
                // succeed with the right one: A2 alone, and A1 and A2 for a count of 2.
                var procedimiento = Funcion.Crear<__ARTICULOS_PREFIJO>(conexion);
                var sql = Funcion.CrearSql<__ARTICULOS_PREFIJO>(conexion);

                Assert.Equal("A2", conexion.EjecutarConsulta(p_transaccion =>
                    sql(p_transaccion, "SELECT cod, precio, alta FROM pruebas_pkg.articulos WHERE cod = 'A2'").Single().COD));
                Assert.Equal(2, conexion.EjecutarConsulta(p_transaccion => procedimiento(p_transaccion, "A").Count()));
            }
        }

        [Fact]
        public void Ejecutar_confirma_el_trabajo_y_lo_deshace_si_falla()
        {
            // Runs on a connection of its own, so reruns of the test start without C1 or C2.
            BaseDeDatos.Sql("DELETE FROM pruebas_pkg.articulos WHERE cod IN ('C1', 'C2')");
            using (var conexion = BaseDeDatos.Conexion())
            {
                // The counts at the end are read through BaseDeDatos.Sql on a new connection,
                // which sees only committed rows. C1 found there shows that Ejecutar committed
                // this first call.
                conexion.Ejecutar(p_transaccion => Funcion.Crear<__ALTA_ARTICULO>(p_transaccion.Connection)(p_transaccion, "C1", 1));
                // The exception thrown after C2 is inserted reaches the test with its own type,
                // and C2's absence at the end shows that the insert was undone.
                Assert.Throws<InvalidOperationException>(() => conexion.Ejecutar(p_transaccion =>
                {
                    Funcion.Crear<__ALTA_ARTICULO>(p_transaccion.Connection)(p_transaccion, "C2", 2);
                    throw new InvalidOperationException("se interrumpe el trabajo");
                }));

                // Ejecutar leaves the connection closed after both the committed call and the
                // failed one.
                Assert.Equal(ConnectionState.Closed, conexion.State);
            }
            Assert.Equal(1L, BaseDeDatos.Sql("SELECT count(*) FROM pruebas_pkg.articulos WHERE cod = 'C1'"));
            Assert.Equal(0L, BaseDeDatos.Sql("SELECT count(*) FROM pruebas_pkg.articulos WHERE cod = 'C2'"));
        }

        [Fact]
        public void Un_procedimiento_que_falla_entrega_su_error()
        {
            using (var conexion = BaseDeDatos.Conexion())
            {
                // ThrowsAny accepts any exception type; only the message is required to carry the
                // Oracle error number and the reason passed to PRUEBAS_PKG.FALLAR.
                var error = Assert.ThrowsAny<Exception>(() => conexion.Ejecutar(p_transaccion =>
                    Funcion.Crear<__FALLAR>(p_transaccion.Connection)(p_transaccion, "sin stock")));

                Assert.Contains("ORA-20001: sin stock", error.Message);
            }
        }

        [Fact]
        public void Crear_dos_veces_el_mismo_delegado_da_el_de_la_cache()
        {
            using (var conexion = BaseDeDatos.Conexion())
            {
                // Two Crear calls for the same delegate type and connection are expected to return
                // the very same delegate instance.
                Assert.Same(Funcion.Crear<__FALLAR>(conexion), Funcion.Crear<__FALLAR>(conexion));
            }
        }
    }
}
