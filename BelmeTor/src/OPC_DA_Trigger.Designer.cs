namespace BelmeTor
{
    partial class OPC_DA_Trigger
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
            this.labelTag = new System.Windows.Forms.Label();
            this.comboBoxTag = new System.Windows.Forms.ComboBox();
            this.labelTriggerType = new System.Windows.Forms.Label();
            this.comboBoxTriggerType = new System.Windows.Forms.ComboBox();
            this.labelCondition = new System.Windows.Forms.Label();
            this.comboBoxCondition = new System.Windows.Forms.ComboBox();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.textBoxThreshold = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.listViewTriggers = new System.Windows.Forms.ListView();
            this.chTag = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chCondition = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTag
            // 
            this.labelTag.AutoSize = true;
            this.labelTag.Location = new System.Drawing.Point(10, 15);
            this.labelTag.Name = "labelTag";
            this.labelTag.Text = "Tag";
            // 
            // comboBoxTag
            // 
            this.comboBoxTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTag.Location = new System.Drawing.Point(13, 35);
            this.comboBoxTag.Name = "comboBoxTag";
            this.comboBoxTag.Size = new System.Drawing.Size(235, 25);
            this.comboBoxTag.TabIndex = 1;
            // 
            // labelTriggerType
            // 
            this.labelTriggerType.AutoSize = true;
            this.labelTriggerType.Location = new System.Drawing.Point(260, 15);
            this.labelTriggerType.Name = "labelTriggerType";
            this.labelTriggerType.Text = "Compare";
            // 
            // comboBoxTriggerType
            // 
            this.comboBoxTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggerType.Items.AddRange(new object[] { "Quality", "Value" });
            this.comboBoxTriggerType.Location = new System.Drawing.Point(263, 35);
            this.comboBoxTriggerType.Name = "comboBoxTriggerType";
            this.comboBoxTriggerType.Size = new System.Drawing.Size(100, 25);
            this.comboBoxTriggerType.TabIndex = 2;
            // 
            // labelCondition
            // 
            this.labelCondition.AutoSize = true;
            this.labelCondition.Location = new System.Drawing.Point(10, 65);
            this.labelCondition.Name = "labelCondition";
            this.labelCondition.Text = "Condition";
            // 
            // comboBoxCondition
            // 
            this.comboBoxCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCondition.Items.AddRange(new object[] { "!= (Not Equal)", "== (Equal to)", "> (Greater than)", ">= (Greater than or Equal to)", "< (Less than)", "<= (Less than or Equal to)" });
            this.comboBoxCondition.Location = new System.Drawing.Point(13, 85);
            this.comboBoxCondition.Name = "comboBoxCondition";
            this.comboBoxCondition.Size = new System.Drawing.Size(235, 25);
            this.comboBoxCondition.TabIndex = 3;
            // 
            // labelThreshold
            // 
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Location = new System.Drawing.Point(260, 65);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Text = "Threshold";
            // 
            // textBoxThreshold
            // 
            this.textBoxThreshold.Location = new System.Drawing.Point(263, 85);
            this.textBoxThreshold.Name = "textBoxThreshold";
            this.textBoxThreshold.Size = new System.Drawing.Size(100, 24);
            this.textBoxThreshold.TabIndex = 4;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(380, 80);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(70, 35);
            this.buttonAdd.TabIndex = 5;
            this.buttonAdd.Text = "&ADD";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // listViewTriggers
            // 
            this.listViewTriggers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chTag, this.chType, this.chCondition, this.chValue });
            this.listViewTriggers.FullRowSelect = true;
            this.listViewTriggers.HideSelection = false;
            this.listViewTriggers.Location = new System.Drawing.Point(13, 125);
            this.listViewTriggers.Name = "listViewTriggers";
            this.listViewTriggers.Size = new System.Drawing.Size(437, 150);
            this.listViewTriggers.TabIndex = 6;
            this.listViewTriggers.View = System.Windows.Forms.View.Details;
            this.chTag.Text = "Tag";
            this.chTag.Width = 150;
            this.chType.Text = "Compare";
            this.chType.Width = 70;
            this.chCondition.Text = "Condition";
            this.chCondition.Width = 140;
            this.chValue.Text = "Threshold";
            this.chValue.Width = 70;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(13, 285);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(90, 35);
            this.buttonRemove.TabIndex = 7;
            this.buttonRemove.Text = "&REMOVE";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(380, 285);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 35);
            this.buttonSave.TabIndex = 8;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // OPC_DA_Trigger
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(465, 335);
            this.Controls.Add(this.labelTag);
            this.Controls.Add(this.comboBoxTag);
            this.Controls.Add(this.labelTriggerType);
            this.Controls.Add(this.comboBoxTriggerType);
            this.Controls.Add(this.labelCondition);
            this.Controls.Add(this.comboBoxCondition);
            this.Controls.Add(this.labelThreshold);
            this.Controls.Add(this.textBoxThreshold);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.listViewTriggers);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OPC_DA_Trigger";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OPC DA Triggers";
            this.Load += new System.EventHandler(this.OPC_DA_Trigger_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTag;
        private System.Windows.Forms.ComboBox comboBoxTag;
        private System.Windows.Forms.Label labelTriggerType;
        private System.Windows.Forms.ComboBox comboBoxTriggerType;
        private System.Windows.Forms.Label labelCondition;
        private System.Windows.Forms.ComboBox comboBoxCondition;
        private System.Windows.Forms.Label labelThreshold;
        private System.Windows.Forms.TextBox textBoxThreshold;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ListView listViewTriggers;
        private System.Windows.Forms.ColumnHeader chTag;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chCondition;
        private System.Windows.Forms.ColumnHeader chValue;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonSave;
    }
}
