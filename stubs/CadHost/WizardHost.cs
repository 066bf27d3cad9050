// Stands in for the CAD program's side of the new-element wizards (the ARX modules held
// SYBETO.UI.Manager.Wizards' DlgWiz* forms and answered their buttons): creates a wizard by name,
// sets it up as the host did (message file, library folder) and answers what the CAD side did:
// picks layers and drawing elements (plain answers: layer $CADHOST_LAYER, default "0", three
// elements), inserts the test element, makes the preview, and on Finish writes the element into
// the folder (the wizards' own Finish writes nothing but the legend file), a preview beside it,
// and closes the wizard.
//
// Usage: CadHost Wiz<Name> [library folder]   (Name: Detail, Hatch, House, Park, PLS, ShLine,
//        PLLeg, PLine, Cmd), or the manager's File/Element > New.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SYBETO.IO.IniFile;
using SYBETO.UI.Manager;
using SYBETO.UI.Manager.Wizards;

namespace CadHost
{
    public static class WizardHost
    {
        /// <summary>The wizard names the host knows on its command line.</summary>
        public static readonly string[] Names =
            { "WizDetail", "WizHatch", "WizHouse", "WizPark", "WizPLS", "WizShLine", "WizPLLeg", "WizPLine", "WizCmd" };

        /// <summary>
        /// Creates the wizard of a manager ("Park") or by its own name ("WizPark"), as the host did.
        /// The wizard reads its message file DlgWiz&lt;Name&gt;_de.msg from the current directory, so
        /// that is set to the host's folder. Null for a name without a wizard.
        /// </summary>
        public static DlgWiz Create(string name)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string n = name.ToLowerInvariant();
            if (n.StartsWith("wiz"))
                n = n.Substring(3);
            switch (n)
            {
                case "detail": return new DlgWizDetail();
                case "hatch": return new DlgWizHatch();
                case "house": return new DlgWizHouse();
                case "park": return new DlgWizPark();
                case "pls": return new DlgWizPLS();
                case "shline": return new DlgWizShLine();
                case "plleg": return new DlgWizPLLeg();
                case "pline": return new DlgWizPLine();
                case "cmd": return new DlgWizCmd();
            }
            return null;
        }

