/*
 * Type descriptors that let generated data-access code move values between the database and .NET.
 * Each one builds statements and expressions instead of converting values itself: a statement that
 * sets a parameter's DbType, an expression that turns a raw database value into the .NET type, an
 * expression that prepares a .NET value for storage, and a format string for writing the value
 * inline as a SQL literal. The plain descriptors call Convert.ToX by name and pass outgoing values
 * to ValorBoxing. The Nulable descriptors hand the same Convert method, found by reflection, to
 * DescriptorNulable<T>. Numeric kinds leave parameter setup to DescriptorTipoNumerico and supply
 * only the DbType.
 */
using System;
using System.Data;
using System.Linq;
using BRARETEC.B2B.Models.Bd.Expresiones;
using BRARETEC.B2B.Models.Bd.Sentencias;

namespace BRARETEC.B2B.Models.Bd.OleDb.Descriptores
{
    /// <summary>
    /// Descriptor for non-null bool columns, with no null handling in either direction; nulls go
    /// through DescriptorBooleanNulable.
    /// </summary>
    class DescriptorBoolean : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(bool); } }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            // The DbType enum value is cast to int and emitted as an integer literal, and the
            // assignment goes through the DbType property of IDataParameter, which declares it.
            return
                Sentencia.Asignacion(
                    Expresion.Propiedad(p_parametroBd, "DbType", typeof(IDataParameter)),
                    Expresion.Entero((int)System.Data.DbType.Boolean));
        }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Builds a call to Convert.ToBoolean on the raw database value, so numeric columns
            // also convert, for example 0 becomes false and any other number true.
            return Expresion.Llamada("ToBoolean", typeof(Convert), new IExpresion[] { p_valorBd });
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            // A non-null bool needs no null mapping on the way out, so the value is passed to
            // ValorBoxing unchanged.
            return new ValorBoxing(p_valor);
        }

        /// <summary>
        /// The placeholder uses default formatting, so string.Format(FormatoLiteral, true) yields
        /// True.
        /// </summary>
        public string FormatoLiteral { get { return "{0}"; } }
    }

    /// <summary>
    /// Tipo is still typeof(bool), not bool?, so Tipo does not tell this descriptor apart from
    /// DescriptorBoolean.
    /// </summary>
    class DescriptorBooleanNulable : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(bool); } }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return
                Sentencia.Asignacion(
                    Expresion.Propiedad(p_parametroBd, "DbType", typeof(IDataParameter)),
                    Expresion.Entero((int)System.Data.DbType.Boolean));
        }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Convert.ToBoolean has many overloads, so the exact type array is needed to pick the
            // (object) one; GetMethod by name alone would throw AmbiguousMatchException.
            return DescriptorNulable<bool>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToBoolean", new Type[]{typeof(object)}));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            // Null mapping for outgoing values is left to DescriptorNulable<bool>.ConvertirBd.
            return DescriptorNulable<bool>.ConvertirBd(p_valor);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    /// <summary>
    /// Descriptor for non-null DateTime columns, declared to the provider as DbType.DateTime.
    /// </summary>
    class DescriptorDateTime : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(DateTime); } }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return
                Sentencia.Asignacion(
                    Expresion.Propiedad(p_parametroBd, "DbType", typeof(IDataParameter)),
                    Expresion.Entero((int)System.Data.DbType.DateTime));
        }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Convert.ToDateTime on a string value parses it with the current culture, so the
            // value's text form matters when the column is not a native date.
            return Expresion.Llamada("ToDateTime", typeof(Convert), new IExpresion[] { p_valorBd });
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return new ValorBoxing(p_valor);
        }

        /// <summary>
        /// The .NET pattern (MM is month, mm is minutes) and the SQL to_date pattern (mm is month,
        /// mi is minutes) must describe the same layout: day/month/four-digit year, then 24-hour
        /// time to the second. Changing one without the other makes to_date misread the text.
        /// </summary>
        public string FormatoLiteral { get { return @"to_date('{0:dd/MM/yyyy HH:mm:ss}', 'dd/mm/yyyy hh24:mi:ss')"; } }
    }

    class DescriptorDateTimeNulable : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(DateTime); } }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return
                Sentencia.Asignacion(
                    Expresion.Propiedad(p_parametroBd, "DbType", typeof(IDataParameter)),
                    Expresion.Entero((int)System.Data.DbType.DateTime));
        }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            return DescriptorNulable<DateTime>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToDateTime", new Type[] { typeof(object) }));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return DescriptorNulable<DateTime>.ConvertirBd(p_valor);
        }

        /// <summary>
        /// Kept identical to DescriptorDateTime, so inline literals are written the same way
        /// whether or not the column can be null.
        /// </summary>
        public string FormatoLiteral { get { return @"to_date('{0:dd/MM/yyyy HH:mm:ss}', 'dd/mm/yyyy hh24:mi:ss')"; } }
    }

    /// <summary>
    /// Descriptor for non-null decimal columns; parameter setup shares DescriptorTipoNumerico with
    /// the other numeric kinds.
    /// </summary>
    class DescriptorDecimal : IDescriptorTipo
    {

        public Type Tipo { get { return typeof(decimal); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            return Expresion.Llamada("ToDecimal", typeof(Convert), new IExpresion[] { p_valorBd });
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return new ValorBoxing(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            // DbType.Double is passed, so decimal parameters are set up exactly like double
            // parameters.
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.Double);
        }

        public string FormatoLiteral { get { return "{0}"; } }

    }

    class DescriptorDecimalNulable : IDescriptorTipo
    {

        public Type Tipo { get { return typeof(decimal); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Same pattern as the other Nulable descriptors, using the Convert.ToDecimal(object)
            // overload.
            return DescriptorNulable<decimal>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToDecimal", new Type[] { typeof(object) }));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return DescriptorNulable<decimal>.ConvertirBd(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.Double);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    /// <summary>
    /// Descriptor for non-null double columns; conversion, boxing and literal format match the
    /// other numeric descriptors.
    /// </summary>
    class DescriptorDouble : IDescriptorTipo
    {

        public Type Tipo { get { return typeof(double); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            return Expresion.Llamada("ToDouble", typeof(Convert), new IExpresion[] { p_valorBd });
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return new ValorBoxing(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.Double);
        }

        public string FormatoLiteral { get { return "{0}"; } }

    }

    class DescriptorDoubleNulable : IDescriptorTipo
    {

        public Type Tipo { get { return typeof(double); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            return DescriptorNulable<double>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToDouble", new Type[] { typeof(object) }));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return DescriptorNulable<double>.ConvertirBd(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.Double);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    /// <summary>
    /// Descriptor for non-null 16-bit integers.
    /// </summary>
    class DescriptorInt16 : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(Int16); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Convert.ToInt16 checks range: a database value of 40000 throws OverflowException
            // instead of wrapping.
            return Expresion.Llamada("ToInt16", typeof(Convert), new IExpresion[] { p_valorBd });
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return new ValorBoxing(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            // Only the DbType differs between the numeric descriptors; the rest of the parameter
            // setup lives in DescriptorTipoNumerico.
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.Int16);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    class DescriptorInt16Nulable : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(Int16); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Uses short, the C# alias of Int16, so DescriptorNulable<short> is the same closed
            // type as DescriptorNulable<Int16>.
            return DescriptorNulable<short>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToInt16", new Type[] { typeof(object) }));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return DescriptorNulable<short>.ConvertirBd(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.Int16);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    /// <summary>
    /// Descriptor for non-null 32-bit integers.
    /// </summary>
    class DescriptorInt32 : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(int); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Convert.ToInt32 rounds fractional values to the nearest even integer, so 2.5 becomes
            // 2 and 3.5 becomes 4.
            return Expresion.Llamada("ToInt32", typeof(Convert), new IExpresion[] { p_valorBd });
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return new ValorBoxing(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.Int32);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    class DescriptorInt32Nulable : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(int); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Same null routing as the other Nulable descriptors, with the Convert.ToInt32(object)
            // overload.
            return DescriptorNulable<int>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToInt32", new Type[] { typeof(object) }));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return DescriptorNulable<int>.ConvertirBd(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.Int32);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    /// <summary>
    /// Descriptor for non-null 64-bit integers.
    /// </summary>
    class DescriptorInt64 : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(Int64); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Convert.ToInt64 rounds like ToInt32, for example 7.5 becomes 8; values beyond the
            // Int64 range throw OverflowException.
            return Expresion.Llamada("ToInt64", typeof(Convert), new IExpresion[] { p_valorBd });
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return new ValorBoxing(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.Int64);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    class DescriptorInt64Nulable : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(Int64); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            return DescriptorNulable<Int64>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToInt64", new Type[] { typeof(object) }));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return DescriptorNulable<Int64>.ConvertirBd(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.Int64);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    /// <summary>
    /// Descriptor for non-null single-precision values, declared as DbType.Single rather than
    /// Double.
    /// </summary>
    class DescriptorSingle : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(float); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Convert.ToSingle narrows wider values, so a double such as 0.1 comes back as the
            // nearest float.
            return Expresion.Llamada("ToSingle", typeof(Convert), new IExpresion[] { p_valorBd });
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return new ValorBoxing(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.Single);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    class DescriptorSingleNulable : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(float); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Same null routing as the other Nulable descriptors, with the
            // Convert.ToSingle(object) overload.
            return DescriptorNulable<float>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToSingle", new Type[] { typeof(object) }));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return DescriptorNulable<float>.ConvertirBd(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.Single);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    /// <summary>
    /// Descriptor for strings; unlike the numeric kinds, it builds its own parameter setup so it
    /// can apply a length.
    /// </summary>
    class DescriptorString : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(string); } }

        /// <summary>
        /// Wraps the formatted value in single quotes, so abc is written as 'abc'.
        /// </summary>
        public string FormatoLiteral { get { return "'{0}'"; } }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            // The DbType assignment is always emitted; a Size assignment may be appended after it.
            ISentencia resultado =
                Sentencia.Asignacion(
                    Expresion.Propiedad(p_parametroBd, "DbType", typeof(IDataParameter)),
                    Expresion.Entero((int)System.Data.DbType.String));

            // The length comes from a SizeAttribute on the decorated member; without one, Size is
            // never assigned.
            var atributoSize = p_decorable.ObtenerAtributo<SizeAttribute>();

            if (atributoSize != null)
            {
                // Sentencia.Luego chains the two assignments so DbType is set before Size. Size is
                // reached through IDbDataParameter because IDataParameter does not declare it.
                resultado = Sentencia.Luego(
                    resultado,
                    Sentencia.Asignacion(
                        Expresion.Propiedad(p_parametroBd, "Size", typeof(IDbDataParameter)),
                        Expresion.Entero(atributoSize.StringLength)));
            }

            return resultado;
        }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Strings use the dedicated ValorBdAString node instead of a Convert call.
            return new ValorBdAString(p_valorBd);
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            // Outgoing strings go through ValorStringABd rather than ValorBoxing.
            return new ValorStringABd(p_valor);
        }
    }

    /// <summary>
    /// Descriptor for non-null unsigned 16-bit integers, declared as DbType.UInt16.
    /// </summary>
    class DescriptorUInt16 : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(UInt16); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Convert.ToUInt16 rejects negatives: a database value of -1 throws OverflowException.
            return Expresion.Llamada("ToUInt16", typeof(Convert), new IExpresion[] { p_valorBd });
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return new ValorBoxing(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.UInt16);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    class DescriptorUInt16Nulable : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(UInt16); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // ushort is the alias of UInt16, matching Tipo above.
            return DescriptorNulable<ushort>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToUInt16", new Type[] { typeof(object) }));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return DescriptorNulable<ushort>.ConvertirBd(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.UInt16);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    /// <summary>
    /// Descriptor for non-null unsigned 32-bit integers; the same range checks apply through
    /// Convert.ToUInt32.
    /// </summary>
    class DescriptorUInt32 : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(UInt32); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            return Expresion.Llamada("ToUInt32", typeof(Convert), new IExpresion[] { p_valorBd });
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return new ValorBoxing(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.UInt32);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    class DescriptorUInt32Nulable : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(UInt32); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            return DescriptorNulable<uint>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToUInt32", new Type[] { typeof(object) }));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return DescriptorNulable<uint>.ConvertirBd(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.UInt32);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    /// <summary>
    /// Descriptor for non-null unsigned 64-bit integers, declared as DbType.UInt64.
    /// </summary>
    class DescriptorUInt64 : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(UInt64); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            return Expresion.Llamada("ToUInt64", typeof(Convert), new IExpresion[] { p_valorBd });
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return new ValorBoxing(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.UInt64);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

    /// <summary>
    /// Closes the set. Each plain descriptor has a Nulable twin that differs only in ComoValorNet
    /// and ComoValorBd.
    /// </summary>
    class DescriptorUInt64Nulable : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(UInt64); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            return DescriptorNulable<ulong>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToUInt64", new Type[] { typeof(object) }));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return DescriptorNulable<ulong>.ConvertirBd(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.UInt64);
        }

        public string FormatoLiteral { get { return "{0}"; } }
    }

}
