using System;
using System.Drawing;
using System.Windows.Forms;

namespace setup.Forms
{
    partial class Install
    {
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelLicenseKey;
        private System.Windows.Forms.TextBox textBoxLicenseKey;
        private System.Windows.Forms.Label labelUsername;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.CheckBox checkBoxDesktopShortcut;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonInstall;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelLicenseKey = new System.Windows.Forms.Label();
            this.textBoxLicenseKey = new System.Windows.Forms.TextBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.checkBoxDesktopShortcut = new System.Windows.Forms.CheckBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonInstall = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Gadugi", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(16, 16);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(448, 28);
            this.labelTitle.TabIndex = 0;
            // 
            // labelLicenseKey
            // 
            this.labelLicenseKey.Location = new System.Drawing.Point(16, 60);
            this.labelLicenseKey.Name = "labelLicenseKey";
            this.labelLicenseKey.Size = new System.Drawing.Size(448, 20);
            this.labelLicenseKey.TabIndex = 1;
            this.labelLicenseKey.Text = "License key:";
            // 
            // textBoxLicenseKey
            // 
            this.textBoxLicenseKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxLicenseKey.Location = new System.Drawing.Point(16, 82);
            this.textBoxLicenseKey.Name = "textBoxLicenseKey";
            this.textBoxLicenseKey.Size = new System.Drawing.Size(448, 25);
            this.textBoxLicenseKey.TabIndex = 2;
            // 
            // labelUsername
            // 
            this.labelUsername.Location = new System.Drawing.Point(16, 120);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(448, 20);
            this.labelUsername.TabIndex = 3;
            this.labelUsername.Text = "Account the services run as (leave empty for the local system account):";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(16, 142);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(448, 25);
            this.textBoxUsername.TabIndex = 4;
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(16, 176);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(448, 20);
            this.labelPassword.TabIndex = 5;
            this.labelPassword.Text = "Password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(16, 198);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(448, 25);
            this.textBoxPassword.TabIndex = 6;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // checkBoxDesktopShortcut
            // 
            this.checkBoxDesktopShortcut.Checked = true;
            this.checkBoxDesktopShortcut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDesktopShortcut.Location = new System.Drawing.Point(16, 234);
            this.checkBoxDesktopShortcut.Name = "checkBoxDesktopShortcut";
            this.checkBoxDesktopShortcut.Size = new System.Drawing.Size(448, 24);
            this.checkBoxDesktopShortcut.TabIndex = 7;
            this.checkBoxDesktopShortcut.Text = "Create a desktop shortcut";
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(16, 268);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(448, 40);
            this.labelStatus.TabIndex = 8;
            // 
            // buttonInstall
            // 
            this.buttonInstall.Enabled = false;
            this.buttonInstall.Location = new System.Drawing.Point(298, 318);
            this.buttonInstall.Name = "buttonInstall";
            this.buttonInstall.Size = new System.Drawing.Size(80, 26);
            this.buttonInstall.TabIndex = 9;
            this.buttonInstall.Text = "&Install";
            this.buttonInstall.Click += new System.EventHandler(this.buttonInstall_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(384, 318);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 26);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Install
            // 
            this.AcceptButton = this.buttonInstall;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelLicenseKey);
            this.Controls.Add(this.textBoxLicenseKey);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.checkBoxDesktopShortcut);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonInstall);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("Gadugi", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Install";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.Install_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
