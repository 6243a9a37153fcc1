/*
 * Checks IniFile round trips in a file that starts absent: Section selects where later SetValue
 * and GetValue calls act, and a missing key gives back the default passed in.
 */
using System.IO;
using LibIniFile;
using Xunit;

namespace LMDump.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void ValuesAreReadBackAndMissingKeysGiveDefaults()
        {
            string path = Path.GetTempFileName();
            // GetTempFileName creates the file, so it is deleted to start from no file at all.
            File.Delete(path);
            try
            {
                IniFile iniFile = new IniFile(path);
                Assert.Equal("xx", iniFile.GetValue("DefaultValue", "xx"));

                iniFile.Section = "Output";
                iniFile.SetValue("OverWrite", true);
                iniFile.Section = "Setting";
                iniFile.SetValue("DefaultValue", "--");
                iniFile.SetValue("Blank", 0);
                iniFile.SetValue("Blank", 2);

                Assert.Equal("--", iniFile.GetValue("DefaultValue", "xx"));
                // Reading "blank" finds the value written as "Blank", and the second SetValue
                // replaced the first.
                Assert.Equal(2, iniFile.GetValue("blank", 1));
                Assert.Equal(1, iniFile.GetValue("Missing", 1));
                Assert.True(iniFile.GetValue("TextOut", true));
                iniFile.Section = "Output";
                Assert.True(iniFile.GetValue("OverWrite", false));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
