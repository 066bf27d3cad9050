using System;
using System.Data;
using System.IO;
using SYBETO.UI.Pzv;
using Xunit;

namespace UIPzv.Tests
{
    /// <summary>
    /// The plan-symbol library as the manager handles it: a new library copied from the template
    /// of the arx folder and opened, then the database access (AccessDb) with its Jet SQL run on the
    /// replacement of the Access engine (stubs/JetOnSqlite, chosen by the arx folder's PlanzvDb.ini).
    /// </summary>
    public class PzvLibraryTests : IDisposable
    {
        readonly string arxDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pzv");
        readonly string libDir = Path.Combine(Path.GetTempPath(), "pzvtest-" + Guid.NewGuid().ToString("N"));
        readonly DlgMain dlgMain;
        readonly AccessDb accessDb;
        readonly string lib;

        public PzvLibraryTests()
        {
            dlgMain = new DlgMain();
            dlgMain.SetPzvArxDir(arxDir);
            accessDb = dlgMain.accessDb;

            // File > New: the template and the system database next to the new library
            Directory.CreateDirectory(libDir);
            lib = Path.Combine(libDir, "Bibliothek.mdb");
            Assert.True(accessDb.CopyDatabaseFile(Path.Combine(arxDir, "PzvTempl.mdb"), lib, false));
            Assert.True(accessDb.CopyDatabaseFile(Path.Combine(arxDir, "PzvSysDb.mdb"), accessDb.GetDbSysPath(lib), false));
        }

        public void Dispose()
        {
            dlgMain.Dispose();
            Directory.Delete(libDir, true);
        }

        [Fact]
        public void NewLibraryTakesHierarchyParagraphAndSymbol()
        {
            dlgMain.OpenDb(lib);
            Assert.Equal(lib, dlgMain.GetDbPath());

            int hierarchyNr = accessDb.InsertNewHierarchy(lib, "Bebauungsplan", "Festsetzungen");
            Assert.True(hierarchyNr > accessDb.GetFirstHierarchyNr(lib));
            string paragraphId = accessDb.CreateNewParagraph(lib, "", hierarchyNr, "1.1", "Art der baulichen Nutzung", 1);
            Assert.NotEqual("", paragraphId);
            string symbolId = accessDb.InsertNewSymbolToParagraph(lib, "Allgemeines Wohngebiet", paragraphId, hierarchyNr, "", "1");
            Assert.NotEqual("", symbolId);

            // the tree of the new hierarchy shows the paragraph, its list the symbol
            dlgMain.dataExplorer.tvPzvData.FillComboBox(lib);
            Assert.True(dlgMain.SetSelectedHierarchyNr(hierarchyNr));
            Assert.Equal("Festsetzungen", dlgMain.GetSelectedHierarchyDesc());
            DataRow row = dlgMain.dataExplorer.tvPzvData.FindDbTableTreeRow(paragraphId);
            Assert.Equal("Art der baulichen Nutzung", row["ParagraphName"].ToString());
            dlgMain.SetSelectedParagraph(paragraphId);
            Assert.Equal("1.1", dlgMain.GetSelectedParagraphNr());

            dlgMain.dataExplorer.AddFilesFromDb(lib, paragraphId, hierarchyNr);
            Assert.Equal(1, dlgMain.dataExplorer.lvFiles.Items.Count);
            Assert.Equal(symbolId, dlgMain.dataExplorer.lvFiles.Items[0].Tag);
            Assert.Equal("Allgemeines Wohngebiet", dlgMain.dataExplorer.lvFiles.Items[0].Text);
            Assert.Equal(paragraphId, accessDb.FindParagraphForSymbol(lib, symbolId, hierarchyNr));
        }

        [Fact]
        public void JetStatementsOfTheUpdateRunOnAnOldLibrary()
        {
            // a library of the format before hierarchies were nested: no PZV_Parent_Id and PZV_Sort
            Assert.True(accessDb.ExecuteCommand(lib, "DROP TABLE PZV_Symbol;", true));
            Assert.True(accessDb.ExecuteCommand(lib, "CREATE TABLE PZV_Symbol (PZV_Id TEXT(38), PZV_Symbol_Id TEXT(38), SortKey INT, Hierarchy INT);", true));
            Assert.True(accessDb.ExecuteCommand(lib, "CREATE INDEX ID_Map ON PZV_Symbol (PZV_Id, PZV_Symbol_Id, Hierarchy)", true));
            int hierarchyNr = accessDb.GetFirstHierarchyNr(lib);
            Assert.True(accessDb.ExecuteCommand(lib, "INSERT INTO PZV (Id, Paragraph, ParagraphName) VALUES ('{b}', '1.2', 'Unterpunkt');", true));
            Assert.True(accessDb.ExecuteCommand(lib, "INSERT INTO PZV (Id, Paragraph, ParagraphName) VALUES ('{a}', '1', 'Oberpunkt');", true));
            PzvJobTests.Execute(accessDb, lib, "INSERT INTO PZV_Symbol (PZV_Id, PZV_Symbol_Id, SortKey, Hierarchy) VALUES ('{b}', '{s}', 1, ?);", hierarchyNr);
            PzvJobTests.Execute(accessDb, lib, "INSERT INTO PZV_Symbol (PZV_Id, Hierarchy) VALUES ('{a}', ?);", hierarchyNr);

            // ALTER TABLE ... ADD COLUMN ... TEXT(38) / INT, then the nesting by paragraph number
            Assert.True(accessDb.SortParagraphTable(lib));
            Assert.True(accessDb.CheckDatabase(lib, true, true));
            Assert.Equal("{a}", accessDb.ExecuteScalar(lib, "SELECT PZV_Parent_Id FROM PZV_Symbol WHERE PZV_Id = '{b}';", true));

            // DROP INDEX ... ON, and FIRST() in GROUP BY / ORDER BY
            Assert.True(accessDb.ExecuteCommand(lib, "DROP INDEX ID_Map ON PZV_Symbol;", true));
            Assert.True(accessDb.ExecuteCommand(lib, "CREATE INDEX ID_Map ON PZV_Symbol (PZV_Id, PZV_Symbol_Id, Hierarchy)", true));
            Assert.True(accessDb.RenumberHierarchy(lib, hierarchyNr));
            Assert.Equal("2", accessDb.ExecuteScalar(lib, "SELECT PZV_Sort FROM PZV_Symbol WHERE PZV_Id = '{b}';", true));
        }

        [Fact]
        public void NumberedKeywordsOfTheKeyFileAreKnown()
        {
            // KeyWordInput.txt: section;keyword;display;tooltip;preset;numbered
            ProGraphicsKeyWord keyWord = dlgMain.proGraphicsData.keyList.FindKeyWord("BLOCKNAME_3");
            Assert.Equal("1", keyWord.hasNumber);
            Assert.Equal("Blockname", keyWord.display);
            Assert.Equal("Block", keyWord.preset);
        }
    }
}
