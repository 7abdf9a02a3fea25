/*
 * Defines the settings objects that are stored as JSON, plus the static Settings class. Settings
 * finds the working, base and native-library directories and the path of the settings file.
 * WebClientSettings.Load and Save move a whole WebClientSettings tree, including its nested
 * database, SMTP, bridge and shared settings, to and from that file, and
 * Settings.LoadWebClientSettings and SaveWebClientSettings fix the path. Whitelabel branding is
 * read once, in the static constructor of Settings, and SmtpSettings takes its domain from it.
 */
using System;
using Newtonsoft.Json;
using System.IO;
using Devart.Data.PostgreSql;

namespace OZWebClient.Impl
{
  public class DatabaseConnectionSettings
  {
    /// <summary>
    /// The connection string is rebuilt from the fields below on each read and is excluded from
    /// JSON, so only the separate parts are saved.
    /// </summary>
    [JsonIgnore]
    public string ConnectionString
    {
      get
      {
        var connectionStringBuilder = new PgSqlConnectionStringBuilder
        {
          Host = Host,
          Port = Port,
          UserId = UserId,
          Password = Password,
          Database = Database,
        };
        var connectionString = connectionStringBuilder.ConnectionString;
        return connectionString;
      }
    }

    public string Host = "localhost";
    public UInt16 Port = 5432;
    public string UserId = "postgres";
    public string Password = "xxxxxxxx";
    public string Database = "postgres";
  }

  public class SmtpSettings
  {
    public string Host = "localhost";
    public UInt16 Port = 25;
    public string Username = "username";
    public string Password = "xxxxxxxx";
    /// <summary>
    /// Reading Settings.Whitelabel runs the static constructor of Settings first. Creating an
    /// SmtpSettings, even through the field initializers of WebClientSettings, therefore reads the
    /// branding file.
    /// </summary>
    public string EmailFromName = "support@" + Settings.Whitelabel.Domain;
  }

  public class BridgeConnectionSettings
  {
    public string NetworkConfigFilename = "NetworkConfig.xml";
    public string RouterId = "WebClient";
  }

  public class WebClientSettings
  {
    public bool AllowSiteReinitialization = true;
    public bool SiteHasBeenInitialized = false;
    public DatabaseConnectionSettings CredentialsDatabaseSettings = new DatabaseConnectionSettings();
    public SmtpSettings SmtpSettings = new SmtpSettings();
    public BridgeConnectionSettings BridgeConnectionSettings = new BridgeConnectionSettings();
    public ClientServerSharedSettings ClientServerSharedSettings = new ClientServerSharedSettings();
    public string BridgeInterfaceHost = "localhost";

    public static WebClientSettings Load(string in_filename)
    {
      string json;
      try
      {
        // Only a missing file falls back to defaults; other read errors, such as a missing
        // directory, reach the caller.
        json = System.IO.File.ReadAllText(in_filename);
      }
      catch (FileNotFoundException)
      {
        // If we fail to find the settings file just pass out default values.
        return new WebClientSettings();
      }

      // Include keeps values equal to the type default, such as false or 0; those JSON
      // values replace the field initializer.
      var settings = JsonConvert.DeserializeObject<WebClientSettings>(json, new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Include });
      return settings;
    }

