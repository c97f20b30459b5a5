namespace BelmeTor
{
    partial class OPC_UA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPC_UA));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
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
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chProperty = new System.Windows.Forms.ColumnHeader();
            this.chFormat = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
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
            this.labelServerStatus = new System.Windows.Forms.Label();
            this.buttonAlarm = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(12, 72);
            this.treeView1.Name = "treeView1";
            this.treeView1.PathSeparator = ".";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(388, 321);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "iconfinder_folder_118926.png");
            this.imageList1.Images.SetKeyName(1, "iconfinder_icon-145-tag-cord_314739.png");
            // 
            // buttonRemove
            // 
            this.buttonRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemove.BackgroundImage")));
            this.buttonRemove.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.Location = new System.Drawing.Point(410, 235);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(32, 32);
            this.buttonRemove.TabIndex = 55;
            this.toolTip1.SetToolTip(this.buttonRemove, "Remove From List");
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemoveTag_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAdd.BackgroundImage")));
            this.buttonAdd.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new System.Drawing.Point(410, 196);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(32, 32);
            this.buttonAdd.TabIndex = 54;
            this.toolTip1.SetToolTip(this.buttonAdd, "Add To List");
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.BackColor = System.Drawing.Color.White;
            this.buttonSelectAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSelectAll.BackgroundImage")));
            this.buttonSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSelectAll.Location = new System.Drawing.Point(448, 36);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(32, 32);
            this.buttonSelectAll.TabIndex = 53;
            this.toolTip1.SetToolTip(this.buttonSelectAll, "Check");
            this.buttonSelectAll.UseVisualStyleBackColor = false;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonResetList
            // 
            this.buttonResetList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonResetList.BackgroundImage")));
            this.buttonResetList.Location = new System.Drawing.Point(778, 36);
            this.buttonResetList.Name = "buttonResetList";
            this.buttonResetList.Size = new System.Drawing.Size(30, 30);
            this.buttonResetList.TabIndex = 46;
            this.toolTip1.SetToolTip(this.buttonResetList, "Reset All");
            this.buttonResetList.UseVisualStyleBackColor = true;
            this.buttonResetList.Click += new System.EventHandler(this.buttonResetList_Click);
            // 
            // buttonCollapse
            // 
            this.buttonCollapse.BackColor = System.Drawing.Color.White;
            this.buttonCollapse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCollapse.BackgroundImage")));
            this.buttonCollapse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCollapse.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonCollapse.ForeColor = System.Drawing.Color.White;
            this.buttonCollapse.Location = new System.Drawing.Point(368, 36);
            this.buttonCollapse.Name = "buttonCollapse";
            this.buttonCollapse.Size = new System.Drawing.Size(32, 32);
            this.buttonCollapse.TabIndex = 27;
            this.toolTip1.SetToolTip(this.buttonCollapse, "Collapse All");
            this.buttonCollapse.UseVisualStyleBackColor = false;
            this.buttonCollapse.Click += new System.EventHandler(this.buttonCollapse_Click);
            // 
            // buttonExpandNodes
            // 
            this.buttonExpandNodes.BackColor = System.Drawing.Color.White;
            this.buttonExpandNodes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonExpandNodes.BackgroundImage")));
            this.buttonExpandNodes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonExpandNodes.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonExpandNodes.ForeColor = System.Drawing.Color.White;
            this.buttonExpandNodes.Location = new System.Drawing.Point(332, 36);
            this.buttonExpandNodes.Name = "buttonExpandNodes";
            this.buttonExpandNodes.Size = new System.Drawing.Size(32, 32);
            this.buttonExpandNodes.TabIndex = 26;
            this.toolTip1.SetToolTip(this.buttonExpandNodes, "Expand All");
            this.buttonExpandNodes.UseVisualStyleBackColor = false;
            this.buttonExpandNodes.Click += new System.EventHandler(this.buttonExpand_Click);
            // 
            // SelectAllTags
            // 
            this.SelectAllTags.BackColor = System.Drawing.Color.White;
            this.SelectAllTags.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SelectAllTags.BackgroundImage")));
            this.SelectAllTags.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SelectAllTags.Location = new System.Drawing.Point(12, 35);
            this.SelectAllTags.Name = "SelectAllTags";
            this.SelectAllTags.Size = new System.Drawing.Size(32, 32);
            this.SelectAllTags.TabIndex = 56;
            this.toolTip1.SetToolTip(this.SelectAllTags, "Check");
            this.SelectAllTags.UseVisualStyleBackColor = false;
            this.SelectAllTags.Click += new System.EventHandler(this.SelectAllTags_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(639, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 57;
            this.label1.Text = "Tag Count :";
            // 
            // lblcount
            // 
            this.lblcount.AutoSize = true;
            this.lblcount.Location = new System.Drawing.Point(720, 43);
            this.lblcount.Name = "lblcount";
            this.lblcount.Size = new System.Drawing.Size(15, 17);
            this.lblcount.TabIndex = 58;
            this.lblcount.Text = "0";
            // 
            // listViewUpdatedTagInfoList
            // 
            this.listViewUpdatedTagInfoList.CheckBoxes = true;
            this.listViewUpdatedTagInfoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chType,
            this.chProperty,
            this.chFormat,
            this.columnHeader1});
            this.listViewUpdatedTagInfoList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUpdatedTagInfoList.FullRowSelect = true;
            this.listViewUpdatedTagInfoList.HideSelection = false;
            this.listViewUpdatedTagInfoList.Location = new System.Drawing.Point(448, 74);
            this.listViewUpdatedTagInfoList.Name = "listViewUpdatedTagInfoList";
            this.listViewUpdatedTagInfoList.Size = new System.Drawing.Size(360, 319);
            this.listViewUpdatedTagInfoList.TabIndex = 77;
            this.listViewUpdatedTagInfoList.UseCompatibleStateImageBehavior = false;
            this.listViewUpdatedTagInfoList.View = System.Windows.Forms.View.Details;
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 138;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 65;
            // 
            // chProperty
            // 
            this.chProperty.Text = "Property";
            this.chProperty.Width = 64;
            // 
            // chFormat
            // 
            this.chFormat.Text = "Format";
            this.chFormat.Width = 110;
            // 
            // panel1
            // 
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
            this.panel1.Size = new System.Drawing.Size(397, 108);
            this.panel1.TabIndex = 86;
            // 
            // labelCondition
            // 
            this.labelCondition.AutoSize = true;
            this.labelCondition.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCondition.Location = new System.Drawing.Point(298, 6);
            this.labelCondition.Name = "labelCondition";
            this.labelCondition.Size = new System.Drawing.Size(59, 15);
            this.labelCondition.TabIndex = 76;
            this.labelCondition.Text = "Condition";
            // 
            // comboBoxCondition
            // 
            this.comboBoxCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCondition.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCondition.FormattingEnabled = true;
            this.comboBoxCondition.Items.AddRange(new object[] {
            "Rising",
            "Falling"});
            this.comboBoxCondition.Location = new System.Drawing.Point(301, 27);
            this.comboBoxCondition.Name = "comboBoxCondition";
            this.comboBoxCondition.Size = new System.Drawing.Size(87, 23);
            this.comboBoxCondition.TabIndex = 75;
            // 
            // radioButtonRefreshRate
            // 
            this.radioButtonRefreshRate.AutoSize = true;
            this.radioButtonRefreshRate.Checked = true;
            this.radioButtonRefreshRate.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonRefreshRate.Location = new System.Drawing.Point(5, 6);
            this.radioButtonRefreshRate.Name = "radioButtonRefreshRate";
            this.radioButtonRefreshRate.Size = new System.Drawing.Size(93, 19);
            this.radioButtonRefreshRate.TabIndex = 61;
            this.radioButtonRefreshRate.TabStop = true;
            this.radioButtonRefreshRate.Text = "Interval (Sec)";
            this.radioButtonRefreshRate.UseVisualStyleBackColor = true;
            this.radioButtonRefreshRate.CheckedChanged += new System.EventHandler(this.radioButtonRefreshRate_CheckedChanged);
            // 
            // comboBoxTrigger2
            // 
            this.comboBoxTrigger2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigger2.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTrigger2.FormattingEnabled = true;
            this.comboBoxTrigger2.Items.AddRange(new object[] {
            "None"});
            this.comboBoxTrigger2.Location = new System.Drawing.Point(206, 27);
            this.comboBoxTrigger2.Name = "comboBoxTrigger2";
            this.comboBoxTrigger2.Size = new System.Drawing.Size(87, 23);
            this.comboBoxTrigger2.TabIndex = 64;
            this.comboBoxTrigger2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTrigger2_SelectedIndexChanged);
            this.comboBoxTrigger2.Click += new System.EventHandler(this.comboBoxTrigger2_Click);
            // 
            // textBoxClientIP
            // 
            this.textBoxClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClientIP.Location = new System.Drawing.Point(5, 78);
            this.textBoxClientIP.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.textBoxClientIP.Name = "textBoxClientIP";
            this.textBoxClientIP.Size = new System.Drawing.Size(95, 24);
            this.textBoxClientIP.TabIndex = 60;
            this.textBoxClientIP.Text = "localhost";
            // 
            // comboBoxTrigger1
            // 
            this.comboBoxTrigger1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigger1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTrigger1.FormattingEnabled = true;
            this.comboBoxTrigger1.Items.AddRange(new object[] {
            "None"});
            this.comboBoxTrigger1.Location = new System.Drawing.Point(109, 27);
            this.comboBoxTrigger1.Name = "comboBoxTrigger1";
            this.comboBoxTrigger1.Size = new System.Drawing.Size(87, 23);
            this.comboBoxTrigger1.TabIndex = 63;
            this.comboBoxTrigger1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTrigger1_SelectedIndexChanged);
            this.comboBoxTrigger1.Click += new System.EventHandler(this.comboBoxTrigger1_Click);
            // 
            // labelClientIP
            // 
            this.labelClientIP.AutoSize = true;
            this.labelClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClientIP.Location = new System.Drawing.Point(5, 57);
            this.labelClientIP.Name = "labelClientIP";
            this.labelClientIP.Size = new System.Drawing.Size(95, 15);
            this.labelClientIP.TabIndex = 59;
            this.labelClientIP.Text = "Client IP Address";
            // 
            // labelTableType
            // 
            this.labelTableType.AutoSize = true;
            this.labelTableType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTableType.Location = new System.Drawing.Point(106, 59);
            this.labelTableType.Name = "labelTableType";
            this.labelTableType.Size = new System.Drawing.Size(63, 15);
            this.labelTableType.TabIndex = 55;
            this.labelTableType.Text = "Table Type";
            // 
            // radioButtonTriggers
            // 
            this.radioButtonTriggers.AutoSize = true;
            this.radioButtonTriggers.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonTriggers.Location = new System.Drawing.Point(109, 6);
            this.radioButtonTriggers.Name = "radioButtonTriggers";
            this.radioButtonTriggers.Size = new System.Drawing.Size(67, 19);
            this.radioButtonTriggers.TabIndex = 62;
            this.radioButtonTriggers.Text = "Triggers";
            this.radioButtonTriggers.UseVisualStyleBackColor = true;
            this.radioButtonTriggers.CheckedChanged += new System.EventHandler(this.radioButtonTriggers_CheckedChanged);
            // 
            // labelCollectionName
            // 
            this.labelCollectionName.AutoSize = true;
            this.labelCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCollectionName.Location = new System.Drawing.Point(203, 59);
            this.labelCollectionName.Name = "labelCollectionName";
            this.labelCollectionName.Size = new System.Drawing.Size(94, 15);
            this.labelCollectionName.TabIndex = 57;
            this.labelCollectionName.Text = "Collection Name";
            // 
            // comboBoxMedatataType
            // 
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
            this.comboBoxMedatataType.Location = new System.Drawing.Point(109, 78);
            this.comboBoxMedatataType.Name = "comboBoxMedatataType";
            this.comboBoxMedatataType.Size = new System.Drawing.Size(87, 23);
            this.comboBoxMedatataType.TabIndex = 54;
            this.comboBoxMedatataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxMedatataType_SelectedIndexChanged);
            // 
            // textBoxCollectionName
            // 
            this.textBoxCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCollectionName.Location = new System.Drawing.Point(206, 77);
            this.textBoxCollectionName.Name = "textBoxCollectionName";
            this.textBoxCollectionName.Size = new System.Drawing.Size(182, 24);
            this.textBoxCollectionName.TabIndex = 58;
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFrequency.Location = new System.Drawing.Point(5, 27);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(95, 24);
            this.textBoxFrequency.TabIndex = 56;
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(341, 578);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(150, 30);
            this.buttonSave.TabIndex = 78;
            this.buttonSave.Text = "SAVE DATASOURCE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click_1);
            // 
            // comboBoxColumnDataType
            // 
            this.comboBoxColumnDataType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnDataType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColumnDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnDataType.FormattingEnabled = true;
            this.comboBoxColumnDataType.Location = new System.Drawing.Point(448, 436);
            this.comboBoxColumnDataType.Name = "comboBoxColumnDataType";
            this.comboBoxColumnDataType.Size = new System.Drawing.Size(135, 23);
            this.comboBoxColumnDataType.TabIndex = 79;
            // 
            // comboBoxColumnProperty
            // 
            this.comboBoxColumnProperty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnProperty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColumnProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnProperty.FormattingEnabled = true;
            this.comboBoxColumnProperty.Location = new System.Drawing.Point(594, 436);
            this.comboBoxColumnProperty.Name = "comboBoxColumnProperty";
            this.comboBoxColumnProperty.Size = new System.Drawing.Size(136, 23);
            this.comboBoxColumnProperty.TabIndex = 80;
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxTimeFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(594, 487);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new System.Drawing.Size(136, 23);
            this.comboBoxTimeFormat.TabIndex = 85;
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.AutoSize = true;
            this.labelTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeFormat.Location = new System.Drawing.Point(589, 468);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(72, 15);
            this.labelTimeFormat.TabIndex = 84;
            this.labelTimeFormat.Text = "Time Format";
            // 
            // buttonUpdateColumnDetails
            // 
            this.buttonUpdateColumnDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonUpdateColumnDetails.BackgroundImage")));
            this.buttonUpdateColumnDetails.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateColumnDetails.ForeColor = System.Drawing.Color.White;
            this.buttonUpdateColumnDetails.Location = new System.Drawing.Point(744, 458);
            this.buttonUpdateColumnDetails.Name = "buttonUpdateColumnDetails";
            this.buttonUpdateColumnDetails.Size = new System.Drawing.Size(64, 30);
            this.buttonUpdateColumnDetails.TabIndex = 81;
            this.buttonUpdateColumnDetails.Text = "UPDATE";
            this.buttonUpdateColumnDetails.UseVisualStyleBackColor = true;
            this.buttonUpdateColumnDetails.Click += new System.EventHandler(this.buttonUpdateColumnDetails_Click);
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxDateFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxDateFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDateFormat.FormattingEnabled = true;
            this.comboBoxDateFormat.Location = new System.Drawing.Point(448, 487);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(138, 23);
            this.comboBoxDateFormat.TabIndex = 83;
            // 
            // labelDateTimeFormat
            // 
            this.labelDateTimeFormat.AutoSize = true;
            this.labelDateTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDateTimeFormat.Location = new System.Drawing.Point(445, 468);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new System.Drawing.Size(71, 15);
            this.labelDateTimeFormat.TabIndex = 82;
            this.labelDateTimeFormat.Text = "Date Format";
            // 
            // buttonCreateMelsecTag
            // 
            this.buttonCreateMelsecTag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(153)))), ((int)(((byte)(192)))));
            this.buttonCreateMelsecTag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCreateMelsecTag.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCreateMelsecTag.ForeColor = System.Drawing.Color.White;
            this.buttonCreateMelsecTag.Location = new System.Drawing.Point(218, 36);
            this.buttonCreateMelsecTag.Name = "buttonCreateMelsecTag";
            this.buttonCreateMelsecTag.Size = new System.Drawing.Size(108, 32);
            this.buttonCreateMelsecTag.TabIndex = 87;
            this.buttonCreateMelsecTag.Text = "Upload csv file";
            this.buttonCreateMelsecTag.UseVisualStyleBackColor = false;
            this.buttonCreateMelsecTag.Click += new System.EventHandler(this.buttonCreateMelsecTag_Click);
            // 
            // labelServerStatus
            // 
            this.labelServerStatus.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServerStatus.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelServerStatus.Location = new System.Drawing.Point(445, 16);
            this.labelServerStatus.Name = "labelServerStatus";
            this.labelServerStatus.Size = new System.Drawing.Size(239, 17);
            this.labelServerStatus.TabIndex = 89;
            this.labelServerStatus.Text = "Click here to configure alarms. ---->";
            // 
            // buttonAlarm
            // 
            this.buttonAlarm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAlarm.BackgroundImage")));
            this.buttonAlarm.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAlarm.ForeColor = System.Drawing.Color.White;
            this.buttonAlarm.Location = new System.Drawing.Point(690, 10);
            this.buttonAlarm.Name = "buttonAlarm";
            this.buttonAlarm.Size = new System.Drawing.Size(64, 30);
            this.buttonAlarm.TabIndex = 88;
            this.buttonAlarm.Text = "Alarm";
            this.buttonAlarm.UseVisualStyleBackColor = true;
            this.buttonAlarm.Click += new System.EventHandler(this.buttonAlarm_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Ebrima", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label2.Location = new System.Drawing.Point(9, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(278, 17);
            this.label2.TabIndex = 90;
            this.label2.Text = "Click here to download sample tag csv file";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(445, 413);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 17);
            this.label3.TabIndex = 91;
            this.label3.Text = "Column Data Type";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(595, 413);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 17);
            this.label4.TabIndex = 92;
            this.label4.Text = "Data Property";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(12, 511);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(397, 61);
            this.panel2.TabIndex = 93;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(206, 29);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(84, 24);
            this.textBox1.TabIndex = 96;
            this.textBox1.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(109, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 15);
            this.label7.TabIndex = 95;
            this.label7.Text = "Interval Count";
            this.label7.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(2, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 15);
            this.label6.TabIndex = 94;
            this.label6.Text = "Batch Condition";
            this.label6.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Interval",
            "Filter"});
            this.comboBox1.Location = new System.Drawing.Point(5, 31);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(93, 23);
            this.comboBox1.TabIndex = 93;
            this.comboBox1.Visible = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Ebrima", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label5.Location = new System.Drawing.Point(104, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 21);
            this.label5.TabIndex = 92;
            this.label5.Text = "Add Filter";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label5.Visible = false;
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // OPC_UA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(820, 620);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelServerStatus);
            this.Controls.Add(this.buttonAlarm);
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
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.buttonCreateMelsecTag);
            this.Controls.Add(this.buttonExpandNodes);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "OPC_UA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OPC_UA Configuration";
            this.Load += new System.EventHandler(this.OPC_UA_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button buttonExpandNodes;
        private System.Windows.Forms.Button buttonCollapse;
        private System.Windows.Forms.Button buttonResetList;
        private System.Windows.Forms.Button buttonSelectAll;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ToolTip toolTip1;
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
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label labelCondition;
        private System.Windows.Forms.ComboBox comboBoxCondition;
        private System.Windows.Forms.Button buttonCreateMelsecTag;
        private System.Windows.Forms.Label labelServerStatus;
        private System.Windows.Forms.Button buttonAlarm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label5;
    }
}
