using System;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa un valor como object (boxing de los tipos valor).
    /// </summary>
    class ValorBoxing : IExpresion
    {
        private IExpresion valor;

        public Type Tipo { get { return typeof(object); } }

        public ValorBoxing(IExpresion p_valor)
        {
            this.valor = p_valor;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            valor.Obtener(p_codigo);
            // Value types are boxed so the result is always an object reference.
            if (valor.Tipo.IsValueType)
                p_codigo.Emit(OpCodes.Box, valor.Tipo);
        }
    }
}
