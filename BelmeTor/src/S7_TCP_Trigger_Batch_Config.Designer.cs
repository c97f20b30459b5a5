namespace BelmeTor
{
    partial class S7_TCP_Trigger_Batch_Config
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
            this.labelDefaultInterval = new System.Windows.Forms.Label();
            this.textBoxDefaultInterval = new System.Windows.Forms.TextBox();
            this.labelRunningTag = new System.Windows.Forms.Label();
            this.comboBoxRunningTag = new System.Windows.Forms.ComboBox();
            this.labelIntervalTag = new System.Windows.Forms.Label();
            this.comboBoxIntervalTag = new System.Windows.Forms.ComboBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDefaultInterval
            // 
            this.labelDefaultInterval.AutoSize = true;
            this.labelDefaultInterval.Location = new System.Drawing.Point(17, 15);
            this.labelDefaultInterval.Name = "labelDefaultInterval";
            this.labelDefaultInterval.Text = "Default Interval";
            // 
            // textBoxDefaultInterval
            // 
            this.textBoxDefaultInterval.Location = new System.Drawing.Point(21, 33);
            this.textBoxDefaultInterval.Name = "textBoxDefaultInterval";
            this.textBoxDefaultInterval.Size = new System.Drawing.Size(292, 25);
            this.textBoxDefaultInterval.TabIndex = 1;
            // 
            // labelRunningTag
            // 
            this.labelRunningTag.AutoSize = true;
            this.labelRunningTag.Location = new System.Drawing.Point(17, 65);
            this.labelRunningTag.Name = "labelRunningTag";
            this.labelRunningTag.Text = "Running Tag";
            // 
            // comboBoxRunningTag
            // 
            this.comboBoxRunningTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRunningTag.Location = new System.Drawing.Point(21, 83);
            this.comboBoxRunningTag.Name = "comboBoxRunningTag";
            this.comboBoxRunningTag.Size = new System.Drawing.Size(292, 25);
            this.comboBoxRunningTag.TabIndex = 2;
            // 
            // labelIntervalTag
            // 
            this.labelIntervalTag.AutoSize = true;
            this.labelIntervalTag.Location = new System.Drawing.Point(17, 115);
            this.labelIntervalTag.Name = "labelIntervalTag";
            this.labelIntervalTag.Text = "Interval Tag";
            // 
            // comboBoxIntervalTag
            // 
            this.comboBoxIntervalTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIntervalTag.Location = new System.Drawing.Point(21, 133);
            this.comboBoxIntervalTag.Name = "comboBoxIntervalTag";
            this.comboBoxIntervalTag.Size = new System.Drawing.Size(292, 25);
            this.comboBoxIntervalTag.TabIndex = 3;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(21, 170);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 35);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // S7_TCP_Trigger_Batch_Config
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(334, 220);
            this.Controls.Add(this.labelDefaultInterval);
            this.Controls.Add(this.textBoxDefaultInterval);
            this.Controls.Add(this.labelRunningTag);
            this.Controls.Add(this.comboBoxRunningTag);
            this.Controls.Add(this.labelIntervalTag);
            this.Controls.Add(this.comboBoxIntervalTag);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "S7_TCP_Trigger_Batch_Config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "S7_TCP Batch Trigger Config";
            this.Load += new System.EventHandler(this.S7_TCP_Trigger_Batch_Config_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDefaultInterval;
        private System.Windows.Forms.TextBox textBoxDefaultInterval;
        private System.Windows.Forms.Label labelRunningTag;
        private System.Windows.Forms.ComboBox comboBoxRunningTag;
        private System.Windows.Forms.Label labelIntervalTag;
        private System.Windows.Forms.ComboBox comboBoxIntervalTag;
        private System.Windows.Forms.Button buttonSave;
    }
}
