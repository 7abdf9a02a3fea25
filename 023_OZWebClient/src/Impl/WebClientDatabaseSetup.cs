/*
 * Describes the PostgreSQL schema for the web client: a version table named oz_web_client_versions
 * in schema oz_web_client, an initialization step and no change scripts. It then passes this
 * description, with a newly opened connection, to DatabaseSchemaDefinition.ApplyDatabaseSchema.
 */
using System;
using System.Linq;
using Dapper;
using OZPostgresUtil;
using OZPostgresUtil.Schema;


namespace OZWebClient.Impl
{
  public static class WebClientDatabaseSetup
  {
    public static void CreateDatabaseIfNotExist(string in_connectionString)
    {
      var dbInst = new DatabaseInstance(in_connectionString);
      
      var schema = new DatabaseSchemaDefinition
      {
        VersionTableName = "oz_web_client_versions",
        VersionTableSchemaName = "oz_web_client",
        InitializationCommandFunction = (connection, transaction) =>
          {
            // Create Schema if not already created.
            var schemaInfo = connection.Query("SELECT * FROM pg_catalog.pg_namespace WHERE nspname = 'oz_web_client';", transaction: transaction);
            // The pg_namespace lookup runs inside the supplied transaction, and the schema is
            // created only when no row for oz_web_client exists.
            if(schemaInfo.Count() == 0)
            {
              connection.Execute("CREATE SCHEMA oz_web_client;", transaction: transaction);
            }
          },
          
        ChangeScripts = new ChangeScript[]
        { 
        },
      };
      
      DatabaseSchemaDefinition.ApplyDatabaseSchema(dbInst.OpenConnection(), schema);
    }
  }
}
