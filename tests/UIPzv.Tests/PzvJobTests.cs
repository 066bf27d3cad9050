/*
 * Drives the library manager the way the host does, against private copies of the template
 * databases and config files. The constructor builds a fresh folder per test, sets up a DlgMain
 * inside a shown form, opens the library and loads the layout. Dispose undoes all of it. Answer
 * must be called before the click that opens a dialog, because a modal dialog blocks that click
 * until a timer answers it. Q and Execute read results straight from the databases, and the
 * helpers below build the paragraphs, symbols and selection that each test acts on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Darwen.Windows.Forms.Controls.Docking;
using ExplorerControls;
using SYBETO.UI;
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
        /// <summary>
        /// The test assembly's folder; the template databases and the .msg files are read from its
        /// Pzv subfolder or from the folder itself.
        /// </summary>
        static readonly string baseDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The Guid in format "N" gives 32 hex digits with no hyphens, so every test instance gets
        /// its own folder; Dispose deletes it again.
        /// </summary>
        readonly string libDir = Path.Combine(Path.GetTempPath(), "pzvjobs-" + Guid.NewGuid().ToString("N"));
        readonly string lib, iniFile;
        /// <summary>
        /// Holds every timer that Answer creates, so Dispose can stop them and a watchdog can see
        /// whether another answer is still pending.
        /// </summary>
        readonly List<Timer> timers = new List<Timer>();
        readonly Form form;
        readonly DlgMain dlg;
        readonly AccessDb db;
        /// <summary>
        /// The library's first hierarchy number, read once after opening; the paragraphs and
        /// symbols of all helpers are created under it.
        /// </summary>
        readonly int hierarchyNr;

        public PzvJobTests()
        {
            // The folder must exist before the copies. The system database is copied beside the
            // library under its template name.
            Directory.CreateDirectory(libDir);
            lib = Path.Combine(libDir, "Bibliothek.mdb");
            File.Copy(Path.Combine(baseDir, "Pzv", "PzvTempl.mdb"), lib);
            File.Copy(Path.Combine(baseDir, "Pzv", "PzvSysDb.mdb"), Path.Combine(libDir, "PzvSysDb.mdb"));
            iniFile = Path.Combine(libDir, "DlgMainPzv.ini");
            // Path.ChangeExtension swaps .ini for .xml and .fav, so the three config files share
            // one base name next to the library; the favourites test reads the .fav copy back.
            foreach (string ext in new[] { ".ini", ".xml", ".fav" })
                File.Copy(Path.Combine(baseDir, "DlgMainPzv" + ext), Path.ChangeExtension(iniFile, ext));

            // The arx folder and the message file are set before InitConfig reads the ini. The
            // form is shown before OpenDb and LoadLayout, so the library opens in a visible
            // window.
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
            // The database object is taken from the manager only after OpenDb, so it is the one
            // the manager itself uses.
            db = dlg.accessDb;
            hierarchyNr = db.GetFirstHierarchyNr(lib);
        }

        public void Dispose()
        {
            // Stopping every timer first keeps a pending tick from touching forms that are being
            // disposed.
            timers.ForEach(t => t.Stop());
            // One test disposes the form itself to trigger the layout save, so it may already be
            // gone here.
            if (!form.IsDisposed)
                form.Dispose();
            Directory.Delete(libDir, true);
        }

        /// <summary>Answers the next modal dialog (a message box or the job's own form); one nobody
        /// expects (an error message) is cancelled after a while, so the test fails instead of waiting.</summary>
        void Answer(Func<Form, DialogResult> user)
        {
            // A Windows Forms timer ticks on the UI thread. The modal dialog's message loop
            // dispatches it while the click that opened the dialog is still blocked.
            Timer timer = new Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                // Polls until some open form is modal; ticks that find none return and keep
                // polling.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                // Stopped before answering, so each call answers exactly one dialog. Setting
                // DialogResult on a modal form closes it.
                timer.Stop();
                dialog.DialogResult = user(dialog);
                // A watchdog started after each answer. Every 2000 ms, if a modal form is open and
                // no other timer in the list is enabled, it cancels that form so the test fails
                // instead of hanging. The watchdog never stops itself; it runs until Dispose.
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

        /// <summary>
        /// Shorthand for Execute against the test's own library.
        /// </summary>
        string Q(string sql, params object[] values)
        {
            return Execute(db, lib, sql, values);
        }

        /// <summary>Runs a statement on a database, its ? taking the values; gives the first value read back, or "".</summary>
        internal static string Execute(AccessDb accessDb, string path, string sql, params object[] values)
        {
            // A new connection per call, disposed at the end. The same helper is used for the
            // system database through dlg.dbSysPath.
            using (DbConnection con = accessDb.CreateConnection(path))
            using (DbCommand command = con.CreateCommand())
            {
                command.CommandText = sql;
                AccessDb.AddParameters(command, values);
                // ExecuteScalar gives the first column of the first row. Convert.ToString turns
                // null (no row, or an INSERT) and DBNull into "". For example, COUNT(*) reads back
                // as "3", and an empty Bilanzklasse reads back as "".
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        /// <summary>A paragraph with symbols, selected, its list shown.</summary>
        string[] ParagraphWithSymbols(params string[] descriptions)
        {
            // The symbols are inserted in the order of the descriptions, and their ids are
            // returned in that same order.
            string paragraphId = db.CreateNewParagraph(lib, "", hierarchyNr, "1", "Art der Nutzung", 1);
            string[] ids = descriptions.Select(d => db.InsertNewSymbolToParagraph(lib, d, paragraphId, hierarchyNr, "", "1")).ToArray();
            SelectParagraph(paragraphId);
            return ids;
        }

        void SelectParagraph(string paragraphId)
        {
            // The paragraph was written straight to the database, so the tree is rebuilt from the
            // library before it is selected; then the symbol list is filled for that paragraph.
            dlg.dataExplorer.tvPzvData.BuildTree(lib, hierarchyNr);
            dlg.SetSelectedParagraph(paragraphId);
            dlg.dataExplorer.AddFilesFromDb(lib, paragraphId, hierarchyNr);
        }

        ExpListItem SelectSymbol(string symbolId)
        {
            // List items carry their symbol id in Tag; First throws if the symbol is not in the
            // shown list.
            ExpListItem item = dlg.dataExplorer.lvFiles.Items.Cast<ExpListItem>().First(i => (string)i.Tag == symbolId);
            item.Selected = true;
            return item;
        }

        /// <summary>The rows of a panel's grid, each under its heading, as the grid shows them.</summary>
        static List<GridItem> Rows(PropertyGrid grid)
        {
            // Needs a selected grid item. From it, the walk climbs to the root, whose children are
            // the headings; only the rows directly under each heading are returned, and nothing
            // nested deeper.
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null)
                root = root.Parent;
            return root.GridItems.Cast<GridItem>().SelectMany(heading => heading.GridItems.Cast<GridItem>()).ToList();
        }

        /// <summary>The grid's editor service, for a row's button.</summary>
        class EditorService : IServiceProvider, IWindowsFormsEditorService
        {
            /// <summary>
            /// Returns itself for any service type, so a type editor gets this object as its
            /// IWindowsFormsEditorService.
            /// </summary>
            public object GetService(Type serviceType) { return this; }
            public void CloseDropDown() { }
            public void DropDownControl(Control control) { }
            /// <summary>
            /// Shows the editor's form modally, so an Answer set up beforehand can fill it in;
            /// drop-downs are ignored.
            /// </summary>
            public DialogResult ShowDialog(Form dialog) { return dialog.ShowDialog(); }
        }

        /// <summary>Attribute fields of the system database, added to a new symbol of a paragraph, which is selected.</summary>
        string SymbolWithFields(params string[] fieldNames)
        {
            // Each field goes into the system database with type 7, flags 1 and preset 'WA'. Its
            // database name and attribute name are upper-cased: "Nutzung" is stored as "NUTZUNG",
            // which the preset test reads back.
            foreach (string fieldName in fieldNames)
                Execute(db, dlg.dbSysPath, "INSERT INTO Objektdatenfeld (FeldDbName, FeldName, FeldTyp, FeldFlags, FeldBeschreibung, Attributname, Vorgabewert) " +
                                          "VALUES (?, ?, 7, 1, ?, ?, 'WA');", fieldName.ToUpper(), fieldName, fieldName, fieldName.ToUpper());
            // The add menu is rebuilt after the inserts, so the new fields appear in it.
            dlg.proAttributeData.CreateDropDownItems();
            string[] ids = ParagraphWithSymbols("Wohngebiet");
            SelectSymbol(ids[0]);
            // The field is clicked by its text among the second-level menu items; First throws if
            // the menu lacks it.
            foreach (string fieldName in fieldNames)
                dlg.proAttributeData.tbAddAttribute.DropDownItems.Cast<ToolStripDropDownItem>()
                    .SelectMany(group => group.DropDownItems.Cast<ToolStripItem>()).First(i => i.Text == fieldName).PerformClick();
            return ids[0];
        }

        [Fact]
        public void NewParagraphIsEditedUnderItsNumber()
        {
            // Set up before the click, since the click returns only after the dialog has been
            // answered.
            Answer(d => { ((FrmParagraphNew)d).txtNumber.Text = "1"; ((FrmParagraphNew)d).txtName.Text = "Art der Nutzung"; return DialogResult.OK; });
            dlg.mnuFileNewParagraph.PerformClick();
            // The dialog gives back no id, so the new paragraph is found by its number.
            dlg.SetSelectedParagraph(Q("SELECT Id FROM PZV WHERE Paragraph = '1';"));

            // the new node was added without rebuilding the tree; the edit dialog still shows its number
            string shown = null;
            // Records the number the edit dialog shows, so it can be checked after the dialog has
            // closed.
            Answer(d => { shown = ((FrmParagraphNew)d).txtNumber.Text; ((FrmParagraphNew)d).txtName.Text = "Art der baulichen Nutzung"; return DialogResult.OK; });
            dlg.mnuFileEditParagraph.PerformClick();
            Assert.Equal("1", shown);
            Assert.Equal("Art der baulichen Nutzung", Q("SELECT ParagraphName FROM PZV WHERE Paragraph = '1';"));
        }

        [Fact]
        public void ReorderedSymbolsKeepTheirPlaceAsSortKeys()
        {
            // Moving the third symbol to the front of the list only changes the list.
            // RenumberSortKeys then writes keys by position, so Gewerbegebiet gets 1, Wohngebiet 2
            // and Mischgebiet 3.
            string[] ids = ParagraphWithSymbols("Wohngebiet", "Mischgebiet", "Gewerbegebiet");
            ExpList list = dlg.dataExplorer.lvFiles;
            ExpListItem moved = list.Items.Cast<ExpListItem>().First(i => (string)i.Tag == ids[2]);
            list.Items.Remove(moved);
            list.Items.Insert(0, moved);

            dlg.dataExplorer.RenumberSortKeys(true);
            Assert.Equal("1", Q("SELECT SortKey FROM PZV_Symbol WHERE PZV_Symbol_Id = ?;", ids[2]));
            Assert.Equal(ids[2], list.Items[0].Tag);
            Assert.Equal("1,2,3", string.Join(",", list.Items.Cast<ExpListItem>().Select(i => Q("SELECT SortKey FROM PZV_Symbol WHERE PZV_Symbol_Id = ?;", i.Tag))));
        }

        [Fact]
        public void GraphicsKeywordAddedToASymbolIsSavedUnderItsNewNumber()
        {
            string[] ids = ParagraphWithSymbols("Wald");
            SelectSymbol(ids[0]);
            ProGraphicsData graphics = dlg.proGraphicsData;
            // The hatch entry sits one level down in the add menu, under its section.
            ToolStripItem hatch = graphics.tbAddAttribute.DropDownItems.Cast<ToolStripDropDownItem>()
                .SelectMany(section => section.DropDownItems.Cast<ToolStripItem>()).First(i => i.Text == "Schraffur");
            hatch.PerformClick();
            PropertyGrid grid = graphics.ctrlPropGridPanel.ctrlPropertyGrid;
            // The hatch row is selected so that the number button acts on it. Number 2 makes the
            // attribute saved as HATCHNAME_2.
            grid.SelectedGridItem = Rows(grid).First(r => r.Label.StartsWith("Schraffur"));
            Answer(d => { ((FrmGraphicsNumber)d).txtNumber.Text = "2"; return DialogResult.OK; });
            graphics.tbNumbers.PerformClick();

            // Saving asks for confirmation, which is answered Yes.
            Answer(d => DialogResult.Yes);
            graphics.tbSave.PerformClick();
            Assert.Equal("SOLID", Q("SELECT Attributwert FROM Planzeichengrafik WHERE Planzeichen_Id = ? AND AttributName = 'HATCHNAME_2';", ids[0]));
        }

        [Fact]
        public void AttributeFieldAddedToASymbolKeepsItsPreset()
        {
            string symbolId = SymbolWithFields("Nutzung");
            Answer(d => DialogResult.Yes);
            dlg.proAttributeData.tbSave.PerformClick();
            Assert.Equal("WA", Q("SELECT Vorgabe FROM PlanzDatenFelder WHERE PlanzeichenId = ?;", symbolId));
            Assert.Equal("NUTZUNG", Q("SELECT Attribut FROM PlanzDatenFelder WHERE PlanzeichenId = ?;", symbolId));
        }

        [Fact]
        public void WizardFinishInsertsTheSymbolIntoTheSelectedParagraph()
        {
            string paragraphId = db.CreateNewParagraph(lib, "", hierarchyNr, "1", "Art der Nutzung", 1);
            SelectParagraph(paragraphId);
            // The wizard is never shown; its name fields and page are set directly before the
            // insert is called.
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

                // PZID holds the id of the symbol the insert created.
                Assert.True(wiz.InsertSymbolToDatabase());
                Assert.Equal("1", Q("SELECT ObjektTyp FROM Planzeichen WHERE Id = ?;", wiz.PZID));
                Assert.Equal("Wald", Q("SELECT Attributwert FROM Planzeichengrafik WHERE Planzeichen_Id = ? AND AttributName = 'PICTURE';", wiz.PZID));
                Assert.Equal(paragraphId, db.FindParagraphForSymbol(lib, wiz.PZID, hierarchyNr));
            }
        }

        [Fact]
        public void SymbolPastedIntoFavouritesIsKept()
        {
            string[] ids = ParagraphWithSymbols("Wohngebiet");
            SelectSymbol(ids[0]);
            // The click handlers are called directly with null sender and arguments: copy the
            // selected symbol, then paste it into a new favourites tab named Meine.
            Favorites favorites = dlg.favoritesCollection.AddFavoritesTab("Meine", false);
            dlg.ctrlDockingManager.ctrlElementsPanel.ctxMnuListView_CopyItem_Click(null, null);
            dlg.ctrlDockingManager.ctrlElementsPanel.ctxMnuListView_SelectAll_Click(null, null);
            favorites.ctrlElements.ctxMnuListView_PasteItem_Click(null, null);

            dlg.favoritesCollection.WriteFavoritesToIniFile();
            // The pasted symbol is the tab's first entry, so it is written under Id0.
            Assert.Contains("Id0=" + ids[0], File.ReadAllText(Path.ChangeExtension(iniFile, ".fav")));
        }

        [Fact]
        public void LayoutSavedOnCloseKeepsTheSelectedParagraph()
        {
            string paragraphId = db.CreateNewParagraph(lib, "", hierarchyNr, "1", "Art der Nutzung", 1);
            SelectParagraph(paragraphId);

            form.Dispose();     // the manager saves its layout when it is disposed
            Assert.Contains("SelectedParagraph=" + paragraphId, File.ReadAllLines(iniFile));
        }

        [Fact]
        public void PresetListKeepsEachLineAsAValue()
        {
            string symbolId = SymbolWithFields("Nutzung");
            var grid = dlg.proAttributeData.ctrlPropGridPanel.ctrlPropertyGrid;
            // Selects the field-value row, so the preset button on the grid's toolbar edits that
            // field.
            grid.SelectedGridItem = Rows(grid).First(r => r.Label == dlg.msg.proFieldValue);

            Answer(d => { ((FrmAttributesPreset)d).txtFieldValues.Lines = new[] { "WA", "WR", "MI" }; return DialogResult.OK; });
            Assert.Contains(dlg.proAttributeData.tbPreset, grid.ToolStrip.Items.Cast<ToolStripItem>());     // on the grid's toolbar
            dlg.proAttributeData.tbPreset.PerformClick();
            // Three lines give three value rows. Ordered by value, MI comes before WA and WR, so
            // it is read back first.
            Assert.Equal("3", Q("SELECT COUNT(*) FROM ObjectDataValue WHERE PlanzeichenId = ?;", symbolId));
            Assert.Equal("MI", Q("SELECT FieldValue FROM ObjectDataValue WHERE PlanzeichenId = ? ORDER BY FieldValue;", symbolId));
        }

        [Fact]
        public void GridsShowEveryRowUnderItsOwnHeading()
        {
            SymbolWithFields("Nutzung", "Zahl");
            List<GridItem> rows = Rows(dlg.proAttributeData.ctrlPropGridPanel.ctrlPropertyGrid);
            // Each added field gets a heading of its own, and each row's category matches the
            // heading it sits under.
            Assert.Equal(new[] { "Nutzung", "Zahl" }, rows.Select(r => r.Parent.Label).Distinct().OrderBy(l => l));
            Assert.All(rows, r => Assert.Equal(r.Parent.Label, ((PropertyBag.PropertySpecDescriptor)r.PropertyDescriptor).Item.Category));

            // a heading named like its first row
            rows = Rows(dlg.proBalanceData.ctrlPropGridPanel.ctrlPropertyGrid);
            Assert.Contains(rows, r => r.Parent.Label == dlg.msg.proBalanceClass && r.PropertyDescriptor.Name == dlg.msg.proBalanceClass);
            Assert.Contains(rows, r => r.Parent.Label == dlg.msg.proObjectType && r.PropertyDescriptor.Name == dlg.msg.proObjectType);
        }

        [Fact]
        public void BalanceClassPickedInTheGridIsSavedAndNamed()
        {
            string[] ids = ParagraphWithSymbols("Wohngebiet");
            SelectSymbol(ids[0]);
            // The row's type editor is run with the stub service, as a click on the row's button
            // would; the class it picks is then saved as 1 and shown as Bauflächen.
            GridItem row = Rows(dlg.proBalanceData.ctrlPropGridPanel.ctrlPropertyGrid).First(r => r.PropertyDescriptor.Name == dlg.msg.proBalanceClass);
            // the row's button: the host picks its class
            UITypeEditor editor = (UITypeEditor)row.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
            editor.EditValue((ITypeDescriptorContext)row, new EditorService(), row.Value);

            Answer(d => DialogResult.Yes);
            dlg.proBalanceData.tbSave.PerformClick();
            Assert.Equal("1", Q("SELECT Bilanzklasse FROM Planzeichen WHERE Id = ?;", ids[0]));
            Assert.Equal("Bauflächen", row.Value);
        }

        [Fact]
        public void EditsWithNoSymbolSelectedLeaveThePreviousSymbolUnchanged()
        {
            string[] ids = ParagraphWithSymbols("Wohngebiet");
            SelectSymbol(ids[0]);
            dlg.SetSelectedParagraph("");     // the hierarchy's node: the panels show no symbol
            PropertyGrid grid = dlg.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid;
            // The description is set through the row's property descriptor on the grid's selected
            // object, not by typing into the grid.
            Rows(grid).First(r => r.Label == dlg.msg.propDescription).PropertyDescriptor.SetValue(grid.SelectedObject, "Mischgebiet");
            GridItem row = Rows(dlg.proBalanceData.ctrlPropGridPanel.ctrlPropertyGrid).First(r => r.PropertyDescriptor.Name == dlg.msg.proBalanceClass);
            ((UITypeEditor)row.PropertyDescriptor.GetEditor(typeof(UITypeEditor))).EditValue((ITypeDescriptorContext)row, new EditorService(), row.Value);

            // Both panels' saves ask for confirmation, and each is answered Yes before its click;
            // the library must still show the symbol's earlier values.
            foreach (ToolStripButton save in new[] { dlg.propertiesMain.tbSave, dlg.proBalanceData.tbSave })
            {
                Answer(d => DialogResult.Yes);
                save.PerformClick();
            }
            Assert.Equal("Wohngebiet", Q("SELECT Beschreibung FROM Planzeichen WHERE Id = ?;", ids[0]));
            Assert.Equal("", Q("SELECT Bilanzklasse FROM Planzeichen WHERE Id = ?;", ids[0]));
        }

        [Fact]
        public void ResetShowsEveryPanelTheMenuAndTheToolbars()
        {
            // Hides the search panel and toggles the menu and the edit toolbar, so Reset has all
            // three to restore.
            dlg.ctrlDockingManager.EnableDockingControl(dlg.msg.ctrlSearchPanel, false);
            dlg.mnuShowMenu.PerformClick();
            dlg.mnuShowToolbarEdit.PerformClick();

            dlg.mnuShowReset.PerformClick();
            Assert.All(dlg.ctrlDockingManager.DockingControls.Cast<IDockingControl>(), c => Assert.False(c.Cancelled));
            Assert.True(dlg.mnuMain.Visible);
            Assert.Contains(dlg.tbEdit, dlg.tbPanelTop.Controls.Cast<Control>());
        }

        [Fact]
        public void EditedHierarchyTitleStaysWhenTheTreeIsRebuilt()
        {
            Answer(d => { ((FrmHierarchyNew)d).txtDescription.Text = "Festsetzungen"; return DialogResult.OK; });
            dlg.mnuFileEditTitle.PerformClick();

            dlg.dataExplorer.tvPzvData.BuildTree(lib, hierarchyNr);     // as a delete, sort or move does
            Assert.Equal("Festsetzungen", dlg.GetSelectedHierarchyDesc());
        }

        [Fact]
        public void SearchListsEverySymbolFound()
        {
            ParagraphWithSymbols("Wohngebiet", "Mischgebiet", "Wald");
            dlg.mnuEditSearch.PerformClick();
            CtrlSearchPanel search = dlg.ctrlDockingManager.ctrlSearchPanel;
            // Single throws if the panel has more than one text box or button.
            search.Controls.OfType<TextBox>().Single().Text = "gebiet";
            search.Controls.OfType<CheckBox>().Last().Checked = true;     // in the description

            // The search opens a dialog, which is answered OK.
            Answer(d => DialogResult.OK);
            search.Controls.OfType<Button>().Single().PerformClick();
            // The results are shown in the favourites tab named by the search-results message.
            ExpList results = dlg.favoritesCollection.GetFavorites(dlg.msg.ctrlSearchResults).ctrlElements.expListView;
            // Wald does not contain "gebiet" and is left out; the two matches are expected in
            // exactly this order.
            Assert.Equal(new[] { "Mischgebiet", "Wohngebiet" }, results.Items.Cast<ExpListItem>().Select(i => i.Text));
        }

        [Fact]
        public void ParagraphDeletedByReferenceStaysInTheLibraryDeletedCompletelyGoes()
        {
            // Paragraph 1 is deleted by reference only, paragraph 2 completely. Afterwards neither
            // has symbol links, and only the first remains in PZV.
            string[] ids = { db.CreateNewParagraph(lib, "", hierarchyNr, "1", "Art der Nutzung", 1),
                             db.CreateNewParagraph(lib, "", hierarchyNr, "2", "Maß der Nutzung", 2) };
            foreach (string paragraphId in ids)
            {
                SelectParagraph(paragraphId);
                // Since C# 5 each foreach iteration has its own paragraphId, so every queued
                // answer compares against its own paragraph.
                Answer(d => { ((FrmParagraphDelete)d).rbComplete.Checked = paragraphId == ids[1]; return DialogResult.OK; });
                dlg.mnuFileDeleteParagraph.PerformClick();
            }
            Assert.Equal("0", Q("SELECT COUNT(*) FROM PZV_Symbol WHERE PZV_Id IN (?, ?);", ids[0], ids[1]));
            Assert.Equal(ids[0], Q("SELECT Id FROM PZV;"));
        }

        [Fact]
        public void NewHierarchyTakesTheReferencesOfTheSelectedOne()
        {
            string[] ids = ParagraphWithSymbols("Wohngebiet");
            Answer(d =>
            {
                FrmHierarchyNew dialog = (FrmHierarchyNew)d;
                dialog.txtName.Text = "Bebauungsplan";
                dialog.txtDescription.Text = "Festsetzungen";
                // Copying the hierarchy makes the new hierarchy hold the same paragraph for the
                // symbol as the old one.
                dialog.chkCopyHierarchy.Checked = true;
                return DialogResult.OK;
            });
            dlg.mnuFileNewHierarchy.PerformClick();
            Assert.Equal("Festsetzungen", dlg.GetSelectedHierarchyDesc());
            Assert.NotEqual(hierarchyNr, dlg.GetSelectedHierarchyNr());
            Assert.Equal(db.FindParagraphForSymbol(lib, ids[0], hierarchyNr), db.FindParagraphForSymbol(lib, ids[0], dlg.GetSelectedHierarchyNr()));
        }

        [Fact]
        public void NewSymbolIsAddedToTheSelectedParagraph()
        {
            string paragraphId = db.CreateNewParagraph(lib, "", hierarchyNr, "1", "Art der Nutzung", 1);
            SelectParagraph(paragraphId);
            Answer(d => { ((FrmSymbolNew)d).txtDescription.Text = "Dorfgebiet"; return DialogResult.OK; });
            dlg.mnuElementNew.PerformClick();

            string symbolId = dlg.GetSelectedSymbolId();
            Assert.Equal("Dorfgebiet", Q("SELECT Beschreibung FROM Planzeichen WHERE Id = ?;", symbolId));
            Assert.Equal(paragraphId, db.FindParagraphForSymbol(lib, symbolId, hierarchyNr));
        }

        [Fact]
        public void ParagraphOfAnImportedLibraryIsTakenWithItsSymbol()
        {
            // A copy of the library in a subfolder serves as the import library; the paragraph and
            // symbol are created in the copy only.
            string other = Path.Combine(libDir, "Import", "Bibliothek.mdb");
            Directory.CreateDirectory(Path.GetDirectoryName(other));
            File.Copy(lib, other);      // its system database: the one in the folder above
            string paragraphId = db.CreateNewParagraph(other, "", hierarchyNr, "1", "Art der Nutzung", 1);
            string symbolId = db.InsertNewSymbolToParagraph(other, "Wohngebiet", paragraphId, hierarchyNr, "", "1");
            dlg.OpenImportDb(other);

            // the import tree's paragraph dropped on the library's root, its ids kept
            ExpDbTree tree = dlg.dataExplorer.tvPzvData;
            // DragEventArgs takes screen coordinates, so the root node's location is converted,
            // and the drop point lies 2 pixels inside its bounds.
            Point root = tree.tvEx.PointToScreen(tree.rootNode.Bounds.Location);
            Answer(d => DialogResult.OK);
            // OnDragDrop is protected on Control, so it is called by reflection. The dragged data
            // is the first paragraph node of the import tree, dropped as a copy.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree.tvEx, new object[]
                { new DragEventArgs(new DataObject(dlg.dataExplorer.tvImportData.rootNode.Nodes[0]), 0, root.X + 2, root.Y + 2, DragDropEffects.Copy, DragDropEffects.Copy) });
            Assert.Equal(paragraphId, db.FindParagraphForSymbol(lib, symbolId, hierarchyNr));
            Assert.Equal("Wohngebiet", Q("SELECT Beschreibung FROM Planzeichen WHERE Id = ?;", symbolId));
        }

        [Fact]
        public void ReportHasAnEntryForEachSymbolPrinted()
        {
            // Thirty symbols make the whole list print to more than one bitmap, while printing
            // only the selected symbol gives a single one.
            string[] ids = ParagraphWithSymbols(Enumerable.Range(1, 30).Select(i => "Gebiet " + i).ToArray());
            using (FrmReport report = new FrmReport(dlg))
            {
                // all symbols of the list, then the selected one only
                List<Bitmap> all = ReportPages.Print(report.ctrlReportPrint.Document);
                SelectSymbol(ids[0]);
                report.rbShowSelection.Checked = true;
                List<Bitmap> selected = ReportPages.Print(report.ctrlReportPrint.Document);
                Assert.Single(selected);
                Assert.True(all.Count > 1);
            }
        }
    }
}
