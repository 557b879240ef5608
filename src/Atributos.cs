using System;

namespace BRARETEC.B2B.Models
{
    /// <summary>
    /// Atribuye al botón de comandos de un procedimiento la descripción facilitada. Se usa con los delegados "Accion", "Funcion" y "Procedimiento"
    /// </summary>
    [AttributeUsage(AttributeTargets.Delegate, Inherited = false, AllowMultiple = false)]
    public sealed class NombreAttribute : Attribute
    {
        /// <summary>Nombre atribuído a un parámetro.</summary>
        public string Nombre { get; private set; }

        /// <summary>
        /// Atribuye al botón de comandos de un procedimiento la descripción facilitada.
        /// </summary>
        /// <param name="p_nombre">Descripción a atribuír.</param>
        public NombreAttribute(string p_nombre)
        {
            // The value is stored unchecked, so null or empty names are accepted.
            this.Nombre = p_nombre;
        }
    }

    /// <summary>
    /// Atributo base de los tipos de datos de Oracle
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue, Inherited = false, AllowMultiple = false)]
    public class SizeAttribute : Attribute
    {
        /// <summary>Longitud máxima del campo</summary>
        public int StringLength { get; private set; }

        /// <summary>Precisión máxima del campo</summary>
        public byte NumericPrecision { get; private set; }

        /// <summary>Escala máxima del campo</summary>
        public byte NumericScale { get; private set; }

        /// <summary>Atributo base de los tipos de datos de Oracle</summary>
        public SizeAttribute(int stringLength)
        {
            // Only the length is set here, so NumericPrecision and NumericScale stay 0; a zero
            // precision marks a string-sized field.
            StringLength = stringLength;
        }

        /// <summary>Atributo base de los tipos de datos de Oracle</summary>
        public SizeAttribute(byte numericPrecision, byte numericScale)
        {
            // Only precision and scale are set here, so StringLength stays 0. Both are bytes, so
            // values above 255 or negative scales cannot be written.
            this.NumericPrecision = numericPrecision;
            this.NumericScale = numericScale;
        }
    }

    /// <summary>
    /// Atributo del tipo de datos de Oracle VARCHAR2
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue, Inherited = false, AllowMultiple = false)]
    public sealed class VARCHAR2Attribute : SizeAttribute
    {
        /// <summary>Atributo del tipo de datos VARCHAR2 de Oracle</summary>
        public VARCHAR2Attribute() : base(32768)
        { }

        /// <summary>Atributo del tipo de datos VARCHAR2 de Oracle</summary>
        /// <param name="p_longitud">Longitud del campo</param>
        public VARCHAR2Attribute(int p_longitud) : base(p_longitud)
        {
        }
    }


    /// <summary>
    /// Atributo del tipo de datos de Oracle ROWID
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue, Inherited = false, AllowMultiple = false)]
    public sealed class ROWIDAttribute : SizeAttribute
    {
        /// <summary>Atributo del tipo de datos ROWID de Oracle</summary>
        public ROWIDAttribute() : base(18)
        { }
    }


    /// <summary>
    /// Atributo del tipo de datos de Oracle NUMBER
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue, Inherited = false, AllowMultiple = false)]
    public sealed class NUMBERAttribute : SizeAttribute
    {
        /// <summary>
        /// Without arguments this means 38 digits with scale 0, so the field holds whole numbers
        /// only.
        /// </summary>
        public NUMBERAttribute() : base(38, 0)
        { }

        /// <summary>
        /// The scale is fixed at 0, so NUMBER(5) allows integers of up to 5 digits.
        /// </summary>
        public NUMBERAttribute(byte p_precision) : base(p_precision, 0)
        {
        }

        /// <summary>
        /// For example, NUMBER(10, 2) allows 8 digits before the decimal point and 2 after it.
        /// </summary>
        public NUMBERAttribute(byte p_precision, byte p_escala) : base(p_precision, p_escala)
        {
        }
    }


    /// <summary>
    /// This derives from Attribute, not SizeAttribute, so it carries no size and a search for
    /// SizeAttribute does not match it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue, Inherited = false, AllowMultiple = false)]
    public sealed class DATEAttribute : Attribute
    {
        public DATEAttribute()
        { }
    }

    /// <summary>
    /// Atributo del parámetro actual cuyo tipo de datos de Oracle es BOOLEAN
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue, Inherited = false, AllowMultiple = false)]
    public sealed class BOOLEANAttribute : Attribute
    {
        /// <summary>
        /// Like DATE, this has no size because it does not derive from SizeAttribute.
        /// </summary>
        public BOOLEANAttribute()
        { }
    }
}
