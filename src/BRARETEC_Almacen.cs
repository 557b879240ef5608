/*
 * Extends the base Almacen with a list of BRARETEC_Articulo items.
 */
using System.Collections.Generic;

namespace BRARETEC.B2B.Models
{
    public class BRARETEC_Almacen:Spyro.b2b.models.Almacen
    {
        public List<BRARETEC_Articulo> BRARETEC_Articulos { get; set; }
    }
}
