/*
 * Checks three file helpers on files in a temporary folder of each instance's own: IniFile lookup
 * and rewriting, a DlgMain taking its texts from the message file it is given, and LineFile
 * editing by line index.
 */
using System;
using System.IO;
using CadHost;
using SYBETO.IO.IniFile;
using SYBETO.UI.Manager;
using LineFile = SYBETO.UI.Pzv.LineFile;
using Xunit;

namespace UIManager.Tests
{
    /// <summary>The file rules the manager jobs rest on: ini and message files, element lines.</summary>
    public class FileRuleTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "uimanager-rules-" + Guid.NewGuid().ToString("N"));

        public FileRuleTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void IniKeysAreFoundInAnyCaseAndWritingKeepsTheOtherSections()
        {
            string path = Path.Combine(dir, "Lines.ini");
            // The file mixes comment lines, two sections and keys in mixed case.
            File.WriteAllText(path, "; Kopf\r\n[Path]\r\nText=Ordner\r\n[LINES]\r\nZaun=DASH\r\n; Notiz\r\n");
            IniFile ini = new IniFile(path);
            Assert.Equal("DASH", ini.GetValue("lines", "ZAUN"));
            // A key that is absent returns the default passed in.
            Assert.Equal("450.0", ini.GetValue("LINES", "Fehlt", "450.0"));

            ini.SetValue("Path", "Layer", "Mauer");
            ini.Flush();

            IniFile again = new IniFile(path);
            // Comment lines count as no section, and the sections keep their order after the
            // write.
            Assert.Equal(new[] { "Path", "LINES" }, again.GetSectionNames());
            Assert.Equal("Ordner", again.GetValue("Path", "Text"));
            Assert.Equal("Mauer", again.GetValue("Path", "Layer"));
            Assert.Equal("DASH", again.GetValue("LINES", "Zaun"));
        }

        [Fact]
        public void TextsComeFromTheMessageFileTheHostNames()
        {
            // A copy of the shipped message file with one text changed, so the new text on the
            // control shows that this file was read.
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DlgMainCmd_de.msg");
            string msg = Path.Combine(dir, "DlgMainCmd_en.msg");
            File.WriteAllText(msg, File.ReadAllText(shipped).Replace("mnuElementUse=Anwenden", "mnuElementUse=Insert"));
            DlgMain dlg = ManagerHost.Create("Cmd");
            Assert.Equal("Anwenden", dlg.mnuElementUse.Text);

            dlg.SetMsgFileName(msg);

            Assert.Equal("Insert", dlg.mnuElementUse.Text);
            // The menu item and the button take their text from the same message key.
            Assert.Equal("Insert", dlg.btnUse.Text);
        }

        [Fact]
        public void ElementLinesAreSetInsertedAndWrittenBack()
        {
            string path = Path.Combine(dir, "Beta.pls");
            File.WriteAllText(path, "HDN=Beta\r\n  HDD=alt  \r\n");
            LineFile file = new LineFile(path);
            file.SetLine(1, "HDD=neu");
            file.InsertLine(2, "HDD=zweite");
            file.SetLine(4, "ENDE");
            Assert.True(file.Flush());

            Assert.Equal(new[] { "HDN=Beta", "HDD=neu", "HDD=zweite", "", "ENDE" }, File.ReadAllLines(path));
        }
    }
}
