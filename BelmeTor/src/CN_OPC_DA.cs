/*
 * Edits one OPC-DA connection in a WinForms form and sends it as JSON to TargetURL.
 * InitializeConnector reads "OperationType" from the Request dictionary to choose new or update
 * mode. SetDefaults then fills the host lists from a helper service on localhost and, in update
 * mode, restores the stored hosts and servers. The Fetch Server buttons and the update path get
 * server names from the same service through FetchOPCServerNames and GetOPCServer, on the port
 * held in OpcDaPort. Save checks the fields, rebuilds Request from the controls and awaits
 * save_update_connector, which sends a PUT or a POST. Callers set Request and ConnectorName before
 * InitializeConnector, because SetDefaults reads both.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace BelmeTor
{
   
    /// <summary>
    /// Form for creating or editing one OPC-DA connection. It lists hosts and OPC servers from a
    /// helper service on localhost, then sends the chosen settings to TargetURL as JSON.
    /// </summary>
    public class CN_OPC_DA : Form
    {

        /// <summary>
        /// Reads and writes the project-name text box directly, so it always matches what the user
        /// sees.
        /// </summary>
        public String ProjectName
        {

            set
            {
                textBoxProjectName.Text = value;
            }
            get
            {

                return textBoxProjectName.Text;
            }
        }

        /// <summary>
        /// Holds the stored settings plus "OperationType" when the form opens, which
        /// InitializeConnector and SetDefaults read. Save replaces it with a new dictionary built
        /// from the controls, and save_update_connector serializes that one.
        /// </summary>
        public IDictionary<String, object> Request = new Dictionary<String, object>();
        /// <summary>
        /// A field initializer runs once per instance, so a later change to
        /// CommonVariables.TARGETURL doesn't reach a form that already exists.
        /// </summary>
        public string TargetURL = CommonVariables.TARGETURL + "connections";

        /// <summary>
        /// GetOPCServer builds its URL from this value with no fallback, so SetDefaults or
        /// GetPCName must set it before any server fetch.
        /// </summary>
        public string OpcDaPort = "";
        /// <summary>
        /// Holds "UPDATE" only when InitializeConnector finds that exact value. Otherwise it stays
        /// empty and Save treats the connection as new.
        /// </summary>
        public string OperationType = "";
        /// <summary>
        /// Whether this contains "NEW" decides two things: the helper-service port in SetDefaults
        /// and the "type" value sent on save. The default value selects the new-connector port and
        /// "OPC-DA-NEW".
        /// </summary>
        public string ConnectorName = "OPC-DA-NEW";
        public string ConnectorType = "OPC-DA-NEW";

        /// <summary>
        /// Save replaces this with a new Spinner before showing it. The form closes it after the
        /// reply, or in buttonSave_Click's catch when the send fails.
        /// </summary>
        private Spinner spinner = new Spinner();
        /// <summary>
        /// The form shows the wait cursor and spinner only while IsBusy is false, and it calls
        /// CancelAsync after each remote step.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();

        private IContainer components = null;
 
        public CN_OPC_DA()
        {
            
            // This runs first so the controls exist before any other member touches them.
            InitializeComponent();

            // Without this setting, every CancelAsync call in the form would throw
            // InvalidOperationException.
            bw.WorkerSupportsCancellation = true;

        }

       
        /// <summary>
        /// Reads the current panel sizes, so it has to run again after the container changes size
        /// for panel1 to stay centred. Dock Fill resizes the outer panel on its own, but panel1's
        /// location is set only here.
        /// </summary>
        public void ResizeUIComponents()
        {

            panelOPCDAConnector.Dock = DockStyle.Fill;
            // This centres panel1 horizontally and centres it vertically within the height above a
            // 100-pixel band at the bottom. With the designer sizes (756x405 outer, 747x393
            // inner), x = 378 - 373 = 5 and y = 152 - 196 = -44. Integer division drops the odd
            // pixel.
            int x = panelOPCDAConnector.Width / 2 - (panel1.Width / 2);
            int y = ((panelOPCDAConnector.Height - 100) / 2 - (panel1.Height / 2));
            panel1.Location = new Point(x, y);


        }

        private void labelPortNumber_Click(object sender, EventArgs e)
        {

        }

        private void textBoxPort_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the form in a fixed order: port, then host lists, then the stored selections in
        /// update mode. The port comes first because GetPCName and FetchOPCServerNames both build
        /// their URLs from OpcDaPort.
        /// </summary>
        private void SetDefaults(bool update)
        {
            // The wait cursor is set only while the worker is not busy.
            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
            }

            // A random name is generated only for a new connection; an update keeps the stored
            // project name.
            if(!update) textBoxProjectName.Text = CommonFunctions.GetRandomString("OPC_DA_CN");

            // The port choice follows ConnectorName: names containing "NEW" use the new-connector
            // port.
            if (ConnectorName.Contains("NEW"))
                OpcDaPort = Common.opc_da_new_port_number;
            else
                OpcDaPort = Common.opc_da_old_port_number;

            // GetResponse is synchronous, so the UI thread waits here until the service replies or
            // the request fails.
            var arr = GetPCName();
            if (arr != null)
            {
                // The same host list fills both the primary and the secondary drop-down.
                foreach (var temp in (JArray)arr.SelectToken("GetComputersResult"))
                {

                    // Hosts are added without the Contains check used for the server lists, so a
                    // second SetDefaults call would list each host twice.
                    comboBoxHostname1.Items.Add(temp.Value<string>().ToString());
                    comboBoxHostname2.Items.Add(temp.Value<string>().ToString());

                }
            }

            // This test ignores case, while InitializeConnector only sets OperationType when the
            // value is exactly "UPDATE".
            if(OperationType.ToLower() == "update")
            {

                //set primary values

                if (Request.ContainsKey("server_path"))
                {
                    // A stored host is selected only if the helper service still reports it. The
                    // server list is still fetched for it either way.
                    if (comboBoxHostname1.Items.Contains(Request["server_path"].ToString()))
                    {
                        // Selecting the item also sets Text, and Save reads the host from Text.
                        comboBoxHostname1.SelectedItem = Request["server_path"].ToString();
                    }

                    // When the service fails, this returns an empty list. The stored server below
                    // then can't be selected, the server box stays empty, and Save flags it.
                    var serverNames = FetchOPCServerNames(Request["server_path"].ToString());
                    foreach (var temp in serverNames)
                    {
                        // The Contains check keeps repeated fetches from adding duplicate server
                        // names.
                        if (!comboBoxOPCServer1.Items.Contains(temp.ToString())) comboBoxOPCServer1.Items.Add(temp.ToString());
                    }

                    // A stored server name is selected only if the fetched list has it. Otherwise
                    // the box stays empty and the user must pick again.
                    if (Request.ContainsKey("opc_servername"))
                    {
                        if (comboBoxOPCServer1.Items.Contains(Request["opc_servername"].ToString()))
                        {
                            comboBoxOPCServer1.SelectedItem = Request["opc_servername"].ToString();
                        }
                    }
                }


                //set secondary values

                if (Request.ContainsKey("server_path_sec") && Request["server_path_sec"].ToString() != "")
                {
                    // This block mirrors the primary one with the "_sec" keys. Its guard matches
                    // the empty string Save sends when there is no secondary.
                    if (comboBoxHostname2.Items.Contains(Request["server_path_sec"].ToString()))
                    {
                        comboBoxHostname2.SelectedItem = Request["server_path_sec"].ToString();
                    }

                    var serverNames = FetchOPCServerNames(Request["server_path_sec"].ToString());

                    foreach (var temp in serverNames)
                    {
                        if (!comboBoxOPCServer2.Items.Contains(temp.ToString())) comboBoxOPCServer2.Items.Add(temp.ToString());
                    }

                    if (Request.ContainsKey("opc_servername_sec"))
                    {
                        if (comboBoxOPCServer2.Items.Contains(Request["opc_servername_sec"].ToString()))
                        {
                            comboBoxOPCServer2.SelectedItem = Request["opc_servername_sec"].ToString();
                        }
                    }

                }
                // DropDownWidth is resized only when the list has entries.
                if (comboBoxOPCServer1.Items.Count > 0) comboBoxOPCServer1.DropDownWidth = CommonFunctions.DropDownWidth(comboBoxOPCServer1);
                if (comboBoxOPCServer2.Items.Count > 0) comboBoxOPCServer2.DropDownWidth = CommonFunctions.DropDownWidth(comboBoxOPCServer2);

            }

            try
            {
                // From the UI thread, Invoke runs the delegate at once. It throws when the form
                // has no window handle yet, as when SetDefaults runs before the form is shown, and
                // the catch then resets the cursor directly.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    Cursor.Current = Cursors.Default;
                }));
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
            }


            // CancelAsync only flags cancellation; it has no effect on a worker that isn't
            // running.
            this.bw.CancelAsync();

        }



        /// <summary>
        /// Asks the helper service for the computer list with a GET and returns the parsed JSON, or
        /// null after showing an error.
        /// </summary>
        public JToken GetPCName()
        {
            try
            {
                // The fallback applies only while the port is still empty, and it keeps the port
                // for later calls.
                if (OpcDaPort == "") OpcDaPort = Common.opc_da_new_port_number;
                // GetPCName keeps the port SetDefaults chose from ConnectorName, so GetOPCServer
                // later asks the same service; only a call before SetDefaults takes the
                // new-connector port.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("http://localhost:" + OpcDaPort + "/EvdeMexService/" + "GetComputers/"));
                request.Method = "GET";
                // A non-success status makes GetResponse throw WebException, so the catch reports
                // it the same way as a service that can't be reached.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                String temp;
                using (Stream stream = response.GetResponseStream())
                {
                    // The reply is decoded as UTF-8 before it is parsed.
                    StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                    temp = reader.ReadToEnd();
                }

                // The response is parsed as raw JSON. SetDefaults expects a "GetComputersResult"
                // array of host name strings in it.
                return JToken.Parse(temp);
            }
            catch (Exception ex)
            {
                // On any failure the user is told and null is returned, and SetDefaults then
                // leaves both host lists empty.
                MessageBox.Show("Not able to connect OPC Client", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

        }

        /// <summary>
        /// Entry point once the caller has filled Request. It sets the mode, and each of its three
        /// paths calls SetDefaults exactly once.
        /// </summary>
        public void InitializeConnector()
        {
           
              
            // The "OperationType" key decides the mode. Only "UPDATE" loads the stored project
            // name and locks the name box so the PUT URL keeps pointing at the same connection.
            if (Request.ContainsKey("OperationType"))
                {

                    if (Request["OperationType"].ToString() == "UPDATE")
                    {

                    OperationType = "UPDATE";
                   
                    // In update mode Request must already hold "projectname", or the indexer
                    // throws.
                    textBoxProjectName.Text = Request["projectname"].ToString();
                    textBoxProjectName.Enabled = false;

                        // Passing true keeps the project name just loaded from being replaced by a
                        // generated one.
                        SetDefaults(true);

                    }
                    else
                    {

                        SetDefaults(false);

                    }
                }
                else {

                    // With no "OperationType" key at all, the connection is treated as new and
                    // gets a generated name.
                    SetDefaults(false);

                }

          
        }

        private void panelVTscadaConnector_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Cancel only sets the two shared flags. The form neither closes nor clears its fields
        /// here.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;
        }

        /// <summary>
        /// Checks the fields, rebuilds Request and awaits save_update_connector. Because the
        /// handler is async void, the try/catch around the await is the only place a failed send is
        /// handled.
        /// </summary>
        private async void buttonSave_Click(object sender, EventArgs e)
        {

            // Save needs a project name, a primary host and a primary server. Secondary host and
            // secondary server must be both filled or both empty; one without the other is
            // rejected.
            if (this.ProjectName == "" || this.comboBoxOPCServer1.Text == "" || this.comboBoxHostname1.Text == "" || (this.comboBoxHostname2.Text != "" && this.comboBoxOPCServer2.Text == "") || (this.comboBoxHostname2.Text == "" && this.comboBoxOPCServer2.Text != ""))
            {

                // Each field label is repainted on every failed attempt, so a field the user has
                // corrected goes back to black.
                if (ProjectName == "") this.labelProjectName.ForeColor = Color.Red;
                else labelProjectName.ForeColor = Color.Black;

                if (this.comboBoxHostname1.Text == "") this.labelPCName1.ForeColor = Color.Red;
                else labelPCName1.ForeColor = Color.Black;

                if (this.comboBoxOPCServer1.Text == "") this.labelOPCServer.ForeColor = Color.Red;
                else labelOPCServer.ForeColor = Color.Black;


                // Example: host2 "H2" with server2 empty turns labelOPCServer2 red. Host2 empty
                // with server2 "S2" turns labelSecondary red, which is the host label of the
                // secondary group.
                if (this.comboBoxHostname2.Text != "" && this.comboBoxOPCServer2.Text == "")
                {
                    this.labelOPCServer2.ForeColor = Color.Red;
                }
                else this.labelOPCServer2.ForeColor = Color.Black;


                if (this.comboBoxHostname2.Text == "" && this.comboBoxOPCServer2.Text != "")
                {
                    this.labelSecondary.ForeColor = Color.Red;
                }
                else this.labelSecondary.ForeColor = Color.Black;

            }
            else
            {

                // A fresh dictionary replaces the one loaded for editing, so only the keys set
                // below are sent.
                Request = new Dictionary<String, object>();

                Request["projectname"] = this.ProjectName;
                Request["server_path"] = this.comboBoxHostname1.Text;
                Request["opc_servername"] = this.comboBoxOPCServer1.Text;

                // When no secondary is selected, an empty string is sent rather than leaving the
                // key out. SetDefaults treats an empty "server_path_sec" as having no secondary.
                if (comboBoxHostname2.Text != "") Request["server_path_sec"] = this.comboBoxHostname2.Text;
                else Request["server_path_sec"] = "";

                if (comboBoxOPCServer2.Text != "") Request["opc_servername_sec"] = this.comboBoxOPCServer2.Text;
                else Request["opc_servername_sec"] = "";

                // The failover box accepts typed text, so any value can be sent here, not only the
                // listed items.
                Request["failover"] = comboBoxFailOver.Text;

                // The "type" value depends only on whether ConnectorName contains "NEW".
                // ConnectorType is sent unchanged as "connector_type".
                if (ConnectorName.Contains("NEW"))
                    Request["type"] = "OPC-DA-NEW";
                else
                    Request["type"] = "OPC-DA";

                // Any OperationType other than exactly "UPDATE" is sent as "NEW", and
                // save_update_connector makes the same exact, case-sensitive test.
                if (OperationType != "UPDATE")
                {
                    Request["OperationType"] = "NEW";
                }
                else Request["OperationType"] = "UPDATE"; 

                Request["connector_type"] = ConnectorType;
                // The project name is sent twice. save_update_connector reads "connection_name" to
                // build the request URL, so this key must be set before the call.
                Request["connection_name"] = ProjectName;
                // ConnectorName goes out unchanged, next to the "type" value derived from it
                // above.
                Request["ConnectorName"] = ConnectorName;

                try
                {
                    // After the await, the rest of the handler resumes on the UI thread, so the
                    // controls touched after the send are updated from that thread.
                    await save_update_connector();
                }
                catch (Exception ex)
                {
                    // This undoes the wait state that save_update_connector set before the call
                    // that failed: the cursor, the spinner and the disabled panel. The send,
                    // reading the body, parsing JSON and the casts on "success" or "reason" can
                    // all end up here.
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed) spinner.Close();
                    panel1.Enabled = true;
                    MessageBox.Show("Not able to save connection details.\n" + ex.Message, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

        }


        /// <summary>
        /// An update sends a PUT and anything else sends a POST. Both go to TargetURL plus "/" plus
        /// the connection name plus "/". panel1 is disabled while the request runs, which blocks a
        /// second click on Save.
        /// </summary>
        public async Task save_update_connector()
        {

            var httpAuthClient = CommonFunctions.GetHTTPAuthClient();

            // Indented output only adds whitespace, so the receiver gets the same keys and values
            // either way.
            String content = Newtonsoft.Json.JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
           
            // The two branches differ only in HTTP verb and message wording; a change to one
            // usually belongs in the other.
            if (OperationType == "UPDATE")
            {

                panel1.Enabled = false;
                if (!bw.IsBusy)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // A new Spinner is made each time because a form closed after Show is disposed
                    // and can't be shown again.
                    spinner = new Spinner();
                    spinner.Show();
                }

                // Example: with connection name "abc", the PUT goes to TargetURL + "/abc/", and
                // the body carries the same name again.
                var response = await httpAuthClient.PutAsync(TargetURL + "/"+Request["connection_name"].ToString()+"/", new StringContent(content, Encoding.UTF8, "application/json"));
               
                // The body is read before the status is checked, so both branches below can parse
                // it.
                String responseString = await response.Content.ReadAsStringAsync();

                try
                {
                    // Invoke can throw when the form has no window handle yet or is closing. The
                    // catch resets the cursor and closes the spinner directly so neither is left
                    // showing.
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed)
                        {
                            spinner.Close();
                        }
                    }));
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed) spinner.Close();
                }

                bw.CancelAsync();

                // The panel is re-enabled before any message box, so the form is usable again
                // whatever the reply.
                panel1.Enabled = true;

                if (response.IsSuccessStatusCode)
                {

                    // The body is read as JSON in both the success and the error branch. Success
                    // needs a "success" key holding a boolean true, and a "reason" string, when
                    // present, is appended to the error message.
                    IDictionary<String, Object> respObj = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<String, Object>>(responseString);

                    // The (bool) cast throws when "success" holds a non-boolean, and that
                    // exception reaches buttonSave_Click's catch.
                    if (respObj.ContainsKey("success") && (bool)respObj["success"])
                    {
                        MessageBox.Show("Connection details updated successfully.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // These two shared flags tell the rest of the program that editing is
                        // over. Cancel sets them the same way.
                        CommonVariables.IS_EDIT_MODE_ON = false;
                        CommonVariables.ACTION_COMPLETED = true;
                    }
                    else
                    {
                        String reason = "";
                        // The (String) cast expects "reason" to hold a string, and any other type
                        // throws out to the caller's catch.
                        if (respObj.ContainsKey("reason")) reason = "\n" + (String)respObj["reason"];
                        MessageBox.Show("Not able to update connection details." + reason, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    IDictionary<String, Object> respObj = null;
                    // An error body that isn't JSON is dropped, and the message goes out without a
                    // reason. Only a JsonException is swallowed here.
                    try { respObj = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<String, Object>>(responseString); } catch (JsonException) { }
                    String reason = "";
                    if (respObj != null && respObj.ContainsKey("reason")) reason = "\n" + (String)respObj["reason"];
                    MessageBox.Show("Not able to update connection details." + reason, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }



            }
            else
            {
              

                if (!bw.IsBusy)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    spinner = new Spinner();
                    spinner.Show();
                }


                panel1.Enabled = false;

                // The POST also puts the name in the path, so a new connection goes to the same
                // URL an update would use.
                var response = await httpAuthClient.PostAsync(TargetURL + "/" + Request["connection_name"].ToString() + "/", new StringContent(content, Encoding.UTF8, "application/json"));
                String responseString = await response.Content.ReadAsStringAsync();

                try
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed)
                        {
                            spinner.Close();
                        }
                    }));
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed) spinner.Close();
                }

                bw.CancelAsync();
                panel1.Enabled = true;

                if (response.IsSuccessStatusCode)
                {
                    IDictionary<String, Object> respObj = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<String, Object>>(responseString);

                    if (respObj.ContainsKey("success") && (bool)respObj["success"])
                    {
                        MessageBox.Show("Connection details saved successfully.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CommonVariables.IS_EDIT_MODE_ON = false;
                        CommonVariables.ACTION_COMPLETED = true;
                    }
                    else
                    {
                        String reason = "";
                        if (respObj.ContainsKey("reason")) reason = "\n" + (String)respObj["reason"];
                        MessageBox.Show("Not able to save connection details." + reason, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    IDictionary<String, Object> respObj = null;
                    try { respObj = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<String, Object>>(responseString); } catch (JsonException) { }
                    String reason = "";
                    if (respObj != null && respObj.ContainsKey("reason")) reason = "\n" + (String)respObj["reason"];
                    MessageBox.Show("Not able to save connection details." + reason, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }


        }

        private void CN_OPC_DA_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fetched names are merged into the existing list and the list is never cleared. After
        /// fetching for two hosts, the box holds servers from both.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // The typed host text is used here, so a host not in the list can still be queried.
            var serverNames = FetchOPCServerNames(comboBoxHostname1.Text);

            foreach (var temp in serverNames)
            {
                if (!comboBoxOPCServer1.Items.Contains(temp.ToString())) comboBoxOPCServer1.Items.Add(temp.ToString());
            }

            if (comboBoxOPCServer1.Items.Count > 0) comboBoxOPCServer1.DropDownWidth = CommonFunctions.DropDownWidth(comboBoxOPCServer1);

        }

        /// <summary>
        /// This wraps GetOPCServer with a wait cursor. It always returns a list, empty when nothing
        /// came back, so callers can loop over it without a null check.
        /// </summary>
        private List<string> FetchOPCServerNames(string hostname)
        {
            List<string> serverNames = new List<string>();

            try
            {

                if (!bw.IsBusy)
                {
                    Cursor.Current = Cursors.WaitCursor;
                }
               
                // A null from GetOPCServer, which means a failed call or parse, becomes an empty
                // list here.
                serverNames = GetOPCServer(hostname) ?? new List<string>();

                try
                {
                    // Here a failed Invoke is ignored and nothing is reset in the catch.
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        Cursor.Current = Cursors.Default;
                    }));
                }
                catch (Exception ex)
                {

                }

                this.bw.CancelAsync();

                return serverNames;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Not able to connect OPC Client\n" + ex.Message.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return serverNames;
            }
        }

        /// <summary>
        /// Works the same as button2_Click, but for the secondary host and server lists.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            var serverNames = FetchOPCServerNames(comboBoxHostname2.Text);

            foreach (var temp in serverNames)
            {
                if (!comboBoxOPCServer2.Items.Contains(temp.ToString())) comboBoxOPCServer2.Items.Add(temp.ToString());
            }

            if (comboBoxOPCServer2.Items.Count > 0) comboBoxOPCServer2.DropDownWidth=CommonFunctions.DropDownWidth(comboBoxOPCServer2);

        }

        /// <summary>
        /// The host name is posted as a JSON HostDefinition, and the reply must be a JSON array of
        /// strings. A failed upload or parse gives null.
        /// </summary>
        public List<string> GetOPCServer(string computername)
        {
            List<string> serverNames = new List<string>();
            try
            {

                // DataContractJsonSerializer writes this object, so the JSON member names follow
                // HostDefinition's data contract.
                DataContractDefinition.HostDefinition hostDefinition = new DataContractDefinition.HostDefinition();
                hostDefinition.host = computername;

                using (WebClient wc = new WebClient())
                {
                    wc.Headers["Content-type"] = "application/json";
                    MemoryStream memStream = new MemoryStream();
                    DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(DataContractDefinition.HostDefinition));
                    ser.WriteObject(memStream, hostDefinition);

                    // UploadData blocks the UI thread until the service replies. A failed upload,
                    // error status or bad reply lands in the inner catch and gives null without a
                    // message box.
                    try
                    {
                        // The reply bytes are decoded as ASCII before being parsed as JSON.
                        serverNames = JsonConvert.DeserializeObject<List<String>>(Encoding.ASCII.GetString(wc.UploadData("http://localhost:"+ this.OpcDaPort + "/EvdeMexService/GetOPCServer", "POST", memStream.ToArray())));
                    }
                    catch
                    {
                        serverNames = null;
                    }
                }

                return serverNames;
            }
            catch (Exception ex)
            {
                 // This outer catch covers failures outside the upload, such as creating the
                 // client or serializing the host. The user sees a message and gets an empty list.
                 MessageBox.Show("Not able to connect OPC Client\n" + ex.Message.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return serverNames;
            }
        }

        /// <summary>
        /// components is released only when disposing is true, as the standard dispose pattern
        /// requires for managed objects.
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
        /// Builds the controls and wires Click handlers to Save, Cancel and both Fetch Server
        /// buttons. buttonReset is hidden and has no handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelOPCDAConnector = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBoxFailOver = new System.Windows.Forms.ComboBox();
            this.labelFailover = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxOPCServer2 = new System.Windows.Forms.ComboBox();
            this.comboBoxHostname2 = new System.Windows.Forms.ComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.labelSecondary = new System.Windows.Forms.Label();
            this.labelOPCServer2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxOPCServer1 = new System.Windows.Forms.ComboBox();
            this.comboBoxHostname1 = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.labelPCName1 = new System.Windows.Forms.Label();
            this.labelOPCServer = new System.Windows.Forms.Label();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.labelSelectedConnector = new System.Windows.Forms.Label();
            this.panelOPCDAConnector.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOPCDAConnector
            // 
            this.panelOPCDAConnector.Controls.Add(this.panel1);
            this.panelOPCDAConnector.Location = new System.Drawing.Point(85, 36);
            this.panelOPCDAConnector.Name = "panelOPCDAConnector";
            this.panelOPCDAConnector.Size = new System.Drawing.Size(756, 405);
            this.panelOPCDAConnector.TabIndex = 52;
            this.panelOPCDAConnector.Paint += new System.Windows.Forms.PaintEventHandler(this.panelVTscadaConnector_Paint);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.comboBoxFailOver);
            this.panel1.Controls.Add(this.labelFailover);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.textBoxProjectName);
            this.panel1.Controls.Add(this.labelProjectName);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.labelSelectedConnector);
            this.panel1.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(3, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(747, 393);
            this.panel1.TabIndex = 50;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // comboBoxFailOver
            // 
            this.comboBoxFailOver.FormattingEnabled = true;
            this.comboBoxFailOver.Items.AddRange(new object[] {
            "HOT",
            "COLD",
            "WORM"});
            this.comboBoxFailOver.Location = new System.Drawing.Point(19, 290);
            this.comboBoxFailOver.Name = "comboBoxFailOver";
            this.comboBoxFailOver.Size = new System.Drawing.Size(61, 25);
            this.comboBoxFailOver.TabIndex = 72;
            this.comboBoxFailOver.Text = "HOT";
            // 
            // labelFailover
            // 
            this.labelFailover.AutoSize = true;
            this.labelFailover.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFailover.Location = new System.Drawing.Point(16, 270);
            this.labelFailover.Name = "labelFailover";
            this.labelFailover.Size = new System.Drawing.Size(53, 17);
            this.labelFailover.TabIndex = 71;
            this.labelFailover.Text = "Failover";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxOPCServer2);
            this.groupBox2.Controls.Add(this.comboBoxHostname2);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.labelSecondary);
            this.groupBox2.Controls.Add(this.labelOPCServer2);
            this.groupBox2.Location = new System.Drawing.Point(376, 117);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(351, 138);
            this.groupBox2.TabIndex = 70;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Secondary Server";
            // 
            // comboBoxOPCServer2
            // 
            this.comboBoxOPCServer2.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxOPCServer2.FormattingEnabled = true;
            this.comboBoxOPCServer2.Location = new System.Drawing.Point(105, 101);
            this.comboBoxOPCServer2.Name = "comboBoxOPCServer2";
            this.comboBoxOPCServer2.Size = new System.Drawing.Size(228, 25);
            this.comboBoxOPCServer2.TabIndex = 63;
            // 
            // comboBoxHostname2
            // 
            this.comboBoxHostname2.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxHostname2.FormattingEnabled = true;
            this.comboBoxHostname2.Location = new System.Drawing.Point(105, 29);
            this.comboBoxHostname2.Name = "comboBoxHostname2";
            this.comboBoxHostname2.Size = new System.Drawing.Size(228, 25);
            this.comboBoxHostname2.TabIndex = 62;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button3.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Location = new System.Drawing.Point(233, 66);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(100, 26);
            this.button3.TabIndex = 12;
            this.button3.Text = "Fetch Server";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // labelSecondary
            // 
            this.labelSecondary.AutoSize = true;
            this.labelSecondary.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSecondary.Location = new System.Drawing.Point(10, 32);
            this.labelSecondary.Name = "labelSecondary";
            this.labelSecondary.Size = new System.Drawing.Size(74, 17);
            this.labelSecondary.TabIndex = 58;
            this.labelSecondary.Text = "Host Name";
            // 
            // labelOPCServer2
            // 
            this.labelOPCServer2.AutoSize = true;
            this.labelOPCServer2.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOPCServer2.Location = new System.Drawing.Point(10, 104);
            this.labelOPCServer2.Name = "labelOPCServer2";
            this.labelOPCServer2.Size = new System.Drawing.Size(74, 17);
            this.labelOPCServer2.TabIndex = 61;
            this.labelOPCServer2.Text = "OPC Server";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxOPCServer1);
            this.groupBox1.Controls.Add(this.comboBoxHostname1);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.labelPCName1);
            this.groupBox1.Controls.Add(this.labelOPCServer);
            this.groupBox1.Location = new System.Drawing.Point(19, 117);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(351, 138);
            this.groupBox1.TabIndex = 69;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Primary Server";
            // 
            // comboBoxOPCServer1
            // 
            this.comboBoxOPCServer1.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxOPCServer1.FormattingEnabled = true;
            this.comboBoxOPCServer1.Location = new System.Drawing.Point(105, 101);
            this.comboBoxOPCServer1.Name = "comboBoxOPCServer1";
            this.comboBoxOPCServer1.Size = new System.Drawing.Size(228, 25);
            this.comboBoxOPCServer1.TabIndex = 63;
            // 
            // comboBoxHostname1
            // 
            this.comboBoxHostname1.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxHostname1.FormattingEnabled = true;
            this.comboBoxHostname1.Location = new System.Drawing.Point(105, 29);
            this.comboBoxHostname1.Name = "comboBoxHostname1";
            this.comboBoxHostname1.Size = new System.Drawing.Size(228, 25);
            this.comboBoxHostname1.TabIndex = 62;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.White;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button2.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(233, 66);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 26);
            this.button2.TabIndex = 12;
            this.button2.Text = "Fetch Server";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // labelPCName1
            // 
            this.labelPCName1.AutoSize = true;
            this.labelPCName1.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPCName1.Location = new System.Drawing.Point(10, 32);
            this.labelPCName1.Name = "labelPCName1";
            this.labelPCName1.Size = new System.Drawing.Size(74, 17);
            this.labelPCName1.TabIndex = 58;
            this.labelPCName1.Text = "Host Name";
            // 
            // labelOPCServer
            // 
            this.labelOPCServer.AutoSize = true;
            this.labelOPCServer.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOPCServer.Location = new System.Drawing.Point(10, 104);
            this.labelOPCServer.Name = "labelOPCServer";
            this.labelOPCServer.Size = new System.Drawing.Size(74, 17);
            this.labelOPCServer.TabIndex = 61;
            this.labelOPCServer.Text = "OPC Server";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxProjectName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProjectName.Location = new System.Drawing.Point(19, 81);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(269, 25);
            this.textBoxProjectName.TabIndex = 52;
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectName.Location = new System.Drawing.Point(16, 61);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(87, 17);
            this.labelProjectName.TabIndex = 63;
            this.labelProjectName.Text = "Project Name";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.buttonReset);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 331);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(745, 60);
            this.panel4.TabIndex = 51;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(19, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 35);
            this.button1.TabIndex = 10;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel6.Controls.Add(this.buttonSave);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(607, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(138, 60);
            this.panel6.TabIndex = 2;
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.White;
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSave.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.Black;
            this.buttonSave.Location = new System.Drawing.Point(17, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 35);
            this.buttonSave.TabIndex = 9;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.BackColor = System.Drawing.Color.White;
            this.buttonReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonReset.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReset.ForeColor = System.Drawing.Color.Black;
            this.buttonReset.Location = new System.Drawing.Point(136, 12);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(100, 35);
            this.buttonReset.TabIndex = 11;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = false;
            this.buttonReset.Visible = false;
            // 
            // labelSelectedConnector
            // 
            this.labelSelectedConnector.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelSelectedConnector.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSelectedConnector.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectedConnector.ForeColor = System.Drawing.Color.Black;
            this.labelSelectedConnector.Location = new System.Drawing.Point(0, 0);
            this.labelSelectedConnector.Name = "labelSelectedConnector";
            this.labelSelectedConnector.Size = new System.Drawing.Size(745, 50);
            this.labelSelectedConnector.TabIndex = 0;
            this.labelSelectedConnector.Text = "OPC-DA Connection Configurations";
            this.labelSelectedConnector.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CN_OPC_DA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(973, 543);
            this.Controls.Add(this.panelOPCDAConnector);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CN_OPC_DA";
            this.Load += new System.EventHandler(this.CN_OPC_DA_Load);
            this.panelOPCDAConnector.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This is the only public control field. ResizeUIComponents docks it to fill whatever
        /// contains it.
        /// </summary>
        public System.Windows.Forms.Panel panelOPCDAConnector;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Label labelSelectedConnector;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.Label labelOPCServer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelPCName1;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Save reads this box's Text, not SelectedItem, so a host typed by hand is accepted.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxHostname1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBoxOPCServer2;
        private System.Windows.Forms.ComboBox comboBoxHostname2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label labelSecondary;
        private System.Windows.Forms.Label labelOPCServer2;
        private System.Windows.Forms.ComboBox comboBoxOPCServer1;
        /// <summary>
        /// Starts with the text "HOT", and its Text is sent as "failover". SetDefaults doesn't
        /// restore it from Request in update mode.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxFailOver;
        private System.Windows.Forms.Label labelFailover;

    }
}
