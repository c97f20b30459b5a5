namespace BelmeTor
{
    using System;

    public partial class TiaSQLiteLoginPage
    {
        #region VARIABLE_DECLARATION
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.TextBox textBoxServerPath;
        private System.Windows.Forms.Label labelServerPath;
        private System.Windows.Forms.TextBox TextBoxdatabase;
        private System.Windows.Forms.Label labelDatabase;
        private System.Windows.Forms.Button buttonUploadFile;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion END_DECLARATION

        #region CONTRUCTOR
        public TiaSQLiteLoginPage(BelmeTor d)
        {

            this.InitializeComponent();
            try
            {
                this.Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch (Exception)
            {
            }
            ds = d;
        }
        #endregion END_CONTRUCTOR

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TiaSQLiteLoginPage));
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.textBoxServerPath = new System.Windows.Forms.TextBox();
            this.labelServerPath = new System.Windows.Forms.Label();
            this.TextBoxdatabase = new System.Windows.Forms.TextBox();
            this.labelDatabase = new System.Windows.Forms.Label();
            this.buttonUploadFile = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonReset.BackgroundImage")));
            this.buttonReset.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReset.ForeColor = System.Drawing.Color.White;
            this.buttonReset.Location = new System.Drawing.Point(175, 161);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(60, 30);
            this.buttonReset.TabIndex = 26;
            this.buttonReset.Text = "&RESET";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(58, 161);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(60, 30);
            this.buttonSave.TabIndex = 25;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProjectName.Location = new System.Drawing.Point(13, 30);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(269, 25);
            this.textBoxProjectName.TabIndex = 1;
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectName.Location = new System.Drawing.Point(10, 13);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(78, 15);
            this.labelProjectName.TabIndex = 19;
            this.labelProjectName.Text = "Project Name";
            // 
            // textBoxServerPath
            // 
            this.textBoxServerPath.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxServerPath.Location = new System.Drawing.Point(13, 79);
            this.textBoxServerPath.Name = "textBoxServerPath";
            this.textBoxServerPath.Size = new System.Drawing.Size(269, 25);
            this.textBoxServerPath.TabIndex = 2;
            this.textBoxServerPath.TextChanged += new System.EventHandler(this.textBoxServerPath_TextChanged);
            // 
            // labelServerPath
            // 
            this.labelServerPath.AutoSize = true;
            this.labelServerPath.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServerPath.Location = new System.Drawing.Point(10, 62);
            this.labelServerPath.Name = "labelServerPath";
            this.labelServerPath.Size = new System.Drawing.Size(129, 15);
            this.labelServerPath.TabIndex = 17;
            this.labelServerPath.Text = "Server Name / File Path";
            // 
            // TextBoxdatabase
            // 
            this.TextBoxdatabase.Enabled = false;
            this.TextBoxdatabase.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxdatabase.Location = new System.Drawing.Point(15, 130);
            this.TextBoxdatabase.Name = "TextBoxdatabase";
            this.TextBoxdatabase.Size = new System.Drawing.Size(269, 25);
            this.TextBoxdatabase.TabIndex = 27;
            // 
            // labelDatabase
            // 
            this.labelDatabase.AutoSize = true;
            this.labelDatabase.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatabase.Location = new System.Drawing.Point(12, 112);
            this.labelDatabase.Name = "labelDatabase";
            this.labelDatabase.Size = new System.Drawing.Size(89, 15);
            this.labelDatabase.TabIndex = 28;
            this.labelDatabase.Text = "Database Name";
            // 
            // buttonUploadFile
            // 
            this.buttonUploadFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.buttonUploadFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonUploadFile.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUploadFile.ForeColor = System.Drawing.Color.White;
            this.buttonUploadFile.Location = new System.Drawing.Point(288, 74);
            this.buttonUploadFile.Name = "buttonUploadFile";
            this.buttonUploadFile.Size = new System.Drawing.Size(34, 32);
            this.buttonUploadFile.TabIndex = 88;
            this.buttonUploadFile.Text = "...";
            this.buttonUploadFile.UseVisualStyleBackColor = false;
            this.buttonUploadFile.Click += new System.EventHandler(this.buttonUploadFile_Click);
            // 
            // TiaSQLiteLoginPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(334, 200);
            this.Controls.Add(this.buttonUploadFile);
            this.Controls.Add(this.TextBoxdatabase);
            this.Controls.Add(this.labelDatabase);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxProjectName);
            this.Controls.Add(this.labelProjectName);
            this.Controls.Add(this.textBoxServerPath);
            this.Controls.Add(this.labelServerPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 150);
            this.Name = "TiaSQLiteLoginPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tia SQLite Authentication";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
