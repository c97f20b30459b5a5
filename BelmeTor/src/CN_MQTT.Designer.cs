namespace BelmeTor
{
    partial class CN_MQTT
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
            this.panelMQTTConnector = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.labelHost = new System.Windows.Forms.Label();
            this.textBoxHost = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.textBoxTimeout = new System.Windows.Forms.TextBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.checkBoxAdvancedAuth = new System.Windows.Forms.CheckBox();
            this.labelPfxPath = new System.Windows.Forms.Label();
            this.textBoxPfxPath = new System.Windows.Forms.TextBox();
            this.labelPfxPassword = new System.Windows.Forms.Label();
            this.textBoxPfxPassword = new System.Windows.Forms.TextBox();
            this.labelSelectedConnector = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.panelMQTTConnector.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMQTTConnector
            // 
            this.panelMQTTConnector.Controls.Add(this.panel1);
            this.panelMQTTConnector.Location = new System.Drawing.Point(12, 12);
            this.panelMQTTConnector.Name = "panelMQTTConnector";
            this.panelMQTTConnector.Size = new System.Drawing.Size(476, 590);
            this.panelMQTTConnector.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMQTTConnector_Paint);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.textBoxPfxPassword);
            this.panel1.Controls.Add(this.labelPfxPassword);
            this.panel1.Controls.Add(this.textBoxPfxPath);
            this.panel1.Controls.Add(this.labelPfxPath);
            this.panel1.Controls.Add(this.checkBoxAdvancedAuth);
            this.panel1.Controls.Add(this.textBoxPassword);
            this.panel1.Controls.Add(this.labelPassword);
            this.panel1.Controls.Add(this.textBoxUsername);
            this.panel1.Controls.Add(this.labelUsername);
            this.panel1.Controls.Add(this.textBoxTimeout);
            this.panel1.Controls.Add(this.labelTimeout);
            this.panel1.Controls.Add(this.textBoxPort);
            this.panel1.Controls.Add(this.labelPort);
            this.panel1.Controls.Add(this.textBoxHost);
            this.panel1.Controls.Add(this.labelHost);
            this.panel1.Controls.Add(this.textBoxProjectName);
            this.panel1.Controls.Add(this.labelProjectName);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.labelSelectedConnector);
            this.panel1.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 584);
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectName.Location = new System.Drawing.Point(16, 64);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(87, 17);
            this.labelProjectName.Text = "Project Name";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxProjectName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProjectName.Location = new System.Drawing.Point(19, 84);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(269, 25);
            this.textBoxProjectName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProjectName_KeyPress);
            // 
            // labelHost
            // 
            this.labelHost.AutoSize = true;
            this.labelHost.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHost.Location = new System.Drawing.Point(16, 116);
            this.labelHost.Name = "labelHost";
            this.labelHost.Size = new System.Drawing.Size(87, 17);
            this.labelHost.Text = "Broker Host";
            // 
            // textBoxHost
            // 
            this.textBoxHost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxHost.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxHost.Location = new System.Drawing.Point(19, 136);
            this.textBoxHost.Name = "textBoxHost";
            this.textBoxHost.Size = new System.Drawing.Size(269, 25);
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
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUsername.Location = new System.Drawing.Point(16, 272);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(87, 17);
            this.labelUsername.Text = "Username";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxUsername.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUsername.Location = new System.Drawing.Point(19, 292);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(269, 25);
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPassword.Location = new System.Drawing.Point(16, 324);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(87, 17);
            this.labelPassword.Text = "Password";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPassword.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPassword.Location = new System.Drawing.Point(19, 344);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(269, 25);
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // checkBoxAdvancedAuth
            // 
            this.checkBoxAdvancedAuth.AutoSize = true;
            this.checkBoxAdvancedAuth.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAdvancedAuth.Location = new System.Drawing.Point(19, 376);
            this.checkBoxAdvancedAuth.Name = "checkBoxAdvancedAuth";
            this.checkBoxAdvancedAuth.Size = new System.Drawing.Size(269, 21);
            this.checkBoxAdvancedAuth.Text = "Certificate Authentication";
            this.checkBoxAdvancedAuth.UseVisualStyleBackColor = true;
            this.checkBoxAdvancedAuth.CheckedChanged += new System.EventHandler(this.checkBoxAdvancedAuth_CheckedChanged);
            // 
            // labelPfxPath
            // 
            this.labelPfxPath.AutoSize = true;
            this.labelPfxPath.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPfxPath.Location = new System.Drawing.Point(16, 410);
            this.labelPfxPath.Name = "labelPfxPath";
            this.labelPfxPath.Size = new System.Drawing.Size(87, 17);
            this.labelPfxPath.Text = "Certificate (.pfx) Path";
            // 
            // textBoxPfxPath
            // 
            this.textBoxPfxPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPfxPath.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPfxPath.Location = new System.Drawing.Point(19, 430);
            this.textBoxPfxPath.Name = "textBoxPfxPath";
            this.textBoxPfxPath.Size = new System.Drawing.Size(269, 25);
            // 
            // labelPfxPassword
            // 
            this.labelPfxPassword.AutoSize = true;
            this.labelPfxPassword.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPfxPassword.Location = new System.Drawing.Point(16, 462);
            this.labelPfxPassword.Name = "labelPfxPassword";
            this.labelPfxPassword.Size = new System.Drawing.Size(87, 17);
            this.labelPfxPassword.Text = "Certificate Password";
            // 
            // textBoxPfxPassword
            // 
            this.textBoxPfxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPfxPassword.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPfxPassword.Location = new System.Drawing.Point(19, 482);
            this.textBoxPfxPassword.Name = "textBoxPfxPassword";
            this.textBoxPfxPassword.Size = new System.Drawing.Size(269, 25);
            this.textBoxPfxPassword.UseSystemPasswordChar = true;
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
            this.labelSelectedConnector.Text = "MQTT Connection Configurations";
            this.labelSelectedConnector.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CN_MQTT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 614);
            this.Controls.Add(this.panelMQTTConnector);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CN_MQTT";
            this.Text = "MQTT Connection Configurations";
            this.panelMQTTConnector.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panelMQTTConnector;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Label labelHost;
        private System.Windows.Forms.TextBox textBoxHost;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Label labelTimeout;
        private System.Windows.Forms.TextBox textBoxTimeout;
        private System.Windows.Forms.Label labelUsername;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.CheckBox checkBoxAdvancedAuth;
        private System.Windows.Forms.Label labelPfxPath;
        private System.Windows.Forms.TextBox textBoxPfxPath;
        private System.Windows.Forms.Label labelPfxPassword;
        private System.Windows.Forms.TextBox textBoxPfxPassword;
        private System.Windows.Forms.Label labelSelectedConnector;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button buttonSave;
    }
}
