namespace Cobweb.GeneralInstaller
{
    partial class FrmInstall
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
            this.lblApplicationNameCaption = new System.Windows.Forms.Label();
            this.lblApplicationName = new System.Windows.Forms.Label();
            this.lblDescriptionCaption = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblOldVersionCaption = new System.Windows.Forms.Label();
            this.lblOldVersion = new System.Windows.Forms.Label();
            this.lblNewVersionCaption = new System.Windows.Forms.Label();
            this.lblNewVersion = new System.Windows.Forms.Label();
            this.lblInstallPathCaption = new System.Windows.Forms.Label();
            this.txtInstallPath = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnInstall = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblApplicationNameCaption
            // 
            this.lblApplicationNameCaption.AutoSize = true;
            this.lblApplicationNameCaption.Location = new System.Drawing.Point(12, 15);
            this.lblApplicationNameCaption.Name = "lblApplicationNameCaption";
            this.lblApplicationNameCaption.Size = new System.Drawing.Size(65, 13);
            this.lblApplicationNameCaption.TabIndex = 0;
            this.lblApplicationNameCaption.Text = "Application:";
            // 
            // lblApplicationName
            // 
            this.lblApplicationName.AutoSize = true;
            this.lblApplicationName.Location = new System.Drawing.Point(120, 15);
            this.lblApplicationName.Name = "lblApplicationName";
            this.lblApplicationName.Size = new System.Drawing.Size(0, 13);
            this.lblApplicationName.TabIndex = 1;
            // 
            // lblDescriptionCaption
            // 
            this.lblDescriptionCaption.AutoSize = true;
            this.lblDescriptionCaption.Location = new System.Drawing.Point(12, 40);
            this.lblDescriptionCaption.Name = "lblDescriptionCaption";
            this.lblDescriptionCaption.Size = new System.Drawing.Size(63, 13);
            this.lblDescriptionCaption.TabIndex = 2;
            this.lblDescriptionCaption.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(120, 37);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(340, 60);
            this.txtDescription.TabIndex = 3;
            // 
            // lblOldVersionCaption
            // 
            this.lblOldVersionCaption.AutoSize = true;
            this.lblOldVersionCaption.Location = new System.Drawing.Point(12, 110);
            this.lblOldVersionCaption.Name = "lblOldVersionCaption";
            this.lblOldVersionCaption.Size = new System.Drawing.Size(91, 13);
            this.lblOldVersionCaption.TabIndex = 4;
            this.lblOldVersionCaption.Text = "Installed version:";
            // 
            // lblOldVersion
            // 
            this.lblOldVersion.AutoSize = true;
            this.lblOldVersion.Location = new System.Drawing.Point(120, 110);
            this.lblOldVersion.Name = "lblOldVersion";
            this.lblOldVersion.Size = new System.Drawing.Size(0, 13);
            this.lblOldVersion.TabIndex = 5;
            // 
            // lblNewVersionCaption
            // 
            this.lblNewVersionCaption.AutoSize = true;
            this.lblNewVersionCaption.Location = new System.Drawing.Point(12, 135);
            this.lblNewVersionCaption.Name = "lblNewVersionCaption";
            this.lblNewVersionCaption.Size = new System.Drawing.Size(70, 13);
            this.lblNewVersionCaption.TabIndex = 6;
            this.lblNewVersionCaption.Text = "New version:";
            // 
            // lblNewVersion
            // 
            this.lblNewVersion.AutoSize = true;
            this.lblNewVersion.Location = new System.Drawing.Point(120, 135);
            this.lblNewVersion.Name = "lblNewVersion";
            this.lblNewVersion.Size = new System.Drawing.Size(0, 13);
            this.lblNewVersion.TabIndex = 7;
            // 
            // lblInstallPathCaption
            // 
            this.lblInstallPathCaption.AutoSize = true;
            this.lblInstallPathCaption.Location = new System.Drawing.Point(12, 163);
            this.lblInstallPathCaption.Name = "lblInstallPathCaption";
            this.lblInstallPathCaption.Size = new System.Drawing.Size(72, 13);
            this.lblInstallPathCaption.TabIndex = 8;
            this.lblInstallPathCaption.Text = "Install folder:";
            // 
            // txtInstallPath
            // 
            this.txtInstallPath.Location = new System.Drawing.Point(120, 160);
            this.txtInstallPath.Name = "txtInstallPath";
            this.txtInstallPath.Size = new System.Drawing.Size(340, 20);
            this.txtInstallPath.TabIndex = 9;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 195);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(448, 20);
            this.lblStatus.TabIndex = 10;
            // 
            // btnInstall
            // 
            this.btnInstall.Enabled = false;
            this.btnInstall.Location = new System.Drawing.Point(304, 225);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(75, 23);
            this.btnInstall.TabIndex = 11;
            this.btnInstall.Text = "Install";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(385, 225);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 260);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtInstallPath);
            this.Controls.Add(this.lblInstallPathCaption);
            this.Controls.Add(this.lblNewVersion);
            this.Controls.Add(this.lblNewVersionCaption);
            this.Controls.Add(this.lblOldVersion);
            this.Controls.Add(this.lblOldVersionCaption);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescriptionCaption);
            this.Controls.Add(this.lblApplicationName);
            this.Controls.Add(this.lblApplicationNameCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmInstall";
            this.Shown += new System.EventHandler(this.FrmInstall_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblApplicationNameCaption;
        private System.Windows.Forms.Label lblApplicationName;
        private System.Windows.Forms.Label lblDescriptionCaption;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblOldVersionCaption;
        private System.Windows.Forms.Label lblOldVersion;
        private System.Windows.Forms.Label lblNewVersionCaption;
        private System.Windows.Forms.Label lblNewVersion;
        private System.Windows.Forms.Label lblInstallPathCaption;
        private System.Windows.Forms.TextBox txtInstallPath;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.Button btnClose;
    }
}
