using System.Linq;
using System.Reflection;

namespace BRARETEC.B2B.Models.Bd
{
    // Clase de utilidades para acceder a los atributos de un miembro.
    internal class FachadaICustomAttributeProvider : IDecorable
    {
        private ICustomAttributeProvider atributos;

        public FachadaICustomAttributeProvider(ICustomAttributeProvider p_atributos)
        {
            this.atributos = p_atributos;
        }

        /// <summary>
        /// Returns null for a reference T when the member has none; more than one match throws
        /// InvalidOperationException. Inherited attributes are ignored.
        /// </summary>
        public T ObtenerAtributo<T>()
        {
            // Se supone que habrá como mucho un solo atributo.
            object atributo = this.atributos.GetCustomAttributes(typeof(T), false).SingleOrDefault();
            return (T)atributo;
        }
    }
}
