/*
 * Holds the metadata for one parameter of a method to be emitted: its name, its type and whether
 * it is flagged in, out or both.
 */
using System;

namespace BRARETEC.B2B.Models.Bd
{
    class DefinicionParametroMetodo
    {
        public string Nombre { get; private set; }
        public Type Tipo { get; private set; }
        public bool DeEntrada { get; private set; }
        public bool DeSalida { get; private set; }

        public DefinicionParametroMetodo(string p_nombre, Type p_tipo, bool p_deEntrada, bool p_deSalida)
        {
            Nombre = p_nombre;
            Tipo = p_tipo;
            DeEntrada = p_deEntrada;
            DeSalida = p_deSalida;
        }

        /// <summary>
        /// A shared empty array for methods that take no parameters.
        /// </summary>
        public static readonly DefinicionParametroMetodo[] ParametrosVacios = new DefinicionParametroMetodo[0];
    }
}
