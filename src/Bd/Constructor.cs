/*
 * Holds what is needed to emit one constructor and waits until Generar is given the TypeBuilder.
 * The body is supplied as a delegate that receives a This expression for that type and returns a
 * statement, and that statement's IL becomes the constructor body.
 */
using BRARETEC.B2B.Models.Bd.Expresiones;
using BRARETEC.B2B.Models.Bd.Sentencias;
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd
{
    // ConstructorBuilder para construir constructores de forma dinámica.
    internal class Constructor
    {
        public Type Resultado { get; set; }
        public Type[] Parametros { get; private set; }

        public ConstructorBuilder builder;
        private MethodAttributes atributos;
        private CallingConventions convencionLlamada;
        private Func<This, ISentencia> cuerpo;

        public Constructor(MethodAttributes p_atributos, CallingConventions p_convencionLlamada, Type p_resultado, Type[] p_parametros, Func<This, ISentencia> p_cuerpo)
        {
            this.atributos = p_atributos;
            this.convencionLlamada = p_convencionLlamada;
            this.Resultado = p_resultado;
            this.Parametros = p_parametros;
            this.cuerpo = p_cuerpo;
        }

        public ConstructorBuilder Generar(TypeBuilder p_tipo)
        {
            // Each call defines another constructor with these parameters on p_tipo.
            this.builder = p_tipo.DefineConstructor(this.atributos, this.convencionLlamada, this.Parametros);
            ILGenerator il = this.builder.GetILGenerator();

            This esto = Expresion.This(p_tipo);

            // Nothing is emitted here besides what the returned statement generates.
            this.cuerpo(esto).Generar(il);
            return this.builder;
        }
    }
}
