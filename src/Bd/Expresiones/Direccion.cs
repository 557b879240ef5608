using System;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Indica cómo se puede definir y acceder a un parámetro de Oracle, de cara a 
    /// la positiva definición del mismo.
    /// </summary>
    [Flags]
    internal enum Direccion { Entrada = 1, Salida = 2 }
}
