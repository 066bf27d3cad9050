// Stands in for the CAD program's side of the plan-symbol manager (the Pzv ARX module hosted
// SYBETO.UI.Pzv.DlgMain): sets the manager up as the module did (arx folder, message file, ini and
// layout, database) and answers the menu items the module carried out by saying what it would do.
//
// Usage: CadHost Pzv [library.mdb]
//   A library that does not exist yet is made from the template PzvTempl.mdb of the arx folder
//   (with the system database PzvSysDb.mdb next to it), as the manager's File > New does.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CadHost
{
    static partial class Program
    {
        static partial void RunPzv(string[] args, ref bool handled)
        {
            if (args.Length < 1 || !args[0].Equals("Pzv", StringComparison.OrdinalIgnoreCase))
                return;
            handled = true;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            Environment.CurrentDirectory = baseDir;
            string arxDir = Path.Combine(baseDir, "Pzv");
            string iniFile = Path.Combine(baseDir, "DlgMainPzv.ini");

            SYBETO.UI.Pzv.DlgMain dlg = new SYBETO.UI.Pzv.DlgMain();
            dlg.SetPzvArxDir(arxDir);
            dlg.SetMsgFileName(Path.Combine(baseDir, "DlgMainPzv_de.msg"));
            dlg.InitConfig(iniFile);

            if (args.Length > 1)
            {
                string dbPath = Path.GetFullPath(args[1]);
                if (!File.Exists(dbPath))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(dbPath));
                    File.Copy(Path.Combine(arxDir, "PzvTempl.mdb"), dbPath);
                    string sysDbPath = Path.Combine(Path.GetDirectoryName(dbPath), "PzvSysDb.mdb");
                    if (!File.Exists(sysDbPath))
                        File.Copy(Path.Combine(arxDir, "PzvSysDb.mdb"), sysDbPath);
                    Console.WriteLine("New library " + dbPath + " made from the template");
                }
                dlg.OpenDb(dbPath);
                dlg.LoadLayout(iniFile);
            }

            Form form = new Form();
            form.Text = "CAD host - Pzv";
            form.ClientSize = new Size(1000, 700);
            StatusStrip status = new StatusStrip();
            ToolStripStatusLabel statusLabel = new ToolStripStatusLabel("Ready");
            status.Items.Add(statusLabel);
            dlg.Dock = DockStyle.Fill;
            form.Controls.Add(dlg);
            form.Controls.Add(status);

            Action<string> say = text => { statusLabel.Text = text; Console.WriteLine(text); };
            Func<string> symbol = () =>
            {
                string id = dlg.GetSelectedSymbolId();
                return string.IsNullOrEmpty(id) ? "(no symbol selected)" : "symbol " + id;
            };
            dlg.mnuElementUse.Click += (s, e) => say("Use: would insert " + symbol() + " into the drawing");
            dlg.mnuElementTake.Click += (s, e) => say("Take: would take the drawing's object into " + symbol());
            dlg.mnuElementConvertLine.Click += (s, e) => say("ConvertLine: would convert the picked line to " + symbol());
            dlg.mnuElementConvertArea.Click += (s, e) => say("ConvertArea: would convert the picked area to " + symbol());
            dlg.mnuElementCopy.Click += (s, e) => say("Copy: would copy the drawing's objects of " + symbol());
            dlg.mnuElementPaste.Click += (s, e) => say("Paste: would paste the copied objects as " + symbol());
            dlg.mnuElementRegenLine.Click += (s, e) => say("RegenLine: would regenerate the lines of " + symbol());
            dlg.mnuElementEditAttributes.Click += (s, e) => say("EditAttributes: would edit the attributes of the picked object");
            dlg.mnuElementWizard.Click += (s, e) => say("Wizard: would start the plan-symbol wizard");
            dlg.mnuEditPreviewSlide.Click += (s, e) => say("PreviewSlide: would make a slide of " + symbol());
            dlg.mnuEditPreviewBmp.Click += (s, e) => say("PreviewBmp: would make a raster image of " + symbol());
            dlg.mnuEditZoom.Click += (s, e) => say("Zoom: would zoom the drawing to " + symbol());
            dlg.mnuFileExit.Click += (s, e) => { say("Exit: closes the manager"); form.Close(); };
            form.FormClosing += (s, e) => dlg.SaveLayout(iniFile);

            Application.Run(form);
        }
    }
}
