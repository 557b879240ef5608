/*
 * Reads one page of the contact classification audit over shared audit data loaded under key W5P,
 * ordered by the given column list. It checks values copied from that data and the computed
 * columns: the concept's description and a status derived from the validity.
 */
using System;
using System.Linq;
using Xunit;

namespace BRARETEC.B2B.Models.Tests
{
    public class Braretec_b2b_rsoccontacla_pkgTests
    {
        [Fact]
        public void La_auditoria_da_la_pagina_pedida_de_las_filas_ordenadas()
        {
            DatosAuditoria.Cargar("W5P");
            using (var conexion = BaseDeDatos.Conexion())
            {
                // The two numbers before the order text choose which slice of the sorted rows is
                // returned; here two rows come back.
                var filas = conexion.EjecutarConsulta(p_transaccion => Braretec_b2b_rsoccontacla_pkg.AUDITORIA_CONTACTOS(p_transaccion,
                    "W5P", "E1", "V", null, null, null, null, null, null, null, "ES", null, 2, 3, "cod, nombre_cont, concepto").ToList());

                Assert.Equal(new[] { "Ana/RG", "Luis/" }, filas.Select(p_fila => p_fila.NOMBRE_CONT + "/" + p_fila.CONCEPTO));
                Assert.Equal(1, filas[0].COD);
                Assert.Equal("Residente", filas[0].CONCEPTO_DESCRIP);
                Assert.Equal(new DateTime(2020, 1, 31), filas[0].F_VIGENCIA);
                // The status is computed, not stored: a row whose validity lies in the past shows
                // CADUCADA, and a row with no concept shows SIN CLASIFICAR.
                Assert.Equal("CADUCADA", filas[0].ESTADO);
                Assert.Equal(50000m, filas[0].FACT_ANUAL);
                Assert.Equal("S", filas[1].BAJA_SN);
                Assert.Equal("SIN CLASIFICAR", filas[1].ESTADO);
            }
        }
    }
}
