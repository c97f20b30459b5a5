namespace BelmeTor
{
    partial class CN_DataSync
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
            panelDataSyncIPConnector = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            buttonTestConnection = new System.Windows.Forms.Button();
            textboxIPAddress = new System.Windows.Forms.TextBox();
            labelIPAddress = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            button1 = new System.Windows.Forms.Button();
            panel6 = new System.Windows.Forms.Panel();
            buttonSave = new System.Windows.Forms.Button();
            labelSelectedConnector = new System.Windows.Forms.Label();
            panelDataSyncIPConnector.SuspendLayout();
            panel1.SuspendLayout();
            panel4.SuspendLayout();
            panel6.SuspendLayout();
            SuspendLayout();
            // 
            // panelDataSyncIPConnector
            // 
            panelDataSyncIPConnector.Controls.Add(panel1);
            panelDataSyncIPConnector.Dock = System.Windows.Forms.DockStyle.Fill;
            panelDataSyncIPConnector.Location = new System.Drawing.Point(0, 0);
            panelDataSyncIPConnector.Name = "panelDataSyncIPConnector";
            panelDataSyncIPConnector.Padding = new System.Windows.Forms.Padding(3);
            panelDataSyncIPConnector.Size = new System.Drawing.Size(437, 211);
            panelDataSyncIPConnector.TabIndex = 55;
            panelDataSyncIPConnector.Paint += panelEthernetIPConnector_Paint;
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.BackColor = System.Drawing.Color.White;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(buttonTestConnection);
            panel1.Controls.Add(textboxIPAddress);
            panel1.Controls.Add(labelIPAddress);
            panel1.Controls.Add(panel4);
            panel1.Controls.Add(labelSelectedConnector);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(431, 205);
            panel1.TabIndex = 50;
            // 
            // buttonTestConnection
            // 
            buttonTestConnection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            buttonTestConnection.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            buttonTestConnection.ForeColor = System.Drawing.Color.White;
            buttonTestConnection.Location = new System.Drawing.Point(285, 87);
            buttonTestConnection.Name = "buttonTestConnection";
            buttonTestConnection.Size = new System.Drawing.Size(100, 30);
            buttonTestConnection.TabIndex = 69;
            buttonTestConnection.Text = "&Test";
            buttonTestConnection.UseVisualStyleBackColor = true;
            buttonTestConnection.Click += buttonTestConnection_Click;
            // 
            // textboxIPAddress
            // 
            textboxIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textboxIPAddress.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textboxIPAddress.Location = new System.Drawing.Point(22, 90);
            textboxIPAddress.Name = "textboxIPAddress";
            textboxIPAddress.Size = new System.Drawing.Size(225, 25);
            textboxIPAddress.TabIndex = 67;
            // 
            // labelIPAddress
            // 
            labelIPAddress.AutoSize = true;
            labelIPAddress.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelIPAddress.Location = new System.Drawing.Point(21, 63);
            labelIPAddress.Name = "labelIPAddress";
            labelIPAddress.Size = new System.Drawing.Size(70, 17);
            labelIPAddress.TabIndex = 68;
            labelIPAddress.Text = "IP Address";
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            panel4.Controls.Add(button1);
            panel4.Controls.Add(panel6);
            panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel4.Location = new System.Drawing.Point(0, 153);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(429, 50);
            panel4.TabIndex = 51;
            // 
            // button1
            // 
            button1.BackColor = System.Drawing.Color.White;
            button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            button1.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            button1.ForeColor = System.Drawing.Color.Black;
            button1.Location = new System.Drawing.Point(14, 8);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(100, 35);
            button1.TabIndex = 10;
            button1.Text = "Cancel";
            button1.UseVisualStyleBackColor = false;
            button1.Visible = false;
            button1.Click += button1_Click;
            // 
            // panel6
            // 
            panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            panel6.Controls.Add(buttonSave);
            panel6.Dock = System.Windows.Forms.DockStyle.Right;
            panel6.Location = new System.Drawing.Point(291, 0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(138, 50);
            panel6.TabIndex = 2;
            // 
            // buttonSave
            // 
            buttonSave.BackColor = System.Drawing.Color.White;
            buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            buttonSave.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            buttonSave.ForeColor = System.Drawing.Color.Black;
            buttonSave.Location = new System.Drawing.Point(19, 8);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new System.Drawing.Size(100, 35);
            buttonSave.TabIndex = 9;
            buttonSave.Text = "Save";
            buttonSave.UseVisualStyleBackColor = false;
            buttonSave.Click += buttonSave_Click;
            // 
            // labelSelectedConnector
            // 
            labelSelectedConnector.BackColor = System.Drawing.Color.WhiteSmoke;
            labelSelectedConnector.Dock = System.Windows.Forms.DockStyle.Top;
            labelSelectedConnector.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelSelectedConnector.ForeColor = System.Drawing.Color.Black;
            labelSelectedConnector.Location = new System.Drawing.Point(0, 0);
            labelSelectedConnector.Name = "labelSelectedConnector";
            labelSelectedConnector.Size = new System.Drawing.Size(429, 44);
            labelSelectedConnector.TabIndex = 0;
            labelSelectedConnector.Text = "IP Configurations";
            labelSelectedConnector.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CN_DataSync
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(437, 211);
            Controls.Add(panelDataSyncIPConnector);
            Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "CN_DataSync";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Data Sync";
            Load += Data_Sync_Form_Load;
            panelDataSyncIPConnector.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel4.ResumeLayout(false);
            panel6.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Panel panelDataSyncIPConnector;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelSelectedConnector;
        private System.Windows.Forms.TextBox textboxIPAddress;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.Button buttonTestConnection;
    }
}
