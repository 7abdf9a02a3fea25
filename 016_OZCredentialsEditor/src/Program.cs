/*
 * A command-line editor for users, passwords, groups and group membership, reached through
 * OZCredentialsInterface. Main takes a connection string and a command name, opens the interface
 * into a static field, finds the command by name in the Commands table and passes it the remaining
 * arguments. Each command builds a Mono.Options OptionSet, and a null argument list makes it print
 * its option descriptions instead of running, which PrintHelp uses to list usage for all commands.
 * Commands return 0 on success and 1 on missing options or failed lookups, and exceptions reaching
 * Main also become exit code 1.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using OZCredentials;
using OZCredentials.Model;
using System.Reflection;

using Mono.Options;

namespace OZCredentialsEditor
{
    class Program
    {
        /// <summary>
        /// Assigned in Main before any command runs with real arguments; PrintHelp calls
        /// Execute(null), which returns before touching it, so help works while this is still null.
        /// </summary>
        private static OZCredentialsInterface CredentialsInterface = null;
        /// <summary>
        /// Pairs a command name with a delegate that takes the arguments after the command name and
        /// returns the process exit code; null arguments mean print usage only.
        /// </summary>
        private class Command
        {
            public string Name;
            public Func<IEnumerable<string>, int> Execute;
        }
        /// <summary>
        /// Names must be unique because Main turns this array into a dictionary keyed on Name, and
        /// ToDictionary throws on a duplicate key.
        /// </summary>
        private static Command[] Commands = new Command[]
        {
            new Command
            {
                Name = "add_user",
                Execute = (args) =>
                {
                    var user = new User();

                    // Each option writes straight into the new User, so "-u name" or
                    // "--username=name" sets user_name and unset fields stay null.
                    var p = new OptionSet()
                        .Add("u|username=", "username", v => user.user_name = v)
                        .Add("f|full_name=", "user's full name", v => user.full_name = v)
                        .Add("e|email=", "user's email address", v => user.email = v)
                        ;

                    // Usage mode for PrintHelp: describe the options and stop without touching the
                    // database.
                    if (args == null)
                    {
                        p.WriteOptionDescriptions(Console.Out);
                        return 1;
                    }

                    // Parse returns the arguments it did not recognise, and that list is not used,
                    // so extra words are ignored.
                    p.Parse(args);

                    // Only the username is required; full name and email may be left null.
                    if (user.user_name == null)
                    {
                        Console.WriteLine("Username not specified.");
                        p.WriteOptionDescriptions(Console.Out);
                        return 1;
                    }

                    CredentialsInterface.AddUser(user);

                    return 0;
                }
            },
            new Command
            {
                Name = "set_password",
                Execute = (args) =>
                {
                    string username = null;
                    string password = null;
                    var p = new OptionSet()
                        .Add("u|username=", "username", v => username = v)
                        .Add("p|password=", "new password", v => password = v)
                        ;

                    if (args == null)
                    {
                        p.WriteOptionDescriptions(Console.Out);
                        return 1;
                    }

                    p.Parse(args);

                    if (username == null || password == null)
                    {
                        Console.WriteLine("Username not specified.");
                        p.WriteOptionDescriptions(Console.Out);
                        return 1;
                    }

                    // SetPassword takes an id, so the name is first resolved to a user, and an
                    // unknown name stops here with exit code 1.
                    User user = CredentialsInterface.GetUser(username);
                    if (user == null)
                    {
                        Console.WriteLine("No user with name '{0}'", username);
                        return 1;
                    }

                    CredentialsInterface.SetPassword(user.user_id, password);

                    return 0;
                }
            },
        new Command
        {
            Name = "add_group",
            Execute = (args) =>
            {
                var group = new Group();

                var p = new OptionSet()
                    .Add("g|group_name=", "group name", v => group.group_name = v)
                    ;

                if(args == null)
                {
                    p.WriteOptionDescriptions(Console.Out);
                    return 1;
                }

                p.Parse(args);

                if(group.group_name == null)
                {
                    Console.WriteLine("Group name not specified.");
                    p.WriteOptionDescriptions(Console.Out);
                    return 1;
                }

                CredentialsInterface.AddGroup(group);

                return 0;
            }
        },
        new Command
        {
            Name = "add_user_to_group",
            Execute = (args) =>
            {
                string groupName = null;
                string username = null;

                var p = new OptionSet()
                .Add("g|group_name=", "group name", v => groupName = v)
                .Add("u|username=", "username", v => username = v)
                ;

                if(args == null)
                {
                    p.WriteOptionDescriptions(Console.Out);
                    return 1;
                }

                p.Parse(args);

                if(groupName == null)
                {
                    Console.WriteLine("Group name not specified.");
                    p.WriteOptionDescriptions(Console.Out);
                    return 1;
                }
                if(username == null)
                {
                    Console.WriteLine("Username not specified.");
                    p.WriteOptionDescriptions(Console.Out);
                    return 1;
                }

                Group group = CredentialsInterface.GetGroup(groupName);
                if(group == null)
                {
                    Console.WriteLine("No group named '{0}' found.", groupName);
                    return 1;
                }

                User user = CredentialsInterface.GetUser(username);
                if(user == null)
                {
                    Console.WriteLine("No user named '{0}' found.", username);
                    return 1;
                }

                // Re-adding an existing member prints a note and still returns 0, so running the
                // command twice is harmless.
                if(group.user_ids.Contains(user.user_id))
                {
                    Console.WriteLine("User '{0}' is already in group '{1}'.", username, groupName);
                    return 0;
                }

                // Appends the id to the group's list and saves the whole group through
                // UpdateGroup; nothing is stored until that call.
                group.user_ids = group.user_ids.Concat(new[] { user.user_id });
                CredentialsInterface.UpdateGroup(group);

                return 0;
            }
        },
        };

        static void PrintHelp()
        {
            Console.WriteLine("Usage:");
            // Prints the name of the running module, such as the executable's file name.
            Console.WriteLine("  {0} db_connection_string command [parameters]", Assembly.GetExecutingAssembly().GetModules()[0].Name);

            Console.WriteLine();
            foreach(var c in Commands)
            {
                Console.WriteLine("{0}", c.Name);
                // Passing null makes each command print its options rather than execute.
                c.Execute(null);
                Console.WriteLine();
            }
        }

        static int Main(string[] args)
        {
            // A connection string and a command are both needed; for "conn add_group -g staff"
            // args2 becomes ["-g", "staff"].
            if (args.Length < 2)
            {
                PrintHelp();
                return 1;
            }

            try
            {
                string connString = args[0];
                string command = args[1];
                string[] args2 = args.Skip(2).ToArray();

                try
                {
                    CredentialsInterface = new OZCredentialsInterface(connString);
                }
                catch(Exception)
                {
                    // Adds which connection string failed, then rethrows so the outer catch prints
                    // the error and returns 1.
                    Console.WriteLine("Error connecting to database using connection string '{0}'.", connString);
                    throw;
                }

                // Lookup uses the default string comparer, so command names must match exactly,
                // including case.
                var c = Commands.ToDictionary(c1 => c1.Name);
                if (!c.ContainsKey(command))
                {
                    Console.WriteLine("'{0}' is not a valid command", command);
                    PrintHelp();
                    return 1;
                }

                // The command's return value becomes the process exit code.
                return c[command].Execute(args2);
            }
            catch(Exception e)
            {
                // Any exception from a command, such as a database error, ends here with its
                // message and exit code 1.
                Console.WriteLine("Error: {0}", e.Message);
                return 1;
            }
        }
    }
}
