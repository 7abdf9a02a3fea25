using System;
using System.Data;
using System.Linq;
using Devart.Data.PostgreSql;
using Dapper;

namespace OZPostgresUtil.Schema {

    /// <summary>
    /// Defines menthod for creating and updating a database schema.
    /// Each version step is performed within its own database transation.
    /// </summary>
    public class DatabaseSchemaDefinition {

        /// <summary>
        /// This function can initialize a database from an empty state.
        /// </summary>
        public Action <IDbConnection, IDbTransaction> InitializationCommandFunction;

        /// <summary>
        /// Array of change stripts, where each script will update a database by one version.
        /// </summary>
        public ChangeScript [] ChangeScripts;

        /// <summary>
        /// A database schema name of version table.
        /// </summary>
        public string VersionTableSchemaName;

        /// <summary>
        /// A name of a table that will control database version.
        /// </summary>
        public string VersionTableName;
        
        /// <summary>
        /// A change script's index in ChangeScripts is its version number. Only indexes above the
        /// highest recorded version run, each with its own version row and commit.
        /// </summary>
        public static void ApplyDatabaseSchema ( PgSqlConnection in_connection, DatabaseSchemaDefinition in_schemaDefinition ) {

            // This check matches the names exactly, so the stored names must match the case in
            // pg_tables.
            bool versionTableExists = in_connection.Query ( "SELECT * FROM pg_tables WHERE schemaname = COALESCE(:VersionTableSchemaName, current_schema()) AND tablename = :VersionTableName;", new {
                VersionTableSchemaName = in_schemaDefinition.VersionTableSchemaName,
                VersionTableName       = in_schemaDefinition.VersionTableName,

            }).Count () > 0;


            // If version table exists in the database we can get current db version .
            int currentVersion = versionTableExists ? GetCurrentVersion ( in_connection, in_schemaDefinition ) : -1;

            // With no schema name, the table name goes in unquoted and PostgreSQL resolves it
            // through the search path. With a schema name, both parts are quoted and keep their
            // case.
            string versionTableQualifiedName = in_schemaDefinition. VersionTableSchemaName == null 
                ? in_schemaDefinition. VersionTableName
                : $"\"{in_schemaDefinition. VersionTableSchemaName}\".\"{in_schemaDefinition. VersionTableName}\"";

            // If version table does not exist - we need to init empty database.
            if ( versionTableExists == false ) {

                // The initialization function and the version table creation commit together, so a
                // failed initialization leaves no version table and the next run starts over.
                var transaction = in_connection.BeginTransaction ();

                try {
                    // At first we execute the initialization comman function to create a default schema.
                    in_schemaDefinition.InitializationCommandFunction ( in_connection, transaction );


                    // Then we create version similar version change table.
                    in_connection.Execute ( $@"CREATE TABLE {versionTableQualifiedName} ( 
	version			integer NOT NULL UNIQUE PRIMARY KEY, 
	comment			text NOT NULL, 
	update_time		timestamp DEFAULT CURRENT_TIMESTAMP 
);", transaction : transaction );

                    // Commit changes.
                    transaction.Commit();

                } finally {
                    transaction?.Dispose();
                }
            }

            // Sequentially apply change scripts for each version that is more that current database version.
            for ( int t_version = currentVersion + 1; t_version < in_schemaDefinition.ChangeScripts.Length; ++ t_version ) {

                var transaction = in_connection.BeginTransaction ();

                try {

                    foreach ( var scriptText in in_schemaDefinition.ChangeScripts[t_version].Scripts )
                        in_connection.Execute ( scriptText );

                    // The version row goes in only after every command of the step has executed.
                    in_connection.Execute ( $"INSERT INTO {versionTableQualifiedName} (version, comment) VALUES (:VersionValue, :CommentValue);", new {
                        VersionValue = t_version,
                        CommentValue = in_schemaDefinition.ChangeScripts[t_version].Comment,
                    }, transaction: transaction );

                    transaction.Commit();

                } finally {
                    // A step that throws is never committed, and the loop stops at that version.
                    transaction?.Dispose();
                }
            }
        }

        private static int GetCurrentVersion ( PgSqlConnection in_connection, DatabaseSchemaDefinition in_schemaDefinition ) {
            
            string versionTableQualifiedName = in_schemaDefinition. VersionTableSchemaName == null 
                ? in_schemaDefinition. VersionTableName
                : $"\"{in_schemaDefinition. VersionTableSchemaName}\".\"{in_schemaDefinition. VersionTableName}\"";

            // An existing but empty version table gives -1, so it is treated like a freshly
            // initialized database.
            return in_connection.Query <VersionTableRow> ( $"SELECT * FROM { versionTableQualifiedName };" )
                .Select ( row => row.version )
                .DefaultIfEmpty ( -1 )
                .Max ();
        }

        /// <summary>
        /// Field names must match the column names for Dapper to map them.
        /// </summary>
        private class VersionTableRow {
            
            public int version;
            public string comment;
            public DateTime update_time;
        }
    }

}