    public static void Save(WebClientSettings in_settings, string in_filename)
    {
      // The ConnectionString property is skipped because of JsonIgnore, and the whole file is
      // overwritten.
      var json = JsonConvert.SerializeObject(in_settings, Formatting.Indented);

      System.IO.File.WriteAllText(in_filename, json);
    }
  }

  public class WhitelabelSettings
  {
    public string ProductName = "Liquidity Bridge";
    public string CopyrightContent = "";
    public string LogoStyle = "width:34px; height:34px; padding: 3px; padding-right: 8px;";
    public string Domain = "example.com";
  }

  public class ServerSettings
  {
    /// <summary>
    /// Taken from the forms authentication timeout and converted to seconds; for example, 30
    /// minutes gives 1800.
    /// </summary>
    public readonly double AuthTimeout = System.Web.Security.FormsAuthentication.Timeout.TotalSeconds;
  }

  public static class Settings
  {
    public static WhitelabelSettings Whitelabel { get; private set; }

    public static string WorkingDirectory
    {
      get
      {
        // The path is resolved in this order. Take the OZ_WORKING_DIR variable, or a default
        // relative path if it is unset. Return a rooted path as is. Resolve a relative path
        // against the directory of the assembly's code base and use it if it exists. Otherwise use
        // the application root.
        var envOzWorkingDir = System.Environment.GetEnvironmentVariable("OZ_WORKING_DIR");
        if(envOzWorkingDir == null)
        {
          envOzWorkingDir = @"..\..\..\Instances\Developer";
        }

        // Return if rooted path
        if(Path.IsPathRooted(envOzWorkingDir))
        {
          return envOzWorkingDir;
        }

        // Check to see if relative path
        var codeDir = System.Reflection.Assembly.GetAssembly(typeof(Settings)).CodeBase;
        // CodeBase is a URI, so it is converted to a local path before its directory is taken.
        var absoluteOzWorkingDir = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(codeDir).LocalPath), envOzWorkingDir));

        if(Directory.Exists(absoluteOzWorkingDir))
        {
          return absoluteOzWorkingDir;
        }

        // WorkingDirectory is whatever the AppDomain thinks it is.
        return System.Web.HttpRuntime.AppDomainAppPath;
      }
    }

    public static string BaseDirectory
    {
      get
      {
        var envBaseDir = System.Environment.GetEnvironmentVariable("BASE_DIR");
        // BASE_DIR, when set, takes precedence over the working directory and is returned without
        // checking that it exists.
        if(envBaseDir != null)
        {
          return envBaseDir;
        }

        var baseDir = Path.Combine(WorkingDirectory, "base");
        return baseDir;
      }
    }

    public static string NativeDllDirectory
    {
      get
      {
        // For now the native dll location is the same as the base directory.
        return BaseDirectory;
      }
    }

    public static string WebSettingsPath
    {
      get
      {
        return Path.Combine(WorkingDirectory, "WebClientSettings.json");
      }
    }

    public static ServerSettings ServerSettings
    {
      get
      {
        // Each read builds a new instance.
        return new ServerSettings();
      }
    }

    public static WebClientSettings LoadWebClientSettings()
    {
      return WebClientSettings.Load(WebSettingsPath);
    }

    public static void SaveWebClientSettings(WebClientSettings in_settings)
    {
      WebClientSettings.Save(in_settings, WebSettingsPath);
    }

    public static string ReplacePlaceholders(string in_value)
    {
      // Every occurrence of each placeholder is replaced, and each directory property is
      // recomputed on every call.
      return in_value
          .Replace("${BaseDirectory}", BaseDirectory)
          .Replace("${WorkingDirectory}", WorkingDirectory)
          .Replace("${NativeDllDirectory}", NativeDllDirectory)
          ;
    }

    /// <summary>
    /// Loads the branding settings from wl/wlsettings.json under the app root; if the file or its
    /// folder is missing the defaults are used.
    /// </summary>
    static Settings()
    {
      try
      {
        var json = System.IO.File.ReadAllText(Path.Combine(System.Web.HttpRuntime.AppDomainAppPath, "wl", "wlsettings.json"));
        Whitelabel = JsonConvert.DeserializeObject<WhitelabelSettings>(json);
      }
      catch(Exception e) when (e is FileNotFoundException || e is DirectoryNotFoundException)
      {
        // Other failures, such as malformed JSON, escape the static constructor, and the Settings
        // type then fails to initialize.
        Whitelabel = new WhitelabelSettings();
        return;
      }
    }
  }
}
