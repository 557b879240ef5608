/*
 * An empty statement: Generar emits no instructions.
 */
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Sentencias
{
    class Nop: ISentencia
    {
        public void Generar( ILGenerator p_codigo )
        {
        }
    }
}
