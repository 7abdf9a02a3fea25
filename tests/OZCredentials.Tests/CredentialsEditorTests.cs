/*
 * Drives the credentials editor end to end by invoking its entry point in-process with
 * command-line style arguments against a test database. It then checks exit codes, console text
 * and, through OZCredentialsInterface, the stored data. The Console collection keeps these tests
 * from running in parallel with other tests in that collection, because Editor swaps the
 * process-wide Console.Out.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace OZCredentials.Tests
{
    /// <summary>
    /// Runs the editor's own Main, as `mono OZCredentialsEditor.exe` does, with its console captured.
    /// </summary>
    [Collection("Console")]
    public class CredentialsEditorTests
    {
        static (int code, string output) Editor(params string[] in_args)
        {
            // Main is reached through the assembly's EntryPoint and gets the whole argument array
            // as its single parameter, so it must return int for the cast below.
            var entryPoint = System.Reflection.Assembly.Load("OZCredentialsEditor").EntryPoint;
            var original = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The output is read before the finally block restores the original writer.
                // Restoring in finally keeps later output intact even when Main throws.
                return ((int)entryPoint.Invoke(null, new object[] { in_args }), output.ToString());
            }
            finally
            {
                Console.SetOut(original);
            }
        }

        [Fact]
        public void Commands_AddUserSetPasswordAddGroupAndMember()
        {
            using (var db = new TestDatabase())
            {
                var cs = db.ConnectionString;
                Assert.Equal(0, Editor(cs, "add_user", "-u", "eve", "-f", "Eve E", "-e", "eve@example.org").code);
                Assert.Equal(0, Editor(cs, "set_password", "-u", "eve", "-p", "s3cret").code);
                Assert.Equal(0, Editor(cs, "add_group", "-g", "traders").code);
                Assert.Equal(0, Editor(cs, "add_user_to_group", "-g", "traders", "-u", "eve").code);
                // Adding the same member twice is not an error: the exit code is 0 and the output
                // notes that the user is already in the group.
                var again = Editor(cs, "add_user_to_group", "-g", "traders", "-u", "eve");
                Assert.Equal(0, again.code);
                Assert.Contains("already in group", again.output);

                var credentials = new OZCredentialsInterface(cs);
                var eve = credentials.GetUserIfValidated("eve", "s3cret");
                Assert.Equal("Eve E", eve.full_name);
                Assert.Equal(new[] { eve.user_id }, credentials.GetGroup("traders").user_ids.ToArray());
            }
        }

        [Fact]
        public void Errors_PrintTheirMessageAndExitOne()
        {
            var usage = Editor("only-one-argument");
            Assert.Equal(1, usage.code);
            Assert.Contains("Usage:", usage.output);
            Assert.Contains("add_user_to_group", usage.output);

            // A connection string that cannot reach a server must give exit code 1 and the
            // connection error message.
            var badConnection = Editor("Host=127.0.0.1;Port=1;Username=oz;Timeout=2", "add_group", "-g", "x");
            Assert.Equal(1, badConnection.code);
            Assert.Contains("Error connecting to database", badConnection.output);

            using (var db = new TestDatabase())
            {
                var cs = db.ConnectionString;
                var noUser = Editor(cs, "set_password", "-u", "ghost", "-p", "x");
                Assert.Equal(1, noUser.code);
                Assert.Contains("No user with name 'ghost'", noUser.output);

                // Both the group and the user are missing here, and the message names the group,
                // so the group is looked up first.
                var noGroup = Editor(cs, "add_user_to_group", "-g", "ghosts", "-u", "ghost");
                Assert.Equal(1, noGroup.code);
                Assert.Contains("No group named 'ghosts' found.", noGroup.output);

                // A command given none of its options, and an unknown command, both exit with 1.
                Assert.Equal(1, Editor(cs, "add_user").code);
                Assert.Equal(1, Editor(cs, "no_such_command").code);
            }
        }
    }
}
