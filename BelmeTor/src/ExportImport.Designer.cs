namespace BelmeTor
{
    partial class ExportImport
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
            this.listViewBackupKeys = new System.Windows.Forms.ListView();
            this.columnHeaderIndex = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCollection = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTimeKey = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFrequency = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAttempts = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBackupDir = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBackupType = new System.Windows.Forms.ColumnHeader();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewBackupKeys
            // 
            this.listViewBackupKeys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIndex, this.columnHeaderCollection, this.columnHeaderTimeKey, this.columnHeaderFrequency, this.columnHeaderAttempts, this.columnHeaderBackupDir, this.columnHeaderBackupType});
            this.listViewBackupKeys.FullRowSelect = true;
            this.listViewBackupKeys.HideSelection = false;
            this.listViewBackupKeys.Location = new System.Drawing.Point(12, 12);
            this.listViewBackupKeys.MultiSelect = false;
            this.listViewBackupKeys.Name = "listViewBackupKeys";
            this.listViewBackupKeys.Size = new System.Drawing.Size(776, 330);
            this.listViewBackupKeys.TabIndex = 0;
            this.listViewBackupKeys.UseCompatibleStateImageBehavior = false;
            this.listViewBackupKeys.View = System.Windows.Forms.View.Details;
            this.columnHeaderIndex.Text = "#";
            this.columnHeaderIndex.Width = 40;
            this.columnHeaderCollection.Text = "Collection";
            this.columnHeaderCollection.Width = 160;
            this.columnHeaderTimeKey.Text = "Time Key";
            this.columnHeaderTimeKey.Width = 100;
            this.columnHeaderFrequency.Text = "Frequency (h)";
            this.columnHeaderFrequency.Width = 100;
            this.columnHeaderAttempts.Text = "Attempts";
            this.columnHeaderAttempts.Width = 70;
            this.columnHeaderBackupDir.Text = "Backup Folder";
            this.columnHeaderBackupDir.Width = 200;
            this.columnHeaderBackupType.Text = "Backup Type";
            this.columnHeaderBackupType.Width = 90;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(12, 352);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(70, 35);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "&ADD";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(92, 352);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(70, 35);
            this.buttonEdit.TabIndex = 2;
            this.buttonEdit.Text = "&EDIT";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // ExportImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.listViewBackupKeys);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonEdit);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Backup";
            this.Load += new System.EventHandler(this.ExportImport_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewBackupKeys;
        private System.Windows.Forms.ColumnHeader columnHeaderIndex;
        private System.Windows.Forms.ColumnHeader columnHeaderCollection;
        private System.Windows.Forms.ColumnHeader columnHeaderTimeKey;
        private System.Windows.Forms.ColumnHeader columnHeaderFrequency;
        private System.Windows.Forms.ColumnHeader columnHeaderAttempts;
        private System.Windows.Forms.ColumnHeader columnHeaderBackupDir;
        private System.Windows.Forms.ColumnHeader columnHeaderBackupType;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonEdit;
    }
}
