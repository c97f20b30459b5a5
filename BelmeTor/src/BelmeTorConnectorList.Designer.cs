namespace BelmeTor
{
    partial class BelmeTorConnectorList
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Zenon");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("COPA-DATA", new System.Windows.Forms.TreeNode[] {
            treeNode1});
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Melsec FX");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Melsec Custom");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Mitsubishi", new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("OPC-AE ( Real time alarm)");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("OPC-UA ( Real time value)");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("OPC-DA ( Real time value)");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("OPC", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7,
            treeNode8});
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Open communication protocol", new System.Windows.Forms.TreeNode[] {
            treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Simatic S7-TCP");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Siemens", new System.Windows.Forms.TreeNode[] {
            treeNode11});
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Ethernet-IP (MicroLogix series)");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("MS-Events");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Rockwell", new System.Windows.Forms.TreeNode[] {
            treeNode13,
            treeNode14});
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("ABB-Zenon");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Advantage SCADA");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("ABB", new System.Windows.Forms.TreeNode[] {
            treeNode16,
            treeNode17});
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("IADB To SQL Server");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("MYSQL");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelmeTorConnectorList));
            this.treeViewConnectorList = new System.Windows.Forms.TreeView();
            this.textBoxConnectorInfo = new System.Windows.Forms.TextBox();
            this.groupBoxDescription = new System.Windows.Forms.GroupBox();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewConnectorList
            // 
            this.treeViewConnectorList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewConnectorList.Location = new System.Drawing.Point(12, 41);
            this.treeViewConnectorList.Name = "treeViewConnectorList";
            treeNode1.Name = "Zenon";
            treeNode1.Text = "Zenon";
            treeNode2.Name = "COPA-DATA";
            treeNode2.Text = "COPA-DATA";
            treeNode3.Name = "Melsec FX";
            treeNode3.Text = "Melsec FX";
            treeNode4.Name = "Melsec FX";
            treeNode4.Text = "Melsec Custom";
            treeNode5.Name = "Mitsubishi";
            treeNode5.Text = "Mitsubishi";
            treeNode6.Name = "OPC-DA-NEW";
            treeNode6.Text = "OPC-AE ( Real time alarm)";
            treeNode7.Name = "OPC-UA";
            treeNode7.Text = "OPC-UA ( Real time value)";
            treeNode8.Name = "OPC-DA";
            treeNode8.Text = "OPC-DA ( Real time value)";
            treeNode9.Name = "OPC";
            treeNode9.Text = "OPC";
            treeNode10.Name = "Open communication protocol";
            treeNode10.Text = "Open communication protocol";
            treeNode11.Name = "S7-TCP";
            treeNode11.Text = "Simatic S7-TCP";
            treeNode12.Name = "Siemens";
            treeNode12.Text = "Siemens";
            treeNode13.Name = "ETHERNET-IP";
            treeNode13.Text = "Ethernet-IP (MicroLogix series)";
            treeNode14.Name = "MS-Events";
            treeNode14.Text = "MS-Events";
            treeNode15.Name = "Rockwell";
            treeNode15.Text = "Rockwell";
            treeNode16.Name = "Zenon";
            treeNode16.Text = "ABB-Zenon";
            treeNode17.Name = "SCADAvantage";
            treeNode17.Text = "Advantage SCADA";
            treeNode18.Name = "ABB";
            treeNode18.Text = "ABB";
            treeNode19.Name = "MONGODB-SQL";
            treeNode19.Text = "IADB To SQL Server";
            treeNode20.Name = "MYSQL";
            treeNode20.Text = "MYSQL";
            this.treeViewConnectorList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode5,
            treeNode10,
            treeNode12,
            treeNode15,
            treeNode18,
            treeNode19,
            treeNode20});
            this.treeViewConnectorList.Size = new System.Drawing.Size(360, 306);
            this.treeViewConnectorList.TabIndex = 0;
            this.treeViewConnectorList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewConnectorList_AfterSelect);
            // 
            // textBoxConnectorInfo
            // 
            this.textBoxConnectorInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxConnectorInfo.Enabled = false;
            this.textBoxConnectorInfo.Location = new System.Drawing.Point(6, 24);
            this.textBoxConnectorInfo.Multiline = true;
            this.textBoxConnectorInfo.Name = "textBoxConnectorInfo";
            this.textBoxConnectorInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxConnectorInfo.Size = new System.Drawing.Size(347, 133);
            this.textBoxConnectorInfo.TabIndex = 0;
            // 
            // groupBoxDescription
            // 
            this.groupBoxDescription.Controls.Add(this.textBoxConnectorInfo);
            this.groupBoxDescription.Location = new System.Drawing.Point(13, 353);
            this.groupBoxDescription.Name = "groupBoxDescription";
            this.groupBoxDescription.Size = new System.Drawing.Size(359, 163);
            this.groupBoxDescription.TabIndex = 1;
            this.groupBoxDescription.TabStop = false;
            this.groupBoxDescription.Text = "Description";
            // 
            // buttonBack
            // 
            this.buttonBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonBack.BackgroundImage")));
            this.buttonBack.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.ForeColor = System.Drawing.Color.White;
            this.buttonBack.Location = new System.Drawing.Point(66, 522);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(75, 30);
            this.buttonBack.TabIndex = 2;
            this.buttonBack.Text = "&BACK";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonNext.BackgroundImage")));
            this.buttonNext.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNext.ForeColor = System.Drawing.Color.White;
            this.buttonNext.Location = new System.Drawing.Point(234, 522);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 30);
            this.buttonNext.TabIndex = 3;
            this.buttonNext.Text = "&NEXT";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "Select connector type from below list";
            // 
            // ConnectorList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(384, 561);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.groupBoxDescription);
            this.Controls.Add(this.treeViewConnectorList);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 600);
            this.Name = "ConnectorList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connectors List";
            this.groupBoxDescription.ResumeLayout(false);
            this.groupBoxDescription.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeViewConnectorList;
        private System.Windows.Forms.TextBox textBoxConnectorInfo;
        private System.Windows.Forms.GroupBox groupBoxDescription;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Label label1;
    }
}
