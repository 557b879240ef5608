// Stand-in for ODP.NET (Oracle.ManagedDataAccess) over PostgreSQL: a command parameter. Its
// OracleDbType and DbType follow each other; the command maps it onto an Npgsql parameter.
using System;
using System.Data;

namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>Oracle data types (the numbers are ODP.NET's).</summary>
    public enum OracleDbType
    {
        BFile = 101,
        Blob = 102,
        Byte = 103,
        Char = 104,
        Clob = 105,
        Date = 106,
        Decimal = 107,
        Double = 108,
        Long = 109,
        LongRaw = 110,
        Int16 = 111,
        Int32 = 112,
        Int64 = 113,
        NClob = 116,
        NChar = 117,
        NVarchar2 = 119,
        Raw = 120,
        RefCursor = 121,
        Single = 122,
        TimeStamp = 123,
        Varchar2 = 126,
        Boolean = 134,
    }

    public sealed class OracleParameter : IDbDataParameter
    {
        private OracleDbType oracleDbType = OracleDbType.Varchar2;
        private DbType dbType = DbType.String;

        public OracleParameter() { }

        public OracleParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public OracleParameter(string parameterName, OracleDbType type)
        {
            ParameterName = parameterName;
            OracleDbType = type;
        }

        public string ParameterName { get; set; } = string.Empty;

        public object Value { get; set; }

        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public bool IsNullable { get; set; }

        public string SourceColumn { get; set; } = string.Empty;

        public DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public int Size { get; set; }

        public byte Precision { get; set; }

        public byte Scale { get; set; }

        public OracleDbType OracleDbType
        {
            get => oracleDbType;
            set
            {
                oracleDbType = value;
                dbType = ToDbType(value);
            }
        }

        public DbType DbType
        {
            get => dbType;
            set
            {
                dbType = value;
                oracleDbType = ToOracleDbType(value);
            }
        }

        private static DbType ToDbType(OracleDbType type)
        {
            switch (type)
            {
                case OracleDbType.Byte: return DbType.Byte;
                case OracleDbType.Int16: return DbType.Int16;
                case OracleDbType.Int32: return DbType.Int32;
                case OracleDbType.Int64: return DbType.Int64;
                case OracleDbType.Decimal: return DbType.Decimal;
                case OracleDbType.Double: return DbType.Double;
                case OracleDbType.Single: return DbType.Single;
                case OracleDbType.Date: return DbType.Date;
                case OracleDbType.TimeStamp: return DbType.DateTime;
                case OracleDbType.Boolean: return DbType.Boolean;
                case OracleDbType.Blob:
                case OracleDbType.BFile:
                case OracleDbType.Raw:
                case OracleDbType.LongRaw: return DbType.Binary;
                case OracleDbType.RefCursor: return DbType.Object;
                case OracleDbType.Char:
                case OracleDbType.NChar: return DbType.StringFixedLength;
                default: return DbType.String;
            }
        }

        private static OracleDbType ToOracleDbType(DbType type)
        {
            switch (type)
            {
                case DbType.Byte:
                case DbType.SByte: return OracleDbType.Byte;
                case DbType.Int16:
                case DbType.UInt16: return OracleDbType.Int16;
                case DbType.Int32:
                case DbType.UInt32: return OracleDbType.Int32;
                case DbType.Int64:
                case DbType.UInt64: return OracleDbType.Int64;
                case DbType.Decimal:
                case DbType.Currency:
                case DbType.VarNumeric: return OracleDbType.Decimal;
                case DbType.Double: return OracleDbType.Double;
                case DbType.Single: return OracleDbType.Single;
                case DbType.Date: return OracleDbType.Date;
                case DbType.DateTime:
                case DbType.DateTime2:
                case DbType.DateTimeOffset: return OracleDbType.TimeStamp;
                case DbType.Boolean: return OracleDbType.Boolean;
                case DbType.Binary: return OracleDbType.Raw;
                case DbType.AnsiStringFixedLength:
                case DbType.StringFixedLength: return OracleDbType.Char;
                default: return OracleDbType.Varchar2;
            }
        }

        public override string ToString() => ParameterName;
    }
}
