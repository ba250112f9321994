/*
 * Shows the install and update window: the constructor reads the install definition and proposes
 * an install folder, and the Shown handler creates an InstallManager, subscribes to all of its
 * events and runs Check on a worker thread. Every manager event arrives on that worker thread, so
 * handlers change controls only through ShowOnUi, which marshals to the UI thread with Invoke. The
 * version result leads to one of three outcomes: report up to date, start installing at once when
 * StrongUpdate is set, or enable the install button. After a successful install the window starts
 * the installed program and closes; failures are shown both in the status label and in a message
 * box.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Cobweb.CommonUtility.UI;

namespace Cobweb.GeneralInstaller
{
    /// <summary>
    /// 安装与更新窗口
    /// </summary>
    public partial class FrmInstall : Form
    {
        private string _installFile;
        /// <summary>
        /// Null when the install file could not be read; FrmInstall_Shown checks for this before
        /// anything else uses it.
        /// </summary>
        private InstallDefinition _installDefinition;
        /// <summary>
        /// Stays null until FrmInstall_Shown runs; BeginInstall and the event handlers dereference
        /// it without a check.
        /// </summary>
        private InstallManager _manager;

        /// <summary>
        /// 安装与更新窗口
        /// </summary>
        /// <param name="installFile">安装文件(.cbins)路径</param>
        /// <param name="startPath">已安装程序的文件夹，用户打开安装文件时为空</param>
        public FrmInstall(string installFile, string startPath)
        {
            InitializeComponent();
            _installFile = installFile;
            // An unreadable file only leaves the field null here, because the error is reported
            // once the window is shown.
            _installDefinition = InstallDefinition.GetInstance(installFile);
            if (_installDefinition != null)
            {
                this.Text = _installDefinition.InstallName;
                // With no start folder the default is a subfolder of the program folder named
                // after the install, e.g. base folder C:\Tools\ and InstallName "Demo" give
                // C:\Tools\Demo.
                txtInstallPath.Text = string.IsNullOrEmpty(startPath) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _installDefinition.InstallName) : startPath;
            }
        }

        private void FrmInstall_Shown(object sender, EventArgs e)
        {
            if (_installDefinition == null)
            {
                WinMessageBox.ShowErrorMessageBox("Can not read the install file " + _installFile);
                Close();
                return;
            }
            // Check looks for the installed version in this path, so editing the box later does
            // not rerun the version check.
            _manager = new InstallManager(_installDefinition, txtInstallPath.Text);
            _manager.BeginGetAppDefinition += new DelBeginGetAppDefinition(manager_BeginGetAppDefinition);
            _manager.GetAppDefinitionResult += new DelGetAppDefinitionResult(manager_GetAppDefinitionResult);
            _manager.VersionCheck += new DelVersionCheck(manager_VersionCheck);
            _manager.StartDownloadInstallPkg += new DelStartDownloadInstallPkg(manager_StartDownloadInstallPkg);
            _manager.DownloadInstallPkgResult += new DelDownloadInstallPkgResult(manager_DownloadInstallPkgResult);
            _manager.StartInstall += new DelStartInstall(manager_StartInstall);
            _manager.InstallFinished += new DelInstallFinished(manager_InstallFinished);
            _manager.Error += new DelError(manager_Error);
            // Check downloads over HTTP and blocks, so it runs off the UI thread and its events
            // must be marshalled back.
            RunInBackground(delegate { _manager.Check(); });
        }

        private void btnInstall_Click(object sender, EventArgs e)
        {
            BeginInstall();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BeginInstall()
        {
            // Disabling the button and locking the path stop a second Install from starting and
            // stop the folder changing while one runs.
            btnInstall.Enabled = false;
            txtInstallPath.ReadOnly = true;
            // The text box is read here on the UI thread, before the worker thread starts.
            _manager.InstallPath = txtInstallPath.Text;
            RunInBackground(delegate { _manager.Install(); });
        }

        private void manager_BeginGetAppDefinition(string url)
        {
            ShowStatus("Reading the application definition from " + url + " ...");
        }

        private void manager_GetAppDefinitionResult(bool isDone, AppDefinition pkgInfo)
        {
            // A failed read is also reported through the Error event, so this handler leaves it to
            // manager_Error.
            if (!isDone)
                return;
            ShowOnUi(delegate
            {
                lblApplicationName.Text = pkgInfo.ApplicationName;
                // Splitting on both CRLF and LF shows "one\ntwo" as two lines; a null description
                // becomes one empty line.
                txtDescription.Lines = (pkgInfo.Description ?? "").Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            });
        }

        private void manager_VersionCheck(bool hasNewVersion, string oldVersion, string newVersion)
        {
            ShowOnUi(delegate
            {
                lblOldVersion.Text = oldVersion;
                lblNewVersion.Text = newVersion;
                if (!hasNewVersion)
                {
                    lblStatus.Text = "The installed version is up to date.";
                }
                else if (_manager.AppDefinition.StrongUpdate)
                {
                    BeginInstall();
                }
                else
                {
                    lblStatus.Text = "A new version is available.";
                    btnInstall.Enabled = true;
                }
            });
        }

        private void manager_StartDownloadInstallPkg(string url)
        {
            ShowStatus("Downloading " + url + " ...");
        }

        private void manager_DownloadInstallPkgResult(bool isDone)
        {
            // A failed download is reported through the Error event, so only success is shown
            // here.
            if (isDone)
                ShowStatus("Downloaded.");
        }

        private void manager_StartInstall()
        {
            ShowStatus("Installing into " + _manager.InstallPath + " ...");
        }

        private void manager_InstallFinished()
        {
            ShowOnUi(delegate
            {
                lblStatus.Text = "Installed.";
                try
                {
                    // The working directory is set to the install folder so the started program
                    // runs from its own folder.
                    ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(_manager.InstallPath, _manager.AppDefinition.ApplicationExecuteFileName));
                    startInfo.WorkingDirectory = _manager.InstallPath;
                    Process.Start(startInfo);
                }
                catch (Exception ex)
                {
                    WinMessageBox.ShowErrorMessageBox("Can not start " + _manager.AppDefinition.ApplicationExecuteFileName + ": " + ex.Message);
                    // Returning keeps the window open after the error box, so the user can still
                    // see the status.
                    return;
                }
                Close();
            });
        }

        private void manager_Error(string strErr)
        {
            ShowOnUi(delegate
            {
                lblStatus.Text = strErr;
                // Invoke waits for the modal box to close, so the worker thread stays blocked
                // until the user dismisses it.
                WinMessageBox.ShowErrorMessageBox(strErr);
            });
        }

        private void ShowStatus(string status)
        {
            ShowOnUi(delegate { lblStatus.Text = status; });
        }

        private void ShowOnUi(MethodInvoker method)
        {
            // Invoke is synchronous: the worker thread waits here until the UI thread has run the
            // delegate.
            if (!IsDisposed)
                Invoke(method);
        }

        private static void RunInBackground(ThreadStart start)
        {
            Thread thread = new Thread(start);
            // As a background thread, a running check or install does not keep the process alive
            // after the window closes.
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
