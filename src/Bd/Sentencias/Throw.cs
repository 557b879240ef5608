/*
 * A statement that loads an exception object from its expression and throws it with the throw
 * opcode.
 */
using System.Reflection.Emit;
using BRARETEC.B2B.Models.Bd.Expresiones;

namespace BRARETEC.B2B.Models.Bd.Sentencias
{
    class Throw: ISentencia
    {
        IExpresion excepcion;

        public Throw( IExpresion p_excepcion )
        {
            excepcion = p_excepcion;
        }

        public void Generar( ILGenerator p_codigo )
        {
            excepcion.Obtener( p_codigo );
            p_codigo.Emit( OpCodes.Throw );
        }
    }
}
