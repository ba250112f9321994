/*
 * Runs an update in two calls. Check downloads and deserializes the remote application definition
 * and compares its version with the copy saved in the install folder. Install downloads the
 * package to a temporary file, ends running copies of the main process, unzips into the install
 * folder and saves the definition there as AppDefinition.xml, which the next Check reads as the
 * installed version. Install needs AppDefinition, which Check sets or a caller assigns. Each step
 * raises its event synchronously on the caller's thread, and each event is null-checked, so any of
 * them can be left unsubscribed; failures go through Error with a false return.
 */
using System;
using System.Diagnostics;
using System.IO;
using Cobweb.GeneralInstaller.Assistant;

namespace Cobweb.GeneralInstaller
{
    /// <summary>
    /// 安装流程：获取AppDefinition、版本检测、下载、安装。各步骤以事件通知，调用方在非UI线程运行。
    /// </summary>
    public class InstallManager
    {
        /// <summary>
        /// 安装文件夹中保存已安装版本的文件名
        /// </summary>
        public const string AppDefinitionFileName = "AppDefinition.xml";

        public event DelBeginGetAppDefinition BeginGetAppDefinition;
        public event DelGetAppDefinitionResult GetAppDefinitionResult;
        public event DelVersionCheck VersionCheck;
        public event DelStartDownloadInstallPkg StartDownloadInstallPkg;
        public event DelDownloadInstallPkgResult DownloadInstallPkgResult;
        public event DelStartInstall StartInstall;
        public event DelInstallFinished InstallFinished;
        public event DelError Error;

        public InstallDefinition InstallDefinition { set; get; }

        /// <summary>
        /// Set by Check; Install and KillMainProcesses dereference it, so calling Install before it
        /// is set throws NullReferenceException.
        /// </summary>
        public AppDefinition AppDefinition { set; get; }

        /// <summary>
        /// May be changed between Check and Install, as the window does, so the package goes
        /// wherever the path points when Install runs.
        /// </summary>
        public string InstallPath { set; get; }

        public InstallManager(InstallDefinition installDefinition, string installPath)
        {
            this.InstallDefinition = installDefinition;
            this.InstallPath = installPath;
        }

        /// <summary>
        /// 获取AppDefinition并检测版本，有新版本返回true
        /// </summary>
        public bool Check()
        {
            string url = InstallDefinition.ApplicationDefinitionUrl;
            if (BeginGetAppDefinition != null)
                BeginGetAppDefinition(url);
            // The tests expect an unreachable address or a non-definition body to end with a null
            // AppDefinition below.
            string xml = new HttpHelper(null).Get(url);
            AppDefinition = SerializeHelper<AppDefinition>.DeserializeWithXML(xml);
            // Raised before the null check, so listeners get a false result first and then the
            // Error event.
            if (GetAppDefinitionResult != null)
                GetAppDefinitionResult(AppDefinition != null, AppDefinition);
            if (AppDefinition == null)
            {
                OnError("Can not read the application definition from " + url);
                return false;
            }

            // A missing or unreadable saved copy gives null, which counts as a new version, as on
            // a first install.
            AppDefinition installed = AppDefinition.GetInstance(Path.Combine(InstallPath, AppDefinitionFileName));
            // Example: remote "1.10.0" against installed "1.9.5" compares part by part, 10 > 9,
            // giving 1, so an update is offered; equal versions give 0 and none is offered.
            bool hasNewVersion = installed == null || AppDefinition.CompareVersion(installed.Version) > 0;
            if (VersionCheck != null)
                VersionCheck(hasNewVersion, installed == null ? "" : installed.Version, AppDefinition.Version);
            return hasNewVersion;
        }

        /// <summary>
        /// 下载并安装，成功返回true
        /// </summary>
        public bool Install()
        {
            string url = AppDefinition.PackageDownloadUrl;
            if (StartDownloadInstallPkg != null)
                StartDownloadInstallPkg(url);
            // GetTempFileName creates an empty file; every path after the download deletes it.
            string pkgFile = Path.GetTempFileName();
            bool isDone = new HttpHelper(null).Download(url, pkgFile);
            if (DownloadInstallPkgResult != null)
                DownloadInstallPkgResult(isDone);
            if (!isDone)
            {
                File.Delete(pkgFile);
                OnError("Can not download the package from " + url);
                return false;
            }

            if (StartInstall != null)
                StartInstall();
            try
            {
                // Running copies are ended before unzipping because they could hold files the
                // package must overwrite.
                KillMainProcesses();
                Directory.CreateDirectory(InstallPath);
                isDone = ZipHelper.UnZipFile(pkgFile, InstallPath);
            }
            catch (Exception ex)
            {
                // Errors from ending processes, creating the folder or unzipping end up here; the
                // finally block still removes the temporary file.
                OnError("Can not install into " + InstallPath + ": " + ex.Message);
                return false;
            }
            finally
            {
                File.Delete(pkgFile);
            }
            // A failed unzip without an exception is reported separately from the exception case
            // above.
            if (!isDone)
            {
                OnError("Can not unzip the package into " + InstallPath);
                return false;
            }
            // Saved only after a successful unzip, so a failed install keeps the old version
            // record and the next Check offers the update again.
            AppDefinition.SaveToFile(Path.Combine(InstallPath, AppDefinitionFileName));
            if (InstallFinished != null)
                InstallFinished();
            return true;
        }

        private void KillMainProcesses()
        {
            if (string.IsNullOrEmpty(AppDefinition.MainProcessName))
                return;
            // The installer's own process is skipped in case it runs under the same name.
            int currentId = Process.GetCurrentProcess().Id;
            foreach (Process process in Process.GetProcessesByName(AppDefinition.MainProcessName))
            {
                if (process.Id != currentId)
                {
                    process.Kill();
                    // Waiting for exit lets the process finish closing before unzipping starts.
                    process.WaitForExit();
                }
            }
        }

        private void OnError(string message)
        {
            if (Error != null)
                Error(message);
        }
    }
}
