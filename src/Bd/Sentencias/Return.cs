/*
 * A statement that returns from the method being emitted. It first loads the value when there is
 * one, and with a null value it gives a bare return.
 */
using System.Reflection.Emit;
using BRARETEC.B2B.Models.Bd.Expresiones;

namespace BRARETEC.B2B.Models.Bd.Sentencias
{
    class Return: ISentencia
    {
        IExpresion valor;

        public Return( IExpresion p_valor )
        {
            valor = p_valor;
        }

        public void Generar( ILGenerator p_codigo )
        {
            if (valor != null)
                valor.Obtener( p_codigo );

            p_codigo.Emit( OpCodes.Ret );
        }
    }
}
