// Test helper. The launcher reads its files next to the started program (Application.StartupPath),
// which inside the test host is the host's folder; so a test starts this program from the test folder,
// and it runs the launcher's entry point with its own arguments. Every 100 ms it writes each newly
// visible window to stdout ("FORM <type> <caption>"; for the profile manager also its "VERSION" and
// "PROFILE" rows).
// Without "--" among the arguments it closes the profile manager and answers a message box with No.
// With "--", the arguments before it are steps run in the profile manager as a user does them, and those
// after it go to the launcher:
//   setting:Name=Value  a user setting (Settings1) set before the launcher starts
//   cell:grid:row       the row of that grid (dgv_Profiles, dgv_Workspaces, dgv_EnterpriseWorkspaces) whose
//                       first column holds the text (any letter case) becomes current, the grid takes focus
//   click:name          a button or menu item of the control or of the form is clicked (if enabled)
//   name:text           the next name dialog gets this name; it is confirmed with OK
//   view:Name=Value     a view property of the current profile is set, as an edit in the view would
// Message boxes are answered Yes (OK where there is no Yes) and written as "MSG <caption>: <text>", name dialogs as "DIALOG <caption>: <name>",
// exceptions the launcher logs or a step throws as "EXCEPTION"; at the end the profiles ("PROFILE name [SYBETO]") and
// the workspaces of the current profile ("WORKSPACE name") are written and the manager is closed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SYBETO.ProfileManagement.Common;
using SYBETO.ProfileManagement.PersistentUnits;
using SYBETO.StartupManagement;

