/*
 * Emits one catch clause of a try block: it opens the clause for the exception's type, emits the
 * exception's initialisation and then the body.
 */
using System.Reflection.Emit;
using BRARETEC.B2B.Models.Bd.Expresiones;

namespace BRARETEC.B2B.Models.Bd.Sentencias
{
    class Catch: ISentencia
    {
        Excepcion excepcion;
        ISentencia cuerpo;

        public Catch(Excepcion p_excepcion, ISentencia p_cuerpo)
        {
            excepcion = p_excepcion;
            cuerpo = p_cuerpo;
        }

        public void Generar( ILGenerator p_codigo )
        {
            p_codigo.BeginCatchBlock( excepcion.Tipo );
            // A catch block starts with the caught exception object on the stack, which is why
            // this comes before the body.
            excepcion.Inicializar( p_codigo );
            cuerpo.Generar( p_codigo );
        }
    }
}
