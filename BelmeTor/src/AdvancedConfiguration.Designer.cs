namespace BelmeTor
{
    partial class AdvancedConfiguration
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
            this.components = new System.ComponentModel.Container();
            this.panelMaster = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelInterval = new System.Windows.Forms.Label();
            this.radioButtonFixedInterval = new System.Windows.Forms.RadioButton();
            this.textBoxIntervalValue = new System.Windows.Forms.TextBox();
            this.comboBoxIntervalType = new System.Windows.Forms.ComboBox();
            this.radioButtonDynamicInterval = new System.Windows.Forms.RadioButton();
            this.comboBoxDynamicColumn = new System.Windows.Forms.ComboBox();
            this.labelAnalytics = new System.Windows.Forms.Label();
            this.labelLogicalOperator = new System.Windows.Forms.Label();
            this.comboBoxLogicalOperator = new System.Windows.Forms.ComboBox();
            this.listBoxAdvConfigs = new System.Windows.Forms.ListBox();
            this.buttonAddAdvConfig = new System.Windows.Forms.Button();
            this.buttonEditAdvConfig = new System.Windows.Forms.Button();
            this.buttonRemoveAdvConfig = new System.Windows.Forms.Button();
            this.labelNamespace = new System.Windows.Forms.Label();
            this.labelNamespaceTable = new System.Windows.Forms.Label();
            this.comboBoxNamespaceTable = new System.Windows.Forms.ComboBox();
            this.listBoxNamespaceColumns = new System.Windows.Forms.ListBox();
            this.buttonAddColumn = new System.Windows.Forms.Button();
            this.buttonRemoveColumn = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMaster.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMaster
            // 
            this.panelMaster.Controls.Add(this.labelTitle);
            this.panelMaster.Controls.Add(this.labelInterval);
            this.panelMaster.Controls.Add(this.radioButtonFixedInterval);
            this.panelMaster.Controls.Add(this.textBoxIntervalValue);
            this.panelMaster.Controls.Add(this.comboBoxIntervalType);
            this.panelMaster.Controls.Add(this.radioButtonDynamicInterval);
            this.panelMaster.Controls.Add(this.comboBoxDynamicColumn);
            this.panelMaster.Controls.Add(this.labelAnalytics);
            this.panelMaster.Controls.Add(this.labelLogicalOperator);
            this.panelMaster.Controls.Add(this.comboBoxLogicalOperator);
            this.panelMaster.Controls.Add(this.listBoxAdvConfigs);
            this.panelMaster.Controls.Add(this.buttonAddAdvConfig);
            this.panelMaster.Controls.Add(this.buttonEditAdvConfig);
            this.panelMaster.Controls.Add(this.buttonRemoveAdvConfig);
            this.panelMaster.Controls.Add(this.labelNamespace);
            this.panelMaster.Controls.Add(this.labelNamespaceTable);
            this.panelMaster.Controls.Add(this.comboBoxNamespaceTable);
            this.panelMaster.Controls.Add(this.listBoxNamespaceColumns);
            this.panelMaster.Controls.Add(this.buttonAddColumn);
            this.panelMaster.Controls.Add(this.buttonRemoveColumn);
            this.panelMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMaster.Location = new System.Drawing.Point(0, 0);
            this.panelMaster.Name = "panelMaster";
            this.panelMaster.Size = new System.Drawing.Size(884, 560);
            this.panelMaster.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(20, 15);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(700, 25);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "Advanced Configuration";
            // 
            // labelInterval
            // 
            this.labelInterval.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInterval.Location = new System.Drawing.Point(20, 50);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(400, 22);
            this.labelInterval.TabIndex = 2;
            this.labelInterval.Text = "Interval Configuration :";
            // 
            // radioButtonFixedInterval
            // 
            this.radioButtonFixedInterval.Checked = true;
            this.radioButtonFixedInterval.Location = new System.Drawing.Point(20, 80);
            this.radioButtonFixedInterval.Name = "radioButtonFixedInterval";
            this.radioButtonFixedInterval.Size = new System.Drawing.Size(140, 24);
            this.radioButtonFixedInterval.TabIndex = 3;
            this.radioButtonFixedInterval.Text = "Fixed Interval";
            this.radioButtonFixedInterval.UseVisualStyleBackColor = true;
            this.radioButtonFixedInterval.CheckedChanged += new System.EventHandler(this.Interval_Changed);
            // 
            // textBoxIntervalValue
            // 
            this.textBoxIntervalValue.Location = new System.Drawing.Point(170, 80);
            this.textBoxIntervalValue.Name = "textBoxIntervalValue";
            this.textBoxIntervalValue.Size = new System.Drawing.Size(80, 25);
            this.textBoxIntervalValue.TabIndex = 4;
            this.textBoxIntervalValue.TextChanged += new System.EventHandler(this.Interval_Changed);
            this.textBoxIntervalValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIntervalValue_KeyPress);
            // 
            // comboBoxIntervalType
            // 
            this.comboBoxIntervalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIntervalType.Items.AddRange(new object[] {
            "seconds",
            "minutes",
            "hours"});
            this.comboBoxIntervalType.Location = new System.Drawing.Point(260, 80);
            this.comboBoxIntervalType.Name = "comboBoxIntervalType";
            this.comboBoxIntervalType.Size = new System.Drawing.Size(120, 25);
            this.comboBoxIntervalType.TabIndex = 5;
            this.comboBoxIntervalType.SelectedIndexChanged += new System.EventHandler(this.Interval_Changed);
            // 
            // radioButtonDynamicInterval
            // 
            this.radioButtonDynamicInterval.Location = new System.Drawing.Point(20, 115);
            this.radioButtonDynamicInterval.Name = "radioButtonDynamicInterval";
            this.radioButtonDynamicInterval.Size = new System.Drawing.Size(140, 24);
            this.radioButtonDynamicInterval.TabIndex = 6;
            this.radioButtonDynamicInterval.Text = "Dynamic Interval";
            this.radioButtonDynamicInterval.UseVisualStyleBackColor = true;
            this.radioButtonDynamicInterval.CheckedChanged += new System.EventHandler(this.Interval_Changed);
            // 
            // comboBoxDynamicColumn
            // 
            this.comboBoxDynamicColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDynamicColumn.Location = new System.Drawing.Point(170, 115);
            this.comboBoxDynamicColumn.Name = "comboBoxDynamicColumn";
            this.comboBoxDynamicColumn.Size = new System.Drawing.Size(210, 25);
            this.comboBoxDynamicColumn.TabIndex = 7;
            this.comboBoxDynamicColumn.SelectedIndexChanged += new System.EventHandler(this.Interval_Changed);
            // 
            // labelAnalytics
            // 
            this.labelAnalytics.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAnalytics.Location = new System.Drawing.Point(20, 160);
            this.labelAnalytics.Name = "labelAnalytics";
            this.labelAnalytics.Size = new System.Drawing.Size(400, 22);
            this.labelAnalytics.TabIndex = 8;
            this.labelAnalytics.Text = "Advanced Analytics Configuration :";
            // 
            // labelLogicalOperator
            // 
            this.labelLogicalOperator.Location = new System.Drawing.Point(20, 193);
            this.labelLogicalOperator.Name = "labelLogicalOperator";
            this.labelLogicalOperator.Size = new System.Drawing.Size(200, 20);
            this.labelLogicalOperator.TabIndex = 9;
            this.labelLogicalOperator.Text = "Configurations joined by :";
            // 
            // comboBoxLogicalOperator
            // 
            this.comboBoxLogicalOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogicalOperator.Items.AddRange(new object[] {
            "and",
            "or"});
            this.comboBoxLogicalOperator.Location = new System.Drawing.Point(230, 190);
            this.comboBoxLogicalOperator.Name = "comboBoxLogicalOperator";
            this.comboBoxLogicalOperator.Size = new System.Drawing.Size(120, 25);
            this.comboBoxLogicalOperator.TabIndex = 10;
            this.comboBoxLogicalOperator.SelectedIndexChanged += new System.EventHandler(this.Interval_Changed);
            // 
            // listBoxAdvConfigs
            // 
            this.listBoxAdvConfigs.Location = new System.Drawing.Point(20, 220);
            this.listBoxAdvConfigs.Name = "listBoxAdvConfigs";
            this.listBoxAdvConfigs.Size = new System.Drawing.Size(520, 130);
            this.listBoxAdvConfigs.TabIndex = 11;
            // 
            // buttonAddAdvConfig
            // 
            this.buttonAddAdvConfig.Location = new System.Drawing.Point(550, 220);
            this.buttonAddAdvConfig.Name = "buttonAddAdvConfig";
            this.buttonAddAdvConfig.Size = new System.Drawing.Size(90, 30);
            this.buttonAddAdvConfig.TabIndex = 12;
            this.buttonAddAdvConfig.Text = "Add";
            this.buttonAddAdvConfig.UseVisualStyleBackColor = true;
            this.buttonAddAdvConfig.Click += new System.EventHandler(this.buttonAddAdvConfig_Click);
            // 
            // buttonEditAdvConfig
            // 
            this.buttonEditAdvConfig.Location = new System.Drawing.Point(550, 255);
            this.buttonEditAdvConfig.Name = "buttonEditAdvConfig";
            this.buttonEditAdvConfig.Size = new System.Drawing.Size(90, 30);
            this.buttonEditAdvConfig.TabIndex = 13;
            this.buttonEditAdvConfig.Text = "Edit";
            this.buttonEditAdvConfig.UseVisualStyleBackColor = true;
            this.buttonEditAdvConfig.Click += new System.EventHandler(this.buttonEditAdvConfig_Click);
            // 
            // buttonRemoveAdvConfig
            // 
            this.buttonRemoveAdvConfig.Location = new System.Drawing.Point(550, 290);
            this.buttonRemoveAdvConfig.Name = "buttonRemoveAdvConfig";
            this.buttonRemoveAdvConfig.Size = new System.Drawing.Size(90, 30);
            this.buttonRemoveAdvConfig.TabIndex = 14;
            this.buttonRemoveAdvConfig.Text = "Remove";
            this.buttonRemoveAdvConfig.UseVisualStyleBackColor = true;
            this.buttonRemoveAdvConfig.Click += new System.EventHandler(this.buttonRemoveAdvConfig_Click);
            // 
            // labelNamespace
            // 
            this.labelNamespace.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNamespace.Location = new System.Drawing.Point(20, 365);
            this.labelNamespace.Name = "labelNamespace";
            this.labelNamespace.Size = new System.Drawing.Size(400, 22);
            this.labelNamespace.TabIndex = 15;
            this.labelNamespace.Text = "Namespace Configuration :";
            // 
            // labelNamespaceTable
            // 
            this.labelNamespaceTable.Location = new System.Drawing.Point(20, 398);
            this.labelNamespaceTable.Name = "labelNamespaceTable";
            this.labelNamespaceTable.Size = new System.Drawing.Size(150, 20);
            this.labelNamespaceTable.TabIndex = 16;
            this.labelNamespaceTable.Text = "Namespace Table :";
            // 
            // comboBoxNamespaceTable
            // 
            this.comboBoxNamespaceTable.Location = new System.Drawing.Point(170, 395);
            this.comboBoxNamespaceTable.Name = "comboBoxNamespaceTable";
            this.comboBoxNamespaceTable.Size = new System.Drawing.Size(250, 25);
            this.comboBoxNamespaceTable.TabIndex = 17;
            this.comboBoxNamespaceTable.TextChanged += new System.EventHandler(this.Interval_Changed);
            // 
            // listBoxNamespaceColumns
            // 
            this.listBoxNamespaceColumns.Location = new System.Drawing.Point(20, 430);
            this.listBoxNamespaceColumns.Name = "listBoxNamespaceColumns";
            this.listBoxNamespaceColumns.Size = new System.Drawing.Size(520, 110);
            this.listBoxNamespaceColumns.TabIndex = 18;
            // 
            // buttonAddColumn
            // 
            this.buttonAddColumn.Location = new System.Drawing.Point(550, 430);
            this.buttonAddColumn.Name = "buttonAddColumn";
            this.buttonAddColumn.Size = new System.Drawing.Size(90, 30);
            this.buttonAddColumn.TabIndex = 19;
            this.buttonAddColumn.Text = "Add Column";
            this.buttonAddColumn.UseVisualStyleBackColor = true;
            this.buttonAddColumn.Click += new System.EventHandler(this.buttonAddColumn_Click);
            // 
            // buttonRemoveColumn
            // 
            this.buttonRemoveColumn.Location = new System.Drawing.Point(550, 465);
            this.buttonRemoveColumn.Name = "buttonRemoveColumn";
            this.buttonRemoveColumn.Size = new System.Drawing.Size(90, 30);
            this.buttonRemoveColumn.TabIndex = 20;
            this.buttonRemoveColumn.Text = "Remove";
            this.buttonRemoveColumn.UseVisualStyleBackColor = true;
            this.buttonRemoveColumn.Click += new System.EventHandler(this.buttonRemoveColumn_Click);
            // 
            // toolTip1
            // 
            // 
            // AdvancedConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 560);
            this.Controls.Add(this.panelMaster);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AdvancedConfiguration";
            this.Text = "Advanced Configuration";
            this.panelMaster.ResumeLayout(false);
            this.panelMaster.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panelMaster;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.RadioButton radioButtonFixedInterval;
        private System.Windows.Forms.TextBox textBoxIntervalValue;
        private System.Windows.Forms.ComboBox comboBoxIntervalType;
        private System.Windows.Forms.RadioButton radioButtonDynamicInterval;
        private System.Windows.Forms.ComboBox comboBoxDynamicColumn;
        private System.Windows.Forms.Label labelAnalytics;
        private System.Windows.Forms.Label labelLogicalOperator;
        private System.Windows.Forms.ComboBox comboBoxLogicalOperator;
        private System.Windows.Forms.ListBox listBoxAdvConfigs;
        private System.Windows.Forms.Button buttonAddAdvConfig;
        private System.Windows.Forms.Button buttonEditAdvConfig;
        private System.Windows.Forms.Button buttonRemoveAdvConfig;
        private System.Windows.Forms.Label labelNamespace;
        private System.Windows.Forms.Label labelNamespaceTable;
        private System.Windows.Forms.ComboBox comboBoxNamespaceTable;
        private System.Windows.Forms.ListBox listBoxNamespaceColumns;
        private System.Windows.Forms.Button buttonAddColumn;
        private System.Windows.Forms.Button buttonRemoveColumn;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
