using System;

namespace BRARETEC.B2B.Models
{
    /// <summary>
    /// Error de la base de datos al ejecutar una función o procedimiento.
    /// </summary>
    public class SpyroException : Exception
    {
        /// <summary>Función o procedimiento que falló.</summary>
        public string Funcion { get; private set; }

        /// <summary>
        /// p_funcion names the routine that failed. No inner exception is kept.
        /// </summary>
        public SpyroException(string p_mensaje, string p_funcion)
            : base(p_mensaje)
        {
            Funcion = p_funcion;
        }
    }
}
