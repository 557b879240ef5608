using System;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Expresión cuyo código lo genera la función facilitada (constantes y operadores).
    /// </summary>
    class ValorOperacion : IExpresion
    {
        private Action<ILGenerator> generar;

        public Type Tipo { get; private set; }

        public ValorOperacion(Type p_tipo, Action<ILGenerator> p_generar)
        {
            this.Tipo = p_tipo;
            this.generar = p_generar;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            // Tipo is taken as given and is not compared with what the delegate emits.
            generar(p_codigo);
        }
    }
}
