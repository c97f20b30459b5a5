namespace BelmeTor
{
    partial class DeviceManagement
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
            this.panelDeviceMgmtHome = new System.Windows.Forms.Panel();
            this.groupBoxDevMgmtMaster = new System.Windows.Forms.GroupBox();
            this.panelDevMgmtMaster = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.h_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.h_nature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.h_property = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.h_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Interval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxConnectors = new System.Windows.Forms.GroupBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.DeviceasDatasourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addgatewayToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.addDeviceToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.configureDeviceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.smartConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addGatewaySmartConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDeviceTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addDeviceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteGatewayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDeviceToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.smartdevicesMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editConfiguationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDeviceConfiguationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDeviceConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smartGatewayMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editGatewayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteGatewayToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addDeviceConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importDeviceConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDeviceMgmtHome.SuspendLayout();
            this.groupBoxDevMgmtMaster.SuspendLayout();
            this.panelDevMgmtMaster.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBoxConnectors.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.smartdevicesMenuStrip3.SuspendLayout();
            this.smartGatewayMenuStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDeviceMgmtHome
            // 
            this.panelDeviceMgmtHome.Controls.Add(this.groupBoxDevMgmtMaster);
            this.panelDeviceMgmtHome.Controls.Add(this.groupBoxConnectors);
            this.panelDeviceMgmtHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDeviceMgmtHome.Location = new System.Drawing.Point(0, 0);
            this.panelDeviceMgmtHome.Name = "panelDeviceMgmtHome";
            this.panelDeviceMgmtHome.Size = new System.Drawing.Size(1135, 614);
            this.panelDeviceMgmtHome.TabIndex = 0;
            // 
            // groupBoxDevMgmtMaster
            // 
            this.groupBoxDevMgmtMaster.Controls.Add(this.panelDevMgmtMaster);
            this.groupBoxDevMgmtMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDevMgmtMaster.Location = new System.Drawing.Point(306, 0);
            this.groupBoxDevMgmtMaster.Name = "groupBoxDevMgmtMaster";
            this.groupBoxDevMgmtMaster.Size = new System.Drawing.Size(829, 614);
            this.groupBoxDevMgmtMaster.TabIndex = 16;
            this.groupBoxDevMgmtMaster.TabStop = false;
            this.groupBoxDevMgmtMaster.Enter += new System.EventHandler(this.groupBoxDevMgmtMaster_Enter);
            // 
            // panelDevMgmtMaster
            // 
            this.panelDevMgmtMaster.Controls.Add(this.panel2);
            this.panelDevMgmtMaster.Controls.Add(this.panel1);
            this.panelDevMgmtMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDevMgmtMaster.Location = new System.Drawing.Point(3, 24);
            this.panelDevMgmtMaster.Name = "panelDevMgmtMaster";
            this.panelDevMgmtMaster.Size = new System.Drawing.Size(823, 587);
            this.panelDevMgmtMaster.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(823, 580);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridView1);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(7, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(816, 543);
            this.panel3.TabIndex = 96;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.h_name,
            this.h_nature,
            this.h_property,
            this.h_type,
            this.Interval});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(816, 540);
            this.dataGridView1.TabIndex = 90;
            // 
            // h_name
            // 
            this.h_name.HeaderText = "Datasource ID";
            this.h_name.Name = "h_name";
            this.h_name.ReadOnly = true;
            this.h_name.Width = 150;
            // 
            // h_nature
            // 
            this.h_nature.HeaderText = "Slave ID";
            this.h_nature.Name = "h_nature";
            this.h_nature.ReadOnly = true;
            // 
            // h_property
            // 
            this.h_property.HeaderText = "Device Type";
            this.h_property.Name = "h_property";
            this.h_property.ReadOnly = true;
            this.h_property.Width = 150;
            // 
            // h_type
            // 
            this.h_type.HeaderText = "Gateway Name";
            this.h_type.Name = "h_type";
            this.h_type.ReadOnly = true;
            this.h_type.Width = 150;
            // 
            // Interval
            // 
            this.Interval.HeaderText = "Interval";
            this.Interval.Name = "Interval";
            this.Interval.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(816, 3);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device List";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(7, 543);
            this.panel6.TabIndex = 95;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 543);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(823, 37);
            this.panel4.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(823, 7);
            this.panel1.TabIndex = 0;
            // 
            // groupBoxConnectors
            // 
            this.groupBoxConnectors.Controls.Add(this.treeView1);
            this.groupBoxConnectors.Controls.Add(this.menuStrip1);
            this.groupBoxConnectors.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxConnectors.Location = new System.Drawing.Point(0, 0);
            this.groupBoxConnectors.Name = "groupBoxConnectors";
            this.groupBoxConnectors.Size = new System.Drawing.Size(306, 614);
            this.groupBoxConnectors.TabIndex = 14;
            this.groupBoxConnectors.TabStop = false;
            this.groupBoxConnectors.Text = "Device List";
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.Location = new System.Drawing.Point(3, 49);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(300, 562);
            this.treeView1.TabIndex = 11;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeviceasDatasourceToolStripMenuItem,
            this.smartConfigurationToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(3, 24);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(300, 25);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // DeviceasDatasourceToolStripMenuItem
            // 
            this.DeviceasDatasourceToolStripMenuItem.BackColor = System.Drawing.Color.LightBlue;
            this.DeviceasDatasourceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addgatewayToolStripMenuItem3,
            this.addDeviceToolStripMenuItem4,
            this.configureDeviceToolStripMenuItem1});
            this.DeviceasDatasourceToolStripMenuItem.Name = "DeviceasDatasourceToolStripMenuItem";
            this.DeviceasDatasourceToolStripMenuItem.Size = new System.Drawing.Size(145, 21);
            this.DeviceasDatasourceToolStripMenuItem.Text = "Device as Datasource";
            this.DeviceasDatasourceToolStripMenuItem.Click += new System.EventHandler(this.addDeviceToolStripMenuItem_Click);
            // 
            // addgatewayToolStripMenuItem3
            // 
            this.addgatewayToolStripMenuItem3.Name = "addgatewayToolStripMenuItem3";
            this.addgatewayToolStripMenuItem3.Size = new System.Drawing.Size(175, 22);
            this.addgatewayToolStripMenuItem3.Text = "Add Gateway";
            this.addgatewayToolStripMenuItem3.Click += new System.EventHandler(this.addgatewayStripMenuItem3_Click);
            // 
            // addDeviceToolStripMenuItem4
            // 
            this.addDeviceToolStripMenuItem4.Name = "addDeviceToolStripMenuItem4";
            this.addDeviceToolStripMenuItem4.Size = new System.Drawing.Size(175, 22);
            this.addDeviceToolStripMenuItem4.Text = "Add Device";
            this.addDeviceToolStripMenuItem4.Click += new System.EventHandler(this.addDeviceToolStripMenuItem4_Click);
            // 
            // configureDeviceToolStripMenuItem1
            // 
            this.configureDeviceToolStripMenuItem1.Name = "configureDeviceToolStripMenuItem1";
            this.configureDeviceToolStripMenuItem1.Size = new System.Drawing.Size(175, 22);
            this.configureDeviceToolStripMenuItem1.Text = "Configure Device";
            this.configureDeviceToolStripMenuItem1.Click += new System.EventHandler(this.configureDeviceToolStripMenuItem1_Click);
            // 
            // smartConfigurationToolStripMenuItem
            // 
            this.smartConfigurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGatewaySmartConfigToolStripMenuItem,
            this.addDeviceTemplateToolStripMenuItem});
            this.smartConfigurationToolStripMenuItem.Name = "smartConfigurationToolStripMenuItem";
            this.smartConfigurationToolStripMenuItem.Size = new System.Drawing.Size(137, 21);
            this.smartConfigurationToolStripMenuItem.Text = "Smart Configuration";
            this.smartConfigurationToolStripMenuItem.Click += new System.EventHandler(this.smartConfigurationToolStripMenuItem_Click);
            // 
            // addGatewaySmartConfigToolStripMenuItem
            // 
            this.addGatewaySmartConfigToolStripMenuItem.Name = "addGatewaySmartConfigToolStripMenuItem";
            this.addGatewaySmartConfigToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.addGatewaySmartConfigToolStripMenuItem.Text = "Add Gateway";
            this.addGatewaySmartConfigToolStripMenuItem.Click += new System.EventHandler(this.addGatewaySmartConfigToolStripMenuItem_Click);
            // 
            // addDeviceTemplateToolStripMenuItem
            // 
            this.addDeviceTemplateToolStripMenuItem.Name = "addDeviceTemplateToolStripMenuItem";
            this.addDeviceTemplateToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.addDeviceTemplateToolStripMenuItem.Text = "Add Device Template";
            this.addDeviceTemplateToolStripMenuItem.Click += new System.EventHandler(this.addDeviceTemplateToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDeviceToolStripMenuItem1,
            this.deleteGatewayToolStripMenuItem,
            this.addDeviceToolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(156, 70);
            // 
            // addDeviceToolStripMenuItem1
            // 
            this.addDeviceToolStripMenuItem1.Name = "addDeviceToolStripMenuItem1";
            this.addDeviceToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
            this.addDeviceToolStripMenuItem1.Text = "Edit Gateway";
            this.addDeviceToolStripMenuItem1.Click += new System.EventHandler(this.addDeviceToolStripMenuItem1_Click);
            // 
            // deleteGatewayToolStripMenuItem
            // 
            this.deleteGatewayToolStripMenuItem.Name = "deleteGatewayToolStripMenuItem";
            this.deleteGatewayToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.deleteGatewayToolStripMenuItem.Text = "Delete Gateway";
            this.deleteGatewayToolStripMenuItem.Click += new System.EventHandler(this.deleteGatewayToolStripMenuItem_Click);
            // 
            // addDeviceToolStripMenuItem2
            // 
            this.addDeviceToolStripMenuItem2.Name = "addDeviceToolStripMenuItem2";
            this.addDeviceToolStripMenuItem2.Size = new System.Drawing.Size(155, 22);
            this.addDeviceToolStripMenuItem2.Text = "Add Device";
            this.addDeviceToolStripMenuItem2.Click += new System.EventHandler(this.addDeviceToolStripMenuItem2_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editDeviceToolStripMenuItem,
            this.deleteDeviceToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(146, 48);
            // 
            // editDeviceToolStripMenuItem
            // 
            this.editDeviceToolStripMenuItem.Name = "editDeviceToolStripMenuItem";
            this.editDeviceToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.editDeviceToolStripMenuItem.Text = "Edit Device";
            this.editDeviceToolStripMenuItem.Click += new System.EventHandler(this.editDeviceToolStripMenuItem_Click);
            // 
            // deleteDeviceToolStripMenuItem
            // 
            this.deleteDeviceToolStripMenuItem.Name = "deleteDeviceToolStripMenuItem";
            this.deleteDeviceToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.deleteDeviceToolStripMenuItem.Text = "Delete Device";
            this.deleteDeviceToolStripMenuItem.Click += new System.EventHandler(this.deleteDeviceToolStripMenuItem_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // smartdevicesMenuStrip3
            // 
            this.smartdevicesMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editConfiguationToolStripMenuItem,
            this.deleteDeviceConfiguationToolStripMenuItem,
            this.exportDeviceConfigurationToolStripMenuItem});
            this.smartdevicesMenuStrip3.Name = "smartdevicesMenuStrip3";
            this.smartdevicesMenuStrip3.Size = new System.Drawing.Size(224, 70);
            // 
            // editConfiguationToolStripMenuItem
            // 
            this.editConfiguationToolStripMenuItem.Name = "editConfiguationToolStripMenuItem";
            this.editConfiguationToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.editConfiguationToolStripMenuItem.Text = "Edit Device  Configuration";
            this.editConfiguationToolStripMenuItem.Click += new System.EventHandler(this.editsmartdeviceConfiguationToolStripMenuItem_Click);
            // 
            // deleteDeviceConfiguationToolStripMenuItem
            // 
            this.deleteDeviceConfiguationToolStripMenuItem.Name = "deleteDeviceConfiguationToolStripMenuItem";
            this.deleteDeviceConfiguationToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.deleteDeviceConfiguationToolStripMenuItem.Text = "Delete Device Configuration";
            this.deleteDeviceConfiguationToolStripMenuItem.Click += new System.EventHandler(this.deleteDeviceConfiguationToolStripMenuItem_Click);
            // 
            // exportDeviceConfigurationToolStripMenuItem
            // 
            this.exportDeviceConfigurationToolStripMenuItem.Name = "exportDeviceConfigurationToolStripMenuItem";
            this.exportDeviceConfigurationToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.exportDeviceConfigurationToolStripMenuItem.Text = "Export Device Configuration";
            this.exportDeviceConfigurationToolStripMenuItem.Click += new System.EventHandler(this.exportDeviceConfigurationToolStripMenuItem_Click);
            // 
            // smartGatewayMenuStrip3
            // 
            this.smartGatewayMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editGatewayToolStripMenuItem,
            this.deleteGatewayToolStripMenuItem1,
            this.addDeviceConfigurationToolStripMenuItem,
            this.importDeviceConfigurationToolStripMenuItem});
            this.smartGatewayMenuStrip3.Name = "smartGatewayMenuStrip3";
            this.smartGatewayMenuStrip3.Size = new System.Drawing.Size(226, 92);
            this.smartGatewayMenuStrip3.Opening += new System.ComponentModel.CancelEventHandler(this.smartGatewayMenuStrip3_Opening);
            // 
            // editGatewayToolStripMenuItem
            // 
            this.editGatewayToolStripMenuItem.Name = "editGatewayToolStripMenuItem";
            this.editGatewayToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.editGatewayToolStripMenuItem.Text = "Edit Gateway";
            this.editGatewayToolStripMenuItem.Click += new System.EventHandler(this.editGatewayToolStripMenuItem_Click);
            // 
            // deleteGatewayToolStripMenuItem1
            // 
            this.deleteGatewayToolStripMenuItem1.Name = "deleteGatewayToolStripMenuItem1";
            this.deleteGatewayToolStripMenuItem1.Size = new System.Drawing.Size(225, 22);
            this.deleteGatewayToolStripMenuItem1.Text = "Delete Gateway";
            this.deleteGatewayToolStripMenuItem1.Click += new System.EventHandler(this.deleteGatewayToolStripMenuItem1_Click);
            // 
            // addDeviceConfigurationToolStripMenuItem
            // 
            this.addDeviceConfigurationToolStripMenuItem.Name = "addDeviceConfigurationToolStripMenuItem";
            this.addDeviceConfigurationToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.addDeviceConfigurationToolStripMenuItem.Text = "Add Device Configuration";
            this.addDeviceConfigurationToolStripMenuItem.Click += new System.EventHandler(this.addsmartDeviceConfigurationToolStripMenuItem_Click);
            // 
            // importDeviceConfigurationToolStripMenuItem
            // 
            this.importDeviceConfigurationToolStripMenuItem.Name = "importDeviceConfigurationToolStripMenuItem";
            this.importDeviceConfigurationToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.importDeviceConfigurationToolStripMenuItem.Text = "Import Device Configuration";
            this.importDeviceConfigurationToolStripMenuItem.Click += new System.EventHandler(this.importDeviceConfigurationToolStripMenuItem_Click);
            // 
            // DeviceManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1135, 614);
            this.Controls.Add(this.panelDeviceMgmtHome);
            this.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "DeviceManagement";
            this.Text = "DeviceManagement";
            this.Load += new System.EventHandler(this.DeviceManagement_Load);
            this.panelDeviceMgmtHome.ResumeLayout(false);
            this.groupBoxDevMgmtMaster.ResumeLayout(false);
            this.panelDevMgmtMaster.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBoxConnectors.ResumeLayout(false);
            this.groupBoxConnectors.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.smartdevicesMenuStrip3.ResumeLayout(false);
            this.smartGatewayMenuStrip3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem DeviceasDatasourceToolStripMenuItem;
        public System.Windows.Forms.GroupBox groupBoxDevMgmtMaster;
        public System.Windows.Forms.Panel panelDevMgmtMaster;
        public System.Windows.Forms.Panel panelDeviceMgmtHome;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addDeviceToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem editDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDeviceToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolStripMenuItem addDeviceToolStripMenuItem2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.DataGridViewTextBoxColumn h_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn h_nature;
        private System.Windows.Forms.DataGridViewTextBoxColumn h_property;
        private System.Windows.Forms.DataGridViewTextBoxColumn h_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Interval;
        private System.Windows.Forms.ToolStripMenuItem deleteGatewayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smartConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addgatewayToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem addDeviceToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem configureDeviceToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addGatewaySmartConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDeviceTemplateToolStripMenuItem;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ContextMenuStrip smartdevicesMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem editConfiguationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDeviceConfiguationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportDeviceConfigurationToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip smartGatewayMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem editGatewayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteGatewayToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addDeviceConfigurationToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBoxConnectors;
        private System.Windows.Forms.ToolStripMenuItem importDeviceConfigurationToolStripMenuItem;
    }
}
