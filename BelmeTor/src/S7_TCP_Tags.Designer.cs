namespace BelmeTor
{
    partial class S7_TCP_Tags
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
            this.labelDataType = new System.Windows.Forms.Label();
            this.textBoxDataType = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.labelDatabase = new System.Windows.Forms.Label();
            this.textBoxDatabase = new System.Windows.Forms.TextBox();
            this.labelTagAddress = new System.Windows.Forms.Label();
            this.textBoxTagAddress = new System.Windows.Forms.TextBox();
            this.labelRack = new System.Windows.Forms.Label();
            this.textBoxRack = new System.Windows.Forms.TextBox();
            this.labelSlot = new System.Windows.Forms.Label();
            this.textBoxSlot = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelSize = new System.Windows.Forms.Label();
            this.textBoxSize = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(10, 15);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(13, 35);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(155, 24);
            this.textBoxName.TabIndex = 1;
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(180, 15);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Text = "Data Type";
            // 
            // textBoxDataType
            // 
            this.textBoxDataType.Location = new System.Drawing.Point(183, 35);
            this.textBoxDataType.Name = "textBoxDataType";
            this.textBoxDataType.Size = new System.Drawing.Size(155, 24);
            this.textBoxDataType.TabIndex = 2;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(10, 65);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Text = "IP Address";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(13, 85);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(155, 24);
            this.textBoxAddress.TabIndex = 3;
            // 
            // labelDatabase
            // 
            this.labelDatabase.AutoSize = true;
            this.labelDatabase.Location = new System.Drawing.Point(180, 65);
            this.labelDatabase.Name = "labelDatabase";
            this.labelDatabase.Text = "DB Number";
            // 
            // textBoxDatabase
            // 
            this.textBoxDatabase.Location = new System.Drawing.Point(183, 85);
            this.textBoxDatabase.Name = "textBoxDatabase";
            this.textBoxDatabase.Size = new System.Drawing.Size(155, 24);
            this.textBoxDatabase.TabIndex = 4;
            // 
            // labelTagAddress
            // 
            this.labelTagAddress.AutoSize = true;
            this.labelTagAddress.Location = new System.Drawing.Point(10, 115);
            this.labelTagAddress.Name = "labelTagAddress";
            this.labelTagAddress.Text = "Tag Address";
            // 
            // textBoxTagAddress
            // 
            this.textBoxTagAddress.Location = new System.Drawing.Point(13, 135);
            this.textBoxTagAddress.Name = "textBoxTagAddress";
            this.textBoxTagAddress.Size = new System.Drawing.Size(155, 24);
            this.textBoxTagAddress.TabIndex = 5;
            // 
            // labelRack
            // 
            this.labelRack.AutoSize = true;
            this.labelRack.Location = new System.Drawing.Point(180, 115);
            this.labelRack.Name = "labelRack";
            this.labelRack.Text = "Rack";
            // 
            // textBoxRack
            // 
            this.textBoxRack.Location = new System.Drawing.Point(183, 135);
            this.textBoxRack.Name = "textBoxRack";
            this.textBoxRack.Size = new System.Drawing.Size(155, 24);
            this.textBoxRack.TabIndex = 6;
            // 
            // labelSlot
            // 
            this.labelSlot.AutoSize = true;
            this.labelSlot.Location = new System.Drawing.Point(10, 165);
            this.labelSlot.Name = "labelSlot";
            this.labelSlot.Text = "Slot";
            // 
            // textBoxSlot
            // 
            this.textBoxSlot.Location = new System.Drawing.Point(13, 185);
            this.textBoxSlot.Name = "textBoxSlot";
            this.textBoxSlot.Size = new System.Drawing.Size(155, 24);
            this.textBoxSlot.TabIndex = 7;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(180, 165);
            this.labelPort.Name = "labelPort";
            this.labelPort.Text = "Port";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(183, 185);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(155, 24);
            this.textBoxPort.TabIndex = 8;
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new System.Drawing.Point(10, 215);
            this.labelSize.Name = "labelSize";
            this.labelSize.Text = "Size";
            // 
            // textBoxSize
            // 
            this.textBoxSize.Location = new System.Drawing.Point(13, 235);
            this.textBoxSize.Name = "textBoxSize";
            this.textBoxSize.Size = new System.Drawing.Size(155, 24);
            this.textBoxSize.TabIndex = 9;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(138, 270);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 35);
            this.buttonSave.TabIndex = 10;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // S7_TCP_Tags
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(350, 320);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.textBoxDataType);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.labelDatabase);
            this.Controls.Add(this.textBoxDatabase);
            this.Controls.Add(this.labelTagAddress);
            this.Controls.Add(this.textBoxTagAddress);
            this.Controls.Add(this.labelRack);
            this.Controls.Add(this.textBoxRack);
            this.Controls.Add(this.labelSlot);
            this.Controls.Add(this.textBoxSlot);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.textBoxSize);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "S7_TCP_Tags";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "S7-TCP Tag";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.TextBox textBoxDataType;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Label labelDatabase;
        private System.Windows.Forms.TextBox textBoxDatabase;
        private System.Windows.Forms.Label labelTagAddress;
        private System.Windows.Forms.TextBox textBoxTagAddress;
        private System.Windows.Forms.Label labelRack;
        private System.Windows.Forms.TextBox textBoxRack;
        private System.Windows.Forms.Label labelSlot;
        private System.Windows.Forms.TextBox textBoxSlot;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.TextBox textBoxSize;
        private System.Windows.Forms.Button buttonSave;
    }
}
