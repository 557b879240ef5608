/*
 * Builds a DynamicMethod with the name, return type and parameter types of an existing MethodInfo,
 * emits its body from a statement tree and can turn it into a delegate. Attributes that guide the
 * body's generation are read from that MethodInfo through IDecorable.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Linq;
using BRARETEC.B2B.Models.Bd.Expresiones;
using BRARETEC.B2B.Models.Bd.Sentencias;

namespace BRARETEC.B2B.Models.Bd
{
    class MetodoDinamico: IDecorable
    {
        readonly MethodInfo info;
        readonly Func<This, ISentencia> cuerpo;

        public MetodoDinamico( MethodInfo p_info, Func<This, ISentencia> p_cuerpo )
        {
            info = p_info;
            cuerpo = p_cuerpo;
        }

        public T ObtenerAtributo<T>()
        {
            // SingleOrDefault gives null when the attribute is absent and throws if it appears
            // more than once.
            object atributo = info.GetCustomAttributes( typeof(T), false ).SingleOrDefault();
            return (T)atributo;
        }

        public DynamicMethod Generar()
        {
            Type[] tiposParametros = info.GetParameters().Select( p_info => p_info.ParameterType ).ToArray();
            // The method is associated with the MetodoDinamico type, and false leaves JIT
            // visibility checks on.
            DynamicMethod metodo = new DynamicMethod( info.Name, info.ReturnType, tiposParametros, typeof(MetodoDinamico), false );

            int i = 1;
            foreach (ParameterInfo parametroInfo in info.GetParameters())
            {
                metodo.DefineParameter( i,
                    (parametroInfo.IsIn ? ParameterAttributes.In : ParameterAttributes.None) |
                    (parametroInfo.IsOut ? ParameterAttributes.Out : ParameterAttributes.None),
                    parametroInfo.Name );
                i++;
            }


            ILGenerator codigo = metodo.GetILGenerator();
            // The body receives null instead of a This expression, because there is no type being
            // built here.
            cuerpo( null ).Generar( codigo );

            return metodo;
        }

        public Delegate GenerarDelegado( Type p_tipo )
        {
            // Each call generates a new dynamic method. p_tipo has to be a delegate type that
            // matches the signature.
            return this.Generar().CreateDelegate( p_tipo );
        }
    }
}