        /// <summary>
        /// Sets the wizard up in the library folder (when given) and subscribes the host to the
        /// buttons whose work the CAD side did; say receives what the host does.
        /// </summary>
        public static void Connect(DlgWiz wiz, string libraryFolder, Action<string> say)
        {
            wiz.SetMsgFileName(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DlgWiz" + Kind(wiz) + "_de.msg"));
            if (!string.IsNullOrEmpty(libraryFolder))
                wiz.SetFolderName(Path.GetFullPath(libraryFolder).TrimEnd('/', '\\'));
            wiz.Text = "CAD host - " + wiz.wizardName;

            string preview = null;
            string layer = Environment.GetEnvironmentVariable("CADHOST_LAYER");
            if (string.IsNullOrEmpty(layer))
                layer = "0";
            Hook(wiz.btnSelectLayer, () => { wiz.SetElementLayer(layer); say("Layer: picked layer " + layer); });
            if (!(wiz is DlgWizShLine))
            {
                Hook(wiz.btnSelectElements, () => { wiz.SetSelectedElementsCount(3); say("Select: picked 3 drawing elements"); });
                Hook(wiz.btnResetElements, () => { wiz.SetSelectedElementsCount(0); say("Select: selection cleared"); });
            }
            Hook(wiz.btnTestElements, () => say("Test: would insert the new element into the drawing"));
            Hook(wiz.btnPreview, () =>
            {
                preview = MakePreview(Path.Combine(Path.GetTempPath(), "cadhost-preview"), wiz.GetElementName(), wiz.GetPreviewType());
                wiz.SetPreviewFile(preview);
                say("Preview: made " + preview);
            });

            DlgWizHouse house = wiz as DlgWizHouse;
            if (house != null)
            {
                Hook(house.btnWallLayer, () => house.SetWallLayer(layer));
                Hook(house.btnBaseLineLayer, () => house.SetBaseLineLayer(layer));
                Hook(house.btnRoofLineLayer, () => house.SetRoofLineLayer(layer));
                Hook(house.btnRoofLayer, () => house.SetRoofLayer(layer));
                Hook(house.btnBorderLayer, () => house.SetBorderLayer(layer));
                Hook(house.btnWindowLayer, () => house.SetWindowLayer(layer));
                Hook(house.btnDistAreaLayer, () => house.SetDistAreaLayer(layer));
                Hook(house.btnPropertiesHouse, () => { house.SetHouseSelected(true); say("House: picked the building's outline and set its type"); });
            }
            DlgWizPark park = wiz as DlgWizPark;
            if (park != null)
                Hook(park.btnParkOptions, () => say("Park: would show the parking options of the drawing"));
            DlgWizPLS pls = wiz as DlgWizPLS;
            if (pls != null)
            {
                Hook(pls.btnSelectPLS, () => { pls.SetPLSSelected(true); say("PLS: picked the planting scheme"); });
                Hook(pls.btnResetPLS, () => { pls.SetPLSSelected(false); say("PLS: selection cleared"); });
            }
            DlgWizPLine pline = wiz as DlgWizPLine;
            if (pline != null)
            {
                Hook(pline.btnSelectLine, () => { pline.SetLineSelected(true); say("PLine: picked the base line"); });
                Hook(pline.btnResetLine, () => { pline.SetLineSelected(false); say("PLine: base line cleared"); });
            }
            DlgWizShLine shLine = wiz as DlgWizShLine;
            if (shLine != null)
            {
                Hook(shLine.btnSelectStartElement, () => { shLine.AddElementToList("Linie", true); shLine.SetRemainingLineLength(0, true); say("ShLine: picked the start line"); });
                Hook(shLine.btnResetStartElement, () => shLine.ResetElementList(true));
                Hook(shLine.btnSelectElements, () => { shLine.AddElementToList("Linie", false); shLine.SetRemainingLineLength(0, false); say("ShLine: picked a following element"); });
                Hook(shLine.btnResetElements, () => shLine.ResetElementList(false));
            }
            DlgWizPLLeg plLeg = wiz as DlgWizPLLeg;
            if (plLeg != null)
            {
                Hook(plLeg.btnSelectFields, () => say("PLLeg: the plant database offers no further fields"));
                Action reopen = () => wiz.BeginInvoke(new MethodInvoker(() =>
                    wiz.SetCurrentWizardPage(Array.FindIndex(wiz.wizPages, p => p.Name == "RearrangePLLegPage"))));
                Hook(plLeg.btnPickSymbolFrame, () => { plLeg.SetBlockWidth("4.0"); plLeg.SetBlockHeight("4.0"); say("PLLeg: picked the symbol frame 4.0 x 4.0"); reopen(); });
                Hook(plLeg.btnPickHatchFrame, () => { plLeg.SetHatchWidth("4.0"); plLeg.SetHatchHeight("2.0"); say("PLLeg: picked the hatch frame 4.0 x 2.0"); reopen(); });
            }
            DlgWizCmd cmd = wiz as DlgWizCmd;
            if (cmd != null)
                Hook(cmd.btnExtractCmd, () =>
                {
                    foreach (string c in ExtractCommands(cmd.GetCmdFileName()))
                        cmd.AddCmdName(c);
                    say("Cmd: commands of " + cmd.GetCmdFileName() + " listed");
                });

            wiz.btnFinish.Click += (s, e) =>
            {
                string element = Finish(wiz, preview);
                say("Finish: wrote " + element + (wiz.IsRemoveTempChecked() ? "; test elements removed" : ""));
                wiz.DialogResult = DialogResult.OK;
                if (!wiz.Modal)
                    wiz.Close();
            };
            wiz.btnCancel.Click += (s, e) => say("Cancel: nothing written");
        }

        /// <summary>The wizard's kind ("Park" for DlgWizPark).</summary>
        public static string Kind(DlgWiz wiz)
        {
            return wiz.GetType().Name.Substring("DlgWiz".Length);
        }

        private static void Hook(Button button, Action action)
        {
            if (button != null)
                button.Click += (s, e) => action();
        }

        /// <summary>
        /// What the CAD side did on Finish: the wizard's folder and element texts into its ini
        /// (SaveDescription; the legend wizard did that in its own Finish), the element file the
        /// way the manager reads it back (its description, the layer), and the preview beside it.
        /// Returns the element's path.
        /// </summary>
        public static string Finish(DlgWiz wiz, string preview)
        {
            string kind = Kind(wiz);
            string folder = wiz.GetFolderName();
            string name = wiz.GetElementName();
            string path = Path.Combine(folder, name + wiz.wizardExt);   // the file type the wizard checks for
            if (!(wiz is DlgWizPLLeg))
                wiz.SaveDescription();

            string desc = wiz.GetElementDescription();
            string oneLine = desc.Replace("\r", "/r").Replace("\n", "/n");
            string layer = kind == "PLS" || kind == "PLLeg" || kind == "Cmd" ? "" : wiz.GetElementLayer();
            StringBuilder text = new StringBuilder();
            switch (kind)
            {
                case "Detail":
                    // A drawing file needs the CAD; the stand-in keeps the block's data as text.
                    text.AppendLine("Block=" + name).AppendLine("Layer=" + layer).AppendLine("Elements=3");
                    break;
                case "Hatch":
                    DlgWizHatch hatch = (DlgWizHatch)wiz;
                    text.AppendLine("*" + name + ", " + oneLine).AppendLine(";Layer=" + layer)
                        .AppendLine(Num(hatch.GetSegmAngle(), "0") + ", 0,0, 0," + Num(hatch.GetSegmDist(), "1"));
                    break;
                case "House":
                    text.AppendLine(name).AppendLine(oneLine);
                    IniFile ini = new IniFile(Path.Combine(folder, "Building.ini"));
                    ini.SetValue("Layer", name, layer);
                    ini.Flush();
                    break;
                case "Park":
                    text.AppendLine("Parkplatz=" + oneLine).AppendLine("Aufstellung=" + ((DlgWizPark)wiz).GetSelectedParkBase())
                        .AppendLine("Layer=" + layer);
                    break;
                case "PLS":
                    text.AppendLine("HDN=" + name).AppendLine("HDA=");   // no short name yet: the wizard asks for none
                    foreach (string line in desc.Replace("\r", "").Split('\n'))
                        text.AppendLine("HDD=" + line);
                    break;
                case "ShLine":
                    text.AppendLine("*" + name + ", " + oneLine).AppendLine(";Layer=" + layer).AppendLine("A,1,-1");
                    IniFile lines = new IniFile(Path.Combine(folder, "Lines.ini"));
                    lines.SetValue("LINES", name, name);
                    lines.Flush();
                    break;
                case "PLine":
                    text.AppendLine(oneLine).AppendLine("Layer=" + layer);
                    break;
                case "Cmd":
                    DlgWizCmd cmd = (DlgWizCmd)wiz;
                    text.AppendLine("File=" + cmd.GetCmdFileName()).AppendLine("Command=" + cmd.GetCmdName())
                        .AppendLine("Description=" + oneLine);
                    break;
            }
            if (text.Length > 0)
                File.WriteAllText(path, text.ToString(), Encoding.Default);

            if (kind != "Cmd")
            {
                string made = preview ?? MakePreview(Path.Combine(Path.GetTempPath(), "cadhost-preview"), name, wiz.GetPreviewType());
                string target = Path.ChangeExtension(path, Path.GetExtension(made));
                File.Copy(made, target, true);
            }
            return path;
        }

        private static string Num(string value, string fallback)
        {
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        /// <summary>
        /// The preview of the test element: a slide (type 0, .sld) or a raster image (type 1, .png)
        /// of a framed cross, written to the given path without extension.
        /// </summary>
        public static string MakePreview(string pathNoExt, string title, int previewType)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(pathNoExt));
            if (previewType == 1)
            {
                string png = pathNoExt + ".png";
                using (Bitmap bmp = new Bitmap(160, 120))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.DrawRectangle(Pens.Black, 10, 10, 139, 99);
                    g.DrawLine(Pens.Black, 10, 10, 149, 109);
                    g.DrawLine(Pens.Black, 10, 109, 149, 10);
                    g.DrawString(title ?? "", SystemFonts.DefaultFont, Brushes.Blue, 14, 14);
                    bmp.Save(png, ImageFormat.Png);
                }
                return png;
            }
            // Slide: header, 0x1234 in low-byte-first order, vectors of four 16-bit values, end 0xFC00.
            string sld = pathNoExt + ".sld";
            using (BinaryWriter w = new BinaryWriter(File.Create(sld)))
            {
                w.Write(Encoding.ASCII.GetBytes("AutoCAD Slide\r\n\x1a\0"));
                w.Write((byte)0x56); w.Write((byte)2);
                w.Write((ushort)400); w.Write((ushort)300);
                w.Write(13333333); w.Write((ushort)2);
                w.Write((ushort)0x1234);
                ushort[][] vectors =
                {
                    new ushort[] { 20, 20, 380, 20 }, new ushort[] { 380, 20, 380, 280 },
                    new ushort[] { 380, 280, 20, 280 }, new ushort[] { 20, 280, 20, 20 },
                    new ushort[] { 20, 20, 380, 280 }, new ushort[] { 20, 280, 380, 20 },
                };
                foreach (ushort[] v in vectors)
                    foreach (ushort c in v)
                        w.Write(c);
                w.Write((ushort)0xFC00);
            }
            return sld;
        }

        /// <summary>
        /// The commands a file defines, as the CAD would list them after loading it: Lisp
        /// (defun c:NAME ...), otherwise the script's or module's file name.
        /// </summary>
        public static IEnumerable<string> ExtractCommands(string file)
        {
            List<string> commands = new List<string>();
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return commands;
            if (file.EndsWith(".lsp", StringComparison.OrdinalIgnoreCase))
            {
                foreach (Match m in Regex.Matches(File.ReadAllText(file), @"\(\s*defun\s+c:([^\s()]+)", RegexOptions.IgnoreCase))
                    commands.Add(m.Groups[1].Value.ToUpperInvariant());
            }
            else
                commands.Add(Path.GetFileNameWithoutExtension(file).ToUpperInvariant());
            return commands;
        }

        /// <summary>Starts a wizard as the host did: modal over the manager (or alone), in a folder.</summary>
        public static DialogResult Run(DlgWiz wiz, IWin32Window owner, string libraryFolder, Action<string> say)
        {
            Connect(wiz, libraryFolder, say);
            wiz.SetCurrentWizardPage(0);
            return owner == null ? wiz.ShowDialog() : wiz.ShowDialog(owner);
        }
    }
}
