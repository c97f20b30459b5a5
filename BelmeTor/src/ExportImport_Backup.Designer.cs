namespace BelmeTor
{
    partial class ExportImport_Backup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportImport_Backup));
            this.textBoxBackupDir = new System.Windows.Forms.TextBox();
            this.labelBackupDir = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.checkBoxUseWindowsAuthentication = new System.Windows.Forms.CheckBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.textBoxHostName = new System.Windows.Forms.TextBox();
            this.labelHostName = new System.Windows.Forms.Label();
            this.radioButtonOndemand = new System.Windows.Forms.RadioButton();
            this.radioButtonSchedule = new System.Windows.Forms.RadioButton();
            this.panelSchedule = new System.Windows.Forms.Panel();
            this.numericUpDownFrequncy = new System.Windows.Forms.NumericUpDown();
            this.textBoxAttemps = new System.Windows.Forms.TextBox();
            this.labelAttempts = new System.Windows.Forms.Label();
            this.comboBoxFrequecyType = new System.Windows.Forms.ComboBox();
            this.labelDataRetentionDays = new System.Windows.Forms.Label();
            this.checkBoxShowPassword = new System.Windows.Forms.CheckBox();
            this.panelSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrequncy)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxBackupDir
            // 
            this.textBoxBackupDir.Enabled = false;
            this.textBoxBackupDir.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxBackupDir.Location = new System.Drawing.Point(12, 138);
            this.textBoxBackupDir.Name = "textBoxBackupDir";
            this.textBoxBackupDir.Size = new System.Drawing.Size(222, 25);
            this.textBoxBackupDir.TabIndex = 5;
            this.textBoxBackupDir.TextChanged += new System.EventHandler(this.textBoxBackupDir_TextChanged);
            // 
            // labelBackupDir
            // 
            this.labelBackupDir.AutoSize = true;
            this.labelBackupDir.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBackupDir.Location = new System.Drawing.Point(9, 120);
            this.labelBackupDir.Name = "labelBackupDir";
            this.labelBackupDir.Size = new System.Drawing.Size(97, 15);
            this.labelBackupDir.TabIndex = 29;
            this.labelBackupDir.Text = "Backup Directory";
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Enabled = false;
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(12, 371);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 30);
            this.buttonSave.TabIndex = 40;
            this.buttonSave.Text = "SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonReset.BackgroundImage")));
            this.buttonReset.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReset.ForeColor = System.Drawing.Color.White;
            this.buttonReset.Location = new System.Drawing.Point(193, 371);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(75, 30);
            this.buttonReset.TabIndex = 41;
            this.buttonReset.Text = "RESET";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // btn_Browse
            // 
            this.btn_Browse.Enabled = false;
            this.btn_Browse.Location = new System.Drawing.Point(243, 138);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(29, 25);
            this.btn_Browse.TabIndex = 42;
            this.btn_Browse.Text = "...";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // checkBoxUseWindowsAuthentication
            // 
            this.checkBoxUseWindowsAuthentication.AutoSize = true;
            this.checkBoxUseWindowsAuthentication.Enabled = false;
            this.checkBoxUseWindowsAuthentication.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxUseWindowsAuthentication.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseWindowsAuthentication.Location = new System.Drawing.Point(12, 169);
            this.checkBoxUseWindowsAuthentication.Name = "checkBoxUseWindowsAuthentication";
            this.checkBoxUseWindowsAuthentication.Size = new System.Drawing.Size(186, 21);
            this.checkBoxUseWindowsAuthentication.TabIndex = 49;
            this.checkBoxUseWindowsAuthentication.Text = "Use windows authentication";
            this.checkBoxUseWindowsAuthentication.UseVisualStyleBackColor = true;
            this.checkBoxUseWindowsAuthentication.CheckedChanged += new System.EventHandler(this.checkBoxUseWindowsAuthentication_CheckedChanged);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPassword.Location = new System.Drawing.Point(12, 304);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(260, 25);
            this.textBoxPassword.TabIndex = 48;
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPassword.Location = new System.Drawing.Point(9, 287);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(57, 15);
            this.labelPassword.TabIndex = 47;
            this.labelPassword.Text = "Password";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUsername.Location = new System.Drawing.Point(12, 257);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(260, 25);
            this.textBoxUsername.TabIndex = 46;
            this.textBoxUsername.TextChanged += new System.EventHandler(this.textBoxUsername_TextChanged);
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUsername.Location = new System.Drawing.Point(9, 240);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(59, 15);
            this.labelUsername.TabIndex = 45;
            this.labelUsername.Text = "Username";
            // 
            // textBoxHostName
            // 
            this.textBoxHostName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxHostName.Location = new System.Drawing.Point(12, 210);
            this.textBoxHostName.Name = "textBoxHostName";
            this.textBoxHostName.Size = new System.Drawing.Size(260, 25);
            this.textBoxHostName.TabIndex = 44;
            this.textBoxHostName.TextChanged += new System.EventHandler(this.textBoxHostName_TextChanged);
            // 
            // labelHostName
            // 
            this.labelHostName.AutoSize = true;
            this.labelHostName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHostName.Location = new System.Drawing.Point(9, 193);
            this.labelHostName.Name = "labelHostName";
            this.labelHostName.Size = new System.Drawing.Size(66, 15);
            this.labelHostName.TabIndex = 43;
            this.labelHostName.Text = "Host Name";
            // 
            // radioButtonOndemand
            // 
            this.radioButtonOndemand.AutoCheck = false;
            this.radioButtonOndemand.AutoSize = true;
            this.radioButtonOndemand.Location = new System.Drawing.Point(15, 12);
            this.radioButtonOndemand.Name = "radioButtonOndemand";
            this.radioButtonOndemand.Size = new System.Drawing.Size(97, 21);
            this.radioButtonOndemand.TabIndex = 50;
            this.radioButtonOndemand.Text = "On-Demand";
            this.radioButtonOndemand.UseVisualStyleBackColor = true;
            this.radioButtonOndemand.CheckedChanged += new System.EventHandler(this.radioButtonOndemand_CheckedChanged);
            this.radioButtonOndemand.Click += new System.EventHandler(this.radioButtonOndemand_Click);
            // 
            // radioButtonSchedule
            // 
            this.radioButtonSchedule.AutoCheck = false;
            this.radioButtonSchedule.AutoSize = true;
            this.radioButtonSchedule.Location = new System.Drawing.Point(178, 12);
            this.radioButtonSchedule.Name = "radioButtonSchedule";
            this.radioButtonSchedule.Size = new System.Drawing.Size(78, 21);
            this.radioButtonSchedule.TabIndex = 51;
            this.radioButtonSchedule.Text = "Schedule";
            this.radioButtonSchedule.UseVisualStyleBackColor = true;
            this.radioButtonSchedule.CheckedChanged += new System.EventHandler(this.radioButtonOndemand_CheckedChanged);
            this.radioButtonSchedule.Click += new System.EventHandler(this.radioButtonSchedule_Click);
            // 
            // panelSchedule
            // 
            this.panelSchedule.BackColor = System.Drawing.Color.White;
            this.panelSchedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSchedule.Controls.Add(this.numericUpDownFrequncy);
            this.panelSchedule.Controls.Add(this.textBoxAttemps);
            this.panelSchedule.Controls.Add(this.labelAttempts);
            this.panelSchedule.Controls.Add(this.comboBoxFrequecyType);
            this.panelSchedule.Controls.Add(this.labelDataRetentionDays);
            this.panelSchedule.Enabled = false;
            this.panelSchedule.Location = new System.Drawing.Point(12, 39);
            this.panelSchedule.Name = "panelSchedule";
            this.panelSchedule.Size = new System.Drawing.Size(260, 68);
            this.panelSchedule.TabIndex = 52;
            // 
            // numericUpDownFrequncy
            // 
            this.numericUpDownFrequncy.BackColor = System.Drawing.Color.White;
            this.numericUpDownFrequncy.Location = new System.Drawing.Point(6, 27);
            this.numericUpDownFrequncy.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownFrequncy.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFrequncy.Name = "numericUpDownFrequncy";
            this.numericUpDownFrequncy.Size = new System.Drawing.Size(70, 25);
            this.numericUpDownFrequncy.TabIndex = 36;
            this.numericUpDownFrequncy.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFrequncy.ValueChanged += new System.EventHandler(this.numericUpDownFrequncy_ValueChanged);
            // 
            // textBoxAttemps
            // 
            this.textBoxAttemps.BackColor = System.Drawing.Color.White;
            this.textBoxAttemps.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAttemps.Location = new System.Drawing.Point(207, 26);
            this.textBoxAttemps.Name = "textBoxAttemps";
            this.textBoxAttemps.Size = new System.Drawing.Size(48, 25);
            this.textBoxAttemps.TabIndex = 38;
            this.textBoxAttemps.TextChanged += new System.EventHandler(this.textBoxAttemps_TextChanged);
            // 
            // labelAttempts
            // 
            this.labelAttempts.AutoSize = true;
            this.labelAttempts.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAttempts.Location = new System.Drawing.Point(204, 8);
            this.labelAttempts.Name = "labelAttempts";
            this.labelAttempts.Size = new System.Drawing.Size(51, 15);
            this.labelAttempts.TabIndex = 40;
            this.labelAttempts.Text = "Attempts";
            // 
            // comboBoxFrequecyType
            // 
            this.comboBoxFrequecyType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxFrequecyType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxFrequecyType.BackColor = System.Drawing.Color.White;
            this.comboBoxFrequecyType.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFrequecyType.FormattingEnabled = true;
            this.comboBoxFrequecyType.Items.AddRange(new object[] {
            "Minutes",
            "Hours",
            "Days",
            "Months",
            "Years"});
            this.comboBoxFrequecyType.Location = new System.Drawing.Point(90, 27);
            this.comboBoxFrequecyType.Name = "comboBoxFrequecyType";
            this.comboBoxFrequecyType.Size = new System.Drawing.Size(111, 25);
            this.comboBoxFrequecyType.TabIndex = 37;
            this.comboBoxFrequecyType.SelectedIndexChanged += new System.EventHandler(this.comboBoxFrequecyType_SelectedIndexChanged);
            // 
            // labelDataRetentionDays
            // 
            this.labelDataRetentionDays.AutoSize = true;
            this.labelDataRetentionDays.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataRetentionDays.Location = new System.Drawing.Point(3, 8);
            this.labelDataRetentionDays.Name = "labelDataRetentionDays";
            this.labelDataRetentionDays.Size = new System.Drawing.Size(62, 15);
            this.labelDataRetentionDays.TabIndex = 39;
            this.labelDataRetentionDays.Text = "Frequency";
            // 
            // checkBoxShowPassword
            // 
            this.checkBoxShowPassword.AutoSize = true;
            this.checkBoxShowPassword.Enabled = false;
            this.checkBoxShowPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxShowPassword.Location = new System.Drawing.Point(12, 337);
            this.checkBoxShowPassword.Name = "checkBoxShowPassword";
            this.checkBoxShowPassword.Size = new System.Drawing.Size(116, 21);
            this.checkBoxShowPassword.TabIndex = 53;
            this.checkBoxShowPassword.Text = "Show password";
            this.checkBoxShowPassword.UseVisualStyleBackColor = true;
            this.checkBoxShowPassword.CheckedChanged += new System.EventHandler(this.checkBoxShowPassword_CheckedChanged);
            // 
            // ExportImport_Backup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(284, 411);
            this.Controls.Add(this.checkBoxShowPassword);
            this.Controls.Add(this.panelSchedule);
            this.Controls.Add(this.radioButtonSchedule);
            this.Controls.Add(this.radioButtonOndemand);
            this.Controls.Add(this.checkBoxUseWindowsAuthentication);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.textBoxHostName);
            this.Controls.Add(this.labelHostName);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxBackupDir);
            this.Controls.Add(this.labelBackupDir);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 450);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 450);
            this.Name = "ExportImport_Backup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Backup";
            this.Load += new System.EventHandler(this.DataBackup_Load);
            this.panelSchedule.ResumeLayout(false);
            this.panelSchedule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrequncy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox textBoxBackupDir;
        private System.Windows.Forms.Label labelBackupDir;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox checkBoxUseWindowsAuthentication;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.Label labelUsername;
        private System.Windows.Forms.TextBox textBoxHostName;
        private System.Windows.Forms.Label labelHostName;
        private System.Windows.Forms.RadioButton radioButtonOndemand;
        private System.Windows.Forms.RadioButton radioButtonSchedule;
        private System.Windows.Forms.Panel panelSchedule;
        private System.Windows.Forms.NumericUpDown numericUpDownFrequncy;
        private System.Windows.Forms.TextBox textBoxAttemps;
        private System.Windows.Forms.Label labelAttempts;
        private System.Windows.Forms.ComboBox comboBoxFrequecyType;
        private System.Windows.Forms.Label labelDataRetentionDays;
        private System.Windows.Forms.CheckBox checkBoxShowPassword;
    }
}
