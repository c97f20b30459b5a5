/*
 * Builds a WinForms settings form whose nested panels hold server, port and database-name boxes
 * (created disabled), plus project, username and password fields and Save, Reset and Cancel
 * buttons.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    public class CN_MySQL : Form
    {
        /// <summary>
        /// The only public control, so other code can reach the whole settings panel.
        /// </summary>
        public Panel panelVTscadaConnector;
        private Panel panel1;
        private GroupBox groupBox1;
        private Label HostName;
        private TextBox textBoxPort;
        private TextBox textBoxServerPath;
        private Label labelPortNumber;
        private GroupBox groupBox3;
        private Panel panel2;
        private CheckBox checkBox1;
        private TextBox textBoxUsername;
        private Label label3;
        private TextBox textBoxPassword;
        private Label label4;
        private TextBox textBoxProjectName;
        private Label labelProjectName;
        private Panel panel4;
        private Button button1;
        private Panel panel6;
        private Button buttonSave;
        private Button buttonReset;
        private Label labelSelectedConnector;
        private Label label1;
        private TextBox textBoxDBName;
        private IContainer components = null;

        public CN_MySQL()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every container before children are added and resumed afterwards,
        /// so positions are computed once rather than after each added control.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelVTscadaConnector = new Panel();
            this.panel1 = new Panel();
            this.groupBox1 = new GroupBox();
            this.HostName = new Label();
            this.textBoxPort = new TextBox();
            this.textBoxServerPath = new TextBox();
            this.labelPortNumber = new Label();
            this.groupBox3 = new GroupBox();
            this.panel2 = new Panel();
            this.checkBox1 = new CheckBox();
            this.textBoxUsername = new TextBox();
            this.label3 = new Label();
            this.textBoxPassword = new TextBox();
            this.label4 = new Label();
            this.textBoxProjectName = new TextBox();
            this.labelProjectName = new Label();
            this.panel4 = new Panel();
            this.button1 = new Button();
            this.panel6 = new Panel();
            this.buttonSave = new Button();
            this.buttonReset = new Button();
            this.labelSelectedConnector = new Label();
            this.label1 = new Label();
            this.textBoxDBName = new TextBox();
            this.panelVTscadaConnector.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVTscadaConnector
            // 
            this.panelVTscadaConnector.Controls.Add(this.panel1);
            this.panelVTscadaConnector.Location = new Point(135, 27);
            this.panelVTscadaConnector.Name = "panelVTscadaConnector";
            this.panelVTscadaConnector.Size = new Size(399, 473);
            this.panelVTscadaConnector.TabIndex = 53;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.textBoxProjectName);
            this.panel1.Controls.Add(this.labelProjectName);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.labelSelectedConnector);
            this.panel1.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(392, 467);
            this.panel1.TabIndex = 50;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxDBName);
            this.groupBox1.Controls.Add(this.HostName);
            this.groupBox1.Controls.Add(this.textBoxPort);
            this.groupBox1.Controls.Add(this.textBoxServerPath);
            this.groupBox1.Controls.Add(this.labelPortNumber);
            this.groupBox1.Location = new Point(19, 126);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(351, 142);
            this.groupBox1.TabIndex = 69;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Server Settings";
            // 
            // HostName
            // 
            this.HostName.AutoSize = true;
            this.HostName.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HostName.Location = new Point(10, 31);
            this.HostName.Name = "HostName";
            this.HostName.Size = new Size(114, 17);
            this.HostName.TabIndex = 58;
            this.HostName.Text = "Server Name/Path";
            // 
            // textBoxPort
            // 
            this.textBoxPort.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxPort.Enabled = false;
            this.textBoxPort.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPort.Location = new Point(130, 65);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new Size(90, 25);
            this.textBoxPort.TabIndex = 54;
            // 
            // textBoxServerPath
            // 
            this.textBoxServerPath.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxServerPath.Enabled = false;
            this.textBoxServerPath.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxServerPath.Location = new Point(130, 27);
            this.textBoxServerPath.Name = "textBoxServerPath";
            this.textBoxServerPath.Size = new Size(200, 25);
            this.textBoxServerPath.TabIndex = 53;
            // 
            // labelPortNumber
            // 
            this.labelPortNumber.AutoSize = true;
            this.labelPortNumber.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPortNumber.Location = new Point(10, 69);
            this.labelPortNumber.Name = "labelPortNumber";
            this.labelPortNumber.Size = new Size(84, 17);
            this.labelPortNumber.TabIndex = 62;
            this.labelPortNumber.Text = "Port Number";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel2);
            this.groupBox3.Location = new Point(19, 275);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(351, 112);
            this.groupBox3.TabIndex = 68;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Authentication Settings";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkBox1);
            this.panel2.Controls.Add(this.textBoxUsername);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.textBoxPassword);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 21);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(345, 88);
            this.panel2.TabIndex = 55;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(94, 65);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(119, 21);
            this.checkBox1.TabIndex = 56;
            this.checkBox1.Text = "Show password";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxUsername.Location = new Point(94, 4);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new Size(172, 25);
            this.textBoxUsername.TabIndex = 50;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(5, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(67, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Username";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxPassword.Location = new Point(94, 37);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(172, 25);
            this.textBoxPassword.TabIndex = 55;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(5, 39);
            this.label4.Name = "label4";
            this.label4.Size = new Size(64, 17);
            this.label4.TabIndex = 52;
            this.label4.Text = "Password";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxProjectName.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProjectName.Location = new Point(19, 84);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new Size(269, 25);
            this.textBoxProjectName.TabIndex = 52;
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectName.Location = new Point(16, 64);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new Size(87, 17);
            this.labelProjectName.TabIndex = 63;
            this.labelProjectName.Text = "Project Name";
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.WhiteSmoke;
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.buttonReset);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(0, 405);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(390, 60);
            this.panel4.TabIndex = 51;
            // 
            // button1
            // 
            this.button1.BackColor = Color.White;
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.Black;
            this.button1.Location = new Point(19, 12);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 35);
            this.button1.TabIndex = 10;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.WhiteSmoke;
            this.panel6.Controls.Add(this.buttonSave);
            this.panel6.Dock = DockStyle.Right;
            this.panel6.Location = new Point(252, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(138, 60);
            this.panel6.TabIndex = 2;
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = Color.White;
            this.buttonSave.FlatStyle = FlatStyle.System;
            this.buttonSave.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = Color.Black;
            this.buttonSave.Location = new Point(17, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(100, 35);
            this.buttonSave.TabIndex = 9;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = false;
            // 
            // buttonReset
            // 
            this.buttonReset.BackColor = Color.White;
            this.buttonReset.FlatStyle = FlatStyle.System;
            this.buttonReset.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonReset.ForeColor = Color.Black;
            this.buttonReset.Location = new Point(136, 12);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new Size(100, 35);
            this.buttonReset.TabIndex = 11;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = false;
            // 
            // labelSelectedConnector
            // 
            this.labelSelectedConnector.BackColor = Color.WhiteSmoke;
            this.labelSelectedConnector.Dock = DockStyle.Top;
            this.labelSelectedConnector.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectedConnector.ForeColor = Color.Black;
            this.labelSelectedConnector.Location = new Point(0, 0);
            this.labelSelectedConnector.Name = "labelSelectedConnector";
            this.labelSelectedConnector.Size = new Size(390, 50);
            this.labelSelectedConnector.TabIndex = 0;
            this.labelSelectedConnector.Text = "IADB-MQTT Connection Configurations";
            this.labelSelectedConnector.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(10, 107);
            this.label1.Name = "label1";
            this.label1.Size = new Size(102, 17);
            this.label1.TabIndex = 64;
            this.label1.Text = "Database Name";
            // 
            // textBoxDBName
            // 
            this.textBoxDBName.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxDBName.Enabled = false;
            this.textBoxDBName.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDBName.Location = new Point(130, 102);
            this.textBoxDBName.Name = "textBoxDBName";
            this.textBoxDBName.Size = new Size(200, 25);
            this.textBoxDBName.TabIndex = 63;
            // 
            // CN_MySQL
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(735, 534);
            this.Controls.Add(this.panelVTscadaConnector);
            this.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "CN_MySQL";
            this.panelVTscadaConnector.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
