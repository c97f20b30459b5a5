namespace BelmeTor
{
    partial class CN_Modbus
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
            this.panelModbusConnector = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelGatewayName = new System.Windows.Forms.Label();
            this.textBoxGatewayName = new System.Windows.Forms.TextBox();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.textBoxIPAddress = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.textBoxTimeout = new System.Windows.Forms.TextBox();
            this.labelSelectedConnector = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.panelModbusConnector.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelModbusConnector
            // 
            this.panelModbusConnector.Controls.Add(this.panel1);
            this.panelModbusConnector.Location = new System.Drawing.Point(12, 12);
            this.panelModbusConnector.Name = "panelModbusConnector";
            this.panelModbusConnector.Size = new System.Drawing.Size(476, 348);
            this.panelModbusConnector.Paint += new System.Windows.Forms.PaintEventHandler(this.panelModbusConnector_Paint);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.textBoxTimeout);
            this.panel1.Controls.Add(this.labelTimeout);
            this.panel1.Controls.Add(this.textBoxPort);
            this.panel1.Controls.Add(this.labelPort);
            this.panel1.Controls.Add(this.textBoxIPAddress);
            this.panel1.Controls.Add(this.labelIPAddress);
            this.panel1.Controls.Add(this.textBoxGatewayName);
            this.panel1.Controls.Add(this.labelGatewayName);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.labelSelectedConnector);
            this.panel1.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 342);
            // 
            // labelGatewayName
            // 
            this.labelGatewayName.AutoSize = true;
            this.labelGatewayName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGatewayName.Location = new System.Drawing.Point(16, 64);
            this.labelGatewayName.Name = "labelGatewayName";
            this.labelGatewayName.Size = new System.Drawing.Size(87, 17);
            this.labelGatewayName.Text = "Gateway Name";
            // 
            // textBoxGatewayName
            // 
            this.textBoxGatewayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxGatewayName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGatewayName.Location = new System.Drawing.Point(19, 84);
            this.textBoxGatewayName.Name = "textBoxGatewayName";
            this.textBoxGatewayName.Size = new System.Drawing.Size(269, 25);
            this.textBoxGatewayName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxGatewayName_KeyPress);
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIPAddress.Location = new System.Drawing.Point(16, 116);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(87, 17);
            this.labelIPAddress.Text = "IP Address";
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxIPAddress.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxIPAddress.Location = new System.Drawing.Point(19, 136);
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.textBoxIPAddress.Size = new System.Drawing.Size(269, 25);
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPort.Location = new System.Drawing.Point(16, 168);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(87, 17);
            this.labelPort.Text = "Port Number";
            // 
            // textBoxPort
            // 
            this.textBoxPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPort.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPort.Location = new System.Drawing.Point(19, 188);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(269, 25);
            // 
            // labelTimeout
            // 
            this.labelTimeout.AutoSize = true;
            this.labelTimeout.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeout.Location = new System.Drawing.Point(16, 220);
            this.labelTimeout.Name = "labelTimeout";
            this.labelTimeout.Size = new System.Drawing.Size(87, 17);
            this.labelTimeout.Text = "Timeout (Sec.)";
            // 
            // textBoxTimeout
            // 
            this.textBoxTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTimeout.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTimeout.Location = new System.Drawing.Point(19, 240);
            this.textBoxTimeout.Name = "textBoxTimeout";
            this.textBoxTimeout.Size = new System.Drawing.Size(269, 25);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(468, 60);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(19, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 35);
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel6.Controls.Add(this.buttonSave);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(138, 60);
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.White;
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSave.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.Black;
            this.buttonSave.Location = new System.Drawing.Point(17, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 35);
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelSelectedConnector
            // 
            this.labelSelectedConnector.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelSelectedConnector.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSelectedConnector.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectedConnector.ForeColor = System.Drawing.Color.Black;
            this.labelSelectedConnector.Name = "labelSelectedConnector";
            this.labelSelectedConnector.Size = new System.Drawing.Size(468, 50);
            this.labelSelectedConnector.Text = "Modbus Gateway Configurations";
            this.labelSelectedConnector.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CN_Modbus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 372);
            this.Controls.Add(this.panelModbusConnector);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CN_Modbus";
            this.Text = "Modbus Gateway Configurations";
            this.panelModbusConnector.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panelModbusConnector;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelGatewayName;
        private System.Windows.Forms.TextBox textBoxGatewayName;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.TextBox textBoxIPAddress;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Label labelTimeout;
        private System.Windows.Forms.TextBox textBoxTimeout;
        private System.Windows.Forms.Label labelSelectedConnector;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button buttonSave;
    }
}
