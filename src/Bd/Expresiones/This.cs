using System;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa el valor this de un clase.
    /// </summary>
    class This : IExpresion, IDireccionable
    {
        /// <summary>
        /// Tipo resultado de la expresión.
        /// </summary>
        public Type Tipo { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="p_tipo">Tipo del this.</param>
        public This(Type p_tipo)
        {
            this.Tipo = p_tipo;
        }

        /// <summary>
        /// Genera el código necesario para obtener el valor.
        /// </summary>
        /// <param name="p_codigo">Generador IL.</param>
        public void Obtener(ILGenerator p_codigo)
        {
            // Argument 0 is this only in an instance method; in a static method it would be the
            // first parameter.
            p_codigo.Emit(OpCodes.Ldarg_0);
        }

        /// <summary>
        /// Genera el código necesario para obtener la dirección del valor.
        /// </summary>
        /// <param name="p_codigo">Generador IL.</param>
        public void ObtenerDireccion(ILGenerator p_codigo)
        {
            // The same instruction works here because a reference-type this already serves as the
            // address, and for a value type argument 0 holds a managed pointer.
            p_codigo.Emit(OpCodes.Ldarg_0);
        }
    }
}
