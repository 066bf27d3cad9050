// Stands in for the CAD program's side of the plan-symbol manager (the Pzv ARX module hosted
// SYBETO.UI.Pzv.DlgMain): sets the manager up as the module did (arx folder, message file, ini and
// layout, database), starts the symbol wizard (SYBETO.UI.Pzv.Wizards.DlgWiz) from Element > Wizard
// as the module did, and answers the other menu items the module carried out by saying what it
// would do.
//
// Usage: CadHost Pzv [library.mdb]
//   A library that does not exist yet is made from the template PzvTempl.mdb of the arx folder
//   (with the system database PzvSysDb.mdb next to it), as the manager's File > New does.
using System;
using System.IO;
using System.Windows.Forms;

namespace CadHost
{
    static partial class Program
    {
        static int RunPzv(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            Environment.CurrentDirectory = baseDir;
            string arxDir = Path.Combine(baseDir, "Pzv");
            string iniFile = Path.Combine(baseDir, "DlgMainPzv.ini");

            SYBETO.UI.Pzv.DlgMain dlg = new SYBETO.UI.Pzv.DlgMain();
            dlg.SetPzvArxDir(arxDir);
            dlg.SetMsgFileName(Path.Combine(baseDir, "DlgMainPzv_de.msg"));
            dlg.InitConfig(iniFile);

            Action<string> say;
            Form form = HostWindow(dlg, "Pzv", out say);

            // the library is opened and the layout restored once the manager's window exists (as in the
            // module's dialog set-up), so the restored selection reaches the tree and the list
            if (args.Length > 1)
            {
                string dbPath = args[1];
                if (!File.Exists(dbPath))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(dbPath));
                    File.Copy(Path.Combine(arxDir, "PzvTempl.mdb"), dbPath);
                    string sysDbPath = Path.Combine(Path.GetDirectoryName(dbPath), "PzvSysDb.mdb");
                    if (!File.Exists(sysDbPath))
                        File.Copy(Path.Combine(arxDir, "PzvSysDb.mdb"), sysDbPath);
                    Console.WriteLine("New library " + dbPath + " made from the template");
                }
                form.Load += (s, e) =>
                {
                    dlg.OpenDb(dbPath);
                    dlg.LoadLayout(iniFile);
                };
            }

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
            dlg.mnuElementWizard.Click += (s, e) => RunPzvWizard(dlg, form, baseDir, say);
            dlg.mnuEditPreviewSlide.Click += (s, e) => say("PreviewSlide: would make a slide of " + symbol());
            dlg.mnuEditPreviewBmp.Click += (s, e) => say("PreviewBmp: would make a raster image of " + symbol());
            dlg.mnuEditZoom.Click += (s, e) => say("Zoom: would zoom the drawing to " + symbol());
            dlg.tbScale.Click += (s, e) => say("Scale: would set the drawing's scale to " + dlg.optionsMain.Scale);
            dlg.mnuFileExit.Click += (s, e) => { say("Exit: closes the manager"); form.Close(); };
            // The command panel's buttons carry the captions of Use, ConvertLine, ConvertArea, Take and Exit; the host hooked them.
            dlg.btnUse.Click += (s, e) => dlg.mnuElementUse.PerformClick();
            dlg.btnConvertLine.Click += (s, e) => dlg.mnuElementConvertLine.PerformClick();
            dlg.btnConvertArea.Click += (s, e) => dlg.mnuElementConvertArea.PerformClick();
            dlg.btnTake.Click += (s, e) => dlg.mnuElementTake.PerformClick();
            dlg.btnClose.Click += (s, e) => dlg.mnuFileExit.PerformClick();
            form.FormClosing += (s, e) => dlg.SaveLayout(iniFile);

            Application.Run(form);
            return 0;
        }

        /// <summary>
        /// The module's wizard command: the symbol wizard bound to the manager (SetMainDialog, its message
        /// file), shown modal over the host; its Finish inserts the symbol into the selected paragraph. The
        /// buttons the module answered: the layer pickers put the layer key "0" into the page; test elements and
        /// preview say what they would do.
        /// </summary>
        static void RunPzvWizard(SYBETO.UI.Pzv.DlgMain dlg, Form owner, string baseDir, Action<string> say)
        {
            using (SYBETO.UI.Pzv.Wizards.DlgWiz wiz = new SYBETO.UI.Pzv.Wizards.DlgWiz())
            {
                wiz.SetMainDialog(dlg);
                wiz.SetMsgFileName(Path.Combine(baseDir, "DlgWizPzv_de.msg"));
                // the layer pickers: the module let the user pick a layer key and put it into the page
                var layerPickers = new System.Collections.Generic.Dictionary<Button, Action<string>>
                {
                    { wiz.btnBlockPageLayer, wiz.SetBlockPageLayer },
                    { wiz.btnLinePage_Layer1, wiz.SetLinePage_Layer1 },
                    { wiz.btnLinePage_Layer2, wiz.SetLinePage_Layer2 },
                    { wiz.btnLinePage_Layer3, wiz.SetLinePage_Layer3 },
                    { wiz.btnLineHatchPage_LineLayer1, wiz.SetLineHatchPage_LineLayer1 },
                    { wiz.btnLineHatchPage_LineLayer2, wiz.SetLineHatchPage_LineLayer2 },
                    { wiz.btnLineHatchPage_HatchLayer, wiz.SetLineHatchPage_HatchLayer },
                    { wiz.btnHatchPage_BorderLayer, wiz.SetHatchPage_BorderLayer },
                    { wiz.btnHatchPage_HatchLayer1, wiz.SetHatchPage_HatchLayer1 },
                    { wiz.btnHatchPage_HatchLayer2, wiz.SetHatchPage_HatchLayer2 },
                    { wiz.btnHatchPage_BlockLayer, wiz.SetHatchPage_BlockLayer },
                };
                foreach (var picker in layerPickers)
                {
                    picker.Key.Click += (s, e) => { say("Wizard " + picker.Key.Name + ": the user picks layer key 0"); picker.Value("0"); };
                }
                wiz.btnTestElements.Click += (s, e) => say("Wizard test: would draw the symbol's elements into the drawing");
                wiz.btnPreview.Click += (s, e) => say("Wizard preview: would make a " + (wiz.GetPreviewType() == 0 ? "slide" : "raster image") + " of the test elements");
                wiz.SetCurrentWizardPage(0);
                wiz.ShowDialog(owner);
            }
        }
    }
}
