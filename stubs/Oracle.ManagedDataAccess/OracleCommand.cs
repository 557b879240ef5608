// Stand-in for ODP.NET (Oracle.ManagedDataAccess) over PostgreSQL: a command handed on to
// PostgreSQL through Npgsql.
//  - StoredProcedure "PKG.PROC" runs SELECT * FROM pkg.proc(@p1, @p2, ...) with the Input and
//    InputOutput parameters in collection order (a name with no package is in schema public);
//    the row that comes back fills the Output, InputOutput and ReturnValue parameters: first those
//    whose name is a column's, then the others, in order, from the columns left. A refcursor
//    column becomes an OracleRefCursor.
//  - Text runs as it is; each ? placeholder takes the next parameter of the collection.
//  - As in Oracle, an empty string is NULL.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Npgsql;
using NpgsqlTypes;
using Oracle.ManagedDataAccess.Types;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleCommand : IDbCommand
    {
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();
        private NpgsqlCommand current;

        public OracleCommand() { }

        public OracleCommand(string commandText) { CommandText = commandText; }

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public OracleConnection Connection { get; set; }

        IDbConnection IDbCommand.Connection
        {
            get => Connection;
            set => Connection = value == null ? null : value as OracleConnection
                ?? throw new InvalidCastException("The connection of an OracleCommand must be an OracleConnection.");
        }

        public OracleTransaction Transaction { get; set; }

        IDbTransaction IDbCommand.Transaction
        {
            get => Transaction;
            set => Transaction = value == null ? null : value as OracleTransaction
                ?? throw new InvalidCastException("The transaction of an OracleCommand must be an OracleTransaction.");
        }

        public string CommandText { get; set; } = string.Empty;

        public CommandType CommandType { get; set; } = CommandType.Text;

        public int CommandTimeout { get; set; } = 30;

        public UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.None;

        public OracleParameterCollection Parameters => parameters;

        IDataParameterCollection IDbCommand.Parameters => parameters;

        public OracleParameter CreateParameter() => new OracleParameter();

        IDbDataParameter IDbCommand.CreateParameter() => CreateParameter();

        public void Prepare() { }

        public void Cancel() => current?.Cancel();

        public void Dispose()
        {
            current?.Dispose();
            current = null;
        }

        public int ExecuteNonQuery()
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                CallProcedure();
                return -1;
            }
            using (var command = PrepareText())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (var command = PrepareText())
                return command.ExecuteScalar();
        }

        public IDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            current?.Dispose();
            current = PrepareText();
            return current.ExecuteReader(behavior);
        }

        // ---- Text -------------------------------------------------------------------------------

        private NpgsqlCommand PrepareText()
        {
            // ODP.NET also runs a stored procedure through ExecuteReader and ExecuteScalar. This
            // stub accepts one only in ExecuteNonQuery, so both of those throw
            // NotSupportedException here for CommandType.StoredProcedure.
            if (CommandType == CommandType.StoredProcedure)
                throw new NotSupportedException("The stand-in runs a stored procedure through ExecuteNonQuery only.");
            // ODP.NET binds :name variables and has no ? placeholder. Here each ? outside quotes
            // and comments becomes @p1, @p2, … and is bound to the collection in order. Parameters
            // are bound under their own names only when the text has no ?, and more ? than
            // parameters throws.
            var command = NewCommand(ReplacePlaceholders(CommandText ?? string.Empty, out int count));
            if (count > parameters.Count)
                throw new InvalidOperationException($"The command text has {count} '?' placeholders but only {parameters.Count} parameters.");
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                    command.Parameters.Add(ToNpgsql("p" + (i + 1), parameters[i]));
            }
            else
            {
                // No placeholders: parameters, if any, go by their own names (@name in the text).
                foreach (OracleParameter p in parameters)
                {
                    string name = BareName(p.ParameterName);
                    if (name.Length > 0 && p.Direction != ParameterDirection.ReturnValue)
                        command.Parameters.Add(ToNpgsql(name, p));
                }
            }
            return command;
        }

        /// <summary>Replaces each ? outside quotes and comments by @p1, @p2, ...</summary>
        internal static string ReplacePlaceholders(string sql, out int count)
        {
            var sb = new StringBuilder(sql.Length + 16);
            count = 0;
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    int end = sql.IndexOf(c, i + 1);
                    end = end < 0 ? sql.Length : end + 1;   // '' and "" escapes are two literals back to back
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    int end = sql.IndexOf('\n', i);
                    end = end < 0 ? sql.Length : end;
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? sql.Length : end + 2;
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '?')
                {
                    count++;
                    sb.Append("@p").Append(count);
                    i++;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }

        // ---- Stored procedures ------------------------------------------------------------------

        private sealed class Row
        {
            public string[] Names;
            public object[] Values;
        }

        /// <summary>Calls the function standing in for the procedure and fills the out parameters.</summary>
        private void CallProcedure()
        {
            var connection = RequireConnection();
            var inputs = parameters.Cast<OracleParameter>()
                .Where(p => p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
                .ToList();
            var outputs = parameters.Cast<OracleParameter>()
                .Where(p => p.Direction == ParameterDirection.Output || p.Direction == ParameterDirection.InputOutput || p.Direction == ParameterDirection.ReturnValue)
                .ToList();
            var sql = new StringBuilder("SELECT * FROM ").Append(FunctionName(CommandText)).Append('(');
            for (int i = 0; i < inputs.Count; i++)
                sql.Append(i == 0 ? "@p" : ", @p").Append(i + 1);
            sql.Append(')');

            // A refcursor lives as long as the caller's transaction, on which it is fetched later.
            var transaction = Transaction ?? connection.CurrentTransaction;
            Row row = null;
            using (var command = NewCommand(sql.ToString()))
            {
                for (int i = 0; i < inputs.Count; i++)
                    command.Parameters.Add(ToNpgsql("p" + (i + 1), inputs[i]));
                current = command;
                try
                {
                    using (var reader = command.ExecuteReader())
                    {
                        // Read the row into memory and close the reader before the values are used.
                        if (reader.Read())
                        {
                            row = new Row
                            {
                                Names = new string[reader.FieldCount],
                                Values = new object[reader.FieldCount],
                            };
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                string typeName = reader.GetDataTypeName(i);
                                row.Names[i] = reader.GetName(i);
                                row.Values[i] = reader.IsDBNull(i) || typeName == "void" ? DBNull.Value
                                    : typeName == "refcursor" ? new OracleRefCursor(connection, transaction, reader.GetString(i))
                                    : reader.GetValue(i);
                            }
                        }
                    }
                }
                finally
                {
                    current = null;
                }
            }

            // ODP.NET fills out parameters by their place in the procedure's signature, or by name
            // with BindByName. Here they take columns of the function's first result row, first by
            // name (ignoring case and a leading : or @), then the remaining columns in order. Any
            // parameter left unmatched gets DBNull, and so does every one when no row comes back.
            var columnOf = row == null ? new Dictionary<OracleParameter, int>() : MapOutputs(outputs, row.Names);
            foreach (var p in outputs)
                p.Value = columnOf.TryGetValue(p, out int column) ? row.Values[column] : DBNull.Value;
        }

        /// <summary>Out parameter → column: first by name, then the rest in order.</summary>
        private static Dictionary<OracleParameter, int> MapOutputs(List<OracleParameter> outputs, string[] columns)
        {
            var map = new Dictionary<OracleParameter, int>();
            var used = new bool[columns.Length];
            foreach (var p in outputs)
            {
                string name = BareName(p.ParameterName);
                if (name.Length == 0) continue;
                for (int i = 0; i < columns.Length; i++)
                {
                    if (!used[i] && string.Equals(columns[i], name, StringComparison.OrdinalIgnoreCase))
                    {
                        map[p] = i;
                        used[i] = true;
                        break;
                    }
                }
            }
            int next = 0;
            foreach (var p in outputs)
            {
                if (map.ContainsKey(p)) continue;
                while (next < columns.Length && used[next]) next++;
                if (next >= columns.Length) break;
                map[p] = next;
                used[next] = true;
            }
            return map;
        }

        /// <summary>PKG.PROC → "pkg"."proc"; PROC → "public"."proc"; OWNER.PKG.PROC → "pkg"."proc".</summary>
        internal static string FunctionName(string commandText)
        {
            var parts = (commandText ?? string.Empty).Trim().Split('.').Select(s => s.Trim().Trim('"')).ToArray();
            if (parts.Length == 0 || parts[parts.Length - 1].Length == 0)
                throw new InvalidOperationException("The stored procedure name is empty.");
            string function = parts[parts.Length - 1].ToLowerInvariant();
            // ODP.NET calls OWNER.PKG.PROC in the owner's schema. Here the owner is dropped and
            // the package becomes the schema. Both names are lowercased even when they were
            // quoted, whereas Oracle keeps the case of quoted names, and a bare name goes to
            // schema public.
            string schema = parts.Length > 1 ? parts[parts.Length - 2].ToLowerInvariant() : "public";
            return OracleRefCursor.Quote(schema) + "." + OracleRefCursor.Quote(function);
        }

        // ---- Common ------------------------------------------------------------------------------

        private OracleConnection RequireConnection()
        {
            if (Connection == null)
                throw new InvalidOperationException("The OracleCommand has no connection.");
            if (Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not open.");
            return Connection;
        }

        private NpgsqlCommand NewCommand(string sql)
        {
            var connection = RequireConnection();
            var transaction = Transaction ?? connection.CurrentTransaction;
            return new NpgsqlCommand(sql, connection.Inner, transaction?.Inner) { CommandTimeout = CommandTimeout };
        }

        private static string BareName(string name) => (name ?? string.Empty).Trim().TrimStart(':', '@');

        /// <summary>The Npgsql parameter for a value, typed so that PostgreSQL can pick the function.</summary>
        internal static NpgsqlParameter ToNpgsql(string name, OracleParameter p)
        {
            object value = p.Value;
            if (value == null || value is DBNull || (value is string s && s.Length == 0))
                return new NpgsqlParameter(name, TypeFor(p.DbType)) { Value = DBNull.Value };
            switch (value)
            {
                case string _:
                    return new NpgsqlParameter(name, NpgsqlDbType.Text) { Value = value };
                case bool _:
                    return new NpgsqlParameter(name, NpgsqlDbType.Boolean) { Value = value };
                case DateTime _:
                    return new NpgsqlParameter(name, NpgsqlDbType.Timestamp) { Value = value };
            }
            if (value is decimal || value is double || value is float || value is int || value is long
                || value is short || value is byte || value is sbyte || value is uint || value is ulong || value is ushort)
                return new NpgsqlParameter(name, NpgsqlDbType.Numeric) { Value = Convert.ToDecimal(value) };
            return new NpgsqlParameter(name, value);
        }

        private static NpgsqlDbType TypeFor(DbType type)
        {
            switch (type)
            {
                case DbType.Byte:
                case DbType.SByte:
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                case DbType.UInt16:
                case DbType.UInt32:
                case DbType.UInt64:
                case DbType.Decimal:
                case DbType.Double:
                case DbType.Single:
                case DbType.Currency:
                case DbType.VarNumeric:
                    return NpgsqlDbType.Numeric;
                case DbType.Date:
                case DbType.DateTime:
                case DbType.DateTime2:
                case DbType.DateTimeOffset:
                    return NpgsqlDbType.Timestamp;
                case DbType.Boolean:
                    return NpgsqlDbType.Boolean;
                default:
                    return NpgsqlDbType.Text;
            }
        }
    }
}
