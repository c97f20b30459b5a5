/*
 * A Windows Forms dialog that creates or updates an OPC-UA connector record on a back-end service.
 * loadData fetches an existing connector, fills the fields and repopulates the server list. The
 * SEARCH button asks a local discovery service for servers and caches their host and port by path
 * in opcserver_details. SAVE builds the shared Request dictionary from the fields and that cache
 * and posts it, first checking a tag count when updating. It then tells the owning BelmeTor to
 * reload its lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    public class OPC_UA_Configuration : Form
    {
        private Button buttonReset;
        private Button buttonSave;
        private TextBox textBoxProjectName;
        private Label labelProjectName;
        private RadioButton radiodiscovery;
        private TextBox texthostname;
        private Label lblhost;
        private Label labelport;
        private TextBox textport;
        private RadioButton radiomanual;
        private Label lblurl;
        private TextBox texturl;
        private Button buttonsearch;
        private ComboBox comboserver;
        private Label lblservername;

        /// <summary>
        /// Reads and writes the project name text box directly, so it is never null and is empty
        /// when nothing is typed.
        /// </summary>
        public string ProjectName
        {
            get { return textBoxProjectName.Text; }
            set { textBoxProjectName.Text = value; }
        }

        /// <summary>
        /// Shared payload: loadData writes the index, operation type and previous project name
        /// here, and the caller must also put a "ConnectorName" entry here before SAVE, because
        /// buttonSave_Click reads both before clearing it.
        /// </summary>
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        /// <summary>
        /// Keyed by server path as shown in comboserver; each value is a one-item list holding
        /// "server_path" and "portnumber". It is not cleared between searches, so entries
        /// accumulate.
        /// </summary>
        public Dictionary<string, object> opcserver_details = new Dictionary<string, object>();
        public string TargetURL = BelmeTor.TARGETURL + "/opc_ua";
        public string OperationType = "";
        /// <summary>
        /// Set from loadData's index argument and sent back on save; stays 0 if loadData was never
        /// called.
        /// </summary>
        private int indexs = 0;
        /// <summary>
        /// Owning window, refreshed after every save attempt that gets past validation.
        /// </summary>
        private BelmeTor ds = null;
        private System.ComponentModel.IContainer components = null;

        public OPC_UA_Configuration(BelmeTor d)
        {
            InitializeComponent();
            // A missing or unreadable icon file is ignored, leaving the designer icon in place.
            try { this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico"); } catch { }
            ds = d;
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // && binds tighter than ||, so this is true when the project name is empty, or
                // Discovery is chosen with an empty host or port, or Manual is chosen with an
                // empty URL; nothing is sent in that case.
                if (ProjectName == "" || radiodiscovery.Checked && (texthostname.Text == "" || textport.Text == "") || (radiomanual.Checked && texturl.Text == ""))
                {
                    if (ProjectName == "") { labelProjectName.ForeColor = System.Drawing.Color.Red; } else { labelProjectName.ForeColor = System.Drawing.Color.Black; }
                    if (radiodiscovery.Checked && (texthostname.Text == "" || textport.Text == "")) { lblhost.ForeColor = System.Drawing.Color.Red; labelport.ForeColor = System.Drawing.Color.Red; } else { lblhost.ForeColor = System.Drawing.Color.Black; labelport.ForeColor = System.Drawing.Color.Black; }
                    if (radiomanual.Checked && texturl.Text == "") { lblurl.ForeColor = System.Drawing.Color.Red; } else { lblurl.ForeColor = System.Drawing.Color.Black; }
                }
                else
                {
                    // Both the connector name and the old project name are read before
                    // Request.Clear below, which would otherwise drop them.
                    String ConnectorName = Request["ConnectorName"].ToString();
                    String oldprojectname;
                    if (OperationType == "UPDATE") { oldprojectname = Request["old_projectname"].ToString(); } else { oldprojectname = ProjectName; }
                    // Clearing removes keys loadData added, such as "type" and "name", so only the
                    // fields set below are posted.
                    Request.Clear();
                    Request["projectname"] = ProjectName;
                    Request["old_projectname"] = oldprojectname;
                    if (OperationType != "UPDATE")
                    {
                        Request["OperationType"] = "NEW";
                    } else Request["OperationType"] = "UPDATE";
                    if (radiomanual.Checked)
                    {
                        Request["url"] = texturl.Text;
                        Request["ConnectorType"] = "manual";
                    }
                    if (radiodiscovery.Checked)
                    {
                        Request["url"] = "opc.tcp://" + texthostname.Text + ":" + textport.Text + "/discovery/";
                        Request["ConnectorType"] = "discovery";
                    }
                    // Copies host and port of the selected server from the discovery cache; with
                    // no server selected SelectedItem is null and the resulting exception is shown
                    // by the catch below.
                    foreach (KeyValuePair<string, object> server in opcserver_details)
                    {
                        if (server.Key.ToString() == comboserver.SelectedItem.ToString())
                        {
                            // The cached value is a list of dictionaries; if it held several, the
                            // last one's values would win.
                            foreach (dynamic info in (dynamic)server.Value)
                            {
                                Request["server_path"] = info["server_path"];
                                Request["portnumber"] = info["portnumber"];
                            }
                        }
                    }
                    Request["opc_servername"] = comboserver.SelectedItem.ToString();
                    Request["ConnectorName"] = ConnectorName;
                    Request["index"] = indexs.ToString();
                    var content = Newtonsoft.Json.JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
                    var response = await Client.PostAsync(BelmeTor.TARGETURL + "/opc_ua/opcua-tag-count/", new System.Net.Http.StringContent(content, System.Text.Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();
                    // The body is expected to be a JSON string holding a number, for example
                    // "\"3\"", which becomes "3" and then 3.
                    String json = Newtonsoft.Json.JsonConvert.DeserializeObject<String>(responseString);
                    int output = int.Parse(json);
                    // Only an update of a connector with existing tags asks for confirmation;
                    // answering No posts nothing. New connectors and updates with a zero count go
                    // straight to the else branch.
                    if (output > 0 && OperationType == "UPDATE")
                    {
                        DialogResult dialogResult = MessageBox.Show(" is present in metadata.\nDo you really wants to update project?\nIf you pressed yes information will get updated from metadata also. ", "Status", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (dialogResult == DialogResult.Yes)
                        {
                            var content_data = Newtonsoft.Json.JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
                            var response_data = await Client.PostAsync(this.TargetURL + "/opcua-connection/", new System.Net.Http.StringContent(content_data, System.Text.Encoding.UTF8, "application/json"));
                            var responseString_data = await response_data.Content.ReadAsStringAsync();
                            int output_data = Newtonsoft.Json.JsonConvert.DeserializeObject<int>(responseString_data);
                            if (output_data > 0)
                            {
                                // After a successful save the current name becomes the old name,
                                // so a second SAVE from the same dialog targets the renamed
                                // record.
                                Request["old_projectname"] = ProjectName;
                                MessageBox.Show("Connector Updated Successfully!!!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Unable to Update connetor", "Status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    else
                    {
                        var content_new = Newtonsoft.Json.JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
                        var response_new = await Client.PostAsync(this.TargetURL + "/opcua-connection/", new System.Net.Http.StringContent(content_new, System.Text.Encoding.UTF8, "application/json"));
                        var responseString_new = await response_new.Content.ReadAsStringAsync();
                        // The result is read as a status: positive means saved, 0 already saved,
                        // negative connection failure.
                        int index = Newtonsoft.Json.JsonConvert.DeserializeObject<int>(responseString_new);
                        if (index > 0)
                        {
                            Request["old_projectname"] = ProjectName;
                            MessageBox.Show("OPC-UA details saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (index == 0)
                            MessageBox.Show("OPC-UA are already saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else
                            MessageBox.Show("Not able to connect OPC server", "status", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    // Runs on every path after validation, including when the user declined the
                    // update.
                    ds.LoadConnectors();
                    ds.LoadDataSources();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// One static client is shared by all instances of this dialog for every post.
        /// </summary>
        private static readonly System.Net.Http.HttpClient Client = new System.Net.Http.HttpClient();
        /// <summary>
        /// async void: callers cannot await it, and errors surface only as message boxes.
        /// </summary>
        public async void loadData(string index, string type, string operationtype, string name)
        {
            try
            {
            indexs = int.Parse(index);
            // OperationType set here decides in buttonSave_Click whether the save is treated as an
            // update.
            OperationType = operationtype;
            Request["index"] = index;
            Request["OperationType"] = operationtype;
            Request["type"] = type;
            Request["name"] = name;
            var content = Newtonsoft.Json.JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
            var response = await Client.PostAsync(BelmeTor.TARGETURL + "/opcua/get-connector/", new System.Net.Http.StringContent(content, System.Text.Encoding.UTF8, "application/json"));
            var responseString = await response.Content.ReadAsStringAsync();
            List<Dictionary<string, object>> column_list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
            foreach (Dictionary<string, object> data in column_list)
            {
                // Every returned row overwrites the fields, so with several rows the last one is
                // what the dialog shows.
                textBoxProjectName.Text = data["projectname"].ToString();
                // Setting the radio and text fields fires their change handlers, which empty
                // comboserver; that is why discovery runs after the fields are filled and the
                // selection is set last.
                if (data["ConnectorType"].ToString() == "discovery")
                {
                    radiodiscovery.Checked = true;
                    texthostname.Text = data["server_path"].ToString();
                    textport.Text = data["portnumber"].ToString();
                }
                else
                {
                    radiomanual.Checked = true;
                    texturl.Text = data["url"].ToString();
                }
                // Uses the stored URL, which for discovery connectors is the built opc.tcp
                // address, and blocks until the discovery service answers.
                discovery(data["url"].ToString());
                // The name can match only an entry that discovery has just added.
                comboserver.SelectedItem = data["opc_servername"].ToString();
                // Remembered so buttonSave_Click can tell the service which record a renamed
                // project came from.
                Request["old_projectname"] = data["projectname"].ToString();
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            this.ProjectName = "";
        }

        /// <summary>
        /// The designer sets Discovery checked before attaching CheckedChanged, so this applies the
        /// matching layout once at load; URL and host fields share one position and only one set is
        /// shown.
        /// </summary>
        private void OPC_Configuration_Load(object sender, EventArgs e)
        {
            if (this.radiodiscovery.Checked)
            {
                this.lblurl.Visible = false;
                this.texturl.Visible = false;
                this.lblhost.Visible = true;
                this.labelport.Visible = true;
                this.texthostname.Visible = true;
                this.textport.Visible = true;
            }
            if (this.radiomanual.Checked)
            {
                this.lblurl.Visible = true;
                this.texturl.Visible = true;
                this.lblhost.Visible = false;
                this.labelport.Visible = false;
                this.texthostname.Visible = false;
                this.textport.Visible = false;
            }
        }

        /// <summary>
        /// Shows the host and port fields and empties the server list, since servers found for the
        /// previous endpoint no longer apply.
        /// </summary>
        private void radiodiscovery_CheckedChanged(object sender, EventArgs e)
        {
            this.lblurl.Visible = false;
            this.texturl.Visible = false;
            this.lblhost.Visible = true;
            this.labelport.Visible = true;
            this.texthostname.Visible = true;
            this.textport.Visible = true;
            this.comboserver.SelectedIndex = -1;
            this.comboserver.Items.Clear();
        }

        /// <summary>
        /// Shows the URL field and empties the server list, mirroring
        /// radiodiscovery_CheckedChanged.
        /// </summary>
        private void radiomanual_CheckedChanged(object sender, EventArgs e)
        {
            this.lblurl.Visible = true;
            this.texturl.Visible = true;
            this.lblhost.Visible = false;
            this.labelport.Visible = false;
            this.texthostname.Visible = false;
            this.textport.Visible = false;
            this.comboserver.SelectedIndex = -1;
            this.comboserver.Items.Clear();
        }

        /// <summary>
        /// Synchronous call to a fixed local discovery service; network or parse errors propagate
        /// to the caller, which must catch them.
        /// </summary>
        public void discovery(String url)
        {
            var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://127.0.0.1:60015/connector/opcua/find_servers");
            request.ContentType = "application/json";
            request.Method = "POST";
            using (var streamWriter = new System.IO.StreamWriter(request.GetRequestStream()))
            {
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, object> { { "url", url } });
                streamWriter.Write(json);
            }
            Dictionary<string, object> python_response = new Dictionary<string, object>();
            var httpResponse = (System.Net.HttpWebResponse)request.GetResponse();
            using (var streamReader = new System.IO.StreamReader(httpResponse.GetResponseStream()))
            {
                python_response = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(streamReader.ReadToEnd());
            }
            // A JSON true arrives as a boxed bool, whose text is "True".
            if (python_response["success"].ToString() == "True")
            {
                // Every key except "success" is expected to hold an array of objects with "ip",
                // "port" and "path".
                foreach (KeyValuePair<string, object> server in python_response)
                {
                    if (server.Key.ToString() != "success")
                    {
                        foreach (Newtonsoft.Json.Linq.JToken data in Newtonsoft.Json.Linq.JArray.Parse(server.Value.ToString()))
                        {
                            List<Dictionary<string, object>> port = new List<Dictionary<string, object>>();
                            Dictionary<string, object> serverdetails = new Dictionary<string, object>();
                            serverdetails["server_path"] = data["ip"].ToString();
                            serverdetails["portnumber"] = data["port"].ToString();
                            // A path is added to the list once, while the cache entry for it is
                            // replaced each time, so the last entry with that path supplies host
                            // and port.
                            if (!this.comboserver.Items.Contains(data["path"].ToString()))
                                this.comboserver.Items.Add(data["path"].ToString());
                            port.Add(serverdetails);
                            opcserver_details[data["path"].ToString()] = port;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If neither mode is checked the URL stays empty and is still sent to discovery.
        /// </summary>
        private void buttonsearch_Click(object sender, EventArgs e)
        {
            String url = "";
            if (radiomanual.Checked) url = texturl.Text;
            if (radiodiscovery.Checked) url = "opc.tcp://" + texthostname.Text + ":" + textport.Text + "/discovery/";
            try
            {
                discovery(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Editing the URL, host or port invalidates the discovered servers, so the selection is
        /// reset and the list emptied.
        /// </summary>
        private void texturl_TextChanged(object sender, EventArgs e)
        {
            this.comboserver.SelectedIndex = -1;
            this.comboserver.Items.Clear();
        }

        private void texthostname_TextChanged(object sender, EventArgs e)
        {
            this.comboserver.SelectedIndex = -1;
            this.comboserver.Items.Clear();
        }

        private void textport_TextChanged(object sender, EventArgs e)
        {
            this.comboserver.SelectedIndex = -1;
            this.comboserver.Items.Clear();
        }

        /// <summary>
        /// Releases designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the host and port boxes start as localhost and 62652, and Discovery
        /// starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPC_UA_Configuration));
            this.buttonReset = new Button();
            this.buttonSave = new Button();
            this.textBoxProjectName = new TextBox();
            this.labelProjectName = new Label();
            this.radiodiscovery = new RadioButton();
            this.texthostname = new TextBox();
            this.lblhost = new Label();
            this.labelport = new Label();
            this.textport = new TextBox();
            this.radiomanual = new RadioButton();
            this.lblurl = new Label();
            this.texturl = new TextBox();
            this.buttonsearch = new Button();
            this.comboserver = new ComboBox();
            this.lblservername = new Label();
            this.SuspendLayout();
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonReset.BackgroundImage")));
            this.buttonReset.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonReset.ForeColor = System.Drawing.Color.White;
            this.buttonReset.Location = new System.Drawing.Point(202, 244);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(70, 35);
            this.buttonReset.TabIndex = 26;
            this.buttonReset.Text = "&RESET";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new EventHandler(this.buttonReset_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(14, 244);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 35);
            this.buttonSave.TabIndex = 25;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProjectName.Location = new System.Drawing.Point(13, 35);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(259, 25);
            this.textBoxProjectName.TabIndex = 18;
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectName.Location = new System.Drawing.Point(10, 15);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(78, 15);
            this.labelProjectName.TabIndex = 17;
            this.labelProjectName.Text = "Project Name";
            // 
            // radiodiscovery
            // 
            this.radiodiscovery.AutoSize = true;
            this.radiodiscovery.Checked = true;
            this.radiodiscovery.Location = new System.Drawing.Point(13, 66);
            this.radiodiscovery.Name = "radiodiscovery";
            this.radiodiscovery.Size = new System.Drawing.Size(76, 19);
            this.radiodiscovery.TabIndex = 29;
            this.radiodiscovery.TabStop = true;
            this.radiodiscovery.Text = "Discovery";
            this.radiodiscovery.UseVisualStyleBackColor = true;
            this.radiodiscovery.CheckedChanged += new EventHandler(this.radiodiscovery_CheckedChanged);
            // 
            // texthostname
            // 
            this.texthostname.Location = new System.Drawing.Point(13, 106);
            this.texthostname.Name = "texthostname";
            this.texthostname.Size = new System.Drawing.Size(106, 24);
            this.texthostname.TabIndex = 30;
            this.texthostname.Text = "localhost";
            this.texthostname.TextChanged += new EventHandler(this.texthostname_TextChanged);
            // 
            // lblhost
            // 
            this.lblhost.AutoSize = true;
            this.lblhost.Location = new System.Drawing.Point(10, 88);
            this.lblhost.Name = "lblhost";
            this.lblhost.Size = new System.Drawing.Size(87, 15);
            this.lblhost.TabIndex = 31;
            this.lblhost.Text = "Host Name / IP";
            // 
            // labelport
            // 
            this.labelport.AutoSize = true;
            this.labelport.Location = new System.Drawing.Point(134, 88);
            this.labelport.Name = "labelport";
            this.labelport.Size = new System.Drawing.Size(75, 15);
            this.labelport.TabIndex = 33;
            this.labelport.Text = "Port Number";
            // 
            // textport
            // 
            this.textport.Location = new System.Drawing.Point(137, 106);
            this.textport.Name = "textport";
            this.textport.Size = new System.Drawing.Size(135, 24);
            this.textport.TabIndex = 32;
            this.textport.Text = "62652";
            this.textport.TextChanged += new EventHandler(this.textport_TextChanged);
            // 
            // radiomanual
            // 
            this.radiomanual.AutoSize = true;
            this.radiomanual.Location = new System.Drawing.Point(137, 66);
            this.radiomanual.Name = "radiomanual";
            this.radiomanual.Size = new System.Drawing.Size(65, 19);
            this.radiomanual.TabIndex = 34;
            this.radiomanual.Text = "Manual";
            this.radiomanual.UseVisualStyleBackColor = true;
            this.radiomanual.CheckedChanged += new EventHandler(this.radiomanual_CheckedChanged);
            // 
            // lblurl
            // 
            this.lblurl.AutoSize = true;
            this.lblurl.Location = new System.Drawing.Point(10, 88);
            this.lblurl.Name = "lblurl";
            this.lblurl.Size = new System.Drawing.Size(28, 15);
            this.lblurl.TabIndex = 36;
            this.lblurl.Text = "URL";
            // 
            // texturl
            // 
            this.texturl.Location = new System.Drawing.Point(13, 106);
            this.texturl.Name = "texturl";
            this.texturl.Size = new System.Drawing.Size(259, 24);
            this.texturl.TabIndex = 35;
            this.texturl.TextChanged += new EventHandler(this.texturl_TextChanged);
            // 
            // buttonsearch
            // 
            this.buttonsearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonsearch.BackgroundImage")));
            this.buttonsearch.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonsearch.ForeColor = System.Drawing.Color.White;
            this.buttonsearch.Location = new System.Drawing.Point(194, 136);
            this.buttonsearch.Name = "buttonsearch";
            this.buttonsearch.Size = new System.Drawing.Size(78, 35);
            this.buttonsearch.TabIndex = 37;
            this.buttonsearch.Text = "&SEARCH";
            this.buttonsearch.UseVisualStyleBackColor = true;
            this.buttonsearch.Click += new EventHandler(this.buttonsearch_Click);
            // 
            // comboserver
            // 
            this.comboserver.FormattingEnabled = true;
            this.comboserver.Location = new System.Drawing.Point(12, 197);
            this.comboserver.Name = "comboserver";
            this.comboserver.Size = new System.Drawing.Size(259, 23);
            this.comboserver.TabIndex = 38;
            // 
            // lblservername
            // 
            this.lblservername.AutoSize = true;
            this.lblservername.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblservername.Location = new System.Drawing.Point(11, 176);
            this.lblservername.Name = "lblservername";
            this.lblservername.Size = new System.Drawing.Size(73, 15);
            this.lblservername.TabIndex = 39;
            this.lblservername.Text = "Server Name";
            // 
            // OPC_UA_Configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(284, 292);
            this.Controls.Add(this.lblservername);
            this.Controls.Add(this.comboserver);
            this.Controls.Add(this.buttonsearch);
            this.Controls.Add(this.lblurl);
            this.Controls.Add(this.texturl);
            this.Controls.Add(this.radiomanual);
            this.Controls.Add(this.labelport);
            this.Controls.Add(this.textport);
            this.Controls.Add(this.lblhost);
            this.Controls.Add(this.texthostname);
            this.Controls.Add(this.radiodiscovery);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxProjectName);
            this.Controls.Add(this.labelProjectName);
            this.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 390);
            this.MinimumSize = new System.Drawing.Size(300, 290);
            this.Name = "OPC_UA_Configuration";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "OPCUA Configuration";
            this.Load += new EventHandler(this.OPC_Configuration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
