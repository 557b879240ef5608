/*
 * Turns a database value, left on the stack as object, into a string: DBNull becomes null, and
 * anything else goes through Convert.ToString(object). For example, a boxed 42 gives "42".
 */
using System;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa un valor de la base de datos como string: DBNull es null.
    /// </summary>
    class ValorBdAString : IExpresion
    {
        private IExpresion valor;

        public Type Tipo { get { return typeof(string); } }

        public ValorBdAString(IExpresion p_valor)
        {
            this.valor = p_valor;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            Label noEsNulo = p_codigo.DefineLabel();
            Label fin = p_codigo.DefineLabel();
            valor.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Dup);
            p_codigo.Emit(OpCodes.Isinst, typeof(DBNull));
            // Isinst gives null for anything that is not DBNull, including a null reference, so a
            // null reference takes this branch and Convert.ToString gives it String.Empty rather
            // than null.
            p_codigo.Emit(OpCodes.Brfalse, noEsNulo);
            p_codigo.Emit(OpCodes.Pop);
            p_codigo.Emit(OpCodes.Ldnull);
            p_codigo.Emit(OpCodes.Br, fin);
            p_codigo.MarkLabel(noEsNulo);
            p_codigo.Emit(OpCodes.Call, typeof(Convert).GetMethod("ToString", new[] { typeof(object) }));
            p_codigo.MarkLabel(fin);
        }
    }
}
