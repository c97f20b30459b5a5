namespace BelmeTor
{
    partial class Data_Sync_Config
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
            this.panelDataSyncConfig = new System.Windows.Forms.Panel();
            this.labelGateway = new System.Windows.Forms.Label();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.textBoxIPAddress = new System.Windows.Forms.TextBox();
            this.labelDataSources = new System.Windows.Forms.Label();
            this.checkedListBoxDataSources = new System.Windows.Forms.CheckedListBox();
            this.labelInterval = new System.Windows.Forms.Label();
            this.numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
            this.comboBoxIntervalType = new System.Windows.Forms.ComboBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelDataSyncConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDataSyncConfig
            // 
            this.panelDataSyncConfig.BackColor = System.Drawing.Color.White;
            this.panelDataSyncConfig.Controls.Add(this.labelGateway);
            this.panelDataSyncConfig.Controls.Add(this.labelIPAddress);
            this.panelDataSyncConfig.Controls.Add(this.textBoxIPAddress);
            this.panelDataSyncConfig.Controls.Add(this.labelDataSources);
            this.panelDataSyncConfig.Controls.Add(this.checkedListBoxDataSources);
            this.panelDataSyncConfig.Controls.Add(this.labelInterval);
            this.panelDataSyncConfig.Controls.Add(this.numericUpDownInterval);
            this.panelDataSyncConfig.Controls.Add(this.comboBoxIntervalType);
            this.panelDataSyncConfig.Controls.Add(this.buttonSave);
            this.panelDataSyncConfig.Controls.Add(this.buttonCancel);
            this.panelDataSyncConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataSyncConfig.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelDataSyncConfig.Location = new System.Drawing.Point(0, 0);
            this.panelDataSyncConfig.Name = "panelDataSyncConfig";
            this.panelDataSyncConfig.Size = new System.Drawing.Size(460, 430);
            this.panelDataSyncConfig.TabIndex = 0;
            // 
            // labelGateway
            // 
            this.labelGateway.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGateway.Location = new System.Drawing.Point(20, 15);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(420, 25);
            this.labelGateway.TabIndex = 0;
            this.labelGateway.Text = "Gateway:";
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.Location = new System.Drawing.Point(20, 55);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(110, 23);
            this.labelIPAddress.TabIndex = 1;
            this.labelIPAddress.Text = "IP Address";
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.Location = new System.Drawing.Point(140, 52);
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.textBoxIPAddress.Size = new System.Drawing.Size(300, 25);
            this.textBoxIPAddress.TabIndex = 2;
            // 
            // labelDataSources
            // 
            this.labelDataSources.Location = new System.Drawing.Point(20, 90);
            this.labelDataSources.Name = "labelDataSources";
            this.labelDataSources.Size = new System.Drawing.Size(200, 23);
            this.labelDataSources.TabIndex = 3;
            this.labelDataSources.Text = "Datasources to sync";
            // 
            // checkedListBoxDataSources
            // 
            this.checkedListBoxDataSources.CheckOnClick = true;
            this.checkedListBoxDataSources.Location = new System.Drawing.Point(20, 116);
            this.checkedListBoxDataSources.Name = "checkedListBoxDataSources";
            this.checkedListBoxDataSources.Size = new System.Drawing.Size(420, 200);
            this.checkedListBoxDataSources.TabIndex = 4;
            // 
            // labelInterval
            // 
            this.labelInterval.Location = new System.Drawing.Point(20, 333);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(110, 23);
            this.labelInterval.TabIndex = 5;
            this.labelInterval.Text = "Interval";
            // 
            // numericUpDownInterval
            // 
            this.numericUpDownInterval.Location = new System.Drawing.Point(140, 330);
            this.numericUpDownInterval.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownInterval.Name = "numericUpDownInterval";
            this.numericUpDownInterval.Size = new System.Drawing.Size(120, 25);
            this.numericUpDownInterval.TabIndex = 6;
            this.numericUpDownInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // comboBoxIntervalType
            // 
            this.comboBoxIntervalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIntervalType.Items.AddRange(new object[] {
            "seconds",
            "minutes",
            "hours"});
            this.comboBoxIntervalType.Location = new System.Drawing.Point(270, 330);
            this.comboBoxIntervalType.Name = "comboBoxIntervalType";
            this.comboBoxIntervalType.Size = new System.Drawing.Size(170, 25);
            this.comboBoxIntervalType.TabIndex = 7;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(250, 380);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 32);
            this.buttonSave.TabIndex = 8;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(350, 380);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 32);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Data_Sync_Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 430);
            this.Controls.Add(this.panelDataSyncConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Data_Sync_Config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Sync Configuration";
            this.panelDataSyncConfig.ResumeLayout(false);
            this.panelDataSyncConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelDataSyncConfig;
        private System.Windows.Forms.Label labelGateway;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.TextBox textBoxIPAddress;
        private System.Windows.Forms.Label labelDataSources;
        private System.Windows.Forms.CheckedListBox checkedListBoxDataSources;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.NumericUpDown numericUpDownInterval;
        private System.Windows.Forms.ComboBox comboBoxIntervalType;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
    }
}
