namespace BelmeTor
{
    partial class SCADAvantage_FilterConfiguration
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelDelimiter;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxFilterColumns;
        private System.Windows.Forms.CheckedListBox checkedListBoxFilterValues;
        private System.Windows.Forms.TextBox textBoxDelimiter;
        private System.Windows.Forms.ListBox listBoxLevels;
        private System.Windows.Forms.ComboBox comboBoxSourceColumn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckedListBox checkedListBoxTargetColumns;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxDefaultSourceColumn;
        private System.Windows.Forms.LinkLabel linkLabelUpload;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox textBoxNewLevel;
        private System.Windows.Forms.Button buttonGetTags;
        private System.Windows.Forms.Panel panelPrimarySelection;
        private System.Windows.Forms.Panel panelSecondarySelection;
        private System.Windows.Forms.Panel panelPreview;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chProperty;
        private System.Windows.Forms.ColumnHeader chFormat;
        private System.Windows.Forms.Button buttonAddToMetadata;
        private System.Windows.Forms.Label labelLevelCount;
        private System.Windows.Forms.Button buttonAddLevel;
        private System.Windows.Forms.Button buttonRemoveLevel;
        public System.Windows.Forms.ListView listViewAdditionalColumnInfoList;
        private System.Windows.Forms.Button buttonSaveSelected;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxAdditional;
        private System.Windows.Forms.ListBox listBoxAdditional;
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCADAvantage_FilterConfiguration));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelDelimiter = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxFilterColumns = new System.Windows.Forms.ComboBox();
            this.checkedListBoxFilterValues = new System.Windows.Forms.CheckedListBox();
            this.textBoxDelimiter = new System.Windows.Forms.TextBox();
            this.listBoxLevels = new System.Windows.Forms.ListBox();
            this.comboBoxSourceColumn = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.checkedListBoxTargetColumns = new System.Windows.Forms.CheckedListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxDefaultSourceColumn = new System.Windows.Forms.ComboBox();
            this.linkLabelUpload = new System.Windows.Forms.LinkLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.textBoxNewLevel = new System.Windows.Forms.TextBox();
            this.buttonGetTags = new System.Windows.Forms.Button();
            this.panelPrimarySelection = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonRemoveLevel = new System.Windows.Forms.Button();
            this.buttonAddLevel = new System.Windows.Forms.Button();
            this.labelLevelCount = new System.Windows.Forms.Label();
            this.panelSecondarySelection = new System.Windows.Forms.Panel();
            this.buttonSaveSelected = new System.Windows.Forms.Button();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.buttonAddToMetadata = new System.Windows.Forms.Button();
            this.listViewAdditionalColumnInfoList = new System.Windows.Forms.ListView();
            this.chName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chProperty = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chFormat = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.checkBoxAdditional = new System.Windows.Forms.CheckBox();
            this.listBoxAdditional = new System.Windows.Forms.ListBox();
            this.panelPrimarySelection.SuspendLayout();
            this.panelSecondarySelection.SuspendLayout();
            this.panelPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Filter Column";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Filter Values";
            // 
            // labelDelimiter
            // 
            this.labelDelimiter.AutoSize = true;
            this.labelDelimiter.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDelimiter.Location = new System.Drawing.Point(6, 292);
            this.labelDelimiter.Name = "labelDelimiter";
            this.labelDelimiter.Size = new System.Drawing.Size(62, 17);
            this.labelDelimiter.TabIndex = 2;
            this.labelDelimiter.Text = "Delimiter";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 345);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "Set Levels";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(220, 17);
            this.label5.TabIndex = 4;
            this.label5.Text = "Assign Values To Runtime Columns";
            // 
            // comboBoxFilterColumns
            // 
            this.comboBoxFilterColumns.FormattingEnabled = true;
            this.comboBoxFilterColumns.Location = new System.Drawing.Point(9, 29);
            this.comboBoxFilterColumns.Name = "comboBoxFilterColumns";
            this.comboBoxFilterColumns.Size = new System.Drawing.Size(340, 25);
            this.comboBoxFilterColumns.TabIndex = 5;
            this.comboBoxFilterColumns.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilterColumns_SelectedIndexChanged);
            // 
            // checkedListBoxFilterValues
            // 
            this.checkedListBoxFilterValues.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkedListBoxFilterValues.FormattingEnabled = true;
            this.checkedListBoxFilterValues.HorizontalScrollbar = true;
            this.checkedListBoxFilterValues.Location = new System.Drawing.Point(9, 87);
            this.checkedListBoxFilterValues.Name = "checkedListBoxFilterValues";
            this.checkedListBoxFilterValues.Size = new System.Drawing.Size(340, 202);
            this.checkedListBoxFilterValues.TabIndex = 6;
            // 
            // textBoxDelimiter
            // 
            this.textBoxDelimiter.Location = new System.Drawing.Point(9, 313);
            this.textBoxDelimiter.MaxLength = 1;
            this.textBoxDelimiter.Name = "textBoxDelimiter";
            this.textBoxDelimiter.Size = new System.Drawing.Size(59, 25);
            this.textBoxDelimiter.TabIndex = 7;
            this.textBoxDelimiter.TextChanged += new System.EventHandler(this.textBoxDelimiter_TextChanged);
            // 
            // listBoxLevels
            // 
            this.listBoxLevels.FormattingEnabled = true;
            this.listBoxLevels.ItemHeight = 17;
            this.listBoxLevels.Location = new System.Drawing.Point(7, 399);
            this.listBoxLevels.Name = "listBoxLevels";
            this.listBoxLevels.Size = new System.Drawing.Size(340, 106);
            this.listBoxLevels.TabIndex = 8;
            this.listBoxLevels.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxLevels_MouseDoubleClick);
            // 
            // comboBoxSourceColumn
            // 
            this.comboBoxSourceColumn.FormattingEnabled = true;
            this.comboBoxSourceColumn.Items.AddRange(new object[] {
            "v1",
            "v2",
            "v3"});
            this.comboBoxSourceColumn.Location = new System.Drawing.Point(7, 508);
            this.comboBoxSourceColumn.Name = "comboBoxSourceColumn";
            this.comboBoxSourceColumn.Size = new System.Drawing.Size(300, 25);
            this.comboBoxSourceColumn.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label6.Location = new System.Drawing.Point(3, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "Target Column";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label7.Location = new System.Drawing.Point(5, 489);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 15);
            this.label7.TabIndex = 12;
            this.label7.Text = "Source Column";
            // 
            // checkedListBoxTargetColumns
            // 
            this.checkedListBoxTargetColumns.FormattingEnabled = true;
            this.checkedListBoxTargetColumns.Location = new System.Drawing.Point(8, 49);
            this.checkedListBoxTargetColumns.Name = "checkedListBoxTargetColumns";
            this.checkedListBoxTargetColumns.Size = new System.Drawing.Size(300, 424);
            this.checkedListBoxTargetColumns.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label8.Location = new System.Drawing.Point(5, 542);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 15);
            this.label8.TabIndex = 15;
            this.label8.Text = "Default Source Column";
            // 
            // comboBoxDefaultSourceColumn
            // 
            this.comboBoxDefaultSourceColumn.FormattingEnabled = true;
            this.comboBoxDefaultSourceColumn.Items.AddRange(new object[] {
            "v1",
            "v2",
            "v3"});
            this.comboBoxDefaultSourceColumn.Location = new System.Drawing.Point(7, 561);
            this.comboBoxDefaultSourceColumn.Name = "comboBoxDefaultSourceColumn";
            this.comboBoxDefaultSourceColumn.Size = new System.Drawing.Size(300, 25);
            this.comboBoxDefaultSourceColumn.TabIndex = 14;
            // 
            // linkLabelUpload
            // 
            this.linkLabelUpload.AutoSize = true;
            this.linkLabelUpload.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelUpload.Location = new System.Drawing.Point(298, 67);
            this.linkLabelUpload.Name = "linkLabelUpload";
            this.linkLabelUpload.Size = new System.Drawing.Size(51, 17);
            this.linkLabelUpload.TabIndex = 16;
            this.linkLabelUpload.TabStop = true;
            this.linkLabelUpload.Text = "Upload";
            this.linkLabelUpload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUpload_LinkClicked);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(10, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(146, 17);
            this.label9.TabIndex = 20;
            this.label9.Text = "Generated Column List";
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(186, 594);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(122, 30);
            this.buttonSave.TabIndex = 21;
            this.buttonSave.Text = "Add All Columns";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // textBoxNewLevel
            // 
            this.textBoxNewLevel.Location = new System.Drawing.Point(7, 366);
            this.textBoxNewLevel.MaxLength = 20;
            this.textBoxNewLevel.Name = "textBoxNewLevel";
            this.textBoxNewLevel.Size = new System.Drawing.Size(172, 25);
            this.textBoxNewLevel.TabIndex = 22;
            // 
            // buttonGetTags
            // 
            this.buttonGetTags.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonGetTags.BackgroundImage")));
            this.buttonGetTags.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGetTags.ForeColor = System.Drawing.Color.White;
            this.buttonGetTags.Location = new System.Drawing.Point(104, 594);
            this.buttonGetTags.Name = "buttonGetTags";
            this.buttonGetTags.Size = new System.Drawing.Size(150, 30);
            this.buttonGetTags.TabIndex = 23;
            this.buttonGetTags.Text = "Generagte Tags";
            this.buttonGetTags.UseVisualStyleBackColor = true;
            this.buttonGetTags.Click += new System.EventHandler(this.buttonGetTags_Click);
            // 
            // panelPrimarySelection
            // 
            this.panelPrimarySelection.Controls.Add(this.listBoxAdditional);
            this.panelPrimarySelection.Controls.Add(this.checkBoxAdditional);
            this.panelPrimarySelection.Controls.Add(this.label3);
            this.panelPrimarySelection.Controls.Add(this.buttonRemoveLevel);
            this.panelPrimarySelection.Controls.Add(this.buttonAddLevel);
            this.panelPrimarySelection.Controls.Add(this.labelLevelCount);
            this.panelPrimarySelection.Controls.Add(this.label1);
            this.panelPrimarySelection.Controls.Add(this.buttonGetTags);
            this.panelPrimarySelection.Controls.Add(this.label2);
            this.panelPrimarySelection.Controls.Add(this.textBoxNewLevel);
            this.panelPrimarySelection.Controls.Add(this.labelDelimiter);
            this.panelPrimarySelection.Controls.Add(this.label4);
            this.panelPrimarySelection.Controls.Add(this.comboBoxFilterColumns);
            this.panelPrimarySelection.Controls.Add(this.checkedListBoxFilterValues);
            this.panelPrimarySelection.Controls.Add(this.textBoxDelimiter);
            this.panelPrimarySelection.Controls.Add(this.linkLabelUpload);
            this.panelPrimarySelection.Controls.Add(this.listBoxLevels);
            this.panelPrimarySelection.Location = new System.Drawing.Point(12, 12);
            this.panelPrimarySelection.Name = "panelPrimarySelection";
            this.panelPrimarySelection.Size = new System.Drawing.Size(359, 637);
            this.panelPrimarySelection.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(202, 316);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 17);
            this.label3.TabIndex = 28;
            this.label3.Text = "Max Levels Allowed";
            // 
            // buttonRemoveLevel
            // 
            this.buttonRemoveLevel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveLevel.BackgroundImage")));
            this.buttonRemoveLevel.Location = new System.Drawing.Point(316, 363);
            this.buttonRemoveLevel.Name = "buttonRemoveLevel";
            this.buttonRemoveLevel.Size = new System.Drawing.Size(30, 30);
            this.buttonRemoveLevel.TabIndex = 27;
            this.buttonRemoveLevel.UseVisualStyleBackColor = true;
            this.buttonRemoveLevel.Click += new System.EventHandler(this.buttonRemoveLevel_Click);
            // 
            // buttonAddLevel
            // 
            this.buttonAddLevel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddLevel.BackgroundImage")));
            this.buttonAddLevel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAddLevel.Location = new System.Drawing.Point(280, 363);
            this.buttonAddLevel.Name = "buttonAddLevel";
            this.buttonAddLevel.Size = new System.Drawing.Size(30, 30);
            this.buttonAddLevel.TabIndex = 26;
            this.buttonAddLevel.UseVisualStyleBackColor = true;
            this.buttonAddLevel.Click += new System.EventHandler(this.buttonAddLevel_Click);
            // 
            // labelLevelCount
            // 
            this.labelLevelCount.AutoSize = true;
            this.labelLevelCount.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLevelCount.Location = new System.Drawing.Point(320, 316);
            this.labelLevelCount.Name = "labelLevelCount";
            this.labelLevelCount.Size = new System.Drawing.Size(21, 17);
            this.labelLevelCount.TabIndex = 25;
            this.labelLevelCount.Text = "= ";
            // 
            // panelSecondarySelection
            // 
            this.panelSecondarySelection.Controls.Add(this.buttonSaveSelected);
            this.panelSecondarySelection.Controls.Add(this.label5);
            this.panelSecondarySelection.Controls.Add(this.comboBoxSourceColumn);
            this.panelSecondarySelection.Controls.Add(this.buttonSave);
            this.panelSecondarySelection.Controls.Add(this.label6);
            this.panelSecondarySelection.Controls.Add(this.label7);
            this.panelSecondarySelection.Controls.Add(this.checkedListBoxTargetColumns);
            this.panelSecondarySelection.Controls.Add(this.label8);
            this.panelSecondarySelection.Controls.Add(this.comboBoxDefaultSourceColumn);
            this.panelSecondarySelection.Location = new System.Drawing.Point(377, 12);
            this.panelSecondarySelection.Name = "panelSecondarySelection";
            this.panelSecondarySelection.Size = new System.Drawing.Size(318, 637);
            this.panelSecondarySelection.TabIndex = 25;
            // 
            // buttonSaveSelected
            // 
            this.buttonSaveSelected.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSaveSelected.BackgroundImage")));
            this.buttonSaveSelected.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveSelected.ForeColor = System.Drawing.Color.White;
            this.buttonSaveSelected.Location = new System.Drawing.Point(8, 594);
            this.buttonSaveSelected.Name = "buttonSaveSelected";
            this.buttonSaveSelected.Size = new System.Drawing.Size(127, 30);
            this.buttonSaveSelected.TabIndex = 22;
            this.buttonSaveSelected.Text = "Add Selected";
            this.buttonSaveSelected.UseVisualStyleBackColor = true;
            this.buttonSaveSelected.Click += new System.EventHandler(this.button1_Click);
            // 
            // panelPreview
            // 
            this.panelPreview.Controls.Add(this.buttonAddToMetadata);
            this.panelPreview.Controls.Add(this.listViewAdditionalColumnInfoList);
            this.panelPreview.Controls.Add(this.label9);
            this.panelPreview.Location = new System.Drawing.Point(701, 12);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(424, 637);
            this.panelPreview.TabIndex = 26;
            // 
            // buttonAddToMetadata
            // 
            this.buttonAddToMetadata.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddToMetadata.BackgroundImage")));
            this.buttonAddToMetadata.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddToMetadata.ForeColor = System.Drawing.Color.White;
            this.buttonAddToMetadata.Location = new System.Drawing.Point(137, 594);
            this.buttonAddToMetadata.Name = "buttonAddToMetadata";
            this.buttonAddToMetadata.Size = new System.Drawing.Size(150, 30);
            this.buttonAddToMetadata.TabIndex = 22;
            this.buttonAddToMetadata.Text = "Save New Columns";
            this.buttonAddToMetadata.UseVisualStyleBackColor = true;
            this.buttonAddToMetadata.Click += new System.EventHandler(this.buttonAddToMetadata_Click);
            // 
            // listViewAdditionalColumnInfoList
            // 
            this.listViewAdditionalColumnInfoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chType,
            this.chProperty,
            this.chFormat});
            this.listViewAdditionalColumnInfoList.Font = new System.Drawing.Font("Ebrima", 9F);
            this.listViewAdditionalColumnInfoList.FullRowSelect = true;
            this.listViewAdditionalColumnInfoList.HideSelection = false;
            this.listViewAdditionalColumnInfoList.Location = new System.Drawing.Point(10, 39);
            this.listViewAdditionalColumnInfoList.Name = "listViewAdditionalColumnInfoList";
            this.listViewAdditionalColumnInfoList.Size = new System.Drawing.Size(404, 549);
            this.listViewAdditionalColumnInfoList.TabIndex = 45;
            this.listViewAdditionalColumnInfoList.UseCompatibleStateImageBehavior = false;
            this.listViewAdditionalColumnInfoList.View = System.Windows.Forms.View.Details;
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 138;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 65;
            // 
            // chProperty
            // 
            this.chProperty.Text = "Property";
            this.chProperty.Width = 64;
            // 
            // chFormat
            // 
            this.chFormat.Text = "Format";
            this.chFormat.Width = 110;
            // 
            // checkBoxAdditional
            // 
            this.checkBoxAdditional.AutoSize = true;
            this.checkBoxAdditional.Location = new System.Drawing.Point(188, 369);
            this.checkBoxAdditional.Name = "checkBoxAdditional";
            this.checkBoxAdditional.Size = new System.Drawing.Size(86, 21);
            this.checkBoxAdditional.TabIndex = 29;
            this.checkBoxAdditional.Text = "Additional";
            this.checkBoxAdditional.UseVisualStyleBackColor = true;
            // 
            // listBoxAdditional
            // 
            this.listBoxAdditional.FormattingEnabled = true;
            this.listBoxAdditional.ItemHeight = 17;
            this.listBoxAdditional.Location = new System.Drawing.Point(6, 514);
            this.listBoxAdditional.Name = "listBoxAdditional";
            this.listBoxAdditional.Size = new System.Drawing.Size(340, 72);
            this.listBoxAdditional.TabIndex = 30;
            // 
            // SCADAvantage_FilterConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1131, 661);
            this.Controls.Add(this.panelPreview);
            this.Controls.Add(this.panelSecondarySelection);
            this.Controls.Add(this.panelPrimarySelection);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SCADAvantage_FilterConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SCADAvantage Filter Configuration";
            this.Load += new System.EventHandler(this.SCADAvantage_FilterConfiguration_Load);
            this.panelPrimarySelection.ResumeLayout(false);
            this.panelPrimarySelection.PerformLayout();
            this.panelSecondarySelection.ResumeLayout(false);
            this.panelSecondarySelection.PerformLayout();
            this.panelPreview.ResumeLayout(false);
            this.panelPreview.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
