namespace BelmeTor
{
    partial class EthernetIP_CompactLogix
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthernetIP_CompactLogix));
            this.treeViewTags = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.buttonResetList = new System.Windows.Forms.Button();
            this.buttonCollapse = new System.Windows.Forms.Button();
            this.buttonExpandNodes = new System.Windows.Forms.Button();
            this.SelectAllTags = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblcount = new System.Windows.Forms.Label();
            this.listViewUpdatedTagInfoList = new System.Windows.Forms.ListView();
            this.chName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chProperty = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.chFormat = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Mode = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTrigger2 = new System.Windows.Forms.Label();
            this.labelTrigger1 = new System.Windows.Forms.Label();
            this.labeldefault_interval = new System.Windows.Forms.Label();
            this.textBox_default_interval = new System.Windows.Forms.TextBox();
            this.radioButtonBatch = new System.Windows.Forms.RadioButton();
            this.labelEdit = new System.Windows.Forms.Label();
            this.checkBoxExtLog = new System.Windows.Forms.CheckBox();
            this.radioButtonChanged = new System.Windows.Forms.RadioButton();
            this.labelCondition = new System.Windows.Forms.Label();
            this.comboBoxCondition = new System.Windows.Forms.ComboBox();
            this.radioButtonRefreshRate = new System.Windows.Forms.RadioButton();
            this.comboBoxTrigger2 = new System.Windows.Forms.ComboBox();
            this.textBoxClientIP = new System.Windows.Forms.TextBox();
            this.comboBoxTrigger1 = new System.Windows.Forms.ComboBox();
            this.labelClientIP = new System.Windows.Forms.Label();
            this.labelTableType = new System.Windows.Forms.Label();
            this.radioButtonTriggers = new System.Windows.Forms.RadioButton();
            this.labelCollectionName = new System.Windows.Forms.Label();
            this.comboBoxMedatataType = new System.Windows.Forms.ComboBox();
            this.textBoxCollectionName = new System.Windows.Forms.TextBox();
            this.textBoxFrequency = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.comboBoxColumnDataType = new System.Windows.Forms.ComboBox();
            this.comboBoxColumnProperty = new System.Windows.Forms.ComboBox();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.labelTimeFormat = new System.Windows.Forms.Label();
            this.buttonUpdateColumnDetails = new System.Windows.Forms.Button();
            this.comboBoxDateFormat = new System.Windows.Forms.ComboBox();
            this.labelDateTimeFormat = new System.Windows.Forms.Label();
            this.buttonCreateMelsecTag = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.labelDataType = new System.Windows.Forms.Label();
            this.labelColumnProperty = new System.Windows.Forms.Label();
            this.labelMode = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.linkLabelEvacuate = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //treeViewTags
            this.treeViewTags.CheckBoxes = true;
            this.treeViewTags.ImageIndex = 0;
            this.treeViewTags.ImageList = this.imageList1;
            this.treeViewTags.Location = new System.Drawing.Point(12, 72);
            this.treeViewTags.Name = "treeViewTags";
            this.treeViewTags.PathSeparator = ".";
            this.treeViewTags.SelectedImageIndex = 0;
            this.treeViewTags.Size = new System.Drawing.Size(475, 321);
            this.treeViewTags.TabIndex = 0;
            this.treeViewTags.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTags_AfterCheck);
            //imageList1
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "iconfinder_folder_118926.png");
            this.imageList1.Images.SetKeyName(1, "iconfinder_icon-145-tag-cord_314739.png");
            //buttonRemove
            this.buttonRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemove.BackgroundImage")));
            this.buttonRemove.Font = new System.Drawing.Font("Ebrima", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.Location = new System.Drawing.Point(493, 235);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(32, 32);
            this.buttonRemove.TabIndex = 55;
            this.toolTip2.SetToolTip(this.buttonRemove, "Remove From List");
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemoveTag_Click);
            //buttonAdd
            this.buttonAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAdd.BackgroundImage")));
            this.buttonAdd.Font = new System.Drawing.Font("Ebrima", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new System.Drawing.Point(493, 196);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(32, 32);
            this.buttonAdd.TabIndex = 54;
            this.toolTip2.SetToolTip(this.buttonAdd, "Add To List");
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            //buttonSelectAll
            this.buttonSelectAll.BackColor = System.Drawing.Color.White;
            this.buttonSelectAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSelectAll.BackgroundImage")));
            this.buttonSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSelectAll.Location = new System.Drawing.Point(531, 36);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(32, 32);
            this.buttonSelectAll.TabIndex = 53;
            this.toolTip2.SetToolTip(this.buttonSelectAll, "Check");
            this.buttonSelectAll.UseVisualStyleBackColor = false;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            //buttonResetList
            this.buttonResetList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonResetList.BackgroundImage")));
            this.buttonResetList.Location = new System.Drawing.Point(861, 36);
            this.buttonResetList.Name = "buttonResetList";
            this.buttonResetList.Size = new System.Drawing.Size(30, 30);
            this.buttonResetList.TabIndex = 46;
            this.toolTip2.SetToolTip(this.buttonResetList, "Reset All");
            this.buttonResetList.UseVisualStyleBackColor = true;
            this.buttonResetList.Click += new System.EventHandler(this.buttonResetList_Click);
            //buttonCollapse
            this.buttonCollapse.BackColor = System.Drawing.Color.White;
            this.buttonCollapse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCollapse.BackgroundImage")));
            this.buttonCollapse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCollapse.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonCollapse.ForeColor = System.Drawing.Color.White;
            this.buttonCollapse.Location = new System.Drawing.Point(455, 36);
            this.buttonCollapse.Name = "buttonCollapse";
            this.buttonCollapse.Size = new System.Drawing.Size(32, 32);
            this.buttonCollapse.TabIndex = 27;
            this.toolTip2.SetToolTip(this.buttonCollapse, "Collapse All");
            this.buttonCollapse.UseVisualStyleBackColor = false;
            this.buttonCollapse.Click += new System.EventHandler(this.buttonCollapse_Click);
            //buttonExpandNodes
            this.buttonExpandNodes.BackColor = System.Drawing.Color.White;
            this.buttonExpandNodes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonExpandNodes.BackgroundImage")));
            this.buttonExpandNodes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonExpandNodes.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonExpandNodes.ForeColor = System.Drawing.Color.White;
            this.buttonExpandNodes.Location = new System.Drawing.Point(417, 36);
            this.buttonExpandNodes.Name = "buttonExpandNodes";
            this.buttonExpandNodes.Size = new System.Drawing.Size(32, 32);
            this.buttonExpandNodes.TabIndex = 26;
            this.toolTip2.SetToolTip(this.buttonExpandNodes, "Expand All");
            this.buttonExpandNodes.UseVisualStyleBackColor = false;
            this.buttonExpandNodes.Click += new System.EventHandler(this.buttonExpand_Click);
            //SelectAllTags
            this.SelectAllTags.BackColor = System.Drawing.Color.White;
            this.SelectAllTags.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SelectAllTags.BackgroundImage")));
            this.SelectAllTags.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SelectAllTags.Location = new System.Drawing.Point(12, 35);
            this.SelectAllTags.Name = "SelectAllTags";
            this.SelectAllTags.Size = new System.Drawing.Size(32, 32);
            this.SelectAllTags.TabIndex = 56;
            this.toolTip2.SetToolTip(this.SelectAllTags, "Check");
            this.SelectAllTags.UseVisualStyleBackColor = false;
            this.SelectAllTags.Click += new System.EventHandler(this.SelectAllTags_Click);
            //label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(722, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 57;
            this.label1.Text = "Tag Count :";
            //lblcount
            this.lblcount.AutoSize = true;
            this.lblcount.Location = new System.Drawing.Point(803, 43);
            this.lblcount.Name = "lblcount";
            this.lblcount.Size = new System.Drawing.Size(15, 17);
            this.lblcount.TabIndex = 58;
            this.lblcount.Text = "0";
            //listViewUpdatedTagInfoList
            this.listViewUpdatedTagInfoList.CheckBoxes = true;
            this.listViewUpdatedTagInfoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chType,
            this.chProperty,
            this.chFormat,
            this.Mode});
            this.listViewUpdatedTagInfoList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUpdatedTagInfoList.FullRowSelect = true;
            this.listViewUpdatedTagInfoList.HideSelection = false;
            this.listViewUpdatedTagInfoList.Location = new System.Drawing.Point(531, 74);
            this.listViewUpdatedTagInfoList.Name = "listViewUpdatedTagInfoList";
            this.listViewUpdatedTagInfoList.Size = new System.Drawing.Size(360, 319);
            this.listViewUpdatedTagInfoList.TabIndex = 77;
            this.listViewUpdatedTagInfoList.UseCompatibleStateImageBehavior = false;
            this.listViewUpdatedTagInfoList.View = System.Windows.Forms.View.Details;
            //chName
            this.chName.Text = "Name";
            this.chName.Width = 138;
            //chType
            this.chType.Text = "Type";
            this.chType.Width = 65;
            //chProperty
            this.chProperty.Text = "Property";
            this.chProperty.Width = 64;
            //chFormat
            this.chFormat.Text = "Format";
            this.chFormat.Width = 110;
            //Mode
            this.Mode.Text = "Mode";
            //panel1
            this.panel1.Controls.Add(this.labelTrigger2);
            this.panel1.Controls.Add(this.labelTrigger1);
            this.panel1.Controls.Add(this.labeldefault_interval);
            this.panel1.Controls.Add(this.textBox_default_interval);
            this.panel1.Controls.Add(this.radioButtonBatch);
            this.panel1.Controls.Add(this.labelEdit);
            this.panel1.Controls.Add(this.checkBoxExtLog);
            this.panel1.Controls.Add(this.radioButtonChanged);
            this.panel1.Controls.Add(this.labelCondition);
            this.panel1.Controls.Add(this.comboBoxCondition);
            this.panel1.Controls.Add(this.radioButtonRefreshRate);
            this.panel1.Controls.Add(this.comboBoxTrigger2);
            this.panel1.Controls.Add(this.textBoxClientIP);
            this.panel1.Controls.Add(this.comboBoxTrigger1);
            this.panel1.Controls.Add(this.labelClientIP);
            this.panel1.Controls.Add(this.labelTableType);
            this.panel1.Controls.Add(this.radioButtonTriggers);
            this.panel1.Controls.Add(this.labelCollectionName);
            this.panel1.Controls.Add(this.comboBoxMedatataType);
            this.panel1.Controls.Add(this.textBoxCollectionName);
            this.panel1.Controls.Add(this.textBoxFrequency);
            this.panel1.Location = new System.Drawing.Point(12, 409);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(475, 156);
            this.panel1.TabIndex = 86;
            //labelTrigger2
            this.labelTrigger2.AutoSize = true;
            this.labelTrigger2.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrigger2.Location = new System.Drawing.Point(106, 55);
            this.labelTrigger2.Name = "labelTrigger2";
            this.labelTrigger2.Size = new System.Drawing.Size(50, 15);
            this.labelTrigger2.TabIndex = 95;
            this.labelTrigger2.Text = "Trigger2";
            //labelTrigger1
            this.labelTrigger1.AutoSize = true;
            this.labelTrigger1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrigger1.Location = new System.Drawing.Point(2, 55);
            this.labelTrigger1.Name = "labelTrigger1";
            this.labelTrigger1.Size = new System.Drawing.Size(50, 15);
            this.labelTrigger1.TabIndex = 94;
            this.labelTrigger1.Text = "Trigger1";
            //labeldefault_interval
            this.labeldefault_interval.AutoSize = true;
            this.labeldefault_interval.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labeldefault_interval.Location = new System.Drawing.Point(315, 53);
            this.labeldefault_interval.Name = "labeldefault_interval";
            this.labeldefault_interval.Size = new System.Drawing.Size(132, 15);
            this.labeldefault_interval.TabIndex = 93;
            this.labeldefault_interval.Text = "Default Interval (in Sec.)";
            //textBox_default_interval
            this.textBox_default_interval.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_default_interval.Location = new System.Drawing.Point(318, 73);
            this.textBox_default_interval.Name = "textBox_default_interval";
            this.textBox_default_interval.Size = new System.Drawing.Size(149, 24);
            this.textBox_default_interval.TabIndex = 92;
            //radioButtonBatch
            this.radioButtonBatch.AutoSize = true;
            this.radioButtonBatch.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonBatch.Location = new System.Drawing.Point(257, 30);
            this.radioButtonBatch.Name = "radioButtonBatch";
            this.radioButtonBatch.Size = new System.Drawing.Size(55, 19);
            this.radioButtonBatch.TabIndex = 91;
            this.radioButtonBatch.Text = "Batch";
            this.radioButtonBatch.UseVisualStyleBackColor = true;
            this.radioButtonBatch.CheckedChanged += new System.EventHandler(this.radioButtonBatch_CheckedChanged);
            //labelEdit
            this.labelEdit.AutoSize = true;
            this.labelEdit.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEdit.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelEdit.Location = new System.Drawing.Point(435, 31);
            this.labelEdit.Name = "labelEdit";
            this.labelEdit.Size = new System.Drawing.Size(32, 17);
            this.labelEdit.TabIndex = 90;
            this.labelEdit.Text = "Edit";
            this.labelEdit.Click += new System.EventHandler(this.labelEdit_Click);
            //checkBoxExtLog
            this.checkBoxExtLog.AutoSize = true;
            this.checkBoxExtLog.Location = new System.Drawing.Point(318, 29);
            this.checkBoxExtLog.Name = "checkBoxExtLog";
            this.checkBoxExtLog.Size = new System.Drawing.Size(114, 21);
            this.checkBoxExtLog.TabIndex = 80;
            this.checkBoxExtLog.Text = "Extra Logging?";
            this.checkBoxExtLog.UseVisualStyleBackColor = true;
            //radioButtonChanged
            this.radioButtonChanged.AutoSize = true;
            this.radioButtonChanged.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonChanged.Location = new System.Drawing.Point(179, 30);
            this.radioButtonChanged.Name = "radioButtonChanged";
            this.radioButtonChanged.Size = new System.Drawing.Size(72, 19);
            this.radioButtonChanged.TabIndex = 79;
            this.radioButtonChanged.Text = "Changed";
            this.radioButtonChanged.UseVisualStyleBackColor = true;
            this.radioButtonChanged.CheckedChanged += new System.EventHandler(this.radioButtonChanged_CheckedChanged);
            //labelCondition
            this.labelCondition.AutoSize = true;
            this.labelCondition.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCondition.Location = new System.Drawing.Point(207, 55);
            this.labelCondition.Name = "labelCondition";
            this.labelCondition.Size = new System.Drawing.Size(59, 15);
            this.labelCondition.TabIndex = 76;
            this.labelCondition.Text = "Condition";
            //comboBoxCondition
            this.comboBoxCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCondition.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCondition.FormattingEnabled = true;
            this.comboBoxCondition.Items.AddRange(new object[] {
            "Rising",
            "Falling"});
            this.comboBoxCondition.Location = new System.Drawing.Point(210, 73);
            this.comboBoxCondition.Name = "comboBoxCondition";
            this.comboBoxCondition.Size = new System.Drawing.Size(95, 23);
            this.comboBoxCondition.TabIndex = 75;
            //radioButtonRefreshRate
            this.radioButtonRefreshRate.AutoSize = true;
            this.radioButtonRefreshRate.Checked = true;
            this.radioButtonRefreshRate.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonRefreshRate.Location = new System.Drawing.Point(5, 6);
            this.radioButtonRefreshRate.Name = "radioButtonRefreshRate";
            this.radioButtonRefreshRate.Size = new System.Drawing.Size(109, 19);
            this.radioButtonRefreshRate.TabIndex = 61;
            this.radioButtonRefreshRate.TabStop = true;
            this.radioButtonRefreshRate.Text = "Interval (in Sec.)";
            this.radioButtonRefreshRate.UseVisualStyleBackColor = true;
            this.radioButtonRefreshRate.CheckedChanged += new System.EventHandler(this.radioButtonRefreshRate_CheckedChanged);
            //comboBoxTrigger2
            this.comboBoxTrigger2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxTrigger2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigger2.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTrigger2.FormattingEnabled = true;
            this.comboBoxTrigger2.Items.AddRange(new object[] {
            "None"});
            this.comboBoxTrigger2.Location = new System.Drawing.Point(109, 73);
            this.comboBoxTrigger2.Name = "comboBoxTrigger2";
            this.comboBoxTrigger2.Size = new System.Drawing.Size(95, 25);
            this.comboBoxTrigger2.TabIndex = 64;
            this.comboBoxTrigger2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxTrigger2_DrawItem);
            this.comboBoxTrigger2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTrigger2_SelectedIndexChanged);
            this.comboBoxTrigger2.DropDownClosed += new System.EventHandler(this.comboBoxTrigger2_DropDownClosed);
            this.comboBoxTrigger2.Click += new System.EventHandler(this.comboBoxTrigger2_Click);
            //textBoxClientIP
            this.textBoxClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClientIP.Location = new System.Drawing.Point(5, 124);
            this.textBoxClientIP.Name = "textBoxClientIP";
            this.textBoxClientIP.Size = new System.Drawing.Size(95, 24);
            this.textBoxClientIP.TabIndex = 60;
            this.textBoxClientIP.Text = "localhost";
            //comboBoxTrigger1
            this.comboBoxTrigger1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxTrigger1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigger1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTrigger1.FormattingEnabled = true;
            this.comboBoxTrigger1.Items.AddRange(new object[] {
            "None"});
            this.comboBoxTrigger1.Location = new System.Drawing.Point(5, 73);
            this.comboBoxTrigger1.Name = "comboBoxTrigger1";
            this.comboBoxTrigger1.Size = new System.Drawing.Size(95, 25);
            this.comboBoxTrigger1.TabIndex = 63;
            this.comboBoxTrigger1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxTrigger1_DrawItem);
            this.comboBoxTrigger1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTrigger1_SelectedIndexChanged);
            this.comboBoxTrigger1.DropDownClosed += new System.EventHandler(this.comboBoxTrigger1_DropDownClosed);
            this.comboBoxTrigger1.Click += new System.EventHandler(this.comboBoxTrigger1_Click);
            //labelClientIP
            this.labelClientIP.AutoSize = true;
            this.labelClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClientIP.Location = new System.Drawing.Point(2, 105);
            this.labelClientIP.Name = "labelClientIP";
            this.labelClientIP.Size = new System.Drawing.Size(95, 15);
            this.labelClientIP.TabIndex = 59;
            this.labelClientIP.Text = "Client IP Address";
            //labelTableType
            this.labelTableType.AutoSize = true;
            this.labelTableType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTableType.Location = new System.Drawing.Point(106, 105);
            this.labelTableType.Name = "labelTableType";
            this.labelTableType.Size = new System.Drawing.Size(63, 15);
            this.labelTableType.TabIndex = 55;
            this.labelTableType.Text = "Table Type";
            //radioButtonTriggers
            this.radioButtonTriggers.AutoSize = true;
            this.radioButtonTriggers.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonTriggers.Location = new System.Drawing.Point(109, 30);
            this.radioButtonTriggers.Name = "radioButtonTriggers";
            this.radioButtonTriggers.Size = new System.Drawing.Size(67, 19);
            this.radioButtonTriggers.TabIndex = 62;
            this.radioButtonTriggers.Text = "Triggers";
            this.radioButtonTriggers.UseVisualStyleBackColor = true;
            this.radioButtonTriggers.CheckedChanged += new System.EventHandler(this.radioButtonTriggers_CheckedChanged);
            //labelCollectionName
            this.labelCollectionName.AutoSize = true;
            this.labelCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCollectionName.Location = new System.Drawing.Point(207, 105);
            this.labelCollectionName.Name = "labelCollectionName";
            this.labelCollectionName.Size = new System.Drawing.Size(94, 15);
            this.labelCollectionName.TabIndex = 57;
            this.labelCollectionName.Text = "Collection Name";
            //comboBoxMedatataType
            this.comboBoxMedatataType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxMedatataType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxMedatataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMedatataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMedatataType.FormattingEnabled = true;
            this.comboBoxMedatataType.Items.AddRange(new object[] {
            "Alarm",
            "Batch",
            "CEL",
            "Archive"});
            this.comboBoxMedatataType.Location = new System.Drawing.Point(109, 124);
            this.comboBoxMedatataType.Name = "comboBoxMedatataType";
            this.comboBoxMedatataType.Size = new System.Drawing.Size(95, 23);
            this.comboBoxMedatataType.TabIndex = 54;
            this.comboBoxMedatataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxMedatataType_SelectedIndexChanged);
            //textBoxCollectionName
            this.textBoxCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCollectionName.Location = new System.Drawing.Point(210, 123);
            this.textBoxCollectionName.Name = "textBoxCollectionName";
            this.textBoxCollectionName.Size = new System.Drawing.Size(257, 24);
            this.textBoxCollectionName.TabIndex = 58;
            //textBoxFrequency
            this.textBoxFrequency.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFrequency.Location = new System.Drawing.Point(5, 27);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(95, 24);
            this.textBoxFrequency.TabIndex = 56;
            //buttonSave
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(413, 579);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(150, 30);
            this.buttonSave.TabIndex = 78;
            this.buttonSave.Text = "SAVE DATASOURCE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click_1);
            //comboBoxColumnDataType
            this.comboBoxColumnDataType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnDataType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColumnDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnDataType.FormattingEnabled = true;
            this.comboBoxColumnDataType.Location = new System.Drawing.Point(543, 436);
            this.comboBoxColumnDataType.Name = "comboBoxColumnDataType";
            this.comboBoxColumnDataType.Size = new System.Drawing.Size(123, 23);
            this.comboBoxColumnDataType.TabIndex = 79;
            //comboBoxColumnProperty
            this.comboBoxColumnProperty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnProperty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColumnProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnProperty.FormattingEnabled = true;
            this.comboBoxColumnProperty.Location = new System.Drawing.Point(677, 436);
            this.comboBoxColumnProperty.Name = "comboBoxColumnProperty";
            this.comboBoxColumnProperty.Size = new System.Drawing.Size(136, 23);
            this.comboBoxColumnProperty.TabIndex = 80;
            //comboBoxTimeFormat
            this.comboBoxTimeFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxTimeFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(677, 487);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new System.Drawing.Size(136, 23);
            this.comboBoxTimeFormat.TabIndex = 85;
            //labelTimeFormat
            this.labelTimeFormat.AutoSize = true;
            this.labelTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeFormat.Location = new System.Drawing.Point(672, 468);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(72, 15);
            this.labelTimeFormat.TabIndex = 84;
            this.labelTimeFormat.Text = "Time Format";
            //buttonUpdateColumnDetails
            this.buttonUpdateColumnDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonUpdateColumnDetails.BackgroundImage")));
            this.buttonUpdateColumnDetails.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateColumnDetails.ForeColor = System.Drawing.Color.White;
            this.buttonUpdateColumnDetails.Location = new System.Drawing.Point(827, 458);
            this.buttonUpdateColumnDetails.Name = "buttonUpdateColumnDetails";
            this.buttonUpdateColumnDetails.Size = new System.Drawing.Size(64, 30);
            this.buttonUpdateColumnDetails.TabIndex = 81;
            this.buttonUpdateColumnDetails.Text = "UPDATE";
            this.buttonUpdateColumnDetails.UseVisualStyleBackColor = true;
            this.buttonUpdateColumnDetails.Click += new System.EventHandler(this.buttonUpdateColumnDetails_Click);
            //comboBoxDateFormat
            this.comboBoxDateFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxDateFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxDateFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDateFormat.FormattingEnabled = true;
            this.comboBoxDateFormat.Location = new System.Drawing.Point(543, 487);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(126, 23);
            this.comboBoxDateFormat.TabIndex = 83;
            //labelDateTimeFormat
            this.labelDateTimeFormat.AutoSize = true;
            this.labelDateTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDateTimeFormat.Location = new System.Drawing.Point(540, 468);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new System.Drawing.Size(71, 15);
            this.labelDateTimeFormat.TabIndex = 82;
            this.labelDateTimeFormat.Text = "Date Format";
            //buttonCreateMelsecTag
            this.buttonCreateMelsecTag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(153)))), ((int)(((byte)(192)))));
            this.buttonCreateMelsecTag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCreateMelsecTag.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCreateMelsecTag.ForeColor = System.Drawing.Color.White;
            this.buttonCreateMelsecTag.Location = new System.Drawing.Point(303, 36);
            this.buttonCreateMelsecTag.Name = "buttonCreateMelsecTag";
            this.buttonCreateMelsecTag.Size = new System.Drawing.Size(108, 32);
            this.buttonCreateMelsecTag.TabIndex = 87;
            this.buttonCreateMelsecTag.Text = "Upload csv file";
            this.buttonCreateMelsecTag.UseVisualStyleBackColor = false;
            this.buttonCreateMelsecTag.Click += new System.EventHandler(this.buttonCreateMelsecTag_Click);
            //label2
            this.label2.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label2.Location = new System.Drawing.Point(9, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(278, 17);
            this.label2.TabIndex = 90;
            this.label2.Text = "Click here to download sample tag csv file";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            //labelDataType
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataType.Location = new System.Drawing.Point(540, 415);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(103, 15);
            this.labelDataType.TabIndex = 91;
            this.labelDataType.Text = "Column Data Type";
            //labelColumnProperty
            this.labelColumnProperty.AutoSize = true;
            this.labelColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnProperty.Location = new System.Drawing.Point(674, 415);
            this.labelColumnProperty.Name = "labelColumnProperty";
            this.labelColumnProperty.Size = new System.Drawing.Size(96, 15);
            this.labelColumnProperty.TabIndex = 92;
            this.labelColumnProperty.Text = "Column Property";
            //labelMode
            this.labelMode.AutoSize = true;
            this.labelMode.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMode.Location = new System.Drawing.Point(540, 514);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(38, 15);
            this.labelMode.TabIndex = 96;
            this.labelMode.Text = "Mode";
            //comboBoxMode
            this.comboBoxMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Items.AddRange(new object[] {
            "read",
            "write",
            "read+write"});
            this.comboBoxMode.Location = new System.Drawing.Point(543, 535);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(123, 23);
            this.comboBoxMode.TabIndex = 95;
            //linkLabelEvacuate
            this.linkLabelEvacuate.AutoSize = true;
            this.linkLabelEvacuate.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelEvacuate.Location = new System.Drawing.Point(706, 12);
            this.linkLabelEvacuate.Name = "linkLabelEvacuate";
            this.linkLabelEvacuate.Size = new System.Drawing.Size(131, 17);
            this.linkLabelEvacuate.TabIndex = 97;
            this.linkLabelEvacuate.TabStop = true;
            this.linkLabelEvacuate.Text = "Configure Evacuation";
            this.linkLabelEvacuate.Visible = false;
            this.linkLabelEvacuate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEvacuate_LinkClicked);
            //EthernetIP_CompactLogix
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(903, 621);
            this.Controls.Add(this.linkLabelEvacuate);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.comboBoxMode);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.labelColumnProperty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.comboBoxColumnDataType);
            this.Controls.Add(this.comboBoxColumnProperty);
            this.Controls.Add(this.comboBoxTimeFormat);
            this.Controls.Add(this.labelTimeFormat);
            this.Controls.Add(this.buttonUpdateColumnDetails);
            this.Controls.Add(this.comboBoxDateFormat);
            this.Controls.Add(this.labelDateTimeFormat);
            this.Controls.Add(this.listViewUpdatedTagInfoList);
            this.Controls.Add(this.lblcount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SelectAllTags);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.buttonResetList);
            this.Controls.Add(this.buttonCollapse);
            this.Controls.Add(this.treeViewTags);
            this.Controls.Add(this.buttonCreateMelsecTag);
            this.Controls.Add(this.buttonExpandNodes);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "EthernetIP_CompactLogix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ETHERNET IP Configuration";
            this.Load += new System.EventHandler(this.EthernetIP_CompactLogix_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public string Frequency { get { return textBoxFrequency.Text; } set { textBoxFrequency.Text = value; } }
        public string ClientIP { get { return textBoxClientIP.Text; } set { textBoxClientIP.Text = value; } }
        public string Collection { get { return textBoxCollectionName.Text; } set { textBoxCollectionName.Text = value; } }
        private System.Windows.Forms.TreeView treeViewTags;
        private System.Windows.Forms.Button buttonExpandNodes;
        private System.Windows.Forms.Button buttonCollapse;
        private System.Windows.Forms.Button buttonResetList;
        private System.Windows.Forms.Button buttonSelectAll;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button SelectAllTags;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblcount;
        private System.Windows.Forms.ListView listViewUpdatedTagInfoList;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chProperty;
        private System.Windows.Forms.ColumnHeader chFormat;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonRefreshRate;
        private System.Windows.Forms.ComboBox comboBoxTrigger2;
        private System.Windows.Forms.TextBox textBoxClientIP;
        private System.Windows.Forms.ComboBox comboBoxTrigger1;
        private System.Windows.Forms.Label labelClientIP;
        private System.Windows.Forms.Label labelTableType;
        private System.Windows.Forms.RadioButton radioButtonTriggers;
        private System.Windows.Forms.Label labelCollectionName;
        private System.Windows.Forms.ComboBox comboBoxMedatataType;
        private System.Windows.Forms.TextBox textBoxCollectionName;
        private System.Windows.Forms.TextBox textBoxFrequency;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.ComboBox comboBoxColumnDataType;
        private System.Windows.Forms.ComboBox comboBoxColumnProperty;
        private System.Windows.Forms.ComboBox comboBoxTimeFormat;
        private System.Windows.Forms.Label labelTimeFormat;
        private System.Windows.Forms.Button buttonUpdateColumnDetails;
        private System.Windows.Forms.ComboBox comboBoxDateFormat;
        private System.Windows.Forms.Label labelDateTimeFormat;
        private System.Windows.Forms.Label labelCondition;
        private System.Windows.Forms.ComboBox comboBoxCondition;
        private System.Windows.Forms.Button buttonCreateMelsecTag;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButtonChanged;
        private System.Windows.Forms.CheckBox checkBoxExtLog;
        private System.Windows.Forms.Label labelEdit;
        private System.Windows.Forms.RadioButton radioButtonBatch;
        private System.Windows.Forms.Label labeldefault_interval;
        private System.Windows.Forms.TextBox textBox_default_interval;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.Label labelColumnProperty;
        private System.Windows.Forms.Label labelTrigger2;
        private System.Windows.Forms.Label labelTrigger1;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.ColumnHeader Mode;
        private System.Windows.Forms.LinkLabel linkLabelEvacuate;
    }
}
