namespace BelmeTor
{
    partial class ModbusRemover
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusRemover));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelGroupName = new System.Windows.Forms.Label();
            this.textBoxGroupName = new System.Windows.Forms.TextBox();
            this.tabControlGroup = new System.Windows.Forms.TabControl();
            this.tabPageGateways = new System.Windows.Forms.TabPage();
            this.checkedListBoxGatewaysGateways = new System.Windows.Forms.CheckedListBox();
            this.buttonDeleteGateway = new System.Windows.Forms.Button();
            this.tabPageSlaves = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxSlaves = new System.Windows.Forms.ComboBox();
            this.checkedListBoxSlavesGateways = new System.Windows.Forms.CheckedListBox();
            this.buttonDeleteSlave = new System.Windows.Forms.Button();
            this.tabPageTags = new System.Windows.Forms.TabPage();
            this.comboBoxTagsSlaves = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkedListBoxTagsGateways = new System.Windows.Forms.CheckedListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxTags = new System.Windows.Forms.ComboBox();
            this.buttonDeleteTag = new System.Windows.Forms.Button();
            this.tabControlGroup.SuspendLayout();
            this.tabPageGateways.SuspendLayout();
            this.tabPageSlaves.SuspendLayout();
            this.tabPageTags.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label3.Location = new System.Drawing.Point(6, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 17);
            this.label3.TabIndex = 39;
            this.label3.Text = "Tags";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label2.Location = new System.Drawing.Point(6, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 38;
            this.label2.Text = "Slaves";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 17);
            this.label1.TabIndex = 37;
            this.label1.Text = "Gateways";
            // 
            // labelGroupName
            // 
            this.labelGroupName.AutoSize = true;
            this.labelGroupName.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelGroupName.Location = new System.Drawing.Point(7, 17);
            this.labelGroupName.Name = "labelGroupName";
            this.labelGroupName.Size = new System.Drawing.Size(43, 17);
            this.labelGroupName.TabIndex = 36;
            this.labelGroupName.Text = "Name";
            // 
            // textBoxGroupName
            // 
            this.textBoxGroupName.Location = new System.Drawing.Point(90, 13);
            this.textBoxGroupName.Name = "textBoxGroupName";
            this.textBoxGroupName.Size = new System.Drawing.Size(169, 25);
            this.textBoxGroupName.TabIndex = 40;
            // 
            // tabControlGroup
            // 
            this.tabControlGroup.Controls.Add(this.tabPageGateways);
            this.tabControlGroup.Controls.Add(this.tabPageSlaves);
            this.tabControlGroup.Controls.Add(this.tabPageTags);
            this.tabControlGroup.Location = new System.Drawing.Point(10, 47);
            this.tabControlGroup.Name = "tabControlGroup";
            this.tabControlGroup.SelectedIndex = 0;
            this.tabControlGroup.Size = new System.Drawing.Size(270, 290);
            this.tabControlGroup.TabIndex = 44;
            this.tabControlGroup.SelectedIndexChanged += new System.EventHandler(this.tabControlGroup_SelectedIndexChanged);
            // 
            // tabPageGateways
            // 
            this.tabPageGateways.Controls.Add(this.checkedListBoxGatewaysGateways);
            this.tabPageGateways.Controls.Add(this.buttonDeleteGateway);
            this.tabPageGateways.Controls.Add(this.label1);
            this.tabPageGateways.Location = new System.Drawing.Point(4, 26);
            this.tabPageGateways.Name = "tabPageGateways";
            this.tabPageGateways.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGateways.Size = new System.Drawing.Size(262, 260);
            this.tabPageGateways.TabIndex = 0;
            this.tabPageGateways.Text = "Gateways";
            this.tabPageGateways.UseVisualStyleBackColor = true;
            // 
            // checkedListBoxGatewaysGateways
            // 
            this.checkedListBoxGatewaysGateways.CheckOnClick = true;
            this.checkedListBoxGatewaysGateways.FormattingEnabled = true;
            this.checkedListBoxGatewaysGateways.Location = new System.Drawing.Point(75, 12);
            this.checkedListBoxGatewaysGateways.Name = "checkedListBoxGatewaysGateways";
            this.checkedListBoxGatewaysGateways.Size = new System.Drawing.Size(170, 204);
            this.checkedListBoxGatewaysGateways.TabIndex = 48;
            // 
            // buttonDeleteGateway
            // 
            this.buttonDeleteGateway.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDeleteGateway.BackgroundImage")));
            this.buttonDeleteGateway.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteGateway.ForeColor = System.Drawing.Color.White;
            this.buttonDeleteGateway.Location = new System.Drawing.Point(66, 225);
            this.buttonDeleteGateway.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDeleteGateway.Name = "buttonDeleteGateway";
            this.buttonDeleteGateway.Size = new System.Drawing.Size(130, 28);
            this.buttonDeleteGateway.TabIndex = 44;
            this.buttonDeleteGateway.Text = "DELETE GATEWAY";
            this.buttonDeleteGateway.UseVisualStyleBackColor = true;
            this.buttonDeleteGateway.Click += new System.EventHandler(this.buttonDeleteGateway_Click);
            // 
            // tabPageSlaves
            // 
            this.tabPageSlaves.Controls.Add(this.label4);
            this.tabPageSlaves.Controls.Add(this.comboBoxSlaves);
            this.tabPageSlaves.Controls.Add(this.checkedListBoxSlavesGateways);
            this.tabPageSlaves.Controls.Add(this.buttonDeleteSlave);
            this.tabPageSlaves.Controls.Add(this.label2);
            this.tabPageSlaves.Location = new System.Drawing.Point(4, 26);
            this.tabPageSlaves.Name = "tabPageSlaves";
            this.tabPageSlaves.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSlaves.Size = new System.Drawing.Size(262, 260);
            this.tabPageSlaves.TabIndex = 1;
            this.tabPageSlaves.Text = "Slaves";
            this.tabPageSlaves.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label4.Location = new System.Drawing.Point(5, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 34);
            this.label4.TabIndex = 46;
            this.label4.Text = "Part of\r\nGateways";
            // 
            // comboBoxSlaves
            // 
            this.comboBoxSlaves.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaves.FormattingEnabled = true;
            this.comboBoxSlaves.Location = new System.Drawing.Point(75, 12);
            this.comboBoxSlaves.Name = "comboBoxSlaves";
            this.comboBoxSlaves.Size = new System.Drawing.Size(170, 25);
            this.comboBoxSlaves.TabIndex = 46;
            this.comboBoxSlaves.SelectedIndexChanged += new System.EventHandler(this.comboBoxSlaves_SelectedIndexChanged);
            // 
            // checkedListBoxSlavesGateways
            // 
            this.checkedListBoxSlavesGateways.CheckOnClick = true;
            this.checkedListBoxSlavesGateways.FormattingEnabled = true;
            this.checkedListBoxSlavesGateways.Location = new System.Drawing.Point(75, 51);
            this.checkedListBoxSlavesGateways.Name = "checkedListBoxSlavesGateways";
            this.checkedListBoxSlavesGateways.Size = new System.Drawing.Size(170, 164);
            this.checkedListBoxSlavesGateways.TabIndex = 47;
            // 
            // buttonDeleteSlave
            // 
            this.buttonDeleteSlave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDeleteSlave.BackgroundImage")));
            this.buttonDeleteSlave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteSlave.ForeColor = System.Drawing.Color.White;
            this.buttonDeleteSlave.Location = new System.Drawing.Point(66, 225);
            this.buttonDeleteSlave.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDeleteSlave.Name = "buttonDeleteSlave";
            this.buttonDeleteSlave.Size = new System.Drawing.Size(130, 28);
            this.buttonDeleteSlave.TabIndex = 45;
            this.buttonDeleteSlave.Text = "DELETE SLAVE";
            this.buttonDeleteSlave.UseVisualStyleBackColor = true;
            this.buttonDeleteSlave.Click += new System.EventHandler(this.buttonDeleteSlave_Click);
            // 
            // tabPageTags
            // 
            this.tabPageTags.Controls.Add(this.comboBoxTagsSlaves);
            this.tabPageTags.Controls.Add(this.label6);
            this.tabPageTags.Controls.Add(this.checkedListBoxTagsGateways);
            this.tabPageTags.Controls.Add(this.label5);
            this.tabPageTags.Controls.Add(this.comboBoxTags);
            this.tabPageTags.Controls.Add(this.buttonDeleteTag);
            this.tabPageTags.Controls.Add(this.label3);
            this.tabPageTags.Location = new System.Drawing.Point(4, 26);
            this.tabPageTags.Name = "tabPageTags";
            this.tabPageTags.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTags.Size = new System.Drawing.Size(262, 260);
            this.tabPageTags.TabIndex = 2;
            this.tabPageTags.Text = "Tags";
            this.tabPageTags.UseVisualStyleBackColor = true;
            // 
            // comboBoxTagsSlaves
            // 
            this.comboBoxTagsSlaves.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTagsSlaves.FormattingEnabled = true;
            this.comboBoxTagsSlaves.Location = new System.Drawing.Point(75, 51);
            this.comboBoxTagsSlaves.Name = "comboBoxTagsSlaves";
            this.comboBoxTagsSlaves.Size = new System.Drawing.Size(170, 25);
            this.comboBoxTagsSlaves.TabIndex = 51;
            this.comboBoxTagsSlaves.SelectedIndexChanged += new System.EventHandler(this.comboBoxTagsSlaves_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label6.Location = new System.Drawing.Point(6, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 34);
            this.label6.TabIndex = 49;
            this.label6.Text = "Part of\r\nGateways";
            // 
            // checkedListBoxTagsGateways
            // 
            this.checkedListBoxTagsGateways.CheckOnClick = true;
            this.checkedListBoxTagsGateways.FormattingEnabled = true;
            this.checkedListBoxTagsGateways.Location = new System.Drawing.Point(75, 94);
            this.checkedListBoxTagsGateways.Name = "checkedListBoxTagsGateways";
            this.checkedListBoxTagsGateways.Size = new System.Drawing.Size(170, 124);
            this.checkedListBoxTagsGateways.TabIndex = 50;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label5.Location = new System.Drawing.Point(6, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 34);
            this.label5.TabIndex = 47;
            this.label5.Text = "Part of\r\nSlaves";
            // 
            // comboBoxTags
            // 
            this.comboBoxTags.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTags.FormattingEnabled = true;
            this.comboBoxTags.Location = new System.Drawing.Point(75, 12);
            this.comboBoxTags.Name = "comboBoxTags";
            this.comboBoxTags.Size = new System.Drawing.Size(170, 25);
            this.comboBoxTags.TabIndex = 47;
            this.comboBoxTags.SelectedIndexChanged += new System.EventHandler(this.comboBoxTags_SelectedIndexChanged);
            // 
            // buttonDeleteTag
            // 
            this.buttonDeleteTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDeleteTag.BackgroundImage")));
            this.buttonDeleteTag.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteTag.ForeColor = System.Drawing.Color.White;
            this.buttonDeleteTag.Location = new System.Drawing.Point(66, 225);
            this.buttonDeleteTag.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDeleteTag.Name = "buttonDeleteTag";
            this.buttonDeleteTag.Size = new System.Drawing.Size(130, 28);
            this.buttonDeleteTag.TabIndex = 46;
            this.buttonDeleteTag.Text = "DELETE TAG";
            this.buttonDeleteTag.UseVisualStyleBackColor = true;
            this.buttonDeleteTag.Click += new System.EventHandler(this.buttonDeleteTag_Click);
            // 
            // ModbusRemover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(289, 346);
            this.Controls.Add(this.tabControlGroup);
            this.Controls.Add(this.textBoxGroupName);
            this.Controls.Add(this.labelGroupName);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ModbusRemover";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ModbusRemover";
            this.Load += new System.EventHandler(this.ModbusRemover_Load);
            this.tabControlGroup.ResumeLayout(false);
            this.tabPageGateways.ResumeLayout(false);
            this.tabPageGateways.PerformLayout();
            this.tabPageSlaves.ResumeLayout(false);
            this.tabPageSlaves.PerformLayout();
            this.tabPageTags.ResumeLayout(false);
            this.tabPageTags.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelGroupName;
        private System.Windows.Forms.TextBox textBoxGroupName;
        private System.Windows.Forms.TabControl tabControlGroup;
        private System.Windows.Forms.TabPage tabPageGateways;
        private System.Windows.Forms.TabPage tabPageSlaves;
        private System.Windows.Forms.TabPage tabPageTags;
        public System.Windows.Forms.Button buttonDeleteGateway;
        public System.Windows.Forms.Button buttonDeleteSlave;
        public System.Windows.Forms.Button buttonDeleteTag;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox checkedListBoxSlavesGateways;
        private System.Windows.Forms.ComboBox comboBoxTags;
        private System.Windows.Forms.ComboBox comboBoxSlaves;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckedListBox checkedListBoxTagsGateways;
        private System.Windows.Forms.CheckedListBox checkedListBoxGatewaysGateways;
        private System.Windows.Forms.ComboBox comboBoxTagsSlaves;
    }
}
