namespace BelmeTor
{
    partial class OPC_DA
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPC_DA));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.listViewUpdatedTagInfoList = new System.Windows.Forms.ListView();
            this.itemPath = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chProperty = new System.Windows.Forms.ColumnHeader();
            this.chFormat = new System.Windows.Forms.ColumnHeader();
            this.textBoxSubsctiption = new System.Windows.Forms.TextBox();
            this.labelSubscription = new System.Windows.Forms.Label();
            this.comboBoxMedatataType = new System.Windows.Forms.ComboBox();
            this.labelTableType = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBoxColumnProperty = new System.Windows.Forms.ComboBox();
            this.labelColumnProperty = new System.Windows.Forms.Label();
            this.comboBoxColumnDataType = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelCondition = new System.Windows.Forms.Label();
            this.comboBoxCondition = new System.Windows.Forms.ComboBox();
            this.labelSecond = new System.Windows.Forms.Label();
            this.labelInterval = new System.Windows.Forms.Label();
            this.labelFirstTag = new System.Windows.Forms.Label();
            this.radioButtonRefreshRate = new System.Windows.Forms.RadioButton();
            this.comboBoxTrigger2 = new System.Windows.Forms.ComboBox();
            this.comboBoxTrigger1 = new System.Windows.Forms.ComboBox();
            this.radioButtonTriggers = new System.Windows.Forms.RadioButton();
            this.textBoxFrequency = new System.Windows.Forms.TextBox();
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
            this.linkLabelEvacuate = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonUploadCSV = new System.Windows.Forms.Button();
            this.buttonRemoveTag = new System.Windows.Forms.Button();
            this.buttonEditTag = new System.Windows.Forms.Button();
            this.buttonAddTag = new System.Windows.Forms.Button();
            this.linkLabelTrigger = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(12, 93);
            this.treeView1.Name = "treeView1";
            this.treeView1.PathSeparator = ".";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(388, 417);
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
            // listViewUpdatedTagInfoList
            // 
            this.listViewUpdatedTagInfoList.BackColor = System.Drawing.SystemColors.Window;
            this.listViewUpdatedTagInfoList.CheckBoxes = true;
            this.listViewUpdatedTagInfoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.itemPath,
            this.chType,
            this.chProperty,
            this.chFormat});
            this.listViewUpdatedTagInfoList.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUpdatedTagInfoList.FullRowSelect = true;
            this.listViewUpdatedTagInfoList.HideSelection = false;
            this.listViewUpdatedTagInfoList.Location = new System.Drawing.Point(453, 93);
            this.listViewUpdatedTagInfoList.Name = "listViewUpdatedTagInfoList";
            this.listViewUpdatedTagInfoList.Size = new System.Drawing.Size(441, 417);
            this.listViewUpdatedTagInfoList.TabIndex = 45;
            this.listViewUpdatedTagInfoList.UseCompatibleStateImageBehavior = false;
            this.listViewUpdatedTagInfoList.View = System.Windows.Forms.View.Details;
            // 
            // itemPath
            // 
            this.itemPath.Tag = "";
            this.itemPath.Text = "Name";
            this.itemPath.Width = 230;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 65;
            // 
            // chProperty
            // 
            this.chProperty.Text = "Property";
            this.chProperty.Width = 71;
            // 
            // chFormat
            // 
            this.chFormat.Text = "Format";
            // 
            // textBoxSubsctiption
            // 
            this.textBoxSubsctiption.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSubsctiption.Location = new System.Drawing.Point(12, 87);
            this.textBoxSubsctiption.Name = "textBoxSubsctiption";
            this.textBoxSubsctiption.Size = new System.Drawing.Size(107, 24);
            this.textBoxSubsctiption.TabIndex = 51;
            // 
            // labelSubscription
            // 
            this.labelSubscription.AutoSize = true;
            this.labelSubscription.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubscription.Location = new System.Drawing.Point(12, 64);
            this.labelSubscription.Name = "labelSubscription";
            this.labelSubscription.Size = new System.Drawing.Size(107, 15);
            this.labelSubscription.TabIndex = 48;
            this.labelSubscription.Text = "Subscription Name";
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
            this.comboBoxMedatataType.Location = new System.Drawing.Point(12, 34);
            this.comboBoxMedatataType.Name = "comboBoxMedatataType";
            this.comboBoxMedatataType.Size = new System.Drawing.Size(107, 23);
            this.comboBoxMedatataType.TabIndex = 50;
            this.comboBoxMedatataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxMedatataType_SelectedIndexChanged);
            // 
            // labelTableType
            // 
            this.labelTableType.AutoSize = true;
            this.labelTableType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTableType.Location = new System.Drawing.Point(12, 11);
            this.labelTableType.Name = "labelTableType";
            this.labelTableType.Size = new System.Drawing.Size(63, 15);
            this.labelTableType.TabIndex = 51;
            this.labelTableType.Text = "Table Type";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboBoxColumnProperty);
            this.panel1.Controls.Add(this.labelColumnProperty);
            this.panel1.Controls.Add(this.comboBoxColumnDataType);
            this.panel1.Controls.Add(this.labelDataType);
            this.panel1.Controls.Add(this.buttonSave);
            this.panel1.Controls.Add(this.labelCondition);
            this.panel1.Controls.Add(this.comboBoxCondition);
            this.panel1.Controls.Add(this.labelSecond);
            this.panel1.Controls.Add(this.labelInterval);
            this.panel1.Controls.Add(this.labelFirstTag);
            this.panel1.Controls.Add(this.radioButtonRefreshRate);
            this.panel1.Controls.Add(this.comboBoxTrigger2);
            this.panel1.Controls.Add(this.comboBoxTrigger1);
            this.panel1.Controls.Add(this.radioButtonTriggers);
            this.panel1.Controls.Add(this.textBoxFrequency);
            this.panel1.Controls.Add(this.comboBoxMedatataType);
            this.panel1.Controls.Add(this.labelTableType);
            this.panel1.Controls.Add(this.textBoxSubsctiption);
            this.panel1.Controls.Add(this.labelSubscription);
            this.panel1.Location = new System.Drawing.Point(2, 517);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(902, 124);
            this.panel1.TabIndex = 52;
            // 
            // comboBoxColumnProperty
            // 
            this.comboBoxColumnProperty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnProperty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColumnProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnProperty.FormattingEnabled = true;
            this.comboBoxColumnProperty.Location = new System.Drawing.Point(510, 83);
            this.comboBoxColumnProperty.Name = "comboBoxColumnProperty";
            this.comboBoxColumnProperty.Size = new System.Drawing.Size(136, 23);
            this.comboBoxColumnProperty.TabIndex = 77;
            this.comboBoxColumnProperty.SelectedIndexChanged += new System.EventHandler(this.comboBoxColumnProperty_SelectedIndexChanged);
            // 
            // labelColumnProperty
            // 
            this.labelColumnProperty.AutoSize = true;
            this.labelColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnProperty.Location = new System.Drawing.Point(507, 64);
            this.labelColumnProperty.Name = "labelColumnProperty";
            this.labelColumnProperty.Size = new System.Drawing.Size(96, 15);
            this.labelColumnProperty.TabIndex = 78;
            this.labelColumnProperty.Text = "Column Property";
            // 
            // comboBoxColumnDataType
            // 
            this.comboBoxColumnDataType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnDataType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColumnDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnDataType.FormattingEnabled = true;
            this.comboBoxColumnDataType.Location = new System.Drawing.Point(510, 30);
            this.comboBoxColumnDataType.Name = "comboBoxColumnDataType";
            this.comboBoxColumnDataType.Size = new System.Drawing.Size(135, 23);
            this.comboBoxColumnDataType.TabIndex = 76;
            this.comboBoxColumnDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxColumnDataType_SelectedIndexChanged);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataType.Location = new System.Drawing.Point(507, 11);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(103, 15);
            this.labelDataType.TabIndex = 75;
            this.labelDataType.Text = "Column Data Type";
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(744, 55);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(150, 30);
            this.buttonSave.TabIndex = 56;
            this.buttonSave.Text = "SAVE DATASOURCE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelCondition
            // 
            this.labelCondition.AutoSize = true;
            this.labelCondition.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCondition.Location = new System.Drawing.Point(393, 11);
            this.labelCondition.Name = "labelCondition";
            this.labelCondition.Size = new System.Drawing.Size(59, 15);
            this.labelCondition.TabIndex = 74;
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
            this.comboBoxCondition.Location = new System.Drawing.Point(396, 34);
            this.comboBoxCondition.Name = "comboBoxCondition";
            this.comboBoxCondition.Size = new System.Drawing.Size(87, 23);
            this.comboBoxCondition.TabIndex = 55;
            // 
            // labelSecond
            // 
            this.labelSecond.AutoSize = true;
            this.labelSecond.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSecond.Location = new System.Drawing.Point(288, 64);
            this.labelSecond.Name = "labelSecond";
            this.labelSecond.Size = new System.Drawing.Size(95, 15);
            this.labelSecond.TabIndex = 72;
            this.labelSecond.Text = "Second bool Tag";
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInterval.Location = new System.Drawing.Point(164, 11);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(101, 15);
            this.labelInterval.TabIndex = 71;
            this.labelInterval.Text = "Interval (MilliSec.)";
            // 
            // labelFirstTag
            // 
            this.labelFirstTag.AutoSize = true;
            this.labelFirstTag.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFirstTag.Location = new System.Drawing.Point(288, 11);
            this.labelFirstTag.Name = "labelFirstTag";
            this.labelFirstTag.Size = new System.Drawing.Size(78, 15);
            this.labelFirstTag.TabIndex = 70;
            this.labelFirstTag.Text = "First bool Tag";
            // 
            // radioButtonRefreshRate
            // 
            this.radioButtonRefreshRate.AutoSize = true;
            this.radioButtonRefreshRate.Checked = true;
            this.radioButtonRefreshRate.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonRefreshRate.Location = new System.Drawing.Point(147, 38);
            this.radioButtonRefreshRate.Name = "radioButtonRefreshRate";
            this.radioButtonRefreshRate.Size = new System.Drawing.Size(14, 13);
            this.radioButtonRefreshRate.TabIndex = 66;
            this.radioButtonRefreshRate.TabStop = true;
            this.radioButtonRefreshRate.UseVisualStyleBackColor = true;
            this.radioButtonRefreshRate.CheckedChanged += new System.EventHandler(this.radioButtonRefreshRate_CheckedChanged);
            // 
            // comboBoxTrigger2
            // 
            this.comboBoxTrigger2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxTrigger2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxTrigger2.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTrigger2.FormattingEnabled = true;
            this.comboBoxTrigger2.Items.AddRange(new object[] {
            "None"});
            this.comboBoxTrigger2.Location = new System.Drawing.Point(291, 87);
            this.comboBoxTrigger2.Name = "comboBoxTrigger2";
            this.comboBoxTrigger2.Size = new System.Drawing.Size(87, 23);
            this.comboBoxTrigger2.TabIndex = 54;
            this.comboBoxTrigger2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTrigger2_SelectedIndexChanged);
            // 
            // comboBoxTrigger1
            // 
            this.comboBoxTrigger1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxTrigger1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxTrigger1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTrigger1.FormattingEnabled = true;
            this.comboBoxTrigger1.Items.AddRange(new object[] {
            "None"});
            this.comboBoxTrigger1.Location = new System.Drawing.Point(291, 34);
            this.comboBoxTrigger1.Name = "comboBoxTrigger1";
            this.comboBoxTrigger1.Size = new System.Drawing.Size(87, 23);
            this.comboBoxTrigger1.TabIndex = 53;
            this.comboBoxTrigger1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTrigger1_SelectedIndexChanged);
            // 
            // radioButtonTriggers
            // 
            this.radioButtonTriggers.AutoSize = true;
            this.radioButtonTriggers.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonTriggers.Location = new System.Drawing.Point(271, 38);
            this.radioButtonTriggers.Name = "radioButtonTriggers";
            this.radioButtonTriggers.Size = new System.Drawing.Size(14, 13);
            this.radioButtonTriggers.TabIndex = 67;
            this.radioButtonTriggers.UseVisualStyleBackColor = true;
            this.radioButtonTriggers.CheckedChanged += new System.EventHandler(this.radioButtonTriggers_CheckedChanged);
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFrequency.Location = new System.Drawing.Point(167, 33);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(87, 24);
            this.textBoxFrequency.TabIndex = 52;
            // 
            // buttonRemove
            // 
            this.buttonRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemove.BackgroundImage")));
            this.buttonRemove.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.Location = new System.Drawing.Point(410, 256);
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
            this.buttonAdd.Location = new System.Drawing.Point(410, 217);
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
            this.buttonSelectAll.Location = new System.Drawing.Point(453, 57);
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
            this.buttonResetList.Location = new System.Drawing.Point(864, 57);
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
            this.buttonCollapse.Location = new System.Drawing.Point(368, 57);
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
            this.buttonExpandNodes.Location = new System.Drawing.Point(332, 57);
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
            this.SelectAllTags.Location = new System.Drawing.Point(12, 56);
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
            this.label1.Location = new System.Drawing.Point(597, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 57;
            this.label1.Text = "Tag Count :";
            // 
            // lblcount
            // 
            this.lblcount.AutoSize = true;
            this.lblcount.Location = new System.Drawing.Point(678, 64);
            this.lblcount.Name = "lblcount";
            this.lblcount.Size = new System.Drawing.Size(15, 17);
            this.lblcount.TabIndex = 58;
            this.lblcount.Text = "0";
            // 
            // linkLabelEvacuate
            // 
            this.linkLabelEvacuate.AutoSize = true;
            this.linkLabelEvacuate.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelEvacuate.Location = new System.Drawing.Point(727, 64);
            this.linkLabelEvacuate.Name = "linkLabelEvacuate";
            this.linkLabelEvacuate.Size = new System.Drawing.Size(131, 17);
            this.linkLabelEvacuate.TabIndex = 59;
            this.linkLabelEvacuate.TabStop = true;
            this.linkLabelEvacuate.Text = "Configure Evacuation";
            this.linkLabelEvacuate.Visible = false;
            this.linkLabelEvacuate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEvacuate_LinkClicked);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Ebrima", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label2.Location = new System.Drawing.Point(14, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(278, 17);
            this.label2.TabIndex = 92;
            this.label2.Text = "Click here to download sample tag csv file";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // buttonUploadCSV
            // 
            this.buttonUploadCSV.BackColor = System.Drawing.Color.FromArgb(0, 168, 233);
            this.buttonUploadCSV.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonUploadCSV.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUploadCSV.ForeColor = System.Drawing.Color.White;
            this.buttonUploadCSV.Location = new System.Drawing.Point(218, 57);
            this.buttonUploadCSV.Name = "buttonUploadCSV";
            this.buttonUploadCSV.Size = new System.Drawing.Size(108, 32);
            this.buttonUploadCSV.TabIndex = 91;
            this.buttonUploadCSV.Text = "Upload csv file";
            this.buttonUploadCSV.UseVisualStyleBackColor = false;
            this.buttonUploadCSV.Click += new System.EventHandler(this.buttonUploadCSV_Click);
            // 
            // buttonRemoveTag
            // 
            this.buttonRemoveTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveTag.BackgroundImage")));
            this.buttonRemoveTag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRemoveTag.Location = new System.Drawing.Point(142, 57);
            this.buttonRemoveTag.Name = "buttonRemoveTag";
            this.buttonRemoveTag.Size = new System.Drawing.Size(32, 32);
            this.buttonRemoveTag.TabIndex = 96;
            this.buttonRemoveTag.UseVisualStyleBackColor = true;
            this.buttonRemoveTag.Click += new System.EventHandler(this.buttonRemoveTag_Click_1);
            // 
            // buttonEditTag
            // 
            this.buttonEditTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditTag.BackgroundImage")));
            this.buttonEditTag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEditTag.Location = new System.Drawing.Point(180, 57);
            this.buttonEditTag.Name = "buttonEditTag";
            this.buttonEditTag.Size = new System.Drawing.Size(32, 32);
            this.buttonEditTag.TabIndex = 97;
            this.buttonEditTag.UseVisualStyleBackColor = true;
            this.buttonEditTag.Click += new System.EventHandler(this.buttonEditTag_Click);
            // 
            // buttonAddTag
            // 
            this.buttonAddTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddTag.BackgroundImage")));
            this.buttonAddTag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAddTag.Location = new System.Drawing.Point(104, 57);
            this.buttonAddTag.Name = "buttonAddTag";
            this.buttonAddTag.Size = new System.Drawing.Size(32, 32);
            this.buttonAddTag.TabIndex = 95;
            this.buttonAddTag.UseVisualStyleBackColor = true;
            this.buttonAddTag.Click += new System.EventHandler(this.buttonAddTag_Click);
            // 
            // linkLabelTrigger
            // 
            this.linkLabelTrigger.AutoSize = true;
            this.linkLabelTrigger.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelTrigger.Location = new System.Drawing.Point(727, 32);
            this.linkLabelTrigger.Name = "linkLabelTrigger";
            this.linkLabelTrigger.Size = new System.Drawing.Size(51, 17);
            this.linkLabelTrigger.TabIndex = 98;
            this.linkLabelTrigger.TabStop = true;
            this.linkLabelTrigger.Text = "Trigger";
            this.linkLabelTrigger.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTrigger_LinkClicked);
            // 
            // OPC_DA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(906, 661);
            this.Controls.Add(this.linkLabelTrigger);
            this.Controls.Add(this.buttonRemoveTag);
            this.Controls.Add(this.buttonEditTag);
            this.Controls.Add(this.buttonAddTag);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonUploadCSV);
            this.Controls.Add(this.linkLabelEvacuate);
            this.Controls.Add(this.lblcount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SelectAllTags);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonResetList);
            this.Controls.Add(this.listViewUpdatedTagInfoList);
            this.Controls.Add(this.buttonCollapse);
            this.Controls.Add(this.buttonExpandNodes);
            this.Controls.Add(this.treeView1);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "OPC_DA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OPC_DA Configuration";
            this.Load += new System.EventHandler(this.OPC_DA_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button buttonExpandNodes;
        private System.Windows.Forms.Button buttonCollapse;
        private System.Windows.Forms.ListView listViewUpdatedTagInfoList;
        private System.Windows.Forms.ColumnHeader itemPath;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chProperty;
        private System.Windows.Forms.ColumnHeader chFormat;
        private System.Windows.Forms.Button buttonResetList;
        private System.Windows.Forms.TextBox textBoxSubsctiption;
        private System.Windows.Forms.Label labelSubscription;
        private System.Windows.Forms.ComboBox comboBoxMedatataType;
        private System.Windows.Forms.Label labelTableType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonRefreshRate;
        private System.Windows.Forms.ComboBox comboBoxTrigger2;
        private System.Windows.Forms.ComboBox comboBoxTrigger1;
        private System.Windows.Forms.RadioButton radioButtonTriggers;
        private System.Windows.Forms.TextBox textBoxFrequency;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.Label labelFirstTag;
        private System.Windows.Forms.Label labelSecond;
        private System.Windows.Forms.Label labelCondition;
        private System.Windows.Forms.ComboBox comboBoxCondition;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonSelectAll;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ComboBox comboBoxColumnDataType;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.Button SelectAllTags;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblcount;
        private System.Windows.Forms.LinkLabel linkLabelEvacuate;
        private System.Windows.Forms.ComboBox comboBoxColumnProperty;
        private System.Windows.Forms.Label labelColumnProperty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonUploadCSV;
        private System.Windows.Forms.Button buttonRemoveTag;
        private System.Windows.Forms.Button buttonEditTag;
        private System.Windows.Forms.Button buttonAddTag;
        private System.Windows.Forms.LinkLabel linkLabelTrigger;
    }
}
