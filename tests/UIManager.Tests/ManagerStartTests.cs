/*
 * For each manager name and element file type, makes a library folder with one element, writes its
 * paths into the shipped DlgMain<Name>.ini, creates the manager as the host does and checks that
 * it selected that folder and element; finally restores the ini.
 */
using System;
using System.IO;
using CadHost;
using SYBETO.UI.Manager;
using Xunit;

namespace UIManager.Tests
{
    public class ManagerStartTests
    {
        /// <summary>
        /// Each manager, created as the host creates it, reads its DlgMain&lt;Name&gt;.ini: it
        /// opens the library folder stored there and selects the stored element of its own type.
        /// </summary>
        [Theory]
        [InlineData("Park", "ppl")]
        [InlineData("House", "bld")]
        [InlineData("PLS", "pls")]
        [InlineData("PLLeg", "wpl")]
        [InlineData("PZVLeg", "pzl")]
        [InlineData("PLine", "plm")]
        [InlineData("Hatch", "pat")]
        [InlineData("ShLine", "lin")]
        [InlineData("Detail", "dwg")]
        [InlineData("Cmd", "cmd")]
        public void ManagerOpensTheFolderAndElementFromItsIni(string name, string fileType)
        {
            // A fixed folder for each name, reused on every run.
            string library = Path.Combine(Path.GetTempPath(), "uimanager-tests-" + name);
            Directory.CreateDirectory(library);
            string element = Path.Combine(library, "Muster." + fileType);
            File.WriteAllText(element, "*Muster, Beispiel\r\n");

            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string ini = Path.Combine(baseDir, "DlgMain" + name + ".ini");
            string shipped = File.ReadAllText(ini);
            // The paths are inserted right after the SelectedDir= and SelectedFile= keys.
            File.WriteAllText(ini, shipped
                .Replace("SelectedDir=", "SelectedDir=" + library)
                .Replace("SelectedFile=", "SelectedFile=" + element));
            try
            {
                DlgMain dlg = ManagerHost.Create(name);

                // The folder may come back with a trailing separator, which is trimmed off before
                // the comparison.
                Assert.Equal(library, dlg.GetSelectedFolder().TrimEnd('/', '\\'));
                Assert.Equal(element, dlg.GetSelectedFileName());
            }
            finally
            {
                File.WriteAllText(ini, shipped);
            }
        }
    }
}
