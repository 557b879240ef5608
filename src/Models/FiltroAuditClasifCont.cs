/*
 * Holds the filter for the contact-classification audit as plain settable properties, with no
 * logic or validation. AuditoriasRepository copies its values positionally into package calls. The
 * listing call gets the search fields plus paginaInicio, paginaFinal and orderBy. The count and
 * latest-validity-date calls get the same search fields without those three. Nullable numbers and
 * dates stay null when not set, and those nulls reach the database calls unchanged.
 */
using System;

namespace BRARETEC.B2B.Models.Models
{
    public class FiltroAuditClasifCont
    {
        public string empgrupoCod
        {
            get;
            set;
        }        

        public string empCod
        {
            get;
            set;
        }        

        public string tipVC
        {
            get;
            set;
        }        

        public bool esCliente
        {
            get;
            set;
        }        
       
        public int? numeroPagina
        {
            get;
            set;
        }        

        public int? numeroRegistros
        {
            get;
            set;
        }    

        /// <summary>
        /// Passed with paginaFinal to the listing call as the bounds of one page. The count call
        /// does not receive them, so its total covers the whole filter.
        /// </summary>
        public int? paginaInicio
        {
            get;
            set;
        }        

        public int? paginaFinal
        {
            get;
            set;
        }  

        public string filtroCliente
        {
            get;
            set;
        }       

        public int? codAgente
        {
            get;
            set;
        }        

        public int? codCliente
        {
            get;
            set;
        }        
        
        public string nombreCliente
        {
            get;
            set;
        }        

        public string monedaCliente
        {
            get;
            set;
        }        
        
        public decimal? factMayorA
        {
            get;
            set;
        }       
        

        public DateTime? fechaVigHasta
        {
            get;
            set;
        }        
       
        public DateTime? fechaVigDesde
        {
            get;
            set;
        }       

        public string concepto
        {
            get;
            set;
        }      
       
        public string conceptoDescrip
        {
            get;
            set;
        }        

        public string idioma
        {
            get;
            set;
        }      
       
        public string opcion
        {
            get;
            set;
        }             
       
        public string orderBy
        {
            get;
            set;
        }         
    }
}
