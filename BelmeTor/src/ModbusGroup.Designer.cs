namespace BelmeTor
{
    partial class ModbusGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusGroup));
            this.comboBoxCollectionType = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBoxSortColumn = new System.Windows.Forms.TextBox();
            this.labelCollectionType = new System.Windows.Forms.Label();
            this.textBoxGroupName = new System.Windows.Forms.TextBox();
            this.labelGroupName = new System.Windows.Forms.Label();
            this.checkedListBoxTagsList = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.treeViewCurrentSelection = new System.Windows.Forms.TreeView();
            this.checkedListBoxSlavesList = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxGatewaysList = new System.Windows.Forms.CheckedListBox();
            this.comboBoxSelectedGateways = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabelAddSlaves = new System.Windows.Forms.LinkLabel();
            this.linkLabelCreateGroup = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxSelectedSlaves = new System.Windows.Forms.ComboBox();
            this.linkLabelAddTags = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxSelectGateway = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxCollectionType
            // 
            this.comboBoxCollectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCollectionType.FormattingEnabled = true;
            this.comboBoxCollectionType.Items.AddRange(new object[] {
            "Alarm",
            "Batch",
            "CEL",
            "Archive"});
            this.comboBoxCollectionType.Location = new System.Drawing.Point(140, 84);
            this.comboBoxCollectionType.Name = "comboBoxCollectionType";
            this.comboBoxCollectionType.Size = new System.Drawing.Size(170, 25);
            this.comboBoxCollectionType.TabIndex = 11;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label27.Location = new System.Drawing.Point(7, 56);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(97, 17);
            this.label27.TabIndex = 8;
            this.label27.Text = "Unique Column";
            // 
            // textBoxSortColumn
            // 
            this.textBoxSortColumn.Location = new System.Drawing.Point(140, 53);
            this.textBoxSortColumn.Name = "textBoxSortColumn";
            this.textBoxSortColumn.Size = new System.Drawing.Size(170, 25);
            this.textBoxSortColumn.TabIndex = 9;
            this.textBoxSortColumn.Text = "Time";
            // 
            // labelCollectionType
            // 
            this.labelCollectionType.AutoSize = true;
            this.labelCollectionType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelCollectionType.Location = new System.Drawing.Point(8, 87);
            this.labelCollectionType.Name = "labelCollectionType";
            this.labelCollectionType.Size = new System.Drawing.Size(97, 17);
            this.labelCollectionType.TabIndex = 10;
            this.labelCollectionType.Text = "Collection Type";
            // 
            // textBoxGroupName
            // 
            this.textBoxGroupName.Location = new System.Drawing.Point(140, 22);
            this.textBoxGroupName.Name = "textBoxGroupName";
            this.textBoxGroupName.Size = new System.Drawing.Size(169, 25);
            this.textBoxGroupName.TabIndex = 8;
            // 
            // labelGroupName
            // 
            this.labelGroupName.AutoSize = true;
            this.labelGroupName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelGroupName.Location = new System.Drawing.Point(6, 25);
            this.labelGroupName.Name = "labelGroupName";
            this.labelGroupName.Size = new System.Drawing.Size(43, 17);
            this.labelGroupName.TabIndex = 12;
            this.labelGroupName.Text = "Name";
            // 
            // checkedListBoxTagsList
            // 
            this.checkedListBoxTagsList.CheckOnClick = true;
            this.checkedListBoxTagsList.FormattingEnabled = true;
            this.checkedListBoxTagsList.Location = new System.Drawing.Point(140, 90);
            this.checkedListBoxTagsList.Name = "checkedListBoxTagsList";
            this.checkedListBoxTagsList.Size = new System.Drawing.Size(169, 144);
            this.checkedListBoxTagsList.TabIndex = 23;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label4.Location = new System.Drawing.Point(8, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 17);
            this.label4.TabIndex = 20;
            this.label4.Text = "Select Tags\r\n";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label3.Location = new System.Drawing.Point(8, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 17);
            this.label3.TabIndex = 19;
            this.label3.Text = "Select Slaves";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(8, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 34);
            this.label2.TabIndex = 18;
            this.label2.Text = "Select Gateways\r\nto add in Group";
            // 
            // treeViewCurrentSelection
            // 
            this.treeViewCurrentSelection.Location = new System.Drawing.Point(2, 22);
            this.treeViewCurrentSelection.Name = "treeViewCurrentSelection";
            this.treeViewCurrentSelection.Size = new System.Drawing.Size(306, 650);
            this.treeViewCurrentSelection.TabIndex = 24;
            // 
            // checkedListBoxSlavesList
            // 
            this.checkedListBoxSlavesList.CheckOnClick = true;
            this.checkedListBoxSlavesList.FormattingEnabled = true;
            this.checkedListBoxSlavesList.Location = new System.Drawing.Point(140, 56);
            this.checkedListBoxSlavesList.Name = "checkedListBoxSlavesList";
            this.checkedListBoxSlavesList.Size = new System.Drawing.Size(170, 104);
            this.checkedListBoxSlavesList.TabIndex = 22;
            // 
            // checkedListBoxGatewaysList
            // 
            this.checkedListBoxGatewaysList.CheckOnClick = true;
            this.checkedListBoxGatewaysList.FormattingEnabled = true;
            this.checkedListBoxGatewaysList.Location = new System.Drawing.Point(140, 115);
            this.checkedListBoxGatewaysList.Name = "checkedListBoxGatewaysList";
            this.checkedListBoxGatewaysList.Size = new System.Drawing.Size(170, 64);
            this.checkedListBoxGatewaysList.TabIndex = 25;
            // 
            // comboBoxSelectedGateways
            // 
            this.comboBoxSelectedGateways.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectedGateways.FormattingEnabled = true;
            this.comboBoxSelectedGateways.Location = new System.Drawing.Point(140, 25);
            this.comboBoxSelectedGateways.Name = "comboBoxSelectedGateways";
            this.comboBoxSelectedGateways.Size = new System.Drawing.Size(170, 25);
            this.comboBoxSelectedGateways.TabIndex = 28;
            this.comboBoxSelectedGateways.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectedGateways_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 17);
            this.label1.TabIndex = 29;
            this.label1.Text = "Select Gateway";
            // 
            // linkLabelAddSlaves
            // 
            this.linkLabelAddSlaves.AutoSize = true;
            this.linkLabelAddSlaves.Location = new System.Drawing.Point(62, 166);
            this.linkLabelAddSlaves.Name = "linkLabelAddSlaves";
            this.linkLabelAddSlaves.Size = new System.Drawing.Size(193, 17);
            this.linkLabelAddSlaves.TabIndex = 30;
            this.linkLabelAddSlaves.TabStop = true;
            this.linkLabelAddSlaves.Text = "Add Slaves to selected Gateway";
            this.linkLabelAddSlaves.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAddSlaves_LinkClicked);
            // 
            // linkLabelCreateGroup
            // 
            this.linkLabelCreateGroup.AutoSize = true;
            this.linkLabelCreateGroup.Location = new System.Drawing.Point(119, 184);
            this.linkLabelCreateGroup.Name = "linkLabelCreateGroup";
            this.linkLabelCreateGroup.Size = new System.Drawing.Size(87, 17);
            this.linkLabelCreateGroup.TabIndex = 27;
            this.linkLabelCreateGroup.TabStop = true;
            this.linkLabelCreateGroup.Text = "Create Group";
            this.linkLabelCreateGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCreateGroup_LinkClicked);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label5.Location = new System.Drawing.Point(6, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 17);
            this.label5.TabIndex = 32;
            this.label5.Text = "Select Slave";
            // 
            // comboBoxSelectedSlaves
            // 
            this.comboBoxSelectedSlaves.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectedSlaves.FormattingEnabled = true;
            this.comboBoxSelectedSlaves.Location = new System.Drawing.Point(140, 58);
            this.comboBoxSelectedSlaves.Name = "comboBoxSelectedSlaves";
            this.comboBoxSelectedSlaves.Size = new System.Drawing.Size(170, 25);
            this.comboBoxSelectedSlaves.TabIndex = 31;
            this.comboBoxSelectedSlaves.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectedSlaves_SelectedIndexChanged);
            // 
            // linkLabelAddTags
            // 
            this.linkLabelAddTags.AutoSize = true;
            this.linkLabelAddTags.Location = new System.Drawing.Point(78, 240);
            this.linkLabelAddTags.Name = "linkLabelAddTags";
            this.linkLabelAddTags.Size = new System.Drawing.Size(166, 17);
            this.linkLabelAddTags.TabIndex = 33;
            this.linkLabelAddTags.TabStop = true;
            this.linkLabelAddTags.Text = "Add Tags to selected Slave";
            this.linkLabelAddTags.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAddTags_LinkClicked);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label6.Location = new System.Drawing.Point(7, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 17);
            this.label6.TabIndex = 35;
            this.label6.Text = "Select Gateway";
            // 
            // comboBoxSelectGateway
            // 
            this.comboBoxSelectGateway.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectGateway.FormattingEnabled = true;
            this.comboBoxSelectGateway.Location = new System.Drawing.Point(140, 26);
            this.comboBoxSelectGateway.Name = "comboBoxSelectGateway";
            this.comboBoxSelectGateway.Size = new System.Drawing.Size(170, 25);
            this.comboBoxSelectGateway.TabIndex = 34;
            this.comboBoxSelectGateway.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectGateway_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelGroupName);
            this.groupBox1.Controls.Add(this.labelCollectionType);
            this.groupBox1.Controls.Add(this.textBoxGroupName);
            this.groupBox1.Controls.Add(this.textBoxSortColumn);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.comboBoxCollectionType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkedListBoxGatewaysList);
            this.groupBox1.Controls.Add(this.linkLabelCreateGroup);
            this.groupBox1.Location = new System.Drawing.Point(10, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(319, 208);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Group Configuration";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.checkedListBoxSlavesList);
            this.groupBox2.Controls.Add(this.comboBoxSelectedGateways);
            this.groupBox2.Controls.Add(this.linkLabelAddSlaves);
            this.groupBox2.Location = new System.Drawing.Point(10, 214);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(319, 192);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Add Slaves to Gateway";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.checkedListBoxTagsList);
            this.groupBox3.Controls.Add(this.linkLabelAddTags);
            this.groupBox3.Controls.Add(this.comboBoxSelectedSlaves);
            this.groupBox3.Controls.Add(this.comboBoxSelectGateway);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(10, 412);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(319, 266);
            this.groupBox3.TabIndex = 38;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Add Tags to Gateway->Slave";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.treeViewCurrentSelection);
            this.groupBox4.Location = new System.Drawing.Point(340, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(310, 675);
            this.groupBox4.TabIndex = 39;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Current Group Selection";
            // 
            // ModbusGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(664, 691);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(680, 730);
            this.MinimumSize = new System.Drawing.Size(680, 730);
            this.Name = "ModbusGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Group Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModbusGroup_FormClosing);
            this.Load += new System.EventHandler(this.ModbusGroup_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBoxSortColumn;
        private System.Windows.Forms.Label labelCollectionType;
        private System.Windows.Forms.TextBox textBoxGroupName;
        private System.Windows.Forms.Label labelGroupName;
        private System.Windows.Forms.CheckedListBox checkedListBoxTagsList;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TreeView treeViewCurrentSelection;
        private System.Windows.Forms.CheckedListBox checkedListBoxSlavesList;
        private System.Windows.Forms.CheckedListBox checkedListBoxGatewaysList;
        private System.Windows.Forms.ComboBox comboBoxSelectedGateways;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLabelAddSlaves;
        private System.Windows.Forms.LinkLabel linkLabelCreateGroup;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxSelectedSlaves;
        private System.Windows.Forms.LinkLabel linkLabelAddTags;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxSelectGateway;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.ComboBox comboBoxCollectionType;
        private System.Windows.Forms.GroupBox groupBox4;
    }
}
