namespace BelmeTor
{
    partial class ModbusGateway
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
            this.labelGateWayName = new System.Windows.Forms.Label();
            this.textBoxGateWayName = new System.Windows.Forms.TextBox();
            this.labelGateWayIP = new System.Windows.Forms.Label();
            this.textBoxGateWayIP = new System.Windows.Forms.TextBox();
            this.labelGateWayPortNumber = new System.Windows.Forms.Label();
            this.textBoxGateWayPortNumber = new System.Windows.Forms.TextBox();
            this.buttonAddGateway = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelGateWayName
            // 
            this.labelGateWayName.AutoSize = true;
            this.labelGateWayName.Location = new System.Drawing.Point(10, 16);
            this.labelGateWayName.Name = "labelGateWayName";
            this.labelGateWayName.Text = "Gateway Name";
            // 
            // textBoxGateWayName
            // 
            this.textBoxGateWayName.Location = new System.Drawing.Point(150, 12);
            this.textBoxGateWayName.Name = "textBoxGateWayName";
            this.textBoxGateWayName.Size = new System.Drawing.Size(195, 25);
            // 
            // labelGateWayIP
            // 
            this.labelGateWayIP.AutoSize = true;
            this.labelGateWayIP.Location = new System.Drawing.Point(10, 47);
            this.labelGateWayIP.Name = "labelGateWayIP";
            this.labelGateWayIP.Text = "IP Address";
            // 
            // textBoxGateWayIP
            // 
            this.textBoxGateWayIP.Location = new System.Drawing.Point(150, 43);
            this.textBoxGateWayIP.Name = "textBoxGateWayIP";
            this.textBoxGateWayIP.Size = new System.Drawing.Size(195, 25);
            // 
            // labelGateWayPortNumber
            // 
            this.labelGateWayPortNumber.AutoSize = true;
            this.labelGateWayPortNumber.Location = new System.Drawing.Point(10, 78);
            this.labelGateWayPortNumber.Name = "labelGateWayPortNumber";
            this.labelGateWayPortNumber.Text = "Port";
            // 
            // textBoxGateWayPortNumber
            // 
            this.textBoxGateWayPortNumber.Location = new System.Drawing.Point(150, 74);
            this.textBoxGateWayPortNumber.Name = "textBoxGateWayPortNumber";
            this.textBoxGateWayPortNumber.Size = new System.Drawing.Size(195, 25);
            this.textBoxGateWayPortNumber.Text = "502";
            // 
            // buttonAddGateway
            // 
            this.buttonAddGateway.Location = new System.Drawing.Point(10, 113);
            this.buttonAddGateway.Name = "buttonAddGateway";
            this.buttonAddGateway.Size = new System.Drawing.Size(75, 30);
            this.buttonAddGateway.Text = "ADD";
            this.buttonAddGateway.Click += new System.EventHandler(this.buttonAddGateway_Click);
            // 
            // ModbusGateway
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 155);
            this.Controls.Add(this.labelGateWayName);
            this.Controls.Add(this.textBoxGateWayName);
            this.Controls.Add(this.labelGateWayIP);
            this.Controls.Add(this.textBoxGateWayIP);
            this.Controls.Add(this.labelGateWayPortNumber);
            this.Controls.Add(this.textBoxGateWayPortNumber);
            this.Controls.Add(this.buttonAddGateway);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ModbusGateway";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gateway Details";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelGateWayName;
        private System.Windows.Forms.TextBox textBoxGateWayName;
        private System.Windows.Forms.Label labelGateWayIP;
        private System.Windows.Forms.TextBox textBoxGateWayIP;
        private System.Windows.Forms.Label labelGateWayPortNumber;
        private System.Windows.Forms.TextBox textBoxGateWayPortNumber;
        public System.Windows.Forms.Button buttonAddGateway;
    }
}
