/*
 * Checks that the conversion helpers fall back to defaults, that WriteFile creates its folder and
 * either appends or overwrites, and that registry values can be written, read and deleted under
 * the current user's key.
 */
using System;
using System.IO;
using System.Text;
using Cobweb.GeneralInstaller.Assistant;
using Xunit;

namespace Cobweb.GeneralInstaller.Tests
{
    public class AssistantTests
    {
        [Fact]
        public void SafeConversionsFallBackToTheDefault()
        {
            Assert.Equal(12, CommonMethod.SafeGetIntFromObj("12", 1));
            // "12.5" does not parse as an integer, so the default 1 is returned.
            Assert.Equal(1, CommonMethod.SafeGetIntFromObj("12.5", 1));
            Assert.Equal(1, CommonMethod.SafeGetIntFromObj(DBNull.Value, 1));
            Assert.Equal("", CommonMethod.SafeGetStringFromObj(DBNull.Value));
            Assert.Equal("", CommonMethod.SafeGetDateTimeStringFromObjectByFormat("no date", "yyyy"));
            Assert.Equal("", CommonMethod.GetAppSettingsValue("cobweb-missing-setting"));
        }

        [Fact]
        public void WriteFileCreatesTheFolderAndAppends()
        {
            // The random folder does not exist yet, so the first WriteFile must create it.
            string fileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "log.txt");
            Assert.True(CommonMethod.WriteFile(fileName, "a", Encoding.UTF8, true));
            Assert.True(CommonMethod.WriteFile(fileName, "b", Encoding.UTF8, true));
            Assert.Equal("ab", File.ReadAllText(fileName));
            // Passing false overwrites, leaving only "c".
            Assert.True(CommonMethod.WriteFile(fileName, "c", Encoding.UTF8, false));
            Assert.Equal("c", File.ReadAllText(fileName));
        }

        [Fact]
        public void RegistryValuesAreWrittenReadAndDeleted()
        {
            // A random subkey keeps separate test runs from seeing each other's values.
            string key = @"Software\CobwebInstallerTests\" + Path.GetRandomFileName();
            Assert.Null(RegistryHelper.ReadRegValue(ERegPath.CurrentUser, key));
            Assert.True(RegistryHelper.WriteRegKey(ERegPath.CurrentUser, key, "v"));
            Assert.Equal("v", RegistryHelper.ReadRegValue(ERegPath.CurrentUser, key));
            Assert.True(RegistryHelper.DeleteRegistValue(ERegPath.CurrentUser, key));
            Assert.Null(RegistryHelper.ReadRegValue(ERegPath.CurrentUser, key));
            // Passes only if clearing a key that does not exist throws nothing.
            RegistryHelper.ClearRegKey(ERegPath.CurrentUser, key + @"\missing\");
        }
    }
}
