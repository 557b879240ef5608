// Stand-in for the maker's Spyro.B2B.ViewModels: the warehouse filters the portal hands to the repositories.
namespace Spyro.B2B.ViewModels
{
    public class AlmacenFiltroViewModel
    {
        public string codigoIdioma { get; set; }
    }

    /// <summary>Filter of the stock list.</summary>
    public class AFVMStock : AlmacenFiltroViewModel
    {
    }

    /// <summary>Filter of the list of articles under their minimum stock.</summary>
    public class AFVMRoturaStock : AlmacenFiltroViewModel
    {
    }
}
