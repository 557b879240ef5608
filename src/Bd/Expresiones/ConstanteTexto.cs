using System;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa el valor constante de un texto.
    /// </summary>
    class ConstanteTexto : IExpresion
    {
        /// <summary>
        /// The text is embedded in the generated IL, so it is fixed when the method is built and is
        /// not read again at run time.
        /// </summary>
        private string valor;

        /// <summary>
        /// Tipo resultado de la expresión.
        /// </summary>
        public Type Tipo { get { return typeof(string); } }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="p_valor">Texto estático.</param>
        public ConstanteTexto(string p_valor)
        {
            this.valor = p_valor;
        }
              
        /// <summary>
        /// Genera el código necesario para obtener
        /// el valor constante.
        /// </summary>
        public void Obtener(ILGenerator p_codigo)
        {
            // The string is baked into the emitted code, so every call returns the same text.
            p_codigo.Emit(OpCodes.Ldstr, valor);
        }
    }
}
