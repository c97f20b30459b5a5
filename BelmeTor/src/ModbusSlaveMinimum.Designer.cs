namespace BelmeTor
{
    partial class ModbusSlaveMinimum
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
            this.panelDevice = new System.Windows.Forms.Panel();
            this.labelGateway = new System.Windows.Forms.Label();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.labelDeviceType = new System.Windows.Forms.Label();
            this.comboBoxDeviceType = new System.Windows.Forms.ComboBox();
            this.labelSlaveId = new System.Windows.Forms.Label();
            this.numericUpDownSlaveId = new System.Windows.Forms.NumericUpDown();
            this.labelInterval = new System.Windows.Forms.Label();
            this.numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
            this.checkBoxAppendSlaveId = new System.Windows.Forms.CheckBox();
            this.checkBoxAppendGateway = new System.Windows.Forms.CheckBox();
            this.checkBoxAppendBoth = new System.Windows.Forms.CheckBox();
            this.labelTagMapping = new System.Windows.Forms.Label();
            this.dataGridViewTagMapping = new System.Windows.Forms.DataGridView();
            this.columnTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMappedName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlaveId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTagMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDevice
            // 
            this.panelDevice.BackColor = System.Drawing.Color.White;
            this.panelDevice.Controls.Add(this.labelGateway);
            this.panelDevice.Controls.Add(this.labelDeviceName);
            this.panelDevice.Controls.Add(this.textBoxDeviceName);
            this.panelDevice.Controls.Add(this.labelDeviceType);
            this.panelDevice.Controls.Add(this.comboBoxDeviceType);
            this.panelDevice.Controls.Add(this.labelSlaveId);
            this.panelDevice.Controls.Add(this.numericUpDownSlaveId);
            this.panelDevice.Controls.Add(this.labelInterval);
            this.panelDevice.Controls.Add(this.numericUpDownInterval);
            this.panelDevice.Controls.Add(this.checkBoxAppendSlaveId);
            this.panelDevice.Controls.Add(this.checkBoxAppendGateway);
            this.panelDevice.Controls.Add(this.checkBoxAppendBoth);
            this.panelDevice.Controls.Add(this.labelTagMapping);
            this.panelDevice.Controls.Add(this.dataGridViewTagMapping);
            this.panelDevice.Controls.Add(this.buttonSave);
            this.panelDevice.Controls.Add(this.buttonCancel);
            this.panelDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDevice.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelDevice.Location = new System.Drawing.Point(0, 0);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(480, 470);
            this.panelDevice.TabIndex = 0;
            // 
            // labelGateway
            // 
            this.labelGateway.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGateway.Location = new System.Drawing.Point(20, 15);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(440, 25);
            this.labelGateway.TabIndex = 0;
            this.labelGateway.Text = "Gateway:";
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.Location = new System.Drawing.Point(20, 55);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(130, 23);
            this.labelDeviceName.TabIndex = 1;
            this.labelDeviceName.Text = "Device Name";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Location = new System.Drawing.Point(160, 52);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.Size = new System.Drawing.Size(300, 25);
            this.textBoxDeviceName.TabIndex = 2;
            // 
            // labelDeviceType
            // 
            this.labelDeviceType.Location = new System.Drawing.Point(20, 90);
            this.labelDeviceType.Name = "labelDeviceType";
            this.labelDeviceType.Size = new System.Drawing.Size(130, 23);
            this.labelDeviceType.TabIndex = 3;
            this.labelDeviceType.Text = "Device Type";
            // 
            // comboBoxDeviceType
            // 
            this.comboBoxDeviceType.Location = new System.Drawing.Point(160, 87);
            this.comboBoxDeviceType.Name = "comboBoxDeviceType";
            this.comboBoxDeviceType.Size = new System.Drawing.Size(300, 25);
            this.comboBoxDeviceType.TabIndex = 4;
            // 
            // labelSlaveId
            // 
            this.labelSlaveId.Location = new System.Drawing.Point(20, 125);
            this.labelSlaveId.Name = "labelSlaveId";
            this.labelSlaveId.Size = new System.Drawing.Size(130, 23);
            this.labelSlaveId.TabIndex = 5;
            this.labelSlaveId.Text = "Slave ID";
            // 
            // numericUpDownSlaveId
            // 
            this.numericUpDownSlaveId.Location = new System.Drawing.Point(160, 122);
            this.numericUpDownSlaveId.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.numericUpDownSlaveId.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownSlaveId.Name = "numericUpDownSlaveId";
            this.numericUpDownSlaveId.Size = new System.Drawing.Size(120, 25);
            this.numericUpDownSlaveId.TabIndex = 6;
            this.numericUpDownSlaveId.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelInterval
            // 
            this.labelInterval.Location = new System.Drawing.Point(20, 160);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(130, 23);
            this.labelInterval.TabIndex = 7;
            this.labelInterval.Text = "Interval (s)";
            // 
            // numericUpDownInterval
            // 
            this.numericUpDownInterval.Location = new System.Drawing.Point(160, 157);
            this.numericUpDownInterval.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownInterval.Name = "numericUpDownInterval";
            this.numericUpDownInterval.Size = new System.Drawing.Size(120, 25);
            this.numericUpDownInterval.TabIndex = 8;
            this.numericUpDownInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBoxAppendSlaveId
            // 
            this.checkBoxAppendSlaveId.Location = new System.Drawing.Point(20, 195);
            this.checkBoxAppendSlaveId.Name = "checkBoxAppendSlaveId";
            this.checkBoxAppendSlaveId.Size = new System.Drawing.Size(140, 24);
            this.checkBoxAppendSlaveId.TabIndex = 9;
            this.checkBoxAppendSlaveId.Text = "Append Slave ID";
            // 
            // checkBoxAppendGateway
            // 
            this.checkBoxAppendGateway.Location = new System.Drawing.Point(165, 195);
            this.checkBoxAppendGateway.Name = "checkBoxAppendGateway";
            this.checkBoxAppendGateway.Size = new System.Drawing.Size(145, 24);
            this.checkBoxAppendGateway.TabIndex = 10;
            this.checkBoxAppendGateway.Text = "Append Gateway";
            // 
            // checkBoxAppendBoth
            // 
            this.checkBoxAppendBoth.Location = new System.Drawing.Point(315, 195);
            this.checkBoxAppendBoth.Name = "checkBoxAppendBoth";
            this.checkBoxAppendBoth.Size = new System.Drawing.Size(145, 24);
            this.checkBoxAppendBoth.TabIndex = 11;
            this.checkBoxAppendBoth.Text = "Append Both";
            // 
            // labelTagMapping
            // 
            this.labelTagMapping.Location = new System.Drawing.Point(20, 230);
            this.labelTagMapping.Name = "labelTagMapping";
            this.labelTagMapping.Size = new System.Drawing.Size(200, 23);
            this.labelTagMapping.TabIndex = 12;
            this.labelTagMapping.Text = "Tag Mapping";
            // 
            // dataGridViewTagMapping
            // 
            this.dataGridViewTagMapping.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewTagMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTagMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnTag,
            this.columnMappedName});
            this.dataGridViewTagMapping.Location = new System.Drawing.Point(20, 256);
            this.dataGridViewTagMapping.Name = "dataGridViewTagMapping";
            this.dataGridViewTagMapping.Size = new System.Drawing.Size(440, 150);
            this.dataGridViewTagMapping.TabIndex = 13;
            // 
            // columnTag
            // 
            this.columnTag.HeaderText = "Tag";
            this.columnTag.Name = "columnTag";
            this.columnTag.Width = 190;
            // 
            // columnMappedName
            // 
            this.columnMappedName.HeaderText = "Mapped Name";
            this.columnMappedName.Name = "columnMappedName";
            this.columnMappedName.Width = 190;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(270, 420);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 32);
            this.buttonSave.TabIndex = 14;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(370, 420);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 32);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ModbusSlaveMinimum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 470);
            this.Controls.Add(this.panelDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModbusSlaveMinimum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modbus Device";
            this.Load += new System.EventHandler(this.ModbusSlaveMinimum_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ModbusSlaveMinimum_FormClosed);
            this.panelDevice.ResumeLayout(false);
            this.panelDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlaveId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTagMapping)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelDevice;
        private System.Windows.Forms.Label labelGateway;
        private System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.TextBox textBoxDeviceName;
        private System.Windows.Forms.Label labelDeviceType;
        private System.Windows.Forms.ComboBox comboBoxDeviceType;
        private System.Windows.Forms.Label labelSlaveId;
        private System.Windows.Forms.NumericUpDown numericUpDownSlaveId;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.NumericUpDown numericUpDownInterval;
        private System.Windows.Forms.CheckBox checkBoxAppendSlaveId;
        private System.Windows.Forms.CheckBox checkBoxAppendGateway;
        private System.Windows.Forms.CheckBox checkBoxAppendBoth;
        private System.Windows.Forms.Label labelTagMapping;
        private System.Windows.Forms.DataGridView dataGridViewTagMapping;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnMappedName;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
    }
}
