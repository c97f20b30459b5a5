namespace BelmeTor
{
    partial class TagsConfigurationForm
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
            this.components = new System.ComponentModel.Container();
            this.panelTagConfigMaster = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxDataSourceName = new System.Windows.Forms.TextBox();
            this.labelType = new System.Windows.Forms.Label();
            this.comboBoxDataSourceType = new System.Windows.Forms.ComboBox();
            this.labelTopic = new System.Windows.Forms.Label();
            this.textBoxTopicName = new System.Windows.Forms.TextBox();
            this.buttonBrowseTags = new System.Windows.Forms.Button();
            this.buttonRemoveTags = new System.Windows.Forms.Button();
            this.labelTagCount = new System.Windows.Forms.Label();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnProperty = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTags = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelTagConfigMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTags)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTagConfigMaster
            // 
            this.panelTagConfigMaster.Controls.Add(this.labelTitle);
            this.panelTagConfigMaster.Controls.Add(this.labelName);
            this.panelTagConfigMaster.Controls.Add(this.textBoxDataSourceName);
            this.panelTagConfigMaster.Controls.Add(this.labelType);
            this.panelTagConfigMaster.Controls.Add(this.comboBoxDataSourceType);
            this.panelTagConfigMaster.Controls.Add(this.labelTopic);
            this.panelTagConfigMaster.Controls.Add(this.textBoxTopicName);
            this.panelTagConfigMaster.Controls.Add(this.buttonBrowseTags);
            this.panelTagConfigMaster.Controls.Add(this.buttonRemoveTags);
            this.panelTagConfigMaster.Controls.Add(this.labelTagCount);
            this.panelTagConfigMaster.Controls.Add(this.dataGridViewTags);
            this.panelTagConfigMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTagConfigMaster.Location = new System.Drawing.Point(0, 0);
            this.panelTagConfigMaster.Name = "panelTagConfigMaster";
            this.panelTagConfigMaster.Size = new System.Drawing.Size(884, 560);
            this.panelTagConfigMaster.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(20, 15);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(700, 25);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "Tags Configuration";
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(20, 55);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(150, 20);
            this.labelName.TabIndex = 2;
            this.labelName.Text = "Data Source Name :";
            // 
            // textBoxDataSourceName
            // 
            this.textBoxDataSourceName.Location = new System.Drawing.Point(180, 52);
            this.textBoxDataSourceName.Name = "textBoxDataSourceName";
            this.textBoxDataSourceName.Size = new System.Drawing.Size(250, 25);
            this.textBoxDataSourceName.TabIndex = 3;
            this.textBoxDataSourceName.TextChanged += new System.EventHandler(this.textBoxDataSourceName_TextChanged);
            this.textBoxDataSourceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxDataSourceName_KeyPress);
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(20, 90);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(150, 20);
            this.labelType.TabIndex = 4;
            this.labelType.Text = "Data Source Type :";
            // 
            // comboBoxDataSourceType
            // 
            this.comboBoxDataSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataSourceType.Items.AddRange(new object[] {
            "Alarm",
            "Batch",
            "CEL",
            "Archive"});
            this.comboBoxDataSourceType.Location = new System.Drawing.Point(180, 87);
            this.comboBoxDataSourceType.Name = "comboBoxDataSourceType";
            this.comboBoxDataSourceType.Size = new System.Drawing.Size(250, 25);
            this.comboBoxDataSourceType.TabIndex = 5;
            this.comboBoxDataSourceType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataSourceType_SelectedIndexChanged);
            // 
            // labelTopic
            // 
            this.labelTopic.Visible = false;
            this.labelTopic.Location = new System.Drawing.Point(460, 55);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.Size = new System.Drawing.Size(110, 20);
            this.labelTopic.TabIndex = 6;
            this.labelTopic.Text = "Topic Name :";
            // 
            // textBoxTopicName
            // 
            this.textBoxTopicName.Visible = false;
            this.textBoxTopicName.Location = new System.Drawing.Point(580, 52);
            this.textBoxTopicName.Name = "textBoxTopicName";
            this.textBoxTopicName.Size = new System.Drawing.Size(250, 25);
            this.textBoxTopicName.TabIndex = 7;
            this.textBoxTopicName.TextChanged += new System.EventHandler(this.textBoxTopicName_TextChanged);
            // 
            // buttonBrowseTags
            // 
            this.buttonBrowseTags.Location = new System.Drawing.Point(20, 125);
            this.buttonBrowseTags.Name = "buttonBrowseTags";
            this.buttonBrowseTags.Size = new System.Drawing.Size(150, 30);
            this.buttonBrowseTags.TabIndex = 8;
            this.buttonBrowseTags.Text = "Browse/Add Tags";
            this.buttonBrowseTags.UseVisualStyleBackColor = true;
            this.buttonBrowseTags.Click += new System.EventHandler(this.buttonBrowseTags_Click);
            // 
            // buttonRemoveTags
            // 
            this.buttonRemoveTags.Location = new System.Drawing.Point(180, 125);
            this.buttonRemoveTags.Name = "buttonRemoveTags";
            this.buttonRemoveTags.Size = new System.Drawing.Size(100, 30);
            this.buttonRemoveTags.TabIndex = 9;
            this.buttonRemoveTags.Text = "Remove";
            this.buttonRemoveTags.UseVisualStyleBackColor = true;
            this.buttonRemoveTags.Click += new System.EventHandler(this.buttonRemoveTags_Click);
            // 
            // labelTagCount
            // 
            this.labelTagCount.Location = new System.Drawing.Point(300, 131);
            this.labelTagCount.Name = "labelTagCount";
            this.labelTagCount.Size = new System.Drawing.Size(300, 20);
            this.labelTagCount.TabIndex = 10;
            this.labelTagCount.Text = "Tags added : 0";
            // 
            // columnName
            // 
            this.columnName.HeaderText = "Name";
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            this.columnName.Width = 420;
            // 
            // columnType
            // 
            this.columnType.HeaderText = "Type";
            this.columnType.Name = "columnType";
            this.columnType.Width = 150;
            // 
            // columnProperty
            // 
            this.columnProperty.HeaderText = "Property";
            this.columnProperty.Name = "columnProperty";
            this.columnProperty.Width = 200;
            // 
            // dataGridViewTags
            // 
            this.dataGridViewTags.AllowUserToAddRows = false;
            this.dataGridViewTags.AllowUserToDeleteRows = false;
            this.dataGridViewTags.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewTags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewTags.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTags.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnName,
            this.columnType,
            this.columnProperty});
            this.dataGridViewTags.Location = new System.Drawing.Point(20, 165);
            this.dataGridViewTags.Name = "dataGridViewTags";
            this.dataGridViewTags.Size = new System.Drawing.Size(840, 380);
            this.dataGridViewTags.TabIndex = 11;
            this.dataGridViewTags.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTags_CellValueChanged);
            this.dataGridViewTags.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewTags_CurrentCellDirtyStateChanged);
            // 
            // toolTip1
            // 
            // 
            // TagsConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 560);
            this.Controls.Add(this.panelTagConfigMaster);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TagsConfigurationForm";
            this.Text = "Tags Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTags)).EndInit();
            this.panelTagConfigMaster.ResumeLayout(false);
            this.panelTagConfigMaster.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panelTagConfigMaster;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxDataSourceName;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.ComboBox comboBoxDataSourceType;
        private System.Windows.Forms.Label labelTopic;
        private System.Windows.Forms.TextBox textBoxTopicName;
        private System.Windows.Forms.Button buttonBrowseTags;
        private System.Windows.Forms.Button buttonRemoveTags;
        private System.Windows.Forms.Label labelTagCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnType;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnProperty;
        private System.Windows.Forms.DataGridView dataGridViewTags;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
