using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExplorerControls;
using SYBETO.UI.Pzv;
using SYBETO.UI.Pzv.Wizards;
using Xunit;

// The manager's windows run on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UIPzv.Tests
{
    /// <summary>
    /// The library jobs as the host runs them: the manager set up as the host does (arx folder, messages,
    /// ini and layout next to a library of the test's own), in a shown window, the library opened there.
    /// Dialogs a job opens are answered as the user would; the database rows are checked.
    /// </summary>
    public class PzvJobTests : IDisposable
    {
        static readonly string baseDir = AppDomain.CurrentDomain.BaseDirectory;
        readonly string libDir = Path.Combine(Path.GetTempPath(), "pzvjobs-" + Guid.NewGuid().ToString("N"));
        readonly string lib, iniFile;
        readonly List<Timer> timers = new List<Timer>();
        readonly Form form;
        readonly DlgMain dlg;
        readonly AccessDb db;
        readonly int hierarchyNr;

        public PzvJobTests()
        {
            Directory.CreateDirectory(libDir);
            lib = Path.Combine(libDir, "Bibliothek.mdb");
            File.Copy(Path.Combine(baseDir, "Pzv", "PzvTempl.mdb"), lib);
            File.Copy(Path.Combine(baseDir, "Pzv", "PzvSysDb.mdb"), Path.Combine(libDir, "PzvSysDb.mdb"));
            iniFile = Path.Combine(libDir, "DlgMainPzv.ini");
            foreach (string ext in new[] { ".ini", ".xml", ".fav" })
                File.Copy(Path.Combine(baseDir, "DlgMainPzv" + ext), Path.ChangeExtension(iniFile, ext));

            dlg = new DlgMain();
            dlg.SetPzvArxDir(Path.Combine(baseDir, "Pzv"));
            dlg.SetMsgFileName(Path.Combine(baseDir, "DlgMainPzv_de.msg"));
            dlg.InitConfig(iniFile);
            form = new Form { ClientSize = new System.Drawing.Size(1000, 700) };
            dlg.Dock = DockStyle.Fill;
            form.Controls.Add(dlg);
            form.Show();
            dlg.OpenDb(lib);
            dlg.LoadLayout(iniFile);
            db = dlg.accessDb;
            hierarchyNr = db.GetFirstHierarchyNr(lib);
        }

        public void Dispose()
        {
            timers.ForEach(t => t.Stop());
            if (!form.IsDisposed)
                form.Dispose();
            Directory.Delete(libDir, true);
        }

        /// <summary>Answers the next modal dialog (a message box or the job's own form); one nobody
        /// expects (an error message) is cancelled after a while, so the test fails instead of waiting.</summary>
        void Answer(Func<Form, DialogResult> user)
        {
            Timer timer = new Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                dialog.DialogResult = user(dialog);
                Timer unexpected = new Timer { Interval = 2000 };
                timers.Add(unexpected);
                unexpected.Tick += (s2, e2) =>
                {
                    Form other = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (other != null && timers.All(t => t == unexpected || !t.Enabled))
                        other.DialogResult = DialogResult.Cancel;
                };
                unexpected.Start();
            };
            timer.Start();
        }

        string Q(string sql)
        {
            return db.ExecuteScalar(lib, sql, true);
        }

        /// <summary>A paragraph with symbols, selected, its list shown.</summary>
        string[] ParagraphWithSymbols(params string[] descriptions)
        {
            string paragraphId = db.CreateNewParagraph(lib, "", hierarchyNr, "1", "Art der Nutzung", 1);
            string[] ids = descriptions.Select(d => db.InsertNewSymbolToParagraph(lib, d, paragraphId, hierarchyNr, "", "1")).ToArray();
            dlg.dataExplorer.tvPzvData.BuildTree(lib, hierarchyNr);
            dlg.SetSelectedParagraph(paragraphId);
            dlg.dataExplorer.AddFilesFromDb(lib, paragraphId, hierarchyNr);
            return ids;
        }

        ExpListItem SelectSymbol(string symbolId)
        {
            ExpListItem item = dlg.dataExplorer.lvFiles.Items.Cast<ExpListItem>().First(i => (string)i.Tag == symbolId);
            item.Selected = true;
            return item;
        }

        [Fact]
        public void NewParagraphIsEditedUnderItsNumber()
        {
            Answer(d => { ((FrmParagraphNew)d).txtNumber.Text = "1"; ((FrmParagraphNew)d).txtName.Text = "Art der Nutzung"; return DialogResult.OK; });
            dlg.mnuFileNewParagraph.PerformClick();
            dlg.SetSelectedParagraph(Q("SELECT Id FROM PZV WHERE Paragraph = '1';"));

            // the new node was added without rebuilding the tree; the edit dialog still shows its number
            string shown = null;
            Answer(d => { shown = ((FrmParagraphNew)d).txtNumber.Text; ((FrmParagraphNew)d).txtName.Text = "Art der baulichen Nutzung"; return DialogResult.OK; });
            dlg.mnuFileEditParagraph.PerformClick();
            Assert.Equal("1", shown);
            Assert.Equal("Art der baulichen Nutzung", Q("SELECT ParagraphName FROM PZV WHERE Paragraph = '1';"));
        }

        [Fact]
        public void ReorderedSymbolsKeepTheirPlaceAsSortKeys()
        {
            string[] ids = ParagraphWithSymbols("Wohngebiet", "Mischgebiet", "Gewerbegebiet");
            ExpList list = dlg.dataExplorer.lvFiles;
            ExpListItem moved = list.Items.Cast<ExpListItem>().First(i => (string)i.Tag == ids[2]);
            list.Items.Remove(moved);
            list.Items.Insert(0, moved);

            dlg.dataExplorer.RenumberSortKeys(true);
            Assert.Equal("1", Q("SELECT SortKey FROM PZV_Symbol WHERE PZV_Symbol_Id = '" + ids[2] + "';"));
            Assert.Equal(ids[2], list.Items[0].Tag);
            Assert.Equal("1,2,3", string.Join(",", list.Items.Cast<ExpListItem>().Select(i => Q("SELECT SortKey FROM PZV_Symbol WHERE PZV_Symbol_Id = '" + i.Tag + "';"))));
        }

        [Fact]
        public void GraphicsKeywordAddedToASymbolIsSaved()
        {
            string[] ids = ParagraphWithSymbols("Wald");
            SelectSymbol(ids[0]);
            ProGraphicsData graphics = dlg.proGraphicsData;
            ToolStripItem hatch = graphics.tbAddAttribute.DropDownItems.Cast<ToolStripDropDownItem>()
                .SelectMany(section => section.DropDownItems.Cast<ToolStripItem>()).First(i => i.Text == "Schraffur");
            hatch.PerformClick();

            Answer(d => DialogResult.Yes);
            graphics.tbSave.PerformClick();
            Assert.Equal("SOLID", Q("SELECT Attributwert FROM Planzeichengrafik WHERE Planzeichen_Id = '" + ids[0] + "' AND AttributName = 'HATCHNAME_1';"));
        }

        [Fact]
        public void AttributeFieldAddedToASymbolKeepsItsPreset()
        {
            Assert.True(db.ExecuteCommand(dlg.dbSysPath, "INSERT INTO Objektdatenfeld (FeldDbName, FeldName, FeldTyp, FeldFlags, FeldBeschreibung, Attributname, Vorgabewert) " +
                                                         "VALUES ('NUTZUNG', 'Nutzung', 7, 1, 'Art der Nutzung', 'NUTZ', 'WA');", true));
            dlg.proAttributeData.CreateDropDownItems();
            string[] ids = ParagraphWithSymbols("Wohngebiet");
            SelectSymbol(ids[0]);
            ToolStripItem field = dlg.proAttributeData.tbAddAttribute.DropDownItems.Cast<ToolStripDropDownItem>()
                .SelectMany(group => group.DropDownItems.Cast<ToolStripItem>()).First(i => i.Text == "Nutzung");
            field.PerformClick();

            Answer(d => DialogResult.Yes);
            dlg.proAttributeData.tbSave.PerformClick();
            Assert.Equal("WA", Q("SELECT Vorgabe FROM PlanzDatenFelder WHERE PlanzeichenId = '" + ids[0] + "';"));
            Assert.Equal("NUTZ", Q("SELECT Attribut FROM PlanzDatenFelder WHERE PlanzeichenId = '" + ids[0] + "';"));
        }

        [Fact]
        public void WizardFinishInsertsTheSymbolIntoTheSelectedParagraph()
        {
            string paragraphId = db.CreateNewParagraph(lib, "", hierarchyNr, "1", "Art der Nutzung", 1);
            dlg.dataExplorer.tvPzvData.BuildTree(lib, hierarchyNr);
            dlg.SetSelectedParagraph(paragraphId);
            using (DlgWiz wiz = new DlgWiz())
            {
                wiz.SetMainDialog(dlg);
                wiz.SetMsgFileName(Path.Combine(baseDir, "DlgWizPzv_de.msg"));
                wiz.symbolType = DlgWiz.ElementType.Hatch;
                NamePage name = wiz.wizPages.OfType<NamePage>().First();
                name.txtName.Text = "Wald";
                name.txtNameDesc.Text = "Flächen für Wald";
                wiz.SetCurrentWizardPage(7);    // the balance page offers the object types of a hatch
                wiz.wizPages.OfType<BalancePage>().First().cbObjectType.SelectedIndex = 0;

                Assert.True(wiz.InsertSymbolToDatabase());
                Assert.Equal("1", Q("SELECT ObjektTyp FROM Planzeichen WHERE Id = '" + wiz.PZID + "';"));
                Assert.Equal("Wald", Q("SELECT Attributwert FROM Planzeichengrafik WHERE Planzeichen_Id = '" + wiz.PZID + "' AND AttributName = 'PICTURE';"));
                Assert.Equal(paragraphId, db.FindParagraphForSymbol(lib, wiz.PZID, hierarchyNr));
            }
        }

        [Fact]
        public void SymbolPastedIntoFavouritesIsKept()
        {
            string[] ids = ParagraphWithSymbols("Wohngebiet");
            SelectSymbol(ids[0]);
            Favorites favorites = dlg.favoritesCollection.AddFavoritesTab("Meine", false);
            dlg.ctrlDockingManager.ctrlElementsPanel.ctxMnuListView_CopyItem_Click(null, null);
            favorites.ctrlElements.ctxMnuListView_PasteItem_Click(null, null);

            dlg.favoritesCollection.WriteFavoritesToIniFile();
            Assert.Contains("Id0=" + ids[0], File.ReadAllText(Path.ChangeExtension(iniFile, ".fav")));
        }

        [Fact]
        public void LayoutSavedOnCloseKeepsTheSelectedParagraph()
        {
            string paragraphId = db.CreateNewParagraph(lib, "", hierarchyNr, "1", "Art der Nutzung", 1);
            dlg.dataExplorer.tvPzvData.BuildTree(lib, hierarchyNr);
            dlg.SetSelectedParagraph(paragraphId);

            form.Dispose();     // the manager saves its layout when it is disposed
            Assert.Contains("SelectedParagraph=" + paragraphId, File.ReadAllLines(iniFile));
        }
    }
}
