/*
 * Exposes a database routine, named in the Nombre attribute, as a typed C# call. The public method
 * takes the connection from the caller's transaction and has Funcion.Crear build the delegate for
 * it. It then invokes the delegate with the transaction and filter values, and the rows come back
 * shaped by the nested interface. A failure in either step is rethrown as SpyroException with the
 * original message and the routine name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;

namespace BRARETEC.B2B.Models
{
    public static class Braretec_mediciones_pkg
    {
        public static IEnumerable<IDAME_VERSION_MEDICION_CLI_T> DAME_VERSION_MEDICION_CLI_T(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, int? p_ggclipr_cod, int? p_gvagente_cod, string p_filtro_clientes)
        {
            // The transaction must be non-null and still hold a connection, because the delegate
            // is created against that same connection.
            var cnn = p_transaccion.Connection;
            __DAME_VERSION_MEDICION_CLI_T funcion;
            try
            {
                funcion = Funcion.Crear<__DAME_VERSION_MEDICION_CLI_T>(cnn);
            }
            catch (Exception ex)
            {
                // Only the message text is passed on here, not the original exception object.
                throw new SpyroException(ex.Message, "BRARETEC_MEDICIONES_PKG.DAME_VERSION_MEDICION_CLI_T");
            }
            IEnumerable<IDAME_VERSION_MEDICION_CLI_T> resultado;
            try
            {
                resultado = funcion.Invoke(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggclipr_cod, p_gvagente_cod, p_filtro_clientes);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_MEDICIONES_PKG.DAME_VERSION_MEDICION_CLI_T");
            }
            return resultado;
        }
        /// <summary>
        /// Read-only shape of each returned row; the integer and date columns are nullable.
        /// </summary>
        public interface IDAME_VERSION_MEDICION_CLI_T
        {
            String GGALBTIP_COD { get; }

            Nullable<int> N_ALBARAN { get; }

            String GAART_COD { get; }

            String DESCRIP { get; }

            Nullable<DateTime> F_ALBARAN { get; }

            Nullable<int> GGCLIPR_COD { get; }

            String NOMBRE { get; }

            String VERSION { get; }
        }

        /// <summary>
        /// The bracketed attributes give each parameter's database type and size: for example,
        /// VARCHAR2(4) for the two codes and NUMBER(8) for the nullable integers.
        /// </summary>
        [Nombre("BRARETEC_MEDICIONES_PKG.DAME_VERSION_MEDICION_CLI_T")]
        public delegate IEnumerable<IDAME_VERSION_MEDICION_CLI_T> __DAME_VERSION_MEDICION_CLI_T(IDbTransaction p_transaccion, [VARCHAR2(4)]string p_empgrupo_cod, [VARCHAR2(4)]string p_emp_cod, [VARCHAR2(1)]string p_tip_vc, [NUMBER(8)]Nullable<int> p_ggclipr_cod, [NUMBER(8)]Nullable<int> p_gvagente_cod, [VARCHAR2(4000)]String p_filtro_clientes);


	}
}
