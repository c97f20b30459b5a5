namespace BelmeTor
{
    partial class sql_Pivot_config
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sql_Pivot_config));
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label_TimeColumn = new System.Windows.Forms.Label();
            this.comboBox_TimeColumn = new System.Windows.Forms.ComboBox();
            this.comboBox_tagColumn = new System.Windows.Forms.ComboBox();
            this.label_tagColumn = new System.Windows.Forms.Label();
            this.comboBox_ValueColumn = new System.Windows.Forms.ComboBox();
            this.label_ValueColumn = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonReset.BackgroundImage")));
            this.buttonReset.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonReset.ForeColor = System.Drawing.Color.White;
            this.buttonReset.Location = new System.Drawing.Point(176, 163);
            this.buttonReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(70, 35);
            this.buttonReset.TabIndex = 35;
            this.buttonReset.Text = "&RESET";
            this.buttonReset.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(16, 163);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 35);
            this.buttonSave.TabIndex = 34;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // label_TimeColumn
            // 
            this.label_TimeColumn.AutoSize = true;
            this.label_TimeColumn.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TimeColumn.Location = new System.Drawing.Point(12, 9);
            this.label_TimeColumn.Name = "label_TimeColumn";
            this.label_TimeColumn.Size = new System.Drawing.Size(76, 15);
            this.label_TimeColumn.TabIndex = 43;
            this.label_TimeColumn.Text = "Time Column";
            // 
            // comboBox_TimeColumn
            // 
            this.comboBox_TimeColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TimeColumn.FormattingEnabled = true;
            this.comboBox_TimeColumn.Location = new System.Drawing.Point(16, 27);
            this.comboBox_TimeColumn.Name = "comboBox_TimeColumn";
            this.comboBox_TimeColumn.Size = new System.Drawing.Size(230, 25);
            this.comboBox_TimeColumn.TabIndex = 44;
            // 
            // comboBox_tagColumn
            // 
            this.comboBox_tagColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_tagColumn.FormattingEnabled = true;
            this.comboBox_tagColumn.Location = new System.Drawing.Point(16, 73);
            this.comboBox_tagColumn.Name = "comboBox_tagColumn";
            this.comboBox_tagColumn.Size = new System.Drawing.Size(230, 25);
            this.comboBox_tagColumn.TabIndex = 46;
            // 
            // label_tagColumn
            // 
            this.label_tagColumn.AutoSize = true;
            this.label_tagColumn.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_tagColumn.Location = new System.Drawing.Point(12, 55);
            this.label_tagColumn.Name = "label_tagColumn";
            this.label_tagColumn.Size = new System.Drawing.Size(70, 15);
            this.label_tagColumn.TabIndex = 45;
            this.label_tagColumn.Text = "Tag Column";
            // 
            // comboBox_ValueColumn
            // 
            this.comboBox_ValueColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ValueColumn.FormattingEnabled = true;
            this.comboBox_ValueColumn.Location = new System.Drawing.Point(16, 119);
            this.comboBox_ValueColumn.Name = "comboBox_ValueColumn";
            this.comboBox_ValueColumn.Size = new System.Drawing.Size(230, 25);
            this.comboBox_ValueColumn.TabIndex = 48;
            // 
            // label_ValueColumn
            // 
            this.label_ValueColumn.AutoSize = true;
            this.label_ValueColumn.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ValueColumn.Location = new System.Drawing.Point(12, 101);
            this.label_ValueColumn.Name = "label_ValueColumn";
            this.label_ValueColumn.Size = new System.Drawing.Size(80, 15);
            this.label_ValueColumn.TabIndex = 47;
            this.label_ValueColumn.Text = "Value Column";
            // 
            // sql_Pivot_config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(264, 211);
            this.Controls.Add(this.comboBox_ValueColumn);
            this.Controls.Add(this.label_ValueColumn);
            this.Controls.Add(this.comboBox_tagColumn);
            this.Controls.Add(this.label_tagColumn);
            this.Controls.Add(this.comboBox_TimeColumn);
            this.Controls.Add(this.label_TimeColumn);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(280, 250);
            this.MinimumSize = new System.Drawing.Size(280, 250);
            this.Name = "sql_Pivot_config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL Pivot Config";
            this.Load += new System.EventHandler(this.Project_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label_TimeColumn;
        private System.Windows.Forms.ComboBox comboBox_TimeColumn;
        private System.Windows.Forms.ComboBox comboBox_tagColumn;
        private System.Windows.Forms.Label label_tagColumn;
        private System.Windows.Forms.ComboBox comboBox_ValueColumn;
        private System.Windows.Forms.Label label_ValueColumn;
    }
}
