namespace BelmeTor
{
    partial class ConditionBuilder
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
            this.panelConditions = new System.Windows.Forms.Panel();
            this.labelOperator1 = new System.Windows.Forms.Label();
            this.radioButtonAND = new System.Windows.Forms.RadioButton();
            this.radioButtonOR = new System.Windows.Forms.RadioButton();
            this.labelColumn = new System.Windows.Forms.Label();
            this.comboBoxColumn = new System.Windows.Forms.ComboBox();
            this.labelOperator = new System.Windows.Forms.Label();
            this.comboBoxOperator = new System.Windows.Forms.ComboBox();
            this.labelValue = new System.Windows.Forms.Label();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.listBoxConditions = new System.Windows.Forms.ListBox();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelConditions
            // 
            this.panelConditions.Controls.Add(this.labelOperator1);
            this.panelConditions.Controls.Add(this.radioButtonAND);
            this.panelConditions.Controls.Add(this.radioButtonOR);
            this.panelConditions.Controls.Add(this.labelColumn);
            this.panelConditions.Controls.Add(this.comboBoxColumn);
            this.panelConditions.Controls.Add(this.labelOperator);
            this.panelConditions.Controls.Add(this.comboBoxOperator);
            this.panelConditions.Controls.Add(this.labelValue);
            this.panelConditions.Controls.Add(this.textBoxValue);
            this.panelConditions.Controls.Add(this.buttonAdd);
            this.panelConditions.Controls.Add(this.listBoxConditions);
            this.panelConditions.Controls.Add(this.buttonRemove);
            this.panelConditions.Controls.Add(this.buttonSave);
            this.panelConditions.Controls.Add(this.buttonCancel);
            this.panelConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelConditions.Location = new System.Drawing.Point(0, 0);
            this.panelConditions.Name = "panelConditions";
            this.panelConditions.Size = new System.Drawing.Size(784, 478);
            this.panelConditions.TabIndex = 0;
            this.panelConditions.ParentChanged += new System.EventHandler(this.panelConditions_ParentChanged);
            // 
            // labelOperator1
            // 
            this.labelOperator1.Location = new System.Drawing.Point(20, 15);
            this.labelOperator1.Name = "labelOperator1";
            this.labelOperator1.Size = new System.Drawing.Size(200, 20);
            this.labelOperator1.TabIndex = 1;
            this.labelOperator1.Text = "Conditions joined by:";
            // 
            // radioButtonAND
            // 
            this.radioButtonAND.Location = new System.Drawing.Point(230, 13);
            this.radioButtonAND.Name = "radioButtonAND";
            this.radioButtonAND.Size = new System.Drawing.Size(60, 24);
            this.radioButtonAND.TabIndex = 2;
            this.radioButtonAND.Checked = true;
            this.radioButtonAND.Text = "AND";
            // 
            // radioButtonOR
            // 
            this.radioButtonOR.Location = new System.Drawing.Point(300, 13);
            this.radioButtonOR.Name = "radioButtonOR";
            this.radioButtonOR.Size = new System.Drawing.Size(60, 24);
            this.radioButtonOR.TabIndex = 3;
            this.radioButtonOR.Text = "OR";
            // 
            // labelColumn
            // 
            this.labelColumn.Location = new System.Drawing.Point(20, 55);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Size = new System.Drawing.Size(120, 20);
            this.labelColumn.TabIndex = 4;
            this.labelColumn.Text = "Column :";
            // 
            // comboBoxColumn
            // 
            this.comboBoxColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumn.Location = new System.Drawing.Point(150, 52);
            this.comboBoxColumn.Name = "comboBoxColumn";
            this.comboBoxColumn.Size = new System.Drawing.Size(250, 25);
            this.comboBoxColumn.TabIndex = 5;
            this.comboBoxColumn.SelectedIndexChanged += new System.EventHandler(this.comboBoxColumn_SelectedIndexChanged);
            // 
            // labelOperator
            // 
            this.labelOperator.Location = new System.Drawing.Point(20, 90);
            this.labelOperator.Name = "labelOperator";
            this.labelOperator.Size = new System.Drawing.Size(120, 20);
            this.labelOperator.TabIndex = 6;
            this.labelOperator.Text = "Operator :";
            // 
            // comboBoxOperator
            // 
            this.comboBoxOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperator.Location = new System.Drawing.Point(150, 87);
            this.comboBoxOperator.Name = "comboBoxOperator";
            this.comboBoxOperator.Size = new System.Drawing.Size(120, 25);
            this.comboBoxOperator.TabIndex = 7;
            // 
            // labelValue
            // 
            this.labelValue.Location = new System.Drawing.Point(20, 125);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(120, 20);
            this.labelValue.TabIndex = 8;
            this.labelValue.Text = "Value(s) :";
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new System.Drawing.Point(150, 122);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(250, 25);
            this.textBoxValue.TabIndex = 9;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(410, 120);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 30);
            this.buttonAdd.TabIndex = 10;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // listBoxConditions
            // 
            this.listBoxConditions.Location = new System.Drawing.Point(20, 165);
            this.listBoxConditions.Name = "listBoxConditions";
            this.listBoxConditions.Size = new System.Drawing.Size(465, 220);
            this.listBoxConditions.TabIndex = 11;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(495, 165);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 30);
            this.buttonRemove.TabIndex = 12;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(330, 400);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 30);
            this.buttonSave.TabIndex = 13;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(410, 400);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 30);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ConditionBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 478);
            this.Controls.Add(this.panelConditions);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConditionBuilder";
            this.Text = "Conditions";
            this.panelConditions.ResumeLayout(false);
            this.panelConditions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panelConditions;
        private System.Windows.Forms.Label labelOperator1;
        private System.Windows.Forms.RadioButton radioButtonAND;
        private System.Windows.Forms.RadioButton radioButtonOR;
        private System.Windows.Forms.Label labelColumn;
        private System.Windows.Forms.ComboBox comboBoxColumn;
        private System.Windows.Forms.Label labelOperator;
        private System.Windows.Forms.ComboBox comboBoxOperator;
        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ListBox listBoxConditions;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
    }
}
