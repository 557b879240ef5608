/*
 * Wraps a Metodo so that, once it is generated on a type, the type also declares it as the
 * implementation of a given MethodInfo. The signature data comes from the wrapped method.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using BRARETEC.B2B.Models.Bd.Expresiones;
using BRARETEC.B2B.Models.Bd.Sentencias;

namespace BRARETEC.B2B.Models.Bd
{
    class MetodoSobrecargado: IMetodo
    {
        MethodInfo methodInfo;
        IMetodo metodo;

        public Type Resultado
        {
            get { return metodo.Resultado; }
        }

        public DefinicionParametroMetodo[] Parametros
        {
            get { return metodo.Parametros; }
        }

        public MetodoSobrecargado(MethodInfo p_info, Metodo p_metodo)
        {
            methodInfo = p_info;
            metodo = p_metodo;
        }

        public MethodBuilder Generar( TypeBuilder p_tipo )
        {
            MethodBuilder metodo = this.metodo.Generar( p_tipo );
            // DefineMethodOverride needs the MethodBuilder, so it can only run after generation.
            p_tipo.DefineMethodOverride( metodo, methodInfo );
            return metodo;
        }
    }
}
