using System;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa la excepción capturada en un bloque catch.
    /// </summary>
    class Excepcion : IExpresion
    {
        private LocalBuilder builder;

        public Type Tipo { get; private set; }

        public Excepcion(Type p_tipo)
        {
            this.Tipo = p_tipo;
        }

        /// <summary>
        /// Guarda la excepción que el bloque catch deja en la pila.
        /// </summary>
        public void Inicializar(ILGenerator p_codigo)
        {
            // Must be emitted first in the catch block, while the caught exception is still on the
            // stack. Obtener loads the local declared here.
            builder = p_codigo.DeclareLocal(Tipo);
            p_codigo.Emit(OpCodes.Stloc, builder);
        }

        public void Obtener(ILGenerator p_codigo)
        {
            p_codigo.Emit(OpCodes.Ldloc, builder);
        }
    }
}
