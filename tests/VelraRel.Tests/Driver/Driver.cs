// Test helper, copied next to VelraRel.exe (so Application.StartupPath is the same): runs VelraRel's own Main in
// this process, writes each MessageBox's text to standard output as "MSG <text>" and answers it, and closes the
// window once its retry button shows ("RETRY"), or presses that button DRIVER_RETRIES times first, so that no test
// waits on a modal dialog.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

static class Driver
{
    [STAThread]
    static void Main(string[] args)
    {
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true });
        var velraRel = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(Driver).Assembly.Location), "VelraRel.exe"));
        int retries; // DRIVER_RETRIES: how often the retry button is pressed before the window is closed
        int.TryParse(Environment.GetEnvironmentVariable("DRIVER_RETRIES"), out retries);
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var forms = Application.OpenForms.Cast<Form>().ToList();
            var box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box != null)
            {
                var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Console.WriteLine("MSG " + (text != null ? text.GetValue(box) : box.Text));
                box.Close();
                return;
            }
            foreach (Form form in forms)
            {
                var retry = form.Controls["EE_Retry"];
                if (retry != null && retry.Visible)
                {
                    Console.WriteLine("RETRY");
                    if (retries-- > 0) { ((Button)retry).PerformClick(); return; }
                    timer.Stop();
                    form.Close();
                }
            }
        };
        timer.Start();
        velraRel.EntryPoint.Invoke(null, new object[] { args });
    }
}
