/*
 * Extends the base Articulo with one availability result per item.
 */
using Spyro.b2b.models;
using System.ComponentModel.DataAnnotations;

namespace BRARETEC.B2B.Models
{
    public class BRARETEC_Articulo:Articulo
    {
        public BRARETEC_Disponibilidad Disponible  { get; set; }

    }
}
