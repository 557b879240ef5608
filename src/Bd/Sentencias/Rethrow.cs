/*
 * A statement that rethrows the exception being handled; the rethrow opcode is only valid inside a
 * catch block.
 */
using System.Reflection.Emit;
using BRARETEC.B2B.Models.Bd.Expresiones;

namespace BRARETEC.B2B.Models.Bd.Sentencias
{
    class Rethrow: ISentencia
    {
        public void Generar( ILGenerator p_codigo )
        {
            p_codigo.Emit( OpCodes.Rethrow );
        }
    }
}
