namespace BelmeTor
{
    partial class ConnectorsHome
    {
        public System.Windows.Forms.Panel panelConnectorsHome;
        private System.Windows.Forms.GroupBox groupBoxConnectors;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonRefreshConnectors;
        private System.Windows.Forms.Button buttonRemoveConnector;
        private System.Windows.Forms.Button buttonAddConnector;
        private System.Windows.Forms.Button buttonEditConnector;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDataSource1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripConnector2;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDataSourceToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripConnector1;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Panel panelMaster;
        private System.Windows.Forms.Panel panelLoaderHolder;
        public System.Windows.Forms.GroupBox groupBoxEditConnectior;
        private System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.Label labelTagInfo;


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
            if (disposing && components != null)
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Connectors");
            this.panelConnectorsHome = new System.Windows.Forms.Panel();
            this.labelTagInfo = new System.Windows.Forms.Label();
            this.panelLoaderHolder = new System.Windows.Forms.Panel();
            this.groupBoxEditConnectior = new System.Windows.Forms.GroupBox();
            this.panelMaster = new System.Windows.Forms.Panel();
            this.groupBoxConnectors = new System.Windows.Forms.GroupBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.buttonRefreshConnectors = new System.Windows.Forms.Button();
            this.buttonRemoveConnector = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonAddConnector = new System.Windows.Forms.Button();
            this.buttonEditConnector = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripDataSource1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripConnector2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDataSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripConnector1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelConnectorsHome.SuspendLayout();
            this.groupBoxEditConnectior.SuspendLayout();
            this.groupBoxConnectors.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStripDataSource1.SuspendLayout();
            this.contextMenuStripConnector2.SuspendLayout();
            this.contextMenuStripConnector1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelConnectorsHome
            // 
            this.panelConnectorsHome.BackColor = System.Drawing.Color.White;
            this.panelConnectorsHome.Controls.Add(this.labelTagInfo);
            this.panelConnectorsHome.Controls.Add(this.panelLoaderHolder);
            this.panelConnectorsHome.Controls.Add(this.groupBoxEditConnectior);
            this.panelConnectorsHome.Controls.Add(this.groupBoxConnectors);
            this.panelConnectorsHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelConnectorsHome.Location = new System.Drawing.Point(0, 0);
            this.panelConnectorsHome.Margin = new System.Windows.Forms.Padding(4);
            this.panelConnectorsHome.Name = "panelConnectorsHome";
            this.panelConnectorsHome.Size = new System.Drawing.Size(1220, 705);
            this.panelConnectorsHome.TabIndex = 0;
            this.panelConnectorsHome.Paint += new System.Windows.Forms.PaintEventHandler(this.panelConnectorsHome_Paint);
            // 
            // labelTagInfo
            // 
            this.labelTagInfo.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTagInfo.ForeColor = System.Drawing.Color.Black;
            this.labelTagInfo.Location = new System.Drawing.Point(12, 21);
            this.labelTagInfo.Name = "labelTagInfo";
            this.labelTagInfo.Size = new System.Drawing.Size(345, 24);
            this.labelTagInfo.TabIndex = 17;
            this.labelTagInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelLoaderHolder
            // 
            this.panelLoaderHolder.BackColor = System.Drawing.Color.Transparent;
            this.panelLoaderHolder.Location = new System.Drawing.Point(679, 621);
            this.panelLoaderHolder.Name = "panelLoaderHolder";
            this.panelLoaderHolder.Size = new System.Drawing.Size(252, 62);
            this.panelLoaderHolder.TabIndex = 16;
            // 
            // groupBoxEditConnectior
            // 
            this.groupBoxEditConnectior.Controls.Add(this.panelMaster);
            this.groupBoxEditConnectior.Location = new System.Drawing.Point(370, 10);
            this.groupBoxEditConnectior.Name = "groupBoxEditConnectior";
            this.groupBoxEditConnectior.Size = new System.Drawing.Size(838, 583);
            this.groupBoxEditConnectior.TabIndex = 15;
            this.groupBoxEditConnectior.TabStop = false;
            this.groupBoxEditConnectior.Text = "Configuration Details";
            // 
            // panelMaster
            // 
            this.panelMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMaster.Location = new System.Drawing.Point(3, 21);
            this.panelMaster.Name = "panelMaster";
            this.panelMaster.Size = new System.Drawing.Size(832, 559);
            this.panelMaster.TabIndex = 2;
            // 
            // groupBoxConnectors
            // 
            this.groupBoxConnectors.Controls.Add(this.treeView1);
            this.groupBoxConnectors.Controls.Add(this.groupBox1);
            this.groupBoxConnectors.Controls.Add(this.panel1);
            this.groupBoxConnectors.Location = new System.Drawing.Point(10, 54);
            this.groupBoxConnectors.Name = "groupBoxConnectors";
            this.groupBoxConnectors.Size = new System.Drawing.Size(350, 539);
            this.groupBoxConnectors.TabIndex = 13;
            this.groupBoxConnectors.TabStop = false;
            this.groupBoxConnectors.Text = "Connection-Datasource List";
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.Location = new System.Drawing.Point(3, 74);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "Connectors";
            treeNode1.Text = "Connectors";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView1.Size = new System.Drawing.Size(344, 393);
            this.treeView1.TabIndex = 11;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(3, 467);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 69);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Details";
            this.groupBox1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.buttonRefreshConnectors);
            this.panel1.Controls.Add(this.buttonRemoveConnector);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.buttonAddConnector);
            this.panel1.Controls.Add(this.buttonEditConnector);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(344, 53);
            this.panel1.TabIndex = 8;
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Location = new System.Drawing.Point(14, 55);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(316, 25);
            this.textBox2.TabIndex = 69;
            this.textBox2.Visible = false;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            this.textBox2.MouseHover += new System.EventHandler(this.textBox2_MouseHover);
            // 
            // buttonRefreshConnectors
            // 
            this.buttonRefreshConnectors.BackgroundImage = global::BelmeTor.Properties.Resources.Update_Left_Rotation;
            this.buttonRefreshConnectors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRefreshConnectors.Location = new System.Drawing.Point(127, 12);
            this.buttonRefreshConnectors.Name = "buttonRefreshConnectors";
            this.buttonRefreshConnectors.Size = new System.Drawing.Size(32, 32);
            this.buttonRefreshConnectors.TabIndex = 6;
            this.buttonRefreshConnectors.UseVisualStyleBackColor = true;
            this.buttonRefreshConnectors.Click += new System.EventHandler(this.buttonRefreshConnectors_Click);
            // 
            // buttonRemoveConnector
            // 
            this.buttonRemoveConnector.BackgroundImage = global::BelmeTor.Properties.Resources.trash__5_;
            this.buttonRemoveConnector.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRemoveConnector.Location = new System.Drawing.Point(51, 12);
            this.buttonRemoveConnector.Name = "buttonRemoveConnector";
            this.buttonRemoveConnector.Size = new System.Drawing.Size(32, 32);
            this.buttonRemoveConnector.TabIndex = 5;
            this.buttonRemoveConnector.UseVisualStyleBackColor = true;
            this.buttonRemoveConnector.Click += new System.EventHandler(this.buttonRemoveConnector_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(344, 1);
            this.panel2.TabIndex = 5;
            // 
            // buttonAddConnector
            // 
            this.buttonAddConnector.BackgroundImage = global::BelmeTor.Properties.Resources.Add_New;
            this.buttonAddConnector.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAddConnector.Location = new System.Drawing.Point(13, 12);
            this.buttonAddConnector.Name = "buttonAddConnector";
            this.buttonAddConnector.Size = new System.Drawing.Size(32, 32);
            this.buttonAddConnector.TabIndex = 4;
            this.buttonAddConnector.UseVisualStyleBackColor = true;
            this.buttonAddConnector.Click += new System.EventHandler(this.buttonAddConnector_Click);
            // 
            // buttonEditConnector
            // 
            this.buttonEditConnector.BackgroundImage = global::BelmeTor.Properties.Resources.Pencil;
            this.buttonEditConnector.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEditConnector.Location = new System.Drawing.Point(89, 12);
            this.buttonEditConnector.Name = "buttonEditConnector";
            this.buttonEditConnector.Size = new System.Drawing.Size(32, 32);
            this.buttonEditConnector.TabIndex = 3;
            this.buttonEditConnector.UseVisualStyleBackColor = true;
            this.buttonEditConnector.Click += new System.EventHandler(this.buttonEditConnector_Click);
            // 
            // contextMenuStripDataSource1
            // 
            this.contextMenuStripDataSource1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuStripDataSource1.Name = "contextMenuStripDataSource1";
            this.contextMenuStripDataSource1.Size = new System.Drawing.Size(174, 48);
            this.contextMenuStripDataSource1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripDataSource1_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem1.Text = "Edit Data Source";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem2.Text = "Delete Data Source";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // contextMenuStripConnector2
            // 
            this.contextMenuStripConnector2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.addDataSourceToolStripMenuItem});
            this.contextMenuStripConnector2.Name = "contextMenuStripConnector2";
            this.contextMenuStripConnector2.Size = new System.Drawing.Size(167, 70);
            this.contextMenuStripConnector2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripConnector2_Opening);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.editToolStripMenuItem.Text = "Edit Connector";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.deleteToolStripMenuItem.Text = "Delete Connector";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // addDataSourceToolStripMenuItem
            // 
            this.addDataSourceToolStripMenuItem.Name = "addDataSourceToolStripMenuItem";
            this.addDataSourceToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.addDataSourceToolStripMenuItem.Text = "Add Data Source";
            this.addDataSourceToolStripMenuItem.Click += new System.EventHandler(this.addDataSourceToolStripMenuItem_Click);
            // 
            // contextMenuStripConnector1
            // 
            this.contextMenuStripConnector1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem});
            this.contextMenuStripConnector1.Name = "contextMenuStripConnector1";
            this.contextMenuStripConnector1.Size = new System.Drawing.Size(97, 26);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // ConnectorsHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1220, 705);
            this.Controls.Add(this.panelConnectorsHome);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ConnectorsHome";
            this.Text = "ConnectorHome";
            this.Load += new System.EventHandler(this.ConnectorsHome_Load);
            this.ResizeEnd += new System.EventHandler(this.ConnectorsHome_ResizeEnd);
            this.panelConnectorsHome.ResumeLayout(false);
            this.groupBoxEditConnectior.ResumeLayout(false);
            this.groupBoxConnectors.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStripDataSource1.ResumeLayout(false);
            this.contextMenuStripConnector2.ResumeLayout(false);
            this.contextMenuStripConnector1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