static class Program
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    static readonly Queue<string> names = new Queue<string>();

    [STAThread]
    static void Main(string[] args)
    {
        int split = Array.IndexOf(args, "--");
        bool scripted = split >= 0;
        string[] steps = scripted ? args.Take(split).ToArray() : new string[0];
        string[] launcherArgs = scripted ? args.Skip(split + 1).ToArray() : args;

        object settings = typeof(GeneralManager).Assembly.GetType("SYBETO.StartupManagement.Settings1")
            .GetProperty("Default").GetValue(null, null);
        foreach (string step in steps.Where(s => s.StartsWith("setting:")))
        {
            string[] nv = step.Substring(8).Split(new[] { '=' }, 2);
            PropertyInfo p = settings.GetType().GetProperty(nv[0]);
            p.SetValue(settings, Convert.ChangeType(nv[1], p.PropertyType), null);
        }

        HashSet<Form> seen = new HashSet<Form>();
        Timer timer = new Timer();
        timer.Interval = 100;
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToList())
            {
                seen.Add(form);
                Console.WriteLine("FORM " + form.GetType().Name + " " + form.Text);
                ProfileManagementForm manager = form as ProfileManagementForm;
                if (manager != null)
                {
                    foreach (XCadVersion version in manager.VersionContainer.Versions)
                    {
                        Console.WriteLine("VERSION " + version.Name);
                        foreach (XCadProfile profile in version.Profiles) Console.WriteLine("PROFILE " + profile.Name);
                    }
                    if (scripted)
                        manager.BeginInvoke(new MethodInvoker(delegate
                        {
                            // An exception out of a step would otherwise end only the steps and leave the manager open.
                            try { RunSteps(manager, steps); }
                            catch (Exception ex) { Console.WriteLine("EXCEPTION " + ex); manager.Close(); }
                        }));
                    else
                        manager.Close();
                }
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    if (scripted) Answer(form);
                    else form.DialogResult = DialogResult.No;
                }
                else if (form is CreateNewProfileDilaog && scripted)
                {
                    CreateNewProfileDilaog dialog = (CreateNewProfileDilaog)form;
                    if (names.Count > 0) dialog.DestinationName = names.Dequeue();
                    Console.WriteLine("DIALOG " + dialog.Text + ": " + dialog.DestinationName);
                    dialog.DialogResult = DialogResult.OK;
                }
                else if (scripted && form.Modal)
                {
                    form.DialogResult = DialogResult.OK;
                }
            }
        };
        timer.Start();
        typeof(GeneralManager).Assembly.EntryPoint.Invoke(null, new object[] { launcherArgs });
    }

    static void Answer(Form box)
    {
        string text = (string)box.GetType().GetField("msgbox_text", Any).GetValue(box);
        MessageBoxButtons buttons = (MessageBoxButtons)box.GetType().GetField("msgbox_buttons", Any).GetValue(box);
        Console.WriteLine("MSG " + box.Text + ": " + text.Replace("\n", " "));
        box.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel
            ? DialogResult.Yes : DialogResult.OK;
    }

    static void RunSteps(ProfileManagementForm manager, string[] steps)
    {
        // The launcher hands what it catches to LogManager, which drops it without its debug variable;
        // here it is written out.
        typeof(LogManager).GetField("dPe", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null,
            new ProcExceptionDelegate(delegate(Exception ex) { Console.WriteLine("EXCEPTION " + ex); }));
        Control vcc = (Control)Field(manager, "vcc");
        foreach (string step in steps)
        {
            Application.DoEvents();
            string verb = step.Substring(0, step.IndexOf(':'));
            string arg = step.Substring(verb.Length + 1);
            switch (verb)
            {
                case "name":
                    names.Enqueue(arg);
                    break;
                case "cell":
                    string[] gridRow = arg.Split(new[] { ':' }, 2);
                    DataGridView grid = (DataGridView)Field(vcc, gridRow[0]);
                    DataGridViewColumn column = grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible);
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(
                        r => string.Equals(Convert.ToString(r.Cells[column.Index].Value), gridRow[1], StringComparison.OrdinalIgnoreCase));
                    grid.Focus();
                    Application.DoEvents();
                    // Under Mono a grid's Enter comes before it has the focus, so, as a user clicking
                    // another row first, the current cell moves away once when the row is already current.
                    if (grid.CurrentRow == row && grid.Rows.Count > 1)
                        grid.CurrentCell = grid.Rows[row.Index == 0 ? 1 : 0].Cells[column.Index];
                    grid.CurrentCell = row.Cells[column.Index];
                    break;
                case "view":
                    string[] pv = arg.Split(new[] { '=' }, 2);
                    PropertyInfo viewProperty = typeof(XCadProfile).GetProperty(pv[0]);
                    viewProperty.SetValue(manager.CurrentProfile, Convert.ChangeType(pv[1], viewProperty.PropertyType), null);
                    Console.WriteLine("VIEW " + manager.CurrentProfile.Name + " " + arg);
                    break;
                case "click":
                    object item = Field(vcc, arg) ?? Field(manager, arg);
                    ToolStripItem toolItem = item as ToolStripItem;
                    if (toolItem != null && !toolItem.Enabled) Console.WriteLine("DISABLED " + arg);
                    else if (toolItem != null) toolItem.PerformClick();
                    else ((Button)item).PerformClick();
                    break;
            }
        }
        // Once a step has ended the launcher, DoEvents would take the loop's quit message.
        if (!manager.Visible) return;
        Application.DoEvents();
        foreach (XCadVersion version in manager.VersionContainer.Versions)
        {
            foreach (XCadProfile profile in version.Profiles)
                Console.WriteLine("PROFILE " + profile.Name + (profile.IsLandcadProfile ? " [SYBETO]" : "")
                    + (profile.ViewIsLandcadProfile ? " [view SYBETO]" : ""));
        }
        if (manager.CurrentProfile != null)
        {
            foreach (XCadWorkspace ws in manager.CurrentProfile.Workspaces) Console.WriteLine("WORKSPACE " + ws.Name);
        }
        manager.Close();
    }

    static object Field(object owner, string name)
    {
        FieldInfo field = owner.GetType().GetField(name, Any);
        return field == null ? null : field.GetValue(owner);
    }
}
