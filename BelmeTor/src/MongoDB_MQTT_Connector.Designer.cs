namespace BelmeTor
{
    partial class MongoDB_MQTT_Connector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MongoDB_MQTT_Connector));
            this.labelSelectTable = new System.Windows.Forms.Label();
            this.linkLabelGetColumns = new System.Windows.Forms.LinkLabel();
            this.comboBoxmMongoCollections = new System.Windows.Forms.ComboBox();
            this.listViewSourceColumnInfoList = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.textBoxTopic = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelSelectTable
            // 
            this.labelSelectTable.AutoSize = true;
            this.labelSelectTable.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectTable.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelSelectTable.Location = new System.Drawing.Point(2, 8);
            this.labelSelectTable.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSelectTable.Name = "labelSelectTable";
            this.labelSelectTable.Size = new System.Drawing.Size(110, 17);
            this.labelSelectTable.TabIndex = 20;
            this.labelSelectTable.Text = "Select Collection";
            // 
            // linkLabelGetColumns
            // 
            this.linkLabelGetColumns.AutoSize = true;
            this.linkLabelGetColumns.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelGetColumns.Location = new System.Drawing.Point(277, 11);
            this.linkLabelGetColumns.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.linkLabelGetColumns.Name = "linkLabelGetColumns";
            this.linkLabelGetColumns.Size = new System.Drawing.Size(82, 17);
            this.linkLabelGetColumns.TabIndex = 22;
            this.linkLabelGetColumns.TabStop = true;
            this.linkLabelGetColumns.Text = "Get Columns";
            this.linkLabelGetColumns.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGetColumns_LinkClicked);
            // 
            // comboBoxmMongoCollections
            // 
            this.comboBoxmMongoCollections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxmMongoCollections.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxmMongoCollections.FormattingEnabled = true;
            this.comboBoxmMongoCollections.Location = new System.Drawing.Point(111, 9);
            this.comboBoxmMongoCollections.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxmMongoCollections.Name = "comboBoxmMongoCollections";
            this.comboBoxmMongoCollections.Size = new System.Drawing.Size(161, 23);
            this.comboBoxmMongoCollections.Sorted = true;
            this.comboBoxmMongoCollections.TabIndex = 21;
            this.comboBoxmMongoCollections.SelectedIndexChanged += new System.EventHandler(this.comboBoxmMongoCollections_SelectedIndexChanged);
            // 
            // listViewSourceColumnInfoList
            // 
            this.listViewSourceColumnInfoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewSourceColumnInfoList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSourceColumnInfoList.FullRowSelect = true;
            this.listViewSourceColumnInfoList.HideSelection = false;
            this.listViewSourceColumnInfoList.Location = new System.Drawing.Point(9, 46);
            this.listViewSourceColumnInfoList.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.listViewSourceColumnInfoList.Name = "listViewSourceColumnInfoList";
            this.listViewSourceColumnInfoList.Size = new System.Drawing.Size(350, 268);
            this.listViewSourceColumnInfoList.TabIndex = 46;
            this.listViewSourceColumnInfoList.UseCompatibleStateImageBehavior = false;
            this.listViewSourceColumnInfoList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Name";
            this.columnHeader5.Width = 189;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Type";
            this.columnHeader6.Width = 87;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Property";
            this.columnHeader7.Width = 76;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Format";
            this.columnHeader8.Width = 110;
            // 
            // textBoxTopic
            // 
            this.textBoxTopic.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTopic.Location = new System.Drawing.Point(98, 324);
            this.textBoxTopic.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxTopic.Name = "textBoxTopic";
            this.textBoxTopic.Size = new System.Drawing.Size(174, 24);
            this.textBoxTopic.TabIndex = 48;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 324);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 15);
            this.label1.TabIndex = 47;
            this.label1.Text = "Topic Name";
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(124, 356);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(112, 24);
            this.buttonSave.TabIndex = 49;
            this.buttonSave.Text = "SAVE DATASOURCE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(285, 331);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(74, 17);
            this.checkBox1.TabIndex = 50;
            this.checkBox1.Text = "Edit Topic";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // MongoDB_MQTT_Connector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(368, 387);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxTopic);
            this.Controls.Add(this.listViewSourceColumnInfoList);
            this.Controls.Add(this.labelSelectTable);
            this.Controls.Add(this.linkLabelGetColumns);
            this.Controls.Add(this.comboBoxmMongoCollections);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "MongoDB_MQTT_Connector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MongoDB_MQTT_Connector";
            this.Load += new System.EventHandler(this.MongoDB_MQTT_Connector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelSelectTable;
        private System.Windows.Forms.LinkLabel linkLabelGetColumns;
        private System.Windows.Forms.ComboBox comboBoxmMongoCollections;
        private System.Windows.Forms.ListView listViewSourceColumnInfoList;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TextBox textBoxTopic;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
