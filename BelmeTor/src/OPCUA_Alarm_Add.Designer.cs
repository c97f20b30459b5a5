namespace BelmeTor
{
    partial class OPCUA_Alarm_Add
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
            this.labelTagName = new System.Windows.Forms.Label();
            this.comboBoxTagName = new System.Windows.Forms.ComboBox();
            this.labelOperator = new System.Windows.Forms.Label();
            this.comboBoxOperator = new System.Windows.Forms.ComboBox();
            this.labelValue = new System.Windows.Forms.Label();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.labelAlarmText = new System.Windows.Forms.Label();
            this.textBoxAlarmText = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTagName
            // 
            this.labelTagName.AutoSize = true;
            this.labelTagName.Location = new System.Drawing.Point(10, 15);
            this.labelTagName.Name = "labelTagName";
            this.labelTagName.Text = "Tag Name";
            // 
            // comboBoxTagName
            // 
            this.comboBoxTagName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTagName.Location = new System.Drawing.Point(13, 35);
            this.comboBoxTagName.Name = "comboBoxTagName";
            this.comboBoxTagName.Size = new System.Drawing.Size(235, 25);
            this.comboBoxTagName.TabIndex = 1;
            // 
            // labelOperator
            // 
            this.labelOperator.AutoSize = true;
            this.labelOperator.Location = new System.Drawing.Point(10, 65);
            this.labelOperator.Name = "labelOperator";
            this.labelOperator.Text = "Operator";
            // 
            // comboBoxOperator
            // 
            this.comboBoxOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperator.Items.AddRange(new object[] { "==", "!=", ">", ">=", "<", "<=" });
            this.comboBoxOperator.Location = new System.Drawing.Point(13, 85);
            this.comboBoxOperator.Name = "comboBoxOperator";
            this.comboBoxOperator.Size = new System.Drawing.Size(235, 25);
            this.comboBoxOperator.TabIndex = 2;
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Location = new System.Drawing.Point(10, 115);
            this.labelValue.Name = "labelValue";
            this.labelValue.Text = "Value";
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new System.Drawing.Point(13, 135);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(235, 24);
            this.textBoxValue.TabIndex = 3;
            // 
            // labelAlarmText
            // 
            this.labelAlarmText.AutoSize = true;
            this.labelAlarmText.Location = new System.Drawing.Point(10, 165);
            this.labelAlarmText.Name = "labelAlarmText";
            this.labelAlarmText.Text = "Alarm Text";
            // 
            // textBoxAlarmText
            // 
            this.textBoxAlarmText.Location = new System.Drawing.Point(13, 185);
            this.textBoxAlarmText.Name = "textBoxAlarmText";
            this.textBoxAlarmText.Size = new System.Drawing.Size(235, 24);
            this.textBoxAlarmText.TabIndex = 4;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(95, 225);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 35);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // OPCUA_Alarm_Add
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(264, 270);
            this.Controls.Add(this.labelTagName);
            this.Controls.Add(this.comboBoxTagName);
            this.Controls.Add(this.labelOperator);
            this.Controls.Add(this.comboBoxOperator);
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.labelAlarmText);
            this.Controls.Add(this.textBoxAlarmText);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OPCUA_Alarm_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OPC UA Alarm";
            this.Load += new System.EventHandler(this.OPCUA_Alarm_Add_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTagName;
        private System.Windows.Forms.ComboBox comboBoxTagName;
        private System.Windows.Forms.Label labelOperator;
        private System.Windows.Forms.ComboBox comboBoxOperator;
        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.Label labelAlarmText;
        private System.Windows.Forms.TextBox textBoxAlarmText;
        private System.Windows.Forms.Button buttonSave;
    }
}
