using System;
using System.Windows.Forms;

namespace LogCollector
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label label1;
        private GroupBox groupBoxOutput;
        private Button btnSelectOutputPath;
        private TextBox txtOutputPath;
        private Label label2;
        private GroupBox groupBoxActions;
        private Button btnStartBackup;
        private GroupBox groupBoxStatus;
        private TextBox logTextBox;
        private PictureBox pictureBox1;
        private Button btnCancel;

        private ProgressBar _progressBar;
        private Label _statusLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.groupBoxOutput = new GroupBox();
            this.btnSelectOutputPath = new Button();
            this.txtOutputPath = new TextBox();
            this.label2 = new Label();
            this.groupBoxActions = new GroupBox();
            this.btnCancel = new Button();
            this.btnStartBackup = new Button();
            this.groupBoxStatus = new GroupBox();
            //// Initialize progress bar
            _statusLabel = new System.Windows.Forms.Label();
            _progressBar = new System.Windows.Forms.ProgressBar();
            this.logTextBox = new TextBox();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            this.groupBoxOutput.SuspendLayout();
            this.groupBoxActions.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(22, 31, 50);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 80);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(122, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(406, 30);
            this.label1.TabIndex = 1;
            this.label1.Text = "System Log Collector and Backup Utility";
            // 
            // groupBoxOutput
            // 
            this.groupBoxOutput.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBoxOutput.Controls.Add(this.btnSelectOutputPath);
            this.groupBoxOutput.Controls.Add(this.txtOutputPath);
            this.groupBoxOutput.Controls.Add(this.label2);
            this.groupBoxOutput.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxOutput.Location = new System.Drawing.Point(12, 86);
            this.groupBoxOutput.Name = "groupBoxOutput";
            this.groupBoxOutput.Size = new System.Drawing.Size(660, 71);
            this.groupBoxOutput.TabIndex = 1;
            this.groupBoxOutput.TabStop = false;
            this.groupBoxOutput.Text = "Output Settings";
            // 
            // btnSelectOutputPath
            // 
            this.btnSelectOutputPath.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSelectOutputPath.BackColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.btnSelectOutputPath.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnSelectOutputPath.FlatStyle = FlatStyle.Flat;
            this.btnSelectOutputPath.Location = new System.Drawing.Point(610, 32);
            this.btnSelectOutputPath.Name = "btnSelectOutputPath";
            this.btnSelectOutputPath.Size = new System.Drawing.Size(30, 23);
            this.btnSelectOutputPath.TabIndex = 2;
            this.btnSelectOutputPath.Text = "...";
            this.btnSelectOutputPath.UseVisualStyleBackColor = false;
            this.btnSelectOutputPath.Click += new System.EventHandler(this.btnSelectOutputPath_Click);
            // 
            // txtOutputPath
            // 
            this.txtOutputPath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtOutputPath.BackColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtOutputPath.BorderStyle = BorderStyle.FixedSingle;
            this.txtOutputPath.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutputPath.ForeColor = System.Drawing.Color.White;
            this.txtOutputPath.Location = new System.Drawing.Point(140, 32);
            this.txtOutputPath.Name = "txtOutputPath";
            this.txtOutputPath.Size = new System.Drawing.Size(455, 23);
            this.txtOutputPath.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(15, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Backup Output Path:";
            // 
            // groupBoxActions
            // 
            this.groupBoxActions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBoxActions.Controls.Add(this.btnCancel);
            this.groupBoxActions.Controls.Add(this.btnStartBackup);
            this.groupBoxActions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxActions.Location = new System.Drawing.Point(12, 163);
            this.groupBoxActions.Name = "groupBoxActions";
            this.groupBoxActions.Size = new System.Drawing.Size(660, 71);
            this.groupBoxActions.TabIndex = 2;
            this.groupBoxActions.TabStop = false;
            this.groupBoxActions.Text = "Actions";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(435, 21);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(145, 33);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // btnStartBackup
            // 
            this.btnStartBackup.BackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnStartBackup.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnStartBackup.FlatStyle = FlatStyle.Flat;
            this.btnStartBackup.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStartBackup.Location = new System.Drawing.Point(259, 22);
            this.btnStartBackup.Name = "btnStartBackup";
            this.btnStartBackup.Size = new System.Drawing.Size(145, 33);
            this.btnStartBackup.TabIndex = 0;
            this.btnStartBackup.Text = "Start Backup";
            this.btnStartBackup.UseVisualStyleBackColor = false;
            this.btnStartBackup.Click += new System.EventHandler(this.btnStartBackup_Click);
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBoxStatus.Controls.Add(this._statusLabel);
            this.groupBoxStatus.Controls.Add(_progressBar);
            this.groupBoxStatus.Controls.Add(this.logTextBox);
            this.groupBoxStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxStatus.Location = new System.Drawing.Point(12, 240);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(660, 289);
            this.groupBoxStatus.TabIndex = 3;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = "Status and Progress";
            // statuslabel 
            this._statusLabel.AutoSize = true;
            this._statusLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._statusLabel.Location = new System.Drawing.Point(431, 261);
            this._statusLabel.Name = "_statusLabel";
            this._statusLabel.Size = new System.Drawing.Size(0, 15);
            this._statusLabel.TabIndex = 3;
            // 
            // _progressBar
            // 
            this._progressBar.Location = new System.Drawing.Point(19, 258);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(400, 17);
            this._progressBar.TabIndex = 1;
            // 
            // logTextBox
            // 
            this.logTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.logTextBox.BackColor = System.Drawing.Color.Black;
            this.logTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.logTextBox.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logTextBox.ForeColor = System.Drawing.Color.Lime;
            this.logTextBox.Location = new System.Drawing.Point(18, 31);
            this.logTextBox.Multiline = true;
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.ReadOnly = true;
            this.logTextBox.ScrollBars = ScrollBars.Both;
            this.logTextBox.Size = new System.Drawing.Size(622, 217);
            this.logTextBox.TabIndex = 0;
            
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Log_Collector_Utility.Properties.Resources.logo1;
            this.pictureBox1.Location = new System.Drawing.Point(15, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(75, 45);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(22, 31, 50);
            this.ClientSize = new System.Drawing.Size(684, 541);
            this.Controls.Add(this.groupBoxStatus);
            this.Controls.Add(this.groupBoxActions);
            this.Controls.Add(this.groupBoxOutput);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 580);
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Log Collector & Backup Utility";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxOutput.ResumeLayout(false);
            this.groupBoxOutput.PerformLayout();
            this.groupBoxActions.ResumeLayout(false);
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
