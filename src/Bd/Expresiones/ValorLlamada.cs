/*
 * Emits a method call. The receptor is pushed if there is one, then each argument, boxing value
 * types whose matching parameter is a reference type, and finally call or callvirt. Tipo is the
 * method's return type, so a void method leaves nothing on the stack.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa la llamada a un método, de instancia si hay receptor o estático si no.
    /// </summary>
    class ValorLlamada : IExpresion
    {
        private IExpresion receptor;
        private IExpresion[] parametros;
        private MethodInfo metodo;

        public Type Tipo { get { return metodo.ReturnType; } }

        public ValorLlamada(IExpresion p_receptor, IExpresion[] p_parametros, MethodInfo p_metodo)
        {
            this.receptor = p_receptor;
            // A null argument array becomes an empty one, so Obtener can always loop over it.
            this.parametros = p_parametros ?? new IExpresion[0];
            this.metodo = p_metodo;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            if (receptor != null)
                receptor.Obtener(p_codigo);

            // The definitions are read with the same index as parametros, so there must be at
            // least as many declared parameters as argument expressions.
            ParameterInfo[] definiciones = metodo.GetParameters();
            for (int i = 0; i < parametros.Length; i++)
            {
                parametros[i].Obtener(p_codigo);
                // For example, an int argument passed to an object parameter is boxed here, while
                // an int passed to an int parameter is left as it is.
                if (parametros[i].Tipo.IsValueType && !definiciones[i].ParameterType.IsValueType)
                    p_codigo.Emit(OpCodes.Box, parametros[i].Tipo);
            }

            // Virtual methods, including interface methods, use Callvirt; static and non-virtual
            // methods use Call.
            p_codigo.Emit(metodo.IsVirtual ? OpCodes.Callvirt : OpCodes.Call, metodo);
        }
    }
}
