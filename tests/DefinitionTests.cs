/*
 * Saves both definition types to files and reads them back, checks that each GetInstance returns
 * null for a file of the other type, and checks that version parts are compared as numbers.
 */
using System.IO;
using Xunit;

namespace Cobweb.GeneralInstaller.Tests
{
    public class DefinitionTests
    {
        [Fact]
        public void SavedDefinitionsReadBack()
        {
            string folder = ZipHelperTests.NewFolder();
            InstallDefinition installDefinition = new InstallDefinition();
            installDefinition.InstallName = "Demo";
            installDefinition.ApplicationDefinitionUrl = "http://127.0.0.1/demo.xml";
            Assert.True(installDefinition.SaveToFile(Path.Combine(folder, "demo.cbins")));
            InstallDefinition installRead = InstallDefinition.GetInstance(Path.Combine(folder, "demo.cbins"));
            Assert.Equal("Demo", installRead.InstallName);
            Assert.Equal("http://127.0.0.1/demo.xml", installRead.ApplicationDefinitionUrl);

            AppDefinition appDefinition = new AppDefinition();
            appDefinition.Description = "one\ntwo";
            appDefinition.Version = "2.0.1";
            appDefinition.StrongUpdate = true;
            Assert.True(appDefinition.SaveToFile(Path.Combine(folder, "demo.xml")));
            AppDefinition appRead = AppDefinition.GetInstance(Path.Combine(folder, "demo.xml"));
            Assert.Equal("one\ntwo", appRead.Description);
            Assert.Equal("2.0.1", appRead.Version);
            Assert.True(appRead.StrongUpdate);

            // The callers depend on this null, since it is how an unreadable or wrong file is
            // detected.
            Assert.Null(AppDefinition.GetInstance(Path.Combine(folder, "demo.cbins")));
            Assert.Null(InstallDefinition.GetInstance(Path.Combine(folder, "demo.xml")));
        }

        [Fact]
        public void CompareVersionComparesEachPartAsANumber()
        {
            AppDefinition appDefinition = new AppDefinition();
            appDefinition.Version = "1.10.0";
            // Compared as numbers, 10 > 9 gives 1; compared as text, "1.1" would sort before
            // "1.9".
            Assert.Equal(1, appDefinition.CompareVersion("1.9.5"));
            Assert.Equal(-1, appDefinition.CompareVersion("1.11"));
            Assert.Equal(0, appDefinition.CompareVersion("1.10.0"));
            // The test expects a missing last part to count the same as 0.
            Assert.Equal(0, appDefinition.CompareVersion("1.10"));
        }
    }
}
