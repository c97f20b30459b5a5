namespace BelmeTor
{
    partial class OPCUA_Alarms
    {
        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPCUA_Alarms));
            this.labelSelectTable = new System.Windows.Forms.Label();
            this.labelColumnDetails = new System.Windows.Forms.Label();
            this.listViewAlarmList = new System.Windows.Forms.ListView();
            this.TagName = new System.Windows.Forms.ColumnHeader();
            this.Operator = new System.Windows.Forms.ColumnHeader();
            this.Value = new System.Windows.Forms.ColumnHeader();
            this.AlarmText = new System.Windows.Forms.ColumnHeader();
            this.Node_ID = new System.Windows.Forms.ColumnHeader();
            this.labelCollectionName = new System.Windows.Forms.Label();
            this.textBoxCollectionName = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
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
            this.TagName,
            this.Operator,
            this.Value,
            this.AlarmText,
            this.Node_ID});
            this.listViewAlarmList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewAlarmList.FullRowSelect = true;
            this.listViewAlarmList.HideSelection = false;
            this.listViewAlarmList.Location = new System.Drawing.Point(12, 63);
            this.listViewAlarmList.Name = "listViewAlarmList";
            this.listViewAlarmList.Size = new System.Drawing.Size(460, 370);
            this.listViewAlarmList.TabIndex = 45;
            this.listViewAlarmList.UseCompatibleStateImageBehavior = false;
            this.listViewAlarmList.View = System.Windows.Forms.View.Details;
            // 
            // TagName
            // 
            this.TagName.Text = "Tag Name";
            this.TagName.Width = 100;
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
            // Node_ID
            // 
            this.Node_ID.Text = "Node ID";
            this.Node_ID.Width = 120;
            // 
            // labelCollectionName
            // 
            this.labelCollectionName.AutoSize = true;
            this.labelCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCollectionName.Location = new System.Drawing.Point(11, 449);
            this.labelCollectionName.Name = "labelCollectionName";
            this.labelCollectionName.Size = new System.Drawing.Size(94, 15);
            this.labelCollectionName.TabIndex = 50;
            this.labelCollectionName.Text = "Collection Name";
            // 
            // textBoxCollectionName
            // 
            this.textBoxCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCollectionName.Location = new System.Drawing.Point(14, 468);
            this.textBoxCollectionName.Name = "textBoxCollectionName";
            this.textBoxCollectionName.Size = new System.Drawing.Size(262, 24);
            this.textBoxCollectionName.TabIndex = 51;
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(322, 465);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(150, 30);
            this.buttonSave.TabIndex = 52;
            this.buttonSave.Text = "SAVE DATASOURCE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonRefreshAlarmList
            // 
            this.buttonRefreshAlarmList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshAlarmList.BackgroundImage")));
            this.buttonRefreshAlarmList.Location = new System.Drawing.Point(442, 14);
            this.buttonRefreshAlarmList.Name = "buttonRefreshAlarmList";
            this.buttonRefreshAlarmList.Size = new System.Drawing.Size(30, 30);
            this.buttonRefreshAlarmList.TabIndex = 49;
            this.buttonRefreshAlarmList.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteAlarm
            // 
            this.buttonDeleteAlarm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDeleteAlarm.BackgroundImage")));
            this.buttonDeleteAlarm.Location = new System.Drawing.Point(370, 14);
            this.buttonDeleteAlarm.Name = "buttonDeleteAlarm";
            this.buttonDeleteAlarm.Size = new System.Drawing.Size(30, 30);
            this.buttonDeleteAlarm.TabIndex = 47;
            this.buttonDeleteAlarm.UseVisualStyleBackColor = true;
            this.buttonDeleteAlarm.Click += new System.EventHandler(this.buttonDeleteTag_Click);
            // 
            // buttonEditAlarm
            // 
            this.buttonEditAlarm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditAlarm.BackgroundImage")));
            this.buttonEditAlarm.Location = new System.Drawing.Point(406, 14);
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
            this.buttonCreateAlarm.Location = new System.Drawing.Point(334, 14);
            this.buttonCreateAlarm.Name = "buttonCreateAlarm";
            this.buttonCreateAlarm.Size = new System.Drawing.Size(30, 30);
            this.buttonCreateAlarm.TabIndex = 46;
            this.buttonCreateAlarm.UseVisualStyleBackColor = true;
            this.buttonCreateAlarm.Click += new System.EventHandler(this.buttonCreateAlarmTag_Click);
            // 
            // OPCUA_Alarms
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(484, 511);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelCollectionName);
            this.Controls.Add(this.textBoxCollectionName);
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
            this.MaximumSize = new System.Drawing.Size(500, 550);
            this.MinimumSize = new System.Drawing.Size(500, 550);
            this.Name = "OPCUA_Alarms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alarm Configuration";
            this.Load += new System.EventHandler(this.Connector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label labelSelectTable;
        private System.Windows.Forms.Label labelColumnDetails;
        private System.Windows.Forms.ListView listViewAlarmList;
        private System.Windows.Forms.Button buttonRefreshAlarmList;
        private System.Windows.Forms.Button buttonDeleteAlarm;
        private System.Windows.Forms.Button buttonEditAlarm;
        private System.Windows.Forms.Button buttonCreateAlarm;
        private System.Windows.Forms.ColumnHeader TagName;
        private System.Windows.Forms.ColumnHeader Operator;
        private System.Windows.Forms.ColumnHeader AlarmText;
        private System.Windows.Forms.ColumnHeader Value;
        private System.Windows.Forms.ColumnHeader Node_ID;
        private System.Windows.Forms.Label labelCollectionName;
        private System.Windows.Forms.TextBox textBoxCollectionName;
        private System.Windows.Forms.Button buttonSave;
    }
}
