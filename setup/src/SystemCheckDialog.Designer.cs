using System;
using System.Drawing;
using System.Windows.Forms;

namespace setup 
{
    partial class SystemCheckDialog
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckDialog));
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.pictureBoxStatus = new System.Windows.Forms.PictureBox();
            this.labelFinalStatus = new System.Windows.Forms.Label();
            this.groupBoxEnvVars = new System.Windows.Forms.GroupBox();
            this.labelEnvVars = new System.Windows.Forms.Label();
            this.groupBoxOS = new System.Windows.Forms.GroupBox();
            this.labelOSVersion = new System.Windows.Forms.Label();
            this.groupBoxDiskSpace = new System.Windows.Forms.GroupBox();
            this.labelDiskSpace = new System.Windows.Forms.Label();
            this.groupBoxFolderAccess = new System.Windows.Forms.GroupBox();
            this.labelFolderAccess = new System.Windows.Forms.Label();
            this.groupBoxDotNet = new System.Windows.Forms.GroupBox();
            this.labelDotNet461 = new System.Windows.Forms.Label();
            this.groupBoxPorts = new System.Windows.Forms.GroupBox();
            this.labelPortStatus = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).BeginInit();
            this.groupBoxEnvVars.SuspendLayout();
            this.groupBoxOS.SuspendLayout();
            this.groupBoxDiskSpace.SuspendLayout();
            this.groupBoxFolderAccess.SuspendLayout();
            this.groupBoxDotNet.SuspendLayout();
            this.groupBoxPorts.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 550);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(481, 50);
            this.panel3.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(387, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pictureBoxStatus
            // 
            this.pictureBoxStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxStatus.Location = new System.Drawing.Point(14, 502);
            this.pictureBoxStatus.Name = "pictureBoxStatus";
            this.pictureBoxStatus.Size = new System.Drawing.Size(25, 25);
            this.pictureBoxStatus.TabIndex = 17;
            this.pictureBoxStatus.TabStop = false;
            // 
            // labelFinalStatus
            // 
            this.labelFinalStatus.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFinalStatus.Location = new System.Drawing.Point(42, 505);
            this.labelFinalStatus.Name = "labelFinalStatus";
            this.labelFinalStatus.Size = new System.Drawing.Size(425, 43);
            this.labelFinalStatus.TabIndex = 16;
            this.labelFinalStatus.Text = "label1";
            // 
            // groupBoxEnvVars
            // 
            this.groupBoxEnvVars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEnvVars.Controls.Add(this.labelEnvVars);
            this.groupBoxEnvVars.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxEnvVars.Location = new System.Drawing.Point(13, 205);
            this.groupBoxEnvVars.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxEnvVars.Name = "groupBoxEnvVars";
            this.groupBoxEnvVars.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxEnvVars.Size = new System.Drawing.Size(454, 52);
            this.groupBoxEnvVars.TabIndex = 14;
            this.groupBoxEnvVars.TabStop = false;
            this.groupBoxEnvVars.Text = "Environment Variables Check";
            // 
            // labelEnvVars
            // 
            this.labelEnvVars.AutoSize = true;
            this.labelEnvVars.Location = new System.Drawing.Point(14, 24);
            this.labelEnvVars.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelEnvVars.Name = "labelEnvVars";
            this.labelEnvVars.Size = new System.Drawing.Size(251, 21);
            this.labelEnvVars.TabIndex = 0;
            this.labelEnvVars.Text = "Checking environment variables...";
            // 
            // groupBoxOS
            // 
            this.groupBoxOS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOS.Controls.Add(this.labelOSVersion);
            this.groupBoxOS.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxOS.Location = new System.Drawing.Point(13, 390);
            this.groupBoxOS.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxOS.Name = "groupBoxOS";
            this.groupBoxOS.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxOS.Size = new System.Drawing.Size(454, 52);
            this.groupBoxOS.TabIndex = 16;
            this.groupBoxOS.TabStop = false;
            this.groupBoxOS.Text = "OS Compatibility Check";
            // 
            // labelOSVersion
            // 
            this.labelOSVersion.AutoSize = true;
            this.labelOSVersion.Location = new System.Drawing.Point(14, 24);
            this.labelOSVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOSVersion.Name = "labelOSVersion";
            this.labelOSVersion.Size = new System.Drawing.Size(112, 21);
            this.labelOSVersion.TabIndex = 0;
            this.labelOSVersion.Text = "Checking OS...";
            // 
            // groupBoxDiskSpace
            // 
            this.groupBoxDiskSpace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDiskSpace.Controls.Add(this.labelDiskSpace);
            this.groupBoxDiskSpace.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDiskSpace.Location = new System.Drawing.Point(13, 265);
            this.groupBoxDiskSpace.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxDiskSpace.Name = "groupBoxDiskSpace";
            this.groupBoxDiskSpace.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxDiskSpace.Size = new System.Drawing.Size(454, 52);
            this.groupBoxDiskSpace.TabIndex = 15;
            this.groupBoxDiskSpace.TabStop = false;
            this.groupBoxDiskSpace.Text = "Disk Space Check";
            // 
            // labelDiskSpace
            // 
            this.labelDiskSpace.AutoSize = true;
            this.labelDiskSpace.Location = new System.Drawing.Point(14, 24);
            this.labelDiskSpace.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDiskSpace.Name = "labelDiskSpace";
            this.labelDiskSpace.Size = new System.Drawing.Size(164, 21);
            this.labelDiskSpace.TabIndex = 0;
            this.labelDiskSpace.Text = "Checking disk space...";
            // 
            // groupBoxFolderAccess
            // 
            this.groupBoxFolderAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFolderAccess.Controls.Add(this.labelFolderAccess);
            this.groupBoxFolderAccess.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFolderAccess.Location = new System.Drawing.Point(13, 325);
            this.groupBoxFolderAccess.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxFolderAccess.Name = "groupBoxFolderAccess";
            this.groupBoxFolderAccess.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxFolderAccess.Size = new System.Drawing.Size(454, 55);
            this.groupBoxFolderAccess.TabIndex = 19;
            this.groupBoxFolderAccess.TabStop = false;
            this.groupBoxFolderAccess.Text = "Program Files / ProgramData Access Check";
            // 
            // labelFolderAccess
            // 
            this.labelFolderAccess.AutoSize = true;
            this.labelFolderAccess.Location = new System.Drawing.Point(14, 22);
            this.labelFolderAccess.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFolderAccess.Name = "labelFolderAccess";
            this.labelFolderAccess.Size = new System.Drawing.Size(369, 21);
            this.labelFolderAccess.TabIndex = 0;
            this.labelFolderAccess.Text = "Checking Program Files and ProgramData access...";
            // 
            // groupBoxDotNet
            // 
            this.groupBoxDotNet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDotNet.Controls.Add(this.labelDotNet461);
            this.groupBoxDotNet.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDotNet.Location = new System.Drawing.Point(13, 119);
            this.groupBoxDotNet.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxDotNet.Name = "groupBoxDotNet";
            this.groupBoxDotNet.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxDotNet.Size = new System.Drawing.Size(454, 78);
            this.groupBoxDotNet.TabIndex = 13;
            this.groupBoxDotNet.TabStop = false;
            this.groupBoxDotNet.Text = ".NET Framework Check";
            // 
            // labelDotNet461
            // 
            this.labelDotNet461.AutoSize = true;
            this.labelDotNet461.Location = new System.Drawing.Point(14, 35);
            this.labelDotNet461.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDotNet461.Name = "labelDotNet461";
            this.labelDotNet461.Size = new System.Drawing.Size(246, 21);
            this.labelDotNet461.TabIndex = 0;
            this.labelDotNet461.Text = "Checking .NET Framework 4.6.1...";
            // 
            // groupBoxPorts
            // 
            this.groupBoxPorts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPorts.Controls.Add(this.labelPortStatus);
            this.groupBoxPorts.Font = new System.Drawing.Font("Candara", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxPorts.Location = new System.Drawing.Point(13, 13);
            this.groupBoxPorts.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxPorts.Name = "groupBoxPorts";
            this.groupBoxPorts.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxPorts.Size = new System.Drawing.Size(454, 98);
            this.groupBoxPorts.TabIndex = 12;
            this.groupBoxPorts.TabStop = false;
            this.groupBoxPorts.Text = "Required Ports Check";
            // 
            // labelPortStatus
            // 
            this.labelPortStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPortStatus.Location = new System.Drawing.Point(14, 24);
            this.labelPortStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPortStatus.Name = "labelPortStatus";
            this.labelPortStatus.Size = new System.Drawing.Size(432, 66);
            this.labelPortStatus.TabIndex = 2;
            this.labelPortStatus.Text = "Checking required ports availability...";
            // 
            // SystemCheckDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(481, 600);
            this.Controls.Add(this.groupBoxFolderAccess);
            this.Controls.Add(this.groupBoxEnvVars);
            this.Controls.Add(this.pictureBoxStatus);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.labelFinalStatus);
            this.Controls.Add(this.groupBoxOS);
            this.Controls.Add(this.groupBoxPorts);
            this.Controls.Add(this.groupBoxDiskSpace);
            this.Controls.Add(this.groupBoxDotNet);
            this.Font = new System.Drawing.Font("Gadugi", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemCheckDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System Requirements Check";
            this.Load += new System.EventHandler(this.SystemCheckDialog_Load);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).EndInit();
            this.groupBoxEnvVars.ResumeLayout(false);
            this.groupBoxEnvVars.PerformLayout();
            this.groupBoxOS.ResumeLayout(false);
            this.groupBoxOS.PerformLayout();
            this.groupBoxDiskSpace.ResumeLayout(false);
            this.groupBoxDiskSpace.PerformLayout();
            this.groupBoxFolderAccess.ResumeLayout(false);
            this.groupBoxFolderAccess.PerformLayout();
            this.groupBoxDotNet.ResumeLayout(false);
            this.groupBoxDotNet.PerformLayout();
            this.groupBoxPorts.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
