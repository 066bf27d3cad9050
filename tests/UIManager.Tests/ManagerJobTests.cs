/*
 * Runs manager dialogs inside a real shown form. Open saves the text of the dialog's files next to
 * the test binaries, lets a test edit the .ini first, creates the library folder, builds the
 * dialog through ManagerHost and connects it so host messages collect in said. Element writes test
 * files into the library folder. Answer arms a timer that replies to the next modal dialog, and
 * Grid reads or sets property grid values through type descriptors. Dispose hides the form, stops
 * the timers, writes the kept files back and deletes the library folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CadHost;
using ExplorerControls;
using SYBETO.UI;
using SYBETO.UI.Manager;
using SYBETO.UI.Manager.Wizards;
using Xunit;

namespace UIManager.Tests
{
    /// <summary>
    /// The manager jobs as a user runs them in the host: the manager sits in a shown window, is
    /// joined to the host (ManagerHost.Connect) and opens a library folder made for the test.
    /// Dialogs the job opens are answered as the user would. The manager's own files in the
    /// output folder (.ini/.xml/.fav) are put back afterwards.
    /// </summary>
    public class ManagerJobTests : IDisposable
    {
        /// <summary>
        /// A fresh folder for each test instance, deleted in Dispose.
        /// </summary>
        readonly string lib = Path.Combine(Path.GetTempPath(), "uimanager-jobs-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// shippedTexts holds the text of these files in the same order, with null where a file did
        /// not exist when Open ran.
        /// </summary>
        readonly string[] kept = { ".ini", ".xml", ".fav" };
        /// <summary>
        /// Every test calls Open, which sets these fields before Dispose reads them.
        /// </summary>
        string shipped;
        string[] shippedTexts;
        Form form;
        /// <summary>
        /// Messages the host passes to the callback, in order of arrival.
        /// </summary>
        readonly System.Collections.Generic.List<string> said = new System.Collections.Generic.List<string>();

        /// <summary>
        /// prepareIni runs after the original text is saved, so Dispose undoes its edits. It runs
        /// before ManagerHost.Create, so the dialog is built with the edited file.
        /// </summary>
        DlgMain Open(string name, Action<string> prepareIni = null)
        {
            shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DlgMain" + name);
            shippedTexts = kept.Select(x => File.Exists(shipped + x) ? File.ReadAllText(shipped + x) : null).ToArray();
            if (prepareIni != null) prepareIni(shipped + ".ini");
            Directory.CreateDirectory(lib);
            DlgMain dlg = ManagerHost.Create(name);
            // The dialog fills a shown form before Connect joins it to the host.
            form = new Form { ClientSize = new System.Drawing.Size(1000, 700) };
            dlg.Dock = DockStyle.Fill;
            form.Controls.Add(dlg);
            form.Show();
            // said.Add receives the host's messages; the last argument is an empty action.
            ManagerHost.Connect(dlg, lib, said.Add, () => { });
            return dlg;
        }

        /// <summary>
        /// Creates any subfolder in the relative path first, such as Unter, and returns the full
        /// path.
        /// </summary>
        string Element(string file, string text)
        {
            string path = Path.Combine(lib, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Answers the next modal dialog (a message box or the job's own form).</summary>
        readonly System.Collections.Generic.List<Timer> timers = new System.Collections.Generic.List<Timer>();

        /// <summary>
        /// Must be called before the action that opens the dialog, because that action blocks in
        /// the modal loop. The timer ticks inside that loop every 50 ms until a modal form is open,
        /// then stops and sets DialogResult, which closes the form. One call answers one dialog.
        /// </summary>
        void Answer(Func<Form, DialogResult> user)
        {
            Timer timer = new Timer { Interval = 50 };
            // Kept so that Dispose can stop a timer whose dialog never opened.
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                // With one dialog open at a time, the first modal form is the one the job opened.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                dialog.DialogResult = user(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// The name is the display text from msg. Setting goes through the descriptor so the bag's
        /// change handling runs. A null value only reads, and the current value is returned in both
        /// cases.
        /// </summary>
        static object Grid(PropertyBag bag, string name, object value = null)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(bag)[name];
            if (value != null) property.SetValue(bag, value);
            return property.GetValue(bag);
        }

        public void Dispose()
        {
            // Not disposed: under Mono a disposed TreeView reports no selected node, and the
            // manager's Disposed handler (SaveLayout) needs it.
            if (form != null) form.Hide();
            timers.ForEach(t => t.Stop());
            // Only files that existed when Open ran are written back; files a job created stay.
            for (int i = 0; i < kept.Length; i++)
                if (shippedTexts[i] != null) File.WriteAllText(shipped + kept[i], shippedTexts[i]);
            Directory.Delete(lib, true);
        }

        [Fact]
        public void PropertiesAreWrittenToElementFileAndFolderIniAndReadBack()
        {
            string element = Element("Alpha.ppl", "[PPL]\r\nParkplatz=Alt\r\n");
            Element("PPL_Line.ini", "[Path]\r\nText=Ordner alt\r\n");
            DlgMain dlg = Open("Park");
            dlg.SetSelectedFileName(element);
            PropertyBag bag = dlg.propertiesMain.propBag;
            Assert.Equal("Alt", Grid(bag, dlg.msg.propDescription));
            Assert.Equal("0", Grid(bag, dlg.msg.propLayer));   // the layer comes from the host

            // Each change asks for confirmation, so each one is preceded by its own Answer.
            Answer(d => DialogResult.Yes);
            Grid(bag, dlg.msg.propDescription, "Neu\r\nzweizeilig");
            Answer(d => DialogResult.Yes);
            Grid(bag, dlg.msg.propFolderDescription, "Ordner neu");

            // Line breaks are stored in the file as the literal text /r/n and come back as real
            // breaks when read.
            Assert.Contains("Parkplatz=Neu/r/nzweizeilig", File.ReadAllLines(element));
            Assert.Contains("Text=Ordner neu", File.ReadAllLines(Path.Combine(lib, "PPL_Line.ini")));
            // The checks after ResetCShItem look at values read back, not at the ones just set.
            dlg.propertiesMain.ResetCShItem();
            Assert.Equal("Neu\r\nzweizeilig", Grid(bag, dlg.msg.propDescription));
            Assert.Equal("Ordner neu", Grid(bag, dlg.msg.propFolderDescription));
        }

        [Theory]
        [InlineData("PLLeg", "Legende.wpl", "[Description]\r\nDescription_1=Eins\r\nDescription_2=Zwei\r\nDescription_3=Drei\r\n")]
        [InlineData("PLS", "Beet.pls", "HDN=Beet\r\nHDA=Beet\r\nHDD=Eins\r\nHDD=Zwei\r\nHDD=Drei\r\n")]
        public void ShorterDescriptionDropsTheOldTrailingLines(string name, string file, string text)
        {
            string element = Element(file, text);
            DlgMain dlg = Open(name);
            dlg.SetSelectedFileName(element);
            Answer(d => DialogResult.Yes);
            // A one-line description replaces three lines, both in the numbered-key format and in
            // the repeated-key format, and must read back as "Neu" alone.
            Grid(dlg.propertiesMain.propBag, dlg.msg.propDescription, "Neu");

            dlg.propertiesMain.ResetCShItem();
            Assert.Equal("Neu", Grid(dlg.propertiesMain.propBag, dlg.msg.propDescription));
        }

        [Theory]
        [InlineData("Park", "Alpha.ppl", "[PPL]\r\nAufstellung=Reihe\r\n", "[PPL]\r\nAufstellung=Reihe\r\nParkplatz=Neu\r\n")]
        [InlineData("Park", "Alpha.ppl", "[PPL]\r\nParkplatz=\r\nAufstellung=Reihe\r\n", "[PPL]\r\nParkplatz=Neu\r\nAufstellung=Reihe\r\n")]
        [InlineData("ShLine", "Strich.lin", "*DASHDOT, Strichpunkt\r\nA,1,-1,0,-1\r\n", "*DASHDOT, Strichpunkt\r\nA,1,-1,0,-1\r\n*DASH, Neu\r\n")]
        [InlineData("ShLine", "Strich.lin", "*DASHDOT, Strichpunkt\r\nA,1,-1,0,-1\r\n*DASH,\r\nA,1,-1\r\n", "*DASHDOT, Strichpunkt\r\nA,1,-1,0,-1\r\n*DASH, Neu\r\nA,1,-1\r\n")]
        public void DescriptionIsSavedOnTheLineOfItsKeyOrAddedToTheFile(string name, string file, string text, string saved)
        {
            // Lines.ini maps the element name Strich to the line type DASH, which the ShLine cases
            // use to find their line.
            Element("Lines.ini", "[LINES]\r\nStrich=DASH\r\n");
            string element = Element(file, text);
            DlgMain dlg = Open(name);
            dlg.SetSelectedFileName(element);
            Answer(d => DialogResult.Yes);
            Grid(dlg.propertiesMain.propBag, dlg.msg.propDescription, "Neu");

            // Line endings are made CRLF before the comparison, so it holds whichever ending the
            // saver writes.
            Assert.Equal(saved, File.ReadAllText(element).Replace("\r\n", "\n").Replace("\n", "\r\n"));
            dlg.propertiesMain.ResetCShItem();
            Assert.Equal("Neu", Grid(dlg.propertiesMain.propBag, dlg.msg.propDescription));
        }

        [Fact]
        public void DescriptionOfAHouseMissingFromTheBuildingFileLeavesTheFileAlone()
        {
            // The file is named for HausB but only holds HausA, so there is no line to change and
            // the text must stay the same.
            string building = Element("HausB.bld", "HausA\r\nBeschreibung A\r\n");
            DlgMain dlg = Open("House");
            dlg.SetSelectedFileName(building);
            Answer(d => DialogResult.Yes);
            Grid(dlg.propertiesMain.propBag, dlg.msg.propDescription, "Neu");

            Assert.Equal("HausA\r\nBeschreibung A\r\n", File.ReadAllText(building));
        }

        [Fact]
        public void LineTypeShowsItsOwnDescriptionNotThatOfALongerTypeBeforeIt()
        {
            Element("Lines.ini", "[LINES]\r\nStrich=DASH\r\n");
            // DASHDOT comes first and starts with DASH, so a prefix match would give
            // "Strichpunkt". The expected value is from the exact *DASH line.
            string lines = Element("Strich.lin", "*DASHDOT, Strichpunkt\r\nA,1,-1,0,-1\r\n*DASH, Gestrichelt\r\nA,1,-1\r\n");
            DlgMain dlg = Open("ShLine");
            dlg.SetSelectedFileName(lines);

            Assert.Equal("Gestrichelt", Grid(dlg.propertiesMain.propBag, dlg.msg.propDescription));
        }

        [Theory]
        [InlineData("Park", typeof(DlgWizPark))]
        [InlineData("House", typeof(DlgWizHouse))]
        [InlineData("Cmd", typeof(DlgWizCmd))]
        public void FolderDescriptionOfTheWizardIsShownByItsManager(string name, Type wizard)
        {
            DlgMain dlg = Open(name);
            // Each wizard writes a folder description for lib and is disposed. The manager of the
            // matching name must then show that description.
            using (DlgWiz wiz = (DlgWiz)Activator.CreateInstance(wizard))
            {
                wiz.SetFolderName(lib);
                wiz.SetFolderDescription("Ordner");
                wiz.SaveDescription();
            }
            dlg.propertiesMain.ResetCShItem();
            Assert.Equal("Ordner", Grid(dlg.propertiesMain.propBag, dlg.msg.propFolderDescription));
        }

        [Fact]
        public void PreviewIsEmptiedForAnElementWithoutOne()
        {
            string alpha = Element("Alpha.pat", "*ALPHA, Schraffur\r\n");
            using (Bitmap red = new Bitmap(40, 30))
            {
                Graphics.FromImage(red).Clear(Color.Red);
                // Alpha gets a red PNG with its base name; Beta gets none.
                red.Save(Path.ChangeExtension(alpha, ".png"));
            }
            string beta = Element("Beta.pat", "*BETA, Schraffur\r\n");
            DlgMain dlg = Open("Hatch");
            dlg.SetSelectedFileName(alpha);
            // Selecting Beta after Alpha checks that the canvas does not keep Alpha's image.
            dlg.SetSelectedFileName(beta);

            DrawingCanvas preview = dlg.fileExplorer.gvPreview;
            using (Bitmap shown = new Bitmap(preview.Width, preview.Height))
            {
                preview.DrawToBitmap(shown, new Rectangle(Point.Empty, shown.Size));
                // The center pixel must have the canvas background color, not red.
                Assert.Equal(preview.bgColor.ToArgb(), shown.GetPixel(shown.Width / 2, shown.Height / 2).ToArgb());
            }
        }

        [Fact]
        public void ElementDroppedOnTheDrawingIsInserted()
        {
            string alpha = Element("Alpha.pat", "*ALPHA, Schraffur\r\n");
            DlgMain dlg = Open("Hatch");
            dlg.SetSelectedFileName(alpha);
            // The cursor is put over the middle of the form's control titled Zeichnung, where the
            // drop lands.
            Control drawing = form.Controls.Cast<Control>().Single(c => c.Text == "Zeichnung");
            Cursor.Position = drawing.PointToScreen(new Point(drawing.Width / 2, drawing.Height / 2));
            // The drag of the list's items ends there (ExpList raises ItemsDropped after DoDragDrop).
            ((Delegate)typeof(ExpList).GetField("ItemsDropped", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(dlg.fileExplorer.lvFiles)).DynamicInvoke(dlg.fileExplorer.lvFiles, EventArgs.Empty);

            // The host reports the insertion through the message callback.
            Assert.Contains("Use: would insert " + alpha + " into the drawing", said);
        }

        [Fact]
        public void SaveOptionsReachesTheHost()
        {
            DlgMain dlg = Open("Hatch");
            Answer(d => DialogResult.Yes);
            // SaveOptions asks for confirmation; answering Yes lets it finish and return true.
            Assert.True(dlg.optionsMain.SaveOptions());
        }

        [Fact]
        public void FavouritesAreCreatedFilledRenamedSortedAndKeptInTheFavFile()
        {
            string beta = Element("Beta.pat", "*BETA, Schraffur\r\n");
            DlgMain dlg = Open("Hatch");
            // Each create opens FrmFavoritesAdd; the answer types the name and confirms.
            Answer(d => { ((FrmFavoritesAdd)d).cbFavorites.Text = "Meine"; return DialogResult.OK; });
            dlg.mnuEditFavCreate.PerformClick();
            Answer(d => { ((FrmFavoritesAdd)d).cbFavorites.Text = "Zweite"; return DialogResult.OK; });
            dlg.mnuEditFavCreate.PerformClick();

            Favorites mine = dlg.favoritesCollection.GetFavorites("Meine");
            dlg.fileExplorer.SetActiveElementsPanel(dlg.msg.ctrlElementsPanel);
            dlg.SetSelectedFileName(beta);
            // Beta is copied from the elements panel and pasted into the Meine list, which must
            // then hold one item.
            dlg.ctrlDockingManager.ctrlElementsPanel.ctxMnuListView_CopyItem.PerformClick();
            dlg.ctrlDockingManager.ctrlElementsPanel.ctxMnuListView_SelectAll.PerformClick();
            mine.ctrlElements.ctxMnuListView_PasteItem.PerformClick();
            Assert.Single(mine.ctrlElements.ctrlElementsListView.Items);
            // The second list is filled directly, without the UI.
            dlg.favoritesCollection.GetFavorites("Zweite").strFavoritesNames.Add(beta);

            dlg.fileExplorer.SetActiveElementsPanel("Meine");
            Answer(d => { ((FrmFavoritesRename)d).txtFavorites.Text = "Umbenannt"; return DialogResult.OK; });
            dlg.mnuEditFavRename.PerformClick();
            // If the list holds Umbenannt then Zweite, inserting at index 0 gives Zweite,
            // Umbenannt, Zweite. Removing index 2 then leaves Zweite, Umbenannt, the order the
            // .fav sections must have. Both items are checked.
            Answer(d => { CheckedListBox order = ((FrmFavoritesSort)d).chkListBox; order.Items.Insert(0, "Zweite"); order.Items.RemoveAt(2); order.SetItemChecked(0, true); order.SetItemChecked(1, true); return DialogResult.OK; });
            dlg.mnuEditFavSort.PerformClick();
            // SaveLayout writes favFileName; the section headers give the order, and Fav0 is the
            // first entry.
            dlg.SaveLayout(dlg.iniFileName);

            string[] fav = File.ReadAllLines(dlg.favFileName);
            Assert.Equal(new[] { "[Zweite]", "[Umbenannt]" }, fav.Where(l => l.StartsWith("[")).ToArray());
            Assert.Contains("Fav0=" + beta, fav);

            dlg.fileExplorer.SetActiveElementsPanel("Zweite");
            // Deleting the active Zweite asks for confirmation, and the next save drops its
            // section.
            Answer(d => DialogResult.Yes);
            dlg.mnuEditFavDelete.PerformClick();
            dlg.SaveLayout(dlg.iniFileName);
            Assert.DoesNotContain("[Zweite]", File.ReadAllLines(dlg.favFileName));
        }

        [Fact]
        public void SearchFindsByNameAndDescriptionInSubfolders()
        {
            string byName = Element("Unter/Zaun.plm", "Holz\r\n");
            string byDescription = Element("Mauer.plm", "Zaun aus Stein\r\n");
            Element("Hecke.plm", "Gruen\r\n");
            // Before the dialog is made, the ini gets the search pattern zaun and one search
            // folder, lib.
            DlgMain dlg = Open("PLine", ini => File.WriteAllText(ini, File.ReadAllText(ini)
                .Replace("SearchPattern=", "SearchPattern=zaun").Replace("SearchDirAnz=0", "SearchDirAnz=1\r\nSearchDir0=" + lib)));
            dlg.mnuEditSearch.PerformClick();
            Control page = dlg.ctrlDockingManager.ctrlSearchPanel;          // the user clicks its tab
            while (!(page is TabPage)) page = page.Parent;
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            Answer(d => DialogResult.OK);
            // btnStartSearch is private, so it is read by reflection.
            Button start = (Button)typeof(CtrlSearchPanel).GetField("btnStartSearch", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(dlg.ctrlDockingManager.ctrlSearchPanel);
            start.PerformClick();

            Favorites found = dlg.favoritesCollection.GetFavorites(dlg.msg.ctrlSearchResults);
            // Results are sorted before the comparison. lib/Mauer.plm sorts before
            // lib/Unter/Zaun.plm because M comes before U.
            Assert.Equal(new[] { byDescription, byName }, found.strFavoritesNames.OrderBy(p => p).ToArray());
            Assert.Equal(dlg.msg.ctrlSearchResults, dlg.fileExplorer.GetActiveElementsPanelName());
        }

        [Fact]
        public void DeleteRemovesEveryFileOfTheElementsBaseName()
        {
            string alpha = Element("Alpha.wpl", "[Description]\r\nDescription_1=A\r\n");
            Element("Alpha.bak", "old");
            Element("ALPHA.txt", "notes");
            Element("Beta.wpl", "[Description]\r\n");
            DlgMain dlg = Open("PLLeg");
            dlg.SetSelectedFileName(alpha);
            Answer(d => DialogResult.Yes);
            dlg.mnuEditDelete.PerformClick();

            // Alpha.bak and ALPHA.txt match Alpha's base name apart from case. Only Beta.wpl may
            // remain, with Report.ini left out of the check.
            Assert.Equal(new[] { "Beta.wpl" }, Directory.GetFiles(lib, "*.*").Select(Path.GetFileName).Where(f => f != "Report.ini").ToArray());
            Assert.DoesNotContain(dlg.fileExplorer.lvFiles.Items.Cast<ListViewItem>(), i => i.Text.StartsWith("Alpha"));
        }

        [Fact]
        public void LayoutIsSavedRestoredAndReset()
        {
            DlgMain dlg = Open("Detail");
            // Hides the menu, toggles the edit toolbar and switches the list to details, then
            // disables the search panel before saving.
            dlg.mnuShowMenu.PerformClick();
            dlg.mnuShowToolbarEdit.PerformClick();
            dlg.mnuShowDetails.PerformClick();
            dlg.ctrlDockingManager.EnableDockingControl(dlg.msg.ctrlSearchPanel, false);
            dlg.SaveLayout(dlg.iniFileName);

            // A second dialog with the same name reads the saved ini.
            DlgMain again = ManagerHost.Create("Detail");
            // This passes only when mnuHide is not false and the edit toolbar is unchecked.
            Assert.False(again.configMain.mnuHide == false || again.mnuShowToolbarEdit.Checked);
            Assert.Equal("Details", again.fileExplorer.GetListView_Mode());
            Assert.False(again.ctrlDockingManager.IsDockingControlEnabled(dlg.msg.ctrlSearchPanel));

            again.mnuShowReset.PerformClick();
            Assert.True(again.mnuMain.Visible && again.mnuShowToolbarEdit.Checked);
            Assert.True(again.ctrlDockingManager.IsDockingControlEnabled(dlg.msg.ctrlSearchPanel));
        }

        [Fact]
        public void LegendGridsAreSavedToTheLegendFile()
        {
            string legend = Element("Legende.pzl", "[LegendeEinstellungen]\r\nColumn_Length=450.0\r\n");
            DlgMainPZVLeg dlg = (DlgMainPZVLeg)Open("PZVLeg");
            dlg.SetSelectedFileName(legend);
            // Both values are set as strings through the grids' descriptors.
            Grid(dlg.proPZVLegGeneral.propBag, dlg.msg.pzvLegColumnLength, "300");
            Grid(dlg.proPZVLegBorder.propBag, dlg.msg.pzvLegBoxHeight, "12.5");
            // Changing the grids enables mnuElementX1; clicking it writes the legend file and
            // disables the item again.
            Assert.True(dlg.mnuElementX1.Enabled);
            dlg.mnuElementX1.PerformClick();

            Assert.Contains("Column_Length=300", File.ReadAllLines(legend));
            Assert.Contains("Box_Height=12.5", File.ReadAllLines(legend));
            Assert.False(dlg.mnuElementX1.Enabled);
        }
    }
}
