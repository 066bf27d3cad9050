// Stands in for the CAD program that hosted the managers: a window with the manager chosen on the
// command line, a status line for what the CAD side would do, and nothing else.
//
// Usage: CadHost <Manager> [library folder]
//   Manager: Park, House, PLS, PLLeg, PZVLeg, PLine, Hatch, ShLine, Detail, Cmd (any case).
//   Or a wizard alone: WizPark, WizHouse, ... (see WizardHost.cs).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SYBETO.UI.Manager;

namespace CadHost
{
    static partial class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // The library as named from the folder the host was started in (the managers and
            // wizards are made in the host's own folder).
            if (args.Length > 1)
                args[1] = Path.GetFullPath(args[1]);
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: CadHost <" + string.Join("|", ManagerHost.Names) + "|" + string.Join("|", WizardHost.Names) + "> [library folder]");
                return 2;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The Pzv manager (PzvHost.cs).
            if (args[0].Equals("Pzv", StringComparison.OrdinalIgnoreCase))
                return RunPzv(args);

            // A wizard by name ("WizPark"): alone, as the host's new-element command started it.
            if (args[0].StartsWith("Wiz", StringComparison.OrdinalIgnoreCase))
            {
                SYBETO.UI.Manager.Wizards.DlgWiz wiz = WizardHost.Create(args[0]);
                if (wiz == null)
                {
                    Console.Error.WriteLine("unknown wizard '" + args[0] + "'; one of: " + string.Join(", ", WizardHost.Names));
                    return 2;
                }
                return WizardHost.Run(wiz, null, args.Length > 1 ? args[1] : null, Console.WriteLine) == DialogResult.OK ? 0 : 1;
            }

            DlgMain dlg = ManagerHost.Create(args[0]);
            if (dlg == null)
            {
                Console.Error.WriteLine("unknown manager '" + args[0] + "'; one of: " + string.Join(", ", ManagerHost.Names));
                return 2;
            }

            Action<string> say;
            Form form = HostWindow(dlg, args[0], out say);
            ManagerHost.Connect(dlg, args.Length > 1 ? args[1] : null, say, () => form.Close());

            Application.Run(form);
            return 0;
        }

        /// <summary>
        /// The host's window: the manager above a status line; say writes to the status line and the console.
        /// </summary>
        static Form HostWindow(Control dlg, string name, out Action<string> say)
        {
            Form form = new Form();
            form.Text = "CAD host - " + name;
            form.ClientSize = new Size(1000, 700);
            StatusStrip status = new StatusStrip();
            ToolStripStatusLabel statusLabel = new ToolStripStatusLabel("Ready");
            status.Items.Add(statusLabel);
            dlg.Dock = DockStyle.Fill;
            form.Controls.Add(dlg);
            form.Controls.Add(status);
            say = text => { statusLabel.Text = text; Console.WriteLine(text); };
            return form;
        }
    }
}
