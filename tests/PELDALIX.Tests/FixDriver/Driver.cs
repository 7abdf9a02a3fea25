// Test helper, copied next to OTC.exe (so Application.StartupPath is the same): runs OTC's own Main in this process and
// takes commands on standard input, run on the UI thread by reflection ("set Form.control.Property value", "click Form.control",
// "get Form.member.member", "static Type.member", "call Form.method arg...", "edit Form.grid.Rows.n.Cells.name text",
// "mouse Form.control [right]", "mouse Form.grid row column-name"; a form is named by its Name or type name).
// It prints each EE_MessageBox's (and MessageBox's) text as "MSG <text>" and answers it (yes where it asks), confirms the quotation's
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
                if (form.GetType().Name == "MessageBoxForm" && form.Visible) // MessageBox.Show: its first button (Yes, OK)
                {
                    Console.WriteLine("MSG " + Member(form, "msgbox_text"));
                    var first = ((Button[])Member(form, "buttons"))[0];
                    first.GetType().GetMethod("OnClick", Any).Invoke(first, new object[] { EventArgs.Empty });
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
            case "edit":
                // The cell's own edit: the text goes into its editing control, and Tab leaves the cell as a user's key does.
                var cell = (DataGridViewCell)Member(target, name);
                cell.DataGridView.CurrentCell = cell;
                cell.DataGridView.BeginEdit(true);
                cell.DataGridView.EditingControl.Text = words[2];
                var tab = Message.Create(cell.DataGridView.EditingControl.Handle, 0x100, (IntPtr)Keys.Tab, IntPtr.Zero); // WM_KEYDOWN
                return cell.DataGridView.EditingControl.PreProcessMessage(ref tab);
            case "mouse":
                // A click as X hands it to Mono (the pointer moved there, then button down and up), with the focus moves a mouse
                // makes: in the control's middle ("mouse Form.control right" for the right button), or in a grid cell's
                // ("mouse Form.grid row column-name"). Gives the point.
                var control = (Control)Member(target, name);
                string[] at = words.Length > 2 ? words[2].Split(' ') : new string[0];
                Rectangle bounds = at.Length == 2 ? ((DataGridView)control).GetCellDisplayRectangle(((DataGridView)control).Columns[at[1]].Index, int.Parse(at[0]), false) : control.ClientRectangle;
                var middle = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
                Cursor.Position = control.PointToScreen(middle);
                int[] press = at.Length == 1 ? new[] { 0x204, 2, 0x205, 0 } : new[] { 0x201, 1, 0x202, 0 }; // WM_xBUTTONDOWN with MK_x, WM_xBUTTONUP
                for (int i = 0; i < press.Length; i += 2)
                    control.GetType().GetMethod("WndProc", Any).Invoke(control, new object[] { Message.Create(control.Handle, press[i], (IntPtr)press[i + 1], (IntPtr)(middle.Y << 16 | middle.X)) });
                return Cursor.Position;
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
