using System;
using System.Reflection;

// Test helper: runs one test method of PELDALIX.Tests in a process of its own, so that Application.StartupPath is this
// folder (OTC reads its data from the folder above it) and the client's statics start fresh.
// Arguments: <test assembly> <class> <method>. Prints the failure and exits with 1 when the method throws.
static class Driver
{
    [STAThread]
    static int Main(string[] args)
    {
        Environment.SetEnvironmentVariable("PELDALIX_DRIVER", "1");
        object test = null;
        try
        {
            test = Activator.CreateInstance(Assembly.LoadFrom(args[0]).GetType(args[1]));
            test.GetType().GetMethod(args[2]).Invoke(test, null);
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine(e.InnerException);
            return 1;
        }
        finally
        {
            (test as IDisposable)?.Dispose();
        }
    }
}
