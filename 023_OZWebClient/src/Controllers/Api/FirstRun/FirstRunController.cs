/*
 * Serves the first-run setup wizard. It reads and writes the credentials database and SMTP
 * settings, tests both without saving them, creates and checks the first admin account, and
 * finally marks the site as initialized. Every action loads the settings afresh, and each PUT
 * saves the whole settings object back, so the calls share no state in memory. The admin actions
 * reach the credentials database through the saved connection string, so the database settings
 * must be stored before accounts are added or checked. The test, account and finish actions return
 * failures as ActionResult values instead of throwing.
 */
using Dapper;
using Devart.Data.PostgreSql;
using OZCredentials;
using OZCredentials.Model;
using OZWebClient.Impl;
using OZWebClient.Impl.Auth;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web.Http;

namespace OZWebClient.Controllers.Api.FirstRun
{
    [LocalhostOrAclHttpAuthorize(AclKey = "Admin")]
    public class FirstRunController : ApiController
    {
        [HttpGet]
        public DatabaseConnectionSettings CredentialsDatabaseSettings()
        {
            var webClientSettings = Settings.LoadWebClientSettings();
            return webClientSettings.CredentialsDatabaseSettings;
        }
        /// <summary>
        /// Replaces the stored database settings with the request body and echoes what was saved.
        /// No connection test is made here; TestDbConnectionSettings is the separate step for that.
        /// </summary>
        [HttpPut]
        public DatabaseConnectionSettings CredentialsDatabaseSettings([FromBody] DatabaseConnectionSettings credentialDatabaseSettings)
        {
            var webClientSettings = Settings.LoadWebClientSettings();
            webClientSettings.CredentialsDatabaseSettings = credentialDatabaseSettings;
            Settings.SaveWebClientSettings(webClientSettings);
            return webClientSettings.CredentialsDatabaseSettings;
        }
        [HttpGet]
        public SmtpSettings WebInterfaceSmtpSettings()
        {
            var webClientSettings = Settings.LoadWebClientSettings();
            return webClientSettings.SmtpSettings;
        }
        [HttpPut]
        public SmtpSettings WebInterfaceSmtpSettings([FromBody] SmtpSettings smtpSettings)
        {
            var webClientSettings = Settings.LoadWebClientSettings();
            webClientSettings.SmtpSettings = smtpSettings;
            Settings.SaveWebClientSettings(webClientSettings);
            return webClientSettings.SmtpSettings;
        }

        /// <summary>
        /// Shared result of the test, account and finish actions: Succeeded gives the outcome, and
        /// FailureReason carries an exception message or a fixed text.
        /// </summary>
        public struct ActionResult
        {
            public bool Succeeded;
            public string FailureReason;
        }

        /// <summary>
        /// Tests only the supplied settings, not the stored ones. Opening a PostgreSQL connection
        /// is the whole test, and the using block closes it again. Any exception, including one
        /// from a malformed connection string, becomes a failed result carrying its message.
        /// </summary>
        [HttpPost]
        public ActionResult TestDbConnectionSettings(DatabaseConnectionSettings credentialDatabaseSettings)
        {
            try
            {
                using (var conn = new PgSqlConnection(credentialDatabaseSettings.ConnectionString))
                {
                    conn.Open();
                    return new ActionResult { Succeeded = true };
                }
            }
            catch (Exception e)
            {
                return new ActionResult { Succeeded = false, FailureReason = e.Message };
            }
        }
        /// <summary>
        /// Sends a real test email to targetEmailAddress with the supplied settings. The blocking
        /// Send runs inside a task started with Task.Factory.StartNew.
        /// </summary>
        [HttpPost]
        public Task<ActionResult> TestSmtpSettings(SmtpSettings smtpSettings, string targetEmailAddress)
        {
            Func<ActionResult> testEmailFun = delegate
            {
                try
                {
                    SmtpClient client = new SmtpClient(smtpSettings.Host, (int)smtpSettings.Port);
                    // EmailFromName is parsed as an address, so it must be in email form;
                    // otherwise MailAddress throws and the general catch reports the error.
                    MailAddress @from = new MailAddress(smtpSettings.EmailFromName);
                    MailAddress to = new MailAddress(targetEmailAddress);

                    MailMessage message = new MailMessage(from, to);
                    message.Subject = "SMTP configuration test email.";
                    message.Body = "This is a test email used to ensure the web client SMTP connection parameters are correctly specified.";

                    client.Send(message);

                    return new ActionResult { Succeeded = true };
                }
                catch (SmtpException e)
                {
                    return new ActionResult { Succeeded = false, FailureReason = e.Message + " : " + e.StatusCode.ToString() };
                }
                catch (Exception e)
                {
                    return new ActionResult { Succeeded = false, FailureReason = e.Message };
                }
            };

            // Guards only the start of the task, since send failures are handled inside
            // testEmailFun. If the task cannot be started, the caller still gets a task that holds
            // a failed result.
            try
            {
                return Task.Factory.StartNew(testEmailFun);
            }
            catch (Exception e)
            {
                return Task.Factory.StartNew<ActionResult>(delegate
                {
                    return new ActionResult { Succeeded = false, FailureReason = e.Message };
                });
            }
        }

