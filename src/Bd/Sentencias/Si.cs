using System.Reflection.Emit;
using BRARETEC.B2B.Models.Bd.Expresiones;

namespace BRARETEC.B2B.Models.Bd.Sentencias
{
    /// <summary>
    /// Conditional statement; sino may be null, which omits the else block and its extra jump.
    /// </summary>
    class Si: ISentencia
    {
        IExpresion condicion;
        ISentencia entonces;
        ISentencia sino;

        public Si(IExpresion p_condicion, ISentencia p_entonces, ISentencia p_sino)
        {
            condicion = p_condicion;
            entonces = p_entonces;
            sino = p_sino;
        }

        /// <summary>
        /// Brfalse jumps on false, zero or null, so the condition must leave exactly one bool,
        /// integer or reference on the stack.
        /// </summary>
        public void Generar(ILGenerator p_codigo)
        {
            if (sino == null) // Solo es un "si entonces"
            {
                Label finalSi = p_codigo.DefineLabel();

                // Evaluar la condición:
                condicion.Obtener( p_codigo );

                // Saltar al final del si cuando la condición no se verifica:
                p_codigo.Emit( OpCodes.Brfalse, finalSi );

                // De lo contrario, ejecutar el bloque:
                entonces.Generar( p_codigo );

                // Etiqueta del final del si:
                p_codigo.MarkLabel( finalSi );
            }
            else // Es un "si entonces y sino":
            {
                // Etiqueta que apunta al código de la parte "sino":
                Label etqSino = p_codigo.DefineLabel();

                // Etiqueta que apunta sobre todo el código generado por la expresión:
                Label finalSi = p_codigo.DefineLabel();

                // Evaluar la condición:
                condicion.Obtener( p_codigo );

                // Si la condición evaluada es falsa, saltar al sino:
                p_codigo.Emit( OpCodes.Brfalse, etqSino );

                // De lo contrario, ejecutar el "entonces":
                entonces.Generar( p_codigo );

                // Ahora, al final del bloque "entonces" hay que saltar al final del "si"
                // completo porque el "sino" no se ejecuta:
                p_codigo.Emit( OpCodes.Br, finalSi );

                // Ahora viene la etiqueta etqSino, que indica dónde comienza el bloque "sino":
                p_codigo.MarkLabel( etqSino );

                // Generar el bloque "sino":
                sino.Generar( p_codigo );

                // Etiqueta del final del "si", para saltar sobre el bloque "sino" cuando
                // se ejecuta el bloque "entonces":
                p_codigo.MarkLabel( finalSi );
            }
        }
    }
}
