/*
 * Lets the user set up backups of a data source, on demand or on a schedule, and stores that setup
 * on a local connector service over HTTP. On Load the form reads the stored setup from the
 * connector and fills the controls from it. Every edit re-runs validation_of_form, which enables
 * SAVE only for a complete set of fields. SAVE builds a JSON request from the controls, and RESET
 * posts a request that blanks the setup; both send it to the same create endpoint and show the
 * reply's "message". Scheduled frequencies are sent in hours and turned back into the chosen unit
 * when read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelmeTor
{
    public partial class ExportImport_Backup : Form
    {
        public List<string> timekey = new List<string>();
   
        /// <summary>
        /// The last "evacuation" dictionary built by SAVE. RESET clears it. GetEvacuation declares
        /// a local of the same name, so within this class only the save and reset handlers touch
        /// this field.
        /// </summary>
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        /// <summary>
        /// Holds the BelmeTor instance passed to the constructor.
        /// </summary>
        BelmeTor ds = null;
        /// <summary>
        /// One client serves every request of this form. Its Timeout is set in DataBackup_Load,
        /// before the first request, because HttpClient throws if Timeout is changed after it has
        /// sent a request.
        /// </summary>
        HttpClient httpClient = new HttpClient();
        public string operationtype = "";
        /// <summary>
        /// Set only by textBoxAttemps_TextChanged: true while the Attempts text parses as an int.
        /// validation_of_form needs it for the scheduled case.
        /// </summary>
        bool is_valid_attempt=false;
        /// <summary>
        /// Receives the owning BelmeTor instance and puts the form into its starting state: no
        /// schedule editing, and frequency unit "Minutes".
        /// </summary>
        public ExportImport_Backup(BelmeTor d)
        {
            InitializeComponent();
            // Loads icon.ico from the application's startup folder if present; any failure keeps
            // the icon set by the designer resources.
            try{this.Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath.ToString() + "\\icon.ico");}catch { }
            ds = d;
            panelSchedule.Enabled = false;
            // Index 0 is "Minutes" in the designer's item list, so SAVE and validation always see
            // a selected unit unless the user clears the combo text.
            comboBoxFrequecyType.SelectedIndex = 0;

        }

        /// <summary>
        /// Static, so it is shared by every instance of this form. It takes "loginuser" from a
        /// stored scheduled setup, and an on-demand SAVE sends it back as "loginuser".
        /// </summary>
        public static string uname = "";
        /// <summary>
        /// Points the form at the local connector and starts the read of the stored setup.
        /// GetEvacuation is async void, so Load returns before the reply arrives and the controls
        /// fill in later.
        /// </summary>
        private void DataBackup_Load(object sender, EventArgs e)
        {
            string ipAddress = "127.0.0.1";
            string port = "60005";
            TARGETURL = "http://" + ipAddress.ToString() + ":" + port + "/connector";
            //HTTP request time out 60 minutes 
            httpClient.Timeout = TimeSpan.FromMinutes(60);
            this.GetEvacuation();
        }

        /// <summary>
        /// Static base URL, assigned on each Load. The save and reset handlers rely on Load having
        /// run first.
        /// </summary>
        public static string TARGETURL;
        /// <summary>
        /// Fetches the stored setup and copies it into the controls. An empty or missing
        /// "evacuation" object leaves both radio buttons unchecked. In that case the backup folder,
        /// Browse button and credentials checkbox stay disabled until the user picks a mode.
        /// </summary>
        private async void GetEvacuation()
        {
            Dictionary<string, object> Request;
            try
            {
                HttpResponseMessage response = await httpClient.GetAsync(TARGETURL+ "/get-evacuation-metadata/");
                string responseString = await response.Content.ReadAsStringAsync();

                // Read the response and display it
                Request = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
            }
            catch (Exception)
            {
                // The connector is not running or answers no JSON: nothing is loaded, and the
                // controls keep their defaults.
                Request = new Dictionary<string, object>();
            }
            if (Request.ContainsKey("evacuation"))
            {
                string test = Request["evacuation"].ToString();
                // The connector reports "no setup" as an empty object, which is skipped here.
                if (Request["evacuation"].ToString() != "{}")
                {
                    try
                    {
                        // The usual path parses the value as a JObject. If any step inside fails,
                        // for example a missing key, the catch block reruns the same mapping on a
                        // plain dictionary obtained by a serialize/deserialize round trip.
                        JObject evac = JObject.Parse(Request["evacuation"].ToString());
                        // "on-demand" is "0" for a scheduled setup; any other value is treated as
                        // on-demand.
                        if (evac["on-demand"].ToString() == "0")
                        {
                            // AutoCheck is off, but setting Checked in code still raises
                            // CheckedChanged. That runs radioButtonOndemand_CheckedChanged, which
                            // enables the schedule panel and the other inputs.
                            radioButtonSchedule.Checked = true;
                            comboBoxFrequecyType.SelectedItem = evac["backupfrequencytype"].ToString();
                            // The frequency is stored in hours and converted back with integer
                            // division. Examples: Minutes 0.25 h gives 15; Days 48 h gives 2;
                            // Months 1440 h gives 2 (720 h per month); Years 8640 h gives 1. A
                            // result outside 1 to 1000 makes setting Value throw, and the catch
                            // path then runs.
                            if (comboBoxFrequecyType.SelectedItem.ToString() == "Minutes")
                                numericUpDownFrequncy.Value = int.Parse(Math.Round(double.Parse(evac["backupfrequency"].ToString()) * 60).ToString());
                            else if (comboBoxFrequecyType.SelectedItem.ToString() == "Hours")
                                numericUpDownFrequncy.Value = int.Parse(evac["backupfrequency"].ToString());
                            else if (comboBoxFrequecyType.SelectedItem.ToString() == "Days")
                                numericUpDownFrequncy.Value = int.Parse(evac["backupfrequency"].ToString()) / 24;
                            else if (comboBoxFrequecyType.SelectedItem.ToString() == "Months")
                                numericUpDownFrequncy.Value = int.Parse(evac["backupfrequency"].ToString()) / 720;
                            else if (comboBoxFrequecyType.SelectedItem.ToString() == "Years")
                                numericUpDownFrequncy.Value = int.Parse(evac["backupfrequency"].ToString()) / 8640;
                            // Writing this text raises textBoxAttemps_TextChanged, which sets
                            // is_valid_attempt from the loaded value.
                            textBoxAttemps.Text = evac["attempts"].ToString();
                            // Only this JObject path keeps the stored login user; the fallback
                            // path below does not set uname.
                            uname = evac["loginuser"].ToString();
                        }
                        else
                        {
                            radioButtonOndemand.Checked = true;
                        }
                        textBoxBackupDir.Text = evac["backuppath"].ToString();


                        // A non-empty "username" means credentials were saved, so the checkbox is
                        // ticked and all three fields are filled. The password passes through
                        // encrypt_decrypt.Decrypt, the counterpart of the Encrypt call used by
                        // SAVE.
                        if (evac.ContainsKey("username"))
                        {
                            if (evac["username"].ToString() != "")
                            {
                                checkBoxUseWindowsAuthentication.Checked = true;
                                textBoxHostName.Text = evac["hostname"].ToString();
                                textBoxUsername.Text = evac["username"].ToString();
                                textBoxPassword.Text = encrypt_decrypt.Decrypt(evac["password"].ToString());
                            }
                            else
                            {
                                checkBoxUseWindowsAuthentication.Checked = false;
                            }
                        }
                    }
                    catch
                    {
                        // Fallback mapping that reads the same keys through a Dictionary<string,
                        // object>. Any exception thrown here is not caught and ends this async
                        // void method.
                        string json = JsonConvert.SerializeObject(Request["evacuation"]);
                        Dictionary<string, object> evac = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
                        if (evac["on-demand"].ToString() == "0")
                        {
                            radioButtonSchedule.Checked = true;
                            comboBoxFrequecyType.SelectedItem = evac["backupfrequencytype"].ToString();
                            if (comboBoxFrequecyType.SelectedItem.ToString() == "Minutes")
                                numericUpDownFrequncy.Value = int.Parse(Math.Round(double.Parse(evac["backupfrequency"].ToString()) * 60).ToString());
                            else if (comboBoxFrequecyType.SelectedItem.ToString() == "Hours")
                                numericUpDownFrequncy.Value = int.Parse(evac["backupfrequency"].ToString());
                            else if (comboBoxFrequecyType.SelectedItem.ToString() == "Days")
                                numericUpDownFrequncy.Value = int.Parse(evac["backupfrequency"].ToString()) / 24;
                            else if (comboBoxFrequecyType.SelectedItem.ToString() == "Months")
                                numericUpDownFrequncy.Value = int.Parse(evac["backupfrequency"].ToString()) / 720;
                            else if (comboBoxFrequecyType.SelectedItem.ToString() == "Years")
                                numericUpDownFrequncy.Value = int.Parse(evac["backupfrequency"].ToString()) / 8640;
                            textBoxAttemps.Text = evac["attempts"].ToString();
                        }
                        else
                        {
                            radioButtonOndemand.Checked = true;
                        }
                        textBoxBackupDir.Text = evac["backuppath"].ToString();


                        if (evac.ContainsKey("username"))
                        {
                            if (evac["username"].ToString() != "")
                            {
                                checkBoxUseWindowsAuthentication.Checked = true;
                                textBoxHostName.Text = evac["hostname"].ToString();
                                textBoxUsername.Text = evac["username"].ToString();
                                textBoxPassword.Text = encrypt_decrypt.Decrypt(evac["password"].ToString());
                            }
                            else
                            {
                                checkBoxUseWindowsAuthentication.Checked = false;
                            }
                        }
                    }
                }
            }
            // Setting Checked above raises the checkbox handler only when the value changes. This
            // block syncs the enabled state of the credential boxes for every outcome, including
            // when nothing was loaded.
            if (checkBoxUseWindowsAuthentication.Checked == true)
            {
                textBoxHostName.Enabled = true;
                textBoxUsername.Enabled = true;
                textBoxPassword.Enabled = true;
            }
            if (checkBoxUseWindowsAuthentication.Checked == false)
            {
                textBoxHostName.Enabled = false;
                textBoxUsername.Enabled = false;
                textBoxPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the request from the current mode. On-demand needs no frequency check. Schedule
        /// mode checks its fields first, marks missing ones with red labels, and sends nothing if
        /// any is missing. When a request was built, it is posted and the reply is shown.
        /// </summary>
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            List<Dictionary<string, object>> ColumnDetails = new List<Dictionary<string, object>>();
            Dictionary<string, object> ExportRequest = new Dictionary<string, object>();
            if(radioButtonOndemand.Checked == true)
            {
                ExportRequest.Clear();
                ColumnDetails.Clear();
                int type = 1;
                // The panel is enabled and then disabled again further down, so after an on-demand
                // save it ends up disabled.
                panelSchedule.Enabled = true;
                int attempt;
                try
                {
                    // Attempts text that does not parse counts as 0 attempts.
                    attempt = int.Parse(textBoxAttemps.Text);
                }
                catch
                {
                    attempt = 0;
                }
                    string backuptype = "copy";
                    string backupsubtype = "full";
                    ExportRequest.Add("attempts", attempt);
                    ExportRequest.Add("backuppath", textBoxBackupDir.Text);
                    ExportRequest.Add("backuptype", backuptype);
                    ExportRequest.Add("backupsubtype", backupsubtype);
                    // 1 marks an on-demand request and 0 a scheduled one; GetEvacuation reads "0"
                    // as scheduled.
                    ExportRequest.Add("on-demand", type);
                    // On-demand keeps the login user taken from a stored scheduled setup (uname),
                    // and records the current user as "ondemanduser".
                    ExportRequest.Add("loginuser", uname);
                    ExportRequest.Add("ondemanduser", common.USERNAME);
                    // On-demand sends a frequency of 0, while still passing the unit selected in
                    // the combo.
                    ExportRequest.Add("backupfrequency", 0);
                    ExportRequest.Add("backupfrequencytype", comboBoxFrequecyType.SelectedItem.ToString());
                    panelSchedule.Enabled = false;
                    // Credentials are sent only while their checkbox is ticked; else they are stored empty.
                    ExportRequest.Add("hostname", checkBoxUseWindowsAuthentication.Checked ? textBoxHostName.Text : "");
                    ExportRequest.Add("username", checkBoxUseWindowsAuthentication.Checked ? textBoxUsername.Text : "");
                    // The password is passed through encrypt_decrypt.Encrypt before being sent,
                    // and GetEvacuation reverses this with Decrypt.
                    ExportRequest.Add("password", checkBoxUseWindowsAuthentication.Checked ? encrypt_decrypt.Encrypt(textBoxPassword.Text) : "");
                    ColumnDetails.Add(ExportRequest);
                    // Keeps the dictionary just built in the Request field; this happens before
                    // the POST, so it is kept even if the save then fails.
                    Request["evacuation"] = ExportRequest;

            }
            else
            {
                // In schedule mode, a missing unit, frequency, attempts or folder blocks the save.
                // So do missing credentials while the credentials checkbox is ticked.
                if (numericUpDownFrequncy.Value <= 0 || comboBoxFrequecyType.SelectedIndex == -1 || textBoxAttemps.Text == "" || textBoxBackupDir.Text == "" || (checkBoxUseWindowsAuthentication.Checked && (textBoxHostName.Text == "" || textBoxUsername.Text == "" || textBoxPassword.Text == "")))
                {
                    // Each label below is recoloured only from its own field's value. The
                    // frequency label is written twice, so its final colour follows the numeric
                    // value.
                    if (comboBoxFrequecyType.SelectedIndex == -1)
                        labelDataRetentionDays.ForeColor = Color.Red;
                    else
                        labelDataRetentionDays.ForeColor = Color.Black;
                    if (numericUpDownFrequncy.Value <= 0)
                        labelDataRetentionDays.ForeColor = Color.Red;
                    else
                        labelDataRetentionDays.ForeColor = Color.Black;
                    if(textBoxAttemps.Text=="")
                        labelAttempts.ForeColor = Color.Red;
                    else
                        labelAttempts.ForeColor = Color.Black;

                    if (textBoxBackupDir.Text == "")
                        labelBackupDir.ForeColor = Color.Red;
                    else
                        labelBackupDir.ForeColor = Color.Black;
                    if (textBoxHostName.Text == "")
                        labelHostName.ForeColor = Color.Red;
                    else
                        labelHostName.ForeColor = Color.Black;
                    if (textBoxUsername.Text == "")
                        labelUsername.ForeColor = Color.Red;
                    else
                        labelUsername.ForeColor = Color.Black;
                    if (textBoxPassword.Text == "")
                        labelPassword.ForeColor = Color.Red;
                    else
                        labelPassword.ForeColor = Color.Black;
                }
                else
                {
                    int attempt;
                    try
                    {
                        attempt = int.Parse(textBoxAttemps.Text);
                    }
                    catch
                    {
                        attempt = 0;
                    }

                    // A negative count passes the TextChanged parse check, so it is caught here.
                    // In that case no request is built, and the Count check below stops the POST.
                    if (attempt < 0)
                    {
                        labelAttempts.ForeColor = Color.Red;
                        System.Windows.Forms.MessageBox.Show("Numbers of attempts must be greater than 0", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        ExportRequest.Clear();
                        ColumnDetails.Clear();
                        int type = 0;
                            string backuptype = "copy";
                            string backupsubtype = "full";
                            ExportRequest.Add("attempts", attempt);
                            ExportRequest.Add("backuppath", textBoxBackupDir.Text);
                            ExportRequest.Add("backuptype", backuptype);
                            ExportRequest.Add("backupsubtype", backupsubtype);
                            ExportRequest.Add("on-demand", type);
                            ExportRequest.Add("loginuser", common.USERNAME);
                            ExportRequest.Add("ondemanduser", common.USERNAME);
                            // Converts the chosen unit to hours, with 30-day months and 12-month
                            // years. Minutes are cut to three decimals: 90 min gives 1.5 and 10
                            // min gives 0.166. 3 Days gives 72, 2 Months gives 1440, and 1 Year
                            // gives 8640.
                            decimal backupfrequency = 1;
                            if (comboBoxFrequecyType.SelectedItem.ToString() == "Minutes")
                                backupfrequency = Math.Truncate((numericUpDownFrequncy.Value / 60) * 1000) / 1000;
                            else if (comboBoxFrequecyType.SelectedItem.ToString() == "Hours")
                                backupfrequency = (numericUpDownFrequncy.Value) * (1);
                            else if (comboBoxFrequecyType.SelectedItem.ToString() == "Days")
                                backupfrequency = (numericUpDownFrequncy.Value * 24);
                            else if (comboBoxFrequecyType.SelectedItem.ToString() == "Months")
                                backupfrequency = (numericUpDownFrequncy.Value * 24 * 30);
                            else if (comboBoxFrequecyType.SelectedItem.ToString() == "Years")
                                backupfrequency = (numericUpDownFrequncy.Value * 24 * 30 * 12);
                            ExportRequest.Add("backupfrequency", backupfrequency);
                            ExportRequest.Add("backupfrequencytype", comboBoxFrequecyType.SelectedItem.ToString());
                            // Credentials are sent only while their checkbox is ticked; else they are stored empty.
                            ExportRequest.Add("hostname", checkBoxUseWindowsAuthentication.Checked ? textBoxHostName.Text : "");
                            ExportRequest.Add("username", checkBoxUseWindowsAuthentication.Checked ? textBoxUsername.Text : "");
                            ExportRequest.Add("password", checkBoxUseWindowsAuthentication.Checked ? encrypt_decrypt.Encrypt(textBoxPassword.Text) : "");
                            ColumnDetails.Add(ExportRequest);
                            Request["evacuation"] = ExportRequest;

                    }

                }
            }

            // A form with a missing or wrong field posts nothing.
            if (ExportRequest.Count == 0)
                return;
            // The dictionary is sent as indented JSON; the connector's reply is expected to be a
            // JSON object with a "message" key.
            string table_data = Newtonsoft.Json.JsonConvert.SerializeObject(ExportRequest, Newtonsoft.Json.Formatting.Indented);
            HttpContent Pagecontent = new StringContent(table_data, Encoding.UTF8, "application/json");
            Dictionary<string, object> Output;
            try
            {
                // The same create endpoint receives both saves and resets; the "on-demand" value
                // tells them apart.
                HttpResponseMessage response = await httpClient.PostAsync(TARGETURL + "/create-evacuation-metadata/ ", Pagecontent);
                string responseString = await response.Content.ReadAsStringAsync();

                Output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                // A reply without "message" is shown as a failed save too.
                if (!Output.ContainsKey("message"))
                    Output["message"] = "FAILED";
            }
            catch (Exception)
            {
                // The connector is not running or answers no JSON: shown as a failed save.
                Output = new Dictionary<string, object> { { "message", "FAILED" } };
            }
            // Only "UPDATED" and "FAILED" are shown. Any other message closes silently.
            if (Output["message"].ToString() == "UPDATED")
                System.Windows.Forms.MessageBox.Show("Data source backup configuration has been saved successfully!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (Output["message"].ToString() == "FAILED")
                System.Windows.Forms.MessageBox.Show("Error has been occurred while saving the configuration, please verify the configuration details and try again. If you get the same error, please contact our support team.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Blanks the stored setup by posting empty values with "on-demand" set to "reset". It does
        /// this with no confirmation and without checking any field. The controls on the form keep
        /// their current values.
        /// </summary>
        private async void buttonReset_Click(object sender, EventArgs e)
        {
            // Clears only the local copy of the last saved request; the server-side setup changes
            // through the POST below.
            Request.Clear();

            Dictionary<string, object> ExportRequest = new Dictionary<string, object>();
            string backuptype = "";
            string backupsubtype = "";
            ExportRequest.Add("attempts", "");
            ExportRequest.Add("backuppath", "");
            ExportRequest.Add("backuptype", backuptype);
            ExportRequest.Add("backupsubtype", backupsubtype);
            ExportRequest.Add("on-demand", "reset");
            ExportRequest.Add("loginuser", common.USERNAME);
            ExportRequest.Add("ondemanduser", common.USERNAME);
            // A numeric 0 for the frequency, as on-demand SAVE sends, while "attempts" is sent as
            // an empty string.
            ExportRequest.Add("backupfrequency", 0);
            ExportRequest.Add("backupfrequencytype", "");
            ExportRequest.Add("hostname", "");
            ExportRequest.Add("username", "");
            ExportRequest.Add("password", "");

            string table_data = Newtonsoft.Json.JsonConvert.SerializeObject(ExportRequest, Newtonsoft.Json.Formatting.Indented);
            HttpContent Pagecontent = new StringContent(table_data, Encoding.UTF8, "application/json");
            Dictionary<string, object> Output;
            try
            {
                HttpResponseMessage response = await httpClient.PostAsync(TARGETURL + "/create-evacuation-metadata/ ", Pagecontent);
                string responseString = await response.Content.ReadAsStringAsync();

                Output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                // A reply without "message" is shown as a failed save too.
                if (!Output.ContainsKey("message"))
                    Output["message"] = "FAILED";
            }
            catch (Exception)
            {
                // The connector is not running or answers no JSON: shown as a failed save.
                Output = new Dictionary<string, object> { { "message", "FAILED" } };
            }
            // Replies other than "UPDATED" or "FAILED" close without a message, as in SAVE.
            if (Output["message"].ToString() == "UPDATED")
                System.Windows.Forms.MessageBox.Show("Data source reset configuration has been saved successfully!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (Output["message"].ToString() == "FAILED")
                System.Windows.Forms.MessageBox.Show("Error has been occurred while saving the configuration, please verify the configuration details and try again. If you get the same error, please contact our support team.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Uses a file dialog as a folder picker. Name and existence checks are turned off so the
        /// user can accept the placeholder name in any existing folder. The file name is then
        /// dropped, keeping only its folder.
        /// </summary>
        private void btn_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.ValidateNames = false;
            fd.CheckFileExists = false;
            fd.CheckPathExists = true;
            // Placeholder shown in the file-name box; only its folder part is kept.
            fd.FileName = "Folder Selection.";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // Keeps the folder of the chosen name and appends a backslash. For example,
                // accepting the placeholder inside D:\Data gives "D:\Data\". Setting the text
                // raises textBoxBackupDir_TextChanged, so validation re-runs.
                textBoxBackupDir.Text = System.IO.Path.GetDirectoryName(fd.FileName) + @"\";
            }
        }

        /// <summary>
        /// Turns the three credential boxes on or off with the checkbox. Show password is allowed
        /// only when credentials are on and a password has been typed. Validation re-runs
        /// afterwards.
        /// </summary>
        private void checkBoxUseWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUseWindowsAuthentication.Checked == true)
            {
                textBoxHostName.Enabled = true;
                textBoxUsername.Enabled = true;
                textBoxPassword.Enabled = true;
            }
            if (checkBoxUseWindowsAuthentication.Checked == false)
            {
                textBoxHostName.Enabled = false;
                textBoxUsername.Enabled = false;
                textBoxPassword.Enabled = false;
            }
            if (checkBoxUseWindowsAuthentication.Checked == true && textBoxPassword.Text.Length > 0)
            {
                checkBoxShowPassword.Enabled = true;                
            }
            else
            {
                checkBoxShowPassword.Enabled = false;
            }
            validation_of_form(sender, e);
            
        }

        /// <summary>
        /// Wired to CheckedChanged of both radio buttons. A single click changes both buttons, so
        /// this runs twice per switch. The schedule panel is editable only in Schedule mode.
        /// </summary>
        private void radioButtonOndemand_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonOndemand.Checked == true)
            {
                panelSchedule.Enabled = false;              
            }
            else
            {
                panelSchedule.Enabled = true;                             
            }
            // Backup folder, Browse and the credentials checkbox start disabled in the designer.
            // They become usable the first time either mode is chosen, and no handler disables
            // them again.
            textBoxBackupDir.Enabled = true;
            checkBoxUseWindowsAuthentication.Enabled = true;
            btn_Browse.Enabled = true;
            validation_of_form(sender, e);
        }
        /// <summary>
        /// Sets buttonSave.Enabled from four accepted combinations: either mode, each with or
        /// without credentials. On-demand needs only a folder, plus host, user and password when
        /// credentials are on. Schedule also needs a frequency within the control's 1 to 1000
        /// range, a unit, and is_valid_attempt. Every other state disables SAVE.
        /// </summary>
        private void validation_of_form(object sender, EventArgs e)
        {
            
            if ((radioButtonOndemand.Checked == true && checkBoxUseWindowsAuthentication.Checked == false && textBoxBackupDir.Text.Length>0))
            {
                buttonSave.Enabled = true;
            }
            else if (radioButtonOndemand.Checked == true && checkBoxUseWindowsAuthentication.Checked == true && textBoxBackupDir.Text.Length > 0 && textBoxHostName.Text.Length>0 && textBoxUsername.Text.Length > 0 && textBoxPassword.Text.Length > 0)
            {
                buttonSave.Enabled = true;
            }
            else if ((radioButtonSchedule.Checked == true && numericUpDownFrequncy.Value <= numericUpDownFrequncy.Maximum && numericUpDownFrequncy.Value >= numericUpDownFrequncy.Minimum && comboBoxFrequecyType.Text.Length>0 && is_valid_attempt==true && textBoxBackupDir.Text.Length>0 && checkBoxUseWindowsAuthentication.Checked == false))
            {
                buttonSave.Enabled = true;
            }
            else if ((radioButtonSchedule.Checked == true && numericUpDownFrequncy.Value <= numericUpDownFrequncy.Maximum && numericUpDownFrequncy.Value >= numericUpDownFrequncy.Minimum && comboBoxFrequecyType.Text.Length > 0 && is_valid_attempt == true && textBoxBackupDir.Text.Length > 0 && checkBoxUseWindowsAuthentication.Checked == true && textBoxHostName.Text.Length>0 && textBoxUsername.Text.Length > 0 && textBoxPassword.Text.Length > 0))
            {
                buttonSave.Enabled = true;
            }
            else
            {
                buttonSave.Enabled = false;
            }
        }

        /// <summary>
        /// Both radio buttons have AutoCheck off, so these click handlers set the pair by hand and
        /// keep only one checked.
        /// </summary>
        private void radioButtonSchedule_Click(object sender, EventArgs e)
        {
            radioButtonSchedule.Checked = true;
            radioButtonOndemand.Checked = false;
        }

        private void radioButtonOndemand_Click(object sender, EventArgs e)
        {
            radioButtonOndemand.Checked = true;
            radioButtonSchedule.Checked = false;
        }

        /// <summary>
        /// Shows the password in plain text while the box is ticked and masks it otherwise.
        /// </summary>
        private void checkBoxShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowPassword.Checked == true)
            {
                textBoxPassword.UseSystemPasswordChar = false;
            }
            else
            {
                textBoxPassword.UseSystemPasswordChar = true;
            }
        }

        /// <summary>
        /// Sets is_valid_attempt from whether the text parses as an int. Negative numbers such as
        /// "-3" parse and count as valid here. A lone "-" or any other text that does not parse
        /// shows an error and clears the box. Clearing the box re-enters this handler with empty
        /// text, which leaves the flag false.
        /// </summary>
        private void textBoxAttemps_TextChanged(object sender, EventArgs e)
        {
            labelAttempts.ForeColor = Color.Black;
            is_valid_attempt = false;
            if (textBoxAttemps.Text.Length > 0)
            {         
                try
                {
                    int s = int.Parse(textBoxAttemps.Text);
                    is_valid_attempt = true;
                }
                catch 
                {
                    if(textBoxAttemps.Text.ToString()=="-")
                    {
                        labelAttempts.ForeColor = Color.Red;
                        System.Windows.Forms.MessageBox.Show("Numbers of attempts must be greater than 0", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        textBoxAttemps.Text = ""; 
                    }
                    else
                    {
                        labelAttempts.ForeColor = Color.Red;
                        System.Windows.Forms.MessageBox.Show("Attempts field should have numeric value", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                        textBoxAttemps.Text = "";    
                    }
                }
            }
            validation_of_form(sender, e);
        }

        private void textBoxBackupDir_TextChanged(object sender, EventArgs e)
        {
            validation_of_form(sender, e);
        }

        /// <summary>
        /// Show password is allowed only while the password box holds text. The credentials
        /// checkbox handler also requires credentials to be ticked.
        /// </summary>
        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            if (textBoxPassword.Text.Length > 0)
            {
                checkBoxShowPassword.Enabled = true;
            }
            else
            {
                checkBoxShowPassword.Enabled = false;
            }
            validation_of_form(sender, e);
        }

        private void textBoxHostName_TextChanged(object sender, EventArgs e)
        {
            validation_of_form(sender, e);
        }

        private void textBoxUsername_TextChanged(object sender, EventArgs e)
        {
            validation_of_form(sender, e);
            
        }

        /// <summary>
        /// The frequency, unit, folder, host and user handlers only re-run validation so that SAVE
        /// follows the current input.
        /// </summary>
        private void numericUpDownFrequncy_ValueChanged(object sender, EventArgs e)
        {
            validation_of_form(sender, e);
        }

        private void comboBoxFrequecyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            validation_of_form(sender, e);
        }
    }
}
