/*
 * Extends a base warehouse repository so that stock and replenishment listings come back with
 * availability attached to each article. The plain overrides only delegate to the base class. The
 * two-argument overloads first get the base listing, then cast each article to the extended
 * article type. They ask a newly built availability repository about one unit of that article for
 * today's date, in the filter's language and for the given default warehouse, and gather the
 * enriched articles into a new extended warehouse object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Spyro.B2B.ViewModels;
using Spyro.b2b.models;
using Spyro.b2b.models.util;
using Dapper;

namespace BRARETEC.B2B.Models
{
    public class BRARETEC_GAALMRepository: Spyro.b2b.models.GAALMRepository, IAMC_GAALMRepository
    {
      
        /// <summary>
        /// Kept alongside the base copies so the overloads can build availability repositories over
        /// the same connection and application data.
        /// </summary>
        private IDbConnection gConexion = null;
        private DatosAplicacion gDatos = null;

        public BRARETEC_GAALMRepository(IDbConnection v_conexion, DatosAplicacion v_datos): base(v_conexion,v_datos)        
        {
            gConexion = v_conexion;
            gDatos = v_datos;            
        }

        public override long? getTotalListaStock(AFVMStock filtroViewModel)
        {
            return base.getTotalListaStock(filtroViewModel);
        }

        public override Almacen getListaStock(AFVMStock filtroViewModel)
        {
            return base.getListaStock(filtroViewModel);
        }

        /// <summary>
        /// Precondition: the filter must be an AlmacenFiltroViewModel, or the cast inside the loop
        /// throws. An empty article list gives a result with an empty list.
        /// </summary>
        public BRARETEC_Almacen getListaStock(AFVMStock filtroViewModel, string pGaalmnomDef)
        {
            // Availability is queried for one unit of each article.
            int vCantidad = 1;

            // Resolves to the single-argument override above, which returns the base listing.
            Almacen vAlmacen = getListaStock(filtroViewModel);
            List<BRARETEC_Articulo> vArticuloList = new List<BRARETEC_Articulo>();
            IAMC_DisponibilidadRepository vDisponibilidadRepository = new BRARETEC_DisponibilidadRepository(gConexion, gDatos);

            foreach (Articulo vArticulo in vAlmacen.Articulos)
            {
                BRARETEC_Articulo vBraretecArticulo = SpyroUtil.Cast<BRARETEC_Articulo>(vArticulo);
                // Formatting the current time as a short date and parsing it back drops the time
                // of day, so 14:30 becomes midnight of the same day.
                BRARETEC_Disponibilidad vBraretecDisponibilidad = vDisponibilidadRepository.ObtenerDisponibilidad(gDatos, vBraretecArticulo.DatosArticulo.COD, vCantidad, DateTime.Parse(DateTime.Now.ToShortDateString()), ((AlmacenFiltroViewModel)filtroViewModel).codigoIdioma, pGaalmnomDef);
                vBraretecArticulo.Disponible = vBraretecDisponibilidad;
                vArticuloList.Add(vBraretecArticulo);
            }

         
            // Only the enriched articles are copied into the new object; nothing else from the
            // base listing is carried over.
            BRARETEC_Almacen miAlmacen = new BRARETEC_Almacen();
            miAlmacen.BRARETEC_Articulos = vArticuloList;

            return miAlmacen;
        }

        public override long? getTotalListaReaprovisiona(AFVMRoturaStock filtroViewModel)
        {
            return base.getTotalListaReaprovisiona(filtroViewModel);
        }

        public override Almacen getListaReaprovisiona(AFVMRoturaStock filtroViewModel)
        {
            return base.getListaReaprovisiona(filtroViewModel);
        }

        /// <summary>
        /// Same enrichment as the stock overload, applied to the replenishment listing; the filter
        /// must likewise be an AlmacenFiltroViewModel.
        /// </summary>
        public BRARETEC_Almacen getListaReaprovisiona(AFVMRoturaStock filtroViewModel, string pGaalmnomDef)
        {
            int vCantidad = 1;
            
            Almacen vAlmacen = getListaReaprovisiona(filtroViewModel);
            List<BRARETEC_Articulo> vArticuloList = new List<BRARETEC_Articulo>();
            IAMC_DisponibilidadRepository vDisponibilidadRepository = new BRARETEC_DisponibilidadRepository(gConexion, gDatos);

            foreach (Articulo vArticulo in vAlmacen.Articulos)
            {
                BRARETEC_Articulo vBraretecArticulo = SpyroUtil.Cast<BRARETEC_Articulo>(vArticulo);

                BRARETEC_Disponibilidad vBraretecDisponibilidad = vDisponibilidadRepository.ObtenerDisponibilidad(gDatos, vBraretecArticulo.DatosArticulo.COD, vCantidad, DateTime.Parse(DateTime.Now.ToShortDateString()), ((AlmacenFiltroViewModel)filtroViewModel).codigoIdioma, pGaalmnomDef);
                vBraretecArticulo.Disponible = vBraretecDisponibilidad;
                vArticuloList.Add(vBraretecArticulo);
            }

 
            BRARETEC_Almacen miAlmacen = new BRARETEC_Almacen();
            miAlmacen.BRARETEC_Articulos = vArticuloList;

            return miAlmacen;
        }

        /// <summary>
        /// Passes the minimum and replenishment stock values through to the base class unchanged,
        /// nulls included.
        /// </summary>
        public override void ActualizarDatosReaprovision(string p_gaalmnom_cod, string p_gaart_cod, decimal? p_stock_minimo, decimal? p_stock_reaprovisiona)
        {
            base.ActualizarDatosReaprovision(p_gaalmnom_cod, p_gaart_cod, p_stock_minimo, p_stock_reaprovisiona);            
        }

        public override GAALM ObtenerDatosAlmacenArticulo(string p_gaalmnom_cod, string p_gaart_cod, int? p_n_decim)
        {
            return base.ObtenerDatosAlmacenArticulo(p_gaalmnom_cod, p_gaart_cod, p_n_decim);
        }
    }
}