        /// <summary>
        /// Lists the members of the WebAdmin group, or an empty list when the group does not exist.
        /// The Select is deferred, so each GetUser lookup runs only when the result is enumerated,
        /// and ids with no matching user are dropped.
        /// </summary>
        [HttpGet]
        public ExistingUsers ExistingAdminAccounts()
        {
            var webClientSettings = Settings.LoadWebClientSettings();
            var ozCredentialsInterface = new OZCredentialsInterface(webClientSettings.CredentialsDatabaseSettings.ConnectionString);

            var adminUsers = ozCredentialsInterface.GetGroup("WebAdmin");
            if(adminUsers == null)
            {
                return new ExistingUsers { Users = Enumerable.Empty<User>() };
            }

            return new ExistingUsers { Users = adminUsers.user_ids.Select((userId) => ozCredentialsInterface.GetUser(userId)).Where( (userId) => userId != null) };
        }
        public struct ExistingUsers
        {
            public IEnumerable<User> Users;
        }
        public struct AdminUserData
        {
            public string Username;
            public string FullName;
            public string Email;
            public string PasswordA;
            public string PasswordB;
        }
        /// <summary>
        /// Adds a user and places it in the WebAdmin group, creating the WebAdmin and WebUser
        /// groups if they are missing. The new user is added only to WebAdmin.
        /// </summary>
        [HttpPost]
        public ActionResult AddAdminUser(AdminUserData adminUserData)
        {
            try
            {
                var webClientSettings = Settings.LoadWebClientSettings();
                // Runs before the password check, so even a rejected request may create the
                // database.
                WebClientDatabaseSetup.CreateDatabaseIfNotExist(webClientSettings.CredentialsDatabaseSettings.ConnectionString);

                // A null PasswordA is rejected, and PasswordB must match it exactly; two empty
                // strings pass this check.
                if(adminUserData.PasswordA == null || adminUserData.PasswordA != adminUserData.PasswordB)
                {
                    return new ActionResult { Succeeded = false, FailureReason = "Passwords do not match" };
                }

                var adminUser = new User
                    {
                        user_name = adminUserData.Username,
                        full_name = adminUserData.FullName,
                        email = adminUserData.Email,
                    };

                var ozCredentialsInterface = new OZCredentialsInterface(webClientSettings.CredentialsDatabaseSettings.ConnectionString);
                var addedUser = ozCredentialsInterface.AddUser(adminUser, adminUserData.PasswordA);
                var adminGroup = ozCredentialsInterface.GetGroup("WebAdmin");
                if(adminGroup == null)
                {
                    adminGroup = ozCredentialsInterface.AddGroup(new Group { group_name = "WebAdmin" });
                }
                var userGroup = ozCredentialsInterface.GetGroup("WebUser");
                if(userGroup == null)
                {
                    userGroup = ozCredentialsInterface.AddGroup(new Group { group_name = "WebUser" });
                }

                // Union removes duplicates, so an id that is already present leaves the list
                // unchanged.
                adminGroup.user_ids = adminGroup.user_ids.Union(new[] { addedUser.user_id });
                ozCredentialsInterface.UpdateGroup(adminGroup);
                
                return new ActionResult { Succeeded = true, };
            }
            catch (Exception e)
            {
               return new ActionResult { Succeeded = false, FailureReason = e.Message };
            }
        }

        public struct VerifyAdminUserData
        {
            public string Username;
            public string Password;
        }
        /// <summary>
        /// Null fields fail at once, without loading settings. Succeeded is true only when
        /// GetUserIfValidated returns a user.
        /// </summary>
        [HttpPost]
        public ActionResult VerifyAdminUser(VerifyAdminUserData verifyAdminUserData)
        {
            try
            {
                if(verifyAdminUserData.Username == null || verifyAdminUserData.Password == null)
                {
                    return new ActionResult { Succeeded = false, FailureReason = "Incorrect username or password." };
                }
                
                var webClientSettings = Settings.LoadWebClientSettings();
                var credentialsInterface = new OZCredentialsInterface(webClientSettings.CredentialsDatabaseSettings.ConnectionString);
                var user = credentialsInterface.GetUserIfValidated(verifyAdminUserData.Username, verifyAdminUserData.Password);
                return new ActionResult { Succeeded = user != null, FailureReason = "Incorrect username or password."};
            }
            catch (Exception e)
            {
                return new ActionResult { Succeeded = false, FailureReason = e.Message };
            }
        }

        /// <summary>
        /// Last step of the setup sequence; it does not check that an admin account exists.
        /// </summary>
        [HttpPost]
        public ActionResult FinishConfiguration()
        {
            try
            {
                var webClientSettings = Settings.LoadWebClientSettings();
                webClientSettings.SiteHasBeenInitialized = true;
                Settings.SaveWebClientSettings(webClientSettings);

                return new ActionResult { Succeeded = true };
            }
            catch (Exception e)
            {
               return new ActionResult { Succeeded = false, FailureReason = e.Message };
            }       
        }
    }
}
