/*
 * Pushes every constructor argument in order and then emits newobj, which leaves the new object on
 * the stack. Tipo is taken as given and is not checked against the constructor.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa la creación de una instancia con el constructor indicado.
    /// </summary>
    class ValorInstancia : IExpresion
    {
        private ConstructorInfo constructor;
        private IExpresion[] parametros;

        public Type Tipo { get; private set; }

        public ValorInstancia(Type p_tipo, ConstructorInfo p_constructor, IExpresion[] p_parametros)
        {
            this.Tipo = p_tipo;
            this.constructor = p_constructor;
            this.parametros = p_parametros;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            // The arguments are emitted left to right to match the constructor's parameter order;
            // unlike ValorLlamada, value types are never boxed here.
            foreach (IExpresion parametro in parametros)
                parametro.Obtener(p_codigo);

            p_codigo.Emit(OpCodes.Newobj, constructor);
        }
    }
}
