using System;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa un valor string que pasa a la base de datos como vacío si es null.
    /// </summary>
    class ValorStringABd : IExpresion
    {
        private IExpresion valor;

        /// <summary>
        /// Tipo resultado de la expresión.
        /// </summary>
        public Type Tipo { get { return typeof(string); } }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="p_valor">Valor a devolver.</param>
        public ValorStringABd(IExpresion p_valor)
        {
            this.valor = p_valor;
        }

        /// <summary>
        /// Genera el código necesario para obtener el valor
        /// del parámetro, asegurándose que es distinto
        /// de null.
        /// </summary>
        /// <param name="p_codigo">Generador IL.</param>
        public void Obtener(ILGenerator p_codigo)
        {
            Label salto = p_codigo.DefineLabel();
            valor.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Dup);
            // A non-null string skips ahead with its duplicate. Null is popped and replaced by an
            // empty string, so the database never receives null from here.
            p_codigo.Emit(OpCodes.Brtrue, salto);
            p_codigo.Emit(OpCodes.Pop);
            p_codigo.Emit(OpCodes.Ldstr, "");
            p_codigo.MarkLabel(salto);
        }
    }
}
