namespace BelmeTor
{
    partial class Modbus_ABB_datasource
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Modbus_ABB_datasource));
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
            this.chregister_address = new System.Windows.Forms.ColumnHeader();
            this.chdatatype = new System.Windows.Forms.ColumnHeader();
            this.chendian = new System.Windows.Forms.ColumnHeader();
            this.chbyteswap = new System.Windows.Forms.ColumnHeader();
            this.chsize = new System.Windows.Forms.ColumnHeader();
            this.chfunction_call = new System.Windows.Forms.ColumnHeader();
            this.chmultiplication_factor = new System.Windows.Forms.ColumnHeader();
            this.chsignal_Min = new System.Windows.Forms.ColumnHeader();
            this.chSignal_Max = new System.Windows.Forms.ColumnHeader();
            this.chMeasuring_Min = new System.Windows.Forms.ColumnHeader();
            this.chMeasuring_Max = new System.Windows.Forms.ColumnHeader();
            this.chm_t1 = new System.Windows.Forms.ColumnHeader();
            this.chm_o = new System.Windows.Forms.ColumnHeader();
            this.chm_t2 = new System.Windows.Forms.ColumnHeader();
            this.chm_o2 = new System.Windows.Forms.ColumnHeader();
            this.listViewSourceTagList = new System.Windows.Forms.ListView();
            this.index = new System.Windows.Forms.ColumnHeader();
            this.tagname = new System.Windows.Forms.ColumnHeader();
            this.register_address = new System.Windows.Forms.ColumnHeader();
            this.datatype = new System.Windows.Forms.ColumnHeader();
            this.endian = new System.Windows.Forms.ColumnHeader();
            this.byteswap = new System.Windows.Forms.ColumnHeader();
            this.size = new System.Windows.Forms.ColumnHeader();
            this.function_call = new System.Windows.Forms.ColumnHeader();
            this.multiplication_factor = new System.Windows.Forms.ColumnHeader();
            this.signal_Min = new System.Windows.Forms.ColumnHeader();
            this.Signal_Max = new System.Windows.Forms.ColumnHeader();
            this.Measuring_Min = new System.Windows.Forms.ColumnHeader();
            this.Measuring_Max = new System.Windows.Forms.ColumnHeader();
            this.m_t1 = new System.Windows.Forms.ColumnHeader();
            this.m_o1 = new System.Windows.Forms.ColumnHeader();
            this.m_t2 = new System.Windows.Forms.ColumnHeader();
            this.m_o2 = new System.Windows.Forms.ColumnHeader();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.comboBoxDateFormat = new System.Windows.Forms.ComboBox();
            this.labelFrequnecy = new System.Windows.Forms.Label();
            this.textBoxClientIP = new System.Windows.Forms.TextBox();
            this.labelClientIP = new System.Windows.Forms.Label();
            this.labelTableType = new System.Windows.Forms.Label();
            this.labelCollectionName = new System.Windows.Forms.Label();
            this.comboBoxMedatataType = new System.Windows.Forms.ComboBox();
            this.textBoxCollectionName = new System.Windows.Forms.TextBox();
            this.textBoxFrequency = new System.Windows.Forms.TextBox();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.lblcount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabelEvacuate = new System.Windows.Forms.LinkLabel();
            this.textBoxSearch = new System.Windows.Forms.ComboBox();
            this.labelSearch = new System.Windows.Forms.Label();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.labelSlaveID = new System.Windows.Forms.Label();
            this.comboBoxDeviceName = new System.Windows.Forms.ComboBox();
            this.labelDeciveName = new System.Windows.Forms.Label();
            this.labelAddDevice = new System.Windows.Forms.Label();
            this.labelEditDevice = new System.Windows.Forms.Label();
            this.numericUpDownSlaveID = new System.Windows.Forms.NumericUpDown();
            this.labelTrigger2 = new System.Windows.Forms.Label();
            this.labelTrigger1 = new System.Windows.Forms.Label();
            this.labelCondition = new System.Windows.Forms.Label();
            this.comboBoxCondition = new System.Windows.Forms.ComboBox();
            this.comboBoxTrigger2 = new System.Windows.Forms.ComboBox();
            this.comboBoxTrigger1 = new System.Windows.Forms.ComboBox();
            this.radioButtonRefreshRate = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggers = new System.Windows.Forms.RadioButton();
            this.labelMode = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.labelStart_address = new System.Windows.Forms.Label();
            this.textBoxStart_address = new System.Windows.Forms.TextBox();
            this.chmode = new System.Windows.Forms.ColumnHeader();
            this.mode = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlaveID)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(360, 649);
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
            this.labelColumnDetails.Location = new System.Drawing.Point(13, 99);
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
            this.comboBoxColumnDataType.Location = new System.Drawing.Point(462, 471);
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
            this.comboBoxColumnProperty.Location = new System.Drawing.Point(609, 471);
            this.comboBoxColumnProperty.MaxDropDownItems = 5;
            this.comboBoxColumnProperty.Name = "comboBoxColumnProperty";
            this.comboBoxColumnProperty.Size = new System.Drawing.Size(130, 23);
            this.comboBoxColumnProperty.TabIndex = 21;
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataType.Location = new System.Drawing.Point(462, 449);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(103, 15);
            this.labelDataType.TabIndex = 4;
            this.labelDataType.Text = "Column Data Type";
            // 
            // labelColumnProperty
            // 
            this.labelColumnProperty.AutoSize = true;
            this.labelColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnProperty.Location = new System.Drawing.Point(609, 449);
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
            this.buttonUpdateColumnDetails.Location = new System.Drawing.Point(758, 491);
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
            this.labelDateTimeFormat.Location = new System.Drawing.Point(462, 500);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new System.Drawing.Size(71, 15);
            this.labelDateTimeFormat.TabIndex = 30;
            this.labelDateTimeFormat.Text = "Date Format";
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.AutoSize = true;
            this.labelTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeFormat.Location = new System.Drawing.Point(609, 500);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(72, 15);
            this.labelTimeFormat.TabIndex = 32;
            this.labelTimeFormat.Text = "Time Format";
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAdd.BackgroundImage")));
            this.buttonAdd.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new System.Drawing.Point(421, 208);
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
            this.buttonAddAll.Location = new System.Drawing.Point(421, 285);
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
            this.buttonRemove.Location = new System.Drawing.Point(421, 246);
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
            this.labelUpdatedColumnDetails.Location = new System.Drawing.Point(459, 99);
            this.labelUpdatedColumnDetails.Name = "labelUpdatedColumnDetails";
            this.labelUpdatedColumnDetails.Size = new System.Drawing.Size(139, 15);
            this.labelUpdatedColumnDetails.TabIndex = 40;
            this.labelUpdatedColumnDetails.Text = "Updated Columns Details";
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveAll.BackgroundImage")));
            this.buttonRemoveAll.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveAll.Location = new System.Drawing.Point(421, 324);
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
            this.chFormat,
            this.chregister_address,
            this.chdatatype,
            this.chendian,
            this.chbyteswap,
            this.chsize,
            this.chfunction_call,
            this.chmultiplication_factor,
            this.chsignal_Min,
            this.chSignal_Max,
            this.chMeasuring_Min,
            this.chMeasuring_Max,
            this.chm_t1,
            this.chm_o,
            this.chm_t2,
            this.chm_o2,
            this.chmode});
            this.listViewUpdatedTagList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUpdatedTagList.FullRowSelect = true;
            this.listViewUpdatedTagList.HideSelection = false;
            this.listViewUpdatedTagList.Location = new System.Drawing.Point(462, 117);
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
            // chregister_address
            // 
            this.chregister_address.Text = "Register Address";
            this.chregister_address.Width = 100;
            // 
            // chdatatype
            // 
            this.chdatatype.Text = "Data Type";
            this.chdatatype.Width = 77;
            // 
            // chendian
            // 
            this.chendian.Text = "Endian";
            // 
            // chbyteswap
            // 
            this.chbyteswap.Text = "ByteSwap";
            this.chbyteswap.Width = 62;
            // 
            // chsize
            // 
            this.chsize.Text = "Size";
            // 
            // chfunction_call
            // 
            this.chfunction_call.Text = "Function Call";
            // 
            // chmultiplication_factor
            // 
            this.chmultiplication_factor.Text = "Multiplication Factor";
            // 
            // chsignal_Min
            // 
            this.chsignal_Min.DisplayIndex = 15;
            this.chsignal_Min.Text = "Signal Range Min";
            // 
            // chSignal_Max
            // 
            this.chSignal_Max.DisplayIndex = 16;
            this.chSignal_Max.Text = "Signal Range Max";
            // 
            // chMeasuring_Min
            // 
            this.chMeasuring_Min.DisplayIndex = 17;
            this.chMeasuring_Min.Text = "Measuring Range Max";
            // 
            // chMeasuring_Max
            // 
            this.chMeasuring_Max.DisplayIndex = 18;
            this.chMeasuring_Max.Text = "Measuring Range Max";
            // 
            // chm_t1
            // 
            this.chm_t1.DisplayIndex = 11;
            this.chm_t1.Text = "m_t1";
            // 
            // chm_o
            // 
            this.chm_o.DisplayIndex = 12;
            this.chm_o.Text = "m_o";
            // 
            // chm_t2
            // 
            this.chm_t2.DisplayIndex = 13;
            this.chm_t2.Text = "m_t2";
            // 
            // chm_o2
            // 
            this.chm_o2.DisplayIndex = 14;
            this.chm_o2.Text = "m_o2";
            // 
            // listViewSourceTagList
            // 
            this.listViewSourceTagList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.index,
            this.tagname,
            this.register_address,
            this.datatype,
            this.endian,
            this.byteswap,
            this.size,
            this.function_call,
            this.multiplication_factor,
            this.signal_Min,
            this.Signal_Max,
            this.Measuring_Min,
            this.Measuring_Max,
            this.m_t1,
            this.m_o1,
            this.m_t2,
            this.m_o2,
            this.mode});
            this.listViewSourceTagList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSourceTagList.FullRowSelect = true;
            this.listViewSourceTagList.HideSelection = false;
            this.listViewSourceTagList.Location = new System.Drawing.Point(14, 117);
            this.listViewSourceTagList.Name = "listViewSourceTagList";
            this.listViewSourceTagList.Size = new System.Drawing.Size(401, 319);
            this.listViewSourceTagList.TabIndex = 45;
            this.listViewSourceTagList.UseCompatibleStateImageBehavior = false;
            this.listViewSourceTagList.View = System.Windows.Forms.View.Details;
            // 
            // index
            // 
            this.index.Text = "Index";
            // 
            // tagname
            // 
            this.tagname.Text = "Tag Name";
            this.tagname.Width = 100;
            // 
            // register_address
            // 
            this.register_address.Text = "Register Address";
            this.register_address.Width = 100;
            // 
            // datatype
            // 
            this.datatype.Text = "Data Type";
            this.datatype.Width = 77;
            // 
            // endian
            // 
            this.endian.Text = "Endian";
            // 
            // byteswap
            // 
            this.byteswap.Text = "ByteSwap";
            this.byteswap.Width = 62;
            // 
            // size
            // 
            this.size.Text = "Size";
            // 
            // function_call
            // 
            this.function_call.Text = "Function Call";
            // 
            // multiplication_factor
            // 
            this.multiplication_factor.Text = "Multiplication Factor";
            // 
            // signal_Min
            // 
            this.signal_Min.DisplayIndex = 13;
            this.signal_Min.Text = "Signal Range Min";
            // 
            // Signal_Max
            // 
            this.Signal_Max.DisplayIndex = 14;
            this.Signal_Max.Text = "Signal Range Max";
            // 
            // Measuring_Min
            // 
            this.Measuring_Min.DisplayIndex = 15;
            this.Measuring_Min.Text = "Measuring Range Max";
            // 
            // Measuring_Max
            // 
            this.Measuring_Max.DisplayIndex = 16;
            this.Measuring_Max.Text = "Measuring Range Max";
            // 
            // m_t1
            // 
            this.m_t1.DisplayIndex = 9;
            this.m_t1.Text = "m_t1";
            // 
            // m_o1
            // 
            this.m_o1.DisplayIndex = 10;
            this.m_o1.Text = "m_o1";
            // 
            // m_t2
            // 
            this.m_t2.DisplayIndex = 11;
            this.m_t2.Text = "m_t2";
            // 
            // m_o2
            // 
            this.m_o2.DisplayIndex = 12;
            this.m_o2.Text = "m_o2";
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxTimeFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(609, 522);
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
            this.comboBoxDateFormat.Location = new System.Drawing.Point(462, 522);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(130, 23);
            this.comboBoxDateFormat.TabIndex = 31;
            // 
            // labelFrequnecy
            // 
            this.labelFrequnecy.AutoSize = true;
            this.labelFrequnecy.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFrequnecy.Location = new System.Drawing.Point(34, 452);
            this.labelFrequnecy.Name = "labelFrequnecy";
            this.labelFrequnecy.Size = new System.Drawing.Size(78, 15);
            this.labelFrequnecy.TabIndex = 78;
            this.labelFrequnecy.Text = "Interval (Sec.)";
            // 
            // textBoxClientIP
            // 
            this.textBoxClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClientIP.Location = new System.Drawing.Point(149, 470);
            this.textBoxClientIP.Name = "textBoxClientIP";
            this.textBoxClientIP.Size = new System.Drawing.Size(128, 24);
            this.textBoxClientIP.TabIndex = 73;
            this.textBoxClientIP.Text = "localhost";
            // 
            // labelClientIP
            // 
            this.labelClientIP.AutoSize = true;
            this.labelClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClientIP.Location = new System.Drawing.Point(146, 449);
            this.labelClientIP.Name = "labelClientIP";
            this.labelClientIP.Size = new System.Drawing.Size(95, 15);
            this.labelClientIP.TabIndex = 75;
            this.labelClientIP.Text = "Client IP Address";
            // 
            // labelTableType
            // 
            this.labelTableType.AutoSize = true;
            this.labelTableType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTableType.Location = new System.Drawing.Point(13, 552);
            this.labelTableType.Name = "labelTableType";
            this.labelTableType.Size = new System.Drawing.Size(63, 15);
            this.labelTableType.TabIndex = 71;
            this.labelTableType.Text = "Table Type";
            // 
            // labelCollectionName
            // 
            this.labelCollectionName.AutoSize = true;
            this.labelCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCollectionName.Location = new System.Drawing.Point(146, 552);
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
            this.comboBoxMedatataType.Location = new System.Drawing.Point(14, 573);
            this.comboBoxMedatataType.Name = "comboBoxMedatataType";
            this.comboBoxMedatataType.Size = new System.Drawing.Size(128, 23);
            this.comboBoxMedatataType.TabIndex = 79;
            this.comboBoxMedatataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxMedatataType_SelectedIndexChanged);
            // 
            // textBoxCollectionName
            // 
            this.textBoxCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCollectionName.Location = new System.Drawing.Point(149, 573);
            this.textBoxCollectionName.Name = "textBoxCollectionName";
            this.textBoxCollectionName.Size = new System.Drawing.Size(128, 24);
            this.textBoxCollectionName.TabIndex = 80;
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFrequency.Location = new System.Drawing.Point(14, 470);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(128, 24);
            this.textBoxFrequency.TabIndex = 72;
            this.textBoxFrequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFrequency_KeyPress);
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoSize = true;
            this.labelDeviceName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceName.Location = new System.Drawing.Point(281, 449);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(76, 15);
            this.labelDeviceName.TabIndex = 87;
            this.labelDeviceName.Text = "Device Name";
            // 
            // lblcount
            // 
            this.lblcount.AutoSize = true;
            this.lblcount.Location = new System.Drawing.Point(772, 63);
            this.lblcount.Name = "lblcount";
            this.lblcount.Size = new System.Drawing.Size(15, 17);
            this.lblcount.TabIndex = 96;
            this.lblcount.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(691, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 95;
            this.label1.Text = "Tag Count :";
            // 
            // linkLabelEvacuate
            // 
            this.linkLabelEvacuate.AutoSize = true;
            this.linkLabelEvacuate.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelEvacuate.Location = new System.Drawing.Point(691, 97);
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
            this.textBoxSearch.Location = new System.Drawing.Point(120, 60);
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
            this.labelSearch.Location = new System.Drawing.Point(13, 64);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(98, 17);
            this.labelSearch.TabIndex = 100;
            this.labelSearch.Text = "Search column";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Location = new System.Drawing.Point(284, 470);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.Size = new System.Drawing.Size(128, 25);
            this.textBoxDeviceName.TabIndex = 102;
            // 
            // labelSlaveID
            // 
            this.labelSlaveID.AutoSize = true;
            this.labelSlaveID.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSlaveID.Location = new System.Drawing.Point(281, 551);
            this.labelSlaveID.Name = "labelSlaveID";
            this.labelSlaveID.Size = new System.Drawing.Size(48, 15);
            this.labelSlaveID.TabIndex = 103;
            this.labelSlaveID.Text = "Slave ID";
            // 
            // comboBoxDeviceName
            // 
            this.comboBoxDeviceName.FormattingEnabled = true;
            this.comboBoxDeviceName.Location = new System.Drawing.Point(121, 17);
            this.comboBoxDeviceName.Name = "comboBoxDeviceName";
            this.comboBoxDeviceName.Size = new System.Drawing.Size(213, 25);
            this.comboBoxDeviceName.TabIndex = 106;
            this.comboBoxDeviceName.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceName_SelectedIndexChanged);
            // 
            // labelDeciveName
            // 
            this.labelDeciveName.AutoSize = true;
            this.labelDeciveName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelDeciveName.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDeciveName.Location = new System.Drawing.Point(13, 21);
            this.labelDeciveName.Name = "labelDeciveName";
            this.labelDeciveName.Size = new System.Drawing.Size(83, 17);
            this.labelDeciveName.TabIndex = 105;
            this.labelDeciveName.Text = "Device Type";
            // 
            // labelAddDevice
            // 
            this.labelAddDevice.Font = new System.Drawing.Font("Ebrima", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAddDevice.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelAddDevice.Location = new System.Drawing.Point(348, 12);
            this.labelAddDevice.Name = "labelAddDevice";
            this.labelAddDevice.Size = new System.Drawing.Size(82, 17);
            this.labelAddDevice.TabIndex = 107;
            this.labelAddDevice.Text = "Add Device";
            this.labelAddDevice.Click += new System.EventHandler(this.labelAddDevice_Click);
            // 
            // labelEditDevice
            // 
            this.labelEditDevice.Font = new System.Drawing.Font("Ebrima", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEditDevice.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelEditDevice.Location = new System.Drawing.Point(348, 39);
            this.labelEditDevice.Name = "labelEditDevice";
            this.labelEditDevice.Size = new System.Drawing.Size(82, 17);
            this.labelEditDevice.TabIndex = 108;
            this.labelEditDevice.Text = "Edit Device";
            this.labelEditDevice.Click += new System.EventHandler(this.labelEditDevice_Click);
            // 
            // numericUpDownSlaveID
            // 
            this.numericUpDownSlaveID.Location = new System.Drawing.Point(284, 572);
            this.numericUpDownSlaveID.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownSlaveID.Name = "numericUpDownSlaveID";
            this.numericUpDownSlaveID.Size = new System.Drawing.Size(128, 25);
            this.numericUpDownSlaveID.TabIndex = 109;
            this.numericUpDownSlaveID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTrigger2
            // 
            this.labelTrigger2.AutoSize = true;
            this.labelTrigger2.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrigger2.Location = new System.Drawing.Point(146, 500);
            this.labelTrigger2.Name = "labelTrigger2";
            this.labelTrigger2.Size = new System.Drawing.Size(50, 15);
            this.labelTrigger2.TabIndex = 115;
            this.labelTrigger2.Text = "Trigger2";
            // 
            // labelTrigger1
            // 
            this.labelTrigger1.AutoSize = true;
            this.labelTrigger1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrigger1.Location = new System.Drawing.Point(34, 500);
            this.labelTrigger1.Name = "labelTrigger1";
            this.labelTrigger1.Size = new System.Drawing.Size(50, 15);
            this.labelTrigger1.TabIndex = 114;
            this.labelTrigger1.Text = "Trigger1";
            // 
            // labelCondition
            // 
            this.labelCondition.AutoSize = true;
            this.labelCondition.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCondition.Location = new System.Drawing.Point(281, 501);
            this.labelCondition.Name = "labelCondition";
            this.labelCondition.Size = new System.Drawing.Size(59, 15);
            this.labelCondition.TabIndex = 113;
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
            this.comboBoxCondition.Location = new System.Drawing.Point(284, 522);
            this.comboBoxCondition.Name = "comboBoxCondition";
            this.comboBoxCondition.Size = new System.Drawing.Size(128, 23);
            this.comboBoxCondition.TabIndex = 112;
            // 
            // comboBoxTrigger2
            // 
            this.comboBoxTrigger2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxTrigger2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigger2.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTrigger2.FormattingEnabled = true;
            this.comboBoxTrigger2.Items.AddRange(new object[] {
            "None"});
            this.comboBoxTrigger2.Location = new System.Drawing.Point(149, 521);
            this.comboBoxTrigger2.Name = "comboBoxTrigger2";
            this.comboBoxTrigger2.Size = new System.Drawing.Size(128, 25);
            this.comboBoxTrigger2.TabIndex = 111;
            this.comboBoxTrigger2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxTrigger2_DrawItem);
            this.comboBoxTrigger2.DropDownClosed += new System.EventHandler(this.comboBoxTrigger2_DropDownClosed);
            this.comboBoxTrigger2.Click += new System.EventHandler(this.comboBoxTrigger2_Click);
            // 
            // comboBoxTrigger1
            // 
            this.comboBoxTrigger1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxTrigger1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigger1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTrigger1.FormattingEnabled = true;
            this.comboBoxTrigger1.Items.AddRange(new object[] {
            "None"});
            this.comboBoxTrigger1.Location = new System.Drawing.Point(14, 521);
            this.comboBoxTrigger1.Name = "comboBoxTrigger1";
            this.comboBoxTrigger1.Size = new System.Drawing.Size(128, 25);
            this.comboBoxTrigger1.TabIndex = 110;
            this.comboBoxTrigger1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxTrigger1_DrawItem);
            this.comboBoxTrigger1.DropDownClosed += new System.EventHandler(this.comboBoxTrigger1_DropDownClosed);
            this.comboBoxTrigger1.Click += new System.EventHandler(this.comboBoxTrigger1_Click);
            // 
            // radioButtonRefreshRate
            // 
            this.radioButtonRefreshRate.AutoSize = true;
            this.radioButtonRefreshRate.Location = new System.Drawing.Point(16, 452);
            this.radioButtonRefreshRate.Name = "radioButtonRefreshRate";
            this.radioButtonRefreshRate.Size = new System.Drawing.Size(14, 13);
            this.radioButtonRefreshRate.TabIndex = 116;
            this.radioButtonRefreshRate.UseVisualStyleBackColor = true;
            this.radioButtonRefreshRate.CheckedChanged += new System.EventHandler(this.radioButtonRefreshRate_CheckedChanged);
            // 
            // radioButtonTriggers
            // 
            this.radioButtonTriggers.AutoSize = true;
            this.radioButtonTriggers.Location = new System.Drawing.Point(16, 501);
            this.radioButtonTriggers.Name = "radioButtonTriggers";
            this.radioButtonTriggers.Size = new System.Drawing.Size(14, 13);
            this.radioButtonTriggers.TabIndex = 117;
            this.radioButtonTriggers.UseVisualStyleBackColor = true;
            this.radioButtonTriggers.CheckedChanged += new System.EventHandler(this.radioButtonTriggers_CheckedChanged);
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMode.Location = new System.Drawing.Point(459, 551);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(38, 15);
            this.labelMode.TabIndex = 121;
            this.labelMode.Text = "Mode";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Items.AddRange(new object[] {
            "read",
            "write",
            "read+write"});
            this.comboBoxMode.Location = new System.Drawing.Point(459, 573);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(123, 23);
            this.comboBoxMode.TabIndex = 120;
            // 
            // labelStart_address
            // 
            this.labelStart_address.AutoSize = true;
            this.labelStart_address.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStart_address.Location = new System.Drawing.Point(11, 608);
            this.labelStart_address.Name = "labelStart_address";
            this.labelStart_address.Size = new System.Drawing.Size(76, 15);
            this.labelStart_address.TabIndex = 122;
            this.labelStart_address.Text = "Start Address";
            // 
            // textBoxStart_address
            // 
            this.textBoxStart_address.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStart_address.Location = new System.Drawing.Point(12, 629);
            this.textBoxStart_address.Name = "textBoxStart_address";
            this.textBoxStart_address.Size = new System.Drawing.Size(128, 24);
            this.textBoxStart_address.TabIndex = 123;
            // 
            // chmode
            // 
            this.chmode.Text = "Mode";
            // 
            // mode
            // 
            this.mode.Text = "mode";
            // 
            // Modbus_ABB_datasource
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(834, 691);
            this.Controls.Add(this.labelStart_address);
            this.Controls.Add(this.textBoxStart_address);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.comboBoxMode);
            this.Controls.Add(this.radioButtonTriggers);
            this.Controls.Add(this.radioButtonRefreshRate);
            this.Controls.Add(this.labelTrigger2);
            this.Controls.Add(this.labelTrigger1);
            this.Controls.Add(this.labelCondition);
            this.Controls.Add(this.comboBoxCondition);
            this.Controls.Add(this.comboBoxTrigger2);
            this.Controls.Add(this.comboBoxTrigger1);
            this.Controls.Add(this.numericUpDownSlaveID);
            this.Controls.Add(this.labelEditDevice);
            this.Controls.Add(this.labelAddDevice);
            this.Controls.Add(this.comboBoxDeviceName);
            this.Controls.Add(this.labelDeciveName);
            this.Controls.Add(this.labelSlaveID);
            this.Controls.Add(this.textBoxDeviceName);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.labelSearch);
            this.Controls.Add(this.linkLabelEvacuate);
            this.Controls.Add(this.lblcount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelDeviceName);
            this.Controls.Add(this.labelFrequnecy);
            this.Controls.Add(this.textBoxClientIP);
            this.Controls.Add(this.labelClientIP);
            this.Controls.Add(this.labelTableType);
            this.Controls.Add(this.labelCollectionName);
            this.Controls.Add(this.comboBoxMedatataType);
            this.Controls.Add(this.textBoxCollectionName);
            this.Controls.Add(this.textBoxFrequency);
            this.Controls.Add(this.listViewSourceTagList);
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
            this.MaximumSize = new System.Drawing.Size(850, 730);
            this.MinimumSize = new System.Drawing.Size(850, 730);
            this.Name = "Modbus_ABB_datasource";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modbus Configuration";
            this.Load += new System.EventHandler(this.Connector_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlaveID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private System.Windows.Forms.ColumnHeader chregister_address;
        private System.Windows.Forms.ColumnHeader chdatatype;
        private System.Windows.Forms.ColumnHeader chsize;
        private System.Windows.Forms.ColumnHeader chendian;
        private System.Windows.Forms.ColumnHeader chbyteswap;
        private System.Windows.Forms.ColumnHeader chfunction_call;
        private System.Windows.Forms.ColumnHeader chmultiplication_factor;
        private System.Windows.Forms.ColumnHeader chsignal_Min;
        private System.Windows.Forms.ColumnHeader chSignal_Max;
        private System.Windows.Forms.ColumnHeader chMeasuring_Min;
        private System.Windows.Forms.ColumnHeader chMeasuring_Max;
        private System.Windows.Forms.ListView listViewSourceTagList;
        private System.Windows.Forms.ColumnHeader tagname;
        private System.Windows.Forms.ColumnHeader register_address;
        private System.Windows.Forms.ColumnHeader datatype;
        private System.Windows.Forms.ColumnHeader size;
        private System.Windows.Forms.ColumnHeader endian;
        private System.Windows.Forms.ColumnHeader byteswap;
        private System.Windows.Forms.ColumnHeader function_call;
        private System.Windows.Forms.ColumnHeader multiplication_factor;
        private System.Windows.Forms.ColumnHeader signal_Min;
        private System.Windows.Forms.ColumnHeader Signal_Max;
        private System.Windows.Forms.ColumnHeader Measuring_Min;
        private System.Windows.Forms.ColumnHeader Measuring_Max;
        private System.Windows.Forms.ComboBox comboBoxTimeFormat;
        private System.Windows.Forms.ComboBox comboBoxDateFormat;
        private System.Windows.Forms.ColumnHeader TagSize;
        private System.Windows.Forms.Label labelFrequnecy;
        private System.Windows.Forms.TextBox textBoxClientIP;
        private System.Windows.Forms.Label labelClientIP;
        private System.Windows.Forms.Label labelTableType;
        private System.Windows.Forms.Label labelCollectionName;
        private System.Windows.Forms.ComboBox comboBoxMedatataType;
        private System.Windows.Forms.TextBox textBoxCollectionName;
        private System.Windows.Forms.TextBox textBoxFrequency;
        private System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.Label lblcount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLabelEvacuate;
        private System.Windows.Forms.ComboBox textBoxSearch;
        private System.Windows.Forms.Label labelSearch;
        private System.Windows.Forms.TextBox textBoxDeviceName;
        private System.Windows.Forms.Label labelSlaveID;
        private System.Windows.Forms.ComboBox comboBoxDeviceName;
        private System.Windows.Forms.Label labelDeciveName;
        private System.Windows.Forms.Label labelAddDevice;
        private System.Windows.Forms.Label labelEditDevice;
        private System.Windows.Forms.ColumnHeader index;
        private System.Windows.Forms.NumericUpDown numericUpDownSlaveID;
        private System.Windows.Forms.Label labelTrigger2;
        private System.Windows.Forms.Label labelTrigger1;
        private System.Windows.Forms.Label labelCondition;
        private System.Windows.Forms.ComboBox comboBoxCondition;
        private System.Windows.Forms.ComboBox comboBoxTrigger2;
        private System.Windows.Forms.ComboBox comboBoxTrigger1;
        private System.Windows.Forms.RadioButton radioButtonRefreshRate;
        private System.Windows.Forms.RadioButton radioButtonTriggers;
        private System.Windows.Forms.ColumnHeader chm_t1;
        private System.Windows.Forms.ColumnHeader chm_o;
        private System.Windows.Forms.ColumnHeader chm_t2;
        private System.Windows.Forms.ColumnHeader chm_o2;
        private System.Windows.Forms.ColumnHeader m_t1;
        private System.Windows.Forms.ColumnHeader m_o1;
        private System.Windows.Forms.ColumnHeader m_t2;
        private System.Windows.Forms.ColumnHeader m_o2;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.Label labelStart_address;
        private System.Windows.Forms.TextBox textBoxStart_address;
        private System.Windows.Forms.ColumnHeader chmode;
        private System.Windows.Forms.ColumnHeader mode;
    }
}
