/*
 * Joins two statements so that the first one's IL is emitted before the second one's. Longer
 * sequences are built by nesting these pairs.
 */
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Sentencias
{
    class Secuencia: ISentencia
    {
        ISentencia primera;
        ISentencia segunda;

        public Secuencia(ISentencia p_primera, ISentencia p_segunda)
        {
            primera = p_primera;
            segunda = p_segunda;
        }

        public void Generar(ILGenerator p_codigo)
        {
            primera.Generar( p_codigo );
            segunda.Generar( p_codigo );
        }
    }
}
