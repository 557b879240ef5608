/*
 * Holds the result of one availability query: the GAART record, the requested quantity and date,
 * and the quantity and date the calculation reported.
 */
using System;
using Spyro.b2b.models;
using System.ComponentModel.DataAnnotations;

namespace BRARETEC.B2B.Models
{
    public class BRARETEC_Disponibilidad
    {
        [Required]
        public GAART Gaart { get; set; }

        [Required]
        public decimal? CantidadPedida { get; set; }
        [Required]
        public DateTime? FechaPedida { get; set; }

        public decimal? CantidadDisponible { get; set; }
        public DateTime? FechaDisponible { get; set; }

        /// <summary>
        /// The repository sets this to true when the calculation returned no info message.
        /// </summary>
        public Boolean HayDisponible { get; set; }
        public Boolean HayConsulta { get; set; }
    }
}
