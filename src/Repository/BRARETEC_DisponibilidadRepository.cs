/*
 * Answers an availability query for one pGaartCod. It runs the availability calculation in a
 * transaction on the stored connection, looks up the GAART record, and packs both into a
 * BRARETEC_Disponibilidad. The connection and application data given to the constructor are kept
 * for both steps.
 */
using System;
using System.Data;
using Dapper;
using Spyro.b2b.models;


namespace BRARETEC.B2B.Models
{
    public class BRARETEC_DisponibilidadRepository: IAMC_DisponibilidadRepository
    {
        private IDbConnection gConexion = null;
        private DatosAplicacion gDatos = null;

        public BRARETEC_DisponibilidadRepository(IDbConnection v_conexion, DatosAplicacion v_datos)
        {
            this.gConexion = v_conexion;
            this.gDatos = v_datos;
        }

        /// <summary>
        /// The gDatos parameter hides the field of the same name. The calculation reads GRUPO,
        /// EMPRESA and TIPO_VC from the argument, while the GAART lookup below uses this.gDatos.
        /// </summary>
        public BRARETEC_Disponibilidad ObtenerDisponibilidad(DatosAplicacion gDatos, string pGaartCod, decimal? pCantidadPedida, DateTime? pFechaPedida, string pIdioma, string pGaalmnomDef)
        {

            decimal? vCantidadDisponible;
            DateTime? vFechaDisponible;
            BRARETEC_Disponibilidad vBraretecDisponibilidad = new BRARETEC_Disponibilidad();
            // These initial values are required because assignments inside the anonymous method do
            // not count toward definite assignment in the enclosing method. They are also the
            // values that remain if the callback never runs.
            vCantidadDisponible = null;
            vFechaDisponible = null;
            string vMensajeInfo = "";
            Boolean vHayDisponible;
            IGAARTRepository vGaartRepository;
            GAART vGaart;
            try
            {                
                UtilidadesBd.Ejecutar(gConexion, delegate (IDbTransaction vTransaccion)
                {
                    Braretec_b2b_ped_pkg.B2B_GGPEDLIN_CALC_DISPO(vTransaccion, gDatos.GRUPO, gDatos.EMPRESA, gDatos.TIPO_VC, null, null, null, pGaartCod, pGaalmnomDef, pCantidadPedida, null, pFechaPedida, "N", out vCantidadDisponible, out vFechaDisponible, out vMensajeInfo);
                });

                // Availability is judged only by the info message. A null or empty message makes
                // HayDisponible true, and any text makes it false, whatever quantity came back.
                vHayDisponible = string.IsNullOrEmpty(vMensajeInfo);                
                vGaartRepository = new GAARTRepository(this.gConexion, this.gDatos);                
                vGaart = vGaartRepository.getArticulo(pGaartCod, pIdioma);
                vBraretecDisponibilidad.Gaart = vGaart;
                vBraretecDisponibilidad.CantidadPedida = pCantidadPedida;
                vBraretecDisponibilidad.FechaPedida = pFechaPedida;
                vBraretecDisponibilidad.CantidadDisponible = vCantidadDisponible;
                vBraretecDisponibilidad.FechaDisponible = vFechaDisponible;
                vBraretecDisponibilidad.HayDisponible = vHayDisponible;
                // HayConsulta is set only on this successful path.
                vBraretecDisponibilidad.HayConsulta = true;
            }
            catch (Exception Ex)
            {
                vBraretecDisponibilidad = null;
                // Any failure, from the calculation or from the lookup, is rethrown as a plain
                // Exception that keeps the original as its inner exception.
                throw new Exception("Error ObtenerDisponibilidad", Ex);
            }

            return vBraretecDisponibilidad;
        }
    }
}
