namespace Cobweb.GeneralInstaller
{
    partial class FrmEditor
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpInstall = new System.Windows.Forms.GroupBox();
            this.lblInstallName = new System.Windows.Forms.Label();
            this.txtInstallName = new System.Windows.Forms.TextBox();
            this.lblApplicationDefinitionUrl = new System.Windows.Forms.Label();
            this.txtApplicationDefinitionUrl = new System.Windows.Forms.TextBox();
            this.btnOpenInstall = new System.Windows.Forms.Button();
            this.btnSaveInstall = new System.Windows.Forms.Button();
            this.grpDefinition = new System.Windows.Forms.GroupBox();
            this.lblApplicationName = new System.Windows.Forms.Label();
            this.txtApplicationName = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblMainProcessName = new System.Windows.Forms.Label();
            this.txtMainProcessName = new System.Windows.Forms.TextBox();
            this.lblApplicationExecuteFileName = new System.Windows.Forms.Label();
            this.txtApplicationExecuteFileName = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.lblPackageDownloadUrl = new System.Windows.Forms.Label();
            this.txtPackageDownloadUrl = new System.Windows.Forms.TextBox();
            this.chkStrongUpdate = new System.Windows.Forms.CheckBox();
            this.btnOpenDefinition = new System.Windows.Forms.Button();
            this.btnSaveDefinition = new System.Windows.Forms.Button();
            this.grpPackage = new System.Windows.Forms.GroupBox();
            this.lblPackageFolder = new System.Windows.Forms.Label();
            this.txtPackageFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.btnPack = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grpInstall.SuspendLayout();
            this.grpDefinition.SuspendLayout();
            this.grpPackage.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInstall
            // 
            this.grpInstall.Controls.Add(this.btnSaveInstall);
            this.grpInstall.Controls.Add(this.btnOpenInstall);
            this.grpInstall.Controls.Add(this.txtApplicationDefinitionUrl);
            this.grpInstall.Controls.Add(this.lblApplicationDefinitionUrl);
            this.grpInstall.Controls.Add(this.txtInstallName);
            this.grpInstall.Controls.Add(this.lblInstallName);
            this.grpInstall.Location = new System.Drawing.Point(12, 12);
            this.grpInstall.Name = "grpInstall";
            this.grpInstall.Size = new System.Drawing.Size(460, 110);
            this.grpInstall.TabIndex = 0;
            this.grpInstall.TabStop = false;
            this.grpInstall.Text = "Install file (.cbins)";
            // 
            // lblInstallName
            // 
            this.lblInstallName.AutoSize = true;
            this.lblInstallName.Location = new System.Drawing.Point(10, 25);
            this.lblInstallName.Name = "lblInstallName";
            this.lblInstallName.Size = new System.Drawing.Size(83, 13);
            this.lblInstallName.TabIndex = 0;
            this.lblInstallName.Text = "Install name:";
            // 
            // txtInstallName
            // 
            this.txtInstallName.Location = new System.Drawing.Point(150, 22);
            this.txtInstallName.Name = "txtInstallName";
            this.txtInstallName.Size = new System.Drawing.Size(296, 20);
            this.txtInstallName.TabIndex = 1;
            // 
            // lblApplicationDefinitionUrl
            // 
            this.lblApplicationDefinitionUrl.AutoSize = true;
            this.lblApplicationDefinitionUrl.Location = new System.Drawing.Point(10, 51);
            this.lblApplicationDefinitionUrl.Name = "lblApplicationDefinitionUrl";
            this.lblApplicationDefinitionUrl.Size = new System.Drawing.Size(95, 13);
            this.lblApplicationDefinitionUrl.TabIndex = 2;
            this.lblApplicationDefinitionUrl.Text = "Definition URL:";
            // 
            // txtApplicationDefinitionUrl
            // 
            this.txtApplicationDefinitionUrl.Location = new System.Drawing.Point(150, 48);
            this.txtApplicationDefinitionUrl.Name = "txtApplicationDefinitionUrl";
            this.txtApplicationDefinitionUrl.Size = new System.Drawing.Size(296, 20);
            this.txtApplicationDefinitionUrl.TabIndex = 3;
            // 
            // btnOpenInstall
            // 
            this.btnOpenInstall.Location = new System.Drawing.Point(290, 76);
            this.btnOpenInstall.Name = "btnOpenInstall";
            this.btnOpenInstall.Size = new System.Drawing.Size(75, 23);
            this.btnOpenInstall.TabIndex = 4;
            this.btnOpenInstall.Text = "Open...";
            this.btnOpenInstall.UseVisualStyleBackColor = true;
            this.btnOpenInstall.Click += new System.EventHandler(this.btnOpenInstall_Click);
            // 
            // btnSaveInstall
            // 
            this.btnSaveInstall.Location = new System.Drawing.Point(371, 76);
            this.btnSaveInstall.Name = "btnSaveInstall";
            this.btnSaveInstall.Size = new System.Drawing.Size(75, 23);
            this.btnSaveInstall.TabIndex = 5;
            this.btnSaveInstall.Text = "Save...";
            this.btnSaveInstall.UseVisualStyleBackColor = true;
            this.btnSaveInstall.Click += new System.EventHandler(this.btnSaveInstall_Click);
            // 
            // grpDefinition
            // 
            this.grpDefinition.Controls.Add(this.btnSaveDefinition);
            this.grpDefinition.Controls.Add(this.btnOpenDefinition);
            this.grpDefinition.Controls.Add(this.chkStrongUpdate);
            this.grpDefinition.Controls.Add(this.txtPackageDownloadUrl);
            this.grpDefinition.Controls.Add(this.lblPackageDownloadUrl);
            this.grpDefinition.Controls.Add(this.txtVersion);
            this.grpDefinition.Controls.Add(this.lblVersion);
            this.grpDefinition.Controls.Add(this.txtApplicationExecuteFileName);
            this.grpDefinition.Controls.Add(this.lblApplicationExecuteFileName);
            this.grpDefinition.Controls.Add(this.txtMainProcessName);
            this.grpDefinition.Controls.Add(this.lblMainProcessName);
            this.grpDefinition.Controls.Add(this.txtDescription);
            this.grpDefinition.Controls.Add(this.lblDescription);
            this.grpDefinition.Controls.Add(this.txtApplicationName);
            this.grpDefinition.Controls.Add(this.lblApplicationName);
            this.grpDefinition.Location = new System.Drawing.Point(12, 128);
            this.grpDefinition.Name = "grpDefinition";
            this.grpDefinition.Size = new System.Drawing.Size(460, 285);
            this.grpDefinition.TabIndex = 1;
            this.grpDefinition.TabStop = false;
            this.grpDefinition.Text = "Application definition (.xml)";
            // 
            // lblApplicationName
            // 
            this.lblApplicationName.AutoSize = true;
            this.lblApplicationName.Location = new System.Drawing.Point(10, 25);
            this.lblApplicationName.Name = "lblApplicationName";
            this.lblApplicationName.Size = new System.Drawing.Size(107, 13);
            this.lblApplicationName.TabIndex = 0;
            this.lblApplicationName.Text = "Application name:";
            // 
            // txtApplicationName
            // 
            this.txtApplicationName.Location = new System.Drawing.Point(150, 22);
            this.txtApplicationName.Name = "txtApplicationName";
            this.txtApplicationName.Size = new System.Drawing.Size(296, 20);
            this.txtApplicationName.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(10, 51);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(77, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(150, 48);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(296, 60);
            this.txtDescription.TabIndex = 3;
            // 
            // lblMainProcessName
            // 
            this.lblMainProcessName.AutoSize = true;
            this.lblMainProcessName.Location = new System.Drawing.Point(10, 117);
            this.lblMainProcessName.Name = "lblMainProcessName";
            this.lblMainProcessName.Size = new System.Drawing.Size(113, 13);
            this.lblMainProcessName.TabIndex = 4;
            this.lblMainProcessName.Text = "Main process name:";
            // 
            // txtMainProcessName
            // 
            this.txtMainProcessName.Location = new System.Drawing.Point(150, 114);
            this.txtMainProcessName.Name = "txtMainProcessName";
            this.txtMainProcessName.Size = new System.Drawing.Size(296, 20);
            this.txtMainProcessName.TabIndex = 5;
            // 
            // lblApplicationExecuteFileName
            // 
            this.lblApplicationExecuteFileName.AutoSize = true;
            this.lblApplicationExecuteFileName.Location = new System.Drawing.Point(10, 143);
            this.lblApplicationExecuteFileName.Name = "lblApplicationExecuteFileName";
            this.lblApplicationExecuteFileName.Size = new System.Drawing.Size(113, 13);
            this.lblApplicationExecuteFileName.TabIndex = 6;
            this.lblApplicationExecuteFileName.Text = "Execute file name:";
            // 
            // txtApplicationExecuteFileName
            // 
            this.txtApplicationExecuteFileName.Location = new System.Drawing.Point(150, 140);
            this.txtApplicationExecuteFileName.Name = "txtApplicationExecuteFileName";
            this.txtApplicationExecuteFileName.Size = new System.Drawing.Size(296, 20);
            this.txtApplicationExecuteFileName.TabIndex = 7;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(10, 169);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(53, 13);
            this.lblVersion.TabIndex = 8;
            this.lblVersion.Text = "Version:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(150, 166);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(296, 20);
            this.txtVersion.TabIndex = 9;
            // 
            // lblPackageDownloadUrl
            // 
            this.lblPackageDownloadUrl.AutoSize = true;
            this.lblPackageDownloadUrl.Location = new System.Drawing.Point(10, 195);
            this.lblPackageDownloadUrl.Name = "lblPackageDownloadUrl";
            this.lblPackageDownloadUrl.Size = new System.Drawing.Size(131, 13);
            this.lblPackageDownloadUrl.TabIndex = 10;
            this.lblPackageDownloadUrl.Text = "Package download URL:";
            // 
            // txtPackageDownloadUrl
            // 
            this.txtPackageDownloadUrl.Location = new System.Drawing.Point(150, 192);
            this.txtPackageDownloadUrl.Name = "txtPackageDownloadUrl";
            this.txtPackageDownloadUrl.Size = new System.Drawing.Size(296, 20);
            this.txtPackageDownloadUrl.TabIndex = 11;
            // 
            // chkStrongUpdate
            // 
            this.chkStrongUpdate.AutoSize = true;
            this.chkStrongUpdate.Location = new System.Drawing.Point(150, 218);
            this.chkStrongUpdate.Name = "chkStrongUpdate";
            this.chkStrongUpdate.Size = new System.Drawing.Size(100, 17);
            this.chkStrongUpdate.TabIndex = 12;
            this.chkStrongUpdate.Text = "Strong update";
            this.chkStrongUpdate.UseVisualStyleBackColor = true;
            // 
            // btnOpenDefinition
            // 
            this.btnOpenDefinition.Location = new System.Drawing.Point(290, 250);
            this.btnOpenDefinition.Name = "btnOpenDefinition";
            this.btnOpenDefinition.Size = new System.Drawing.Size(75, 23);
            this.btnOpenDefinition.TabIndex = 13;
            this.btnOpenDefinition.Text = "Open...";
            this.btnOpenDefinition.UseVisualStyleBackColor = true;
            this.btnOpenDefinition.Click += new System.EventHandler(this.btnOpenDefinition_Click);
            // 
            // btnSaveDefinition
            // 
            this.btnSaveDefinition.Location = new System.Drawing.Point(371, 250);
            this.btnSaveDefinition.Name = "btnSaveDefinition";
            this.btnSaveDefinition.Size = new System.Drawing.Size(75, 23);
            this.btnSaveDefinition.TabIndex = 14;
            this.btnSaveDefinition.Text = "Save...";
            this.btnSaveDefinition.UseVisualStyleBackColor = true;
            this.btnSaveDefinition.Click += new System.EventHandler(this.btnSaveDefinition_Click);
            // 
            // grpPackage
            // 
            this.grpPackage.Controls.Add(this.btnPack);
            this.grpPackage.Controls.Add(this.btnBrowseFolder);
            this.grpPackage.Controls.Add(this.txtPackageFolder);
            this.grpPackage.Controls.Add(this.lblPackageFolder);
            this.grpPackage.Location = new System.Drawing.Point(12, 419);
            this.grpPackage.Name = "grpPackage";
            this.grpPackage.Size = new System.Drawing.Size(460, 85);
            this.grpPackage.TabIndex = 2;
            this.grpPackage.TabStop = false;
            this.grpPackage.Text = "Package (.zip)";
            // 
            // lblPackageFolder
            // 
            this.lblPackageFolder.AutoSize = true;
            this.lblPackageFolder.Location = new System.Drawing.Point(10, 25);
            this.lblPackageFolder.Name = "lblPackageFolder";
            this.lblPackageFolder.Size = new System.Drawing.Size(119, 13);
            this.lblPackageFolder.TabIndex = 0;
            this.lblPackageFolder.Text = "Application folder:";
            // 
            // txtPackageFolder
            // 
            this.txtPackageFolder.Location = new System.Drawing.Point(150, 22);
            this.txtPackageFolder.Name = "txtPackageFolder";
            this.txtPackageFolder.Size = new System.Drawing.Size(260, 20);
            this.txtPackageFolder.TabIndex = 1;
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Location = new System.Drawing.Point(416, 20);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseFolder.TabIndex = 2;
            this.btnBrowseFolder.Text = "...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // btnPack
            // 
            this.btnPack.Location = new System.Drawing.Point(371, 50);
            this.btnPack.Name = "btnPack";
            this.btnPack.Size = new System.Drawing.Size(75, 23);
            this.btnPack.TabIndex = 3;
            this.btnPack.Text = "Pack...";
            this.btnPack.UseVisualStyleBackColor = true;
            this.btnPack.Click += new System.EventHandler(this.btnPack_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 510);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(460, 20);
            this.lblStatus.TabIndex = 3;
            // 
            // FrmEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 540);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.grpPackage);
            this.Controls.Add(this.grpDefinition);
            this.Controls.Add(this.grpInstall);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CobwebInstaller Editor";
            this.grpInstall.ResumeLayout(false);
            this.grpInstall.PerformLayout();
            this.grpDefinition.ResumeLayout(false);
            this.grpDefinition.PerformLayout();
            this.grpPackage.ResumeLayout(false);
            this.grpPackage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpInstall;
        private System.Windows.Forms.Label lblInstallName;
        private System.Windows.Forms.TextBox txtInstallName;
        private System.Windows.Forms.Label lblApplicationDefinitionUrl;
        private System.Windows.Forms.TextBox txtApplicationDefinitionUrl;
        private System.Windows.Forms.Button btnOpenInstall;
        private System.Windows.Forms.Button btnSaveInstall;
        private System.Windows.Forms.GroupBox grpDefinition;
        private System.Windows.Forms.Label lblApplicationName;
        private System.Windows.Forms.TextBox txtApplicationName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblMainProcessName;
        private System.Windows.Forms.TextBox txtMainProcessName;
        private System.Windows.Forms.Label lblApplicationExecuteFileName;
        private System.Windows.Forms.TextBox txtApplicationExecuteFileName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label lblPackageDownloadUrl;
        private System.Windows.Forms.TextBox txtPackageDownloadUrl;
        private System.Windows.Forms.CheckBox chkStrongUpdate;
        private System.Windows.Forms.Button btnOpenDefinition;
        private System.Windows.Forms.Button btnSaveDefinition;
        private System.Windows.Forms.GroupBox grpPackage;
        private System.Windows.Forms.Label lblPackageFolder;
        private System.Windows.Forms.TextBox txtPackageFolder;
        private System.Windows.Forms.Button btnBrowseFolder;
        private System.Windows.Forms.Button btnPack;
        private System.Windows.Forms.Label lblStatus;
    }
}
