using System;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa una variable local.
    /// </summary>
    class Variable : IExpresion, IAsignable
    {
        private LocalBuilder builder;

        /// <summary>
        /// Tipo resultado de la expresión.
        /// </summary>
        public Type Tipo { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="p_tipo">Tipo de la variable.</param>
        public Variable(Type p_tipo)
        {
            this.Tipo = p_tipo;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="p_builder">Local</param>
        public Variable(LocalBuilder p_builder)
        {
            this.builder = p_builder;
            this.Tipo = p_builder.LocalType;
        }

        /// <summary>
        /// Genera el código necesario para obtener el valor.
        /// </summary>
        /// <param name="p_codigo">Generador IL.</param>
        public void Obtener(ILGenerator p_codigo)
        {
            // A variable built from a type alone has no local until its first Establecer, so
            // reading it before any assignment is rejected.
            if (builder == null)
                throw new InvalidOperationException();

            p_codigo.Emit(OpCodes.Ldloc, builder);
        }

        /// <summary>
        /// Genera el código necesario para establecer el valor de la
        /// variable.
        /// </summary>
        /// <param name="p_valor">Valor a asignar.</param>
        /// <param name="p_codigo">Generador IL.</param>
        public void Establecer(IExpresion p_valor, ILGenerator p_codigo)
        {
            // The local is declared on the first assignment, with the generator passed at that
            // time; later reads and writes must use the same ILGenerator.
            if (builder == null)
                builder = p_codigo.DeclareLocal(Tipo);

            // The value is pushed first because stloc pops it from the stack.
            p_valor.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Stloc, builder);
        }
    }
}
