/*
 * Gives the two conversions for a value type T as expressions: a database value into Nullable<T>
 * through a conversion method, and a Nullable<T> back into a database value.
 */
using System.Reflection;
using BRARETEC.B2B.Models.Bd.Expresiones;


namespace BRARETEC.B2B.Models.Bd
{
    static class DescriptorNulable<T>
        where T: struct
    {
        public static IExpresion Convertir( IExpresion p_valorBd, MethodInfo p_metodoConversion )
        {
            return new ValorBdANullable<T>( p_valorBd, p_metodoConversion );
        }

        public static IExpresion ConvertirBd( IDireccionable p_valor )
        {
            return new ValorNullableABd<T>( p_valor );
        }
    }
}
