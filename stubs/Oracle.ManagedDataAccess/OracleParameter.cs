// Stand-in for ODP.NET (Oracle.ManagedDataAccess) over PostgreSQL: a command parameter; the
// command maps it onto an Npgsql parameter.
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
        public string ParameterName { get; set; } = string.Empty;

        public object Value { get; set; }

        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        /// <summary>Set by the library (RefCursor for a cursor); the stand-in types its calls by DbType and value.</summary>
        public OracleDbType OracleDbType { get; set; } = OracleDbType.Varchar2;

        public DbType DbType { get; set; } = DbType.String;

        public bool IsNullable { get; set; }

        public string SourceColumn { get; set; } = string.Empty;

        public DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public int Size { get; set; }

        public byte Precision { get; set; }

        public byte Scale { get; set; }

        public override string ToString() => ParameterName;
    }
}
