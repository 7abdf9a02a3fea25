// Stand-in for Devart.Data.PostgreSql (a commercial provider no registry serves): the members this code base calls, handed on to Npgsql.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// A PostgreSQL connection. The connection string takes Devart's keys; "Initial Schema" is
    /// handed to Npgsql as its "Search Path".
    /// </summary>
    public class PgSqlConnection : DbConnection
    {
        readonly NpgsqlConnection m_connection = new NpgsqlConnection();
        internal PgSqlTransaction m_transaction;

        public PgSqlConnection(string in_connectionString)
        {
            ConnectionString = in_connectionString;
        }

        public override string ConnectionString
        {
            // Reading this back gives the string as rewritten for Npgsql, with "Search Path" in
            // place of "Initial Schema", rather than the string that was set, as Devart's class
            // returns.
            get => m_connection.ConnectionString;
            set
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = value ?? "" };
                if (builder.TryGetValue("Initial Schema", out object schema))
                {
                    builder.Remove("Initial Schema");
                    builder["Search Path"] = schema;
                }
                m_connection.ConnectionString = builder.ConnectionString;
            }
        }

        /// <summary>
        /// The schema that unqualified names resolve to on this connection.
        /// </summary>
        public string Schema
        {
            get
            {
                using (var command = new NpgsqlCommand("SELECT current_schema();", m_connection))
                    return command.ExecuteScalar() as string;
            }
        }

        public override string Database => m_connection.Database;
        public override string DataSource => m_connection.DataSource;
        public override string ServerVersion => m_connection.ServerVersion;
        public override ConnectionState State => m_connection.State;
        public override void ChangeDatabase(string databaseName) => m_connection.ChangeDatabase(databaseName);
        public override void Open() => m_connection.Open();
        public override void Close() => m_connection.Close();

        public new PgSqlTransaction BeginTransaction() => BeginTransaction(IsolationLevel.Unspecified);

        public new PgSqlTransaction BeginTransaction(IsolationLevel in_isolationLevel)
        {
            m_transaction = new PgSqlTransaction(this, m_connection.BeginTransaction(in_isolationLevel));
            return m_transaction;
        }

        /// <summary>
        /// Commits the transaction begun on this connection; with none open there is nothing to commit.
        /// </summary>
        public void Commit() => m_transaction?.Commit();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => BeginTransaction(isolationLevel);

        protected override DbCommand CreateDbCommand() => new PgSqlCommand(this, m_connection.CreateCommand());

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_connection.Dispose();
            base.Dispose(disposing);
        }
    }

    public class PgSqlTransaction : DbTransaction
    {
        readonly PgSqlConnection m_connection;
        internal readonly NpgsqlTransaction m_transaction;

        internal PgSqlTransaction(PgSqlConnection in_connection, NpgsqlTransaction in_transaction)
        {
            m_connection = in_connection;
            m_transaction = in_transaction;
        }

        public override IsolationLevel IsolationLevel => m_transaction.IsolationLevel;
        protected override DbConnection DbConnection => m_connection;
        public override void Commit() => End(m_transaction.Commit);
        public override void Rollback() => End(m_transaction.Rollback);

        void End(System.Action in_end)
        {
            in_end();
            if (m_connection.m_transaction == this)
                m_connection.m_transaction = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_transaction.Dispose();
                if (m_connection.m_transaction == this)
                    m_connection.m_transaction = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Hands a command on to Npgsql, unwrapping the transaction it is given.
    /// </summary>
    public class PgSqlCommand : DbCommand
    {
        readonly NpgsqlCommand m_command;
        DbConnection m_connection;
        PgSqlTransaction m_transaction;

        internal PgSqlCommand(PgSqlConnection in_connection, NpgsqlCommand in_command)
        {
            m_connection = in_connection;
            m_command = in_command;
        }

        public override string CommandText { get => m_command.CommandText; set => m_command.CommandText = value; }
        public override int CommandTimeout { get => m_command.CommandTimeout; set => m_command.CommandTimeout = value; }
        public override CommandType CommandType { get => m_command.CommandType; set => m_command.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => m_command.UpdatedRowSource; set => m_command.UpdatedRowSource = value; }
        protected override DbConnection DbConnection { get => m_connection; set => m_connection = value; }
        protected override DbParameterCollection DbParameterCollection => m_command.Parameters;

        protected override DbTransaction DbTransaction
        {
            get => m_transaction;
            set
            {
                m_transaction = (PgSqlTransaction)value;
                m_command.Transaction = m_transaction?.m_transaction;
            }
        }

        public override void Cancel() => m_command.Cancel();
        public override int ExecuteNonQuery() => m_command.ExecuteNonQuery();
        public override object ExecuteScalar() => m_command.ExecuteScalar();
        public override void Prepare() => m_command.Prepare();
        protected override DbParameter CreateDbParameter() => m_command.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => m_command.ExecuteReader(behavior);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_command.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Builds a connection string from Devart's key names.
    /// </summary>
    public class PgSqlConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string Host { get => Get("Host"); set => this["Host"] = value; }
        public int Port { get => int.Parse(Get("Port") ?? "5432"); set => this["Port"] = value; }
        public string UserId { get => Get("User Id"); set => this["User Id"] = value; }
        public string Password { get => Get("Password"); set => this["Password"] = value; }
        public string Database { get => Get("Database"); set => this["Database"] = value; }

        string Get(string in_key) => TryGetValue(in_key, out object value) ? value as string ?? value.ToString() : null;
    }
}
