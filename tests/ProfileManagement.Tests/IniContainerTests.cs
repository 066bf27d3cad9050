using System;
using System.IO;
using SYBETO.ProfileManagement.Common;
using Xunit;

public class IniContainerTests
{
    [Fact]
    public void ReadsSectionValuesAndKeyPattern()
    {
        string file = Path.Combine(Path.GetTempPath(), "ini_" + Guid.NewGuid().ToString("N") + ".cfg");
        File.WriteAllText(file,
            "; settings\r\n[WSLC_SYS_INI]\r\nUSER_ROOT=C:\\Users\\lc\r\n\r\n" +
            "[WSLC_Startup]\r\nProfile_name=Landcad\r\n# comment\r\nSEARCHKEY_1=R18.0\r\nSEARCHKEY_12=R19.1\r\nOLD_SEARCHKEY_2=R17\r\nSEARCHKEY_3=\r\n");
        try
        {
            IniContainer ini = new IniContainer();
            Assert.True(ini.Load(file));

            Assert.Equal("C:\\Users\\lc", ini.GetValue("WSLC_SYS_INI", "USER_ROOT"));
            // Section and key names are matched in any case.
            Assert.Equal("Landcad", ini.GetValue("wslc_startup", "PROFILE_NAME"));
            // The ^ leaves out OLD_SEARCHKEY_2, the empty SEARCHKEY_3 is not returned, and values
            // come in file order.
            Assert.Equal(new[] { "R18.0", "R19.1" }, ini.GetValues("WSLC_Startup", @"^SEARCHKEY_[0-9]{1,2}"));
        }
        finally
        {
            File.Delete(file);
        }
    }
}
