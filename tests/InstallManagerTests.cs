/*
 * Runs InstallManager end to end against a TestServer. Record subscribes to every event and logs
 * its name with its arguments, so tests can assert the exact order. The first test serves a
 * definition and a package, checks and installs, then uses a fresh manager on the same folder to
 * confirm that the saved version counts as up to date. The second test drives each failing step
 * and expects Error to be logged last, with nothing after it.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Cobweb.GeneralInstaller.Assistant;
using Xunit;

namespace Cobweb.GeneralInstaller.Tests
{
    public class InstallManagerTests
    {
        /// <summary>
        /// Entries carry argument values, e.g. "VersionCheck True [] 1.2" when nothing is
        /// installed.
        /// </summary>
        private static List<string> Record(InstallManager manager)
        {
            List<string> events = new List<string>();
            manager.BeginGetAppDefinition += delegate (string url) { events.Add("BeginGetAppDefinition"); };
            manager.GetAppDefinitionResult += delegate (bool isDone, AppDefinition pkgInfo) { events.Add("GetAppDefinitionResult " + isDone); };
            manager.VersionCheck += delegate (bool hasNewVersion, string oldVersion, string newVersion) { events.Add("VersionCheck " + hasNewVersion + " [" + oldVersion + "] " + newVersion); };
            manager.StartDownloadInstallPkg += delegate (string url) { events.Add("StartDownloadInstallPkg"); };
            manager.DownloadInstallPkgResult += delegate (bool isDone) { events.Add("DownloadInstallPkgResult " + isDone); };
            manager.StartInstall += delegate () { events.Add("StartInstall"); };
            manager.InstallFinished += delegate () { events.Add("InstallFinished"); };
            manager.Error += delegate (string strErr) { events.Add("Error"); };
            return events;
        }

        private static InstallManager NewManager(string definitionUrl, string installPath)
        {
            InstallDefinition installDefinition = new InstallDefinition();
            installDefinition.InstallName = "Demo";
            installDefinition.ApplicationDefinitionUrl = definitionUrl;
            return new InstallManager(installDefinition, installPath);
        }

        [Fact]
        public void InstallsThePackageThenFindsNoNewVersion()
        {
            string source = ZipHelperTests.NewFolder();
            File.WriteAllText(Path.Combine(source, "demo.txt"), "demo");
            string package = Path.Combine(ZipHelperTests.NewFolder(), "demo.zip");
            Assert.True(ZipHelper.ZipFile(source, package));
            using (TestServer server = new TestServer(delegate (System.Net.HttpListenerContext context)
            {
                // One handler serves both URLs: /demo.zip gets the package bytes and any other
                // path gets the serialized definition.
                AppDefinition appDefinition = new AppDefinition();
                appDefinition.Version = "1.2";
                // A name that matches no process, so the install ends no processes.
                appDefinition.MainProcessName = "cobweb-no-such-process";
                // Built from the request's port so the package URL points back to this same
                // server.
                appDefinition.PackageDownloadUrl = "http://127.0.0.1:" + context.Request.Url.Port + "/demo.zip";
                byte[] body = context.Request.Url.AbsolutePath == "/demo.zip" ? File.ReadAllBytes(package)
                    : Encoding.UTF8.GetBytes(SerializeHelper<AppDefinition>.SerializeToXml(appDefinition));
                TestServer.Reply(context, 200, body);
            }))
            {
                // The Demo folder does not exist yet; Install has to create it.
                string installPath = Path.Combine(ZipHelperTests.NewFolder(), "Demo");
                InstallManager manager = NewManager(server.Url + "demo.xml", installPath);
                List<string> events = Record(manager);
                Assert.True(manager.Check());
                Assert.True(manager.Install());
                Assert.Equal(new string[] { "BeginGetAppDefinition", "GetAppDefinitionResult True", "VersionCheck True [] 1.2",
                    "StartDownloadInstallPkg", "DownloadInstallPkgResult True", "StartInstall", "InstallFinished" }, events);
                Assert.Equal("demo", File.ReadAllText(Path.Combine(installPath, "demo.txt")));
                Assert.Equal("1.2", AppDefinition.GetInstance(Path.Combine(installPath, "AppDefinition.xml")).Version);

                manager = NewManager(server.Url + "demo.xml", installPath);
                events = Record(manager);
                Assert.False(manager.Check());
                // A fresh manager reads the saved 1.2 against the remote 1.2, CompareVersion gives
                // 0, so the result is False; events[2] is the VersionCheck entry.
                Assert.Equal("VersionCheck False [1.2] 1.2", events[2]);
            }
        }

        [Fact]
        public void StepsThatFailRaiseErrorAndStop()
        {
            // FreePort stops its probe listener, so nothing is listening on this port when the
            // manager connects.
            string unreachable = "http://127.0.0.1:" + TestServer.FreePort() + "/demo.xml";
            InstallManager manager = NewManager(unreachable, ZipHelperTests.NewFolder());
            List<string> events = Record(manager);
            Assert.False(manager.Check());
            Assert.Equal(new string[] { "BeginGetAppDefinition", "GetAppDefinitionResult False", "Error" }, events);

            using (TestServer server = new TestServer(delegate (System.Net.HttpListenerContext context)
            {
                // The download succeeds, but the body does not deserialize, so the third event is
                // Error.
                TestServer.Reply(context, 200, Encoding.UTF8.GetBytes("not a definition"));
            }))
            {
                manager = NewManager(server.Url + "demo.xml", ZipHelperTests.NewFolder());
                events = Record(manager);
                Assert.False(manager.Check());
                Assert.Equal("Error", events[2]);
            }

            string installPath = Path.Combine(ZipHelperTests.NewFolder(), "Demo");
            manager = NewManager(unreachable, installPath);
            // Assigning AppDefinition directly lets Install run without a prior Check.
            manager.AppDefinition = new AppDefinition();
            manager.AppDefinition.PackageDownloadUrl = unreachable;
            events = Record(manager);
            Assert.False(manager.Install());
            Assert.Equal(new string[] { "StartDownloadInstallPkg", "DownloadInstallPkgResult False", "Error" }, events);
            // The download fails before StartInstall, so the install folder is never created.
            Assert.False(Directory.Exists(installPath));
        }
    }
}
