/*
 * A statement that assigns a value to a target. The target emits all of the IL itself and is
 * handed the value expression to load where it needs it.
 */
using System.Reflection.Emit;
using BRARETEC.B2B.Models.Bd.Expresiones;

namespace BRARETEC.B2B.Models.Bd.Sentencias
{
    class Asignacion: ISentencia
    {
        // El receptor de la asignación
        IAsignable asignable;
        // El valor a asignar
        IExpresion valor;

        public Asignacion( IAsignable p_asignable, IExpresion p_valor )
        {
            asignable = p_asignable;
            valor = p_valor;
        }

        public void Generar( ILGenerator p_codigo )
        {
            asignable.Establecer( valor, p_codigo );
        }
    }
}
