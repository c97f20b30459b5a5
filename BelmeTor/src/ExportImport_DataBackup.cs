/*
 * Collects backup settings for one collection (collection, time key, frequency, attempts,
 * directory, copy or move) and posts them as JSON to the server's add-backupkey endpoint. For a
 * new entry the caller fills collectionName before the form loads, and Load lists those
 * collections and defaults the directory from the registry. For an edit the caller calls
 * updateConfig with a list row and "UPDATE", which preselects and locks the collection. Picking a
 * collection runs timekey, which fetches the time keys from the server. The shared Request
 * dictionary gets "collection" from timekey and the other fields on save, so one post carries
 * both.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace BelmeTor
{
    public class ExportImport_DataBackup : System.Windows.Forms.Form
    {
        /// <summary>
        /// One static client is shared by every instance of this form and by both posts.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();
        private System.Windows.Forms.Label labelBackupType;

        private System.Windows.Forms.TextBox textBoxBackupDir;
        private System.Windows.Forms.Label labelBackupDir;
        private System.Windows.Forms.Label labelDataRetentionDays;
        private System.Windows.Forms.Label labelTimeKey;
        private System.Windows.Forms.ComboBox comboBoxTimeKeys;
        private System.Windows.Forms.ComboBox comboBoxFrequecyType;
        private System.Windows.Forms.TextBox textBoxAttemps;
        private System.Windows.Forms.Label labelAttempts;
        private System.Windows.Forms.RadioButton radioButtonCopyData;
        private System.Windows.Forms.RadioButton radioButtonMoveData;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelCollectionName;
        private System.Windows.Forms.ComboBox comboBoxCollectionName;
        private System.Windows.Forms.NumericUpDown numericUpDownFrequncy;
        /// <summary>
        /// The ExportImport passed to the constructor; its load is called after a successful save.
        /// </summary>
        private ExportImport ds = null;

        public List<string> collectionName = new List<string>();
        /// <summary>
        /// Filled across calls: timekey adds "collection", and the save handler adds the remaining
        /// keys before serializing the whole dictionary.
        /// </summary>
        public Dictionary<string, object> Request = new Dictionary<string, object>();
        /// <summary>
        /// Set to "UPDATE" by updateConfig; any other value makes Load fill the form and makes the
        /// save request "NEW".
        /// </summary>
        public string operationtype = "";
        public string time_key = "";
        private System.ComponentModel.IContainer components = null;

        public ExportImport_DataBackup(ExportImport d)
        {
            InitializeComponent();
            try
            {
                // A missing or unreadable icon file is ignored, leaving the icon set by
                // InitializeComponent.
                this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch
            {
            }
            ds = d;
        }

        private void DataBackup_Load(object sender, EventArgs e)
        {
            string dspath = "";
            // In update mode updateConfig has already supplied the collection and directory, so
            // Load must not overwrite them.
            if (operationtype != "UPDATE")
            {
                if (collectionName.Count > 0)
                {
                    foreach (string collection in collectionName)
                        comboBoxCollectionName.Items.Add(collection);
                }
                // Reads the 64-bit HKLM view; if the key or the DatabasePath value is absent,
                // dspath stays empty and the directory becomes "\Backup\".
                using (RegistryKey baseRegistryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    using (RegistryKey key = baseRegistryKey.OpenSubKey("SOFTWARE\\" + BelmeTor.BRAND_NAME_REG + "\\"))
                    {
                        object o = key?.GetValue("DatabasePath");
                        if (o != null)
                            dspath = o.ToString();
                    }
                }

                this.textBoxBackupDir.Text = dspath.ToString() + "\\Backup\\";
            }
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // The save goes ahead only when every choice is made, the frequency is positive,
            // attempts is non-empty and the directory is non-empty; otherwise each missing field's
            // label turns red and the rest turn black.
            if (!(comboBoxCollectionName.SelectedIndex != -1
                        && comboBoxTimeKeys.SelectedIndex != -1
                        && numericUpDownFrequncy.Value > 0
                        && comboBoxFrequecyType.SelectedIndex != -1
                        && textBoxAttemps.Text != ""
                        )
                        || textBoxBackupDir.Text == "")
            {
                if (comboBoxCollectionName.SelectedIndex == -1)
                    labelCollectionName.ForeColor = System.Drawing.Color.Red;
                else
                    labelCollectionName.ForeColor = System.Drawing.Color.Black;

                if (comboBoxTimeKeys.SelectedIndex == -1)
                    labelTimeKey.ForeColor = System.Drawing.Color.Red;
                else
                    labelTimeKey.ForeColor = System.Drawing.Color.Black;                

                if (comboBoxFrequecyType.SelectedIndex == -1)
                    labelDataRetentionDays.ForeColor = System.Drawing.Color.Red;
                else
                    labelDataRetentionDays.ForeColor = System.Drawing.Color.Black;

                // This check writes the same Frequency label as the unit check above and runs
                // last, so its result is the colour that stays.
                if (numericUpDownFrequncy.Value <= 0)
                    labelDataRetentionDays.ForeColor = System.Drawing.Color.Red;
                else
                    labelDataRetentionDays.ForeColor = System.Drawing.Color.Black;

                if (textBoxAttemps.Text == "")
                    labelAttempts.ForeColor = System.Drawing.Color.Red;
                else
                    labelAttempts.ForeColor = System.Drawing.Color.Black;

                if (textBoxBackupDir.Text == "")
                    labelBackupDir.ForeColor = System.Drawing.Color.Red;
                else
                    labelBackupDir.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                // Text that is not an integer parses to 0 and is rejected together with zero and
                // negative counts.
                int attempt;
                try
                {
                    attempt = int.Parse(textBoxAttemps.Text);
                }
                catch
                {
                    attempt = 0;
                }
                if (attempt <= 0)
                {
                    labelAttempts.ForeColor = System.Drawing.Color.Red;
                    MessageBox.Show("Numbers of attempts must be greater than 0", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    string backuptype = "";
                    if (this.radioButtonCopyData.Checked)
                        backuptype = "copy";
                    else if (this.radioButtonMoveData.Checked)
                        backuptype = "move";
                    this.Request["timekey"] = this.comboBoxTimeKeys.SelectedItem.ToString();
                    this.Request["attempts"] = attempt;
                    this.Request["backuppath"] = this.textBoxBackupDir.Text;
                    this.Request["backuptype"] = backuptype;
                    // The frequency is sent in hours, with a month taken as 30 days and a year as
                    // 360 days; for example, 2 Months gives 2 × 24 × 30 = 1440.
                    decimal backupfrequency = 1;
                    if (comboBoxFrequecyType.SelectedItem.ToString() == "Hours")
                        backupfrequency = numericUpDownFrequncy.Value * 1;
                    else if (comboBoxFrequecyType.SelectedItem.ToString() == "Days")
                        backupfrequency = numericUpDownFrequncy.Value * 24;
                    else if (comboBoxFrequecyType.SelectedItem.ToString() == "Months")
                        backupfrequency = numericUpDownFrequncy.Value * 24 * 30;
                    else if (comboBoxFrequecyType.SelectedItem.ToString() == "Years")
                        backupfrequency = numericUpDownFrequncy.Value * 24 * 30 * 12;
                    this.Request["backupfrequency"] = backupfrequency;
                    // The "operationtype" key marks the request as an update or a new entry.
                    if (this.operationtype == "UPDATE")
                        this.Request["operationtype"] = "UPDATE";
                    else
                        this.Request["operationtype"] = "NEW";
                    string content = JsonConvert.SerializeObject(this.Request, Formatting.Indented);
                    HttpResponseMessage response = await Client.PostAsync(BelmeTor.TARGETURL + "/add-backupkey/", new StringContent(content, Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();
                    JObject output = JObject.Parse(responseString);
                    // The server's "nModified" count decides the outcome: any value above 0 counts
                    // as success and reloads the owner's list.
                    int result = Int32.Parse(output["nModified"].ToString());
                    if (result > 0)
                    {
                        MessageBox.Show("Backup settings created Successfully!!!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ds.load();
                    }
                    else
                    {
                        MessageBox.Show("Unable to create backuo settings", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void comboBoxCollectionName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is cleared first so keys from the previously selected collection do not
            // pile up when timekey refills it.
            comboBoxTimeKeys.Items.Clear();
            timekey(comboBoxCollectionName.SelectedItem.ToString(), time_key);
        }

        /// <summary>
        /// Fills the form from a list row laid out as: sub-item 1 collection, 2 time key, 3
        /// frequency in hours, 4 attempts, 5 path, 6 copy or move. It must run before the form
        /// loads, because Load checks operationtype to skip its own filling.
        /// </summary>
        public void updateConfig(ListViewItem inx, string operation)
        {
            operationtype = operation;
            string collection = inx.SubItems[1].Text;
            time_key = inx.SubItems[2].Text;
            comboBoxCollectionName.Items.Add(collection);
            // Setting the selection fires SelectedIndexChanged, which calls timekey with time_key,
            // so time_key has to be assigned above.
            comboBoxCollectionName.SelectedItem = collection;
            comboBoxCollectionName.Enabled = false;
            int frequency = int.Parse(inx.SubItems[3].Text);
            // NumericUpDown rejects values above Maximum, so the limit is raised first to fit
            // large stored hour counts.
            if (frequency > this.numericUpDownFrequncy.Maximum)
                this.numericUpDownFrequncy.Maximum = frequency;
            this.numericUpDownFrequncy.Value = frequency;
            // The stored frequency is already in hours, so the unit is fixed to Hours; the save
            // multiplier for Hours is then 1.
            this.comboBoxFrequecyType.SelectedItem = "Hours";
            this.textBoxAttemps.Text = inx.SubItems[4].Text;
            this.textBoxBackupDir.Text = inx.SubItems[5].Text;
            if (inx.SubItems[6].Text == "copy")
            {
                this.radioButtonCopyData.Checked = true;
            }
            else if (inx.SubItems[6].Text == "move")
                this.radioButtonMoveData.Checked = true;
        }

        /// <summary>
        /// Posts Request to the timekey endpoint and adds each returned string to the time-key
        /// list. When a stored key is given, the part before its first underscore is selected; for
        /// example, "ts_1" selects "ts".
        /// </summary>
        public async void timekey(string key, string time_keys)
        {
            // "collection" stays in the shared Request and is sent again with the later save.
            Request["collection"] = key;
            string content = JsonConvert.SerializeObject(Request, Formatting.Indented);
            HttpResponseMessage response = await Client.PostAsync(BelmeTor.TARGETURL + "/timekey/", new StringContent(content, Encoding.UTF8, "application/json"));
            string responseString = await response.Content.ReadAsStringAsync();
            List<string> output = JsonConvert.DeserializeObject<List<string>>(responseString);
            foreach (var keys in output)
            {
                comboBoxTimeKeys.Items.Add(keys.ToString());
            }
            if (time_keys != "")
            {
                string timekeys = time_keys.Substring(0, time_keys.IndexOf('_'));
                comboBoxTimeKeys.SelectedItem = timekeys;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The unit items "Hours", "Days", "Months" and "Years" must match the strings compared in
        /// the save handler. Attempts defaults to "1" and Copy Data starts checked, so a fresh form
        /// already passes those checks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportImport_DataBackup));
            this.labelBackupType = new System.Windows.Forms.Label();
            this.textBoxBackupDir = new System.Windows.Forms.TextBox();
            this.labelBackupDir = new System.Windows.Forms.Label();
            this.labelDataRetentionDays = new System.Windows.Forms.Label();
            this.labelTimeKey = new System.Windows.Forms.Label();
            this.comboBoxTimeKeys = new System.Windows.Forms.ComboBox();
            this.comboBoxFrequecyType = new System.Windows.Forms.ComboBox();
            this.textBoxAttemps = new System.Windows.Forms.TextBox();
            this.labelAttempts = new System.Windows.Forms.Label();
            this.radioButtonCopyData = new System.Windows.Forms.RadioButton();
            this.radioButtonMoveData = new System.Windows.Forms.RadioButton();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelCollectionName = new System.Windows.Forms.Label();
            this.comboBoxCollectionName = new System.Windows.Forms.ComboBox();
            this.numericUpDownFrequncy = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrequncy)).BeginInit();
            this.SuspendLayout();
            // 
            // labelBackupType
            // 
            this.labelBackupType.AutoSize = true;
            this.labelBackupType.Font = new System.Drawing.Font("Ebrima", 9F);
            this.labelBackupType.Location = new System.Drawing.Point(11, 207);
            this.labelBackupType.Name = "labelBackupType";
            this.labelBackupType.Size = new System.Drawing.Size(74, 15);
            this.labelBackupType.TabIndex = 31;
            this.labelBackupType.Text = "Backup Type";
            // 
            // textBoxBackupDir
            // 
            this.textBoxBackupDir.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.textBoxBackupDir.Location = new System.Drawing.Point(14, 175);
            this.textBoxBackupDir.Name = "textBoxBackupDir";
            this.textBoxBackupDir.Size = new System.Drawing.Size(207, 25);
            this.textBoxBackupDir.TabIndex = 5;
            // 
            // labelBackupDir
            // 
            this.labelBackupDir.AutoSize = true;
            this.labelBackupDir.Font = new System.Drawing.Font("Ebrima", 9F);
            this.labelBackupDir.Location = new System.Drawing.Point(11, 157);
            this.labelBackupDir.Name = "labelBackupDir";
            this.labelBackupDir.Size = new System.Drawing.Size(97, 15);
            this.labelBackupDir.TabIndex = 29;
            this.labelBackupDir.Text = "Backup Directory";
            // 
            // labelDataRetentionDays
            // 
            this.labelDataRetentionDays.AutoSize = true;
            this.labelDataRetentionDays.Font = new System.Drawing.Font("Ebrima", 9F);
            this.labelDataRetentionDays.Location = new System.Drawing.Point(10, 106);
            this.labelDataRetentionDays.Name = "labelDataRetentionDays";
            this.labelDataRetentionDays.Size = new System.Drawing.Size(62, 15);
            this.labelDataRetentionDays.TabIndex = 27;
            this.labelDataRetentionDays.Text = "Frequency";
            // 
            // labelTimeKey
            // 
            this.labelTimeKey.AutoSize = true;
            this.labelTimeKey.Font = new System.Drawing.Font("Ebrima", 9F);
            this.labelTimeKey.Location = new System.Drawing.Point(10, 57);
            this.labelTimeKey.Name = "labelTimeKey";
            this.labelTimeKey.Size = new System.Drawing.Size(54, 15);
            this.labelTimeKey.TabIndex = 25;
            this.labelTimeKey.Text = "Time Key";
            // 
            // comboBoxTimeKeys
            // 
            this.comboBoxTimeKeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeKeys.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.comboBoxTimeKeys.FormattingEnabled = true;
            this.comboBoxTimeKeys.Location = new System.Drawing.Point(13, 74);
            this.comboBoxTimeKeys.Name = "comboBoxTimeKeys";
            this.comboBoxTimeKeys.Size = new System.Drawing.Size(208, 25);
            this.comboBoxTimeKeys.TabIndex = 1;
            // 
            // comboBoxFrequecyType
            // 
            this.comboBoxFrequecyType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxFrequecyType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxFrequecyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrequecyType.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.comboBoxFrequecyType.FormattingEnabled = true;
            this.comboBoxFrequecyType.Items.AddRange(new object[] {
            "Hours",
            "Days",
            "Months",
            "Years"});
            this.comboBoxFrequecyType.Location = new System.Drawing.Point(91, 124);
            this.comboBoxFrequecyType.Name = "comboBoxFrequecyType";
            this.comboBoxFrequecyType.Size = new System.Drawing.Size(70, 25);
            this.comboBoxFrequecyType.TabIndex = 3;
            // 
            // textBoxAttemps
            // 
            this.textBoxAttemps.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.textBoxAttemps.Location = new System.Drawing.Point(173, 124);
            this.textBoxAttemps.Name = "textBoxAttemps";
            this.textBoxAttemps.Size = new System.Drawing.Size(48, 25);
            this.textBoxAttemps.TabIndex = 4;
            this.textBoxAttemps.Text = "1";
            // 
            // labelAttempts
            // 
            this.labelAttempts.AutoSize = true;
            this.labelAttempts.Font = new System.Drawing.Font("Ebrima", 9F);
            this.labelAttempts.Location = new System.Drawing.Point(170, 106);
            this.labelAttempts.Name = "labelAttempts";
            this.labelAttempts.Size = new System.Drawing.Size(51, 15);
            this.labelAttempts.TabIndex = 35;
            this.labelAttempts.Text = "Attempts";
            // 
            // radioButtonCopyData
            // 
            this.radioButtonCopyData.AutoSize = true;
            this.radioButtonCopyData.Checked = true;
            this.radioButtonCopyData.Location = new System.Drawing.Point(13, 225);
            this.radioButtonCopyData.Name = "radioButtonCopyData";
            this.radioButtonCopyData.Size = new System.Drawing.Size(87, 21);
            this.radioButtonCopyData.TabIndex = 6;
            this.radioButtonCopyData.TabStop = true;
            this.radioButtonCopyData.Text = "Copy Data";
            this.radioButtonCopyData.UseVisualStyleBackColor = true;
            // 
            // radioButtonMoveData
            // 
            this.radioButtonMoveData.AutoSize = true;
            this.radioButtonMoveData.Location = new System.Drawing.Point(131, 225);
            this.radioButtonMoveData.Name = "radioButtonMoveData";
            this.radioButtonMoveData.Size = new System.Drawing.Size(90, 21);
            this.radioButtonMoveData.TabIndex = 7;
            this.radioButtonMoveData.Text = "Move Data";
            this.radioButtonMoveData.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(82, 256);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 30);
            this.buttonSave.TabIndex = 40;
            this.buttonSave.Text = "SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelCollectionName
            // 
            this.labelCollectionName.AutoSize = true;
            this.labelCollectionName.Font = new System.Drawing.Font("Ebrima", 9F);
            this.labelCollectionName.Location = new System.Drawing.Point(12, 9);
            this.labelCollectionName.Name = "labelCollectionName";
            this.labelCollectionName.Size = new System.Drawing.Size(94, 15);
            this.labelCollectionName.TabIndex = 41;
            this.labelCollectionName.Text = "Collection Name";
            // 
            // comboBoxCollectionName
            // 
            this.comboBoxCollectionName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCollectionName.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.comboBoxCollectionName.FormattingEnabled = true;
            this.comboBoxCollectionName.Location = new System.Drawing.Point(13, 27);
            this.comboBoxCollectionName.Name = "comboBoxCollectionName";
            this.comboBoxCollectionName.Size = new System.Drawing.Size(208, 25);
            this.comboBoxCollectionName.TabIndex = 0;
            this.comboBoxCollectionName.SelectedIndexChanged += new System.EventHandler(this.comboBoxCollectionName_SelectedIndexChanged);
            // 
            // numericUpDownFrequncy
            // 
            this.numericUpDownFrequncy.Location = new System.Drawing.Point(15, 124);
            this.numericUpDownFrequncy.Name = "numericUpDownFrequncy";
            this.numericUpDownFrequncy.Size = new System.Drawing.Size(70, 25);
            this.numericUpDownFrequncy.TabIndex = 2;
            // 
            // ExportImport_DataBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(234, 291);
            this.Controls.Add(this.numericUpDownFrequncy);
            this.Controls.Add(this.comboBoxCollectionName);
            this.Controls.Add(this.labelCollectionName);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.radioButtonMoveData);
            this.Controls.Add(this.radioButtonCopyData);
            this.Controls.Add(this.textBoxAttemps);
            this.Controls.Add(this.labelAttempts);
            this.Controls.Add(this.comboBoxFrequecyType);
            this.Controls.Add(this.comboBoxTimeKeys);
            this.Controls.Add(this.labelBackupType);
            this.Controls.Add(this.textBoxBackupDir);
            this.Controls.Add(this.labelBackupDir);
            this.Controls.Add(this.labelDataRetentionDays);
            this.Controls.Add(this.labelTimeKey);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(300, 330);
            this.MinimumSize = new System.Drawing.Size(250, 290);
            this.Name = "DataBackup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Backup";
            this.Load += new System.EventHandler(this.DataBackup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrequncy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
