using System;
using System.Reflection.Emit;
using BRARETEC.B2B.Models.Bd.Expresiones;

namespace BRARETEC.B2B.Models.Bd
{
    /// <summary>
    /// Interfaz que describe el comportamiento de cada uno de los métodos
    /// que hay que generar.
    /// </summary>
    interface IMetodo
    {
        /// <summary>
        /// Tipo del resultado. null si no retorna nada.
        /// </summary>
        Type Resultado { get; }

        /// <summary>
        /// Definición de los parámetros del método.
        /// </summary>
        DefinicionParametroMetodo[] Parametros { get; }

        /// <summary>
        /// Genera el código correspondiente al método.
        /// </summary>
        /// <param name="p_tipo">Tipo de la estructura en el que se encuadra.</param>
        /// <returns>Constructor del método.</returns>
        MethodBuilder Generar(TypeBuilder p_tipo);
    }
}
