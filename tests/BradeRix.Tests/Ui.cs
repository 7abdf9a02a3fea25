using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The windows share the settings file and the X display: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BradeRix.Tests
{
    /// <summary>Runs test bodies on a UI thread of their own, with a time limit, and reaches private members.</summary>
    public static class Ui
    {
        private static Control g_uiThreadControl;

        /// <summary>
        /// Runs in_body on the one UI thread of the test run (WinForms under Mono keeps to the
        /// thread that opened it), failing after in_timeoutMs.
        /// </summary>
        public static void Run(Action in_body, int in_timeoutMs = 60000)
        {
            if (g_uiThreadControl == null)
            {
                var ready = new ManualResetEvent(false);
                var thread = new Thread(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    var control = new Control();
                    control.CreateControl();
                    g_uiThreadControl = control;
                    ready.Set();
                    // A window closed by its own code may end the loop: start it again.
                    while (true)
                        Application.Run();
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }

            Exception error = null;
            var done = new ManualResetEvent(false);
            g_uiThreadControl.BeginInvoke((Action)(() =>
            {
                try { in_body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            }));
            if (!done.WaitOne(in_timeoutMs))
                throw new TimeoutException("UI test body still running after " + in_timeoutMs + " ms");
            if (error != null)
                throw new Exception("UI test body failed: " + error.Message, error);
        }

        /// <summary>Processes window messages until in_condition holds (or fails after 20 s).</summary>
        public static void PumpUntil(Func<bool> in_condition, int in_timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(in_timeoutMs);
            while (!in_condition())
            {
                Assert.True(DateTime.Now < end, "condition not met in time");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs in_action while a timer on this thread closes every modal dialog other than the
        /// progress window (message boxes, file dialogs), pressing their OK, Save or Open button.
        /// A file dialog gets in_fileName typed into its file name box first. Returns the captions
        /// and texts of the dialogs it closed.
        /// </summary>
        public static List<string> AnswerDialogs(Action in_action, string in_fileName = null)
        {
            var seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            var answered = new HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || form is ElraTec.WorkerWindow || !form.Visible || !answered.Add(form))
                        continue;
                    string text = form.Text + "|" + string.Join("|", AllControls(form).Select(c => c.Text))
                        + "|" + (Field(form, "msgbox_text") as string); // where Mono's message box keeps its text
                    seen.Add(text);
                    ComboBox fileNameBox = AllControls(form).OfType<ComboBox>().FirstOrDefault(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (in_fileName != null && fileNameBox != null)
                        fileNameBox.Text = in_fileName;
                    Button button = AllControls(form).OfType<Button>().FirstOrDefault(b => b.Visible && new[] { "OK", "Save", "Open" }.Contains(b.Text.Replace("&", "")));
                    // Answered after this tick, so that a dialog the answer opens is answered too.
                    form.BeginInvoke((Action)(() =>
                    {
                        if (button != null)
                            button.PerformClick();
                        else
                            form.Close();
                    }));
                }
            };
            timer.Start();
            try { in_action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        static IEnumerable<Control> AllControls(Control in_parent)
        {
            foreach (Control child in in_parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        public static object Call(object in_target, string in_method, params object[] in_args)
        {
            MethodInfo method = in_target.GetType().GetMethod(in_method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { return method.Invoke(in_target, in_args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static object Field(object in_target, string in_field)
        {
            for (Type type = in_target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(in_field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                    return field.GetValue(in_target);
            }
            return null;
        }
    }
}
