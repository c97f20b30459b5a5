namespace BelmeTor
{
    partial class BelmeTor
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelmeTor));
            this.listViewSavedConnectors = new System.Windows.Forms.ListView();
            this.columnHeaderIndex = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.ConnectorName = new System.Windows.Forms.ColumnHeader();
            this.Label5 = new System.Windows.Forms.Label();
            this.textBoxConnectorDetails = new System.Windows.Forms.TextBox();
            this.groupBoxConnectorDetails = new System.Windows.Forms.GroupBox();
            this.groupBoxConnectors = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonRefreshConnectors = new System.Windows.Forms.Button();
            this.buttonRemoveConnector = new System.Windows.Forms.Button();
            this.buttonEditConnector = new System.Windows.Forms.Button();
            this.buttonAddConnector = new System.Windows.Forms.Button();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxDataSource = new System.Windows.Forms.TextBox();
            this.listViewSavedDataSources = new System.Windows.Forms.ListView();
            this.id = new System.Windows.Forms.ColumnHeader();
            this.name = new System.Windows.Forms.ColumnHeader();
            this.nature = new System.Windows.Forms.ColumnHeader();
            this.dbname = new System.Windows.Forms.ColumnHeader();
            this.path = new System.Windows.Forms.ColumnHeader();
            this.table = new System.Windows.Forms.ColumnHeader();
            this.type = new System.Windows.Forms.ColumnHeader();
            this.collection = new System.Windows.Forms.ColumnHeader();
            this.ds_id = new System.Windows.Forms.ColumnHeader();
            this.buttonRefreshDataSource = new System.Windows.Forms.Button();
            this.buttonDeleteDataSource = new System.Windows.Forms.Button();
            this.buttonEditDataSource = new System.Windows.Forms.Button();
            this.buttonCreateDataSource = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.Label_license = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxShowPassword = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.panelLoader = new System.Windows.Forms.Panel();
            this.labelLoader = new System.Windows.Forms.Label();
            this.pictureBoxLoader = new System.Windows.Forms.PictureBox();
            this.panelLogin = new System.Windows.Forms.Panel();
            this.buttonLaunchKeyBoard = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnPurgeDatabase = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.buttonRestore = new System.Windows.Forms.Button();
            this.groupBoxConnectorDetails.SuspendLayout();
            this.groupBoxConnectors.SuspendLayout();
            this.groupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelLoader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoader)).BeginInit();
            this.panelLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewSavedConnectors
            // 
            this.listViewSavedConnectors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIndex,
            this.columnHeaderName,
            this.columnHeaderType,
            this.ConnectorName});
            this.listViewSavedConnectors.FullRowSelect = true;
            this.listViewSavedConnectors.HideSelection = false;
            this.listViewSavedConnectors.Location = new System.Drawing.Point(8, 60);
            this.listViewSavedConnectors.MultiSelect = false;
            this.listViewSavedConnectors.Name = "listViewSavedConnectors";
            this.listViewSavedConnectors.Size = new System.Drawing.Size(335, 241);
            this.listViewSavedConnectors.TabIndex = 0;
            this.listViewSavedConnectors.UseCompatibleStateImageBehavior = false;
            this.listViewSavedConnectors.View = System.Windows.Forms.View.Details;
            this.listViewSavedConnectors.SelectedIndexChanged += new System.EventHandler(this.listViewConnectorCredentials_SelectedIndexChanged);
            // 
            // columnHeaderIndex
            // 
            this.columnHeaderIndex.Text = "Id";
            this.columnHeaderIndex.Width = 30;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 100;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "Type";
            this.columnHeaderType.Width = 75;
            // 
            // ConnectorName
            // 
            this.ConnectorName.Tag = "ConnectorName";
            this.ConnectorName.Text = "ConnectorName";
            this.ConnectorName.Width = 115;
            // 
            // Label5
            // 
            this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label5.Location = new System.Drawing.Point(310, 65);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(57, 13);
            this.Label5.TabIndex = 95;
            this.Label5.Text = "Loading ...";
            // 
            // textBoxConnectorDetails
            // 
            this.textBoxConnectorDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxConnectorDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxConnectorDetails.Enabled = false;
            this.textBoxConnectorDetails.Location = new System.Drawing.Point(3, 21);
            this.textBoxConnectorDetails.Multiline = true;
            this.textBoxConnectorDetails.Name = "textBoxConnectorDetails";
            this.textBoxConnectorDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxConnectorDetails.Size = new System.Drawing.Size(331, 193);
            this.textBoxConnectorDetails.TabIndex = 5;
            // 
            // groupBoxConnectorDetails
            // 
            this.groupBoxConnectorDetails.Controls.Add(this.textBoxConnectorDetails);
            this.groupBoxConnectorDetails.Location = new System.Drawing.Point(6, 307);
            this.groupBoxConnectorDetails.Name = "groupBoxConnectorDetails";
            this.groupBoxConnectorDetails.Size = new System.Drawing.Size(337, 217);
            this.groupBoxConnectorDetails.TabIndex = 7;
            this.groupBoxConnectorDetails.TabStop = false;
            this.groupBoxConnectorDetails.Text = "Connector Details";
            // 
            // groupBoxConnectors
            // 
            this.groupBoxConnectors.Controls.Add(this.button2);
            this.groupBoxConnectors.Controls.Add(this.listViewSavedConnectors);
            this.groupBoxConnectors.Controls.Add(this.groupBoxConnectorDetails);
            this.groupBoxConnectors.Controls.Add(this.buttonRefreshConnectors);
            this.groupBoxConnectors.Controls.Add(this.buttonRemoveConnector);
            this.groupBoxConnectors.Controls.Add(this.buttonEditConnector);
            this.groupBoxConnectors.Controls.Add(this.buttonAddConnector);
            this.groupBoxConnectors.Location = new System.Drawing.Point(12, 56);
            this.groupBoxConnectors.Name = "groupBoxConnectors";
            this.groupBoxConnectors.Size = new System.Drawing.Size(350, 540);
            this.groupBoxConnectors.TabIndex = 12;
            this.groupBoxConnectors.TabStop = false;
            this.groupBoxConnectors.Text = "Connection Details";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button2.BackgroundImage = global::BelmeTor.Properties.Resources.keyboard;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(9, 22);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(47, 32);
            this.button2.TabIndex = 18;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // buttonRefreshConnectors
            // 
            this.buttonRefreshConnectors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshConnectors.BackgroundImage")));
            this.buttonRefreshConnectors.Location = new System.Drawing.Point(313, 24);
            this.buttonRefreshConnectors.Name = "buttonRefreshConnectors";
            this.buttonRefreshConnectors.Size = new System.Drawing.Size(30, 30);
            this.buttonRefreshConnectors.TabIndex = 4;
            this.buttonRefreshConnectors.UseVisualStyleBackColor = true;
            this.buttonRefreshConnectors.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonRemoveConnector
            // 
            this.buttonRemoveConnector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveConnector.BackgroundImage")));
            this.buttonRemoveConnector.Location = new System.Drawing.Point(241, 24);
            this.buttonRemoveConnector.Name = "buttonRemoveConnector";
            this.buttonRemoveConnector.Size = new System.Drawing.Size(30, 30);
            this.buttonRemoveConnector.TabIndex = 2;
            this.buttonRemoveConnector.UseVisualStyleBackColor = true;
            this.buttonRemoveConnector.Click += new System.EventHandler(this.buttonRemoveConnector_Click);
            // 
            // buttonEditConnector
            // 
            this.buttonEditConnector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditConnector.BackgroundImage")));
            this.buttonEditConnector.Location = new System.Drawing.Point(277, 24);
            this.buttonEditConnector.Name = "buttonEditConnector";
            this.buttonEditConnector.Size = new System.Drawing.Size(30, 30);
            this.buttonEditConnector.TabIndex = 3;
            this.buttonEditConnector.UseVisualStyleBackColor = true;
            this.buttonEditConnector.Click += new System.EventHandler(this.buttonEditConnector_Click);
            // 
            // buttonAddConnector
            // 
            this.buttonAddConnector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddConnector.BackgroundImage")));
            this.buttonAddConnector.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAddConnector.Location = new System.Drawing.Point(205, 24);
            this.buttonAddConnector.Name = "buttonAddConnector";
            this.buttonAddConnector.Size = new System.Drawing.Size(30, 30);
            this.buttonAddConnector.TabIndex = 1;
            this.buttonAddConnector.UseVisualStyleBackColor = true;
            this.buttonAddConnector.Click += new System.EventHandler(this.buttonAddConnector_Click);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.groupBox1);
            this.groupBox.Controls.Add(this.listViewSavedDataSources);
            this.groupBox.Controls.Add(this.buttonRefreshDataSource);
            this.groupBox.Controls.Add(this.buttonDeleteDataSource);
            this.groupBox.Controls.Add(this.buttonEditDataSource);
            this.groupBox.Controls.Add(this.buttonCreateDataSource);
            this.groupBox.Location = new System.Drawing.Point(371, 56);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(350, 540);
            this.groupBox.TabIndex = 13;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Data Source Details";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxDataSource);
            this.groupBox1.Location = new System.Drawing.Point(7, 308);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(337, 216);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Source Configuration Details";
            // 
            // textBoxDataSource
            // 
            this.textBoxDataSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDataSource.Location = new System.Drawing.Point(1, 30);
            this.textBoxDataSource.Multiline = true;
            this.textBoxDataSource.Name = "textBoxDataSource";
            this.textBoxDataSource.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxDataSource.Size = new System.Drawing.Size(332, 186);
            this.textBoxDataSource.TabIndex = 6;
            // 
            // listViewSavedDataSources
            // 
            this.listViewSavedDataSources.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.id,
            this.name,
            this.nature,
            this.dbname,
            this.path,
            this.table,
            this.type,
            this.collection,
            this.ds_id});
            this.listViewSavedDataSources.FullRowSelect = true;
            this.listViewSavedDataSources.HideSelection = false;
            this.listViewSavedDataSources.Location = new System.Drawing.Point(8, 60);
            this.listViewSavedDataSources.MultiSelect = false;
            this.listViewSavedDataSources.Name = "listViewSavedDataSources";
            this.listViewSavedDataSources.Size = new System.Drawing.Size(335, 241);
            this.listViewSavedDataSources.TabIndex = 0;
            this.listViewSavedDataSources.UseCompatibleStateImageBehavior = false;
            this.listViewSavedDataSources.View = System.Windows.Forms.View.Details;
            this.listViewSavedDataSources.SelectedIndexChanged += new System.EventHandler(this.listViewSavedDataSources_SelectedIndexChanged);
            // 
            // id
            // 
            this.id.Text = "Id";
            this.id.Width = 30;
            // 
            // name
            // 
            this.name.Text = "Name";
            this.name.Width = 160;
            // 
            // nature
            // 
            this.nature.Text = "Nature";
            this.nature.Width = 80;
            // 
            // dbname
            // 
            this.dbname.Width = 0;
            // 
            // path
            // 
            this.path.Width = 0;
            // 
            // table
            // 
            this.table.Width = 0;
            // 
            // type
            // 
            this.type.Tag = "";
            this.type.Text = "Type";
            // 
            // collection
            // 
            this.collection.Text = "";
            this.collection.Width = 0;
            // 
            // ds_id
            // 
            this.ds_id.Text = "ds_id";
            // 
            // buttonRefreshDataSource
            // 
            this.buttonRefreshDataSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshDataSource.BackgroundImage")));
            this.buttonRefreshDataSource.Location = new System.Drawing.Point(313, 24);
            this.buttonRefreshDataSource.Name = "buttonRefreshDataSource";
            this.buttonRefreshDataSource.Size = new System.Drawing.Size(30, 30);
            this.buttonRefreshDataSource.TabIndex = 4;
            this.buttonRefreshDataSource.UseVisualStyleBackColor = true;
            this.buttonRefreshDataSource.Click += new System.EventHandler(this.buttonRefreshDataSource_Click);
            // 
            // buttonDeleteDataSource
            // 
            this.buttonDeleteDataSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDeleteDataSource.BackgroundImage")));
            this.buttonDeleteDataSource.Location = new System.Drawing.Point(241, 24);
            this.buttonDeleteDataSource.Name = "buttonDeleteDataSource";
            this.buttonDeleteDataSource.Size = new System.Drawing.Size(30, 30);
            this.buttonDeleteDataSource.TabIndex = 2;
            this.buttonDeleteDataSource.UseVisualStyleBackColor = true;
            this.buttonDeleteDataSource.Click += new System.EventHandler(this.buttonDeleteDataSource_Click);
            // 
            // buttonEditDataSource
            // 
            this.buttonEditDataSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditDataSource.BackgroundImage")));
            this.buttonEditDataSource.Location = new System.Drawing.Point(277, 24);
            this.buttonEditDataSource.Name = "buttonEditDataSource";
            this.buttonEditDataSource.Size = new System.Drawing.Size(30, 30);
            this.buttonEditDataSource.TabIndex = 3;
            this.buttonEditDataSource.UseVisualStyleBackColor = true;
            this.buttonEditDataSource.Click += new System.EventHandler(this.buttonEditDataSource_Click);
            // 
            // buttonCreateDataSource
            // 
            this.buttonCreateDataSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCreateDataSource.BackgroundImage")));
            this.buttonCreateDataSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCreateDataSource.Location = new System.Drawing.Point(205, 24);
            this.buttonCreateDataSource.Name = "buttonCreateDataSource";
            this.buttonCreateDataSource.Size = new System.Drawing.Size(30, 30);
            this.buttonCreateDataSource.TabIndex = 1;
            this.buttonCreateDataSource.UseVisualStyleBackColor = true;
            this.buttonCreateDataSource.Click += new System.EventHandler(this.buttonCreateDataSource_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "dmp";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Multiselect = true;
            // 
            // Label_license
            // 
            this.Label_license.AutoSize = true;
            this.Label_license.Location = new System.Drawing.Point(18, 26);
            this.Label_license.Name = "Label_license";
            this.Label_license.Size = new System.Drawing.Size(0, 17);
            this.Label_license.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.checkBoxShowPassword);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.textBoxPassword);
            this.panel1.Controls.Add(this.textBoxUsername);
            this.panel1.Controls.Add(this.buttonLogin);
            this.panel1.Location = new System.Drawing.Point(213, 321);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(285, 223);
            this.panel1.TabIndex = 11;
            // 
            // checkBoxShowPassword
            // 
            this.checkBoxShowPassword.AutoSize = true;
            this.checkBoxShowPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxShowPassword.Location = new System.Drawing.Point(32, 123);
            this.checkBoxShowPassword.Name = "checkBoxShowPassword";
            this.checkBoxShowPassword.Size = new System.Drawing.Size(116, 21);
            this.checkBoxShowPassword.TabIndex = 16;
            this.checkBoxShowPassword.Text = "Show password";
            this.checkBoxShowPassword.UseVisualStyleBackColor = true;
            this.checkBoxShowPassword.CheckedChanged += new System.EventHandler(this.checkBoxShowPassword_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Location = new System.Drawing.Point(32, 111);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(223, 2);
            this.panel6.TabIndex = 15;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(32, 54);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(223, 2);
            this.panel2.TabIndex = 14;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(32, 87);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(23, 25);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 13;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(32, 30);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(23, 25);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 12;
            this.pictureBox3.TabStop = false;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BackColor = System.Drawing.Color.White;
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPassword.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPassword.Location = new System.Drawing.Point(61, 90);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(190, 20);
            this.textBoxPassword.TabIndex = 6;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.BackColor = System.Drawing.Color.White;
            this.textBoxUsername.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxUsername.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUsername.Location = new System.Drawing.Point(61, 33);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(190, 20);
            this.textBoxUsername.TabIndex = 5;
            // 
            // buttonLogin
            // 
            this.buttonLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(179)))));
            this.buttonLogin.FlatAppearance.BorderSize = 0;
            this.buttonLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLogin.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLogin.ForeColor = System.Drawing.Color.White;
            this.buttonLogin.Location = new System.Drawing.Point(101, 172);
            this.buttonLogin.Margin = new System.Windows.Forms.Padding(0);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(80, 33);
            this.buttonLogin.TabIndex = 9;
            this.buttonLogin.Text = "Login";
            this.buttonLogin.UseVisualStyleBackColor = false;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // panelLoader
            // 
            this.panelLoader.BackColor = System.Drawing.Color.White;
            this.panelLoader.Controls.Add(this.labelLoader);
            this.panelLoader.Controls.Add(this.pictureBoxLoader);
            this.panelLoader.Location = new System.Drawing.Point(253, 153);
            this.panelLoader.Name = "panelLoader";
            this.panelLoader.Size = new System.Drawing.Size(204, 238);
            this.panelLoader.TabIndex = 16;
            // 
            // labelLoader
            // 
            this.labelLoader.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLoader.Location = new System.Drawing.Point(7, 168);
            this.labelLoader.Name = "labelLoader";
            this.labelLoader.Size = new System.Drawing.Size(191, 68);
            this.labelLoader.TabIndex = 13;
            this.labelLoader.Text = " ";
            this.labelLoader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxLoader
            // 
            this.pictureBoxLoader.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoader.Image")));
            this.pictureBoxLoader.Location = new System.Drawing.Point(42, 20);
            this.pictureBoxLoader.Name = "pictureBoxLoader";
            this.pictureBoxLoader.Size = new System.Drawing.Size(120, 91);
            this.pictureBoxLoader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLoader.TabIndex = 12;
            this.pictureBoxLoader.TabStop = false;
            // 
            // panelLogin
            // 
            this.panelLogin.Controls.Add(this.buttonLaunchKeyBoard);
            this.panelLogin.Controls.Add(this.panel1);
            this.panelLogin.Controls.Add(this.pictureBox1);
            this.panelLogin.Controls.Add(this.panelLoader);
            this.panelLogin.Location = new System.Drawing.Point(12, 12);
            this.panelLogin.Name = "panelLogin";
            this.panelLogin.Size = new System.Drawing.Size(710, 595);
            this.panelLogin.TabIndex = 17;
            // 
            // buttonLaunchKeyBoard
            // 
            this.buttonLaunchKeyBoard.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonLaunchKeyBoard.BackgroundImage = global::BelmeTor.Properties.Resources.keyboard;
            this.buttonLaunchKeyBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonLaunchKeyBoard.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonLaunchKeyBoard.ForeColor = System.Drawing.Color.White;
            this.buttonLaunchKeyBoard.Location = new System.Drawing.Point(652, 8);
            this.buttonLaunchKeyBoard.Name = "buttonLaunchKeyBoard";
            this.buttonLaunchKeyBoard.Size = new System.Drawing.Size(47, 32);
            this.buttonLaunchKeyBoard.TabIndex = 17;
            this.buttonLaunchKeyBoard.UseVisualStyleBackColor = false;
            this.buttonLaunchKeyBoard.Click += new System.EventHandler(this.buttonLaunchKeyBoard_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Image = global::BelmeTor.Properties.Resources.Smart_Logo;
            this.pictureBox1.Location = new System.Drawing.Point(84, 68);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(552, 219);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnPurgeDatabase
            // 
            this.btnPurgeDatabase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPurgeDatabase.Location = new System.Drawing.Point(284, 19);
            this.btnPurgeDatabase.Name = "btnPurgeDatabase";
            this.btnPurgeDatabase.Size = new System.Drawing.Size(112, 30);
            this.btnPurgeDatabase.TabIndex = 20;
            this.btnPurgeDatabase.Text = "Purge Database";
            this.btnPurgeDatabase.UseVisualStyleBackColor = true;
            this.btnPurgeDatabase.Click += new System.EventHandler(this.btnPurgeDatabase_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icons8-logout-50.png");
            this.imageList1.Images.SetKeyName(1, "icons8-logout-50.png");
            // 
            // button1
            // 
            this.button1.ImageIndex = 0;
            this.button1.ImageList = this.imageList1;
            this.button1.Location = new System.Drawing.Point(669, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(53, 29);
            this.button1.TabIndex = 18;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonExport.Location = new System.Drawing.Point(140, 19);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(137, 30);
            this.buttonExport.TabIndex = 14;
            this.buttonExport.Text = "Export Configuration";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Visible = false;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBackup.Location = new System.Drawing.Point(534, 19);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(123, 30);
            this.btnBackup.TabIndex = 19;
            this.btnBackup.Text = "Backup Database";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // buttonRestore
            // 
            this.buttonRestore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRestore.Location = new System.Drawing.Point(402, 19);
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.Size = new System.Drawing.Size(126, 30);
            this.buttonRestore.TabIndex = 15;
            this.buttonRestore.Text = "Restore Database";
            this.buttonRestore.UseVisualStyleBackColor = true;
            this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);
            // 
            // BelmeTor
            // 
            this.AcceptButton = this.buttonLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 611);
            this.Controls.Add(this.Label_license);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnPurgeDatabase);
            this.Controls.Add(this.buttonRestore);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.groupBoxConnectors);
            this.Controls.Add(this.panelLogin);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(20, 20);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(750, 650);
            this.MinimumSize = new System.Drawing.Size(750, 650);
            this.Name = "BelmeTor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Source Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BelmeTor_FormClosing);
            this.Load += new System.EventHandler(this.BelmeTor_Load);
            this.Shown += new System.EventHandler(this.BelmeTor_Shown);
            this.groupBoxConnectorDetails.ResumeLayout(false);
            this.groupBoxConnectorDetails.PerformLayout();
            this.groupBoxConnectors.ResumeLayout(false);
            this.groupBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panelLoader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoader)).EndInit();
            this.panelLogin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listViewSavedConnectors;
        private System.Windows.Forms.ColumnHeader columnHeaderIndex;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.Button buttonRemoveConnector;
        private System.Windows.Forms.Button buttonEditConnector;
        private System.Windows.Forms.Button buttonRefreshConnectors;
        private System.Windows.Forms.TextBox textBoxConnectorDetails;
        private System.Windows.Forms.GroupBox groupBoxConnectorDetails;
        private System.Windows.Forms.GroupBox groupBoxConnectors;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.ListView listViewSavedDataSources;
        private System.Windows.Forms.ColumnHeader id;
        private System.Windows.Forms.ColumnHeader name;
        private System.Windows.Forms.ColumnHeader nature;
        private System.Windows.Forms.Button buttonRefreshDataSource;
        private System.Windows.Forms.Button buttonDeleteDataSource;
        private System.Windows.Forms.Button buttonEditDataSource;
        private System.Windows.Forms.Button buttonCreateDataSource;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxDataSource;
        private System.Windows.Forms.ColumnHeader ConnectorName;
        private System.Windows.Forms.ColumnHeader type;
        private System.Windows.Forms.ColumnHeader dbname;
        private System.Windows.Forms.ColumnHeader path;
        private System.Windows.Forms.ColumnHeader table;
        private System.Windows.Forms.Button buttonAddConnector;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label Label5;
        private System.Windows.Forms.ColumnHeader collection;
        private System.Windows.Forms.ColumnHeader ds_id;
        private System.Windows.Forms.Label Label_license;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.Button buttonLogin;
        private System.Windows.Forms.Panel panelLoader;
        private System.Windows.Forms.Label labelLoader;
        private System.Windows.Forms.PictureBox pictureBoxLoader;
        private System.Windows.Forms.Panel panelLogin;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnPurgeDatabase;
        private System.Windows.Forms.Button buttonLaunchKeyBoard;
        private System.Windows.Forms.CheckBox checkBoxShowPassword;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonRestore;
        private System.Windows.Forms.Button btnBackup;
    }
}
