/*
 * Holds a PostgreSQL connection string and builds Devart connections from it. OpenConnection
 * relies on CreateConnection and hands the opened connection to the caller, who then owns it.
 */
using System;
using Devart.Data.PostgreSql;

namespace OZPostgresUtil {

    public class DatabaseInstance {

        public DatabaseInstance ( string in_connectionString ) {
            
            if ( in_connectionString == null )
                throw new ArgumentNullException ( "in_connectionString" );

            ConnectionString = in_connectionString;
        }

        public PgSqlConnection CreateConnection ( ) {
            // Each call returns a new, unopened connection.
            return new PgSqlConnection ( ConnectionString );
        }

        public PgSqlConnection OpenConnection ( ) {
            
            var connection = CreateConnection ();

            try {
                connection.Open ();
                return connection;

            } catch ( Exception ) {
                // If Open throws, the connection is disposed before rethrowing, so a failed open
                // leaves nothing for the caller to clean up.
                connection.Dispose ();
                throw;
            }
        }

        public string ConnectionString { get; set; }
    }
}
