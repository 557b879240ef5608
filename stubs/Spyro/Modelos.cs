// Stand-in for the maker's Spyro.b2b.models: the models the BRARETEC code uses, with the members it calls.
using System;
using System.Collections.Generic;

namespace Spyro.b2b.models
{
    /// <summary>Session data of the portal: company group, company and sales/purchases side.</summary>
    public class DatosAplicacion
    {
        public string GRUPO { get; set; }
        public string EMPRESA { get; set; }
        public string TIPO_VC { get; set; }
    }

    /// <summary>Article master row.</summary>
    public class GAART
    {
        public string COD { get; set; }
        public string DESCRIP { get; set; }
    }

    /// <summary>Stock of an article in a warehouse.</summary>
    public class GAALM
    {
        public string GAALMNOM_COD { get; set; }
        public string GAART_COD { get; set; }
        public decimal? STOCK { get; set; }
        public decimal? STOCK_MINIMO { get; set; }
        public decimal? STOCK_REAPROVISIONA { get; set; }
    }

    public class Articulo
    {
        public GAART DatosArticulo { get; set; }
    }

    public class Almacen
    {
        public List<Articulo> Articulos { get; set; }
    }

    /// <summary>Contact of a company.</summary>
    public class RSOCCONTAC
    {
        public string RSOCIAL_COD { get; set; }
        public string CONTACTIP_COD { get; set; }
        public string NOMBRE { get; set; }
        public string RSOCDIR_COD { get; set; }
        public string TELEFONOS { get; set; }
        public string TELEFAX { get; set; }
        public string E_MAIL { get; set; }
        public string COMENTARIO { get; set; }
        public string TELEFMOVIL { get; set; }
    }

    /// <summary>Data of a client to create; the code, rowid and messages come back.</summary>
    public class NuevoCliente
    {
        public string RSOCIAL { get; set; }
        public decimal? GGCLIPR_COD { get; set; }
        public string ROWID { get; set; }
        public string MENSAJE_INFO { get; set; }
        public string MENSAJE_ERROR { get; set; }
    }

    /// <summary>Request to create a client.</summary>
    public class CrearCliente<T>
    {
        public T MODELO { get; set; }
    }

    /// <summary>Equivalence of the portal's roles with the ERP's.</summary>
    public abstract class RolUtil
    {
        public abstract string getRolEquiv(string rol);
    }
}
