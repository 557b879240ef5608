/*
 * Reads, addresses or writes a field through campo.builder. Each access emits the instance first,
 * because ldfld, ldflda and stfld all take the object under any other operand.
 */
using System;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa un campo de una instancia.
    /// </summary>
    class ValorCampo : IDireccionable, IAsignable
    {
        private IExpresion instancia;
        private Campo campo;

        public Type Tipo { get { return campo.Tipo; } }

        public ValorCampo(IExpresion p_instancia, Campo p_campo)
        {
            this.instancia = p_instancia;
            this.campo = p_campo;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            instancia.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Ldfld, campo.builder);
        }

        public void ObtenerDireccion(ILGenerator p_codigo)
        {
            instancia.Obtener(p_codigo);
            // Providing the field's address lets ValorNullableABd call the Nullable members on the
            // field itself instead of on a copy.
            p_codigo.Emit(OpCodes.Ldflda, campo.builder);
        }

        public void Establecer(IExpresion p_valor, ILGenerator p_codigo)
        {
            // Stfld expects the instance under the value, so the order of these two steps must
            // stay as it is.
            instancia.Obtener(p_codigo);
            p_valor.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Stfld, campo.builder);
        }
    }
}
