/*
 * Checks how IniContainer reads a temporary file. Section and key lookups ignore case, comment
 * lines and blank lines are skipped, GetValues collects the values of keys that match a regex, and
 * GetDoubleValue reads a decimal point even under a comma culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using SYBETO.ProfileManagement.Common;
using Xunit;

public class IniContainerTests
{
    [Fact]
    public void ReadsSectionValuesAndKeyPattern()
    {
        // A unique temporary name keeps runs apart; the finally block deletes the file.
        string file = Path.Combine(Path.GetTempPath(), "ini_" + Guid.NewGuid().ToString("N") + ".cfg");
        File.WriteAllText(file,
            "; settings\r\n[WSLC_SYS_INI]\r\nUSER_ROOT=C:\\Users\\lc\r\n\r\n" +
            "[WSLC_Startup]\r\nProfile_name=Landcad\r\n# comment\r\nSEARCHKEY_1=R18.0\r\nSEARCHKEY_12=R19.1\r\nOLD_SEARCHKEY_2=R17\r\nSEARCHKEY_3=\r\n[UI]\r\nSCALE=1.5\r\n");
        try
        {
            IniContainer ini = new IniContainer();
            Assert.True(ini.Load(file));

            Assert.Equal("C:\\Users\\lc", ini.GetValue("WSLC_SYS_INI", "USER_ROOT"));
            Assert.Equal("Landcad", ini.GetValue("wslc_startup", "PROFILE_NAME"));
            // OLD_SEARCHKEY_2 fails the ^ anchor and SEARCHKEY_3 has an empty value. Both are
            // expected to be left out, with the other two in file order.
            Assert.Equal(new[] { "R18.0", "R19.1" }, ini.GetValues("WSLC_Startup", @"^SEARCHKEY_[0-9]{1,2}"));
            // a short section name, and a number read with the file's decimal point under a culture with a comma
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so a culture-bound parse would not read
            // "1.5" as 1.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(1.5, ini.GetDoubleValue("UI", "SCALE"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
        finally
        {
            File.Delete(file);
        }
    }
}
