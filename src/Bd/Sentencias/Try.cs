/*
 * Wraps a statement in an exception block. Any catch clauses have to be part of the body
 * statement, because EndExceptionBlock closes the block right after it.
 */
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Sentencias
{
    class Try: ISentencia
    {
        ISentencia cuerpo;

        public Try( ISentencia p_cuerpo )
        {
            cuerpo = p_cuerpo;
        }

        public void Generar( ILGenerator p_codigo )
        {
            p_codigo.BeginExceptionBlock();
            cuerpo.Generar( p_codigo );
            p_codigo.EndExceptionBlock();
        }
    }
}
