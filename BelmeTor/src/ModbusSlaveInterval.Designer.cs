namespace BelmeTor
{
    partial class ModbusSlaveInterval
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
            this.labelSlaveName = new System.Windows.Forms.Label();
            this.textBoxSlaveInterval = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSlaveName
            // 
            this.labelSlaveName.AutoSize = true;
            this.labelSlaveName.Location = new System.Drawing.Point(10, 16);
            this.labelSlaveName.Name = "labelSlaveName";
            this.labelSlaveName.Text = "Interval for slave";
            // 
            // textBoxSlaveInterval
            // 
            this.textBoxSlaveInterval.Location = new System.Drawing.Point(150, 12);
            this.textBoxSlaveInterval.Name = "textBoxSlaveInterval";
            this.textBoxSlaveInterval.Size = new System.Drawing.Size(195, 25);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(10, 51);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 30);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // ModbusSlaveInterval
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 93);
            this.Controls.Add(this.labelSlaveName);
            this.Controls.Add(this.textBoxSlaveInterval);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ModbusSlaveInterval";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Slave Interval";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label labelSlaveName;
        private System.Windows.Forms.TextBox textBoxSlaveInterval;
        private System.Windows.Forms.Button buttonOK;
    }
}
