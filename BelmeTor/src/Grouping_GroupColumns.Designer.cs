namespace BelmeTor
{
    partial class Grouping_GroupColumns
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Grouping_GroupColumns));
            this.dataGridViewGroup = new System.Windows.Forms.DataGridView();
            this.GroupColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonSaveGroup = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewGroup
            // 
            this.dataGridViewGroup.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GroupColumnName,
            this.type});
            this.dataGridViewGroup.Location = new System.Drawing.Point(12, 28);
            this.dataGridViewGroup.Name = "dataGridViewGroup";
            this.dataGridViewGroup.Size = new System.Drawing.Size(810, 375);
            this.dataGridViewGroup.TabIndex = 0;
            this.dataGridViewGroup.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGroup_CellValueChanged);
            this.dataGridViewGroup.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewGroup_DataError);
            this.dataGridViewGroup.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewGroup_EditingControlShowing);
            // 
            // GroupColumnName
            // 
            this.GroupColumnName.HeaderText = "Group Column Name";
            this.GroupColumnName.Name = "GroupColumnName";
            this.GroupColumnName.Width = 250;
            // 
            // type
            // 
            this.type.HeaderText = "type";
            this.type.Items.AddRange(new object[] {
            "number",
            "text",
            "time"});
            this.type.Name = "type";
            this.type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // buttonRemove
            // 
            this.buttonRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemove.BackgroundImage")));
            this.buttonRemove.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.ForeColor = System.Drawing.Color.White;
            this.buttonRemove.Location = new System.Drawing.Point(441, 414);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(70, 35);
            this.buttonRemove.TabIndex = 45;
            this.buttonRemove.Text = "&REMOVE";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click_1);
            // 
            // buttonSaveGroup
            // 
            this.buttonSaveGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSaveGroup.BackgroundImage")));
            this.buttonSaveGroup.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveGroup.ForeColor = System.Drawing.Color.White;
            this.buttonSaveGroup.Location = new System.Drawing.Point(341, 414);
            this.buttonSaveGroup.Name = "buttonSaveGroup";
            this.buttonSaveGroup.Size = new System.Drawing.Size(70, 35);
            this.buttonSaveGroup.TabIndex = 44;
            this.buttonSaveGroup.Text = "&SAVE";
            this.buttonSaveGroup.UseVisualStyleBackColor = true;
            this.buttonSaveGroup.Click += new System.EventHandler(this.buttonSaveGroup_Click);
            // 
            // Grouping_GroupColumns
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(834, 461);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonSaveGroup);
            this.Controls.Add(this.dataGridViewGroup);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(900, 500);
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "Grouping_GroupColumns";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Grouping Filter";
            this.Load += new System.EventHandler(this.Tags_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView dataGridViewGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupColumnName;
        private System.Windows.Forms.DataGridViewComboBoxColumn type;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonSaveGroup;
    }
}
