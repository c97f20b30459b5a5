namespace BelmeTor
{
	partial class Modbus
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Modbus));
			this.buttonRefreshGateways = new System.Windows.Forms.Button();
			this.buttonEditGateway = new System.Windows.Forms.Button();
			this.buttonAddGateway = new System.Windows.Forms.Button();
			this.buttonRemoveGateway = new System.Windows.Forms.Button();
			this.groupBoxGatewayDetails = new System.Windows.Forms.GroupBox();
			this.groupBoxConnectorDetails = new System.Windows.Forms.GroupBox();
			this.textBoxGatewayDetails = new System.Windows.Forms.TextBox();
			this.listViewGateways = new System.Windows.Forms.ListView();
			this.columnHeaderIndex = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.groupBoxSlaveDetails = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.textBoxSlaveDetails = new System.Windows.Forms.TextBox();
			this.buttonRefreshSlaves = new System.Windows.Forms.Button();
			this.listViewSlaves = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.buttonEditSlave = new System.Windows.Forms.Button();
			this.buttonAddSlave = new System.Windows.Forms.Button();
			this.buttonRemoveSlave = new System.Windows.Forms.Button();
			this.groupBoxTagDetails = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.textBoxTagDetails = new System.Windows.Forms.TextBox();
			this.buttonRefreshTags = new System.Windows.Forms.Button();
			this.listViewTags = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.buttonEditTag = new System.Windows.Forms.Button();
			this.buttonAddTag = new System.Windows.Forms.Button();
			this.buttonRemoveTag = new System.Windows.Forms.Button();
			this.groupBoxGroupDetails = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.textBoxGroupDetails = new System.Windows.Forms.TextBox();
			this.buttonRefreshGroups = new System.Windows.Forms.Button();
			this.listViewGroups = new System.Windows.Forms.ListView();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.buttonEditGroup = new System.Windows.Forms.Button();
			this.buttonAddGroup = new System.Windows.Forms.Button();
			this.buttonRemoveGroup = new System.Windows.Forms.Button();
			this.groupBoxGatewayDetails.SuspendLayout();
			this.groupBoxConnectorDetails.SuspendLayout();
			this.groupBoxSlaveDetails.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBoxTagDetails.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBoxGroupDetails.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonRefreshGateways
			// 
			this.buttonRefreshGateways.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshGateways.BackgroundImage")));
			this.buttonRefreshGateways.Location = new System.Drawing.Point(183, 175);
			this.buttonRefreshGateways.Name = "buttonRefreshGateways";
			this.buttonRefreshGateways.Size = new System.Drawing.Size(30, 30);
			this.buttonRefreshGateways.TabIndex = 51;
			this.buttonRefreshGateways.UseVisualStyleBackColor = true;
			this.buttonRefreshGateways.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// buttonEditGateway
			// 
			this.buttonEditGateway.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditGateway.BackgroundImage")));
			this.buttonEditGateway.Location = new System.Drawing.Point(147, 175);
			this.buttonEditGateway.Name = "buttonEditGateway";
			this.buttonEditGateway.Size = new System.Drawing.Size(30, 30);
			this.buttonEditGateway.TabIndex = 50;
			this.buttonEditGateway.UseVisualStyleBackColor = true;
			this.buttonEditGateway.Click += new System.EventHandler(this.buttonEditGateway_Click);
			// 
			// buttonAddGateway
			// 
			this.buttonAddGateway.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddGateway.BackgroundImage")));
			this.buttonAddGateway.Location = new System.Drawing.Point(75, 175);
			this.buttonAddGateway.Name = "buttonAddGateway";
			this.buttonAddGateway.Size = new System.Drawing.Size(30, 30);
			this.buttonAddGateway.TabIndex = 48;
			this.buttonAddGateway.UseVisualStyleBackColor = true;
			this.buttonAddGateway.Click += new System.EventHandler(this.buttonAddGateway_Click_1);
			// 
			// buttonRemoveGateway
			// 
			this.buttonRemoveGateway.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveGateway.BackgroundImage")));
			this.buttonRemoveGateway.Location = new System.Drawing.Point(111, 175);
			this.buttonRemoveGateway.Name = "buttonRemoveGateway";
			this.buttonRemoveGateway.Size = new System.Drawing.Size(30, 30);
			this.buttonRemoveGateway.TabIndex = 49;
			this.buttonRemoveGateway.UseVisualStyleBackColor = true;
			this.buttonRemoveGateway.Click += new System.EventHandler(this.buttonRemoveGateway_Click);
			// 
			// groupBoxGatewayDetails
			// 
			this.groupBoxGatewayDetails.Controls.Add(this.groupBoxConnectorDetails);
			this.groupBoxGatewayDetails.Controls.Add(this.buttonRefreshGateways);
			this.groupBoxGatewayDetails.Controls.Add(this.listViewGateways);
			this.groupBoxGatewayDetails.Controls.Add(this.buttonEditGateway);
			this.groupBoxGatewayDetails.Controls.Add(this.buttonAddGateway);
			this.groupBoxGatewayDetails.Controls.Add(this.buttonRemoveGateway);
			this.groupBoxGatewayDetails.Location = new System.Drawing.Point(10, 1);
			this.groupBoxGatewayDetails.Name = "groupBoxGatewayDetails";
			this.groupBoxGatewayDetails.Size = new System.Drawing.Size(300, 360);
			this.groupBoxGatewayDetails.TabIndex = 52;
			this.groupBoxGatewayDetails.TabStop = false;
			this.groupBoxGatewayDetails.Text = "Gateways";
			// 
			// groupBoxConnectorDetails
			// 
			this.groupBoxConnectorDetails.Controls.Add(this.textBoxGatewayDetails);
			this.groupBoxConnectorDetails.Location = new System.Drawing.Point(7, 211);
			this.groupBoxConnectorDetails.Name = "groupBoxConnectorDetails";
			this.groupBoxConnectorDetails.Size = new System.Drawing.Size(286, 138);
			this.groupBoxConnectorDetails.TabIndex = 53;
			this.groupBoxConnectorDetails.TabStop = false;
			this.groupBoxConnectorDetails.Text = "Gateway Information";
			// 
			// textBoxGatewayDetails
			// 
			this.textBoxGatewayDetails.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxGatewayDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxGatewayDetails.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxGatewayDetails.Location = new System.Drawing.Point(6, 24);
			this.textBoxGatewayDetails.Multiline = true;
			this.textBoxGatewayDetails.Name = "textBoxGatewayDetails";
			this.textBoxGatewayDetails.ReadOnly = true;
			this.textBoxGatewayDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxGatewayDetails.Size = new System.Drawing.Size(274, 108);
			this.textBoxGatewayDetails.TabIndex = 5;
			// 
			// listViewGateways
			// 
			this.listViewGateways.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIndex,
            this.columnHeaderName});
			this.listViewGateways.FullRowSelect = true;
			this.listViewGateways.HideSelection = false;
			this.listViewGateways.Location = new System.Drawing.Point(7, 22);
			this.listViewGateways.MultiSelect = false;
			this.listViewGateways.Name = "listViewGateways";
			this.listViewGateways.Size = new System.Drawing.Size(286, 143);
			this.listViewGateways.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewGateways.TabIndex = 16;
			this.listViewGateways.UseCompatibleStateImageBehavior = false;
			this.listViewGateways.View = System.Windows.Forms.View.Details;
			this.listViewGateways.SelectedIndexChanged += new System.EventHandler(this.listViewGateways_SelectedIndexChanged);
			// 
			// columnHeaderIndex
			// 
			this.columnHeaderIndex.Text = "Index";
			this.columnHeaderIndex.Width = 47;
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 210;
			// 
			// groupBoxSlaveDetails
			// 
			this.groupBoxSlaveDetails.Controls.Add(this.groupBox2);
			this.groupBoxSlaveDetails.Controls.Add(this.buttonRefreshSlaves);
			this.groupBoxSlaveDetails.Controls.Add(this.listViewSlaves);
			this.groupBoxSlaveDetails.Controls.Add(this.buttonEditSlave);
			this.groupBoxSlaveDetails.Controls.Add(this.buttonAddSlave);
			this.groupBoxSlaveDetails.Controls.Add(this.buttonRemoveSlave);
			this.groupBoxSlaveDetails.Location = new System.Drawing.Point(321, 1);
			this.groupBoxSlaveDetails.Name = "groupBoxSlaveDetails";
			this.groupBoxSlaveDetails.Size = new System.Drawing.Size(300, 360);
			this.groupBoxSlaveDetails.TabIndex = 54;
			this.groupBoxSlaveDetails.TabStop = false;
			this.groupBoxSlaveDetails.Text = "Slaves";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.textBoxSlaveDetails);
			this.groupBox2.Location = new System.Drawing.Point(7, 211);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(286, 138);
			this.groupBox2.TabIndex = 53;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Slave Information";
			// 
			// textBoxSlaveDetails
			// 
			this.textBoxSlaveDetails.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxSlaveDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxSlaveDetails.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxSlaveDetails.Location = new System.Drawing.Point(6, 24);
			this.textBoxSlaveDetails.Multiline = true;
			this.textBoxSlaveDetails.Name = "textBoxSlaveDetails";
			this.textBoxSlaveDetails.ReadOnly = true;
			this.textBoxSlaveDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxSlaveDetails.Size = new System.Drawing.Size(274, 108);
			this.textBoxSlaveDetails.TabIndex = 5;
			// 
			// buttonRefreshSlaves
			// 
			this.buttonRefreshSlaves.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshSlaves.BackgroundImage")));
			this.buttonRefreshSlaves.Location = new System.Drawing.Point(183, 175);
			this.buttonRefreshSlaves.Name = "buttonRefreshSlaves";
			this.buttonRefreshSlaves.Size = new System.Drawing.Size(30, 30);
			this.buttonRefreshSlaves.TabIndex = 51;
			this.buttonRefreshSlaves.UseVisualStyleBackColor = true;
			this.buttonRefreshSlaves.Click += new System.EventHandler(this.buttonRefreshSlaves_Click);
			// 
			// listViewSlaves
			// 
			this.listViewSlaves.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.listViewSlaves.FullRowSelect = true;
			this.listViewSlaves.HideSelection = false;
			this.listViewSlaves.Location = new System.Drawing.Point(7, 22);
			this.listViewSlaves.Name = "listViewSlaves";
			this.listViewSlaves.Size = new System.Drawing.Size(286, 143);
			this.listViewSlaves.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewSlaves.TabIndex = 16;
			this.listViewSlaves.UseCompatibleStateImageBehavior = false;
			this.listViewSlaves.View = System.Windows.Forms.View.Details;
			this.listViewSlaves.SelectedIndexChanged += new System.EventHandler(this.listViewSlaves_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Index";
			this.columnHeader1.Width = 47;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Name";
			this.columnHeader2.Width = 210;
			// 
			// buttonEditSlave
			// 
			this.buttonEditSlave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditSlave.BackgroundImage")));
			this.buttonEditSlave.Location = new System.Drawing.Point(147, 175);
			this.buttonEditSlave.Name = "buttonEditSlave";
			this.buttonEditSlave.Size = new System.Drawing.Size(30, 30);
			this.buttonEditSlave.TabIndex = 50;
			this.buttonEditSlave.UseVisualStyleBackColor = true;
			this.buttonEditSlave.Click += new System.EventHandler(this.buttonEditSlave_Click);
			// 
			// buttonAddSlave
			// 
			this.buttonAddSlave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddSlave.BackgroundImage")));
			this.buttonAddSlave.Location = new System.Drawing.Point(75, 175);
			this.buttonAddSlave.Name = "buttonAddSlave";
			this.buttonAddSlave.Size = new System.Drawing.Size(30, 30);
			this.buttonAddSlave.TabIndex = 48;
			this.buttonAddSlave.UseVisualStyleBackColor = true;
			this.buttonAddSlave.Click += new System.EventHandler(this.buttonAddSlave_Click);
			// 
			// buttonRemoveSlave
			// 
			this.buttonRemoveSlave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveSlave.BackgroundImage")));
			this.buttonRemoveSlave.Location = new System.Drawing.Point(111, 175);
			this.buttonRemoveSlave.Name = "buttonRemoveSlave";
			this.buttonRemoveSlave.Size = new System.Drawing.Size(30, 30);
			this.buttonRemoveSlave.TabIndex = 49;
			this.buttonRemoveSlave.UseVisualStyleBackColor = true;
			this.buttonRemoveSlave.Click += new System.EventHandler(this.buttonRemoveSlave_Click);
			// 
			// groupBoxTagDetails
			// 
			this.groupBoxTagDetails.Controls.Add(this.groupBox4);
			this.groupBoxTagDetails.Controls.Add(this.buttonRefreshTags);
			this.groupBoxTagDetails.Controls.Add(this.listViewTags);
			this.groupBoxTagDetails.Controls.Add(this.buttonEditTag);
			this.groupBoxTagDetails.Controls.Add(this.buttonAddTag);
			this.groupBoxTagDetails.Controls.Add(this.buttonRemoveTag);
			this.groupBoxTagDetails.Location = new System.Drawing.Point(10, 369);
			this.groupBoxTagDetails.Name = "groupBoxTagDetails";
			this.groupBoxTagDetails.Size = new System.Drawing.Size(300, 360);
			this.groupBoxTagDetails.TabIndex = 55;
			this.groupBoxTagDetails.TabStop = false;
			this.groupBoxTagDetails.Text = "Tags";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.textBoxTagDetails);
			this.groupBox4.Location = new System.Drawing.Point(7, 211);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(286, 138);
			this.groupBox4.TabIndex = 53;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Tag Information";
			// 
			// textBoxTagDetails
			// 
			this.textBoxTagDetails.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxTagDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxTagDetails.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxTagDetails.Location = new System.Drawing.Point(6, 23);
			this.textBoxTagDetails.Multiline = true;
			this.textBoxTagDetails.Name = "textBoxTagDetails";
			this.textBoxTagDetails.ReadOnly = true;
			this.textBoxTagDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxTagDetails.Size = new System.Drawing.Size(274, 108);
			this.textBoxTagDetails.TabIndex = 5;
			// 
			// buttonRefreshTags
			// 
			this.buttonRefreshTags.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshTags.BackgroundImage")));
			this.buttonRefreshTags.Location = new System.Drawing.Point(183, 175);
			this.buttonRefreshTags.Name = "buttonRefreshTags";
			this.buttonRefreshTags.Size = new System.Drawing.Size(30, 30);
			this.buttonRefreshTags.TabIndex = 51;
			this.buttonRefreshTags.UseVisualStyleBackColor = true;
			this.buttonRefreshTags.Click += new System.EventHandler(this.buttonRefreshTags_Click);
			// 
			// listViewTags
			// 
			this.listViewTags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
			this.listViewTags.FullRowSelect = true;
			this.listViewTags.HideSelection = false;
			this.listViewTags.Location = new System.Drawing.Point(7, 22);
			this.listViewTags.Name = "listViewTags";
			this.listViewTags.Size = new System.Drawing.Size(286, 143);
			this.listViewTags.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewTags.TabIndex = 16;
			this.listViewTags.UseCompatibleStateImageBehavior = false;
			this.listViewTags.View = System.Windows.Forms.View.Details;
			this.listViewTags.SelectedIndexChanged += new System.EventHandler(this.listViewTags_SelectedIndexChanged);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Index";
			this.columnHeader3.Width = 47;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Name";
			this.columnHeader4.Width = 210;
			// 
			// buttonEditTag
			// 
			this.buttonEditTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditTag.BackgroundImage")));
			this.buttonEditTag.Location = new System.Drawing.Point(147, 175);
			this.buttonEditTag.Name = "buttonEditTag";
			this.buttonEditTag.Size = new System.Drawing.Size(30, 30);
			this.buttonEditTag.TabIndex = 50;
			this.buttonEditTag.UseVisualStyleBackColor = true;
			this.buttonEditTag.Click += new System.EventHandler(this.buttonEditTag_Click);
			// 
			// buttonAddTag
			// 
			this.buttonAddTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddTag.BackgroundImage")));
			this.buttonAddTag.Location = new System.Drawing.Point(75, 175);
			this.buttonAddTag.Name = "buttonAddTag";
			this.buttonAddTag.Size = new System.Drawing.Size(30, 30);
			this.buttonAddTag.TabIndex = 48;
			this.buttonAddTag.UseVisualStyleBackColor = true;
			this.buttonAddTag.Click += new System.EventHandler(this.buttonAddTag_Click);
			// 
			// buttonRemoveTag
			// 
			this.buttonRemoveTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveTag.BackgroundImage")));
			this.buttonRemoveTag.Location = new System.Drawing.Point(111, 175);
			this.buttonRemoveTag.Name = "buttonRemoveTag";
			this.buttonRemoveTag.Size = new System.Drawing.Size(30, 30);
			this.buttonRemoveTag.TabIndex = 49;
			this.buttonRemoveTag.UseVisualStyleBackColor = true;
			this.buttonRemoveTag.Click += new System.EventHandler(this.buttonRemoveTag_Click);
			// 
			// groupBoxGroupDetails
			// 
			this.groupBoxGroupDetails.Controls.Add(this.groupBox3);
			this.groupBoxGroupDetails.Controls.Add(this.buttonRefreshGroups);
			this.groupBoxGroupDetails.Controls.Add(this.listViewGroups);
			this.groupBoxGroupDetails.Controls.Add(this.buttonEditGroup);
			this.groupBoxGroupDetails.Controls.Add(this.buttonAddGroup);
			this.groupBoxGroupDetails.Controls.Add(this.buttonRemoveGroup);
			this.groupBoxGroupDetails.Location = new System.Drawing.Point(321, 369);
			this.groupBoxGroupDetails.Name = "groupBoxGroupDetails";
			this.groupBoxGroupDetails.Size = new System.Drawing.Size(300, 360);
			this.groupBoxGroupDetails.TabIndex = 56;
			this.groupBoxGroupDetails.TabStop = false;
			this.groupBoxGroupDetails.Text = "Groups";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.textBoxGroupDetails);
			this.groupBox3.Location = new System.Drawing.Point(7, 211);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(286, 138);
			this.groupBox3.TabIndex = 53;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Group Information";
			// 
			// textBoxGroupDetails
			// 
			this.textBoxGroupDetails.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxGroupDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxGroupDetails.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxGroupDetails.Location = new System.Drawing.Point(6, 23);
			this.textBoxGroupDetails.Multiline = true;
			this.textBoxGroupDetails.Name = "textBoxGroupDetails";
			this.textBoxGroupDetails.ReadOnly = true;
			this.textBoxGroupDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxGroupDetails.Size = new System.Drawing.Size(274, 108);
			this.textBoxGroupDetails.TabIndex = 5;
			// 
			// buttonRefreshGroups
			// 
			this.buttonRefreshGroups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshGroups.BackgroundImage")));
			this.buttonRefreshGroups.Location = new System.Drawing.Point(183, 175);
			this.buttonRefreshGroups.Name = "buttonRefreshGroups";
			this.buttonRefreshGroups.Size = new System.Drawing.Size(30, 30);
			this.buttonRefreshGroups.TabIndex = 51;
			this.buttonRefreshGroups.UseVisualStyleBackColor = true;
			this.buttonRefreshGroups.Click += new System.EventHandler(this.buttonRefreshGroups_Click);
			// 
			// listViewGroups
			// 
			this.listViewGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
			this.listViewGroups.FullRowSelect = true;
			this.listViewGroups.HideSelection = false;
			this.listViewGroups.Location = new System.Drawing.Point(7, 22);
			this.listViewGroups.Name = "listViewGroups";
			this.listViewGroups.Size = new System.Drawing.Size(286, 143);
			this.listViewGroups.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewGroups.TabIndex = 16;
			this.listViewGroups.UseCompatibleStateImageBehavior = false;
			this.listViewGroups.View = System.Windows.Forms.View.Details;
			this.listViewGroups.SelectedIndexChanged += new System.EventHandler(this.listViewGroups_SelectedIndexChanged);
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Name";
			this.columnHeader6.Width = 255;
			// 
			// buttonEditGroup
			// 
			this.buttonEditGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditGroup.BackgroundImage")));
			this.buttonEditGroup.Location = new System.Drawing.Point(147, 175);
			this.buttonEditGroup.Name = "buttonEditGroup";
			this.buttonEditGroup.Size = new System.Drawing.Size(30, 30);
			this.buttonEditGroup.TabIndex = 50;
			this.buttonEditGroup.UseVisualStyleBackColor = true;
			this.buttonEditGroup.Click += new System.EventHandler(this.buttonEditGroup_Click);
			// 
			// buttonAddGroup
			// 
			this.buttonAddGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddGroup.BackgroundImage")));
			this.buttonAddGroup.Location = new System.Drawing.Point(75, 175);
			this.buttonAddGroup.Name = "buttonAddGroup";
			this.buttonAddGroup.Size = new System.Drawing.Size(30, 30);
			this.buttonAddGroup.TabIndex = 48;
			this.buttonAddGroup.UseVisualStyleBackColor = true;
			this.buttonAddGroup.Click += new System.EventHandler(this.buttonAddGroup_Click_1);
			// 
			// buttonRemoveGroup
			// 
			this.buttonRemoveGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveGroup.BackgroundImage")));
			this.buttonRemoveGroup.Location = new System.Drawing.Point(111, 175);
			this.buttonRemoveGroup.Name = "buttonRemoveGroup";
			this.buttonRemoveGroup.Size = new System.Drawing.Size(30, 30);
			this.buttonRemoveGroup.TabIndex = 49;
			this.buttonRemoveGroup.UseVisualStyleBackColor = true;
			this.buttonRemoveGroup.Click += new System.EventHandler(this.buttonRemoveGroup_Click);
			// 
			// Modbus
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(631, 738);
			this.Controls.Add(this.groupBoxGroupDetails);
			this.Controls.Add(this.groupBoxTagDetails);
			this.Controls.Add(this.groupBoxSlaveDetails);
			this.Controls.Add(this.groupBoxGatewayDetails);
			this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(647, 777);
			this.MinimumSize = new System.Drawing.Size(647, 766);
			this.Name = "Modbus";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Modbus Configuration";
			this.Load += new System.EventHandler(this.Modbus_Load);
			this.groupBoxGatewayDetails.ResumeLayout(false);
			this.groupBoxConnectorDetails.ResumeLayout(false);
			this.groupBoxConnectorDetails.PerformLayout();
			this.groupBoxSlaveDetails.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBoxTagDetails.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBoxGroupDetails.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
