/*
 * Defines one field on a type being built and keeps its name, type and attributes so later code
 * can refer to it.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd
{
    // FieldBuilder para generar campos de un tipo de forma dinámica.
    internal class Campo
    {
        public string Nombre { get; private set; }
        public Type Tipo { get { return this.tipoCampo; } }

        public FieldBuilder builder;
        private Tipo tipo;
        private Type tipoCampo;
        private FieldAttributes atributos;

        public Campo(Tipo p_tipo, string p_nombre, Type p_tipoCampo, FieldAttributes p_atributos)
        {
            // The field is added to the owning type's builder right here, so each Campo created
            // adds one more field.
            this.builder = p_tipo.builder.DefineField(p_nombre, p_tipoCampo, p_atributos);
            this.tipo = p_tipo;
            this.Nombre = p_nombre;
            this.tipoCampo = p_tipoCampo;
            this.atributos = p_atributos;
        }
    }
}
