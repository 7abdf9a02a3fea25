/*
 * Tests OZCredentialsInterface against a TestDatabase that is disposed at the end of each test. It
 * covers schema creation on construction, user and group changes, group membership and access
 * tokens, password checks and password reset requests. Each test works through the interface,
 * except where it uses db.Scalar on the oz_credentials tables. It does so to see or force state
 * the interface does not expose, such as the version count, leftover password rows or an aged
 * reset request.
 */
using System;
using System.Linq;
using Npgsql;
using OZCredentials.Model;
using Xunit;

namespace OZCredentials.Tests
{
    public class CredentialsInterfaceTests
    {
        static User NewUser(string in_name) => new User { user_name = in_name, full_name = in_name + " Full", email = in_name + "@example.org" };

        [Fact]
        public void Construction_CreatesTheSchemaOnce()
        {
            using (var db = new TestDatabase())
            {
                // The first construction on an empty database creates the oz_credentials schema
                // and records its versions.
                new OZCredentialsInterface(db.ConnectionString);
                var versions = db.Scalar("SELECT count(*) FROM oz_credentials.oz_credentials_versions;");
                var user = new OZCredentialsInterface(db.ConnectionString).AddUser(NewUser("kept"));

                // A second construction applies nothing and keeps the data.
                Assert.Equal(7L, versions);
                Assert.Equal(versions, db.Scalar("SELECT count(*) FROM oz_credentials.oz_credentials_versions;"));
                Assert.Equal("kept", new OZCredentialsInterface(db.ConnectionString).GetUser(user.user_id).user_name);
            }
        }

        [Fact]
        public void Users_AddGetUpdateDelete()
        {
            using (var db = new TestDatabase())
            {
                var credentials = new OZCredentialsInterface(db.ConnectionString);
                // AddUser returns the stored user with a newly assigned non-empty user_id, and the
                // optional second argument sets its password.
                var user = credentials.AddUser(NewUser("bob"), "pw");

                Assert.NotEqual(Guid.Empty, user.user_id);
                // Adding a user whose name and id already exist throws ArgumentException rather
                // than creating a duplicate.
                Assert.Throws<ArgumentException>(() => credentials.AddUser(user));
                Assert.Equal(user.user_id, credentials.GetUser("bob").user_id);

                user.full_name = "Robert";
                credentials.UpdateUser(user);
                Assert.Equal("Robert", credentials.GetUser(user.user_id).full_name);
                Assert.Single(credentials.GetAllUsers());

                credentials.DeleteUser(user.user_id);
                Assert.Null(credentials.GetUser("bob"));
                // Deleting the user also removes its row in the passwords table.
                Assert.Equal(0L, db.Scalar("SELECT count(*) FROM oz_credentials.passwords;"));
            }
        }

        [Fact]
        public void Groups_AddGetReplaceMembersDelete_AndAccessToken()
        {
            using (var db = new TestDatabase())
            {
                var credentials = new OZCredentialsInterface(db.ConnectionString);
                var ann = credentials.AddUser(NewUser("ann"));
                var ben = credentials.AddUser(NewUser("ben"));
                var group = credentials.AddGroup(new Group { group_name = "desk" });
                // A new group's user_ids is empty, not null.
                Assert.Empty(group.user_ids);

                // UpdateGroup replaces both the whole member set and the name. After the second
                // call only ben is a member, and the group is found as desk2.
                group.user_ids = new[] { ann.user_id, ben.user_id };
                credentials.UpdateGroup(group);
                group.user_ids = new[] { ben.user_id };
                group.group_name = "desk2";
                credentials.UpdateGroup(group);

                var read = credentials.GetGroup("desk2");
                Assert.Equal(new[] { ben.user_id }, read.user_ids);
                Assert.Equal("desk2", credentials.GetGroup(group.group_id).group_name);
                // GetUserWithGroups returns a tuple whose Item2 holds the user's groups, looked up
                // by name or by id.
                Assert.Equal(group.group_id, credentials.GetUserWithGroups("ben").Item2.Single().group_id);
                Assert.Empty(credentials.GetUserWithGroups(ann.user_id).Item2);

                var token = credentials.GetUserAccessToken(ben.user_id);
                Assert.Equal(ben.user_id, token.UserSid);
                Assert.Equal(new[] { group.group_id }, token.GroupSids);
                // Unknown ids and names give null, not an empty token or tuple.
                Assert.Null(credentials.GetUserAccessToken(Guid.NewGuid()));
                Assert.Null(credentials.GetUserWithGroups(Guid.NewGuid()));
                Assert.Null(credentials.GetUserWithGroups("nobody"));

                // A deleted user leaves its groups, and a deleted group leaves its members' tokens.
                group.user_ids = new[] { ann.user_id, ben.user_id };
                credentials.UpdateGroup(group);
                // With both users in the group, deleting ann drops her from its members. Deleting
                // the group then empties ben's GroupSids.
                credentials.DeleteUser(ann.user_id);
                Assert.Equal(new[] { ben.user_id }, credentials.GetGroup(group.group_id).user_ids);
                credentials.DeleteGroup(group.group_id);
                Assert.Empty(credentials.GetUserAccessToken(ben.user_id).GroupSids);
                Assert.Null(credentials.GetGroup("desk2"));
                Assert.Empty(credentials.GetAllGroups());
            }
        }

