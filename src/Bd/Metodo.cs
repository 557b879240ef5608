/*
 * Defines one method on a type under construction. It declares the signature from the parameter
 * definitions, names each parameter with its in/out flags, and then emits the body by calling the
 * body function with a This expression for the type. Sobrecarga wraps the method so that the
 * generated method also overrides a given MethodInfo.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Linq;
using BRARETEC.B2B.Models.Bd.Expresiones;
using BRARETEC.B2B.Models.Bd.Sentencias;

namespace BRARETEC.B2B.Models.Bd
{
    class Metodo: IMetodo
    {
        string nombre;
        MethodAttributes atributos;
        Func<This, ISentencia> cuerpo;

        public Type Resultado { get; private set; }
        public DefinicionParametroMetodo[] Parametros { get; private set; }

        public Metodo(string p_nombre, MethodAttributes p_atributos, Type p_resultado, DefinicionParametroMetodo[] p_parametros, Func<This, ISentencia> p_cuerpo)
        {
            nombre = p_nombre;
            atributos = p_atributos;
            Resultado = p_resultado;
            Parametros = p_parametros;
            cuerpo = p_cuerpo;
		}

        public MethodBuilder Generar(TypeBuilder p_tipo)
        {
            Type[] tiposParametros = Parametros.Select( p_parametro => p_parametro.Tipo ).ToArray();
            MethodBuilder metodo = p_tipo.DefineMethod( nombre, atributos, Resultado, tiposParametros );

            // Positions start at 1 because position 0 in DefineParameter stands for the return
            // value.
            int i = 1;
            foreach (DefinicionParametroMetodo parametro in Parametros)
            {
                metodo.DefineParameter( i,
                    (parametro.DeEntrada ? ParameterAttributes.In : ParameterAttributes.None) |
                    (parametro.DeSalida ? ParameterAttributes.Out : ParameterAttributes.None),
                    parametro.Nombre );
                i++;
            }

            ILGenerator codigo = metodo.GetILGenerator();

			This esto = Expresion.This( p_tipo );

            // The statement tree is built only here, once the TypeBuilder is known, and its IL
            // goes straight into this method.
            cuerpo( esto ).Generar( codigo );

            return metodo;
        }

        public MetodoSobrecargado Sobrecarga( MethodInfo p_info )
        {
            return new MetodoSobrecargado( p_info, this );
        }
    }
}
