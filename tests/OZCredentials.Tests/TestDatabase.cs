using System;
using Npgsql;
using Xunit;

// One test at a time: Mono 6.8 now and then ended the test host with a SIGSEGV when the classes started at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OZCredentials.Tests
{
    /// <summary>
    /// A database of its own for one test, made on the server that OZ_TEST_DB names and dropped afterwards.
    /// </summary>
    sealed class TestDatabase : IDisposable
    {
        static readonly string s_server = Environment.GetEnvironmentVariable("OZ_TEST_DB") ?? "Host=127.0.0.1;Username=oz;Password=oz;Database=oz";
        readonly string m_name = "oz_test_" + Guid.NewGuid().ToString("N");

        public TestDatabase()
        {
            Run(s_server, $"CREATE DATABASE {m_name};");
            ConnectionString = new NpgsqlConnectionStringBuilder(s_server) { Database = m_name, Pooling = false }.ConnectionString;
        }

        public string ConnectionString { get; }

        public object Scalar(string in_sql, params NpgsqlParameter[] in_parameters)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(in_sql, connection))
            {
                connection.Open();
                command.Parameters.AddRange(in_parameters);
                return command.ExecuteScalar();
            }
        }

        static void Run(string in_connectionString, string in_sql)
        {
            using (var connection = new NpgsqlConnection(in_connectionString))
            using (var command = new NpgsqlCommand(in_sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public void Dispose() => Run(s_server, $"DROP DATABASE IF EXISTS {m_name} WITH (FORCE);");
    }
}
