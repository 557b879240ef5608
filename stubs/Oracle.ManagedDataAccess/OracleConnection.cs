// Stand-in for ODP.NET (Oracle.ManagedDataAccess) over PostgreSQL: every call is handed on to a
// local PostgreSQL server through Npgsql. The connection string is an Npgsql (PostgreSQL) one.
using System;
using System.Data;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnection : IDbConnection
    {
        private readonly NpgsqlConnection inner;

        public OracleConnection() : this(null) { }

        public OracleConnection(string connectionString)
        {
            // The string goes to NpgsqlConnection as it is, so it must use Npgsql keywords such as
            // Host and Username. ODP.NET instead expects Oracle keywords such as Data Source and
            // User Id.
            inner = string.IsNullOrEmpty(connectionString) ? new NpgsqlConnection() : new NpgsqlConnection(connectionString);
        }

        /// <summary>The PostgreSQL connection every call is handed on to.</summary>
        internal NpgsqlConnection Inner => inner;

        /// <summary>The transaction begun on this connection and not yet ended, if any.</summary>
        internal OracleTransaction CurrentTransaction { get; set; }

        public string ConnectionString
        {
            get => inner.ConnectionString;
            set => inner.ConnectionString = value;
        }

        public int ConnectionTimeout => inner.ConnectionTimeout;

        public string Database => inner.Database;

        public ConnectionState State => inner.State;

        public void Open() => inner.Open();

        public void Close()
        {
            CurrentTransaction = null;
            inner.Close();
        }

        public void Dispose()
        {
            CurrentTransaction = null;
            inner.Dispose();
        }

        public OracleTransaction BeginTransaction() => BeginTransaction(IsolationLevel.ReadCommitted);

        public OracleTransaction BeginTransaction(IsolationLevel il)
        {
            if (CurrentTransaction != null)
                throw new InvalidOperationException("A transaction is already in progress on this connection.");
            var tx = inner.BeginTransaction(il == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : il);
            CurrentTransaction = new OracleTransaction(this, tx);
            return CurrentTransaction;
        }

        IDbTransaction IDbConnection.BeginTransaction() => BeginTransaction();

        IDbTransaction IDbConnection.BeginTransaction(IsolationLevel il) => BeginTransaction(il);

        public OracleCommand CreateCommand() => new OracleCommand { Connection = this };

        IDbCommand IDbConnection.CreateCommand() => CreateCommand();

        public void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("ChangeDatabase is not supported by the ODP.NET stand-in.");
        }
    }
}
