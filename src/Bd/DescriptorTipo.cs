using BRARETEC.B2B.Models.Bd.Expresiones;
using BRARETEC.B2B.Models.Bd.Sentencias;
using System.Reflection;

namespace BRARETEC.B2B.Models.Bd
{
    /// <summary>
    /// Descriptores de tipos para mapear tipos asociados a la base de datos.
    /// </summary>
    internal static class DescriptorTipo
    {
        /// <summary>
        /// Inicialización del parámetro de la base de datos.
        /// </summary>
        /// <param name="p_parametroBd">Expresión para acceder al parámetro de la base de datos.</param>
        /// <param name="p_atributos">Información de atributos del miembro asociado.</param>
        public static ISentencia InicializacionParametroBd(this IDescriptorTipo p_descriptor, Variable p_parametroBd, ICustomAttributeProvider p_atributos)
        {
            // Wraps the raw reflection attributes in FachadaICustomAttributeProvider and delegates
            // to the descriptor's own overload.
            return p_descriptor.InicializacionParametroBd(p_parametroBd, new FachadaICustomAttributeProvider(p_atributos));
        }
    }
}
