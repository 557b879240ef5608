/*
 * Wraps database package calls for the contact-classification audit screens: listing, counting and
 * dating audited contacts, reading company parameters and translations, resolving a client's
 * rsocial code and currency symbol, and updating contacts, classifications and validity dates.
 * Each method runs its package call in a delegate handed to UtilidadesBd.Ejecutar with the stored
 * connection. The delegate writes its result into a local captured from the enclosing method. No
 * exception leaves these methods: each catch logs, queries return their initial value, and update
 * methods report the exception message through an out string. To a caller, a failed query
 * therefore looks like an empty or default result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARETEC.B2B.Models.Models;
using BRARETEC.B2B.Models.Interface;
using CTI.Utilities.Log;
using System.Data;

namespace BRARETEC.B2B.Models.Repository
{
    public class AuditoriasRepository: IAuditoriasRepository
    {
        /// <summary>
        /// Connection passed to UtilidadesBd.Ejecutar on every call; this class never opens, closes
        /// or disposes it.
        /// </summary>
        private IDbConnection vConexion = null;

        public AuditoriasRepository(IDbConnection v_conexion)
        {
            this.vConexion = v_conexion;
        }
        
        /// <summary>
        /// Returns one page of audited contacts for the filter. paginaInicio and paginaFinal bound
        /// the page, and orderBy is passed through as given.
        /// </summary>
        public List<Braretec_b2b_rsoccontacla_pkg.IAUDITORIA_CONTACTOS> ListadoContactosClasi(FiltroAuditClasifCont pDataViewModel)
        {
            // Starts empty, so a failed call returns an empty list rather than null.
            List<Braretec_b2b_rsoccontacla_pkg.IAUDITORIA_CONTACTOS> vListado = new List<Braretec_b2b_rsoccontacla_pkg.IAUDITORIA_CONTACTOS>();
        
            try
            {
                // The anonymous delegate captures vListado, so the assignment inside it replaces
                // the list returned below. ToList turns the package result into a concrete List.
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    // Arguments are positional and must follow the package's order: the search
                    // filters, then idioma and opcion, then the two page bounds, and orderBy last.
                    vListado = Braretec_b2b_rsoccontacla_pkg.AUDITORIA_CONTACTOS(vTransaccion,
                                                                        pDataViewModel.empgrupoCod, 
                                                                        pDataViewModel.empCod, 
                                                                        pDataViewModel.tipVC,
                                                                        pDataViewModel.codAgente,
                                                                        pDataViewModel.codCliente,
                                                                        pDataViewModel.filtroCliente,
                                                                        pDataViewModel.fechaVigDesde,
                                                                        pDataViewModel.fechaVigHasta,
                                                                        pDataViewModel.concepto,
                                                                        pDataViewModel.factMayorA,
                                                                        pDataViewModel.idioma,
                                                                        pDataViewModel.opcion,
                                                                        pDataViewModel.paginaInicio,
                                                                        pDataViewModel.paginaFinal,
                                                                        pDataViewModel.orderBy).ToList();
                });
            }
            catch (Exception vEx)
            {
                // Logs the whole filter object; the caller then gets whatever vListado held,
                // normally the empty list.
                Log.Error(vEx, "[AuditoriasRepository.ListadoContactosClasi] datos = {@datos}", new object[] { pDataViewModel });
            }
            
            return vListado;
        }

        /// <summary>
        /// Counts the rows matching the same filters that ListadoContactosClasi uses, without page
        /// bounds or ordering, so the count and a listing agree when given the same filter.
        /// </summary>
        public Decimal? contactosTotales(FiltroAuditClasifCont pDataViewModel)
        {
            // Starts at 0, not null: a failed call returns 0, while a null returned by the package
            // itself is passed back as null.
            Decimal? vCuantos = 0;

            try
            {
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    // Same filter arguments, in the same order, as the listing call, minus its
                    // last three.
                    vCuantos = Braretec_b2b_rsoccontacla_pkg.CONTAR_AUDITORIA_CONTACTOS(vTransaccion,
                                                                                   pDataViewModel.empgrupoCod, 
                                                                                   pDataViewModel.empCod, 
                                                                                   pDataViewModel.tipVC,
                                                                                   pDataViewModel.codAgente,
                                                                                   pDataViewModel.codCliente,
                                                                                   pDataViewModel.filtroCliente,
                                                                                   pDataViewModel.fechaVigDesde,
                                                                                   pDataViewModel.fechaVigHasta,
                                                                                   pDataViewModel.concepto,
                                                                                   pDataViewModel.factMayorA,
                                                                                   pDataViewModel.idioma,
                                                                                   pDataViewModel.opcion);
                    
                });
                    
            }
            catch (Exception vEx)
            {
                Log.Error(vEx, "[AuditoriasRepository.contactosTotales] datos = {@datos}", new object[] { pDataViewModel });
            }

            return vCuantos;
        }

        
        /// <summary>
        /// Lists contact types in language pIdioma. On failure an empty list is returned, and the
        /// log entry carries no parameter values.
        /// </summary>
        public List<Braretec_b2b_rsoccontacla_pkg.IOBTENER_TIPOS_CONTACTO> ListadoTiposContacto(string pIdioma)
        {
            List<Braretec_b2b_rsoccontacla_pkg.IOBTENER_TIPOS_CONTACTO> vListado = new List<Braretec_b2b_rsoccontacla_pkg.IOBTENER_TIPOS_CONTACTO>();

            try
            {
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    vListado = Braretec_b2b_rsoccontacla_pkg.OBTENER_TIPOS_CONTACTO(vTransaccion,
                                                                               pIdioma).ToList();
                });
            }
            catch (Exception vEx)
            {
                Log.Error(vEx, "[AuditoriasRepository.ListadoTiposContacto]");
            }

            return vListado;
        }


        /// <summary>
        /// Reads parameter pParam for the pEmpgrupoCod/pEmpCod pair. A failed call returns "", so
        /// an empty result can come either from the stored value or from an error.
        /// </summary>
        public string obtenerDeParam(string pEmpgrupoCod, string pEmpCod, string pParam)
        {
            string vValor = "";
        
            try
            {
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    vValor = Spyro.Bd.Param_pkg.DAME_PARAM_EMP(vTransaccion, 
                                                               pEmpgrupoCod, 
                                                               pEmpCod, 
                                                               pParam);
                });
            }
            catch (Exception vEx)
            {
                Log.Error(vEx, "[AuditoriasRepository.obtenerDeParam] pEmpgrupoCod = {pEmpgrupoCod} pEmpCod = {pEmpCod} pParam = {pParam}", new object[] { pEmpgrupoCod, pEmpCod, pParam });    
            }

            return vValor;
        }


        /// <summary>
        /// Returns the translated text of pNomColumna in pNomTabla for language pIdiomasCod, with
        /// pBuscaDescripSN passed as given. pCampo1 to pCampo10 are positional key values; any left
        /// out go to the package as empty strings, not null.
        /// </summary>
        public string obtenerTraduccion(string pNomTabla, 
                                        string pNomColumna,
                                        string pIdiomasCod, 
                                        string pBuscaDescripSN,
                                        string pCampo1 = "",
                                        string pCampo2 = "",
                                        string pCampo3 = "",
                                        string pCampo4 = "",
                                        string pCampo5 = "",
                                        string pCampo6 = "",
                                        string pCampo7 = "",
                                        string pCampo8 = "",
                                        string pCampo9 = "",
                                        string pCampo10 = "")
        {
            // Stays "" if the call fails; the error appears only in the log.
            string vTraduccion = "";
        
            try
            {
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    vTraduccion = Spyro.Bd.Sptraddatos_pkg.DAME_TRADUC_CAMPO(vTransaccion,
                                                                              pNomTabla, 
                                                                              pNomColumna, 
                                                                              pIdiomasCod,
                                                                              pBuscaDescripSN,
                                                                              pCampo1,
                                                                              pCampo2,
                                                                              pCampo3,
                                                                              pCampo4,
                                                                              pCampo5,
                                                                              pCampo6,
                                                                              pCampo7,
                                                                              pCampo8,
                                                                              pCampo9,
                                                                              pCampo10);
                });
            }
            catch (Exception vEx)
            {
                Log.Error(vEx, "[AuditoriasRepository.obtenerTraduccion] pNomTabla = {pNomTabla} pNomColumna = {pNomColumna} pIdiomasCod = {pIdiomasCod} pBuscaDescripSN = {pBuscaDescripSN} pCampo1 = {pCampo1} pCampo2 = {pCampo2} pCampo3 = {pCampo3} pCampo4 = {pCampo4} pCampo5 = {pCampo5} pCampo6 = {pCampo6} pCampo7 = {pCampo7} pCampo8 = {pCampo8} pCampo9 = {pCampo9} pCampo10 = {pCampo10}", 
                            new object[] { pNomTabla, pNomColumna, pIdiomasCod, pBuscaDescripSN, pCampo1, pCampo2, pCampo3, pCampo4, pCampo5, pCampo6, pCampo7, pCampo8, pCampo9, pCampo10 });    
            }

            return vTraduccion;
        }
        
        
        /// <summary>
        /// Calls ACTUALIZA_CLASI_F_VIGENCIA for the classification identified by rsocial code,
        /// contact type, name, tipo VC and classification type. pMensajeError is "" on success and
        /// the exception message on failure.
        /// </summary>
        public void actualizarFechaVigencia(string pRsocialCod, string pContactipCod, string pNombre, string pTipVc, string pGgclatipCod, out string pMensajeError)
        {
            // C# forbids using an out parameter inside an anonymous method, so pMensajeError is
            // assigned here and in the catch, outside the delegate.
            pMensajeError = "";
            
            try
            {
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    Braretec_b2b_rsoccontacla_pkg.ACTUALIZA_CLASI_F_VIGENCIA(vTransaccion, pRsocialCod, pContactipCod, pNombre, pTipVc, pGgclatipCod);
                });
                
            }
            catch (Exception vEx)
            {
                pMensajeError = vEx.Message;
            
                Log.Error(vEx, "[AuditoriasRepository.actualizarFechaVigencia] pRsocialCod = {pRsocialCod} pContactipCod = {pContactipCod} pNombre = {pNombre} pTipVc = {pTipVc} pGgclatipCod = {pGgclatipCod} ",
                            new object[] { pRsocialCod, pContactipCod, pNombre, pTipVc, pGgclatipCod});    
            }
        }

        
        
        /// <summary>
        /// Returns the latest validity date among classifications matching the filter, ignoring
        /// paging and ordering. null means either that no date was found or that the call failed.
        /// </summary>
        public DateTime? obtenerMayorFechaVigencia(FiltroAuditClasifCont pDataViewModel)
        {
            DateTime? vFVigencia = null;
        
            try
            {
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    // Takes the same twelve filter arguments, in the same order, as
                    // CONTAR_AUDITORIA_CONTACTOS.
                    vFVigencia = Braretec_b2b_rsoccontacla_pkg.OBTENER_CLASI_MAYOR_F_VIGENCIA(vTransaccion,
                                                                                         pDataViewModel.empgrupoCod, 
                                                                                         pDataViewModel.empCod,
                                                                                         pDataViewModel.tipVC,
                                                                                         pDataViewModel.codAgente, 
                                                                                         pDataViewModel.codCliente, 
                                                                                         pDataViewModel.filtroCliente, 
                                                                                         pDataViewModel.fechaVigDesde, 
                                                                                         pDataViewModel.fechaVigHasta, 
                                                                                         pDataViewModel.concepto, 
                                                                                         pDataViewModel.factMayorA,
                                                                                         pDataViewModel.idioma, 
                                                                                         pDataViewModel.opcion);                    
                });
                
            }
            catch (Exception vEx)
            {
            
                Log.Error(vEx, "[AuditoriasRepository.obtenerMayorFechaVigencia] datos = {@datos}", new object[] { pDataViewModel });    
            }
            
            return vFVigencia;
        }

        /// <summary>
        /// Calls DAR_DE_ALTA_BAJA_CONTACTO for one contact, with pBajaSN passed as given.
        /// pMensajeError is "" on success and the exception message on failure.
        /// </summary>
        public void darDeAltaBajaContacto(string pRsocialCod, 
                                          string pContactipCod, 
                                          string pNombre, 
                                          string pBajaSN, 
                                          out string pMensajeError)
        {
            // Assigned outside the delegate because an out parameter cannot be captured by an
            // anonymous method.
            pMensajeError = "";
            
            try
            {
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    Braretec_b2b_rsoccontacla_pkg.DAR_DE_ALTA_BAJA_CONTACTO(vTransaccion, pRsocialCod, pContactipCod, pNombre, pBajaSN);
                });
            }
            catch (Exception vEx)
            {
                pMensajeError = vEx.Message;
                Log.Error(vEx, "[AuditoriasRepository.darDeAltaBajaContacto] pRsocialCod = {pRsocialCod} pContactipCod = {pContactipCod} pNombre = {pNombre} pBajaSN = {pBajaSN} ",
                            new object[] { pRsocialCod, pContactipCod, pNombre, pBajaSN });    
            }
        }        
        
        /// <summary>
        /// Returns DAME_RSOCIAL's result for client pGgcliprCod within group pEmpgrupoCod and tipo
        /// pTipVC, or "" if the call fails.
        /// </summary>
        public string obtenerRsocialCliente(string pEmpgrupoCod, string pTipVC, int? pGgcliprCod)
        {
            string vRsocialCod = "";
            
            try
            {
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    vRsocialCod = Spyro.Bd.Ggclipr_pkg.DAME_RSOCIAL(vTransaccion, pEmpgrupoCod, pTipVC, pGgcliprCod);
                });
            }
            catch (Exception vEx)
            {
                Log.Error(vEx, "[AuditoriasRepository.obtenerRsocialCliente] pEmpgrupoCod = {pEmpgrupoCod} pTipVC = {pTipVC} pGgcliprCod = {pGgcliprCod} ",
                            new object[] { pEmpgrupoCod, pTipVC, pGgcliprCod });    
            }

            return vRsocialCod;
        }

        
        /// <summary>
        /// Resolves a client's currency symbol in two calls sharing one delegate and its
        /// transaction. DAME_TARIFA_MONEDA fills the default tariff and the currency code through
        /// out arguments. DAME_SIMBOLO then turns that currency code into the symbol returned.
        /// </summary>
        public string obtenerSimboloMonedaCliente(string pEmpgrupoCod, string pTipVC, int? pGgcliprCod)
        {
            // Each local is initialized because the compiler cannot know whether the delegate ran,
            // and vSimboloMonedas is read after it.
            string vGatariftipDef = "";
            string vMonedasCod    = "";
            string vSimboloMonedas = "";
            
            try
            {
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    Spyro.Bd.Ggclipr_pkg.DAME_TARIFA_MONEDA(vTransaccion, 
                                                            pEmpgrupoCod, 
                                                            pTipVC, 
                                                            pGgcliprCod,
                                                            out vGatariftipDef, 
                                                            out vMonedasCod);
                                                            
                    // Uses the currency code just filled by the out argument. If the first call
                    // throws, this line is skipped and "" is returned.
                    vSimboloMonedas = Spyro.Bd.Monedas_pkg.DAME_SIMBOLO(vTransaccion, vMonedasCod);                        
                });
            }
            catch (Exception vEx)
            {
                Log.Error(vEx, "[AuditoriasRepository.obtenerSimboloMonedaCliente] pEmpgrupoCod = {pEmpgrupoCod} pTipVC = {pTipVC} pGgcliprCod = {pGgcliprCod} ",
                            new object[] { pEmpgrupoCod, pTipVC, pGgcliprCod });    
            }

            return vSimboloMonedas;
        }



        /// <summary>
        /// Returns true only when TIENE_RSOCCONTACLA_SN returns exactly "S". "N", null, a lowercase
        /// "s" or a failed call all give false.
        /// </summary>
        public bool tieneClasificacionSN(string pRsocialCod, string pContactipCod, string pNombre, string pGgclatipCod)
        {
            // Defaults to "N", so a failure reads as no classification.
            string vTieneClasi = "N";
            
            try
            {
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    vTieneClasi = Braretec_b2b_rsoccontacla_pkg.TIENE_RSOCCONTACLA_SN(vTransaccion, 
                                                                                 pRsocialCod,
                                                                                 pContactipCod,
                                                                                 pNombre,
                                                                                 pGgclatipCod);
                });
            }
            catch (Exception vEx)
            {
                Log.Error(vEx, "[AuditoriasRepository.tieneClasificacionSN] pRsocialCod = {pRsocialCod} pContactipCod = {pContactipCod} pNombre = {pNombre} pGgclatipCod = {pGgclatipCod} ",
                            new object[] { pRsocialCod, pContactipCod, pNombre, pGgclatipCod });    
            }

            return vTieneClasi == "S";
        }


        /// <summary>
        /// Sends the contact's fields to ACTUALIZAR in the package's positional order, with pOpcion
        /// last. pContacto's properties are read inside the delegate, so any error there also ends
        /// in the catch.
        /// </summary>
        public void actualizarContacto(Spyro.b2b.models.RSOCCONTAC pContacto, string pOpcion, out string pMensajeError)
        {
            pMensajeError = "";
            
            try
            {
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    Spyro.Bd.Cs_b2b_rsoccontac_pkg.ACTUALIZAR(vTransaccion,
                                                              pContacto.RSOCIAL_COD,
                                                              pContacto.CONTACTIP_COD,
                                                              pContacto.NOMBRE,
                                                              pContacto.RSOCDIR_COD,
                                                              pContacto.TELEFONOS,
                                                              pContacto.TELEFAX,
                                                              pContacto.E_MAIL,
                                                              pContacto.COMENTARIO,
                                                              pContacto.TELEFMOVIL,
                                                              pOpcion);
                });
                
            }
            catch (Exception vEx)
            {
                // On failure the exception text is the only error information the caller receives;
                // on success this stays "".
                pMensajeError = vEx.Message;
            
                Log.Error(vEx, "[AuditoriasRepository.obtenerRsocialCliente] pContacto = {@pContacto} pOpcion = {pOpcion} ",
                            new object[] { pContacto, pOpcion });    
            }
        }


        
        /// <summary>
        /// Passes pTipoOperacion, the classification key, code, value and dates, and pOpcion to
        /// ACTUALIZAR, and returns the package's info and error messages through the two out
        /// parameters.
        /// </summary>
        public void actualizarClasificacion(string pTipoOperacion,
                                            string pRsocialCod, 
                                            string pContactipCod, 
                                            string pNombre,
                                            string pTipVC,
                                            string pGgclatipCod, 
                                            string pGgclasifCod, 
                                            string pValor,
                                            DateTime? pFVigencia,
                                            DateTime? pFBaja,   
                                            string pOpcion,
                                            out string pMensajeInfo, 
                                            out string pMensajeError)
        {
            // The package's ref outputs go to locals because C# forbids using this method's out
            // parameters inside an anonymous method. The messages are copied to pMensajeInfo and
            // pMensajeError at the end.
            string vRowId = "";
            string vRefrescarDatosSN = "";
            string vMensajeInfo = "";
            string vMensajeError = "";
            
            try
            {
                UtilidadesBd.Ejecutar(vConexion, delegate(IDbTransaction vTransaccion)
                {
                    // Argument order differs from this method's own: a null fills the position
                    // after pGgclatipCod, and pGgclasifCod and pValor come after the two dates.
                    Spyro.Bd.Rsoccontacla_pkg.ACTUALIZAR(vTransaccion,
                                                         pTipoOperacion, 
                                                         pRsocialCod,
                                                         pContactipCod,
                                                         pNombre,
                                                         pTipVC,
                                                         pGgclatipCod,
                                                         null,
                                                         pFVigencia,
                                                         pFBaja,
                                                         pGgclasifCod,
                                                         pValor,
                                                         pOpcion,
                                                         ref vRowId,
                                                         ref vMensajeInfo,
                                                         ref vMensajeError,
                                                         ref vRefrescarDatosSN);
                });
            }
            catch (Exception vEx)
            {
                // On failure the exception text becomes the error message, and pMensajeInfo gets
                // whatever vMensajeInfo held, normally "".
                vMensajeError = vEx.Message;
            
                Log.Error(vEx, "[AuditoriasRepository.actualizarClasificacion] " + 
                            "pTipoOperacion = {pTipoOperacion}, " +
                            "pRsocialCod = {pRsocialCod}, " +
                            "pContactipCod = {pContactipCod}, " +
                            "pNombre = {pNombre}, " +
                            "pTipVC = {pTipVC}, " +
                            "pGgclatipCod = {pGgclatipCod}, " +
                            "pFVigencia = {pFVigencia}, " +
                            "pFBaja = {pFBaja}, " +
                            "pGgclasifCod = {pGgclasifCod}, " +
                            "pValor = {pValor}, " +
                            "pOpcion = {pOpcion}", 
                            new object[] { pTipoOperacion, 
                                           pRsocialCod, 
                                           pContactipCod, 
                                           pNombre,
                                           pTipVC,
                                           pGgclatipCod,
                                           pFVigencia,
                                           pFBaja,
                                           pGgclasifCod,
                                           pValor,
                                           pOpcion});    
            }

            // Both out parameters are assigned on every path, as C# requires. On success they
            // carry the package's own messages.
            pMensajeInfo = vMensajeInfo;
            pMensajeError = vMensajeError;
        }
    }
}
