/*
 * Declares the data access contract for contact-classification audits. It covers listing contacts
 * and their total from one FiltroAuditClasifCont filter, and looking up contact types, parameters,
 * translations and client data. It also covers updating contacts, classifications and validity
 * dates. Write methods identify a contact by pRsocialCod, pContactipCod and pNombre, and return
 * errors through an out string rather than a return value.
 */
using BRARETEC.B2B.Models.Models;
using Spyro.b2b.models;
using System;
using System.Collections.Generic;

namespace BRARETEC.B2B.Models.Interface
{
    public interface IAuditoriasRepository
    {
        List<Braretec_b2b_rsoccontacla_pkg.IAUDITORIA_CONTACTOS> ListadoContactosClasi(FiltroAuditClasifCont pDataViewModel);
        decimal? contactosTotales(FiltroAuditClasifCont pDataViewModel);
        List<Braretec_b2b_rsoccontacla_pkg.IOBTENER_TIPOS_CONTACTO> ListadoTiposContacto(string pIdioma);
        string obtenerDeParam(string pEmpgrupoCod, string pEmpCod, string pParam);
        /// <summary>
        /// The ten optional pCampo arguments default to empty strings, so callers pass only the key
        /// fields that the lookup needs.
        /// </summary>
        string obtenerTraduccion(string pNomTabla, string pNomColumna, string pIdiomasCod, string pBuscaDescripSN, string pCampo1="", string pCampo2 = "", string pCampo3 ="", string pCampo4 ="", string pCampo5 ="", string pCampo6 ="", string pCampo7 ="", string pCampo8 ="", string pCampo9 ="", string pCampo10 ="");
        string obtenerRsocialCliente(string pEmpgrupoCod, string pTipVC, int? pGgcliprCod);
        string obtenerSimboloMonedaCliente(string pEmpgrupoCod, string pTipVC, int? pGgcliprCod);
        bool tieneClasificacionSN(string pRsocialCod, string pContactipCod, string pNombre, string pGgclatipCod);
        /// <summary>
        /// Failure is signalled only through pMensajeError, since the method returns void.
        /// </summary>
        void actualizarFechaVigencia(string pRsocialCod, string pContactipCod, string pNombre, string pTipVc, string pGgclatipCod, out string pMensajeError);
        DateTime? obtenerMayorFechaVigencia(FiltroAuditClasifCont pDataViewModel);
        void darDeAltaBajaContacto(string pRsocialCod, string pContactipCod, string pNombre, string pBajaSN, out string pMensajeError);
        void actualizarContacto(RSOCCONTAC pContacto, string pOpcion, out string pMensajeError);
        /// <summary>
        /// Both pTipoOperacion and pOpcion are free strings; results come back as separate info and
        /// error messages.
        /// </summary>
        void actualizarClasificacion(string pTipoOperacion, string pRsocialCod, string pContactipCod, string pNombre, string pTipVC, string pGgclatipCod, string pGgclasifCod, string pValor, DateTime? pFVigencia, DateTime? pFBaja, string pOpcion, out string pMensajeInfo, out string pMensajeError);
    }
}
