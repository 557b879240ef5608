// Stand-in for ODP.NET (Oracle.ManagedDataAccess) over PostgreSQL: a transaction of the
// PostgreSQL connection, whose Connection is the OracleConnection that began it.
using System.Data;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleTransaction : IDbTransaction
    {
        private readonly OracleConnection connection;
        private readonly NpgsqlTransaction inner;
        private readonly IsolationLevel isolationLevel;
        private bool completed;

        internal OracleTransaction(OracleConnection connection, NpgsqlTransaction inner)
        {
            this.connection = connection;
            this.inner = inner;
            isolationLevel = inner.IsolationLevel;
        }

        internal NpgsqlTransaction Inner => inner;

        /// <summary>True while neither committed, rolled back nor disposed.</summary>
        internal bool IsActive => !completed && connection.CurrentTransaction == this;

        public OracleConnection Connection => connection;

        IDbConnection IDbTransaction.Connection => connection;

        public IsolationLevel IsolationLevel => isolationLevel;

        public void Commit()
        {
            inner.Commit();
            End();
        }

        public void Rollback()
        {
            inner.Rollback();
            End();
        }

        public void Dispose()
        {
            if (!completed)
            {
                inner.Dispose();
                End();
            }
        }

        private void End()
        {
            completed = true;
            if (connection.CurrentTransaction == this)
                connection.CurrentTransaction = null;
        }
    }
}
