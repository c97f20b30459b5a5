namespace BelmeTor
{
    partial class Modbus_AddWriteDiff_MF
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
            this.labelValueTag = new System.Windows.Forms.Label();
            this.comboBoxValueTag = new System.Windows.Forms.ComboBox();
            this.labelScaling = new System.Windows.Forms.Label();
            this.textBoxScaling = new System.Windows.Forms.TextBox();
            this.labelStart_Step = new System.Windows.Forms.Label();
            this.textBoxStart_Step = new System.Windows.Forms.TextBox();
            this.labelEnd_Step = new System.Windows.Forms.Label();
            this.textBoxEnd_Step = new System.Windows.Forms.TextBox();
            this.labelwrite_tag = new System.Windows.Forms.Label();
            this.textBoxWriteTag = new System.Windows.Forms.TextBox();
            this.labelAcknowledge_Bit = new System.Windows.Forms.Label();
            this.comboBoxAcknowledgeBit = new System.Windows.Forms.ComboBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelValueTag
            // 
            this.labelValueTag.AutoSize = true;
            this.labelValueTag.Location = new System.Drawing.Point(10, 16);
            this.labelValueTag.Name = "labelValueTag";
            this.labelValueTag.Text = "Value Tag";
            // 
            // comboBoxValueTag
            // 
            this.comboBoxValueTag.Location = new System.Drawing.Point(150, 12);
            this.comboBoxValueTag.Name = "comboBoxValueTag";
            this.comboBoxValueTag.Size = new System.Drawing.Size(195, 25);
            // 
            // labelScaling
            // 
            this.labelScaling.AutoSize = true;
            this.labelScaling.Location = new System.Drawing.Point(10, 47);
            this.labelScaling.Name = "labelScaling";
            this.labelScaling.Text = "Scaling";
            // 
            // textBoxScaling
            // 
            this.textBoxScaling.Location = new System.Drawing.Point(150, 43);
            this.textBoxScaling.Name = "textBoxScaling";
            this.textBoxScaling.Size = new System.Drawing.Size(195, 25);
            this.textBoxScaling.Text = "1";
            // 
            // labelStart_Step
            // 
            this.labelStart_Step.AutoSize = true;
            this.labelStart_Step.Location = new System.Drawing.Point(10, 78);
            this.labelStart_Step.Name = "labelStart_Step";
            this.labelStart_Step.Text = "Start Step";
            // 
            // textBoxStart_Step
            // 
            this.textBoxStart_Step.Location = new System.Drawing.Point(150, 74);
            this.textBoxStart_Step.Name = "textBoxStart_Step";
            this.textBoxStart_Step.Size = new System.Drawing.Size(195, 25);
            // 
            // labelEnd_Step
            // 
            this.labelEnd_Step.AutoSize = true;
            this.labelEnd_Step.Location = new System.Drawing.Point(10, 109);
            this.labelEnd_Step.Name = "labelEnd_Step";
            this.labelEnd_Step.Text = "End Step";
            // 
            // textBoxEnd_Step
            // 
            this.textBoxEnd_Step.Location = new System.Drawing.Point(150, 105);
            this.textBoxEnd_Step.Name = "textBoxEnd_Step";
            this.textBoxEnd_Step.Size = new System.Drawing.Size(195, 25);
            // 
            // labelwrite_tag
            // 
            this.labelwrite_tag.AutoSize = true;
            this.labelwrite_tag.Location = new System.Drawing.Point(10, 140);
            this.labelwrite_tag.Name = "labelwrite_tag";
            this.labelwrite_tag.Text = "Write Tag";
            // 
            // textBoxWriteTag
            // 
            this.textBoxWriteTag.Location = new System.Drawing.Point(150, 136);
            this.textBoxWriteTag.Name = "textBoxWriteTag";
            this.textBoxWriteTag.Size = new System.Drawing.Size(195, 25);
            // 
            // labelAcknowledge_Bit
            // 
            this.labelAcknowledge_Bit.AutoSize = true;
            this.labelAcknowledge_Bit.Location = new System.Drawing.Point(10, 171);
            this.labelAcknowledge_Bit.Name = "labelAcknowledge_Bit";
            this.labelAcknowledge_Bit.Text = "Acknowledge Bit";
            // 
            // comboBoxAcknowledgeBit
            // 
            this.comboBoxAcknowledgeBit.Location = new System.Drawing.Point(150, 167);
            this.comboBoxAcknowledgeBit.Name = "comboBoxAcknowledgeBit";
            this.comboBoxAcknowledgeBit.Size = new System.Drawing.Size(195, 25);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(10, 206);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 30);
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(95, 206);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(75, 30);
            this.buttonReset.Text = "&RESET";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // Modbus_AddWriteDiff_MF
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 248);
            this.Controls.Add(this.labelValueTag);
            this.Controls.Add(this.comboBoxValueTag);
            this.Controls.Add(this.labelScaling);
            this.Controls.Add(this.textBoxScaling);
            this.Controls.Add(this.labelStart_Step);
            this.Controls.Add(this.textBoxStart_Step);
            this.Controls.Add(this.labelEnd_Step);
            this.Controls.Add(this.textBoxEnd_Step);
            this.Controls.Add(this.labelwrite_tag);
            this.Controls.Add(this.textBoxWriteTag);
            this.Controls.Add(this.labelAcknowledge_Bit);
            this.Controls.Add(this.comboBoxAcknowledgeBit);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonReset);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Modbus_AddWriteDiff_MF";
            this.Load += new System.EventHandler(this.Tags_Load);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tags";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelValueTag;
        private System.Windows.Forms.ComboBox comboBoxValueTag;
        private System.Windows.Forms.Label labelScaling;
        private System.Windows.Forms.TextBox textBoxScaling;
        private System.Windows.Forms.Label labelStart_Step;
        private System.Windows.Forms.TextBox textBoxStart_Step;
        private System.Windows.Forms.Label labelEnd_Step;
        private System.Windows.Forms.TextBox textBoxEnd_Step;
        private System.Windows.Forms.Label labelwrite_tag;
        private System.Windows.Forms.TextBox textBoxWriteTag;
        private System.Windows.Forms.Label labelAcknowledge_Bit;
        private System.Windows.Forms.ComboBox comboBoxAcknowledgeBit;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonReset;
    }
}
