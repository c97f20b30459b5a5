using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    partial class MelsecAlarms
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MelsecAlarms));
            this.labelSelectTable = new System.Windows.Forms.Label();
            this.labelColumnDetails = new System.Windows.Forms.Label();
            this.listViewAlarmList = new System.Windows.Forms.ListView();
            this.index = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.TagName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Operator = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Value = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.AlarmText = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.buttonRefreshAlarmList = new System.Windows.Forms.Button();
            this.buttonDeleteAlarm = new System.Windows.Forms.Button();
            this.buttonEditAlarm = new System.Windows.Forms.Button();
            this.buttonCreateAlarm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSelectTable
            // 
            this.labelSelectTable.AutoSize = true;
            this.labelSelectTable.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectTable.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelSelectTable.Location = new System.Drawing.Point(9, 14);
            this.labelSelectTable.Name = "labelSelectTable";
            this.labelSelectTable.Size = new System.Drawing.Size(109, 17);
            this.labelSelectTable.TabIndex = 2;
            this.labelSelectTable.Text = "Add New alarms";
            // 
            // labelColumnDetails
            // 
            this.labelColumnDetails.AutoSize = true;
            this.labelColumnDetails.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnDetails.Location = new System.Drawing.Point(11, 45);
            this.labelColumnDetails.Name = "labelColumnDetails";
            this.labelColumnDetails.Size = new System.Drawing.Size(91, 15);
            this.labelColumnDetails.TabIndex = 16;
            this.labelColumnDetails.Text = "Columns Details";
            // 
            // listViewAlarmList
            // 
            this.listViewAlarmList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.index,
            this.TagName,
            this.Operator,
            this.Value,
            this.AlarmText});
            this.listViewAlarmList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewAlarmList.FullRowSelect = true;
            this.listViewAlarmList.HideSelection = false;
            this.listViewAlarmList.Location = new System.Drawing.Point(12, 63);
            this.listViewAlarmList.Name = "listViewAlarmList";
            this.listViewAlarmList.Size = new System.Drawing.Size(360, 369);
            this.listViewAlarmList.TabIndex = 45;
            this.listViewAlarmList.UseCompatibleStateImageBehavior = false;
            this.listViewAlarmList.View = System.Windows.Forms.View.Details;
            // 
            // index
            // 
            this.index.Text = "Index";
            this.index.Width = 40;
            // 
            // TagName
            // 
            this.TagName.Text = "Tag Name";
            this.TagName.Width = 80;
            // 
            // Operator
            // 
            this.Operator.Text = "Operator";
            // 
            // Value
            // 
            this.Value.Text = "Value";
            this.Value.Width = 50;
            // 
            // AlarmText
            // 
            this.AlarmText.Text = "Alarm Text";
            this.AlarmText.Width = 120;
            // 
            // buttonRefreshAlarmList
            // 
            this.buttonRefreshAlarmList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshAlarmList.BackgroundImage")));
            this.buttonRefreshAlarmList.Location = new System.Drawing.Point(337, 14);
            this.buttonRefreshAlarmList.Name = "buttonRefreshAlarmList";
            this.buttonRefreshAlarmList.Size = new System.Drawing.Size(30, 30);
            this.buttonRefreshAlarmList.TabIndex = 49;
            this.buttonRefreshAlarmList.UseVisualStyleBackColor = true;
            this.buttonRefreshAlarmList.Click += new System.EventHandler(this.buttonRefreshTagList_Click);
            // 
            // buttonDeleteAlarm
            // 
            this.buttonDeleteAlarm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDeleteAlarm.BackgroundImage")));
            this.buttonDeleteAlarm.Location = new System.Drawing.Point(265, 14);
            this.buttonDeleteAlarm.Name = "buttonDeleteAlarm";
            this.buttonDeleteAlarm.Size = new System.Drawing.Size(30, 30);
            this.buttonDeleteAlarm.TabIndex = 47;
            this.buttonDeleteAlarm.UseVisualStyleBackColor = true;
            this.buttonDeleteAlarm.Click += new System.EventHandler(this.buttonDeleteTag_Click);
            // 
            // buttonEditAlarm
            // 
            this.buttonEditAlarm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditAlarm.BackgroundImage")));
            this.buttonEditAlarm.Location = new System.Drawing.Point(301, 14);
            this.buttonEditAlarm.Name = "buttonEditAlarm";
            this.buttonEditAlarm.Size = new System.Drawing.Size(30, 30);
            this.buttonEditAlarm.TabIndex = 48;
            this.buttonEditAlarm.UseVisualStyleBackColor = true;
            this.buttonEditAlarm.Click += new System.EventHandler(this.buttonEditTag_Click);
            // 
            // buttonCreateAlarm
            // 
            this.buttonCreateAlarm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCreateAlarm.BackgroundImage")));
            this.buttonCreateAlarm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCreateAlarm.Location = new System.Drawing.Point(229, 14);
            this.buttonCreateAlarm.Name = "buttonCreateAlarm";
            this.buttonCreateAlarm.Size = new System.Drawing.Size(30, 30);
            this.buttonCreateAlarm.TabIndex = 46;
            this.buttonCreateAlarm.UseVisualStyleBackColor = true;
            this.buttonCreateAlarm.Click += new System.EventHandler(this.buttonCreateMelsecTag_Click);
            // 
            // MelsecAlarms
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(384, 441);
            this.Controls.Add(this.buttonRefreshAlarmList);
            this.Controls.Add(this.buttonDeleteAlarm);
            this.Controls.Add(this.buttonEditAlarm);
            this.Controls.Add(this.buttonCreateAlarm);
            this.Controls.Add(this.listViewAlarmList);
            this.Controls.Add(this.labelSelectTable);
            this.Controls.Add(this.labelColumnDetails);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 480);
            this.MinimumSize = new System.Drawing.Size(400, 480);
            this.Name = "MelsecAlarms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Melsec Alarm Configurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MelsecAlarms_FormClosing);
            this.Load += new System.EventHandler(this.Connector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
       

        private Label labelSelectTable;
        private Label labelColumnDetails;
        private ListView listViewAlarmList;
        private Button buttonRefreshAlarmList;
        private Button buttonDeleteAlarm;
        private Button buttonEditAlarm;
        private Button buttonCreateAlarm;

        private ColumnHeader index;
        private ColumnHeader TagName;
        private ColumnHeader Operator;
        private ColumnHeader AlarmText;
        private ColumnHeader Value;
    }
}
