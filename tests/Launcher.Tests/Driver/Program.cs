// Test helper. The launcher reads its files next to the started program (Application.StartupPath),
// which inside the test host is the host's folder; so a test starts this program from the test folder,
// and it runs the launcher's entry point with its own arguments. Every 100 ms it writes each newly
// visible window to stdout ("FORM <type> <caption>"; for the profile manager also its "VERSION" and
// "PROFILE" rows), closes the profile manager and answers a message box with No.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SYBETO.ProfileManagement.PersistentUnits;
using SYBETO.StartupManagement;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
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
                    manager.Close();
                }
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    form.DialogResult = DialogResult.No;
                }
            }
        };
        timer.Start();
        typeof(GeneralManager).Assembly.EntryPoint.Invoke(null, new object[] { args });
    }
}
