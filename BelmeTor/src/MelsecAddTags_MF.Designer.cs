namespace BelmeTor
{
    partial class MelsecAddTags_MF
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
            this.textBoxTagName = new System.Windows.Forms.TextBox();
            this.labelTagAddress = new System.Windows.Forms.Label();
            this.textBoxTagAddress = new System.Windows.Forms.TextBox();
            this.labelTagSize = new System.Windows.Forms.Label();
            this.textBoxTagSize = new System.Windows.Forms.TextBox();
            this.labelType = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.labelScaling = new System.Windows.Forms.Label();
            this.textBoxScaling = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTagName
            // 
            this.labelTagName.AutoSize = true;
            this.labelTagName.Location = new System.Drawing.Point(10, 15);
            this.labelTagName.Name = "labelTagName";
            this.labelTagName.Text = "Tag Name";
            // 
            // textBoxTagName
            // 
            this.textBoxTagName.Location = new System.Drawing.Point(13, 35);
            this.textBoxTagName.Name = "textBoxTagName";
            this.textBoxTagName.Size = new System.Drawing.Size(235, 24);
            this.textBoxTagName.TabIndex = 1;
            // 
            // labelTagAddress
            // 
            this.labelTagAddress.AutoSize = true;
            this.labelTagAddress.Location = new System.Drawing.Point(10, 65);
            this.labelTagAddress.Name = "labelTagAddress";
            this.labelTagAddress.Text = "Tag Address";
            // 
            // textBoxTagAddress
            // 
            this.textBoxTagAddress.Location = new System.Drawing.Point(13, 85);
            this.textBoxTagAddress.Name = "textBoxTagAddress";
            this.textBoxTagAddress.Size = new System.Drawing.Size(235, 24);
            this.textBoxTagAddress.TabIndex = 2;
            // 
            // labelTagSize
            // 
            this.labelTagSize.AutoSize = true;
            this.labelTagSize.Location = new System.Drawing.Point(10, 115);
            this.labelTagSize.Name = "labelTagSize";
            this.labelTagSize.Text = "Tag Size";
            // 
            // textBoxTagSize
            // 
            this.textBoxTagSize.Location = new System.Drawing.Point(13, 135);
            this.textBoxTagSize.Name = "textBoxTagSize";
            this.textBoxTagSize.Size = new System.Drawing.Size(235, 24);
            this.textBoxTagSize.TabIndex = 3;
            this.textBoxTagSize.Text = "2";
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(10, 165);
            this.labelType.Name = "labelType";
            this.labelType.Text = "Data Type";
            // 
            // comboBoxType
            // 
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange(new object[] { "number", "text", "bool", "time" });
            this.comboBoxType.Location = new System.Drawing.Point(13, 185);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(235, 25);
            this.comboBoxType.TabIndex = 4;
            this.comboBoxType.Text = "number";
            // 
            // labelScaling
            // 
            this.labelScaling.AutoSize = true;
            this.labelScaling.Location = new System.Drawing.Point(10, 215);
            this.labelScaling.Name = "labelScaling";
            this.labelScaling.Text = "Scaling";
            // 
            // textBoxScaling
            // 
            this.textBoxScaling.Location = new System.Drawing.Point(13, 235);
            this.textBoxScaling.Name = "textBoxScaling";
            this.textBoxScaling.Size = new System.Drawing.Size(235, 24);
            this.textBoxScaling.TabIndex = 5;
            this.textBoxScaling.Text = "1";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(35, 275);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 35);
            this.buttonSave.TabIndex = 6;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(155, 275);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(70, 35);
            this.buttonReset.TabIndex = 7;
            this.buttonReset.Text = "&RESET";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // MelsecAddTags_MF
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(264, 320);
            this.Controls.Add(this.labelTagName);
            this.Controls.Add(this.textBoxTagName);
            this.Controls.Add(this.labelTagAddress);
            this.Controls.Add(this.textBoxTagAddress);
            this.Controls.Add(this.labelTagSize);
            this.Controls.Add(this.textBoxTagSize);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.labelScaling);
            this.Controls.Add(this.textBoxScaling);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonReset);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MelsecAddTags_MF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tags";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTagName;
        private System.Windows.Forms.TextBox textBoxTagName;
        private System.Windows.Forms.Label labelTagAddress;
        private System.Windows.Forms.TextBox textBoxTagAddress;
        private System.Windows.Forms.Label labelTagSize;
        private System.Windows.Forms.TextBox textBoxTagSize;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label labelScaling;
        private System.Windows.Forms.TextBox textBoxScaling;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonReset;
    }
}
