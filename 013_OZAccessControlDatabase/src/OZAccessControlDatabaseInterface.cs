/*
 * Stores access control lists in a database table keyed by a text id, with each list kept as JSON
 * text. The constructor requires a database instance and applies the schema right away, so the
 * table exists before any read or write. SetAcl inserts or replaces a row within one transaction.
 * GetAcl reads the row back and deserializes it, returning null when no row matches.
 */
using System;
using OZPostgresUtil;
using OZAccessControl;
using OZPostgresUtil.Schema;
using System.Data;
using Dapper;
using System.Linq;

namespace OZAccessControlDatabase
{
    public class OZAccessControlDatabaseInterface
    {
        /// <summary>
        /// Shared by every method; each call opens and disposes its own connection from it.
        /// </summary>
        DatabaseInstance m_databaseInstance;

        public OZAccessControlDatabaseInterface(DatabaseInstance in_databaseInstance)
        {
            if (in_databaseInstance == null)
            {
                throw new ArgumentNullException(nameof(in_databaseInstance));
            }

            m_databaseInstance = in_databaseInstance;
            CreateDatabaseIfNotExist();
        }

        /// <summary>
        /// Schema versions are tracked in a versions table inside the given schema. The single
        /// change script creates the table, with id as the primary key and acl holding the
        /// serialized list. The initialization step does nothing.
        /// </summary>
        DatabaseSchemaDefinition GetDatabaseSchema(string in_schemaName)
        {
            return new DatabaseSchemaDefinition
            {
                VersionTableName = "oz_access_control_versions",
                VersionTableSchemaName = in_schemaName,
                InitializationCommandFunction = (IDbConnection connection, IDbTransaction transaction) =>
                {
                },
                ChangeScripts = new ChangeScript[]
                {
                    new ChangeScript
                    {
                        Comment = "Access control tables",
                        Scripts = new string[]
                        {
                            @"CREATE TABLE access_control_lists ( 
	id			text NOT NULL UNIQUE PRIMARY KEY, 
	acl			text NOT NULL 
);"                        },
                    }
                }
            };
        }

        public void CreateDatabaseIfNotExist()
        {
            using (var connection = m_databaseInstance.OpenConnection())
            {
                // The schema name comes from the open connection, so the tables are created in
                // whichever schema that connection uses.
                DatabaseSchemaDefinition.ApplyDatabaseSchema(connection, GetDatabaseSchema(connection.Schema));
            }
        }

        public void SetAcl(string in_key, AccessControlList in_acl)
        {
            // in_acl must not be null, since ToJson is called on it before any connection is
            // opened.
            var acl = in_acl.ToJson();

            using (var connection = m_databaseInstance.OpenConnection())
            {
                using (var transaction = connection.BeginTransaction())
                {
                    // The update runs first, then the insert adds a row only if the id is absent.
                    // For a new key the update touches zero rows and the insert adds one. For an
                    // existing key the update rewrites it and the insert selects nothing.
                    connection.Execute(
@"UPDATE access_control_lists SET acl = :acl WHERE id = :id;",
                        new
                        {
                            id = in_key,
                            acl = acl
                        },
                        transaction);
                    connection.Execute(
@"INSERT INTO access_control_lists (id, acl) 
	SELECT :id, :acl 
	WHERE NOT EXISTS (SELECT 1 FROM access_control_lists WHERE id = :id);",
                        new
                        {
                            id = in_key,
                            acl = acl
                        },
                        transaction);
                    // Without this commit, disposing the transaction rolls back both statements.
                    transaction.Commit();
                }
            }
        }

        public AccessControlList GetAcl(string in_key)
        {
            using (var connection = m_databaseInstance.OpenConnection())
            {
                var result = connection.Query(
@"SELECT * FROM access_control_lists WHERE id = :id;",
                    new
                    {
                        id = in_key,
                    });
                // Because id is the primary key, at most one row can match; zero rows yields null.
                if (result.Count() == 1)
                {
                    // The acl column is read by name from the dynamic row Dapper returns.
                    string acl = result.First().acl;
                    return AccessControlList.FromJson(acl);
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
