// Stand-in for ODP.NET (Oracle.ManagedDataAccess) over PostgreSQL: a REF CURSOR is a PostgreSQL
// refcursor (a portal named in the same transaction). GetDataReader() runs FETCH ALL FROM it on
// the same connection and transaction and hands the rows back from memory, so that the
// connection is free for other commands while they are read (PostgreSQL runs one at a time).
using System;
using System.Data;
using Npgsql;
using Oracle.ManagedDataAccess.Client;

namespace Oracle.ManagedDataAccess.Types
{
    public sealed class OracleRefCursor : IDisposable
    {
        private readonly OracleConnection connection;
        private readonly OracleTransaction transaction;
        private readonly string name;
        private DataTable rows;
        private IDataReader reader;
        private bool disposed;

        internal OracleRefCursor(OracleConnection connection, OracleTransaction transaction, string name)
        {
            this.connection = connection;
            this.transaction = transaction;
            this.name = name;
        }

        public IDataReader GetDataReader()
        {
            if (disposed) throw new ObjectDisposedException(nameof(OracleRefCursor));
            if (rows == null)
                using (var command = new NpgsqlCommand("FETCH ALL FROM " + Quote(name), connection.Inner, transaction?.Inner))
                using (var source = command.ExecuteReader())
                    rows = Load(source);
            reader?.Dispose();
            reader = rows.CreateDataReader();
            return reader;
        }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            reader?.Dispose();
            reader = null;
            if (transaction == null || !transaction.IsActive || connection.State != ConnectionState.Open)
                return;
            try
            {
                using (var check = new NpgsqlCommand("SELECT count(*) FROM pg_cursors WHERE name = @n", connection.Inner, transaction.Inner))
                {
                    check.Parameters.AddWithValue("n", name);
                    if (Convert.ToInt64(check.ExecuteScalar()) == 0) return;
                }
                using (var close = new NpgsqlCommand("CLOSE " + Quote(name), connection.Inner, transaction.Inner))
                    close.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // The cursor goes with its transaction anyway.
            }
        }

        /// <summary>Copies the rows of a reader into a table (duplicate column names get a suffix).</summary>
        private static DataTable Load(IDataReader source)
        {
            var table = new DataTable();
            for (int i = 0; i < source.FieldCount; i++)
            {
                string columnName = source.GetName(i);
                string unique = columnName;
                for (int n = 1; table.Columns.Contains(unique); n++)
                    unique = columnName + "_" + n;
                Type type = source.GetFieldType(i) ?? typeof(object);
                table.Columns.Add(unique, type);
            }
            var values = new object[source.FieldCount];
            table.BeginLoadData();
            while (source.Read())
            {
                source.GetValues(values);
                table.Rows.Add(values);
            }
            table.EndLoadData();
            return table;
        }

        internal static string Quote(string identifier) => "\"" + identifier.Replace("\"", "\"\"") + "\"";

        public override string ToString() => name;
    }
}
