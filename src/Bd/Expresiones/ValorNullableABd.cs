/*
 * Turns a T? into the object that a database parameter expects: DBNull.Value when there is no
 * value, otherwise T boxed. Nullable's HasValue and Value are instance members of a struct, so
 * they are called on the value's address, which is why the input must be IDireccionable.
 */
using System;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa un Nullable como valor de la base de datos: sin valor es DBNull.
    /// </summary>
    class ValorNullableABd<T> : IExpresion
        where T : struct
    {
        private IDireccionable valor;

        public Type Tipo { get { return typeof(object); } }

        public ValorNullableABd(IDireccionable p_valor)
        {
            this.valor = p_valor;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            Label conValor = p_codigo.DefineLabel();
            Label fin = p_codigo.DefineLabel();
            // The call consumes the address, so the address is loaded again on the branch that
            // reads Value.
            valor.ObtenerDireccion(p_codigo);
            p_codigo.Emit(OpCodes.Call, typeof(T?).GetProperty("HasValue").GetGetMethod());
            p_codigo.Emit(OpCodes.Brtrue, conValor);
            p_codigo.Emit(OpCodes.Ldsfld, typeof(DBNull).GetField("Value"));
            p_codigo.Emit(OpCodes.Br, fin);
            p_codigo.MarkLabel(conValor);
            valor.ObtenerDireccion(p_codigo);
            p_codigo.Emit(OpCodes.Call, typeof(T?).GetProperty("Value").GetGetMethod());
            // T is boxed rather than T?, so a Nullable holding 5 gives a boxed int 5.
            p_codigo.Emit(OpCodes.Box, typeof(T));
            p_codigo.MarkLabel(fin);
        }
    }
}
