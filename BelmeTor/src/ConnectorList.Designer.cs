namespace BelmeTor
{
    partial class ConnectorList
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Citect");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Modbus");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Schneider", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Cimplicity");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("iFix");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Proficy Historian");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("General Electric", new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6});
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Indusoft DB");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Indusoft", new System.Windows.Forms.TreeNode[] {
            treeNode8});
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("OPC-UA ( Real time value)");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("OPC", new System.Windows.Forms.TreeNode[] {
            treeNode10});
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("MQTT");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Modbus");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Open communication protocol", new System.Windows.Forms.TreeNode[] {
            treeNode11,
            treeNode12,
            treeNode13});
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("WinCC Tag Logging (7.4 SP1)");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("WinCC User Archieve");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("WinCC Tag Logging (7.4 SP1 + Update 4 and Above)");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("WinCC Alarm / Event");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("WinCC", new System.Windows.Forms.TreeNode[] {
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18});
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("TIA");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("TIA WinCC Professional Audit Trail");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("TIA WinCC Advance v 1x.x", new System.Windows.Forms.TreeNode[] {
            treeNode21});
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Totally Integrated Automation Portal (TIA Portal)", new System.Windows.Forms.TreeNode[] {
            treeNode20,
            treeNode22});
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Siemens", new System.Windows.Forms.TreeNode[] {
            treeNode19,
            treeNode23});
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Alarm DB");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("Historian Values");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("Wonderware", new System.Windows.Forms.TreeNode[] {
            treeNode25,
            treeNode26});
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("SQL");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("Microsoft", new System.Windows.Forms.TreeNode[] {
            treeNode28});
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("RS View historical values");
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("Factory Talk SE");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("Ethernet-IP (CompactLogix Series)");
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("Ethernet-IP (ControlLogix series)");
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("Rockwell", new System.Windows.Forms.TreeNode[] {
            treeNode30,
            treeNode31,
            treeNode32,
            treeNode33});
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("Aspen IP 21 database access");
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("Aspentech", new System.Windows.Forms.TreeNode[] {
            treeNode35});
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("VTScada Historical Values");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("Trihedral", new System.Windows.Forms.TreeNode[] {
            treeNode37});
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("Modbus");
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("Tense", new System.Windows.Forms.TreeNode[] {
            treeNode39});
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("Modbus");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("Klemsan", new System.Windows.Forms.TreeNode[] {
            treeNode41});
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("Iconics");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("Mitsubishi", new System.Windows.Forms.TreeNode[] {
            treeNode43});
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("SQLite Connector");
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("File Based Connector", new System.Windows.Forms.TreeNode[] {
            treeNode45});
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("IADB To MQTT Connector");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("Export Connector", new System.Windows.Forms.TreeNode[] {
            treeNode47});
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("SQL");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("CCP", new System.Windows.Forms.TreeNode[] {
            treeNode49});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectorList));
            this.panelConnectorsList = new System.Windows.Forms.Panel();
            this.treeViewConnectorList = new System.Windows.Forms.TreeView();
            this.groupBoxDescription = new System.Windows.Forms.GroupBox();
            this.textBoxConnectorInfo = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.buttonNext = new System.Windows.Forms.Button();
            this.panelConnectorsList.SuspendLayout();
            this.groupBoxDescription.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelConnectorsList
            // 
            this.panelConnectorsList.Controls.Add(this.treeViewConnectorList);
            this.panelConnectorsList.Controls.Add(this.groupBoxDescription);
            this.panelConnectorsList.Controls.Add(this.panel5);
            this.panelConnectorsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelConnectorsList.Location = new System.Drawing.Point(0, 0);
            this.panelConnectorsList.Name = "panelConnectorsList";
            this.panelConnectorsList.Size = new System.Drawing.Size(384, 601);
            this.panelConnectorsList.TabIndex = 6;
            // 
            // treeViewConnectorList
            // 
            this.treeViewConnectorList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewConnectorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewConnectorList.Location = new System.Drawing.Point(0, 0);
            this.treeViewConnectorList.Name = "treeViewConnectorList";
            treeNode1.Name = "SQL";
            treeNode1.Text = "Citect";
            treeNode2.Name = "Modbus";
            treeNode2.Text = "Modbus";
            treeNode3.Name = "Schneider";
            treeNode3.Text = "Schneider";
            treeNode4.Name = "SQL";
            treeNode4.Text = "Cimplicity";
            treeNode5.Name = "SQL";
            treeNode5.Text = "iFix";
            treeNode6.Name = "SQL";
            treeNode6.Text = "Proficy Historian";
            treeNode7.Name = "General Electric";
            treeNode7.Text = "General Electric";
            treeNode8.Name = "SQL";
            treeNode8.Text = "Indusoft DB";
            treeNode9.Name = "Indusoft";
            treeNode9.Text = "Indusoft";
            treeNode10.Name = "OPC-UA";
            treeNode10.Text = "OPC-UA ( Real time value)";
            treeNode11.Name = "OPC";
            treeNode11.Text = "OPC";
            treeNode12.Name = "MQTT";
            treeNode12.Text = "MQTT";
            treeNode13.Name = "Modbus";
            treeNode13.Text = "Modbus";
            treeNode14.Name = "Open communication protocol";
            treeNode14.Text = "Open communication protocol";
            treeNode15.Name = "WINCC-SQL";
            treeNode15.Text = "WinCC Tag Logging (7.4 SP1)";
            treeNode16.Name = "SQL";
            treeNode16.Text = "WinCC User Archieve";
            treeNode17.Name = "WINCC-SQL";
            treeNode17.Text = "WinCC Tag Logging (7.4 SP1 + Update 4 and Above)";
            treeNode18.Name = "WINCC-SQL";
            treeNode18.Text = "WinCC Alarm / Event";
            treeNode19.Name = "WinCC";
            treeNode19.Text = "WinCC";
            treeNode20.Name = "SQL";
            treeNode20.Text = "TIA";
            treeNode21.Name = "TIA-RDB";
            treeNode21.Text = "TIA WinCC Professional Audit Trail";
            treeNode22.Name = "TIA";
            treeNode22.Text = "TIA WinCC Advance v 1x.x";
            treeNode23.Name = "TIA";
            treeNode23.Text = "Totally Integrated Automation Portal (TIA Portal)";
            treeNode24.Name = "Siemens";
            treeNode24.Text = "Siemens";
            treeNode25.Name = "SQL";
            treeNode25.Text = "Alarm DB";
            treeNode26.Name = "SQL";
            treeNode26.Text = "Historian Values";
            treeNode27.Name = "Wonderware";
            treeNode27.Text = "Wonderware";
            treeNode28.Name = "SQL";
            treeNode28.Text = "SQL";
            treeNode29.Name = "Microsoft";
            treeNode29.Text = "Microsoft";
            treeNode30.Name = "SQL";
            treeNode30.Text = "RS View historical values";
            treeNode31.Name = "SQL";
            treeNode31.Text = "Factory Talk SE";
            treeNode32.Name = "ethernet_ip";
            treeNode32.Text = "Ethernet-IP (CompactLogix Series)";
            treeNode33.Name = "ethernet_ip";
            treeNode33.Text = "Ethernet-IP (ControlLogix series)";
            treeNode34.Name = "Rockwell";
            treeNode34.Text = "Rockwell";
            treeNode35.Name = "SQL";
            treeNode35.Text = "Aspen IP 21 database access";
            treeNode36.Name = "Aspentech";
            treeNode36.Text = "Aspentech";
            treeNode37.Name = "VTSCADA_REST";
            treeNode37.Text = "VTScada Historical Values";
            treeNode38.Name = "Trihedral";
            treeNode38.Text = "Trihedral";
            treeNode39.Name = "Modbus";
            treeNode39.Text = "Modbus";
            treeNode40.Name = "Tense";
            treeNode40.Text = "Tense";
            treeNode41.Name = "Modbus";
            treeNode41.Text = "Modbus";
            treeNode42.Name = "Klemsan";
            treeNode42.Text = "Klemsan";
            treeNode43.Name = "SQL";
            treeNode43.Text = "Iconics";
            treeNode44.Name = "Mitsubishi";
            treeNode44.Text = "Mitsubishi";
            treeNode45.Name = "TIA-RDB";
            treeNode45.Text = "SQLite Connector";
            treeNode46.Name = "File Based Connector";
            treeNode46.Text = "File Based Connector";
            treeNode47.Name = "mongodb-mqtt";
            treeNode47.Text = "IADB To MQTT Connector";
            treeNode48.Name = "Export Connector";
            treeNode48.Text = "Export Connector";
            treeNode49.Name = "SQL";
            treeNode49.Text = "SQL";
            treeNode50.Name = "CCP";
            treeNode50.Text = "CCP";
            this.treeViewConnectorList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode7,
            treeNode9,
            treeNode14,
            treeNode24,
            treeNode27,
            treeNode29,
            treeNode34,
            treeNode36,
            treeNode38,
            treeNode40,
            treeNode42,
            treeNode44,
            treeNode46,
            treeNode48,
            treeNode50});
            this.treeViewConnectorList.Size = new System.Drawing.Size(384, 411);
            this.treeViewConnectorList.TabIndex = 16;
            // 
            // groupBoxDescription
            // 
            this.groupBoxDescription.Controls.Add(this.textBoxConnectorInfo);
            this.groupBoxDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxDescription.Location = new System.Drawing.Point(0, 411);
            this.groupBoxDescription.Name = "groupBoxDescription";
            this.groupBoxDescription.Size = new System.Drawing.Size(384, 130);
            this.groupBoxDescription.TabIndex = 15;
            this.groupBoxDescription.TabStop = false;
            this.groupBoxDescription.Text = "Description";
            this.groupBoxDescription.Visible = false;
            // 
            // textBoxConnectorInfo
            // 
            this.textBoxConnectorInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxConnectorInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxConnectorInfo.Enabled = false;
            this.textBoxConnectorInfo.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxConnectorInfo.Location = new System.Drawing.Point(3, 21);
            this.textBoxConnectorInfo.Multiline = true;
            this.textBoxConnectorInfo.Name = "textBoxConnectorInfo";
            this.textBoxConnectorInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxConnectorInfo.Size = new System.Drawing.Size(378, 106);
            this.textBoxConnectorInfo.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel5.Controls.Add(this.buttonNext);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 541);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(384, 60);
            this.panel5.TabIndex = 14;
            // 
            // buttonNext
            // 
            this.buttonNext.BackColor = System.Drawing.Color.White;
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonNext.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNext.ForeColor = System.Drawing.Color.Black;
            this.buttonNext.Location = new System.Drawing.Point(143, 12);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(100, 35);
            this.buttonNext.TabIndex = 3;
            this.buttonNext.Text = "Next";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // ConnectorList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(384, 601);
            this.Controls.Add(this.panelConnectorsList);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 640);
            this.Name = "ConnectorList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Connector";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConnectorList_FormClosed);
            this.Load += new System.EventHandler(this.ConnectorList_Load);
            this.panelConnectorsList.ResumeLayout(false);
            this.groupBoxDescription.ResumeLayout(false);
            this.groupBoxDescription.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelConnectorsList;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.GroupBox groupBoxDescription;
        private System.Windows.Forms.TextBox textBoxConnectorInfo;
        private System.Windows.Forms.TreeView treeViewConnectorList;
    }
}
