namespace BelmeTor
{
    partial class S7_TCP_Trigger_Config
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
            this.label_Trigger1 = new System.Windows.Forms.Label();
            this.comboBox_Trigger1 = new System.Windows.Forms.ComboBox();
            this.label_Trigger2 = new System.Windows.Forms.Label();
            this.comboBox_Trigger2 = new System.Windows.Forms.ComboBox();
            this.labelCondition = new System.Windows.Forms.Label();
            this.comboBoxCondition = new System.Windows.Forms.ComboBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Trigger1
            // 
            this.label_Trigger1.AutoSize = true;
            this.label_Trigger1.Location = new System.Drawing.Point(17, 15);
            this.label_Trigger1.Name = "label_Trigger1";
            this.label_Trigger1.Text = "Trigger 1";
            // 
            // comboBox_Trigger1
            // 
            this.comboBox_Trigger1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Trigger1.Location = new System.Drawing.Point(21, 33);
            this.comboBox_Trigger1.Name = "comboBox_Trigger1";
            this.comboBox_Trigger1.Size = new System.Drawing.Size(292, 25);
            this.comboBox_Trigger1.TabIndex = 1;
            // 
            // label_Trigger2
            // 
            this.label_Trigger2.AutoSize = true;
            this.label_Trigger2.Location = new System.Drawing.Point(17, 65);
            this.label_Trigger2.Name = "label_Trigger2";
            this.label_Trigger2.Text = "Trigger 2";
            // 
            // comboBox_Trigger2
            // 
            this.comboBox_Trigger2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Trigger2.Location = new System.Drawing.Point(21, 83);
            this.comboBox_Trigger2.Name = "comboBox_Trigger2";
            this.comboBox_Trigger2.Size = new System.Drawing.Size(292, 25);
            this.comboBox_Trigger2.TabIndex = 2;
            // 
            // labelCondition
            // 
            this.labelCondition.AutoSize = true;
            this.labelCondition.Location = new System.Drawing.Point(17, 115);
            this.labelCondition.Name = "labelCondition";
            this.labelCondition.Text = "Condition";
            // 
            // comboBoxCondition
            // 
            this.comboBoxCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCondition.Items.AddRange(new object[] { "Rising", "Falling" });
            this.comboBoxCondition.Location = new System.Drawing.Point(21, 133);
            this.comboBoxCondition.Name = "comboBoxCondition";
            this.comboBoxCondition.Size = new System.Drawing.Size(292, 25);
            this.comboBoxCondition.TabIndex = 3;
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
            // S7_TCP_Trigger_Config
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(334, 220);
            this.Controls.Add(this.label_Trigger1);
            this.Controls.Add(this.comboBox_Trigger1);
            this.Controls.Add(this.label_Trigger2);
            this.Controls.Add(this.comboBox_Trigger2);
            this.Controls.Add(this.labelCondition);
            this.Controls.Add(this.comboBoxCondition);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "S7_TCP_Trigger_Config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "S7_TCP Trigger Config";
            this.Load += new System.EventHandler(this.S7_TCP_Trigger_Config_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Trigger1;
        private System.Windows.Forms.ComboBox comboBox_Trigger1;
        private System.Windows.Forms.Label label_Trigger2;
        private System.Windows.Forms.ComboBox comboBox_Trigger2;
        private System.Windows.Forms.Label labelCondition;
        private System.Windows.Forms.ComboBox comboBoxCondition;
        private System.Windows.Forms.Button buttonSave;
    }
}
