namespace BelmeTor
{
    partial class csv_configuration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csv_configuration));
            this.textProjectName = new System.Windows.Forms.TextBox();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.textBoxFilePath = new System.Windows.Forms.TextBox();
            this.labelFilePath = new System.Windows.Forms.Label();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.checkbox_pivtedata = new System.Windows.Forms.CheckBox();
            this.label_TimeColumn = new System.Windows.Forms.Label();
            this.comboBox_TimeColumn = new System.Windows.Forms.ComboBox();
            this.comboBox_tagColumn = new System.Windows.Forms.ComboBox();
            this.label_tagColumn = new System.Windows.Forms.Label();
            this.comboBox_ValueColumn = new System.Windows.Forms.ComboBox();
            this.label_ValueColumn = new System.Windows.Forms.Label();
            this.button_FetchColumn = new System.Windows.Forms.Button();
            this.textBox_delimiter = new System.Windows.Forms.TextBox();
            this.label_delimiter = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textProjectName
            // 
            this.textProjectName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textProjectName.Location = new System.Drawing.Point(16, 42);
            this.textProjectName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textProjectName.Name = "textProjectName";
            this.textProjectName.Size = new System.Drawing.Size(235, 25);
            this.textProjectName.TabIndex = 38;
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectName.Location = new System.Drawing.Point(12, 20);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(78, 15);
            this.labelProjectName.TabIndex = 37;
            this.labelProjectName.Text = "Project Name";
            // 
            // textBoxFilePath
            // 
            this.textBoxFilePath.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFilePath.Location = new System.Drawing.Point(16, 93);
            this.textBoxFilePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxFilePath.Name = "textBoxFilePath";
            this.textBoxFilePath.Size = new System.Drawing.Size(235, 25);
            this.textBoxFilePath.TabIndex = 40;
            // 
            // labelFilePath
            // 
            this.labelFilePath.AutoSize = true;
            this.labelFilePath.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFilePath.Location = new System.Drawing.Point(12, 71);
            this.labelFilePath.Name = "labelFilePath";
            this.labelFilePath.Size = new System.Drawing.Size(52, 15);
            this.labelFilePath.TabIndex = 39;
            this.labelFilePath.Text = "File Path";
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(257, 93);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(25, 25);
            this.buttonBrowse.TabIndex = 41;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonReset.BackgroundImage")));
            this.buttonReset.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonReset.ForeColor = System.Drawing.Color.White;
            this.buttonReset.Location = new System.Drawing.Point(181, 363);
            this.buttonReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(70, 35);
            this.buttonReset.TabIndex = 35;
            this.buttonReset.Text = "&RESET";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(32, 363);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 35);
            this.buttonSave.TabIndex = 34;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // checkbox_pivtedata
            // 
            this.checkbox_pivtedata.AutoSize = true;
            this.checkbox_pivtedata.Location = new System.Drawing.Point(16, 178);
            this.checkbox_pivtedata.Name = "checkbox_pivtedata";
            this.checkbox_pivtedata.Size = new System.Drawing.Size(86, 21);
            this.checkbox_pivtedata.TabIndex = 42;
            this.checkbox_pivtedata.Text = "Pivot Data";
            this.checkbox_pivtedata.UseVisualStyleBackColor = true;
            this.checkbox_pivtedata.CheckedChanged += new System.EventHandler(this.checkbox_pivtedata_CheckedChanged);
            // 
            // label_TimeColumn
            // 
            this.label_TimeColumn.AutoSize = true;
            this.label_TimeColumn.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TimeColumn.Location = new System.Drawing.Point(12, 202);
            this.label_TimeColumn.Name = "label_TimeColumn";
            this.label_TimeColumn.Size = new System.Drawing.Size(76, 15);
            this.label_TimeColumn.TabIndex = 43;
            this.label_TimeColumn.Text = "Time Column";
            // 
            // comboBox_TimeColumn
            // 
            this.comboBox_TimeColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TimeColumn.FormattingEnabled = true;
            this.comboBox_TimeColumn.Location = new System.Drawing.Point(16, 220);
            this.comboBox_TimeColumn.Name = "comboBox_TimeColumn";
            this.comboBox_TimeColumn.Size = new System.Drawing.Size(235, 25);
            this.comboBox_TimeColumn.TabIndex = 44;
            // 
            // comboBox_tagColumn
            // 
            this.comboBox_tagColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_tagColumn.FormattingEnabled = true;
            this.comboBox_tagColumn.Location = new System.Drawing.Point(16, 266);
            this.comboBox_tagColumn.Name = "comboBox_tagColumn";
            this.comboBox_tagColumn.Size = new System.Drawing.Size(235, 25);
            this.comboBox_tagColumn.TabIndex = 46;
            // 
            // label_tagColumn
            // 
            this.label_tagColumn.AutoSize = true;
            this.label_tagColumn.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_tagColumn.Location = new System.Drawing.Point(12, 248);
            this.label_tagColumn.Name = "label_tagColumn";
            this.label_tagColumn.Size = new System.Drawing.Size(70, 15);
            this.label_tagColumn.TabIndex = 45;
            this.label_tagColumn.Text = "Tag Column";
            // 
            // comboBox_ValueColumn
            // 
            this.comboBox_ValueColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ValueColumn.FormattingEnabled = true;
            this.comboBox_ValueColumn.Location = new System.Drawing.Point(16, 312);
            this.comboBox_ValueColumn.Name = "comboBox_ValueColumn";
            this.comboBox_ValueColumn.Size = new System.Drawing.Size(235, 25);
            this.comboBox_ValueColumn.TabIndex = 48;
            // 
            // label_ValueColumn
            // 
            this.label_ValueColumn.AutoSize = true;
            this.label_ValueColumn.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ValueColumn.Location = new System.Drawing.Point(12, 294);
            this.label_ValueColumn.Name = "label_ValueColumn";
            this.label_ValueColumn.Size = new System.Drawing.Size(80, 15);
            this.label_ValueColumn.TabIndex = 47;
            this.label_ValueColumn.Text = "Value Column";
            // 
            // button_FetchColumn
            // 
            this.button_FetchColumn.Location = new System.Drawing.Point(153, 178);
            this.button_FetchColumn.Name = "button_FetchColumn";
            this.button_FetchColumn.Size = new System.Drawing.Size(98, 25);
            this.button_FetchColumn.TabIndex = 49;
            this.button_FetchColumn.Text = "Fetch Column";
            this.button_FetchColumn.UseVisualStyleBackColor = true;
            this.button_FetchColumn.Click += new System.EventHandler(this.button_FetchColumn_Click);
            // 
            // textBox_delimiter
            // 
            this.textBox_delimiter.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_delimiter.Location = new System.Drawing.Point(16, 144);
            this.textBox_delimiter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_delimiter.Name = "textBox_delimiter";
            this.textBox_delimiter.Size = new System.Drawing.Size(235, 25);
            this.textBox_delimiter.TabIndex = 51;
            // 
            // label_delimiter
            // 
            this.label_delimiter.AutoSize = true;
            this.label_delimiter.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_delimiter.Location = new System.Drawing.Point(12, 122);
            this.label_delimiter.Name = "label_delimiter";
            this.label_delimiter.Size = new System.Drawing.Size(54, 15);
            this.label_delimiter.TabIndex = 50;
            this.label_delimiter.Text = "Delimiter";
            // 
            // csv_configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(294, 411);
            this.Controls.Add(this.textBox_delimiter);
            this.Controls.Add(this.label_delimiter);
            this.Controls.Add(this.button_FetchColumn);
            this.Controls.Add(this.comboBox_ValueColumn);
            this.Controls.Add(this.label_ValueColumn);
            this.Controls.Add(this.comboBox_tagColumn);
            this.Controls.Add(this.label_tagColumn);
            this.Controls.Add(this.comboBox_TimeColumn);
            this.Controls.Add(this.label_TimeColumn);
            this.Controls.Add(this.checkbox_pivtedata);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textBoxFilePath);
            this.Controls.Add(this.labelFilePath);
            this.Controls.Add(this.textProjectName);
            this.Controls.Add(this.labelProjectName);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(310, 450);
            this.MinimumSize = new System.Drawing.Size(310, 450);
            this.Name = "csv_configuration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CSV Connector";
            this.Load += new System.EventHandler(this.Project_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textProjectName;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TextBox textBoxFilePath;
        private System.Windows.Forms.Label labelFilePath;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox checkbox_pivtedata;
        private System.Windows.Forms.Label label_TimeColumn;
        private System.Windows.Forms.ComboBox comboBox_TimeColumn;
        private System.Windows.Forms.ComboBox comboBox_tagColumn;
        private System.Windows.Forms.Label label_tagColumn;
        private System.Windows.Forms.ComboBox comboBox_ValueColumn;
        private System.Windows.Forms.Label label_ValueColumn;
        private System.Windows.Forms.Button button_FetchColumn;
        private System.Windows.Forms.TextBox textBox_delimiter;
        private System.Windows.Forms.Label label_delimiter;
    }
}
