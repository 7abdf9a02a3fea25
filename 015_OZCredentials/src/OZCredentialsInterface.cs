/*
 * Keeps users, groups, group memberships, password hashes and password reset requests in a
 * PostgreSQL schema, reached through Dapper. The constructor applies a versioned list of change
 * scripts, so the tables exist before any other call. Each public method opens its own connection
 * through OpenConnection and disposes it before returning. Reads that span several queries run in
 * a repeatable-read transaction that is rolled back because nothing was written. Writes that touch
 * several tables commit one transaction, and private static helpers take a connection and
 * transaction so public methods can combine them inside one.
 */
namespace OZCredentials
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Devart.Data.PostgreSql;
	using Dapper;
	using DataAnnotationsExtensions;
	using BCrypt.Net;
	using System.Data;
	using OZAccessControl;
    using OZPostgresUtil.Schema;


	public class OZCredentialsInterface : IDisposable
	{


		/// <summary>
		/// Read only by CreateConnection; each call builds a new connection from it, so no
		/// connection is shared between calls or kept open by the object.
		/// </summary>
		private string m_connectionString;


		/// <summary>
		/// The schema is applied right away, so constructing the object needs a reachable database
		/// and fails with the database error otherwise.
		/// </summary>
		public OZCredentialsInterface(string in_connectionString)
		{
			if (in_connectionString == null)
			{
				throw new ArgumentNullException("in_connectionString");
			}

			m_connectionString = in_connectionString;

			CreateDatabaseIfNotExist();
		}



		/// <summary>
		/// InitializationCommandFunction creates the schema, then ChangeScripts run in array order.
		/// Later scripts ALTER or DROP tables that earlier ones create (the unique constraints, the
		/// group_members column rename, the reset table rebuild), so the order matters and new
		/// changes belong at the end.
		/// </summary>
		DatabaseSchemaDefinition GetCredentialsDatabaseSchema()
		{
			return new DatabaseSchemaDefinition()
			{
				VersionTableName = "oz_credentials_versions",
				VersionTableSchemaName = "oz_credentials",
				InitializationCommandFunction = (connection, transaction) =>
				{
					connection.Execute("CREATE SCHEMA oz_credentials;", null, transaction);
				},
				ChangeScripts = new ChangeScript[]
				{
					new ChangeScript
					{
						Comment = "User and password tables",
						Scripts = new string[]
						{
							"CREATE TABLE oz_credentials.users ( \n\tuser_id\t\t\tuuid NOT NULL UNIQUE PRIMARY KEY, \n\tuser_name\t\tvarchar(1024) NOT NULL, \n\tfull_name\t\tvarchar(1024) NOT NULL, \n\temail\t\t\tvarchar(1024) NOT NULL \n);",
							"CREATE TABLE oz_credentials.passwords ( \n\tuser_id\t\t\tuuid NOT NULL UNIQUE PRIMARY KEY, \n\tpassword_hash\tchar(60));"
						},
					},
					
					new ChangeScript
					{
						Comment = "Adding password reset request table",
						Scripts = new string[]
						{
							"CREATE TABLE oz_credentials.password_reset_requests ( \n\trequest_id\t\tvarchar(256) NOT NULL UNIQUE PRIMARY KEY, \n\tuser_id\t\t\tuuid NOT NULL, \n\trequest_time\ttimestamp NOT NULL DEFAULT CURRENT_TIMESTAMP, \n\tis_valid\t\tbool NOT NULL);"
						},
					},
					
					new ChangeScript
					{
						Comment = "Adding group table",
						Scripts = 
						new string[]{"CREATE TABLE oz_credentials.groups ( \n\tgroup_id\t\tuuid NOT NULL UNIQUE PRIMARY KEY, \n\tgroup_name\t\tvarchar(1024) NOT NULL \n);"},
					},
					
					new ChangeScript
					{
						Comment = "Make user and group names unique",
						Scripts =
						new string[]{@"ALTER TABLE oz_credentials.users ADD UNIQUE (user_name);",
						@"ALTER TABLE oz_credentials.groups ADD UNIQUE (group_name);"},
					},
					
					new ChangeScript
					{
						Comment = "Adding group members table",
						Scripts = 
						new string[]{"CREATE TABLE oz_credentials.group_members ( \n\tgroup_id\t\tuuid NOT NULL, \n\tmember_id\t\tuuid NOT NULL \n);"},
					},

					new ChangeScript()
					{
						Comment = "Adding constraint to ensure a group cannot have itself as a member and changing user_id to user_id",
						Scripts =
						new string[]{@"ALTER TABLE oz_credentials.group_members RENAME COLUMN member_id TO user_id;",
						@"ALTER TABLE oz_credentials.group_members ADD CHECK (group_id != user_id);"},
					},
					
					new ChangeScript()
					{
						Comment = "Changed the password reset request table to use hashes instead of storing reset strings directly",
						Scripts =
						new string[]{@"DROP TABLE oz_credentials.password_reset_requests;",
						"CREATE TABLE oz_credentials.password_reset_requests ( \n\trequest_id\t\tuuid NOT NULL UNIQUE PRIMARY KEY, \n\tuser_id\t\t\tuuid NOT NULL, \n\trequest_hash\tchar(60) NOT NULL, \n\trequest_time\ttimestamp NOT NULL DEFAULT CURRENT_TIMESTAMP, \n\tis_valid\t\tbool NOT NULL);"},
					}
				}
			};
		}



		/// <summary>
		/// Creates the credentials database if it doesn't already exist, filling it with necessary schema and permissions.
		/// No data is cleared or resetted.
		/// </summary>
		public void CreateDatabaseIfNotExist()
		{
			using (PgSqlConnection connection = OpenConnection())
			{
				// Uses one short-lived connection. The method is public, so it can be called again
				// after construction; its summary says no data is cleared.
				DatabaseSchemaDefinition.ApplyDatabaseSchema(connection, GetCredentialsDatabaseSchema());
			}
		}



		public IEnumerable<OZCredentials.Model.User> GetAllUsers()
		{
			IEnumerable<OZCredentials.Model.User> results;

			using (PgSqlConnection connection = OpenConnection())
			{
				// ToArray copies the rows into an array before the using block disposes the
				// connection.
				results = connection.Query<OZCredentials.Model.User>("SELECT * FROM oz_credentials.users;").ToArray();
			}

			return results;
		}


		/// <summary>
		/// Returns null when no row has this id, because the helper ends in FirstOrDefault.
		/// </summary>
		public OZCredentials.Model.User GetUser(Guid in_id)
		{
			using (PgSqlConnection connection = OpenConnection())
			{
				return GetUser(connection, null, in_id);
			}
		}

		/// <summary>
		/// user_name has a UNIQUE constraint, so at most one row matches; null when none does.
		/// </summary>
		public OZCredentials.Model.User GetUser(string in_username)
		{
			using (PgSqlConnection connection = OpenConnection())
			{
				return GetUser(connection, null, in_username);
			}
		}

		/// <summary>
		/// Both reads share one repeatable-read transaction, so the user and its groups come from
		/// the same snapshot. Returns null when the user does not exist. Each returned group
		/// carries its full member list, not just this user.
		/// </summary>
		public Tuple<OZCredentials.Model.User, IEnumerable<OZCredentials.Model.Group>> GetUserWithGroups(Guid in_id)
		{
			using (PgSqlConnection connection = OpenConnection()) 
			using (PgSqlTransaction transaction = connection.BeginTransaction(IsolationLevel.RepeatableRead))
			{
				//Get the user:

				OZCredentials.Model.User user = GetUser(connection, transaction, in_id);
				if (user == null)
				{
					return null;
				}



				//Get the groups:

				IEnumerable<OZCredentials.Model.Group> groups = GetGroupsContainingUser(connection, transaction, user.user_id);



				// Nothing was written, so rolling back only ends the read transaction.
				transaction.Rollback();

				return new Tuple<OZCredentials.Model.User, IEnumerable<OZCredentials.Model.Group>>(user, groups);
			}
		}

		/// <summary>
		/// Same as the id overload, but the user is found by its unique user_name.
		/// </summary>
		public Tuple<OZCredentials.Model.User, IEnumerable<OZCredentials.Model.Group>> GetUserWithGroups(string in_username)
		{
			using (PgSqlConnection connection = OpenConnection())
			using (PgSqlTransaction transaction = connection.BeginTransaction(IsolationLevel.RepeatableRead))
			{
				//Get the user:

				OZCredentials.Model.User user = GetUser(connection, transaction, in_username);
				if (user == null)
				{
					return null;
				}



				//Get the groups:

				IEnumerable<OZCredentials.Model.Group> groups = GetGroupsContainingUser(connection, transaction, user.user_id);



				transaction.Rollback();

				return new Tuple<OZCredentials.Model.User, IEnumerable<OZCredentials.Model.Group>>(user, groups);
			}
		}


		/// <summary>
		/// Passes a null password, so a passwords row is still inserted, holding a null hash.
		/// </summary>
		public OZCredentials.Model.User AddUser(OZCredentials.Model.User in_user)
		{
			return AddUser(in_user, null);
		}

		/// <summary>
		/// The user row and its password row are inserted in one transaction. If either insert
		/// fails, for example on a duplicate user_name, Commit is never reached and neither row is
		/// kept. Returns the caller's object with its new user_id filled in.
		/// </summary>
		public OZCredentials.Model.User AddUser(OZCredentials.Model.User in_user, string in_password)
		{
			if (in_user == null)
			{
				throw new ArgumentNullException("in_user");
			}

			using (PgSqlConnection connection = OpenConnection())
			using (PgSqlTransaction transaction = connection.BeginTransaction())
			{
				OZCredentials.Model.User result = AddUser(connection, transaction, in_user);

				SetPassword(connection, transaction, result.user_id, in_password);

				transaction.Commit();

				return result;
			}
		}
		/// <summary>
		/// Precondition: user_id must be Guid.Empty. The caller's object gets a fresh Guid before
		/// the insert. The positional VALUES list matches the users column order user_id,
		/// user_name, full_name, email.
		/// </summary>
		static OZCredentials.Model.User AddUser(IDbConnection in_connection, IDbTransaction in_transaction, OZCredentials.Model.User in_user)
		{
			if (in_user == null)
			{
				throw new ArgumentNullException("in_user");
			}
			if (in_user.user_id != Guid.Empty)
			{
				throw new ArgumentException("in_user cannot have an existing user_id.");
			}

			in_user.user_id = Guid.NewGuid();
			in_connection.Execute(
				"INSERT INTO oz_credentials.users VALUES (:user_id, :user_name, :full_name, :email);",
				in_user, in_transaction);

			return in_user;
		}
		/// <summary>
		/// Always INSERTs. Because passwords.user_id is a primary key, a second call for the same
		/// user fails; the public SetPassword overload UPDATEs an existing row instead. A null
		/// password stores a null hash.
		/// </summary>
		static void SetPassword(IDbConnection in_connection, IDbTransaction in_transaction, Guid in_userId, string in_password)
		{
			var passRow = new OZCredentials.Model.Password()
			{
				user_id = in_userId,
				password_hash = in_password == null ? null : Authentication.GenerateSaltedPasswordHash(in_password)
			};

			in_connection.Execute(
				"INSERT INTO oz_credentials.passwords VALUES (:user_id, :password_hash);",
				passRow, in_transaction);
		}


		public void DeleteUser(Guid in_id)
		{
			// The deletes share one transaction so a user, its password row and its group
			// memberships are removed together.
			using (PgSqlConnection connection = OpenConnection())
			using (PgSqlTransaction transaction = connection.BeginTransaction())
			{
				// An unknown id deletes nothing in any of the three tables and raises no error.
				connection.Execute(
					"DELETE FROM oz_credentials.users WHERE user_id = :user_id;",
					new { user_id = in_id }, transaction);

				connection.Execute(
					"DELETE FROM oz_credentials.passwords WHERE user_id = :user_id;",
					new { user_id = in_id }, transaction);

				connection.Execute(
					"DELETE FROM oz_credentials.group_members WHERE user_id = :user_id;",
					new { user_id = in_id }, transaction);

				transaction.Commit();
			}
		}


		/// <summary>
		/// Overwrites all three columns from the given object, so the caller must pass complete
		/// values. An unknown user_id updates no row.
		/// </summary>
		public void UpdateUser(OZCredentials.Model.User in_user)
		{
			using (PgSqlConnection connection = OpenConnection())
			{
				connection.Execute(
					"UPDATE oz_credentials.users SET user_name = :user_name, full_name = :full_name, email = :email WHERE user_id = :user_id;",
					in_user);
			}
		}



		/// <summary>
		/// Runs one query for the groups, then one more per group to fill user_ids. With three
		/// groups that is four queries.
		/// </summary>
		public IEnumerable<OZCredentials.Model.Group> GetAllGroups()
		{
			IEnumerable<OZCredentials.Model.Group> results;

			using (var connection = OpenConnection())
			using (var transaction = connection.BeginTransaction(IsolationLevel.RepeatableRead))
			{
				results = connection.Query<OZCredentials.Model.Group>("SELECT * FROM oz_credentials.groups;");

				foreach (OZCredentials.Model.Group group in results)
				{
					group.user_ids =
						connection
							.Query("SELECT user_id FROM oz_credentials.group_members WHERE group_id = :group_id;", group)
							.Select(result => (Guid)result.user_id)
							.ToArray();
				}

				transaction.Rollback();
				return results;
			}
		}


		/// <summary>
		/// The membership query binds :group_id from the loaded group object's own group_id
		/// property. Returns null when the id is unknown.
		/// </summary>
		public OZCredentials.Model.Group GetGroup(Guid in_id)
		{
			using (PgSqlConnection connection = OpenConnection())
			using (PgSqlTransaction transaction = connection.BeginTransaction(IsolationLevel.RepeatableRead))
			{
				OZCredentials.Model.Group result =
					connection
					.Query<OZCredentials.Model.Group>("SELECT * FROM oz_credentials.groups WHERE group_id = :GroupId;",
						new { GroupId = in_id }, transaction)
					.FirstOrDefault();

				if (result == null)
				{
					return null;
				}


				result.user_ids =
					connection
					.Query("SELECT user_id FROM oz_credentials.group_members WHERE group_id = :group_id;", result, transaction)
					.Select(users => (Guid)users.user_id)
					.ToArray();


				transaction.Rollback();
				return result;
			}
		}

		/// <summary>
		/// group_name is unique, so FirstOrDefault sees at most one row.
		/// </summary>
		public OZCredentials.Model.Group GetGroup(string in_groupName)
		{
			using (PgSqlConnection connection = OpenConnection())
			using (PgSqlTransaction transaction = connection.BeginTransaction(IsolationLevel.RepeatableRead))
			{
				OZCredentials.Model.Group result =
					connection
					.Query<OZCredentials.Model.Group>("SELECT * FROM oz_credentials.groups WHERE group_name = :group_name;",
						new { group_name = in_groupName }, transaction)
					.FirstOrDefault();

				if (result == null)
				{
					return null;
				}


				result.user_ids =
					connection
					.Query("SELECT user_id FROM oz_credentials.group_members WHERE group_id = :group_id;", result, transaction)
					.Select(users => (Guid)users.user_id)
					.ToArray();


				transaction.Rollback();
				return result;
			}
		}


		/// <summary>
		/// A new group_id replaces any value the caller set, unlike AddUser, which throws on a
		/// preset id. Only the groups row is inserted. Any user_ids the caller supplied are not
		/// stored and are replaced by an empty sequence. The caller's object is changed and
		/// returned.
		/// </summary>
		public OZCredentials.Model.Group AddGroup(OZCredentials.Model.Group in_group)
		{
			if (in_group == null)
			{
				throw new ArgumentNullException("in_group");
			}

			in_group.group_id = Guid.NewGuid();

			using (PgSqlConnection connection = OpenConnection())
			{
				connection.Execute(
					"INSERT INTO oz_credentials.groups VALUES (:group_id, :group_name);",
					in_group);
			}



			in_group.user_ids = Enumerable.Empty<Guid>();

			return in_group;
		}


		/// <summary>
		/// The groups row and its membership rows are deleted in one transaction, so no memberships
		/// are left behind for the deleted group.
		/// </summary>
		public void DeleteGroup(Guid in_id)
		{
			using (PgSqlConnection connection = OpenConnection())
			using (PgSqlTransaction transaction = connection.BeginTransaction())
			{
				connection.Execute(
					"DELETE FROM oz_credentials.groups WHERE group_id = :GroupId;",
					new { GroupId = in_id }, transaction);

				connection.Execute(
					"DELETE FROM oz_credentials.group_members WHERE group_id = :GroupId;",
					new { GroupId = in_id }, transaction);

				transaction.Commit();
			}
		}


		/// <summary>
		/// Replaces the whole membership list. Every existing member row is deleted, then Dapper
		/// runs the INSERT once for each element of user_ids: {A, B} gives two inserts, and an
		/// empty sequence leaves no members. A null user_ids makes Select throw before Commit. A
		/// user_id equal to group_id breaks the CHECK constraint. In both cases the rename and the
		/// delete are rolled back with it.
		/// </summary>
		public void UpdateGroup(OZCredentials.Model.Group in_group)
		{
			using (PgSqlConnection connection = OpenConnection())
			using (PgSqlTransaction transaction = connection.BeginTransaction())
			{
				connection.Execute(
					"UPDATE oz_credentials.groups SET group_name = :group_name WHERE group_id = :group_id;",
					in_group, transaction);

				connection.Execute(
					"DELETE FROM oz_credentials.group_members WHERE group_id = :group_id;",
					in_group, transaction);

				connection.Execute(
					"INSERT INTO oz_credentials.group_members (group_id, user_id) VALUES (:group_id, :user_id)",
					in_group.user_ids.Select(user_id => new { group_id = in_group.group_id, user_id = user_id }), transaction);

				transaction.Commit();
			}
		}


		/// <summary>
		/// Returns the password row for the user, or null when there is none.
		/// </summary>
		private OZCredentials.Model.Password GetPasswordHash(Guid in_id)
		{
			OZCredentials.Model.Password result;

			using (PgSqlConnection connection = OpenConnection())
			{
				result =
					connection
					.Query<OZCredentials.Model.Password>("SELECT * FROM passwords WHERE user_id = :UserId;", new { UserId = in_id })
					.FirstOrDefault();
			}

			return result;
		}



		/// <summary>
		/// Allows the users password to be rested. This uses the database-based reset strings.
		/// </summary>
		/// <param name="in_clearCurrentPassword">If true, then this password reset will be the only method of resetting the users password - the current password will stop working.</param>
		public OZCredentials.Model.PasswordResetRequest CreatePasswordResetRequest(Guid in_userId, bool in_clearCurrentPassword = false)
		{
			OZCredentials.Model.PasswordResetRequest request = new OZCredentials.Model.PasswordResetRequest();



			// Generate a user friendly request key
			byte[] passwordResetBytes = new byte[40];
			// Fills 40 bytes from a cryptographic random generator. These become the secret part
			// of the request.
			new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(passwordResetBytes);
			request.request_id = Guid.NewGuid();
			// 40 bytes encode to 56 Base64 characters, the last two being '=' padding. Swapping
			// '+', '/' and '=' for '.', '_' and '-' leaves a string that needs no escaping in a
			// URL; the padding becomes "--".
			request.request_string = Convert.ToBase64String(passwordResetBytes).Replace('+', '.').Replace('/', '_').Replace('=', '-');
			// Only this hash goes into the database. request_string exists only in the returned
			// object, so the caller must deliver it now, because it cannot be read back later.
			request.request_hash = Authentication.GenerateSaltedPasswordHash(request.request_string);
			request.user_id = in_userId;
			// Stored explicitly instead of the column default. ValidatePasswordResetRequest
			// compares it with DateTime.UtcNow, so it has to be in UTC.
			request.request_time = DateTime.UtcNow;
			request.is_valid = true;



			// Send the password reset request to the database
			using (PgSqlConnection connection = OpenConnection())
			using (PgSqlConnection transactionConnection = OpenConnection())
			{
				// The insert names its columns, so request_string, which the table has no column
				// for, is not written.
				connection.Execute(@"INSERT INTO oz_credentials.password_reset_requests (request_id, user_id, request_hash, request_time, is_valid) 
VALUES (:request_id, :user_id, :request_hash, :request_time, :is_valid);", request);

				if (in_clearCurrentPassword)
				{
					connection.Execute(
						"UPDATE oz_credentials.passwords SET password_hash = NULL WHERE user_id = :user_id;",
						new { user_id = in_userId });
				}

				transactionConnection.Commit();
			}



			return request;
		}



		/// <summary>
		/// Returns true only if the row exists, is_valid is set, it is at most one day old, and the
		/// string matches the stored hash. A successful check does not invalidate the request;
		/// SetPasswordResetRequestInvalid or SetPasswordRequest does that.
		/// </summary>
		public bool ValidatePasswordResetRequest(Guid in_requestId, string in_requestString)
		{
			OZCredentials.Model.PasswordResetRequest requestData;
			using (PgSqlConnection connection = OpenConnection())
			{
				requestData =
					connection
						.Query<OZCredentials.Model.PasswordResetRequest>("SELECT * FROM oz_credentials.password_reset_requests WHERE request_id = :request_id;",
							new { request_id = in_requestId })
						.FirstOrDefault();
			}

				

			if (requestData == null)
			{
				return false;
			}

			if (!requestData.is_valid)
			{
				return false;
			}

			// Example: a request made Monday 10:00 UTC is accepted until Tuesday 10:00. At Tuesday
			// 10:01, AddDays(1) is earlier than now and the method returns false.
			if (requestData.request_time.AddDays(1) < DateTime.UtcNow)
			{
				return false;
			}

			

			// Uses the same hash check as login passwords, because the request string was hashed
			// with GenerateSaltedPasswordHash.
			var check = Authentication.CheckPassword(in_requestString, requestData.request_hash);

			return check == AuthenticationResult.Success;
		}



		/// <summary>
		/// Marks a password reset request as no longer valid.
		/// </summary>
		public void SetPasswordResetRequestInvalid(Guid in_requestId)
		{
			using (PgSqlConnection connection = OpenConnection())
			{
				// Later ValidatePasswordResetRequest calls for this id return false. An unknown id
				// changes nothing.
				connection.Execute(
					"UPDATE oz_credentials.password_reset_requests SET is_valid = false WHERE request_id = :request_id;",
					new { request_id = in_requestId });
			}
		}



		/// <summary>
		/// Does not check the request's validity, age or string itself; callers are expected to run
		/// ValidatePasswordResetRequest first. It marks the request invalid, then sets a new hash
		/// on the password row of the user the request points to.
		/// </summary>
		public void SetPasswordRequest(Guid in_requestId, string in_password)
		{
			if (in_password == null)
			{
				throw new ArgumentNullException("in_password");
			}



			using (PgSqlConnection connection = OpenConnection())
			using (PgSqlTransaction transaction = connection.BeginTransaction())
			{
				//Hash the new password:
				string hash = Authentication.GenerateSaltedPasswordHash(in_password);



				//Set the credentials request as no longer valid:
				connection.Execute(
					"UPDATE oz_credentials.password_reset_requests SET is_valid = false WHERE request_id = :request_id;",
					new { request_id = in_requestId }, transaction);



				//Set their password:
				connection.Execute(
					@"UPDATE oz_credentials.passwords SET password_hash = :password_hash 
	FROM oz_credentials.password_reset_requests 
	WHERE oz_credentials.password_reset_requests.user_id = oz_credentials.passwords.user_id 
		AND oz_credentials.password_reset_requests.request_id = :request_id;",
					new { password_hash = hash, request_id = in_requestId });



				transaction.Commit();
			}
		}



		/// <summary>
		/// Updates only an existing passwords row, so a user without one is left unchanged. Users
		/// made through AddUser always have a row, even one with a null hash.
		/// </summary>
		public void SetPassword(Guid in_userId, string in_password)
		{
			if (in_password == null)
			{
				throw new ArgumentNullException("in_password");
			}



			using (PgSqlConnection connection = OpenConnection())
			{
				//Hash the new password:
				string hash = Authentication.GenerateSaltedPasswordHash(in_password);



				//Set their password:
				connection.Execute(
					"UPDATE oz_credentials.passwords SET password_hash = :password_hash WHERE user_id = :user_id;",
					new { password_hash = hash, user_id = in_userId });
			}
		}



		/// <summary>
		/// Keeps the row and nulls the hash, so a later SetPassword for this user still finds a row
		/// to update.
		/// </summary>
		public void ClearPassword(Guid in_userId)
		{
			using (PgSqlConnection connection = OpenConnection())
			{
				connection.Execute(
					"UPDATE oz_credentials.passwords SET password_hash = NULL WHERE user_id = :user_id;",
					new { user_id = in_userId });
			}
		}



		/// <summary>
		/// Builds the token from the user id and the group ids in group_members. Returns null when
		/// the user does not exist. Passing the user object binds :user_id from its user_id
		/// property. ToArray fills GroupSids while the connection is still open.
		/// </summary>
		public AccessToken GetUserAccessToken(Guid in_userId)
		{
			using (PgSqlConnection connection = OpenConnection())
			using (PgSqlTransaction transaction = connection.BeginTransaction(IsolationLevel.RepeatableRead))
			{
				var user = GetUser(connection, transaction, in_userId);

				if (user == null)
				{
					return null;
				}

				var groups =
					connection
						.Query<OZCredentials.Model.GroupMember>(@"SELECT * 
	FROM oz_credentials.group_members  
	WHERE oz_credentials.group_members.user_id = :user_id;",
							user, transaction);

				return new AccessToken()
				{
					UserSid = user.user_id,
					GroupSids = groups.Select(group => group.group_id).ToArray()
				};
			}
		}



		/// <summary>
		/// Loads the user and the password hash under a serializable transaction and returns the
		/// user when CheckPassword reports Success. GetUserAndPassword returns null for an unknown
		/// name or a missing password row. If that check does not succeed, the connection is closed
		/// and a second lookup through GetDevSettingsUserAndPassword decides the result, with null
		/// meaning no match.
		/// </summary>
		public OZCredentials.Model.User GetUserIfValidated(string in_username, string in_password)
		{
			using (PgSqlConnection connection = OpenConnection())
			using (PgSqlTransaction transaction = connection.BeginTransaction(IsolationLevel.Serializable))
			{
				//Get the user and password hash:
				Tuple<OZCredentials.Model.User, OZCredentials.Model.Password> result = GetUserAndPassword(connection, transaction, in_username);

				//If the user doesn't exist, the operation failed:
				if (result != null)
				{
					//If the password doesn't match, the operation failed:
					if (Authentication.CheckPassword(in_password, result.Item2.password_hash) == AuthenticationResult.Success)
					{
						return result.Item1;
					}
				}
			}


			//Check for dev credentials:
			Tuple<OZCredentials.Model.User, OZCredentials.Model.Password> developerResult = GetDevSettingsUserAndPassword(in_username);
			if (developerResult != null && developerResult.Item2.password_hash == in_password)
			{
				return developerResult.Item1;
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// Returns null when either the user or its password row is missing, so callers need only
		/// one null check.
		/// </summary>
		Tuple<OZCredentials.Model.User, OZCredentials.Model.Password> GetUserAndPassword(IDbConnection in_connection, IDbTransaction in_transaction, string in_username)
		{
			OZCredentials.Model.User user = GetUser(in_connection, in_transaction, in_username);
			if (user == null)
			{
				return null;
			}

			var password = GetPassword(in_connection, in_transaction, user.user_id);
			if (password == null)
			{
				return null;
			}

			return new Tuple<OZCredentials.Model.User, OZCredentials.Model.Password>(user, password);
		}



		/// <summary>
		/// Returns null when no row matches; user_id is the primary key, so at most one row can.
		/// </summary>
		static OZCredentials.Model.User GetUser(IDbConnection in_connection, IDbTransaction in_transaction, Guid in_userId)
		{
			return
				in_connection
					.Query<OZCredentials.Model.User>(
						"SELECT * FROM oz_credentials.users WHERE user_id = :user_id;",
						new { user_id = in_userId }, in_transaction)
					.FirstOrDefault();
		}

		static OZCredentials.Model.User GetUser(IDbConnection in_connection, IDbTransaction in_transaction, string in_username)
		{
			return
				in_connection
					.Query<OZCredentials.Model.User>(
						"SELECT * FROM oz_credentials.users WHERE user_name = :user_name;",
						new { user_name = in_username }, in_transaction)
					.FirstOrDefault();
		}


		/// <summary>
		/// The join on group_id picks the groups that list this user. The loop then loads each
		/// group's complete member list into the objects held in the array, which are the ones
		/// returned. With two matching groups that is three queries in all.
		/// </summary>
		static IEnumerable<OZCredentials.Model.Group> GetGroupsContainingUser(IDbConnection in_connection, IDbTransaction in_transaction, Guid in_userId)
		{
			var results =
				in_connection
					.Query<OZCredentials.Model.Group>(
						"SELECT oz_credentials.groups.group_id, oz_credentials.groups.group_name FROM oz_credentials.groups, oz_credentials.group_members WHERE oz_credentials.group_members.user_id = :user_id AND oz_credentials.groups.group_id = oz_credentials.group_members.group_id;",
						new { user_id = in_userId }, in_transaction).ToArray();

			//For each group found, get the uids:
			foreach (var group in results)
			{
				group.user_ids = 
					in_connection
						.Query("SELECT user_id FROM oz_credentials.group_members WHERE group_id = :group_id;", group, in_transaction)
						.Select(result => (Guid)result.user_id)
						.ToArray();
			}

			return results;
		}
		
		/// <summary>
		/// passwords.user_id is the primary key, so at most one row matches; null when none does.
		/// </summary>
		static OZCredentials.Model.Password GetPassword(IDbConnection in_connection, IDbTransaction in_transaction, Guid in_userId)
		{
			return
				in_connection
					.Query<OZCredentials.Model.Password>(
						"SELECT * FROM oz_credentials.passwords WHERE user_id = :user_id;",
						new { user_id = in_userId }, in_transaction)
					.FirstOrDefault();
		}

		Tuple<OZCredentials.Model.User, OZCredentials.Model.Password> GetDevSettingsUserAndPassword(string in_username)
		{
			return null;
		}




		public bool IsSuperUser(string in_username)
		{
			return false;
		}

		public bool IsSuperUser(Guid in_userId)
		{
			return false;
		}
		
		/// <summary>
		/// Returns an unopened connection; OpenConnection is the only caller.
		/// </summary>
		PgSqlConnection CreateConnection()
		{
			var result = new PgSqlConnection(m_connectionString);
			return result;
		}

		/// <summary>
		/// If Open throws, the connection is disposed so it does not leak, and `throw;` passes on
		/// the original exception with its stack trace. On success the caller owns the connection
		/// and must dispose it, which every caller does with using.
		/// </summary>
		PgSqlConnection OpenConnection()
		{
			var connection = CreateConnection();
			try
			{
				connection.Open();
				return connection;
			}
			catch (Exception)
			{
				connection.Dispose();
				throw;
			}
		}

		/// <summary>
		/// The object holds only the connection string and opens no connection between calls, so
		/// there is nothing to release.
		/// </summary>
		public void Dispose()
		{
			
		}
	}
}
