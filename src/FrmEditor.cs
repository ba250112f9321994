/*
 * Backs an editor window with three separate tasks: loading and saving an install file, loading
 * and saving an application definition, and zipping a folder into a package. Each button handler
 * first asks for a path through ShowFileDialog and stops quietly if the user cancels. It then
 * copies values between the text boxes and an InstallDefinition, AppDefinition or ZipHelper call.
 * Failures show an error box and leave the status label unchanged, and only a completed step
 * writes its path to lblStatus.
 */
using System;
using System.Windows.Forms;
using Cobweb.CommonUtility.UI;

namespace Cobweb.GeneralInstaller
{
    /// <summary>
    /// 编辑安装文件(.cbins)、程序定义(.xml)和安装包(.zip)
    /// </summary>
    public partial class FrmEditor : Form
    {
        /// <summary>
        /// Each filter is a description and a wildcard pattern joined by a pipe, the format
        /// FileDialog.Filter expects; the pattern limits which files the dialog lists.
        /// </summary>
        private const string InstallFileFilter = "Install file (*.cbins)|*.cbins";
        private const string DefinitionFileFilter = "Application definition (*.xml)|*.xml";
        private const string PackageFileFilter = "Package (*.zip)|*.zip";

        public FrmEditor()
        {
            InitializeComponent();
        }

        private void btnOpenInstall_Click(object sender, EventArgs e)
        {
            // A null path means the dialog was cancelled, so no field is read or changed.
            string fileName = ShowFileDialog(new OpenFileDialog(), InstallFileFilter);
            if (fileName == null)
                return;
            // A null instance is treated as a file that could not be read as an install
            // definition, and the fields keep their previous values.
            InstallDefinition installDefinition = InstallDefinition.GetInstance(fileName);
            if (installDefinition == null)
            {
                WinMessageBox.ShowErrorMessageBox("Not an install file: " + fileName);
                return;
            }
            txtInstallName.Text = installDefinition.InstallName;
            txtApplicationDefinitionUrl.Text = installDefinition.ApplicationDefinitionUrl;
            lblStatus.Text = "Opened " + fileName;
        }

        private void btnSaveInstall_Click(object sender, EventArgs e)
        {
            // Both fields are checked before the dialog opens, so the user is never asked for a
            // path that cannot be used; whitespace-only text counts as empty.
            if (string.IsNullOrWhiteSpace(txtInstallName.Text) || string.IsNullOrWhiteSpace(txtApplicationDefinitionUrl.Text))
            {
                WinMessageBox.ShowErrorMessageBox("Install name and definition URL are required.");
                return;
            }
            string fileName = ShowFileDialog(new SaveFileDialog(), InstallFileFilter);
            if (fileName == null)
                return;
            InstallDefinition installDefinition = new InstallDefinition();
            installDefinition.InstallName = txtInstallName.Text;
            installDefinition.ApplicationDefinitionUrl = txtApplicationDefinitionUrl.Text;
            // SaveToFile reports failure only through its return value; on false the status line
            // still shows the previous message.
            if (!installDefinition.SaveToFile(fileName))
            {
                WinMessageBox.ShowErrorMessageBox("Can not save " + fileName);
                return;
            }
            lblStatus.Text = "Saved " + fileName;
        }

        private void btnOpenDefinition_Click(object sender, EventArgs e)
        {
            string fileName = ShowFileDialog(new OpenFileDialog(), DefinitionFileFilter);
            if (fileName == null)
                return;
            AppDefinition appDefinition = AppDefinition.GetInstance(fileName);
            if (appDefinition == null)
            {
                WinMessageBox.ShowErrorMessageBox("Not an application definition: " + fileName);
                return;
            }
            txtApplicationName.Text = appDefinition.ApplicationName;
            // A null description becomes one empty line. "\r\n" is listed before "\n" so that a
            // Windows line end counts as one break: "a\r\nb\nc" gives the lines a, b and c, with
            // no stray carriage return.
            txtDescription.Lines = (appDefinition.Description ?? "").Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            txtMainProcessName.Text = appDefinition.MainProcessName;
            txtApplicationExecuteFileName.Text = appDefinition.ApplicationExecuteFileName;
            txtVersion.Text = appDefinition.Version;
            txtPackageDownloadUrl.Text = appDefinition.PackageDownloadUrl;
            chkStrongUpdate.Checked = appDefinition.StrongUpdate;
            lblStatus.Text = "Opened " + fileName;
        }

        private void btnSaveDefinition_Click(object sender, EventArgs e)
        {
            // Only version and download URL are required here; the name, description, process and
            // executable fields may be saved empty.
            if (string.IsNullOrWhiteSpace(txtVersion.Text) || string.IsNullOrWhiteSpace(txtPackageDownloadUrl.Text))
            {
                WinMessageBox.ShowErrorMessageBox("Version and package download URL are required.");
                return;
            }
            string fileName = ShowFileDialog(new SaveFileDialog(), DefinitionFileFilter);
            if (fileName == null)
                return;
            AppDefinition appDefinition = new AppDefinition();
            appDefinition.ApplicationName = txtApplicationName.Text;
            appDefinition.Description = txtDescription.Text;
            appDefinition.MainProcessName = txtMainProcessName.Text;
            appDefinition.ApplicationExecuteFileName = txtApplicationExecuteFileName.Text;
            appDefinition.Version = txtVersion.Text;
            appDefinition.PackageDownloadUrl = txtPackageDownloadUrl.Text;
            appDefinition.StrongUpdate = chkStrongUpdate.Checked;
            if (!appDefinition.SaveToFile(fileName))
            {
                WinMessageBox.ShowErrorMessageBox("Can not save " + fileName);
                return;
            }
            lblStatus.Text = "Saved " + fileName;
        }

        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // If the user cancels, the folder box keeps its old text.
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtPackageFolder.Text = dialog.SelectedPath;
            }
        }

        private void btnPack_Click(object sender, EventArgs e)
        {
            string fileName = ShowFileDialog(new SaveFileDialog(), PackageFileFilter);
            if (fileName == null)
                return;
            // The folder text is passed as typed, with no check here; a false return from
            // ZipHelper is the only failure path.
            if (!ZipHelper.ZipFile(txtPackageFolder.Text, fileName))
            {
                WinMessageBox.ShowErrorMessageBox("Can not pack " + txtPackageFolder.Text + " into " + fileName);
                return;
            }
            lblStatus.Text = "Packed " + txtPackageFolder.Text + " into " + fileName;
        }

        private static string ShowFileDialog(FileDialog dialog, string filter)
        {
            // The using block disposes the dialog it was given, so each caller passes a new dialog
            // and must not reuse it afterwards.
            using (dialog)
            {
                dialog.Filter = filter;
                // Returns the chosen path on OK and null for any other result, which every caller
                // treats as a cancel.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
