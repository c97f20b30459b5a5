namespace BelmeTor
{
    partial class Modbus_connector_Tag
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
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelRegisterAddress = new System.Windows.Forms.Label();
            this.textBoxRegisterAddress = new System.Windows.Forms.TextBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.labelEndian = new System.Windows.Forms.Label();
            this.comboBoxEndian = new System.Windows.Forms.ComboBox();
            this.labelByteswap = new System.Windows.Forms.Label();
            this.comboBoxByteswap = new System.Windows.Forms.ComboBox();
            this.labelSize = new System.Windows.Forms.Label();
            this.textBoxSize = new System.Windows.Forms.TextBox();
            this.labelFunctionCall = new System.Windows.Forms.Label();
            this.comboBoxFunctionCall = new System.Windows.Forms.ComboBox();
            this.labelMultiplicationFactor = new System.Windows.Forms.Label();
            this.textBoxMultiplicationFactor = new System.Windows.Forms.TextBox();
            this.labelSignalMin = new System.Windows.Forms.Label();
            this.textBoxSignalMin = new System.Windows.Forms.TextBox();
            this.labelSignalMax = new System.Windows.Forms.Label();
            this.textBoxSignalMax = new System.Windows.Forms.TextBox();
            this.labelMeasuringMin = new System.Windows.Forms.Label();
            this.textBoxMeasuringMin = new System.Windows.Forms.TextBox();
            this.labelMeasuringMax = new System.Windows.Forms.Label();
            this.textBoxMeasuringMax = new System.Windows.Forms.TextBox();
            this.labelFactorTag1 = new System.Windows.Forms.Label();
            this.textBoxFactorTag1 = new System.Windows.Forms.TextBox();
            this.labelOperator1 = new System.Windows.Forms.Label();
            this.comboBoxOperator1 = new System.Windows.Forms.ComboBox();
            this.labelFactorTag2 = new System.Windows.Forms.Label();
            this.textBoxFactorTag2 = new System.Windows.Forms.TextBox();
            this.labelOperator2 = new System.Windows.Forms.Label();
            this.comboBoxOperator2 = new System.Windows.Forms.ComboBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.buttonAddTag = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(10, 16);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(150, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(195, 25);
            // 
            // labelRegisterAddress
            // 
            this.labelRegisterAddress.AutoSize = true;
            this.labelRegisterAddress.Location = new System.Drawing.Point(10, 47);
            this.labelRegisterAddress.Name = "labelRegisterAddress";
            this.labelRegisterAddress.Text = "Register Address";
            // 
            // textBoxRegisterAddress
            // 
            this.textBoxRegisterAddress.Location = new System.Drawing.Point(150, 43);
            this.textBoxRegisterAddress.Name = "textBoxRegisterAddress";
            this.textBoxRegisterAddress.Size = new System.Drawing.Size(195, 25);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(10, 78);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Text = "Data Type";
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.Items.AddRange(new object[] { "float32", "float64", "int16", "int32", "uint16", "uint32", "uint64", "int64", "bits" });
            this.comboBoxDataType.Location = new System.Drawing.Point(150, 74);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(195, 25);
            // 
            // labelEndian
            // 
            this.labelEndian.AutoSize = true;
            this.labelEndian.Location = new System.Drawing.Point(10, 109);
            this.labelEndian.Name = "labelEndian";
            this.labelEndian.Text = "Endian";
            // 
            // comboBoxEndian
            // 
            this.comboBoxEndian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEndian.Items.AddRange(new object[] { "big", "little" });
            this.comboBoxEndian.Location = new System.Drawing.Point(150, 105);
            this.comboBoxEndian.Name = "comboBoxEndian";
            this.comboBoxEndian.Size = new System.Drawing.Size(195, 25);
            // 
            // labelByteswap
            // 
            this.labelByteswap.AutoSize = true;
            this.labelByteswap.Location = new System.Drawing.Point(10, 140);
            this.labelByteswap.Name = "labelByteswap";
            this.labelByteswap.Text = "Byteswap";
            // 
            // comboBoxByteswap
            // 
            this.comboBoxByteswap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxByteswap.Items.AddRange(new object[] { "0", "1" });
            this.comboBoxByteswap.Location = new System.Drawing.Point(150, 136);
            this.comboBoxByteswap.Name = "comboBoxByteswap";
            this.comboBoxByteswap.Size = new System.Drawing.Size(195, 25);
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new System.Drawing.Point(10, 171);
            this.labelSize.Name = "labelSize";
            this.labelSize.Text = "Data Size";
            // 
            // textBoxSize
            // 
            this.textBoxSize.Location = new System.Drawing.Point(150, 167);
            this.textBoxSize.Name = "textBoxSize";
            this.textBoxSize.Size = new System.Drawing.Size(195, 25);
            // 
            // labelFunctionCall
            // 
            this.labelFunctionCall.AutoSize = true;
            this.labelFunctionCall.Location = new System.Drawing.Point(10, 202);
            this.labelFunctionCall.Name = "labelFunctionCall";
            this.labelFunctionCall.Text = "Function Call";
            // 
            // comboBoxFunctionCall
            // 
            this.comboBoxFunctionCall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFunctionCall.Items.AddRange(new object[] { "1", "2", "3", "4" });
            this.comboBoxFunctionCall.Location = new System.Drawing.Point(150, 198);
            this.comboBoxFunctionCall.Name = "comboBoxFunctionCall";
            this.comboBoxFunctionCall.Size = new System.Drawing.Size(195, 25);
            // 
            // labelMultiplicationFactor
            // 
            this.labelMultiplicationFactor.AutoSize = true;
            this.labelMultiplicationFactor.Location = new System.Drawing.Point(10, 233);
            this.labelMultiplicationFactor.Name = "labelMultiplicationFactor";
            this.labelMultiplicationFactor.Text = "Multiplication Factor";
            // 
            // textBoxMultiplicationFactor
            // 
            this.textBoxMultiplicationFactor.Location = new System.Drawing.Point(150, 229);
            this.textBoxMultiplicationFactor.Name = "textBoxMultiplicationFactor";
            this.textBoxMultiplicationFactor.Size = new System.Drawing.Size(195, 25);
            this.textBoxMultiplicationFactor.Text = "1";
            // 
            // labelSignalMin
            // 
            this.labelSignalMin.AutoSize = true;
            this.labelSignalMin.Location = new System.Drawing.Point(10, 264);
            this.labelSignalMin.Name = "labelSignalMin";
            this.labelSignalMin.Text = "Signal Min";
            // 
            // textBoxSignalMin
            // 
            this.textBoxSignalMin.Location = new System.Drawing.Point(150, 260);
            this.textBoxSignalMin.Name = "textBoxSignalMin";
            this.textBoxSignalMin.Size = new System.Drawing.Size(195, 25);
            this.textBoxSignalMin.Text = "0";
            // 
            // labelSignalMax
            // 
            this.labelSignalMax.AutoSize = true;
            this.labelSignalMax.Location = new System.Drawing.Point(10, 295);
            this.labelSignalMax.Name = "labelSignalMax";
            this.labelSignalMax.Text = "Signal Max";
            // 
            // textBoxSignalMax
            // 
            this.textBoxSignalMax.Location = new System.Drawing.Point(150, 291);
            this.textBoxSignalMax.Name = "textBoxSignalMax";
            this.textBoxSignalMax.Size = new System.Drawing.Size(195, 25);
            this.textBoxSignalMax.Text = "0";
            // 
            // labelMeasuringMin
            // 
            this.labelMeasuringMin.AutoSize = true;
            this.labelMeasuringMin.Location = new System.Drawing.Point(10, 326);
            this.labelMeasuringMin.Name = "labelMeasuringMin";
            this.labelMeasuringMin.Text = "Measuring Min";
            // 
            // textBoxMeasuringMin
            // 
            this.textBoxMeasuringMin.Location = new System.Drawing.Point(150, 322);
            this.textBoxMeasuringMin.Name = "textBoxMeasuringMin";
            this.textBoxMeasuringMin.Size = new System.Drawing.Size(195, 25);
            this.textBoxMeasuringMin.Text = "0";
            // 
            // labelMeasuringMax
            // 
            this.labelMeasuringMax.AutoSize = true;
            this.labelMeasuringMax.Location = new System.Drawing.Point(10, 357);
            this.labelMeasuringMax.Name = "labelMeasuringMax";
            this.labelMeasuringMax.Text = "Measuring Max";
            // 
            // textBoxMeasuringMax
            // 
            this.textBoxMeasuringMax.Location = new System.Drawing.Point(150, 353);
            this.textBoxMeasuringMax.Name = "textBoxMeasuringMax";
            this.textBoxMeasuringMax.Size = new System.Drawing.Size(195, 25);
            this.textBoxMeasuringMax.Text = "0";
            // 
            // labelFactorTag1
            // 
            this.labelFactorTag1.AutoSize = true;
            this.labelFactorTag1.Location = new System.Drawing.Point(10, 388);
            this.labelFactorTag1.Name = "labelFactorTag1";
            this.labelFactorTag1.Text = "Factor Tag 1";
            // 
            // textBoxFactorTag1
            // 
            this.textBoxFactorTag1.Location = new System.Drawing.Point(150, 384);
            this.textBoxFactorTag1.Name = "textBoxFactorTag1";
            this.textBoxFactorTag1.Size = new System.Drawing.Size(195, 25);
            this.textBoxFactorTag1.Text = "none";
            // 
            // labelOperator1
            // 
            this.labelOperator1.AutoSize = true;
            this.labelOperator1.Location = new System.Drawing.Point(10, 419);
            this.labelOperator1.Name = "labelOperator1";
            this.labelOperator1.Text = "Operator 1";
            // 
            // comboBoxOperator1
            // 
            this.comboBoxOperator1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperator1.Items.AddRange(new object[] { "none", "addition", "subtration", "multiplication", "division" });
            this.comboBoxOperator1.Location = new System.Drawing.Point(150, 415);
            this.comboBoxOperator1.Name = "comboBoxOperator1";
            this.comboBoxOperator1.Size = new System.Drawing.Size(195, 25);
            // 
            // labelFactorTag2
            // 
            this.labelFactorTag2.AutoSize = true;
            this.labelFactorTag2.Location = new System.Drawing.Point(10, 450);
            this.labelFactorTag2.Name = "labelFactorTag2";
            this.labelFactorTag2.Text = "Factor Tag 2";
            // 
            // textBoxFactorTag2
            // 
            this.textBoxFactorTag2.Location = new System.Drawing.Point(150, 446);
            this.textBoxFactorTag2.Name = "textBoxFactorTag2";
            this.textBoxFactorTag2.Size = new System.Drawing.Size(195, 25);
            this.textBoxFactorTag2.Text = "none";
            // 
            // labelOperator2
            // 
            this.labelOperator2.AutoSize = true;
            this.labelOperator2.Location = new System.Drawing.Point(10, 481);
            this.labelOperator2.Name = "labelOperator2";
            this.labelOperator2.Text = "Operator 2";
            // 
            // comboBoxOperator2
            // 
            this.comboBoxOperator2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperator2.Items.AddRange(new object[] { "none", "addition", "subtration", "multiplication", "division" });
            this.comboBoxOperator2.Location = new System.Drawing.Point(150, 477);
            this.comboBoxOperator2.Name = "comboBoxOperator2";
            this.comboBoxOperator2.Size = new System.Drawing.Size(195, 25);
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(10, 512);
            this.labelMode.Name = "labelMode";
            this.labelMode.Text = "Mode";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Items.AddRange(new object[] { "r", "w", "r+w" });
            this.comboBoxMode.Location = new System.Drawing.Point(150, 508);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(195, 25);
            // 
            // buttonAddTag
            // 
            this.buttonAddTag.Location = new System.Drawing.Point(10, 547);
            this.buttonAddTag.Name = "buttonAddTag";
            this.buttonAddTag.Size = new System.Drawing.Size(75, 30);
            this.buttonAddTag.Text = "ADD";
            this.buttonAddTag.Click += new System.EventHandler(this.buttonAddTag_Click);
            // 
            // Modbus_connector_Tag
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 589);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelRegisterAddress);
            this.Controls.Add(this.textBoxRegisterAddress);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.comboBoxDataType);
            this.Controls.Add(this.labelEndian);
            this.Controls.Add(this.comboBoxEndian);
            this.Controls.Add(this.labelByteswap);
            this.Controls.Add(this.comboBoxByteswap);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.textBoxSize);
            this.Controls.Add(this.labelFunctionCall);
            this.Controls.Add(this.comboBoxFunctionCall);
            this.Controls.Add(this.labelMultiplicationFactor);
            this.Controls.Add(this.textBoxMultiplicationFactor);
            this.Controls.Add(this.labelSignalMin);
            this.Controls.Add(this.textBoxSignalMin);
            this.Controls.Add(this.labelSignalMax);
            this.Controls.Add(this.textBoxSignalMax);
            this.Controls.Add(this.labelMeasuringMin);
            this.Controls.Add(this.textBoxMeasuringMin);
            this.Controls.Add(this.labelMeasuringMax);
            this.Controls.Add(this.textBoxMeasuringMax);
            this.Controls.Add(this.labelFactorTag1);
            this.Controls.Add(this.textBoxFactorTag1);
            this.Controls.Add(this.labelOperator1);
            this.Controls.Add(this.comboBoxOperator1);
            this.Controls.Add(this.labelFactorTag2);
            this.Controls.Add(this.textBoxFactorTag2);
            this.Controls.Add(this.labelOperator2);
            this.Controls.Add(this.comboBoxOperator2);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.comboBoxMode);
            this.Controls.Add(this.buttonAddTag);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Modbus_connector_Tag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tag Details";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelRegisterAddress;
        private System.Windows.Forms.TextBox textBoxRegisterAddress;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.ComboBox comboBoxDataType;
        private System.Windows.Forms.Label labelEndian;
        private System.Windows.Forms.ComboBox comboBoxEndian;
        private System.Windows.Forms.Label labelByteswap;
        private System.Windows.Forms.ComboBox comboBoxByteswap;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.TextBox textBoxSize;
        private System.Windows.Forms.Label labelFunctionCall;
        private System.Windows.Forms.ComboBox comboBoxFunctionCall;
        private System.Windows.Forms.Label labelMultiplicationFactor;
        private System.Windows.Forms.TextBox textBoxMultiplicationFactor;
        private System.Windows.Forms.Label labelSignalMin;
        private System.Windows.Forms.TextBox textBoxSignalMin;
        private System.Windows.Forms.Label labelSignalMax;
        private System.Windows.Forms.TextBox textBoxSignalMax;
        private System.Windows.Forms.Label labelMeasuringMin;
        private System.Windows.Forms.TextBox textBoxMeasuringMin;
        private System.Windows.Forms.Label labelMeasuringMax;
        private System.Windows.Forms.TextBox textBoxMeasuringMax;
        private System.Windows.Forms.Label labelFactorTag1;
        private System.Windows.Forms.TextBox textBoxFactorTag1;
        private System.Windows.Forms.Label labelOperator1;
        private System.Windows.Forms.ComboBox comboBoxOperator1;
        private System.Windows.Forms.Label labelFactorTag2;
        private System.Windows.Forms.TextBox textBoxFactorTag2;
        private System.Windows.Forms.Label labelOperator2;
        private System.Windows.Forms.ComboBox comboBoxOperator2;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.ComboBox comboBoxMode;
        public System.Windows.Forms.Button buttonAddTag;
    }
}
