// Stands in for the CAD program that hosted the managers: a window with the manager chosen on the
// command line, a status line for what the CAD side would do, and nothing else.
//
// Usage: CadHost <Manager> [library folder]
//   Manager: Park, House, PLS, PLLeg, PZVLeg, PLine, Hatch, ShLine, Detail, Cmd (any case).
//   Or a wizard alone: WizPark, WizHouse, ... (see WizardHost.cs).
using System;
using System.Drawing;
using System.Windows.Forms;
using SYBETO.UI.Manager;

namespace CadHost
{
    static partial class Program
    {
        /// <summary>
        /// Hook for the Pzv manager (SYBETO.UI.Pzv, folder 008), implemented in PzvHost.cs of this
        /// folder (its presence also adds the 008 project reference, see CadHost.csproj).
        /// Contract: called first in Main with the unchanged command line. When args[0] names the
        /// Pzv manager ("Pzv", any case) it runs that manager to the end (its own window and
        /// Application.Run) and sets handled = true; for any other argument it returns at once,
        /// leaving handled false. Without PzvHost.cs the call is removed by the compiler.
        /// </summary>
        static partial void RunPzv(string[] args, ref bool handled);

        [STAThread]
        static int Main(string[] args)
        {
            bool handled = false;
            RunPzv(args, ref handled);
            if (handled)
                return 0;

            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: CadHost <" + string.Join("|", ManagerHost.Names) + "|" + string.Join("|", WizardHost.Names) + "> [library folder]");
                return 2;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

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

            Form form = new Form();
            form.Text = "CAD host - " + args[0];
            form.ClientSize = new Size(1000, 700);
            StatusStrip status = new StatusStrip();
            ToolStripStatusLabel statusLabel = new ToolStripStatusLabel("Ready");
            status.Items.Add(statusLabel);
            dlg.Dock = DockStyle.Fill;
            form.Controls.Add(dlg);
            form.Controls.Add(status);

            ManagerHost.Connect(dlg, args.Length > 1 ? args[1] : null,
                text => { statusLabel.Text = text; Console.WriteLine(text); },
                () => form.Close());

            Application.Run(form);
            return 0;
        }
    }
}
