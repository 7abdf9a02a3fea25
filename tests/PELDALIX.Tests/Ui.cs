using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PELDALIX;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PELDALIX.Tests
{
    // The client reads its data from the folder above the running program and keeps its state in statics, so each UI
    // test runs its own body again in PeldalixDriver.exe (a process of its own, in the test's output folder): the test
    // starts with "if (Outside()) return;". There the constructor starts EE_Main as the program does.

    public abstract class UiTest : IDisposable
    {
        protected readonly EE_Main Main;
        /// <summary>The texts of the message boxes shown, in order; each is answered (Yes while AnswerYes is set).</summary>
        protected readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();
        protected bool AnswerYes;
        /// <summary>Run once on the next other modal dialog that shows (the test's hand in it).</summary>
        protected Action<Form> InDialog;
        /// <summary>Run once on the next message box that shows, before it is answered.</summary>
        protected Action<Form> InBox;
        readonly System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
        // An exception in a handler would otherwise open Mono's modal exception dialog and stall the run.
        protected static readonly System.Collections.Generic.List<Exception> Errors = new System.Collections.Generic.List<Exception>();

        static UiTest()
        {
            Application.ThreadException += (sender, e) => Errors.Add(e.Exception);
        }

        static readonly bool InDriver = Environment.GetEnvironmentVariable("PELDALIX_DRIVER") == "1";

        protected UiTest()
        {
            if (!InDriver)
                return;
            EE_TmpFile.UsersInfo.Clear();
            EE_TmpFile.F017.Clear();
            EE_TmpFile.errormsg.Clear();
            EE_TmpFile.form_YesorNo.Clear();
            EE_TmpFile.form_list.Clear();
            answer.Tick += (sender, e) =>
            {
                foreach (var box in Application.OpenForms.OfType<PELDALIX.FormC1.WindowsF.EE_MessageBox>().Where(f => f.Visible).ToArray())
                {
                    var look = InBox;
                    InBox = null;
                    look?.Invoke(box);
                    Messages.Add(Get<Label>(box, "lb_Msg").Text);
                    Get<Button>(box, AnswerYes ? "btn_YesNo" : "btn_Ok").PerformClick();
                }
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && InDialog != null);
                if (dialog != null)
                {
                    var act = InDialog;
                    InDialog = null;
                    act(dialog);
                }
                foreach (var alert in Application.OpenForms.OfType<PELDALIX.FormC1.MarketMaking.EE_Quotation_Massage>().Where(f => f.Visible).ToArray())
                {
                    Messages.Add("alert");
                    Get<Button>(alert, AnswerYes ? "Btn_Yes" : "Btn_No").PerformClick();
                }
            };
            answer.Start();
            Main = new EE_Main();
            Main.Show();
            Pump(() => Main.MdiChildren.Any(f => f.Name == "EE_Login"));
        }

        public void Dispose()
        {
            if (!InDriver)
                return;
            foreach (var error in Errors) Console.WriteLine(error);
            Errors.Clear();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
        }

        /// <summary>Outside the driver: runs the calling test in PeldalixDriver.exe and fails with its output; true then.</summary>
        protected bool Outside([System.Runtime.CompilerServices.CallerMemberName] string test = null)
        {
            if (InDriver)
                return false;
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            var start = new System.Diagnostics.ProcessStartInfo("mono", "PeldalixDriver.exe \"" + GetType().Assembly.Location + "\" " + GetType().FullName + " " + test)
            {
                WorkingDirectory = bin, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            start.EnvironmentVariables["DISPLAY"] = Environment.GetEnvironmentVariable("DISPLAY") ?? ":99";
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // The driver may be ended before its own clean-up, so the data files the tests change are restored here.
            string[] kept = { System.IO.Path.Combine(bin, "..", "EE_config.cfg"),
                System.IO.Path.Combine(bin, "..", "SystemData", "PELDALIX.ini") };
            byte[][] saved = kept.Select(System.IO.File.ReadAllBytes).ToArray();
            try
            {
                using (var process = System.Diagnostics.Process.Start(start))
                {
                    var output = process.StandardOutput.ReadToEndAsync();
                    var errors = process.StandardError.ReadToEndAsync();
                    if (!process.WaitForExit(180000))
                        process.Kill();
                    Assert.True(output.Wait(10000) && errors.Wait(10000));
                    Assert.True(process.HasExited && process.ExitCode == 0, output.Result + errors.Result);
                }
            }
            finally
            {
                for (int i = 0; i < kept.Length; i++)
                    System.IO.File.WriteAllBytes(kept[i], saved[i]);
            }
            return true;
        }

        /// <summary>Runs the message loop until the condition holds (generous time-out for a loaded machine).</summary>
        protected void Pump(Func<bool> until, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "condition not reached in time; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Name)) + "; messages: " + string.Join(" | ", Messages) + string.Concat(Errors.Select(x => "\n" + x)));
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static T Get<T>(object owner, string name)
        {
            var field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)field.GetValue(owner);
        }

        protected ToolStripMenuItem Item(string name) { return Get<ToolStripMenuItem>(Main, name); }

        protected T Open<T>() where T : Form
        {
            Pump(() => Application.OpenForms.OfType<T>().Any());
            return Application.OpenForms.OfType<T>().First();
        }

        /// <summary>Logs in as the login reply leaves it (UsersInfo row, F017 stocks), then applies the menus as EE_SettingItem("Login") does.</summary>
        protected void Login(int userType, string brokerType)
        {
            Main.application = new EE_FixProtocal();
            // The reference files of the login: 017 (stocks, kind 01) and 008 (stock ID, then the broker allowed to trade it).
            EE_TmpFile.F017.Rows.Add("6001  ", "1", "股票一", "", "", "01", "", "", "6001   股票一");
            System.IO.File.WriteAllText(EE_CommonFunction.EE_GetPath("SystemData", "008"), "6001  9A00Stock One \n");
            DataRow user = EE_TmpFile.UsersInfo.NewRow();
            user["BrokerID"] = "9A00";
            user["BrokerType"] = brokerType;
            user["ID"] = "T0011";
            user["IDCname"] = "tester";
            user["User_Type"] = userType.ToString();
            user["QTicketNumber"] = "00001";
            user["QuotePricePercent"] = "0.1";
            EE_TmpFile.UsersInfo.Rows.Add(user);
            EE_TmpFile.F008 = EE_CommonFunction.EE_Get008("9A00", "T0011");
            Main.limituser = ",01,"; // as the login reply leaves it for the equity bit (2)
            Main.EE_SettingItem("Login");
        }
    }
}
