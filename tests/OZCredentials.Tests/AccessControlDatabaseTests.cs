/*
 * Checks that OZAccessControlDatabaseInterface stores access control lists in PostgreSQL keyed by
 * name, on a TestDatabase that exists only for the test. Each construction runs its schema
 * migration once, in the schema the connection string names.
 */
using System;
using Npgsql;
using OZAccessControl;
using OZAccessControlDatabase;
using OZPostgresUtil;
using Xunit;

namespace OZCredentials.Tests
{
    public class AccessControlDatabaseTests
    {
        [Fact]
        public void SetAcl_StoresByKey_OverwritesAndMissingKeyIsNull()
        {
            using (var db = new TestDatabase())
            {
                var store = new OZAccessControlDatabaseInterface(new DatabaseInstance(db.ConnectionString));
                var user = Guid.NewGuid();
                var token = new AccessToken { UserSid = user, GroupSids = new Guid[0] };

                // A single entry allowing Read for the token's own user, whose token has no
                // groups.
                store.SetAcl("Admin", new AccessControlList(new[] { new AccessControlEntry { SecurityIdentifier = user, AccessType = AccessType.Allow, AccessMask = AccessMask.Read } }));
                Assert.Equal(AccessCheckResult.AccessAllowed, store.GetAcl("Admin").CheckAccess(token, AccessMask.Read));

                store.SetAcl("Admin", new AccessControlList(new AccessControlEntry[0]));
                Assert.Empty(store.GetAcl("Admin").Entries);
                // Writing the same key again replaces the row instead of adding another.
                Assert.Equal(1L, db.Scalar("SELECT count(*) FROM access_control_lists;"));
                // An unknown key gives null, not an empty list.
                Assert.Null(store.GetAcl("Other"));

                // A second construction finds its migration applied.
                new OZAccessControlDatabaseInterface(new DatabaseInstance(db.ConnectionString));
                Assert.Equal(1L, db.Scalar("SELECT count(*) FROM oz_access_control_versions;"));
            }
        }

        [Fact]
        public void Migration_GoesInTheConnectionsInitialSchema()
        {
            using (var db = new TestDatabase())
            {
                db.Scalar("CREATE SCHEMA acl;");
                // "Initial Schema" is appended so that the migration and data tables land in
                // schema acl.
                var connectionString = new NpgsqlConnectionStringBuilder(db.ConnectionString).ConnectionString + ";Initial Schema=acl";
                var store = new OZAccessControlDatabaseInterface(new DatabaseInstance(connectionString));
                store.SetAcl("k", new AccessControlList(new AccessControlEntry[0]));

                Assert.Equal(1L, db.Scalar("SELECT count(*) FROM acl.oz_access_control_versions;"));
                Assert.Equal(1L, db.Scalar("SELECT count(*) FROM acl.access_control_lists;"));
            }
        }
    }
}
