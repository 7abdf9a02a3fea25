/*
 * Tests DatabaseSchemaDefinition.ApplyDatabaseSchema with small schemas built for the test: a
 * version table in public, an initialization step and numbered change scripts. Two runs check that
 * the initialization and already recorded steps are not repeated. They also check that a failing
 * step leaves earlier steps in place, records nothing for itself and is applied on the next run.
 */
using System;
using System.Data;
using Dapper;
using OZPostgresUtil;
using OZPostgresUtil.Schema;
using Xunit;

namespace OZCredentials.Tests
{
    public class PostgresUtilTests
    {
        /// <summary>
        /// Builds a definition whose change script i carries the comment 'step i' and the given
        /// SQL, so the versions table can be checked by number and comment.
        /// </summary>
        static DatabaseSchemaDefinition Schema(params string[][] in_steps)
        {
            var steps = new ChangeScript[in_steps.Length];
            for (int i = 0; i < steps.Length; ++i)
                steps[i] = new ChangeScript { Comment = "step " + i, Scripts = in_steps[i] };

            return new DatabaseSchemaDefinition
            {
                VersionTableSchemaName = "public",
                VersionTableName = "versions",
                InitializationCommandFunction = (IDbConnection connection, IDbTransaction transaction) =>
                    connection.Execute("CREATE TABLE initialized (id int);", null, transaction),
                ChangeScripts = steps,
            };
        }

        [Fact]
        public void ApplyDatabaseSchema_InitializesOnceAndAppliesOnlyNewSteps()
        {
            using (var db = new TestDatabase())
            {
                var instance = new DatabaseInstance(db.ConnectionString);
                var first = new[] { "CREATE TABLE a (id int);" };
                var second = new[] { "CREATE TABLE b (id int);", "INSERT INTO b VALUES (1);" };

                // Each run opens its own connection, and the first run initializes and records
                // step 0.
                using (var connection = instance.OpenConnection())
                    DatabaseSchemaDefinition.ApplyDatabaseSchema(connection, Schema(first));
                // Run again with a step added: the initialization and step 0 are not repeated.
                using (var connection = instance.OpenConnection())
                    DatabaseSchemaDefinition.ApplyDatabaseSchema(connection, Schema(first, second));

                // Versions are numbered from 0, so two steps give a maximum of 1, and both of step
                // 1's statements ran.
                Assert.Equal(1, db.Scalar("SELECT max(version) FROM versions;"));
                Assert.Equal("step 1", db.Scalar("SELECT comment FROM versions WHERE version = 1;"));
                Assert.Equal(1L, db.Scalar("SELECT count(*) FROM b;"));
            }
        }

        [Fact]
        public void ApplyDatabaseSchema_FailedStepIsRolledBackAndRetriedNextTime()
        {
            using (var db = new TestDatabase())
            {
                var instance = new DatabaseInstance(db.ConnectionString);
                var good = new[] { "CREATE TABLE a (id int);" };
                var bad = new[] { "CREATE TABLE c (id int);", "INSERT INTO missing VALUES (1);" };

                // Step 1 creates table c and then fails on a missing table, so its whole change
                // must be rolled back, including c.
                using (var connection = instance.OpenConnection())
                    Assert.ThrowsAny<Exception>(() => DatabaseSchemaDefinition.ApplyDatabaseSchema(connection, Schema(good, bad)));

                // Step 0 stands; nothing of step 1 does.
                Assert.Equal(0, db.Scalar("SELECT max(version) FROM versions;"));
                Assert.Equal(0L, db.Scalar("SELECT count(*) FROM pg_tables WHERE tablename = 'c';"));

                // Running again with step 1 replaced applies only that step, since step 0 is
                // already recorded.
                var fixedStep = new[] { "CREATE TABLE c (id int);" };
                using (var connection = instance.OpenConnection())
                    DatabaseSchemaDefinition.ApplyDatabaseSchema(connection, Schema(good, fixedStep));
                Assert.Equal(1, db.Scalar("SELECT max(version) FROM versions;"));
            }
        }

        [Fact]
        public void OpenConnection_FailsOnAnUnreachableServer()
        {
            var instance = new DatabaseInstance("Host=127.0.0.1;Port=1;Username=oz;Password=oz;Database=oz;Timeout=2");
            // An unreachable server makes OpenConnection throw, and a null connection string
            // throws at construction.
            Assert.ThrowsAny<Exception>(() => instance.OpenConnection());
            Assert.Throws<ArgumentNullException>(() => new DatabaseInstance(null));
        }
    }
}
