/*
 * Runs the installer's entry point with no arguments and checks the .cbins file association it
 * should write under HKEY_CLASSES_ROOT: the type name, icon and open command.
 */
using Cobweb.GeneralInstaller.Assistant;
using Xunit;

namespace Cobweb.GeneralInstaller.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void EntryPointWithNoArgumentRegistersTheFileType()
        {
            typeof(AppDefinition).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });

            Assert.Equal("cobweb_install_file", RegistryHelper.ReadRegValue(ERegPath.ClassesRoot, @".cbins\"));
            Assert.EndsWith("cobweb_installer.ico", RegistryHelper.ReadRegValue(ERegPath.ClassesRoot, @"cobweb_install_file\DefaultIcon\"));
            // "%1" is quoted so a file path with spaces reaches the installer as one argument.
            Assert.EndsWith("CobwebInstaller.exe \"%1\"", RegistryHelper.ReadRegValue(ERegPath.ClassesRoot, @"cobweb_install_file\shell\open\command\"));
        }
    }
}
