namespace BelmeTor
{
    partial class Modbus_datasource_MF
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Modbus_datasource_MF));
            this.labelSelectTable = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelColumnDetails = new System.Windows.Forms.Label();
            this.comboBoxColumnDataType = new System.Windows.Forms.ComboBox();
            this.comboBoxColumnProperty = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.labelColumnProperty = new System.Windows.Forms.Label();
            this.buttonUpdateColumnDetails = new System.Windows.Forms.Button();
            this.labelDateTimeFormat = new System.Windows.Forms.Label();
            this.labelTimeFormat = new System.Windows.Forms.Label();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonAddAll = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.labelUpdatedColumnDetails = new System.Windows.Forms.Label();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.listViewUpdatedTagList = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chProperty = new System.Windows.Forms.ColumnHeader();
            this.chFormat = new System.Windows.Forms.ColumnHeader();
            this.listViewSourceTagList = new System.Windows.Forms.ListView();
            this.index = new System.Windows.Forms.ColumnHeader();
            this.TagName = new System.Windows.Forms.ColumnHeader();
            this.TagAddress = new System.Windows.Forms.ColumnHeader();
            this.TagSize = new System.Windows.Forms.ColumnHeader();
            this.Type = new System.Windows.Forms.ColumnHeader();
            this.buttonRefreshTagList = new System.Windows.Forms.Button();
            this.buttonDeleteTag = new System.Windows.Forms.Button();
            this.buttonEditTag = new System.Windows.Forms.Button();
            this.buttonCreateMelsecTag = new System.Windows.Forms.Button();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.comboBoxDateFormat = new System.Windows.Forms.ComboBox();
            this.labelStepNumber = new System.Windows.Forms.Label();
            this.textBoxStepNumber = new System.Windows.Forms.TextBox();
            this.comboBoxStepNumber = new System.Windows.Forms.ComboBox();
            this.textBoxSequenceNumber = new System.Windows.Forms.TextBox();
            this.labelSequenceNumber = new System.Windows.Forms.Label();
            this.labelFrequnecy = new System.Windows.Forms.Label();
            this.textBoxClientIP = new System.Windows.Forms.TextBox();
            this.comboBoxSequenceumber = new System.Windows.Forms.ComboBox();
            this.labelClientIP = new System.Windows.Forms.Label();
            this.labelTableType = new System.Windows.Forms.Label();
            this.labelCollectionName = new System.Windows.Forms.Label();
            this.comboBoxMedatataType = new System.Windows.Forms.ComboBox();
            this.textBoxCollectionName = new System.Windows.Forms.TextBox();
            this.textBoxFrequency = new System.Windows.Forms.TextBox();
            this.Print_Interval = new System.Windows.Forms.Label();
            this.comboBoxPrintInterval = new System.Windows.Forms.ComboBox();
            this.checkBoxWriteDiff = new System.Windows.Forms.CheckBox();
            this.labelEdit = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonUploadCSV = new System.Windows.Forms.Button();
            this.lblcount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabelEvacuate = new System.Windows.Forms.LinkLabel();
            this.textBoxSearch = new System.Windows.Forms.ComboBox();
            this.labelSearch = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSelectTable
            // 
            this.labelSelectTable.AutoSize = true;
            this.labelSelectTable.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectTable.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelSelectTable.Location = new System.Drawing.Point(11, 51);
            this.labelSelectTable.Name = "labelSelectTable";
            this.labelSelectTable.Size = new System.Drawing.Size(97, 17);
            this.labelSelectTable.TabIndex = 2;
            this.labelSelectTable.Text = "Add New Tags";
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(672, 591);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(150, 30);
            this.buttonSave.TabIndex = 13;
            this.buttonSave.Text = "SAVE DATASOURCE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonNext__Click);
            // 
            // labelColumnDetails
            // 
            this.labelColumnDetails.AutoSize = true;
            this.labelColumnDetails.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnDetails.Location = new System.Drawing.Point(13, 126);
            this.labelColumnDetails.Name = "labelColumnDetails";
            this.labelColumnDetails.Size = new System.Drawing.Size(91, 15);
            this.labelColumnDetails.TabIndex = 16;
            this.labelColumnDetails.Text = "Columns Details";
            // 
            // comboBoxColumnDataType
            // 
            this.comboBoxColumnDataType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnDataType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColumnDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnDataType.FormattingEnabled = true;
            this.comboBoxColumnDataType.Location = new System.Drawing.Point(462, 495);
            this.comboBoxColumnDataType.Name = "comboBoxColumnDataType";
            this.comboBoxColumnDataType.Size = new System.Drawing.Size(130, 23);
            this.comboBoxColumnDataType.TabIndex = 20;
            // 
            // comboBoxColumnProperty
            // 
            this.comboBoxColumnProperty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnProperty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColumnProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnProperty.FormattingEnabled = true;
            this.comboBoxColumnProperty.Location = new System.Drawing.Point(609, 495);
            this.comboBoxColumnProperty.Name = "comboBoxColumnProperty";
            this.comboBoxColumnProperty.Size = new System.Drawing.Size(130, 23);
            this.comboBoxColumnProperty.TabIndex = 21;
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataType.Location = new System.Drawing.Point(462, 476);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(103, 15);
            this.labelDataType.TabIndex = 4;
            this.labelDataType.Text = "Column Data Type";
            // 
            // labelColumnProperty
            // 
            this.labelColumnProperty.AutoSize = true;
            this.labelColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnProperty.Location = new System.Drawing.Point(609, 476);
            this.labelColumnProperty.Name = "labelColumnProperty";
            this.labelColumnProperty.Size = new System.Drawing.Size(96, 15);
            this.labelColumnProperty.TabIndex = 22;
            this.labelColumnProperty.Text = "Column Property";
            // 
            // buttonUpdateColumnDetails
            // 
            this.buttonUpdateColumnDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonUpdateColumnDetails.BackgroundImage")));
            this.buttonUpdateColumnDetails.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateColumnDetails.ForeColor = System.Drawing.Color.White;
            this.buttonUpdateColumnDetails.Location = new System.Drawing.Point(758, 518);
            this.buttonUpdateColumnDetails.Name = "buttonUpdateColumnDetails";
            this.buttonUpdateColumnDetails.Size = new System.Drawing.Size(64, 30);
            this.buttonUpdateColumnDetails.TabIndex = 23;
            this.buttonUpdateColumnDetails.Text = "UPDATE";
            this.buttonUpdateColumnDetails.UseVisualStyleBackColor = true;
            this.buttonUpdateColumnDetails.Click += new System.EventHandler(this.buttonUpdateColumnDetails_Click);
            // 
            // labelDateTimeFormat
            // 
            this.labelDateTimeFormat.AutoSize = true;
            this.labelDateTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDateTimeFormat.Location = new System.Drawing.Point(462, 527);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new System.Drawing.Size(71, 15);
            this.labelDateTimeFormat.TabIndex = 30;
            this.labelDateTimeFormat.Text = "Date Format";
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.AutoSize = true;
            this.labelTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeFormat.Location = new System.Drawing.Point(609, 527);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(72, 15);
            this.labelTimeFormat.TabIndex = 32;
            this.labelTimeFormat.Text = "Time Format";
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAdd.BackgroundImage")));
            this.buttonAdd.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new System.Drawing.Point(421, 234);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(32, 32);
            this.buttonAdd.TabIndex = 37;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddAll.BackgroundImage")));
            this.buttonAddAll.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddAll.Location = new System.Drawing.Point(421, 312);
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.Size = new System.Drawing.Size(32, 32);
            this.buttonAddAll.TabIndex = 38;
            this.buttonAddAll.UseVisualStyleBackColor = true;
            this.buttonAddAll.Click += new System.EventHandler(this.buttonAddAll_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemove.BackgroundImage")));
            this.buttonRemove.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.Location = new System.Drawing.Point(421, 273);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(32, 32);
            this.buttonRemove.TabIndex = 39;
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // labelUpdatedColumnDetails
            // 
            this.labelUpdatedColumnDetails.AutoSize = true;
            this.labelUpdatedColumnDetails.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUpdatedColumnDetails.Location = new System.Drawing.Point(459, 126);
            this.labelUpdatedColumnDetails.Name = "labelUpdatedColumnDetails";
            this.labelUpdatedColumnDetails.Size = new System.Drawing.Size(139, 15);
            this.labelUpdatedColumnDetails.TabIndex = 40;
            this.labelUpdatedColumnDetails.Text = "Updated Columns Details";
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveAll.BackgroundImage")));
            this.buttonRemoveAll.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveAll.Location = new System.Drawing.Point(421, 351);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new System.Drawing.Size(32, 32);
            this.buttonRemoveAll.TabIndex = 42;
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // listViewUpdatedTagList
            // 
            this.listViewUpdatedTagList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chType,
            this.chProperty,
            this.chFormat});
            this.listViewUpdatedTagList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUpdatedTagList.FullRowSelect = true;
            this.listViewUpdatedTagList.HideSelection = false;
            this.listViewUpdatedTagList.Location = new System.Drawing.Point(462, 144);
            this.listViewUpdatedTagList.Name = "listViewUpdatedTagList";
            this.listViewUpdatedTagList.Size = new System.Drawing.Size(360, 319);
            this.listViewUpdatedTagList.TabIndex = 44;
            this.listViewUpdatedTagList.UseCompatibleStateImageBehavior = false;
            this.listViewUpdatedTagList.View = System.Windows.Forms.View.Details;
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
            // listViewSourceTagList
            // 
            this.listViewSourceTagList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.index,
            this.TagName,
            this.TagAddress,
            this.TagSize,
            this.Type});
            this.listViewSourceTagList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSourceTagList.FullRowSelect = true;
            this.listViewSourceTagList.HideSelection = false;
            this.listViewSourceTagList.Location = new System.Drawing.Point(14, 144);
            this.listViewSourceTagList.Name = "listViewSourceTagList";
            this.listViewSourceTagList.Size = new System.Drawing.Size(401, 319);
            this.listViewSourceTagList.TabIndex = 45;
            this.listViewSourceTagList.UseCompatibleStateImageBehavior = false;
            this.listViewSourceTagList.View = System.Windows.Forms.View.Details;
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
            // TagAddress
            // 
            this.TagAddress.Text = "Tag Address";
            this.TagAddress.Width = 100;
            // 
            // TagSize
            // 
            this.TagSize.Text = "Tag Size";
            this.TagSize.Width = 66;
            // 
            // Type
            // 
            this.Type.Text = "Type";
            this.Type.Width = 67;
            // 
            // buttonRefreshTagList
            // 
            this.buttonRefreshTagList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshTagList.BackgroundImage")));
            this.buttonRefreshTagList.Location = new System.Drawing.Point(385, 44);
            this.buttonRefreshTagList.Name = "buttonRefreshTagList";
            this.buttonRefreshTagList.Size = new System.Drawing.Size(30, 30);
            this.buttonRefreshTagList.TabIndex = 49;
            this.buttonRefreshTagList.UseVisualStyleBackColor = true;
            this.buttonRefreshTagList.Click += new System.EventHandler(this.buttonRefreshTagList_Click);
            // 
            // buttonDeleteTag
            // 
            this.buttonDeleteTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDeleteTag.BackgroundImage")));
            this.buttonDeleteTag.Location = new System.Drawing.Point(313, 44);
            this.buttonDeleteTag.Name = "buttonDeleteTag";
            this.buttonDeleteTag.Size = new System.Drawing.Size(30, 30);
            this.buttonDeleteTag.TabIndex = 47;
            this.buttonDeleteTag.UseVisualStyleBackColor = true;
            this.buttonDeleteTag.Click += new System.EventHandler(this.buttonDeleteTag_Click);
            // 
            // buttonEditTag
            // 
            this.buttonEditTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditTag.BackgroundImage")));
            this.buttonEditTag.Location = new System.Drawing.Point(349, 44);
            this.buttonEditTag.Name = "buttonEditTag";
            this.buttonEditTag.Size = new System.Drawing.Size(30, 30);
            this.buttonEditTag.TabIndex = 48;
            this.buttonEditTag.UseVisualStyleBackColor = true;
            this.buttonEditTag.Click += new System.EventHandler(this.buttonEditTag_Click);
            // 
            // buttonCreateMelsecTag
            // 
            this.buttonCreateMelsecTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCreateMelsecTag.BackgroundImage")));
            this.buttonCreateMelsecTag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCreateMelsecTag.Location = new System.Drawing.Point(277, 44);
            this.buttonCreateMelsecTag.Name = "buttonCreateMelsecTag";
            this.buttonCreateMelsecTag.Size = new System.Drawing.Size(30, 30);
            this.buttonCreateMelsecTag.TabIndex = 46;
            this.buttonCreateMelsecTag.UseVisualStyleBackColor = true;
            this.buttonCreateMelsecTag.Click += new System.EventHandler(this.buttonCreateMelsecTag_Click);
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxTimeFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(609, 546);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new System.Drawing.Size(130, 23);
            this.comboBoxTimeFormat.TabIndex = 33;
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxDateFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxDateFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDateFormat.FormattingEnabled = true;
            this.comboBoxDateFormat.Location = new System.Drawing.Point(462, 546);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(130, 23);
            this.comboBoxDateFormat.TabIndex = 31;
            // 
            // labelStepNumber
            // 
            this.labelStepNumber.AutoSize = true;
            this.labelStepNumber.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStepNumber.Location = new System.Drawing.Point(243, 527);
            this.labelStepNumber.Name = "labelStepNumber";
            this.labelStepNumber.Size = new System.Drawing.Size(125, 15);
            this.labelStepNumber.TabIndex = 83;
            this.labelStepNumber.Text = "Step number Selection";
            // 
            // textBoxStepNumber
            // 
            this.textBoxStepNumber.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStepNumber.Location = new System.Drawing.Point(337, 546);
            this.textBoxStepNumber.Name = "textBoxStepNumber";
            this.textBoxStepNumber.Size = new System.Drawing.Size(78, 24);
            this.textBoxStepNumber.TabIndex = 78;
            // 
            // comboBoxStepNumber
            // 
            this.comboBoxStepNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStepNumber.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxStepNumber.FormattingEnabled = true;
            this.comboBoxStepNumber.Location = new System.Drawing.Point(243, 546);
            this.comboBoxStepNumber.Name = "comboBoxStepNumber";
            this.comboBoxStepNumber.Size = new System.Drawing.Size(87, 23);
            this.comboBoxStepNumber.TabIndex = 77;
            // 
            // textBoxSequenceNumber
            // 
            this.textBoxSequenceNumber.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSequenceNumber.Location = new System.Drawing.Point(110, 546);
            this.textBoxSequenceNumber.Name = "textBoxSequenceNumber";
            this.textBoxSequenceNumber.Size = new System.Drawing.Size(127, 24);
            this.textBoxSequenceNumber.TabIndex = 76;
            // 
            // labelSequenceNumber
            // 
            this.labelSequenceNumber.AutoSize = true;
            this.labelSequenceNumber.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSequenceNumber.Location = new System.Drawing.Point(14, 527);
            this.labelSequenceNumber.Name = "labelSequenceNumber";
            this.labelSequenceNumber.Size = new System.Drawing.Size(153, 15);
            this.labelSequenceNumber.TabIndex = 79;
            this.labelSequenceNumber.Text = "Sequence number Selection";
            // 
            // labelFrequnecy
            // 
            this.labelFrequnecy.AutoSize = true;
            this.labelFrequnecy.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFrequnecy.Location = new System.Drawing.Point(14, 476);
            this.labelFrequnecy.Name = "labelFrequnecy";
            this.labelFrequnecy.Size = new System.Drawing.Size(78, 15);
            this.labelFrequnecy.TabIndex = 78;
            this.labelFrequnecy.Text = "Interval (Sec.)";
            // 
            // textBoxClientIP
            // 
            this.textBoxClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClientIP.Location = new System.Drawing.Point(110, 495);
            this.textBoxClientIP.Name = "textBoxClientIP";
            this.textBoxClientIP.Size = new System.Drawing.Size(128, 24);
            this.textBoxClientIP.TabIndex = 73;
            this.textBoxClientIP.Text = "localhost";
            // 
            // comboBoxSequenceumber
            // 
            this.comboBoxSequenceumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSequenceumber.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSequenceumber.FormattingEnabled = true;
            this.comboBoxSequenceumber.Location = new System.Drawing.Point(14, 546);
            this.comboBoxSequenceumber.Name = "comboBoxSequenceumber";
            this.comboBoxSequenceumber.Size = new System.Drawing.Size(87, 23);
            this.comboBoxSequenceumber.TabIndex = 75;
            // 
            // labelClientIP
            // 
            this.labelClientIP.AutoSize = true;
            this.labelClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClientIP.Location = new System.Drawing.Point(107, 476);
            this.labelClientIP.Name = "labelClientIP";
            this.labelClientIP.Size = new System.Drawing.Size(95, 15);
            this.labelClientIP.TabIndex = 75;
            this.labelClientIP.Text = "Client IP Address";
            // 
            // labelTableType
            // 
            this.labelTableType.AutoSize = true;
            this.labelTableType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTableType.Location = new System.Drawing.Point(14, 576);
            this.labelTableType.Name = "labelTableType";
            this.labelTableType.Size = new System.Drawing.Size(63, 15);
            this.labelTableType.TabIndex = 71;
            this.labelTableType.Text = "Table Type";
            // 
            // labelCollectionName
            // 
            this.labelCollectionName.AutoSize = true;
            this.labelCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCollectionName.Location = new System.Drawing.Point(110, 576);
            this.labelCollectionName.Name = "labelCollectionName";
            this.labelCollectionName.Size = new System.Drawing.Size(94, 15);
            this.labelCollectionName.TabIndex = 73;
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
            this.comboBoxMedatataType.Location = new System.Drawing.Point(14, 595);
            this.comboBoxMedatataType.Name = "comboBoxMedatataType";
            this.comboBoxMedatataType.Size = new System.Drawing.Size(87, 23);
            this.comboBoxMedatataType.TabIndex = 79;
            this.comboBoxMedatataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxMedatataType_SelectedIndexChanged);
            // 
            // textBoxCollectionName
            // 
            this.textBoxCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCollectionName.Location = new System.Drawing.Point(110, 594);
            this.textBoxCollectionName.Name = "textBoxCollectionName";
            this.textBoxCollectionName.Size = new System.Drawing.Size(128, 24);
            this.textBoxCollectionName.TabIndex = 80;
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFrequency.Location = new System.Drawing.Point(14, 495);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(87, 24);
            this.textBoxFrequency.TabIndex = 72;
            this.textBoxFrequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFrequency_KeyPress);
            // 
            // Print_Interval
            // 
            this.Print_Interval.AutoSize = true;
            this.Print_Interval.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Print_Interval.Location = new System.Drawing.Point(243, 476);
            this.Print_Interval.Name = "Print_Interval";
            this.Print_Interval.Size = new System.Drawing.Size(74, 15);
            this.Print_Interval.TabIndex = 87;
            this.Print_Interval.Text = "Print Interval";
            // 
            // comboBoxPrintInterval
            // 
            this.comboBoxPrintInterval.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxPrintInterval.FormattingEnabled = true;
            this.comboBoxPrintInterval.ItemHeight = 15;
            this.comboBoxPrintInterval.Location = new System.Drawing.Point(244, 495);
            this.comboBoxPrintInterval.Name = "comboBoxPrintInterval";
            this.comboBoxPrintInterval.Size = new System.Drawing.Size(171, 23);
            this.comboBoxPrintInterval.TabIndex = 74;
            // 
            // checkBoxWriteDiff
            // 
            this.checkBoxWriteDiff.AutoSize = true;
            this.checkBoxWriteDiff.Location = new System.Drawing.Point(246, 596);
            this.checkBoxWriteDiff.Name = "checkBoxWriteDiff";
            this.checkBoxWriteDiff.Size = new System.Drawing.Size(121, 21);
            this.checkBoxWriteDiff.TabIndex = 88;
            this.checkBoxWriteDiff.Text = "Write Difference";
            this.checkBoxWriteDiff.UseVisualStyleBackColor = true;
            // 
            // labelEdit
            // 
            this.labelEdit.AutoSize = true;
            this.labelEdit.Font = new System.Drawing.Font("Ebrima", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEdit.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelEdit.Location = new System.Drawing.Point(368, 598);
            this.labelEdit.Name = "labelEdit";
            this.labelEdit.Size = new System.Drawing.Size(32, 17);
            this.labelEdit.TabIndex = 89;
            this.labelEdit.Text = "Edit";
            this.labelEdit.Click += new System.EventHandler(this.labelEdit_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Ebrima", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label2.Location = new System.Drawing.Point(14, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(278, 17);
            this.label2.TabIndex = 94;
            this.label2.Text = "Click here to download sample tag csv file";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // buttonUploadCSV
            // 
            this.buttonUploadCSV.BackColor = System.Drawing.Color.FromArgb(0, 168, 233);
            this.buttonUploadCSV.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonUploadCSV.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUploadCSV.ForeColor = System.Drawing.Color.White;
            this.buttonUploadCSV.Location = new System.Drawing.Point(163, 44);
            this.buttonUploadCSV.Name = "buttonUploadCSV";
            this.buttonUploadCSV.Size = new System.Drawing.Size(108, 30);
            this.buttonUploadCSV.TabIndex = 93;
            this.buttonUploadCSV.Text = "Upload csv file";
            this.buttonUploadCSV.UseVisualStyleBackColor = false;
            this.buttonUploadCSV.Click += new System.EventHandler(this.buttonUploadCSV_Click);
            // 
            // lblcount
            // 
            this.lblcount.AutoSize = true;
            this.lblcount.Location = new System.Drawing.Point(543, 51);
            this.lblcount.Name = "lblcount";
            this.lblcount.Size = new System.Drawing.Size(15, 17);
            this.lblcount.TabIndex = 96;
            this.lblcount.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(462, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 95;
            this.label1.Text = "Tag Count :";
            // 
            // linkLabelEvacuate
            // 
            this.linkLabelEvacuate.AutoSize = true;
            this.linkLabelEvacuate.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelEvacuate.Location = new System.Drawing.Point(691, 124);
            this.linkLabelEvacuate.Name = "linkLabelEvacuate";
            this.linkLabelEvacuate.Size = new System.Drawing.Size(131, 17);
            this.linkLabelEvacuate.TabIndex = 97;
            this.linkLabelEvacuate.TabStop = true;
            this.linkLabelEvacuate.Text = "Configure Evacuation";
            this.linkLabelEvacuate.Visible = false;
            this.linkLabelEvacuate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEvacuate_LinkClicked);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.FormattingEnabled = true;
            this.textBoxSearch.Location = new System.Drawing.Point(124, 87);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(213, 25);
            this.textBoxSearch.TabIndex = 101;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelSearch.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelSearch.Location = new System.Drawing.Point(13, 91);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(98, 17);
            this.labelSearch.TabIndex = 100;
            this.labelSearch.Text = "Search column";
            // 
            // Modbus_datasource_MF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(834, 633);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.labelSearch);
            this.Controls.Add(this.linkLabelEvacuate);
            this.Controls.Add(this.lblcount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonUploadCSV);
            this.Controls.Add(this.labelEdit);
            this.Controls.Add(this.checkBoxWriteDiff);
            this.Controls.Add(this.Print_Interval);
            this.Controls.Add(this.comboBoxPrintInterval);
            this.Controls.Add(this.labelStepNumber);
            this.Controls.Add(this.textBoxStepNumber);
            this.Controls.Add(this.comboBoxStepNumber);
            this.Controls.Add(this.textBoxSequenceNumber);
            this.Controls.Add(this.labelSequenceNumber);
            this.Controls.Add(this.labelFrequnecy);
            this.Controls.Add(this.textBoxClientIP);
            this.Controls.Add(this.comboBoxSequenceumber);
            this.Controls.Add(this.labelClientIP);
            this.Controls.Add(this.labelTableType);
            this.Controls.Add(this.labelCollectionName);
            this.Controls.Add(this.comboBoxMedatataType);
            this.Controls.Add(this.textBoxCollectionName);
            this.Controls.Add(this.textBoxFrequency);
            this.Controls.Add(this.buttonRefreshTagList);
            this.Controls.Add(this.buttonDeleteTag);
            this.Controls.Add(this.buttonEditTag);
            this.Controls.Add(this.buttonCreateMelsecTag);
            this.Controls.Add(this.listViewSourceTagList);
            this.Controls.Add(this.labelSelectTable);
            this.Controls.Add(this.listViewUpdatedTagList);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonRemoveAll);
            this.Controls.Add(this.labelUpdatedColumnDetails);
            this.Controls.Add(this.labelColumnDetails);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAddAll);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.comboBoxColumnDataType);
            this.Controls.Add(this.comboBoxColumnProperty);
            this.Controls.Add(this.comboBoxTimeFormat);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.labelColumnProperty);
            this.Controls.Add(this.labelTimeFormat);
            this.Controls.Add(this.buttonUpdateColumnDetails);
            this.Controls.Add(this.comboBoxDateFormat);
            this.Controls.Add(this.labelDateTimeFormat);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(850, 700);
            this.MinimumSize = new System.Drawing.Size(850, 630);
            this.Name = "Modbus_datasource_MF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modbus Configuration";
            this.Load += new System.EventHandler(this.Connector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSelectTable;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelColumnDetails;
        private System.Windows.Forms.ComboBox comboBoxColumnDataType;
        private System.Windows.Forms.ComboBox comboBoxColumnProperty;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.Label labelColumnProperty;
        private System.Windows.Forms.Button buttonUpdateColumnDetails;
        private System.Windows.Forms.Label labelDateTimeFormat;
        private System.Windows.Forms.Label labelTimeFormat;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonAddAll;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Label labelUpdatedColumnDetails;
        private System.Windows.Forms.Button buttonRemoveAll;
        private System.Windows.Forms.ListView listViewUpdatedTagList;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chProperty;
        private System.Windows.Forms.ColumnHeader chFormat;
        private System.Windows.Forms.ListView listViewSourceTagList;
        private System.Windows.Forms.Button buttonRefreshTagList;
        private System.Windows.Forms.Button buttonDeleteTag;
        private System.Windows.Forms.Button buttonEditTag;
        private System.Windows.Forms.Button buttonCreateMelsecTag;
        private System.Windows.Forms.ColumnHeader index;
        private System.Windows.Forms.ColumnHeader TagName;
        private System.Windows.Forms.ColumnHeader TagAddress;
        private System.Windows.Forms.ColumnHeader Type;
        private System.Windows.Forms.ComboBox comboBoxTimeFormat;
        private System.Windows.Forms.ComboBox comboBoxDateFormat;
        private System.Windows.Forms.ColumnHeader TagSize;
        private System.Windows.Forms.Label labelStepNumber;
        private System.Windows.Forms.TextBox textBoxStepNumber;
        private System.Windows.Forms.ComboBox comboBoxStepNumber;
        private System.Windows.Forms.TextBox textBoxSequenceNumber;
        private System.Windows.Forms.Label labelSequenceNumber;
        private System.Windows.Forms.Label labelFrequnecy;
        private System.Windows.Forms.TextBox textBoxClientIP;
        private System.Windows.Forms.ComboBox comboBoxSequenceumber;
        private System.Windows.Forms.Label labelClientIP;
        private System.Windows.Forms.Label labelTableType;
        private System.Windows.Forms.Label labelCollectionName;
        private System.Windows.Forms.ComboBox comboBoxMedatataType;
        private System.Windows.Forms.TextBox textBoxCollectionName;
        private System.Windows.Forms.TextBox textBoxFrequency;
        private System.Windows.Forms.Label Print_Interval;
        private System.Windows.Forms.ComboBox comboBoxPrintInterval;
        private System.Windows.Forms.CheckBox checkBoxWriteDiff;
        private System.Windows.Forms.Label labelEdit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonUploadCSV;
        private System.Windows.Forms.Label lblcount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLabelEvacuate;
        private System.Windows.Forms.ComboBox textBoxSearch;
        private System.Windows.Forms.Label labelSearch;
    }
}
