namespace BelmeTor
{
    partial class WinCC_RecipeInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinCC_RecipeInfo));
            this.labelTagValue = new System.Windows.Forms.Label();
            this.textBoxValues = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelRecipeCollectionName = new System.Windows.Forms.Label();
            this.comboBoxecipCollectionName = new System.Windows.Forms.ComboBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTagValue
            // 
            this.labelTagValue.AutoSize = true;
            this.labelTagValue.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTagValue.Location = new System.Drawing.Point(10, 69);
            this.labelTagValue.Name = "labelTagValue";
            this.labelTagValue.Size = new System.Drawing.Size(148, 15);
            this.labelTagValue.TabIndex = 30;
            this.labelTagValue.Text = "Values ( comma saperated)";
            // 
            // textBoxValues
            // 
            this.textBoxValues.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxValues.Location = new System.Drawing.Point(13, 90);
            this.textBoxValues.Name = "textBoxValues";
            this.textBoxValues.Size = new System.Drawing.Size(235, 24);
            this.textBoxValues.TabIndex = 2;
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(13, 131);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(57, 35);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "&ADD";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelRecipeCollectionName
            // 
            this.labelRecipeCollectionName.AutoSize = true;
            this.labelRecipeCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecipeCollectionName.Location = new System.Drawing.Point(12, 21);
            this.labelRecipeCollectionName.Name = "labelRecipeCollectionName";
            this.labelRecipeCollectionName.Size = new System.Drawing.Size(132, 15);
            this.labelRecipeCollectionName.TabIndex = 41;
            this.labelRecipeCollectionName.Text = "Recipe Collection Name";
            // 
            // comboBoxecipCollectionName
            // 
            this.comboBoxecipCollectionName.FormattingEnabled = true;
            this.comboBoxecipCollectionName.Location = new System.Drawing.Point(13, 41);
            this.comboBoxecipCollectionName.Name = "comboBoxecipCollectionName";
            this.comboBoxecipCollectionName.Size = new System.Drawing.Size(235, 25);
            this.comboBoxecipCollectionName.TabIndex = 0;
            this.comboBoxecipCollectionName.SelectedIndexChanged += new System.EventHandler(this.comboBoxecipCollectionName_SelectedIndexChanged);
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonReset.BackgroundImage")));
            this.buttonReset.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReset.ForeColor = System.Drawing.Color.White;
            this.buttonReset.Location = new System.Drawing.Point(182, 131);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(66, 35);
            this.buttonReset.TabIndex = 35;
            this.buttonReset.Text = "&RESET";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(92, 131);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(66, 35);
            this.button1.TabIndex = 42;
            this.button1.Text = "&EDIT";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // WinCC_RecipeInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(264, 181);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBoxecipCollectionName);
            this.Controls.Add(this.labelRecipeCollectionName);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelTagValue);
            this.Controls.Add(this.textBoxValues);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(280, 220);
            this.MinimumSize = new System.Drawing.Size(280, 220);
            this.Name = "WinCC_RecipeInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tags";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WinCC_RecipeInfo_FormClosing);
            this.Load += new System.EventHandler(this.Tags_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelTagValue;
        private System.Windows.Forms.TextBox textBoxValues;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelRecipeCollectionName;
        private System.Windows.Forms.ComboBox comboBoxecipCollectionName;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button button1;
    }
}
