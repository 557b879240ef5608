/*
 * Reads a client's CUC margin from a pricing package call, using the group and tipo VC taken from
 * the application data given at construction.
 */
using System;
using BRARETEC.B2B.Models.Interface;
using Spyro.b2b.models;
using System.Data;
using CTI.Utilities.Log;

namespace BRARETEC.B2B.Models.Repository
{
    public class TarifasRepository : ITarifasRepository
    {
        private IDbConnection gConexion = null;
        /// <summary>
        /// Supplies GRUPO and TIPO_VC to every call. It is read inside the delegate, so it must be
        /// set before ObtenerMargenCuc runs.
        /// </summary>
        private DatosAplicacion gDatos = null;

        public TarifasRepository(IDbConnection v_conexion, DatosAplicacion v_datos)
        {
            this.gConexion = v_conexion;
            this.gDatos = v_datos;
        }

        public decimal? ObtenerMargenCuc(int? pGgcliprCod)
        {
            decimal? vTarifaCUC = null;

            // Obtenemos la tarifa CUC
            try
            {
                // The generic Ejecutar returns the delegate's value. The last two arguments are
                // fixed as null and an empty string.
                vTarifaCUC = UtilidadesBd.Ejecutar<decimal?>(gConexion,
                                                             delegate(IDbTransaction p_tran)
                                                             {
                                                                 return Braretec_precios_pkg.PJ_MARGEN_CUC(p_tran,
                                                                                                          gDatos.GRUPO,
                                                                                                          gDatos.TIPO_VC,
                                                                                                          pGgcliprCod,
                                                                                                          null,
                                                                                                          "");
                                                             }
                                                ); 
            }
            catch (Exception vEx)
            {
                Log.Error(vEx, "[TarifasRepository.ObtenerMargenCuc] pGgcliprCod = {pGgcliprCod}",
                            new object[] { pGgcliprCod });            
            }
            
            // null if the call failed or if the package returned no margin.
            return vTarifaCUC;
        }

    }
}
