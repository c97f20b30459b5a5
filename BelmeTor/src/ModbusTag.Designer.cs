namespace BelmeTor
{
    partial class ModbusTag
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
            this.comboBoxSlaveDataFunctionCall = new System.Windows.Forms.ComboBox();
            this.comboBoxSlaveDataByteswap = new System.Windows.Forms.ComboBox();
            this.labelDataTByteSwap = new System.Windows.Forms.Label();
            this.comboBoxSlaveDataEndian = new System.Windows.Forms.ComboBox();
            this.labelDataTEndian = new System.Windows.Forms.Label();
            this.comboBoxSlaveDataType = new System.Windows.Forms.ComboBox();
            this.labelDataTType = new System.Windows.Forms.Label();
            this.labelDataType = new System.Windows.Forms.Label();
            this.buttonAddTag = new System.Windows.Forms.Button();
            this.textBoxSlaveDataScale4 = new System.Windows.Forms.TextBox();
            this.textBoxSlaveDataScale3 = new System.Windows.Forms.TextBox();
            this.textBoxSlaveDataScale2 = new System.Windows.Forms.TextBox();
            this.textBoxSlaveDataScale1 = new System.Windows.Forms.TextBox();
            this.labelDataScaling = new System.Windows.Forms.Label();
            this.textBoxSlaveDataMulitFactor = new System.Windows.Forms.TextBox();
            this.labelDataMultFactor = new System.Windows.Forms.Label();
            this.labelDataFunctionCall = new System.Windows.Forms.Label();
            this.textBoxSlaveDataSize = new System.Windows.Forms.TextBox();
            this.labelDataSize = new System.Windows.Forms.Label();
            this.textBoxSlaveDataRegisterAddress = new System.Windows.Forms.TextBox();
            this.labelDataAddress = new System.Windows.Forms.Label();
            this.textBoxSlaveDataName = new System.Windows.Forms.TextBox();
            this.labelDataName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBoxSlaveDataFunctionCall
            // 
            this.comboBoxSlaveDataFunctionCall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaveDataFunctionCall.FormattingEnabled = true;
            this.comboBoxSlaveDataFunctionCall.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.comboBoxSlaveDataFunctionCall.Location = new System.Drawing.Point(142, 154);
            this.comboBoxSlaveDataFunctionCall.Name = "comboBoxSlaveDataFunctionCall";
            this.comboBoxSlaveDataFunctionCall.Size = new System.Drawing.Size(71, 25);
            this.comboBoxSlaveDataFunctionCall.TabIndex = 14;
            // 
            // comboBoxSlaveDataByteswap
            // 
            this.comboBoxSlaveDataByteswap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaveDataByteswap.FormattingEnabled = true;
            this.comboBoxSlaveDataByteswap.Items.AddRange(new object[] {
            "1",
            "0"});
            this.comboBoxSlaveDataByteswap.Location = new System.Drawing.Point(275, 92);
            this.comboBoxSlaveDataByteswap.Name = "comboBoxSlaveDataByteswap";
            this.comboBoxSlaveDataByteswap.Size = new System.Drawing.Size(54, 25);
            this.comboBoxSlaveDataByteswap.TabIndex = 12;
            // 
            // labelDataTByteSwap
            // 
            this.labelDataTByteSwap.AutoSize = true;
            this.labelDataTByteSwap.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataTByteSwap.Location = new System.Drawing.Point(272, 74);
            this.labelDataTByteSwap.Name = "labelDataTByteSwap";
            this.labelDataTByteSwap.Size = new System.Drawing.Size(57, 15);
            this.labelDataTByteSwap.TabIndex = 36;
            this.labelDataTByteSwap.Text = "Byteswap";
            // 
            // comboBoxSlaveDataEndian
            // 
            this.comboBoxSlaveDataEndian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaveDataEndian.FormattingEnabled = true;
            this.comboBoxSlaveDataEndian.Items.AddRange(new object[] {
            "big",
            "small"});
            this.comboBoxSlaveDataEndian.Location = new System.Drawing.Point(212, 92);
            this.comboBoxSlaveDataEndian.Name = "comboBoxSlaveDataEndian";
            this.comboBoxSlaveDataEndian.Size = new System.Drawing.Size(58, 25);
            this.comboBoxSlaveDataEndian.TabIndex = 11;
            // 
            // labelDataTEndian
            // 
            this.labelDataTEndian.AutoSize = true;
            this.labelDataTEndian.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataTEndian.Location = new System.Drawing.Point(212, 74);
            this.labelDataTEndian.Name = "labelDataTEndian";
            this.labelDataTEndian.Size = new System.Drawing.Size(43, 15);
            this.labelDataTEndian.TabIndex = 34;
            this.labelDataTEndian.Text = "Endian";
            // 
            // comboBoxSlaveDataType
            // 
            this.comboBoxSlaveDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaveDataType.FormattingEnabled = true;
            this.comboBoxSlaveDataType.Items.AddRange(new object[] {
            "float32",
            "float64",
            "int16",
            "int32",
            "uint16",
            "uint32",
            "bits"});
            this.comboBoxSlaveDataType.Location = new System.Drawing.Point(142, 92);
            this.comboBoxSlaveDataType.Name = "comboBoxSlaveDataType";
            this.comboBoxSlaveDataType.Size = new System.Drawing.Size(65, 25);
            this.comboBoxSlaveDataType.TabIndex = 10;
            this.comboBoxSlaveDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSlaveDataType_SelectedIndexChanged);
            // 
            // labelDataTType
            // 
            this.labelDataTType.AutoSize = true;
            this.labelDataTType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataTType.Location = new System.Drawing.Point(139, 74);
            this.labelDataTType.Name = "labelDataTType";
            this.labelDataTType.Size = new System.Drawing.Size(32, 15);
            this.labelDataTType.TabIndex = 32;
            this.labelDataTType.Text = "Type";
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataType.Location = new System.Drawing.Point(10, 81);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(67, 17);
            this.labelDataType.TabIndex = 30;
            this.labelDataType.Text = "Data Type";
            // 
            // buttonAddTag
            // 
            this.buttonAddTag.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddTag.Location = new System.Drawing.Point(138, 254);
            this.buttonAddTag.Margin = new System.Windows.Forms.Padding(0);
            this.buttonAddTag.Name = "buttonAddTag";
            this.buttonAddTag.Size = new System.Drawing.Size(65, 30);
            this.buttonAddTag.TabIndex = 28;
            this.buttonAddTag.Text = "ADD";
            this.buttonAddTag.UseVisualStyleBackColor = true;
            this.buttonAddTag.Click += new System.EventHandler(this.buttonAddTag_Click);
            // 
            // textBoxSlaveDataScale4
            // 
            this.textBoxSlaveDataScale4.Location = new System.Drawing.Point(272, 216);
            this.textBoxSlaveDataScale4.Name = "textBoxSlaveDataScale4";
            this.textBoxSlaveDataScale4.Size = new System.Drawing.Size(38, 25);
            this.textBoxSlaveDataScale4.TabIndex = 27;
            // 
            // textBoxSlaveDataScale3
            // 
            this.textBoxSlaveDataScale3.Location = new System.Drawing.Point(228, 216);
            this.textBoxSlaveDataScale3.Name = "textBoxSlaveDataScale3";
            this.textBoxSlaveDataScale3.Size = new System.Drawing.Size(38, 25);
            this.textBoxSlaveDataScale3.TabIndex = 26;
            // 
            // textBoxSlaveDataScale2
            // 
            this.textBoxSlaveDataScale2.Location = new System.Drawing.Point(185, 216);
            this.textBoxSlaveDataScale2.Name = "textBoxSlaveDataScale2";
            this.textBoxSlaveDataScale2.Size = new System.Drawing.Size(38, 25);
            this.textBoxSlaveDataScale2.TabIndex = 25;
            // 
            // textBoxSlaveDataScale1
            // 
            this.textBoxSlaveDataScale1.Location = new System.Drawing.Point(142, 216);
            this.textBoxSlaveDataScale1.Name = "textBoxSlaveDataScale1";
            this.textBoxSlaveDataScale1.Size = new System.Drawing.Size(38, 25);
            this.textBoxSlaveDataScale1.TabIndex = 24;
            // 
            // labelDataScaling
            // 
            this.labelDataScaling.AutoSize = true;
            this.labelDataScaling.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataScaling.Location = new System.Drawing.Point(10, 220);
            this.labelDataScaling.Name = "labelDataScaling";
            this.labelDataScaling.Size = new System.Drawing.Size(49, 17);
            this.labelDataScaling.TabIndex = 23;
            this.labelDataScaling.Text = "Scaling";
            // 
            // textBoxSlaveDataMulitFactor
            // 
            this.textBoxSlaveDataMulitFactor.CausesValidation = false;
            this.textBoxSlaveDataMulitFactor.Location = new System.Drawing.Point(142, 185);
            this.textBoxSlaveDataMulitFactor.Name = "textBoxSlaveDataMulitFactor";
            this.textBoxSlaveDataMulitFactor.Size = new System.Drawing.Size(168, 25);
            this.textBoxSlaveDataMulitFactor.TabIndex = 22;
            // 
            // labelDataMultFactor
            // 
            this.labelDataMultFactor.AutoSize = true;
            this.labelDataMultFactor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataMultFactor.Location = new System.Drawing.Point(10, 189);
            this.labelDataMultFactor.Name = "labelDataMultFactor";
            this.labelDataMultFactor.Size = new System.Drawing.Size(126, 17);
            this.labelDataMultFactor.TabIndex = 21;
            this.labelDataMultFactor.Text = "Multiplication Factor";
            // 
            // labelDataFunctionCall
            // 
            this.labelDataFunctionCall.AutoSize = true;
            this.labelDataFunctionCall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataFunctionCall.Location = new System.Drawing.Point(10, 158);
            this.labelDataFunctionCall.Name = "labelDataFunctionCall";
            this.labelDataFunctionCall.Size = new System.Drawing.Size(81, 17);
            this.labelDataFunctionCall.TabIndex = 12;
            this.labelDataFunctionCall.Text = "Function Call";
            // 
            // textBoxSlaveDataSize
            // 
            this.textBoxSlaveDataSize.Location = new System.Drawing.Point(142, 123);
            this.textBoxSlaveDataSize.Name = "textBoxSlaveDataSize";
            this.textBoxSlaveDataSize.Size = new System.Drawing.Size(71, 25);
            this.textBoxSlaveDataSize.TabIndex = 13;
            // 
            // labelDataSize
            // 
            this.labelDataSize.AutoSize = true;
            this.labelDataSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataSize.Location = new System.Drawing.Point(10, 127);
            this.labelDataSize.Name = "labelDataSize";
            this.labelDataSize.Size = new System.Drawing.Size(62, 17);
            this.labelDataSize.TabIndex = 10;
            this.labelDataSize.Text = "Data Size";
            // 
            // textBoxSlaveDataRegisterAddress
            // 
            this.textBoxSlaveDataRegisterAddress.Location = new System.Drawing.Point(142, 44);
            this.textBoxSlaveDataRegisterAddress.Name = "textBoxSlaveDataRegisterAddress";
            this.textBoxSlaveDataRegisterAddress.Size = new System.Drawing.Size(168, 25);
            this.textBoxSlaveDataRegisterAddress.TabIndex = 9;
            // 
            // labelDataAddress
            // 
            this.labelDataAddress.AutoSize = true;
            this.labelDataAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataAddress.Location = new System.Drawing.Point(10, 48);
            this.labelDataAddress.Name = "labelDataAddress";
            this.labelDataAddress.Size = new System.Drawing.Size(108, 17);
            this.labelDataAddress.TabIndex = 8;
            this.labelDataAddress.Text = "Register Address";
            // 
            // textBoxSlaveDataName
            // 
            this.textBoxSlaveDataName.Location = new System.Drawing.Point(142, 13);
            this.textBoxSlaveDataName.Name = "textBoxSlaveDataName";
            this.textBoxSlaveDataName.Size = new System.Drawing.Size(168, 25);
            this.textBoxSlaveDataName.TabIndex = 7;
            // 
            // labelDataName
            // 
            this.labelDataName.AutoSize = true;
            this.labelDataName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataName.Location = new System.Drawing.Point(10, 17);
            this.labelDataName.Name = "labelDataName";
            this.labelDataName.Size = new System.Drawing.Size(43, 17);
            this.labelDataName.TabIndex = 6;
            this.labelDataName.Text = "Name";
            // 
            // ModbusTag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(340, 292);
            this.Controls.Add(this.comboBoxSlaveDataFunctionCall);
            this.Controls.Add(this.labelDataName);
            this.Controls.Add(this.comboBoxSlaveDataByteswap);
            this.Controls.Add(this.textBoxSlaveDataName);
            this.Controls.Add(this.labelDataTByteSwap);
            this.Controls.Add(this.labelDataAddress);
            this.Controls.Add(this.comboBoxSlaveDataEndian);
            this.Controls.Add(this.textBoxSlaveDataRegisterAddress);
            this.Controls.Add(this.labelDataTEndian);
            this.Controls.Add(this.labelDataSize);
            this.Controls.Add(this.comboBoxSlaveDataType);
            this.Controls.Add(this.textBoxSlaveDataSize);
            this.Controls.Add(this.labelDataTType);
            this.Controls.Add(this.labelDataFunctionCall);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.labelDataMultFactor);
            this.Controls.Add(this.textBoxSlaveDataMulitFactor);
            this.Controls.Add(this.buttonAddTag);
            this.Controls.Add(this.labelDataScaling);
            this.Controls.Add(this.textBoxSlaveDataScale4);
            this.Controls.Add(this.textBoxSlaveDataScale1);
            this.Controls.Add(this.textBoxSlaveDataScale3);
            this.Controls.Add(this.textBoxSlaveDataScale2);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(360, 335);
            this.MinimumSize = new System.Drawing.Size(360, 335);
            this.Name = "ModbusTag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tag Details";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelDataTByteSwap;
        private System.Windows.Forms.Label labelDataTEndian;
        private System.Windows.Forms.Label labelDataTType;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.Label labelDataScaling;
        private System.Windows.Forms.TextBox textBoxSlaveDataMulitFactor;
        private System.Windows.Forms.Label labelDataMultFactor;
        private System.Windows.Forms.Label labelDataFunctionCall;
        private System.Windows.Forms.TextBox textBoxSlaveDataSize;
        private System.Windows.Forms.Label labelDataSize;
        private System.Windows.Forms.TextBox textBoxSlaveDataRegisterAddress;
        private System.Windows.Forms.Label labelDataAddress;
        private System.Windows.Forms.TextBox textBoxSlaveDataName;
        private System.Windows.Forms.Label labelDataName;
        public System.Windows.Forms.Button buttonAddTag;
        public System.Windows.Forms.ComboBox comboBoxSlaveDataFunctionCall;
        public System.Windows.Forms.ComboBox comboBoxSlaveDataByteswap;
        public System.Windows.Forms.ComboBox comboBoxSlaveDataEndian;
        public System.Windows.Forms.ComboBox comboBoxSlaveDataType;
        public System.Windows.Forms.TextBox textBoxSlaveDataScale4;
        public System.Windows.Forms.TextBox textBoxSlaveDataScale3;
        public System.Windows.Forms.TextBox textBoxSlaveDataScale2;
        public System.Windows.Forms.TextBox textBoxSlaveDataScale1;
    }
}
