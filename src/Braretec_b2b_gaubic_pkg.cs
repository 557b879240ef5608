using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
namespace BRARETEC.B2B.Models
{
    #region package: BRARETEC_B2B_GAUBIC_PKG

    /// <summary>
    /// Este paquete se encarga de gestionar, la validación y búsqueda de ubicaciones para la aplicación.
    /// </summary>
    public static class Braretec_b2b_gaubic_pkg
    {
        #region DAME_UBICACIONES_FILTRO

        /// <summary>
        /// Fila del listado generado por Braretec_b2b_gaubic_pkg.DAME_UBICACIONES_FILTRO
        /// </summary>
        public interface IDAME_UBICACIONES_FILTRO
        {
           String COD { get; }
        }

        /// <summary>
        /// p_criterio accepts up to 4000 characters and p_ggclipr_cod may be null. Each row exposes
        /// only COD.
        /// </summary>
        [Nombre("BRARETEC_B2B_GAUBIC_PKG.DAME_UBICACIONES_FILTRO")]
        public delegate IEnumerable<IDAME_UBICACIONES_FILTRO> __DAME_UBICACIONES_FILTRO(
IDbTransaction p_transaccion,
[VARCHAR2(4)] string p_empgrupo_cod, 
[VARCHAR2(4)] string p_emp_cod, 
[VARCHAR2(1)] string p_tip_vc, 
[NUMBER(8)] Nullable<Int32> p_ggclipr_cod, 
[VARCHAR2(4000)] string p_criterio);

        /// <summary>
        /// Este proceso se encarga de obtener las ubicaciones de los artículos.
        /// </summary>
        /// <param name="p_empgrupo_cod">Código empresa grupo.</param>
        /// <param name="p_emp_cod">Código empresa.</param>
        /// <param name="p_tip_vc">C(ompra) V(enta)</param>
        /// <param name="p_ggclipr_cod">Código proveedor/cliente</param>
        /// <param name="p_criterio">Por si se desea búsqueda por algún criterio específico.</param>
        /// <returns>Devuelve un generador de filas con la lista solicitada</returns>
        public static IEnumerable<IDAME_UBICACIONES_FILTRO> DAME_UBICACIONES_FILTRO(
       IDbTransaction p_transaccion,       
       string p_empgrupo_cod, 
       string p_emp_cod, 
       string p_tip_vc, 
       Nullable<Int32> p_ggclipr_cod, 
       string p_criterio)
        {
            // The connection comes from the transaction outside any try, so a null transaction is
            // not wrapped. Creating the delegate and calling it are wrapped separately.
            var conexion = p_transaccion.Connection;
            __DAME_UBICACIONES_FILTRO tabla;



            try
            {
                tabla = Funcion.Crear<__DAME_UBICACIONES_FILTRO>(conexion); // BRARETEC_B2B_GAUBIC_PKG.DAME_UBICACIONES_FILTRO
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_GAUBIC_PKG.DAME_UBICACIONES_FILTRO");
            }


            try
            {
                // Errors raised while the caller enumerates the returned rows occur after this try
                // has exited and are not wrapped in SpyroException.
                return tabla(
p_transaccion,
p_empgrupo_cod, 
p_emp_cod, 
p_tip_vc, 
p_ggclipr_cod, 
p_criterio); // Get Enumerator
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_GAUBIC_PKG.DAME_UBICACIONES_FILTRO");
            }
        }
        #endregion
    }
    #endregion
}
