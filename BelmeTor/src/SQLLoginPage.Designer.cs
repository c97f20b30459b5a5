namespace BelmeTor
{
    partial class SQLLoginPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLLoginPage));
            this.checkBoxUseWindowsAuthentication = new System.Windows.Forms.CheckBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.labelDatabaseName = new System.Windows.Forms.Label();
            this.labelServerPath = new System.Windows.Forms.Label();
            this.radioButtonLocal = new System.Windows.Forms.RadioButton();
            this.radioButtonNetwork = new System.Windows.Forms.RadioButton();
            this.comboBoxServerName = new System.Windows.Forms.ComboBox();
            this.comboBoxDatabaseName = new System.Windows.Forms.ComboBox();
            this.buttonDatabaseList = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxUseWindowsAuthentication
            // 
            this.checkBoxUseWindowsAuthentication.AutoSize = true;
            this.checkBoxUseWindowsAuthentication.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseWindowsAuthentication.Location = new System.Drawing.Point(14, 281);
            this.checkBoxUseWindowsAuthentication.Name = "checkBoxUseWindowsAuthentication";
            this.checkBoxUseWindowsAuthentication.Size = new System.Drawing.Size(192, 21);
            this.checkBoxUseWindowsAuthentication.TabIndex = 27;
            this.checkBoxUseWindowsAuthentication.Text = "Use Windows Authentication";
            this.checkBoxUseWindowsAuthentication.UseVisualStyleBackColor = true;
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonReset.BackgroundImage")));
            this.buttonReset.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReset.ForeColor = System.Drawing.Color.White;
            this.buttonReset.Location = new System.Drawing.Point(175, 313);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(60, 30);
            this.buttonReset.TabIndex = 30;
            this.buttonReset.Text = "&RESET";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(58, 313);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(60, 30);
            this.buttonSave.TabIndex = 28;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPassword.Location = new System.Drawing.Point(14, 247);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(269, 25);
            this.textBoxPassword.TabIndex = 24;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPassword.Location = new System.Drawing.Point(11, 230);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(57, 15);
            this.labelPassword.TabIndex = 23;
            this.labelPassword.Text = "Password";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUsername.Location = new System.Drawing.Point(14, 200);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(269, 25);
            this.textBoxUsername.TabIndex = 22;
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUsername.Location = new System.Drawing.Point(11, 183);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(59, 15);
            this.labelUsername.TabIndex = 21;
            this.labelUsername.Text = "Username";
            // 
            // labelDatabaseName
            // 
            this.labelDatabaseName.AutoSize = true;
            this.labelDatabaseName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatabaseName.Location = new System.Drawing.Point(10, 136);
            this.labelDatabaseName.Name = "labelDatabaseName";
            this.labelDatabaseName.Size = new System.Drawing.Size(89, 15);
            this.labelDatabaseName.TabIndex = 19;
            this.labelDatabaseName.Text = "Database Name";
            // 
            // labelServerPath
            // 
            this.labelServerPath.AutoSize = true;
            this.labelServerPath.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServerPath.Location = new System.Drawing.Point(10, 56);
            this.labelServerPath.Name = "labelServerPath";
            this.labelServerPath.Size = new System.Drawing.Size(108, 15);
            this.labelServerPath.TabIndex = 17;
            this.labelServerPath.Text = "Server Name / Path";
            // 
            // radioButtonLocal
            // 
            this.radioButtonLocal.AutoSize = true;
            this.radioButtonLocal.Font = new System.Drawing.Font("Ebrima", 9F);
            this.radioButtonLocal.Location = new System.Drawing.Point(12, 26);
            this.radioButtonLocal.Name = "radioButtonLocal";
            this.radioButtonLocal.Size = new System.Drawing.Size(93, 19);
            this.radioButtonLocal.TabIndex = 0;
            this.radioButtonLocal.TabStop = true;
            this.radioButtonLocal.Text = "Local Servers";
            this.radioButtonLocal.UseVisualStyleBackColor = true;
            this.radioButtonLocal.CheckedChanged += new System.EventHandler(this.radioButtonLocal_CheckedChanged);
            // 
            // radioButtonNetwork
            // 
            this.radioButtonNetwork.AutoSize = true;
            this.radioButtonNetwork.Font = new System.Drawing.Font("Ebrima", 9F);
            this.radioButtonNetwork.Location = new System.Drawing.Point(168, 26);
            this.radioButtonNetwork.Name = "radioButtonNetwork";
            this.radioButtonNetwork.Size = new System.Drawing.Size(110, 19);
            this.radioButtonNetwork.TabIndex = 1;
            this.radioButtonNetwork.TabStop = true;
            this.radioButtonNetwork.Text = "Network Servers";
            this.radioButtonNetwork.UseVisualStyleBackColor = true;
            this.radioButtonNetwork.CheckedChanged += new System.EventHandler(this.radioButtonNetwork_CheckedChanged);
            // 
            // comboBoxServerName
            // 
            this.comboBoxServerName.Font = new System.Drawing.Font("Ebrima", 9F);
            this.comboBoxServerName.FormattingEnabled = true;
            this.comboBoxServerName.Location = new System.Drawing.Point(13, 75);
            this.comboBoxServerName.Name = "comboBoxServerName";
            this.comboBoxServerName.Size = new System.Drawing.Size(269, 23);
            this.comboBoxServerName.Sorted = true;
            this.comboBoxServerName.TabIndex = 2;
            // 
            // comboBoxDatabaseName
            // 
            this.comboBoxDatabaseName.Font = new System.Drawing.Font("Ebrima", 9F);
            this.comboBoxDatabaseName.FormattingEnabled = true;
            this.comboBoxDatabaseName.Location = new System.Drawing.Point(13, 156);
            this.comboBoxDatabaseName.Name = "comboBoxDatabaseName";
            this.comboBoxDatabaseName.Size = new System.Drawing.Size(269, 23);
            this.comboBoxDatabaseName.Sorted = true;
            this.comboBoxDatabaseName.TabIndex = 3;
            // 
            // buttonDatabaseList
            // 
            this.buttonDatabaseList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDatabaseList.BackgroundImage")));
            this.buttonDatabaseList.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDatabaseList.ForeColor = System.Drawing.Color.White;
            this.buttonDatabaseList.Location = new System.Drawing.Point(138, 105);
            this.buttonDatabaseList.Name = "buttonDatabaseList";
            this.buttonDatabaseList.Size = new System.Drawing.Size(144, 30);
            this.buttonDatabaseList.TabIndex = 31;
            this.buttonDatabaseList.Text = "GET DATABASE LIST";
            this.buttonDatabaseList.UseVisualStyleBackColor = true;
            this.buttonDatabaseList.Click += new System.EventHandler(this.buttonDatabaseList_Click);
            // 
            // SQLLoginPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(294, 354);
            this.Controls.Add(this.buttonDatabaseList);
            this.Controls.Add(this.comboBoxDatabaseName);
            this.Controls.Add(this.comboBoxServerName);
            this.Controls.Add(this.radioButtonNetwork);
            this.Controls.Add(this.radioButtonLocal);
            this.Controls.Add(this.checkBoxUseWindowsAuthentication);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.labelDatabaseName);
            this.Controls.Add(this.labelServerPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 280);
            this.Name = "SQLLoginPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL Authentication";
            this.Load += new System.EventHandler(this.SQLLoginPage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxUseWindowsAuthentication;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.Label labelUsername;
        private System.Windows.Forms.Label labelDatabaseName;
        private System.Windows.Forms.Label labelServerPath;
        private System.Windows.Forms.RadioButton radioButtonLocal;
        private System.Windows.Forms.RadioButton radioButtonNetwork;
        private System.Windows.Forms.ComboBox comboBoxServerName;
        private System.Windows.Forms.ComboBox comboBoxDatabaseName;
        private System.Windows.Forms.Button buttonDatabaseList;
    }
}
