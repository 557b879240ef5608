/*
 * Turns a database value, left on the stack as object, into T?. A DBNull value gives an empty
 * nullable, built by zeroing a fresh local. Any other value is passed to the conversion method,
 * and its T result is wrapped with Nullable's constructor. Both branches leave exactly one T? on
 * the stack.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa un valor de la base de datos como Nullable: DBNull no tiene valor.
    /// </summary>
    class ValorBdANullable<T> : IExpresion
        where T : struct
    {
        private IExpresion valor;
        /// <summary>
        /// It is called with the object on the stack, so it is expected to be static, take one
        /// argument and return T for the Nullable&lt;T&gt;(T) constructor.
        /// </summary>
        private MethodInfo metodoConversion;

        public Type Tipo { get { return typeof(T?); } }

        public ValorBdANullable(IExpresion p_valor, MethodInfo p_metodoConversion)
        {
            this.valor = p_valor;
            this.metodoConversion = p_metodoConversion;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            Label noEsNulo = p_codigo.DefineLabel();
            Label fin = p_codigo.DefineLabel();
            valor.Obtener(p_codigo);
            // Duplicated so that the DBNull test consumes the copy and the original stays on the
            // stack for either branch.
            p_codigo.Emit(OpCodes.Dup);
            p_codigo.Emit(OpCodes.Isinst, typeof(DBNull));
            p_codigo.Emit(OpCodes.Brfalse, noEsNulo);
            p_codigo.Emit(OpCodes.Pop);
            // A new local is declared on each Obtener, and Initobj zeroes it, which makes HasValue
            // false.
            LocalBuilder sinValor = p_codigo.DeclareLocal(typeof(T?));
            p_codigo.Emit(OpCodes.Ldloca, sinValor);
            p_codigo.Emit(OpCodes.Initobj, typeof(T?));
            p_codigo.Emit(OpCodes.Ldloc, sinValor);
            p_codigo.Emit(OpCodes.Br, fin);
            p_codigo.MarkLabel(noEsNulo);
            p_codigo.Emit(OpCodes.Call, metodoConversion);
            p_codigo.Emit(OpCodes.Newobj, typeof(T?).GetConstructor(new[] { typeof(T) }));
            p_codigo.MarkLabel(fin);
        }
    }
}
