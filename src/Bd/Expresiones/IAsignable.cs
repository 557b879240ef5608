using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Interfaz que representa un origen de datos capaz de recibir un valor.
    /// </summary>
    internal interface IAsignable
    {
        /// <summary>
        /// Genera el código necesario para establecer el valor.
        /// </summary>
        /// <param name="p_valor">Valor a asignar.</param>
        /// <param name="p_codigo">Generador IL.</param>
        void Establecer(IExpresion p_valor, ILGenerator p_codigo);
    }
}
