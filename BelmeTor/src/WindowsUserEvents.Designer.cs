namespace BelmeTor
{
    partial class WindowsUserEvents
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
            this.labelTableType = new System.Windows.Forms.Label();
            this.comboBoxMedatataType = new System.Windows.Forms.ComboBox();
            this.labelCollectionName = new System.Windows.Forms.Label();
            this.textBoxCollectionName = new System.Windows.Forms.TextBox();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.textBoxFrequency = new System.Windows.Forms.TextBox();
            this.labelStart = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTableType
            // 
            this.labelTableType.AutoSize = true;
            this.labelTableType.Location = new System.Drawing.Point(10, 16);
            this.labelTableType.Name = "labelTableType";
            this.labelTableType.Text = "Table Type";
            // 
            // comboBoxMedatataType
            // 
            this.comboBoxMedatataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMedatataType.Items.AddRange(new object[] { "Alarm", "Batch", "CEL", "Archive" });
            this.comboBoxMedatataType.Location = new System.Drawing.Point(150, 12);
            this.comboBoxMedatataType.Name = "comboBoxMedatataType";
            this.comboBoxMedatataType.Size = new System.Drawing.Size(195, 25);
            // 
            // labelCollectionName
            // 
            this.labelCollectionName.AutoSize = true;
            this.labelCollectionName.Location = new System.Drawing.Point(10, 47);
            this.labelCollectionName.Name = "labelCollectionName";
            this.labelCollectionName.Text = "Collection Name";
            // 
            // textBoxCollectionName
            // 
            this.textBoxCollectionName.Location = new System.Drawing.Point(150, 43);
            this.textBoxCollectionName.Name = "textBoxCollectionName";
            this.textBoxCollectionName.Size = new System.Drawing.Size(195, 25);
            // 
            // labelFrequency
            // 
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Location = new System.Drawing.Point(10, 78);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Text = "Frequency (s)";
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Location = new System.Drawing.Point(150, 74);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(195, 25);
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(10, 109);
            this.labelStart.Name = "labelStart";
            this.labelStart.Text = "Read From";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Location = new System.Drawing.Point(150, 105);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(195, 25);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(10, 144);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 30);
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // WindowsUserEvents
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 186);
            this.Controls.Add(this.labelTableType);
            this.Controls.Add(this.comboBoxMedatataType);
            this.Controls.Add(this.labelCollectionName);
            this.Controls.Add(this.textBoxCollectionName);
            this.Controls.Add(this.labelFrequency);
            this.Controls.Add(this.textBoxFrequency);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.dateTimePickerStart);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "WindowsUserEvents";
            this.Load += new System.EventHandler(this.WindowsUserEvents_Load);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Windows User Events";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTableType;
        private System.Windows.Forms.ComboBox comboBoxMedatataType;
        private System.Windows.Forms.Label labelCollectionName;
        private System.Windows.Forms.TextBox textBoxCollectionName;
        private System.Windows.Forms.Label labelFrequency;
        private System.Windows.Forms.TextBox textBoxFrequency;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Button buttonSave;
    }
}
