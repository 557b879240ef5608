/*
 * Looks up a nullable margin value for an optional client code.
 */
namespace BRARETEC.B2B.Models.Interface
{
    public interface ITarifasRepository
    {
        decimal? ObtenerMargenCuc(int? pGgcliprCod);
    }
}