        [Fact]
        public void Passwords_SetCheckClear()
        {
            using (var db = new TestDatabase())
            {
                var credentials = new OZCredentialsInterface(db.ConnectionString);
                var user = credentials.AddUser(NewUser("cat"));

                // No password set yet: nothing validates.
                Assert.Null(credentials.GetUserIfValidated("cat", ""));

                credentials.SetPassword(user.user_id, "right");
                Assert.Equal(user.user_id, credentials.GetUserIfValidated("cat", "right").user_id);
                Assert.Null(credentials.GetUserIfValidated("cat", "wrong"));
                Assert.Null(credentials.GetUserIfValidated("nobody", "right"));
                // A null password is rejected with ArgumentNullException; ClearPassword below is
                // the way to remove one.
                Assert.Throws<ArgumentNullException>(() => credentials.SetPassword(user.user_id, null));

                credentials.ClearPassword(user.user_id);
                Assert.Null(credentials.GetUserIfValidated("cat", "right"));
            }
        }

        [Fact]
        public void PasswordReset_CreateValidateSetInvalidateExpire()
        {
            using (var db = new TestDatabase())
            {
                var credentials = new OZCredentialsInterface(db.ConnectionString);
                var user = credentials.AddUser(NewUser("dan"), "old");

                // Passing true also drops the current password, so 'old' stops validating at once.
                // The request itself validates only with both its exact request_string and its id.
                var request = credentials.CreatePasswordResetRequest(user.user_id, true);
                Assert.Null(credentials.GetUserIfValidated("dan", "old"));
                Assert.True(credentials.ValidatePasswordResetRequest(request.request_id, request.request_string));
                Assert.False(credentials.ValidatePasswordResetRequest(request.request_id, request.request_string + "x"));
                Assert.False(credentials.ValidatePasswordResetRequest(Guid.NewGuid(), request.request_string));

                // SetPasswordRequest sets the password through the request and uses the request
                // up.
                credentials.SetPasswordRequest(request.request_id, "new");
                Assert.NotNull(credentials.GetUserIfValidated("dan", "new"));
                // Used once, the request no longer validates.
                Assert.False(credentials.ValidatePasswordResetRequest(request.request_id, request.request_string));

                // Without true, the existing password keeps working while the request is open.
                var invalidated = credentials.CreatePasswordResetRequest(user.user_id);
                Assert.NotNull(credentials.GetUserIfValidated("dan", "new"));
                credentials.SetPasswordResetRequestInvalid(invalidated.request_id);
                Assert.False(credentials.ValidatePasswordResetRequest(invalidated.request_id, invalidated.request_string));

                // A request is valid for one day.
                var old = credentials.CreatePasswordResetRequest(user.user_id);
                // Backdating request_time by 25 hours puts it past the one-day limit, so
                // validation fails.
                db.Scalar("UPDATE oz_credentials.password_reset_requests SET request_time = :time WHERE request_id = :id;",
                    new NpgsqlParameter("time", DateTime.UtcNow.AddHours(-25)), new NpgsqlParameter("id", old.request_id));
                Assert.False(credentials.ValidatePasswordResetRequest(old.request_id, old.request_string));
            }
        }
    }
}
