/*
 * Edits the backup ("evacuation") settings of one data source and hands them back to the owning
 * BelmeTor instance. Before the form loads, the caller fills timekey and Request, and Request must
 * hold "operationtype". On load the form fills the time-key list and defaults the backup folder
 * from a registry path. In "UPDATE" mode it also pre-fills the controls from
 * Request["evacuation"], which may be JSON text or an object. Save validates the controls, builds
 * one settings dictionary with the frequency converted to hours, stores it in Request and, when
 * Request has "dstype", copies it into ds.ExportRequest. Reset marks the settings as "None".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.IO;

namespace BelmeTor
{
    public partial class ExportImport_Evacuation : Form
    {
        /// <summary>
        /// A single static instance, shared by every instance of this form.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// Filled by the caller before the form loads, and each entry becomes a time-key choice as
        /// is. Save appends "_EP" to the chosen entry and load strips the last three characters, so
        /// "Sales" is stored as "Sales_EP" and shown again as "Sales".
        /// </summary>
        public List<string> timekey = new List<string>();

        /// <summary>
        /// Static, so its value is shared across form instances and outlives any one of them. Load
        /// sets it from the stored "loginuser", on the JSON-text path only, and on-demand save
        /// writes it back as "loginuser".
        /// </summary>
        public static string uname="";

        /// <summary>
        /// Copied from Request at load, compared with "UPDATE" there, and forwarded into
        /// ds.ExportRequest on save.
        /// </summary>
        public string operationtype = "";

        /// <summary>
        /// Supplied by the caller. Save replaces its "evacuation" entry with a one-element list and
        /// reset replaces it with the string "None". It is read for "operationtype", "evacuation"
        /// and "dstype".
        /// </summary>
        public IDictionary<string, object> Request = new Dictionary<string, object>();

        /// <summary>
        /// Owner whose ExportRequest receives the saved settings; it is only used when Request
        /// contains "dstype".
        /// </summary>
        private BelmeTor ds = null;

        public ExportImport_Evacuation(BelmeTor d)
        {
            InitializeComponent();

            try
            {
                // If icon.ico is missing or unreadable, the exception is swallowed and the icon
                // from the form resources stays in place.
                this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {
            }
            ds = d;
            this.panelSchedule.Enabled = false;

            // Index 0 is "Hours", so a frequency unit is selected before any save reads
            // SelectedItem.
            this.comboBoxFrequecyType.SelectedIndex = 0;
        }

        private void DataBackup_Load(object sender, EventArgs e)
        {
            if (timekey.Count > 0)
            {
                for (int i = 0; i < timekey.Count; i++)
                    this.comboBoxTimeKeys.Items.Add(timekey[i].ToString());
            }
            string DatabasePath = "";
            // The dictionary indexer throws KeyNotFoundException if the caller did not put
            // "operationtype" into Request.
            operationtype = Request["operationtype"].ToString();

            // The 64-bit registry view is opened explicitly, so a 32-bit process reads the same
            // key as a 64-bit one. If the subkey or value is missing, DatabasePath stays empty.
            using (var key = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64))
            {
                using (var Softkey = key.OpenSubKey("SOFTWARE\\" + BelmeTor.BRAND_NAME_REG + "\\"))
                {
                    object ipath = Softkey?.GetValue("DatabasePath");
                    if (ipath != null)
                        DatabasePath = ipath.ToString();
                }
            }

            // Default folder: a DatabasePath of C:\Data gives C:\Data\Backup\, and an empty path
            // gives \Backup\. In update mode the stored backuppath overwrites it.
            this.textBoxBackupDir.Text = DatabasePath.ToString() + "\\Backup\\";
            if (operationtype == "UPDATE")
            {
                if (Request.ContainsKey("evacuation"))
                {
                    // "None" is the value reset writes, and it means there are no stored settings
                    // to load.
                    if (Request["evacuation"].ToString() != "None")
                    {
                        try
                        {
                            // First attempt: treat the value as JSON text. If parsing fails, for
                            // example because the value is an object whose ToString is not JSON,
                            // or any later step throws, the catch block reads the same fields
                            // another way.
                            JObject jo = JObject.Parse(Request["evacuation"].ToString());
                            // Removes the three-character "_EP" suffix added on save so the value
                            // matches an entry of timekey.
                            this.comboBoxTimeKeys.SelectedItem = jo["timekey"].ToString().Substring(0, jo["timekey"].ToString().Length - 3);
                            // "0" marks scheduled settings; any other value is treated as
                            // on-demand.
                            if ((jo["on-demand"].ToString()) == "0")
                            {
                                this.radioButtonSchedule.Checked = true;
                                this.comboBoxFrequecyType.SelectedItem = jo["backupfrequencytype"].ToString();
                                // Reverses the hour conversion done on save: Days divides by 24,
                                // Months by 720 and Years by 8640. Integer division truncates, so
                                // 72 hours with "Days" shows 3 and 50 hours shows 2.
                                if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Hours")
                                    this.numericUpDownFrequncy.Value = int.Parse(jo["backupfrequency"].ToString());
                                else if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Days")
                                    this.numericUpDownFrequncy.Value = int.Parse(jo["backupfrequency"].ToString()) / 24;
                                else if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Months")
                                    this.numericUpDownFrequncy.Value = int.Parse(jo["backupfrequency"].ToString()) / 720;
                                else if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Years")
                                    this.numericUpDownFrequncy.Value = int.Parse(jo["backupfrequency"].ToString()) / 8640;
                                this.textBoxAttemps.Text = jo["attempts"].ToString();
                                // Keeps the originally stored user, so an on-demand save later
                                // writes it back unchanged.
                                uname = jo["loginuser"].ToString();
                            }
                            else
                            {
                                this.radioButtonOndemand.Checked = true;
                            }
                            this.textBoxBackupDir.Text = jo["backuppath"].ToString();
                            if (jo["backuptype"].ToString() == "copy")
                            {
                                this.radioButtonCopyData.Checked = true;
                            }
                            else if (jo["backuptype"].ToString() == "move")
                                this.radioButtonMoveData.Checked = true;
                            // A non-empty username means credentials were stored. The password
                            // goes through encrypt_decrypt.Decrypt, the counterpart of the Encrypt
                            // call used on save.
                            if (jo.ContainsKey("username"))
                            {
                                if (jo["username"].ToString() != "")
                                {
                                    this.checkBoxUseWindowsAuthentication.Checked = true;
                                    this.textBoxHostName.Text = jo["hostname"].ToString();
                                    this.textBoxUsername.Text = jo["username"].ToString();
                                    this.textBoxPassword.Text = encrypt_decrypt.Decrypt(jo["password"].ToString());
                                }
                                else
                                {
                                    this.checkBoxUseWindowsAuthentication.Checked = false;
                                }
                            }
                        }
                        catch
                        {
                            // Fallback path: serializing the stored object with Newtonsoft and
                            // reading it back as a dictionary gives the same key lookups as the
                            // JSON path. This path leaves uname unchanged.
                            var evacuationJson = JsonConvert.SerializeObject(Request["evacuation"]);
                            Dictionary<string, object> jo = JsonConvert.DeserializeObject<Dictionary<string, object>>(evacuationJson);

                            // The same suffix stripping as the JSON path.
                            this.comboBoxTimeKeys.SelectedItem = jo["timekey"].ToString().Substring(0, jo["timekey"].ToString().Length - 3);
                            if ((jo["on-demand"].ToString()) == "0")
                            {
                                this.radioButtonSchedule.Checked = true;
                                this.comboBoxFrequecyType.SelectedItem = jo["backupfrequencytype"].ToString();
                                // The same hour-to-unit division as the JSON path.
                                if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Hours")
                                    this.numericUpDownFrequncy.Value = int.Parse(jo["backupfrequency"].ToString());
                                else if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Days")
                                    this.numericUpDownFrequncy.Value = int.Parse(jo["backupfrequency"].ToString()) / 24;
                                else if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Months")
                                    this.numericUpDownFrequncy.Value = int.Parse(jo["backupfrequency"].ToString()) / 720;
                                else if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Years")
                                    this.numericUpDownFrequncy.Value = int.Parse(jo["backupfrequency"].ToString()) / 8640;
                                this.textBoxAttemps.Text = jo["attempts"].ToString();
                            }
                            else
                            {
                                this.radioButtonOndemand.Checked = true;
                            }
                            this.textBoxBackupDir.Text = jo["backuppath"].ToString();
                            if (jo["backuptype"].ToString() == "copy")
                            {
                                this.radioButtonCopyData.Checked = true;
                            }
                            else if (jo["backuptype"].ToString() == "move")
                                this.radioButtonMoveData.Checked = true;
                            if (jo.ContainsKey("username"))
                            {
                                if (jo["username"].ToString() != "")
                                {
                                    checkBoxUseWindowsAuthentication.Checked = true;
                                    this.textBoxHostName.Text = jo["hostname"].ToString();
                                    this.textBoxUsername.Text = jo["username"].ToString();
                                    this.textBoxPassword.Text = encrypt_decrypt.Decrypt(jo["password"].ToString());
                                }
                                else
                                {
                                    this.checkBoxUseWindowsAuthentication.Checked = false;
                                }
                            }
                        }
                    }
                }
            }
            // Sets the enabled state explicitly, because CheckedChanged only fires when Checked
            // actually changes. If the box stays unchecked as at startup, the handler never runs.
            if (this.checkBoxUseWindowsAuthentication.Checked)
            {
                this.textBoxHostName.Enabled = true;
                this.textBoxUsername.Enabled = true;
                this.textBoxPassword.Enabled = true;
            }
            if (!this.checkBoxUseWindowsAuthentication.Checked)
            {
                this.textBoxHostName.Enabled = false;
                this.textBoxUsername.Enabled = false;
                this.textBoxPassword.Enabled = false;
            }            
        }

        /// <summary>
        /// Builds one settings dictionary from the controls. On-demand mode requires only a time
        /// key, while scheduled mode validates every field and colours the labels of missing fields
        /// red.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            List<Dictionary<string, object>> jo1 = new List<Dictionary<string, object>>();

            Dictionary<string, object> jo = new Dictionary<string, object>();

            if (radioButtonOndemand.Checked)
            {
                // Without a time key nothing is saved; the label turns red as the only feedback.
                if (this.comboBoxTimeKeys.SelectedIndex == -1)
                {
                    if (this.comboBoxTimeKeys.SelectedIndex == -1)
                        this.labelTimeKey.ForeColor = Color.Red;
                    else
                        this.labelTimeKey.ForeColor = Color.Black;
                }
                else
                {
                    jo.Clear();
                    jo1.Clear();
                    int ondemand = 1;
                    this.panelSchedule.Enabled = true;
                    int attr = 0;
                    try
                    {
                        // Non-numeric or empty attempts text becomes 0.
                        attr = int.Parse(this.textBoxAttemps.Text);
                    }
                    catch
                    {
                        attr = 0;
                    }
                    // Converts the frequency to hours: Days ×24, Months ×720 (30-day months),
                    // Years ×8640 (twelve such months). For example, 3 Days gives 72. The current
                    // schedule controls are stored even in on-demand mode.
                    decimal hours = 1;
                    if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Hours")
                        hours = this.numericUpDownFrequncy.Value * 1;
                    else if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Days")
                        hours = this.numericUpDownFrequncy.Value * 24;
                    else if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Months")
                        hours = this.numericUpDownFrequncy.Value * 24 * 30;
                    else if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Years")
                        hours = this.numericUpDownFrequncy.Value * 24 * 30 * 12;
                    string backuptype = "copy";
                    string backupsubtype = "full";
                    if (radioButtonCopyData.Checked)
                        backuptype = "copy";
                    else if (radioButtonMoveData.Checked)
                        backuptype = "move";
                    // The "_EP" suffix here is what load strips with its three-character cut.
                    jo["timekey"] = this.comboBoxTimeKeys.SelectedItem.ToString() + "_EP";
                    jo["attempts"] = attr;
                    jo["backuppath"] = this.textBoxBackupDir.Text;
                    jo["backuptype"] = backuptype;
                    jo["backupsubtype"] = backupsubtype;
                    // 1 marks on-demand; load checks for "0" to choose scheduled mode.
                    jo["on-demand"] = ondemand;
                    // loginuser keeps the user loaded with the settings, while ondemanduser
                    // records the current user.
                    jo["loginuser"] = uname;
                    jo["ondemanduser"] = common.USERNAME;
                    jo["backupfrequency"] = hours;
                    jo["backupfrequencytype"] = this.comboBoxFrequecyType.SelectedItem.ToString();
                    this.panelSchedule.Enabled = false;

                    if (checkBoxUseWindowsAuthentication.Checked)
                    {
                        jo["hostname"] = textBoxHostName.Text;
                        jo["username"] = textBoxUsername.Text;
                        jo["password"] = encrypt_decrypt.Encrypt(textBoxPassword.Text);
                    }
                    else
                    {
                        if (jo.ContainsKey("username"))
                        {
                            jo.Remove("hostname");
                            jo.Remove("username");
                            jo.Remove("password");
                        }
                    }
                    // Request receives a list holding the one dictionary, while ds.ExportRequest
                    // below receives the dictionary itself.
                    jo1.Add(jo);
                    Request["evacuation"] = jo1;
                    // Without "dstype" only Request changes and ds.ExportRequest is left as it
                    // was.
                    if (this.Request.Keys.Contains("dstype"))
                    {
                        // Clearing first ensures no keys from an earlier request survive next to
                        // the new three.
                        ds.ExportRequest.Clear();
                        ds.ExportRequest["evacuation"] = jo;
                        ds.ExportRequest["dstype"] = this.Request["dstype"];
                        ds.ExportRequest["operationtype"] = operationtype;
                    }
                    MessageBox.Show("Data source backup configuration has been saved successfully!", BelmeTor.BRAND_NAME_REG, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                // Scheduled mode needs a time key, a positive frequency, a unit, attempts text and
                // a folder, plus all three credential fields when authentication is checked.
                // Nothing is saved until all of these hold.
                if (this.comboBoxTimeKeys.SelectedIndex == -1
                || this.numericUpDownFrequncy.Value <= 0
                || this.comboBoxFrequecyType.SelectedIndex == -1
                || this.textBoxAttemps.Text == ""
                || this.textBoxBackupDir.Text == ""
                || (this.checkBoxUseWindowsAuthentication.Checked && (this.textBoxHostName.Text == "" || this.textBoxUsername.Text == "" || this.textBoxPassword.Text == ""))
                )
                {
                    if (this.comboBoxTimeKeys.SelectedIndex == -1)
                        this.labelTimeKey.ForeColor = Color.Red;
                    else
                        this.labelTimeKey.ForeColor = Color.Black;
                    if (this.comboBoxFrequecyType.SelectedIndex == -1)
                        this.labelDataRetentionDays.ForeColor = Color.Red;
                    else
                        this.labelDataRetentionDays.ForeColor = Color.Black;
                    // This check runs after the unit check and writes to the same label, so a
                    // positive frequency turns it black even when no unit is selected.
                    if (this.numericUpDownFrequncy.Value <= 0)
                        this.labelDataRetentionDays.ForeColor = Color.Red;
                    else
                        this.labelDataRetentionDays.ForeColor = Color.Black;
                    if (this.textBoxAttemps.Text == "")
                        this.labelAttempts.ForeColor = Color.Red;
                    else
                        this.labelAttempts.ForeColor = Color.Black;
                    if (this.textBoxBackupDir.Text == "")
                        this.labelBackupDir.ForeColor = Color.Red;
                    else
                        this.labelBackupDir.ForeColor = Color.Black;
                    // The credential labels are coloured from their own text alone, whatever the
                    // checkbox state.
                    if (this.textBoxHostName.Text == "")
                        this.labelHostName.ForeColor = Color.Red;
                    else
                        this.labelHostName.ForeColor = Color.Black;
                    if (this.textBoxUsername.Text == "")
                        this.labelUsername.ForeColor = Color.Red;
                    else
                        this.labelUsername.ForeColor = Color.Black;
                    if (this.textBoxPassword.Text == "")
                        this.labelPassword.ForeColor = Color.Red;
                    else
                        this.labelPassword.ForeColor = Color.Black;



                }
                else
                {
                    int attr = 0;
                    try
                    {
                        // int.Parse accepts a leading minus sign, so "-2" reaches the negative
                        // check below, while text that is not a number becomes 0 and passes it.
                        attr = int.Parse(this.textBoxAttemps.Text);
                    }
                    catch
                    {
                        attr = 0;
                    }
                    if (attr < 0)
                    {
                        this.labelAttempts.ForeColor = Color.Red;
                        MessageBox.Show("Numbers of attempts must be greater than 0", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    jo.Clear();
                    jo1.Clear();
                    int ondemand = 0;

                    string backuptype = "copy";
                    string backupsubtype = "full";
                    if (radioButtonCopyData.Checked)
                        backuptype = "copy";
                    else if (radioButtonMoveData.Checked)
                        backuptype = "move";
                    jo["timekey"] = this.comboBoxTimeKeys.SelectedItem.ToString() + "_EP";
                    jo["attempts"] = attr;
                    jo["backuppath"] = this.textBoxBackupDir.Text;
                    jo["backuptype"] = backuptype;
                    jo["backupsubtype"] = backupsubtype;
                    jo["on-demand"] = ondemand;
                    // Scheduled settings record the current user as loginuser, unlike on-demand
                    // save, which reuses uname.
                    jo["loginuser"] = common.USERNAME;
                    jo["ondemanduser"] = common.USERNAME;

                    decimal hours = 1;
                    // The same hour conversion as the on-demand branch.
                    if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Hours")
                        hours = this.numericUpDownFrequncy.Value * 1;
                    else if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Days")
                        hours = this.numericUpDownFrequncy.Value * 24;
                    else if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Months")
                        hours = this.numericUpDownFrequncy.Value * 24 * 30;
                    else if (this.comboBoxFrequecyType.SelectedItem.ToString() == "Years")
                        hours = this.numericUpDownFrequncy.Value * 24 * 30 * 12;

                    jo["backupfrequency"] = hours;
                    jo["backupfrequencytype"] = this.comboBoxFrequecyType.SelectedItem.ToString();

                    if (checkBoxUseWindowsAuthentication.Checked)
                    {
                        jo["hostname"] = textBoxHostName.Text;
                        jo["username"] = textBoxUsername.Text;
                        jo["password"] = encrypt_decrypt.Encrypt(textBoxPassword.Text);
                    }
                    else
                    {
                        if (jo.ContainsKey("username"))
                        {
                            jo.Remove("hostname");
                            jo.Remove("username");
                            jo.Remove("password");
                        }
                    }
                    jo1.Add(jo);
                    // As in the on-demand branch, Request gets the one-element list and ds gets
                    // the bare dictionary.
                    Request["evacuation"] = jo1;
                    if (this.Request.Keys.Contains("dstype"))
                    {
                        ds.ExportRequest.Clear();
                        ds.ExportRequest["evacuation"] = jo;
                        ds.ExportRequest["dstype"] = this.Request["dstype"];
                        ds.ExportRequest["operationtype"] = operationtype;
                    }
                    MessageBox.Show("Data source backup configuration has been saved successfully!", BelmeTor.BRAND_NAME_REG, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }


        }

        /// <summary>
        /// Marks the stored settings as absent and publishes Request to the owner; without "dstype"
        /// nothing happens at all.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {


            if (this.Request.Keys.Contains("dstype"))
            {
                // "None" is the marker that load skips. After the assignment below,
                // ds.ExportRequest and Request refer to the same dictionary.
                Request["evacuation"] = "None";
                ds.ExportRequest.Clear();
                ds.ExportRequest = Request;
                MessageBox.Show("Data source reset configuration has been saved successfully!", BelmeTor.BRAND_NAME_REG, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            // Uses a file dialog as a folder picker. With name validation and the file-exists
            // check turned off, the placeholder name lets the user accept while inside a folder,
            // and only the directory part is kept.
            OpenFileDialog fbd = new OpenFileDialog();
            fbd.ValidateNames = false;
            fbd.CheckFileExists = false;
            fbd.CheckPathExists = true;
            fbd.FileName = "Folder Selection.";
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Choosing D:\Backups with the placeholder name gives D:\Backups\Folder
                // Selection., which becomes D:\Backups\.
                this.textBoxBackupDir.Text = Path.GetDirectoryName(fbd.FileName) + "\\";
            }
        }

        /// <summary>
        /// The credential boxes are enabled only while the checkbox is checked.
        /// </summary>
        private void checkBoxUseWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUseWindowsAuthentication.Checked)
            {
                this.textBoxHostName.Enabled = true;
                this.textBoxUsername.Enabled = true;
                this.textBoxPassword.Enabled = true;
            }
            if (!checkBoxUseWindowsAuthentication.Checked)
            {
                this.textBoxHostName.Enabled = false;
                this.textBoxUsername.Enabled = false;
                this.textBoxPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Shared by both radio buttons. It reads only the on-demand button, so the schedule panel
        /// is enabled exactly when on-demand is unchecked.
        /// </summary>
        private void radioButtonOndemand_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonOndemand.Checked)
            {
                this.panelSchedule.Enabled = false;
            }
            else
            {
                this.panelSchedule.Enabled = true;
            }
        }

        /// <summary>
        /// AutoCheck is off on both buttons, so these Click handlers set both states themselves to
        /// keep them exclusive.
        /// </summary>
        private void radioButtonSchedule_Click(object sender, EventArgs e)
        {
            radioButtonSchedule.Checked = true;
            this.radioButtonOndemand.Checked = false;            
        }

        private void radioButtonOndemand_Click(object sender, EventArgs e)
        {
            radioButtonOndemand.Checked = true;
            this.radioButtonSchedule.Checked = false;            
        }

        /// <summary>
        /// Unchecking the box masks the password characters again.
        /// </summary>
        private void checkBoxShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowPassword.Checked)
            {
                this.textBoxPassword.UseSystemPasswordChar = false;
            }
            else
            {
                this.textBoxPassword.UseSystemPasswordChar = true;
            }
        }
    }
}
