/*
 * Extends the base NuevoCliente with one extra string property, PARTICULAR_SN.
 */
using Spyro.b2b.models;
using System.ComponentModel.DataAnnotations;

namespace BRARETEC.B2B.Models
{
    public class NuevoCliente:Spyro.b2b.models.NuevoCliente
    {
        public string PARTICULAR_SN { get; set; }
    }
}
