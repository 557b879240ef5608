/*
 * Emits IL that turns the database value already on the stack into a Nullable<T>. DBNull.Value
 * gives an empty nullable. Any other value is passed to the conversion method and wrapped.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using BRARETEC.B2B.Models.Bd.Expresiones;


namespace BRARETEC.B2B.Models.Bd.Sentencias
{
    class ConvertirValorBd<T>: ISentencia
        where T: struct
    {
        IExpresion valor;
        MethodInfo metodo;

        public ConvertirValorBd( IExpresion p_valor, MethodInfo p_metodo )
        {
            valor = p_valor;
            metodo = p_metodo;
        }

        public void Generar( ILGenerator p_codigo )
        {
            Label etqValorNoEsNulo = p_codigo.DefineLabel();
            Label etqFinalSi = p_codigo.DefineLabel();

            // The value is duplicated so that Ceq uses up one copy while the other stays for
            // either branch.
            p_codigo.Emit( OpCodes.Dup );
            p_codigo.Emit( OpCodes.Ldsfld, typeof(DBNull).GetField( "Value" ) );
            p_codigo.Emit( OpCodes.Ceq );
            p_codigo.Emit( OpCodes.Brfalse_S, etqValorNoEsNulo );
            // On the null path, the remaining copy is dropped.
            p_codigo.Emit( OpCodes.Pop );

            // Initobj on the local's address gives a Nullable<T> with HasValue false, which is
            // then loaded as the result.
            LocalBuilder variableT = p_codigo.DeclareLocal( typeof(Nullable<T>) );

            p_codigo.Emit( OpCodes.Ldloca, variableT );
            p_codigo.Emit( OpCodes.Initobj, typeof(Nullable<T>) );
            p_codigo.Emit( OpCodes.Ldloc, variableT );

            p_codigo.Emit( OpCodes.Br_S, etqFinalSi );
            p_codigo.MarkLabel( etqValorNoEsNulo );


            // The conversion method takes the object left on the stack and returns a T, which the
            // Nullable<T>(T) constructor wraps.
            p_codigo.Emit( OpCodes.Call, metodo );
            p_codigo.Emit( OpCodes.Newobj, typeof(Nullable<T>).GetConstructor( new Type[] {typeof(T)} ) );
            p_codigo.MarkLabel( etqFinalSi );
        }
    }
}
