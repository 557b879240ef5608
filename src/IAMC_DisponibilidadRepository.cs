using Spyro.b2b.models;
using System;
namespace BRARETEC.B2B.Models
{
    /// <summary>
    /// Interfaz del repositorio de Disponibilidad
    /// </summary>
    public interface IAMC_DisponibilidadRepository
    {
        /// <summary>
        /// Obtiene la Disponibilidad de un articulo
        /// </summary>
        /// <param name="gDatos">Datos (Usuario, idioma, etc) de la aplicación</param>
        /// <param name="pGaartCod">Código del artículo</param>
        /// <param name="pCantidadPedida">Cantidad pedida por el cliente</param>
        /// <param name="pFechaPedida">Fecha de disponibilidad requerida por el cliente</param>
        /// <param name="pIdioma">Idioma del cliente</param>
        /// <param name="pGaalmnomDef">Nombre del almacén por defecto</param>
        /// <returns>Disponibilidad del artículo con la información correspondiente</returns>
        BRARETEC_Disponibilidad ObtenerDisponibilidad(DatosAplicacion gDatos, string pGaartCod, decimal? pCantidadPedida, DateTime? pFechaPedida, string pIdioma, string pGaalmnomDef);

    }
}
