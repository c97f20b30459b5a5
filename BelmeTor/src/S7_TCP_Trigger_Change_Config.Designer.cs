using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class S7_TCP_Trigger_Change_Config : System.Windows.Forms.Form
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S7_TCP_Trigger_Change_Config));
            this.comboBox_Trigger1 = new System.Windows.Forms.ComboBox();
            this.label_Trigger1 = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.checkBox_forbidden = new System.Windows.Forms.CheckBox();
            this.checkBox_difference_calculation = new System.Windows.Forms.CheckBox();
            this.textBox_forbidden = new System.Windows.Forms.TextBox();
            this.comboBox_step_tag_name = new System.Windows.Forms.ComboBox();
            this.labelEnd_Step = new System.Windows.Forms.Label();
            this.textBoxEnd_Step = new System.Windows.Forms.TextBox();
            this.labelStart_Step = new System.Windows.Forms.Label();
            this.textBoxStart_Step = new System.Windows.Forms.TextBox();
            this.labelstep_number_tag_name = new System.Windows.Forms.Label();
            this.comboBox_cal_tag_name = new System.Windows.Forms.ComboBox();
            this.label_cal_tag_name = new System.Windows.Forms.Label();
            this.comboBox_Trigger2 = new System.Windows.Forms.ComboBox();
            this.label_Trigger2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox_Trigger1
            // 
            this.comboBox_Trigger1.BackColor = System.Drawing.Color.White;
            this.comboBox_Trigger1.FormattingEnabled = true;
            this.comboBox_Trigger1.Location = new System.Drawing.Point(21, 29);
            this.comboBox_Trigger1.Name = "comboBox_Trigger1";
            this.comboBox_Trigger1.Size = new System.Drawing.Size(292, 25);
            this.comboBox_Trigger1.TabIndex = 60;
            // 
            // label_Trigger1
            // 
            this.label_Trigger1.AutoSize = true;
            this.label_Trigger1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Trigger1.Location = new System.Drawing.Point(17, 11);
            this.label_Trigger1.Name = "label_Trigger1";
            this.label_Trigger1.Size = new System.Drawing.Size(53, 15);
            this.label_Trigger1.TabIndex = 59;
            this.label_Trigger1.Text = "Trigger 1";
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonReset.BackgroundImage")));
            this.buttonReset.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonReset.ForeColor = System.Drawing.Color.White;
            this.buttonReset.Location = new System.Drawing.Point(243, 365);
            this.buttonReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(70, 35);
            this.buttonReset.TabIndex = 58;
            this.buttonReset.Text = "&RESET";
            this.buttonReset.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(21, 365);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 35);
            this.buttonSave.TabIndex = 57;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click_1);
            // 
            // checkBox_forbidden
            // 
            this.checkBox_forbidden.AutoSize = true;
            this.checkBox_forbidden.Location = new System.Drawing.Point(21, 57);
            this.checkBox_forbidden.Name = "checkBox_forbidden";
            this.checkBox_forbidden.Size = new System.Drawing.Size(167, 21);
            this.checkBox_forbidden.TabIndex = 63;
            this.checkBox_forbidden.Text = "Add Forbidden Values ?";
            this.checkBox_forbidden.UseVisualStyleBackColor = true;
            this.checkBox_forbidden.CheckedChanged += new System.EventHandler(this.checkBox_forbidden_CheckedChanged);
            // 
            // checkBox_difference_calculation
            // 
            this.checkBox_difference_calculation.AutoSize = true;
            this.checkBox_difference_calculation.Location = new System.Drawing.Point(21, 155);
            this.checkBox_difference_calculation.Name = "checkBox_difference_calculation";
            this.checkBox_difference_calculation.Size = new System.Drawing.Size(191, 21);
            this.checkBox_difference_calculation.TabIndex = 64;
            this.checkBox_difference_calculation.Text = "Add Difference Calculation ?";
            this.checkBox_difference_calculation.UseVisualStyleBackColor = true;
            this.checkBox_difference_calculation.CheckedChanged += new System.EventHandler(this.checkBox_difference_calculation_CheckedChanged);
            // 
            // textBox_forbidden
            // 
            this.textBox_forbidden.Enabled = false;
            this.textBox_forbidden.Location = new System.Drawing.Point(21, 81);
            this.textBox_forbidden.Name = "textBox_forbidden";
            this.textBox_forbidden.Size = new System.Drawing.Size(292, 25);
            this.textBox_forbidden.TabIndex = 65;
            // 
            // comboBox_step_tag_name
            // 
            this.comboBox_step_tag_name.Enabled = false;
            this.comboBox_step_tag_name.FormattingEnabled = true;
            this.comboBox_step_tag_name.Location = new System.Drawing.Point(21, 197);
            this.comboBox_step_tag_name.Name = "comboBox_step_tag_name";
            this.comboBox_step_tag_name.Size = new System.Drawing.Size(292, 25);
            this.comboBox_step_tag_name.TabIndex = 66;
            // 
            // labelEnd_Step
            // 
            this.labelEnd_Step.AutoSize = true;
            this.labelEnd_Step.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEnd_Step.Location = new System.Drawing.Point(17, 316);
            this.labelEnd_Step.Name = "labelEnd_Step";
            this.labelEnd_Step.Size = new System.Drawing.Size(53, 15);
            this.labelEnd_Step.TabIndex = 73;
            this.labelEnd_Step.Text = "End Step";
            // 
            // textBoxEnd_Step
            // 
            this.textBoxEnd_Step.Enabled = false;
            this.textBoxEnd_Step.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEnd_Step.Location = new System.Drawing.Point(21, 334);
            this.textBoxEnd_Step.Name = "textBoxEnd_Step";
            this.textBoxEnd_Step.Size = new System.Drawing.Size(292, 24);
            this.textBoxEnd_Step.TabIndex = 68;
            // 
            // labelStart_Step
            // 
            this.labelStart_Step.AutoSize = true;
            this.labelStart_Step.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStart_Step.Location = new System.Drawing.Point(17, 271);
            this.labelStart_Step.Name = "labelStart_Step";
            this.labelStart_Step.Size = new System.Drawing.Size(57, 15);
            this.labelStart_Step.TabIndex = 70;
            this.labelStart_Step.Text = "Start Step";
            // 
            // textBoxStart_Step
            // 
            this.textBoxStart_Step.Enabled = false;
            this.textBoxStart_Step.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStart_Step.Location = new System.Drawing.Point(21, 289);
            this.textBoxStart_Step.Name = "textBoxStart_Step";
            this.textBoxStart_Step.Size = new System.Drawing.Size(292, 24);
            this.textBoxStart_Step.TabIndex = 67;
            // 
            // labelstep_number_tag_name
            // 
            this.labelstep_number_tag_name.AutoSize = true;
            this.labelstep_number_tag_name.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelstep_number_tag_name.Location = new System.Drawing.Point(17, 179);
            this.labelstep_number_tag_name.Name = "labelstep_number_tag_name";
            this.labelstep_number_tag_name.Size = new System.Drawing.Size(132, 15);
            this.labelstep_number_tag_name.TabIndex = 71;
            this.labelstep_number_tag_name.Text = "Step Number Tag Name";
            // 
            // comboBox_cal_tag_name
            // 
            this.comboBox_cal_tag_name.Enabled = false;
            this.comboBox_cal_tag_name.FormattingEnabled = true;
            this.comboBox_cal_tag_name.Location = new System.Drawing.Point(21, 243);
            this.comboBox_cal_tag_name.Name = "comboBox_cal_tag_name";
            this.comboBox_cal_tag_name.Size = new System.Drawing.Size(292, 25);
            this.comboBox_cal_tag_name.TabIndex = 74;
            // 
            // label_cal_tag_name
            // 
            this.label_cal_tag_name.AutoSize = true;
            this.label_cal_tag_name.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_cal_tag_name.Location = new System.Drawing.Point(17, 225);
            this.label_cal_tag_name.Name = "label_cal_tag_name";
            this.label_cal_tag_name.Size = new System.Drawing.Size(122, 15);
            this.label_cal_tag_name.TabIndex = 75;
            this.label_cal_tag_name.Text = "Calculation Tag Name";
            // 
            // comboBox_Trigger2
            // 
            this.comboBox_Trigger2.FormattingEnabled = true;
            this.comboBox_Trigger2.Location = new System.Drawing.Point(21, 127);
            this.comboBox_Trigger2.Name = "comboBox_Trigger2";
            this.comboBox_Trigger2.Size = new System.Drawing.Size(292, 25);
            this.comboBox_Trigger2.TabIndex = 77;
            // 
            // label_Trigger2
            // 
            this.label_Trigger2.AutoSize = true;
            this.label_Trigger2.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Trigger2.Location = new System.Drawing.Point(17, 109);
            this.label_Trigger2.Name = "label_Trigger2";
            this.label_Trigger2.Size = new System.Drawing.Size(53, 15);
            this.label_Trigger2.TabIndex = 76;
            this.label_Trigger2.Text = "Trigger 2";
            // 
            // S7_TCP_Trigger_Change_Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(334, 421);
            this.Controls.Add(this.comboBox_Trigger2);
            this.Controls.Add(this.label_Trigger2);
            this.Controls.Add(this.comboBox_cal_tag_name);
            this.Controls.Add(this.label_cal_tag_name);
            this.Controls.Add(this.comboBox_step_tag_name);
            this.Controls.Add(this.labelEnd_Step);
            this.Controls.Add(this.textBoxEnd_Step);
            this.Controls.Add(this.labelStart_Step);
            this.Controls.Add(this.textBoxStart_Step);
            this.Controls.Add(this.labelstep_number_tag_name);
            this.Controls.Add(this.textBox_forbidden);
            this.Controls.Add(this.checkBox_difference_calculation);
            this.Controls.Add(this.checkBox_forbidden);
            this.Controls.Add(this.comboBox_Trigger1);
            this.Controls.Add(this.label_Trigger1);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 460);
            this.MinimumSize = new System.Drawing.Size(350, 460);
            this.Name = "S7_TCP_Trigger_Change_Config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "S7_TCP Change Trigger Config";
            this.Load += new System.EventHandler(this.Project_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #region Init
        private System.Windows.Forms.ComboBox comboBox_Trigger1;
        private System.Windows.Forms.Label label_Trigger1;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.CheckBox checkBox_forbidden;
        private System.Windows.Forms.CheckBox checkBox_difference_calculation;
        private System.Windows.Forms.TextBox textBox_forbidden;
        private System.Windows.Forms.ComboBox comboBox_step_tag_name;
        private System.Windows.Forms.Label labelEnd_Step;
        private System.Windows.Forms.TextBox textBoxEnd_Step;
        private System.Windows.Forms.Label labelStart_Step;
        private System.Windows.Forms.TextBox textBoxStart_Step;
        private System.Windows.Forms.Label labelstep_number_tag_name;
        private System.Windows.Forms.ComboBox comboBox_cal_tag_name;
        private System.Windows.Forms.Label label_cal_tag_name;
        private System.Windows.Forms.ComboBox comboBox_Trigger2;
        private System.Windows.Forms.Label label_Trigger2;
        #endregion
    }
}
