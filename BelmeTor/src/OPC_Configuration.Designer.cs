using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    partial class OPC_Configuration
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPC_Configuration));
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelOPCServer = new System.Windows.Forms.Label();
            this.labelPCName1 = new System.Windows.Forms.Label();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.Check = new System.Windows.Forms.Button();
            this.comboBoxPCName = new System.Windows.Forms.ComboBox();
            this.comboBoxOPCServerName = new System.Windows.Forms.ComboBox();
            this.comboBoxOPCServerName2 = new System.Windows.Forms.ComboBox();
            this.comboBoxPCName2 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.labelSecondary = new System.Windows.Forms.Label();
            this.labelOPCServer2 = new System.Windows.Forms.Label();
            this.comboBoxFailOver = new System.Windows.Forms.ComboBox();
            this.labelFailover = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonReset.BackgroundImage")));
            this.buttonReset.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonReset.ForeColor = System.Drawing.Color.White;
            this.buttonReset.Location = new System.Drawing.Point(358, 276);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(70, 35);
            this.buttonReset.TabIndex = 26;
            this.buttonReset.Text = "&RESET";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(187, 276);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 35);
            this.buttonSave.TabIndex = 25;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelOPCServer
            // 
            this.labelOPCServer.AutoSize = true;
            this.labelOPCServer.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOPCServer.Location = new System.Drawing.Point(10, 151);
            this.labelOPCServer.Name = "labelOPCServer";
            this.labelOPCServer.Size = new System.Drawing.Size(108, 15);
            this.labelOPCServer.TabIndex = 23;
            this.labelOPCServer.Text = "Primary OPC Server";
            // 
            // labelPCName1
            // 
            this.labelPCName1.AutoSize = true;
            this.labelPCName1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPCName1.Location = new System.Drawing.Point(10, 65);
            this.labelPCName1.Name = "labelPCName1";
            this.labelPCName1.Size = new System.Drawing.Size(82, 15);
            this.labelPCName1.TabIndex = 19;
            this.labelPCName1.Text = "Primary Server";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProjectName.Location = new System.Drawing.Point(13, 37);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(259, 25);
            this.textBoxProjectName.TabIndex = 18;
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectName.Location = new System.Drawing.Point(10, 17);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(78, 15);
            this.labelProjectName.TabIndex = 17;
            this.labelProjectName.Text = "Project Name";
            // 
            // Check
            // 
            this.Check.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Check.BackgroundImage")));
            this.Check.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.Check.ForeColor = System.Drawing.Color.White;
            this.Check.Location = new System.Drawing.Point(143, 116);
            this.Check.Name = "Check";
            this.Check.Size = new System.Drawing.Size(129, 35);
            this.Check.TabIndex = 27;
            this.Check.Text = "&FETCH SERVERS";
            this.Check.UseVisualStyleBackColor = true;
            this.Check.Click += new System.EventHandler(this.Check_Click);
            // 
            // comboBoxPCName
            // 
            this.comboBoxPCName.FormattingEnabled = true;
            this.comboBoxPCName.Location = new System.Drawing.Point(13, 83);
            this.comboBoxPCName.Name = "comboBoxPCName";
            this.comboBoxPCName.Size = new System.Drawing.Size(259, 23);
            this.comboBoxPCName.TabIndex = 28;
            this.comboBoxPCName.SelectedIndexChanged += new System.EventHandler(this.comboBoxPCName_SelectedIndexChanged);
            // 
            // comboBoxOPCServerName
            // 
            this.comboBoxOPCServerName.FormattingEnabled = true;
            this.comboBoxOPCServerName.Location = new System.Drawing.Point(13, 169);
            this.comboBoxOPCServerName.Name = "comboBoxOPCServerName";
            this.comboBoxOPCServerName.Size = new System.Drawing.Size(259, 23);
            this.comboBoxOPCServerName.TabIndex = 29;
            // 
            // comboBoxOPCServerName2
            // 
            this.comboBoxOPCServerName2.FormattingEnabled = true;
            this.comboBoxOPCServerName2.Location = new System.Drawing.Point(308, 169);
            this.comboBoxOPCServerName2.Name = "comboBoxOPCServerName2";
            this.comboBoxOPCServerName2.Size = new System.Drawing.Size(259, 23);
            this.comboBoxOPCServerName2.TabIndex = 34;
            // 
            // comboBoxPCName2
            // 
            this.comboBoxPCName2.FormattingEnabled = true;
            this.comboBoxPCName2.Location = new System.Drawing.Point(308, 83);
            this.comboBoxPCName2.Name = "comboBoxPCName2";
            this.comboBoxPCName2.Size = new System.Drawing.Size(259, 23);
            this.comboBoxPCName2.TabIndex = 33;
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(438, 116);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(129, 35);
            this.button1.TabIndex = 32;
            this.button1.Text = "&FETCH SERVERS";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelSecondary
            // 
            this.labelSecondary.AutoSize = true;
            this.labelSecondary.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSecondary.Location = new System.Drawing.Point(305, 65);
            this.labelSecondary.Name = "labelSecondary";
            this.labelSecondary.Size = new System.Drawing.Size(97, 15);
            this.labelSecondary.TabIndex = 30;
            this.labelSecondary.Text = "Secondary Server";
            // 
            // labelOPCServer2
            // 
            this.labelOPCServer2.AutoSize = true;
            this.labelOPCServer2.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOPCServer2.Location = new System.Drawing.Point(305, 151);
            this.labelOPCServer2.Name = "labelOPCServer2";
            this.labelOPCServer2.Size = new System.Drawing.Size(123, 15);
            this.labelOPCServer2.TabIndex = 31;
            this.labelOPCServer2.Text = "Secondary OPC Server";
            // 
            // comboBoxFailOver
            // 
            this.comboBoxFailOver.FormattingEnabled = true;
            this.comboBoxFailOver.Items.AddRange(new object[] {
            "HOT",
            "COLD",
            "WORM"});
            this.comboBoxFailOver.Location = new System.Drawing.Point(13, 224);
            this.comboBoxFailOver.Name = "comboBoxFailOver";
            this.comboBoxFailOver.Size = new System.Drawing.Size(259, 23);
            this.comboBoxFailOver.TabIndex = 36;
            this.comboBoxFailOver.Text = "HOT";
            // 
            // labelFailover
            // 
            this.labelFailover.AutoSize = true;
            this.labelFailover.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFailover.Location = new System.Drawing.Point(10, 206);
            this.labelFailover.Name = "labelFailover";
            this.labelFailover.Size = new System.Drawing.Size(48, 15);
            this.labelFailover.TabIndex = 35;
            this.labelFailover.Text = "Failover";
            // 
            // OPC_Configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 321);
            this.Controls.Add(this.comboBoxFailOver);
            this.Controls.Add(this.labelFailover);
            this.Controls.Add(this.comboBoxOPCServerName2);
            this.Controls.Add(this.comboBoxPCName2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelSecondary);
            this.Controls.Add(this.labelOPCServer2);
            this.Controls.Add(this.comboBoxOPCServerName);
            this.Controls.Add(this.comboBoxPCName);
            this.Controls.Add(this.Check);
            this.Controls.Add(this.labelPCName1);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelOPCServer);
            this.Controls.Add(this.textBoxProjectName);
            this.Controls.Add(this.labelProjectName);
            this.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 360);
            this.MinimumSize = new System.Drawing.Size(600, 360);
            this.Name = "OPC_Configuration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OPC Configuration";
            this.Load += new System.EventHandler(this.OPC_Configuration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Button buttonReset;
        private Button buttonSave;
        private Label labelOPCServer;
        private Label labelPCName1;
        private TextBox textBoxProjectName;
        private Label labelProjectName;
        private Button Check;
        private ComboBox comboBoxPCName;
        private ComboBox comboBoxOPCServerName;
        private ComboBox comboBoxOPCServerName2;
        private ComboBox comboBoxPCName2;
        private Button button1;
        private Label labelSecondary;
        private Label labelOPCServer2;
        private ComboBox comboBoxFailOver;
        private Label labelFailover;
    }
}
