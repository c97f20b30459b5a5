using System;
using System.Drawing;
using System.Windows.Forms;

namespace setup.Forms
{
    partial class Remove
    {
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListBox listBoxSteps;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonClose;

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.listBoxSteps = new System.Windows.Forms.ListBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Gadugi", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(16, 16);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(448, 28);
            this.labelTitle.TabIndex = 0;
            // 
            // listBoxSteps
            // 
            this.listBoxSteps.Location = new System.Drawing.Point(16, 52);
            this.listBoxSteps.Name = "listBoxSteps";
            this.listBoxSteps.Size = new System.Drawing.Size(448, 200);
            this.listBoxSteps.TabIndex = 1;
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(16, 262);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(448, 40);
            this.labelStatus.TabIndex = 2;
            this.labelStatus.Text = "Removing...";
            // 
            // buttonClose
            // 
            this.buttonClose.Enabled = false;
            this.buttonClose.Location = new System.Drawing.Point(384, 312);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 26);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "&Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // Remove
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 354);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.listBoxSteps);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("Gadugi", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Remove";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.Remove_Shown);
            this.ResumeLayout(false);
        }
    }
}
