/*
 * Represents an argument of the method being generated. Tipo removes the by-ref, so callers always
 * see the value type. Obtener and Establecer read and write through the managed pointer with ldobj
 * and stobj when the argument is by-ref, and use ldarg and starg otherwise. ObtenerDireccion
 * always yields an address. The direction flags only describe the argument and do not change the
 * IL that is emitted.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa un parámetro del método que se genera; los de salida (out/ref) se leen y escriben a través de su referencia.
    /// </summary>
    class Parametro : IParametro, IAsignable, IDecorable
    {
        /// <summary>
        /// May be a by-ref type such as int&amp;; the Tipo property reports its element type
        /// instead.
        /// </summary>
        private Type tipoParametro;
        private ICustomAttributeProvider atributos;

        public int Posicion { get; private set; }
        public string Nombre { get; private set; }
        public Direccion Direccion { get; private set; }

        public Type Tipo { get { return tipoParametro.IsByRef ? tipoParametro.GetElementType() : tipoParametro; } }

        /// <summary>
        /// DeEntrada holds only for pure input. DeSalida also holds for Entrada | Salida, so a ref
        /// argument is both DeSalida and DeEntradaSalida.
        /// </summary>
        public bool DeEntrada { get { return Direccion == Direccion.Entrada; } }
        public bool DeSalida { get { return (Direccion & Direccion.Salida) == Direccion.Salida; } }
        public bool DeEntradaSalida { get { return Direccion == (Direccion.Entrada | Direccion.Salida); } }

        public Parametro(int p_posicion, string p_nombre, Type p_tipoParametro, ICustomAttributeProvider p_atributos, Direccion p_direccion)
        {
            this.Posicion = p_posicion;
            this.Nombre = p_nombre;
            this.tipoParametro = p_tipoParametro;
            this.atributos = p_atributos;
            this.Direccion = p_direccion;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            // Posicion is the raw IL argument index, so in an instance method index 0 is this.
            p_codigo.Emit(OpCodes.Ldarg, (short)Posicion);
            // A by-ref argument holds an address, and Ldobj reads the Tipo value stored there.
            if (tipoParametro.IsByRef)
                p_codigo.Emit(OpCodes.Ldobj, Tipo);
        }

        public void ObtenerDireccion(ILGenerator p_codigo)
        {
            // A by-ref argument already is an address, so it is loaded as is; otherwise Ldarga
            // takes the address of the argument slot.
            p_codigo.Emit(tipoParametro.IsByRef ? OpCodes.Ldarg : OpCodes.Ldarga, (short)Posicion);
        }

        public void Establecer(IExpresion p_valor, ILGenerator p_codigo)
        {
            if (tipoParametro.IsByRef)
            {
                // Stobj needs the address under the value, so the address is pushed before the
                // value is evaluated.
                p_codigo.Emit(OpCodes.Ldarg, (short)Posicion);
                p_valor.Obtener(p_codigo);
                p_codigo.Emit(OpCodes.Stobj, Tipo);
            }
            else
            {
                p_valor.Obtener(p_codigo);
                p_codigo.Emit(OpCodes.Starg, (short)Posicion);
            }
        }

        public T ObtenerAtributo<T>()
        {
            // A parameter built without attributes answers default(T) for any attribute type.
            return atributos == null ? default(T) : new FachadaICustomAttributeProvider(atributos).ObtenerAtributo<T>();
        }
    }
}
