/*
 * Repository contract that extends IGAALMRepository with two stock queries, each taking a
 * view-model filter plus a pGaalmnomDef string.
 */
using Spyro.B2B.ViewModels;
using Spyro.b2b.models;

namespace BRARETEC.B2B.Models
{
    public interface IAMC_GAALMRepository : IGAALMRepository
    {
        BRARETEC_Almacen getListaStock(AFVMStock filtroViewModel, string pGaalmnomDef);
        BRARETEC_Almacen getListaReaprovisiona(AFVMRoturaStock filtroViewModel, string pGaalmnomDef);

    }
}
