namespace BelmeTor
{
    partial class Modbus_Device_Configuration
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Modbus_Device_Configuration));
            this.labelColumnDetails = new System.Windows.Forms.Label();
            this.listViewSourceTagList = new System.Windows.Forms.ListView();
            this.index = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tagname = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.register_address = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.datatype = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.endian = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.byteswap = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.size = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.function_call = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.multiplication_factor = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.signal_Min = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Signal_Max = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Measuring_Min = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Measuring_Max = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_t1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_o = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_t2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_o2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.labelDownloadCSV = new System.Windows.Forms.Label();
            this.buttonUploadCSV = new System.Windows.Forms.Button();
            this.buttonRefreshTagList = new System.Windows.Forms.Button();
            this.buttonDeleteTag = new System.Windows.Forms.Button();
            this.buttonEditTag = new System.Windows.Forms.Button();
            this.buttonCreateTag = new System.Windows.Forms.Button();
            this.labelSelectTable = new System.Windows.Forms.Label();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.mode = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.SuspendLayout();
            // 
            // labelColumnDetails
            // 
            this.labelColumnDetails.AutoSize = true;
            this.labelColumnDetails.Font = new System.Drawing.Font("Ebrima", 9F);
            this.labelColumnDetails.Location = new System.Drawing.Point(11, 45);
            this.labelColumnDetails.Name = "labelColumnDetails";
            this.labelColumnDetails.Size = new System.Drawing.Size(91, 15);
            this.labelColumnDetails.TabIndex = 16;
            this.labelColumnDetails.Text = "Columns Details";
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
            this.m_o,
            this.m_t2,
            this.m_o2,
            this.mode});
            this.listViewSourceTagList.Font = new System.Drawing.Font("Ebrima", 9F);
            this.listViewSourceTagList.FullRowSelect = true;
            this.listViewSourceTagList.HideSelection = false;
            this.listViewSourceTagList.Location = new System.Drawing.Point(12, 92);
            this.listViewSourceTagList.Name = "listViewSourceTagList";
            this.listViewSourceTagList.Size = new System.Drawing.Size(460, 349);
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
            // m_o
            // 
            this.m_o.DisplayIndex = 10;
            this.m_o.Text = "m_o";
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
            // labelDownloadCSV
            // 
            this.labelDownloadCSV.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDownloadCSV.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelDownloadCSV.Location = new System.Drawing.Point(12, 9);
            this.labelDownloadCSV.Name = "labelDownloadCSV";
            this.labelDownloadCSV.Size = new System.Drawing.Size(278, 17);
            this.labelDownloadCSV.TabIndex = 101;
            this.labelDownloadCSV.Text = "Click here to download sample tag csv file";
            this.labelDownloadCSV.Click += new System.EventHandler(this.labelDownloadCSV_Click);
            // 
            // buttonUploadCSV
            // 
            this.buttonUploadCSV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.buttonUploadCSV.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonUploadCSV.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUploadCSV.ForeColor = System.Drawing.Color.White;
            this.buttonUploadCSV.Location = new System.Drawing.Point(220, 41);
            this.buttonUploadCSV.Name = "buttonUploadCSV";
            this.buttonUploadCSV.Size = new System.Drawing.Size(108, 30);
            this.buttonUploadCSV.TabIndex = 100;
            this.buttonUploadCSV.Text = "Upload csv file";
            this.buttonUploadCSV.UseVisualStyleBackColor = false;
            this.buttonUploadCSV.Click += new System.EventHandler(this.buttonUploadCSV_Click);
            // 
            // buttonRefreshTagList
            // 
            this.buttonRefreshTagList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshTagList.BackgroundImage")));
            this.buttonRefreshTagList.Location = new System.Drawing.Point(442, 41);
            this.buttonRefreshTagList.Name = "buttonRefreshTagList";
            this.buttonRefreshTagList.Size = new System.Drawing.Size(30, 30);
            this.buttonRefreshTagList.TabIndex = 99;
            this.buttonRefreshTagList.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteTag
            // 
            this.buttonDeleteTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDeleteTag.BackgroundImage")));
            this.buttonDeleteTag.Location = new System.Drawing.Point(370, 41);
            this.buttonDeleteTag.Name = "buttonDeleteTag";
            this.buttonDeleteTag.Size = new System.Drawing.Size(30, 30);
            this.buttonDeleteTag.TabIndex = 97;
            this.buttonDeleteTag.UseVisualStyleBackColor = true;
            this.buttonDeleteTag.Click += new System.EventHandler(this.buttonDeleteTag_Click);
            // 
            // buttonEditTag
            // 
            this.buttonEditTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditTag.BackgroundImage")));
            this.buttonEditTag.Location = new System.Drawing.Point(406, 41);
            this.buttonEditTag.Name = "buttonEditTag";
            this.buttonEditTag.Size = new System.Drawing.Size(30, 30);
            this.buttonEditTag.TabIndex = 98;
            this.buttonEditTag.UseVisualStyleBackColor = true;
            this.buttonEditTag.Click += new System.EventHandler(this.buttonEditTag_Click);
            // 
            // buttonCreateTag
            // 
            this.buttonCreateTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCreateTag.BackgroundImage")));
            this.buttonCreateTag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCreateTag.Location = new System.Drawing.Point(334, 41);
            this.buttonCreateTag.Name = "buttonCreateTag";
            this.buttonCreateTag.Size = new System.Drawing.Size(30, 30);
            this.buttonCreateTag.TabIndex = 96;
            this.buttonCreateTag.UseVisualStyleBackColor = true;
            this.buttonCreateTag.Click += new System.EventHandler(this.buttonCreateTag_Click);
            // 
            // labelSelectTable
            // 
            this.labelSelectTable.AutoSize = true;
            this.labelSelectTable.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectTable.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelSelectTable.Location = new System.Drawing.Point(12, 48);
            this.labelSelectTable.Name = "labelSelectTable";
            this.labelSelectTable.Size = new System.Drawing.Size(97, 17);
            this.labelSelectTable.TabIndex = 95;
            this.labelSelectTable.Text = "Add New Tags";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Location = new System.Drawing.Point(121, 460);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.Size = new System.Drawing.Size(220, 25);
            this.textBoxDeviceName.TabIndex = 102;
            this.textBoxDeviceName.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoSize = true;
            this.labelDeviceName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceName.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelDeviceName.Location = new System.Drawing.Point(12, 464);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(89, 17);
            this.labelDeviceName.TabIndex = 103;
            this.labelDeviceName.Text = "Device Name";
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.buttonSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSave.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(364, 457);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(108, 30);
            this.buttonSave.TabIndex = 104;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // mode
            // 
            this.mode.Text = "Mode";
            // 
            // Modbus_Device_Configuration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(484, 511);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelDeviceName);
            this.Controls.Add(this.textBoxDeviceName);
            this.Controls.Add(this.labelDownloadCSV);
            this.Controls.Add(this.buttonUploadCSV);
            this.Controls.Add(this.buttonRefreshTagList);
            this.Controls.Add(this.buttonDeleteTag);
            this.Controls.Add(this.buttonEditTag);
            this.Controls.Add(this.buttonCreateTag);
            this.Controls.Add(this.labelSelectTable);
            this.Controls.Add(this.listViewSourceTagList);
            this.Controls.Add(this.labelColumnDetails);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 550);
            this.MinimumSize = new System.Drawing.Size(500, 550);
            this.Name = "Modbus_Device_Configuration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device Configuration";
            this.Load += new System.EventHandler(this.Connector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelColumnDetails;
        private System.Windows.Forms.ListView listViewSourceTagList;
        private System.Windows.Forms.ColumnHeader tagname;
        private System.Windows.Forms.Label labelDownloadCSV;
        private System.Windows.Forms.Button buttonUploadCSV;
        private System.Windows.Forms.Button buttonRefreshTagList;
        private System.Windows.Forms.Button buttonDeleteTag;
        private System.Windows.Forms.Button buttonEditTag;
        private System.Windows.Forms.Button buttonCreateTag;
        private System.Windows.Forms.Label labelSelectTable;
        private System.Windows.Forms.TextBox textBoxDeviceName;
        private System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.Button buttonSave;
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
        private System.Windows.Forms.ColumnHeader index;
        private System.Windows.Forms.ColumnHeader m_t1;
        private System.Windows.Forms.ColumnHeader m_o;
        private System.Windows.Forms.ColumnHeader m_t2;
        private System.Windows.Forms.ColumnHeader m_o2;
        private System.Windows.Forms.ColumnHeader mode;
    }
}
