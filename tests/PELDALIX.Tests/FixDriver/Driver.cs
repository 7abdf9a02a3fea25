// Test helper, copied next to OTC.exe (so Application.StartupPath is the same): runs OTC's own Main in this process and
// takes commands on standard input, run on the UI thread by reflection ("set Form.control.Property value", "click Form.control",
// "get Form.member.member", "static Type.member", "call Form.method arg...", "cell Form.grid row column-name": the left mouse
// button pressed and released on a grid cell; a form is named by its Name or type name).
// It prints each EE_MessageBox's and MessageBox's text as "MSG <text>" and answers it (yes where it asks), confirms the quotation's
// warnings ("ASK <title>"), each form that opens as "FORM <Name> <type>
// <text>", and each exception that reaches the message loop as "EXC <message>" (Mono's default there is to exit).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

static class Driver
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static Assembly otc;

    [STAThread]
    static void Main(string[] args)
    {
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true });
        otc = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(Driver).Assembly.Location), "OTC.exe"));
        var seen = new HashSet<Form>();
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (seen.Add(form))
                    Console.WriteLine("FORM " + form.Name + " " + form.GetType().Name + " " + form.Text);
                if (form.GetType().Name == "EE_Quotation_Massage" && form.Visible)
                {
                    Console.WriteLine("ASK " + form.Text);
                    Member(form, "Btn_Yes").GetType().GetMethod("OnClick", Any).Invoke(Member(form, "Btn_Yes"), new object[] { EventArgs.Empty });
                }
                if (form.GetType().Name == "EE_MessageBox" && form.Visible)
                {
                    Console.WriteLine("MSG " + Member(form, "lb_Msg").GetType().GetProperty("Text").GetValue(Member(form, "lb_Msg")));
                    var yes = (Button)Member(form, "btn_YesNo");
                    yes.GetType().GetMethod("OnClick", Any).Invoke(yes.Visible ? yes : Member(form, "btn_Ok"), new object[] { EventArgs.Empty });
                }
                if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                {
                    Console.WriteLine("MSG " + Member(form, "msgbox_text"));
                    Button yes = ((Button[])Member(form, "buttons"))[0]; // Yes, or OK
                    yes.GetType().GetMethod("OnClick", Any).Invoke(yes, new object[] { EventArgs.Empty });
                }
            }
        };
        timer.Start();
        Application.ThreadException += (s, e) => Console.WriteLine("EXC " + e.Exception.Message);
        new Thread(Commands) { IsBackground = true }.Start();
        otc.EntryPoint.Invoke(null, new object[0]);
    }

    static void Commands()
    {
        for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
        {
            while (Application.OpenForms.Count == 0)
                Thread.Sleep(50);
            string[] words = line.Split(new[] { ' ' }, 3);
            Form main = Application.OpenForms[0];
            main.Invoke(new Action(() =>
            {
                try { Console.WriteLine("VAL " + Run(words)); }
                catch (Exception e) { Console.WriteLine("ERR " + line + ": " + (e.InnerException ?? e).Message); }
            }));
        }
    }

    static object Run(string[] words)
    {
        string[] path = words[1].Split('.');
        if (words[0] == "static")
        {
            object value = otc.GetTypes().First(t => t.Name == path[0]);
            return path.Skip(1).Aggregate(value, Member);
        }
        object target = Application.OpenForms.Cast<Form>().First(f => f.Name == path[0] || f.GetType().Name == path[0]);
        for (int i = 1; i < path.Length - 1; ++i)
            target = Member(target, path[i]);
        string name = path.Last();
        switch (words[0])
        {
            case "set":
                PropertyInfo property = target.GetType().GetProperty(name);
                property.SetValue(target, Convert.ChangeType(words.Length > 2 ? words[2] : "", property.PropertyType));
                return null;
            case "click":
                // A control's Click handlers run even where Mono finds it not selectable (PerformClick would skip them).
                object item = Member(target, name);
                return item is Control ? item.GetType().GetMethod("OnClick", Any).Invoke(item, new object[] { EventArgs.Empty }) : item.GetType().GetMethod("PerformClick").Invoke(item, null);
            case "cell":
                // The grid's own mouse handling (WM_LBUTTONDOWN, WM_LBUTTONUP at the cell's middle) finds the cell, as for a click.
                var grid = (DataGridView)Member(target, name);
                string[] cell = words[2].Split(' ');
                Rectangle bounds = grid.GetCellDisplayRectangle(grid.Columns[cell[1]].Index, int.Parse(cell[0]), false);
                foreach (int message in new[] { 0x201, 0x202 })
                    typeof(Control).GetMethod("WndProc", Any).Invoke(grid, new object[] { Message.Create(grid.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0),
                        (IntPtr)((bounds.Y + bounds.Height / 2) << 16 | (bounds.X + bounds.Width / 2))) });
                return null;
            case "call":
                object[] args = words.Length > 2 ? words[2].Split(' ') : new object[0];
                return target.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);
            default:
                return Member(target, name);
        }
    }

    /// <summary>A field or property of an object or of a type (static), or an item by number or name (rows, columns).</summary>
    static object Member(object target, string name)
    {
        int index;
        MethodInfo item = target.GetType().GetMethod("get_Item", new[] { int.TryParse(name, out index) ? typeof(int) : typeof(string) });
        if (item != null)
            return item.Invoke(target, new object[] { int.TryParse(name, out index) ? (object)index : name });
        Type type = target as Type ?? target.GetType();
        object instance = target is Type ? null : target;
        for (; type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, Any);
            if (field != null)
                return field.GetValue(instance);
            PropertyInfo property = type.GetProperty(name, Any);
            if (property != null)
                return property.GetValue(instance);
        }
        throw new MissingMemberException(name);
    }
}
