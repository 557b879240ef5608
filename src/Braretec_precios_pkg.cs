/*
 * Wraps the BRARETEC_PRECIOS_PKG.PJ_MARGEN_CUC routine as a static method run on a given
 * transaction. The routine returns a nullable number. Unlike the NE098 wrappers it has no message
 * parameters, so failures show up only as exceptions.
 */
using System;
using System.Data;

namespace BRARETEC.B2B.Models
{
    public static class Braretec_precios_pkg
    {

        /// <summary>
        /// Inputs are the group code, a one-character p_tip_vc, an 8-digit p_ggclipr_cod, a date
        /// and a p_opcion text of up to 4000 characters. The return is declared as a NUMBER with no
        /// precision.
        /// </summary>
        [Nombre("BRARETEC_PRECIOS_PKG.PJ_MARGEN_CUC")]
        [return: NUMBER]
        public delegate decimal? __PJ_MARGEN_CUC(
            IDbTransaction p_transaccion
            ,
            [VARCHAR2(4)]
            string
             p_empgrupo_cod
            ,
            [VARCHAR2(1)]
            string
             p_tip_vc
            ,
            [NUMBER(8)]
            int?
             p_ggclipr_cod
            ,
            [DATE]
            DateTime?
             p_fecha
            ,
            [VARCHAR2(4000)]
            string
             p_opcion
            );

        /// <summary>
        /// A null result is passed through to the caller unchanged. Errors from creating or calling
        /// the delegate become SpyroException with the routine name as context.
        /// </summary>
        public static decimal? PJ_MARGEN_CUC(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] int? p_ggclipr_cod, [DATE] DateTime? p_fecha, [VARCHAR2(4000)] string p_opcion)
        {
            var conexion = p_transaccion.Connection;
            __PJ_MARGEN_CUC funcion;
            try
            {
                funcion = Funcion.Crear<__PJ_MARGEN_CUC>(conexion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_PRECIOS_PKG.PJ_MARGEN_CUC");
            }
            try
            {
                return funcion(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_fecha, p_opcion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_PRECIOS_PKG.PJ_MARGEN_CUC");
            }
        }
    }
}
