/*
 * Gets or sets a property by delegating to ValorLlamada on its getter or setter, which supplies
 * receiver handling and argument boxing. A null instance makes the access static.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa una propiedad de una instancia, o estática si no hay instancia.
    /// </summary>
    class ValorPropiedad : IExpresion, IAsignable
    {
        private IExpresion instancia;
        private PropertyInfo propiedad;

        public Type Tipo { get { return propiedad.PropertyType; } }

        public ValorPropiedad(IExpresion p_instancia, PropertyInfo p_propiedad)
        {
            this.instancia = p_instancia;
            this.propiedad = p_propiedad;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            // GetGetMethod returns only a public getter and null otherwise.
            new ValorLlamada(instancia, new IExpresion[0], propiedad.GetGetMethod()).Obtener(p_codigo);
        }

        public void Establecer(IExpresion p_valor, ILGenerator p_codigo)
        {
            // The setter returns void, so Establecer leaves nothing on the stack; a value-type
            // value is boxed only if the setter's parameter is a reference type.
            new ValorLlamada(instancia, new[] { p_valor }, propiedad.GetSetMethod()).Obtener(p_codigo);
        }
    }
}
