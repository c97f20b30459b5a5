namespace BelmeTor
{
    partial class Modbus_connector_MF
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
            this.labelProjectName = new System.Windows.Forms.Label();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.textBoxIPAddress = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.textBoxTimeout = new System.Windows.Forms.TextBox();
            this.labelGatewayName = new System.Windows.Forms.Label();
            this.textBoxGatewayName = new System.Windows.Forms.TextBox();
            this.labelSlaveName = new System.Windows.Forms.Label();
            this.textBoxSlaveName = new System.Windows.Forms.TextBox();
            this.labelSlaveID = new System.Windows.Forms.Label();
            this.textBoxSlaveID = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Location = new System.Drawing.Point(12, 20);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.TabIndex = 0;
            this.labelProjectName.Text = "Project Name";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Location = new System.Drawing.Point(16, 40);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(260, 25);
            this.textBoxProjectName.TabIndex = 1;
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(12, 72);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.TabIndex = 2;
            this.labelIPAddress.Text = "IP Address";
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.Location = new System.Drawing.Point(16, 92);
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.textBoxIPAddress.Size = new System.Drawing.Size(260, 25);
            this.textBoxIPAddress.TabIndex = 3;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(12, 124);
            this.labelPort.Name = "labelPort";
            this.labelPort.TabIndex = 4;
            this.labelPort.Text = "Port";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(16, 144);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(260, 25);
            this.textBoxPort.TabIndex = 5;
            // 
            // labelTimeout
            // 
            this.labelTimeout.AutoSize = true;
            this.labelTimeout.Location = new System.Drawing.Point(12, 176);
            this.labelTimeout.Name = "labelTimeout";
            this.labelTimeout.TabIndex = 6;
            this.labelTimeout.Text = "Timeout";
            // 
            // textBoxTimeout
            // 
            this.textBoxTimeout.Location = new System.Drawing.Point(16, 196);
            this.textBoxTimeout.Name = "textBoxTimeout";
            this.textBoxTimeout.Size = new System.Drawing.Size(260, 25);
            this.textBoxTimeout.TabIndex = 7;
            // 
            // labelGatewayName
            // 
            this.labelGatewayName.AutoSize = true;
            this.labelGatewayName.Location = new System.Drawing.Point(12, 228);
            this.labelGatewayName.Name = "labelGatewayName";
            this.labelGatewayName.Text = "Gateway Name";
            // 
            // textBoxGatewayName
            // 
            this.textBoxGatewayName.Location = new System.Drawing.Point(16, 248);
            this.textBoxGatewayName.Name = "textBoxGatewayName";
            this.textBoxGatewayName.Size = new System.Drawing.Size(260, 25);
            // 
            // labelSlaveName
            // 
            this.labelSlaveName.AutoSize = true;
            this.labelSlaveName.Location = new System.Drawing.Point(12, 280);
            this.labelSlaveName.Name = "labelSlaveName";
            this.labelSlaveName.Text = "Slave Name";
            // 
            // textBoxSlaveName
            // 
            this.textBoxSlaveName.Location = new System.Drawing.Point(16, 300);
            this.textBoxSlaveName.Name = "textBoxSlaveName";
            this.textBoxSlaveName.Size = new System.Drawing.Size(260, 25);
            // 
            // labelSlaveID
            // 
            this.labelSlaveID.AutoSize = true;
            this.labelSlaveID.Location = new System.Drawing.Point(12, 332);
            this.labelSlaveID.Name = "labelSlaveID";
            this.labelSlaveID.Text = "Slave ID";
            // 
            // textBoxSlaveID
            // 
            this.textBoxSlaveID.Location = new System.Drawing.Point(16, 352);
            this.textBoxSlaveID.Name = "textBoxSlaveID";
            this.textBoxSlaveID.Size = new System.Drawing.Size(260, 25);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(16, 394);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 35);
            this.buttonSave.TabIndex = 8;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(206, 394);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(70, 35);
            this.buttonReset.TabIndex = 9;
            this.buttonReset.Text = "&RESET";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // Modbus_connector_MF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 444);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.labelProjectName);
            this.Controls.Add(this.textBoxProjectName);
            this.Controls.Add(this.labelIPAddress);
            this.Controls.Add(this.textBoxIPAddress);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.labelTimeout);
            this.Controls.Add(this.textBoxTimeout);
            this.Controls.Add(this.labelGatewayName);
            this.Controls.Add(this.textBoxGatewayName);
            this.Controls.Add(this.labelSlaveName);
            this.Controls.Add(this.textBoxSlaveName);
            this.Controls.Add(this.labelSlaveID);
            this.Controls.Add(this.textBoxSlaveID);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Modbus_connector_MF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modbus Custom Connector";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.TextBox textBoxIPAddress;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Label labelTimeout;
        private System.Windows.Forms.TextBox textBoxTimeout;
        private System.Windows.Forms.Label labelGatewayName;
        private System.Windows.Forms.TextBox textBoxGatewayName;
        private System.Windows.Forms.Label labelSlaveName;
        private System.Windows.Forms.TextBox textBoxSlaveName;
        private System.Windows.Forms.Label labelSlaveID;
        private System.Windows.Forms.TextBox textBoxSlaveID;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonReset;
    }
}
