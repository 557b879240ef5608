/*
 * A statement that calls a method for its side effect. It finds the method on the given type by
 * name and by the static types of the argument expressions, emits the call, and pops any return
 * value so the stack stays balanced.
 */
using System;
using System.Linq;
using System.Reflection.Emit;
using BRARETEC.B2B.Models.Bd.Expresiones;

namespace BRARETEC.B2B.Models.Bd.Sentencias
{
    class Llamada: ISentencia
    {
        IExpresion receptor;
        string nombre;
        Type tipo;
        IExpresion[] parametros;

        public Llamada( IExpresion p_receptor, string p_nombre, Type p_tipo, IExpresion[] p_parametros )
        {
            receptor = p_receptor;
            nombre = p_nombre;
            tipo = p_tipo;
            parametros = p_parametros;
        }

        public void Generar( ILGenerator p_codigo )
        {
            Type[] tiposParametros;

            // A null argument array is handled as a call with no arguments, so the lookup uses
            // Type.EmptyTypes.
            if (parametros == null)
                tiposParametros = Type.EmptyTypes;
            else
                tiposParametros = parametros.Select( p_valor => p_valor.Tipo ).ToArray();

		    System.Reflection.MethodInfo info = tipo.GetMethod( nombre, tiposParametros );
            new ValorLlamada( receptor, parametros, info ).Obtener( p_codigo );

            if (info.ReturnType != typeof(void))
                p_codigo.Emit( OpCodes.Pop );
        }
    }
}
