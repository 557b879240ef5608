/*
 * Creates a client within the caller's transaction, passing the request by reference.
 */
using Spyro.b2b.models;
using System.Data;

namespace BRARETEC.B2B.Models.Interface
{
    public interface INuevoClienteRepository
    {
        void CrearCliente(IDbTransaction pTransaccion, ref CrearCliente<NuevoCliente> pCliente);

    }
}
