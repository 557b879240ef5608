// Stand-in for the maker's Spyro.b2b.models repositories: they read the stand-in database through Dapper.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Spyro.B2B.ViewModels;
using Spyro.Bd;

namespace Spyro.b2b.models
{
    public interface IGAARTRepository
    {
        GAART getArticulo(string p_gaart_cod, string p_idiomas_cod);
    }

    public class GAARTRepository : IGAARTRepository
    {
        private readonly IDbConnection conexion;

        public GAARTRepository(IDbConnection p_conexion, DatosAplicacion p_datos)
        {
            conexion = p_conexion;
        }

        /// <summary>The article, its description in the language asked for when there is one.</summary>
        public GAART getArticulo(string p_gaart_cod, string p_idiomas_cod)
        {
            return conexion.Query<GAART>(
                "SELECT a.cod AS COD, COALESCE(t.descrip, a.descrip) AS DESCRIP FROM gaart a " +
                "LEFT JOIN gaart_idioma t ON t.gaart_cod = a.cod AND t.idiomas_cod = ?idioma? WHERE a.cod = ?cod?",
                new { idioma = p_idiomas_cod, cod = p_gaart_cod }).SingleOrDefault();
        }
    }

    public interface IGAALMRepository
    {
        long? getTotalListaStock(AFVMStock filtroViewModel);
        Almacen getListaStock(AFVMStock filtroViewModel);
        long? getTotalListaReaprovisiona(AFVMRoturaStock filtroViewModel);
        Almacen getListaReaprovisiona(AFVMRoturaStock filtroViewModel);
        void ActualizarDatosReaprovision(string p_gaalmnom_cod, string p_gaart_cod, decimal? p_stock_minimo, decimal? p_stock_reaprovisiona);
        GAALM ObtenerDatosAlmacenArticulo(string p_gaalmnom_cod, string p_gaart_cod, int? p_n_decim);
    }

    public class GAALMRepository : IGAALMRepository
    {
        private const string Stock = "WHERE g.stock > 0";
        private const string Rotura = "WHERE g.stock < g.stock_minimo";

        private readonly IDbConnection conexion;

        public GAALMRepository(IDbConnection p_conexion, DatosAplicacion p_datos)
        {
            conexion = p_conexion;
        }

        public virtual long? getTotalListaStock(AFVMStock filtroViewModel)
        {
            return Total(Stock);
        }

        public virtual Almacen getListaStock(AFVMStock filtroViewModel)
        {
            return Lista(Stock, filtroViewModel);
        }

        public virtual long? getTotalListaReaprovisiona(AFVMRoturaStock filtroViewModel)
        {
            return Total(Rotura);
        }

        public virtual Almacen getListaReaprovisiona(AFVMRoturaStock filtroViewModel)
        {
            return Lista(Rotura, filtroViewModel);
        }

        public virtual void ActualizarDatosReaprovision(string p_gaalmnom_cod, string p_gaart_cod, decimal? p_stock_minimo, decimal? p_stock_reaprovisiona)
        {
            conexion.Execute("UPDATE gaalm SET stock_minimo = ?minimo?, stock_reaprovisiona = ?reaprovisiona? WHERE gaalmnom_cod = ?almacen? AND gaart_cod = ?articulo?",
                new { minimo = p_stock_minimo, reaprovisiona = p_stock_reaprovisiona, almacen = p_gaalmnom_cod, articulo = p_gaart_cod });
        }

        public virtual GAALM ObtenerDatosAlmacenArticulo(string p_gaalmnom_cod, string p_gaart_cod, int? p_n_decim)
        {
            return conexion.Query<GAALM>(
                "SELECT gaalmnom_cod AS GAALMNOM_COD, gaart_cod AS GAART_COD, round(stock, d) AS STOCK, " +
                "round(stock_minimo, d) AS STOCK_MINIMO, round(stock_reaprovisiona, d) AS STOCK_REAPROVISIONA " +
                "FROM gaalm, (SELECT CAST(?decimales? AS integer) AS d) p WHERE gaalmnom_cod = ?almacen? AND gaart_cod = ?articulo?",
                new { decimales = p_n_decim ?? 0, almacen = p_gaalmnom_cod, articulo = p_gaart_cod }).SingleOrDefault();
        }

        private long? Total(string p_condicion)
        {
            return conexion.ExecuteScalar<long?>("SELECT count(*) FROM gaalm g " + p_condicion);
        }

        private Almacen Lista(string p_condicion, AlmacenFiltroViewModel p_filtro)
        {
            var repositorioArticulos = new GAARTRepository(conexion, null);
            var codigos = conexion.Query<string>("SELECT DISTINCT g.gaart_cod FROM gaalm g " + p_condicion + " ORDER BY 1");
            return new Almacen
            {
                Articulos = codigos.Select(p_cod => new Articulo { DatosArticulo = repositorioArticulos.getArticulo(p_cod, p_filtro.codigoIdioma) }).ToList()
            };
        }
    }
}

namespace Spyro.b2b.models.repositorio
{
    public class NuevoClienteRepository
    {
        private static readonly string[] salidas = { "GGCLIPR_COD", "ROWID", "MENSAJE_INFO", "MENSAJE_ERROR" };

        /// <summary>One parameter P_&lt;property&gt; for each datum of the client to create (the outgoing ones are left to the caller).</summary>
        public virtual IParam[] GetParams(NuevoCliente pCliente)
        {
            return typeof(NuevoCliente).GetProperties()
                .Where(p_propiedad => !salidas.Contains(p_propiedad.Name))
                .Select(p_propiedad => p_propiedad.PropertyType == typeof(string)
                    ? (IParam)new ParamCar("P_" + p_propiedad.Name, (string)p_propiedad.GetValue(pCliente))
                    : new ParamNum("P_" + p_propiedad.Name, (decimal?)p_propiedad.GetValue(pCliente)))
                .ToArray();
        }
    }
}

namespace Spyro.b2b.models.util
{
    public static class SpyroUtil
    {
        /// <summary>A new T with the values of the properties it shares with the given object.</summary>
        public static T Cast<T>(object p_origen) where T : new()
        {
            var destino = new T();
            foreach (var propiedad in p_origen.GetType().GetProperties().Where(p_propiedad => p_propiedad.CanRead))
            {
                var propiedadDestino = typeof(T).GetProperty(propiedad.Name);
                if (propiedadDestino != null && propiedadDestino.CanWrite)
                    propiedadDestino.SetValue(destino, propiedad.GetValue(p_origen));
            }
            return destino;
        }
    }
}
