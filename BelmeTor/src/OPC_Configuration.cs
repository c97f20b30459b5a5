/*
 * A configuration dialog that sets up an OPC-DA connector: it lists computers and their OPC
 * servers from a local service, gathers a primary and an optional secondary host/server pair plus
 * a failover mode, and posts them to a backend. The shared Request dictionary is the JSON body for
 * every backend call and also carries state between them, notably "ConnectorName" and
 * "old_projectname". Before the host lists can load, callers must set ConnectorName and put
 * "ConnectorName" into Request. For UPDATE, loadData fills the form from the backend;
 * buttonSave_Click then checks the tag count and asks for confirmation before overwriting. The
 * port of the local service depends on whether the connector name contains "NEW".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Json;
using DataContractDefinition;
namespace BelmeTor
{
    public partial class OPC_Configuration : Form
    {
        /// <summary>
        /// Read in the Load handler before anything else, so it must be non-null before the form is
        /// shown; GetPCName overwrites it from Request["ConnectorName"].
        /// </summary>
        public string ConnectorName;
        /// <summary>
        /// Reads and writes the project text box directly, so the value is always what is on
        /// screen.
        /// </summary>
        public string ProjectName
        {
            get { return textBoxProjectName.Text; }
            set { textBoxProjectName.Text = value; }
        }
        /// <summary>
        /// Body for every backend POST. It persists across calls, so "old_projectname" set by
        /// loadData or a previous save survives into the next save.
        /// </summary>
        public IDictionary<string, object> Request = new Dictionary<string, Object>();
        /// <summary>
        /// A single static client shared by every instance of the dialog.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();
        public string TargetURL = BelmeTor.TARGETURL + "/opc_da";
        public string OperationType = "";
        /// <summary>
        /// Placeholder until the Load handler or GetPCName picks the new or old local-service port;
        /// GetOPCServer uses whatever value is current.
        /// </summary>
        public string port = "9999";
        public OPC_Configuration(BelmeTor d)
        {
            InitializeComponent();
            // Replaces the designer icon with icon.ico from the startup folder if it exists; any
            // failure is ignored and the resource icon stays.
            try { this.Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath.ToString() + "\\icon.ico"); } catch { }
            // The owning main window, told to reload its connector and data-source lists after a
            // save.
            ds = d;
        }
        /// <summary>
        /// Connector index received by loadData and sent back on save; stays 0 for a new connector.
        /// </summary>
        private int indexs = 0;
        BelmeTor ds = null;
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving proceeds only when the project name, the primary PC text and the selected
                // primary OPC server are non-empty and the secondary pair is either both filled or
                // both empty. The primary server is tested through SelectedItem, so typed text
                // that is not in the list counts as empty (Convert.ToString of null gives "").
                // Example: PC2 "HostB" with an empty OPC2 fails, and only the secondary OPC label
                // turns red.
                if (!(!(ProjectName == "") && !(Convert.ToString(comboBoxOPCServerName.SelectedItem) == "") && !(comboBoxPCName.Text == "") && !(comboBoxPCName2.Text != "" && comboBoxOPCServerName2.Text == "") && !(comboBoxPCName2.Text == "" && comboBoxOPCServerName2.Text != "")))
                {
                    // Each label is recolored on every failed attempt, so fields fixed since the
                    // last try go back to black.
                    if (ProjectName == "")
                        labelProjectName.ForeColor = Color.Red;
                    else
                        labelProjectName.ForeColor = Color.Black;
                    if (comboBoxPCName.Text == "")
                        labelPCName1.ForeColor = Color.Red;
                    else
                        labelPCName1.ForeColor = Color.Black;
                    if (Convert.ToString(comboBoxOPCServerName.SelectedItem) == "")
                        labelOPCServer.ForeColor = Color.Red;
                    else
                        labelOPCServer.ForeColor = Color.Black;
                    if (comboBoxPCName2.Text != "" && comboBoxOPCServerName2.Text == "")
                    {
                        labelOPCServer2.ForeColor = Color.Red;
                    }
                    else
                        labelOPCServer2.ForeColor = Color.Black;
                    if (comboBoxPCName2.Text == "" && comboBoxOPCServerName2.Text != "")
                    {
                        labelSecondary.ForeColor = Color.Red;
                    }
                    else
                        labelSecondary.ForeColor = Color.Black;
                }
                else
                {
                    // Request still holds the name loaded or last saved, so a rename can be sent
                    // with the name the backend knows; with no prior value the current name is
                    // used.
                    string oldprojectname;
                    if (Request.ContainsKey("old_projectname"))
                        oldprojectname = Request["old_projectname"].ToString();
                    else
                        oldprojectname = ProjectName;
                    // The dictionary is emptied so keys from loadData (such as "name") are not
                    // sent; ConnectorName is written back below.
                    Request.Clear();
                    Request["projectname"] = ProjectName;
                    Request["old_projectname"] = oldprojectname;
                    Request["server_path"] = comboBoxPCName.Text;
                    Request["server_path_sec"] = comboBoxPCName2.Text;
                    Request["opc_servername"] = comboBoxOPCServerName.Text;
                    Request["opc_servername_sec"] = comboBoxOPCServerName2.Text;
                    Request["failover"] = comboBoxFailOver.Text;
                    // The type follows the same "NEW" substring test that chooses the
                    // local-service port.
                    if (ConnectorName.Contains("NEW"))
                        Request["type"] = "OPC-DA-NEW";
                    else
                        Request["type"] = "OPC-DA";
                    if (OperationType != "UPDATE")
                    {
                        Request["OperationType"] = "NEW";
                    }
                    else
                        Request["OperationType"] = "UPDATE";
                    Request["ConnectorName"] = ConnectorName;
                    Request["index"] = indexs.ToString();
                    string content = JsonConvert.SerializeObject(Request, Formatting.Indented);
                    // First asks the backend how many tags exist for this request. The reply is a
                    // JSON string holding a number, hence it is deserialized to string and then
                    // parsed as int.
                    HttpResponseMessage response = await Client.PostAsync(BelmeTor.TARGETURL + "/opc_da/opcda-tag-count/", new StringContent(content, Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();
                    int output = int.Parse(JsonConvert.DeserializeObject<string>(responseString));
                    // Only an UPDATE of a connector that already has tags needs confirmation;
                    // answering No sends nothing. A NEW operation, or an update with zero tags,
                    // saves directly.
                    if (output > 0 && OperationType == "UPDATE")
                    {
                        DialogResult dialogResult = MessageBox.Show(" is present in metadata.\nDo you really wants to update project?\nIf you pressed yes information will get updated from metadata also. ", common.BRAND_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (dialogResult == DialogResult.Yes)
                        {
                            string content1 = JsonConvert.SerializeObject(Request, Formatting.Indented);
                            // The update is sent to the same connection endpoint as a new save; a
                            // positive integer reply means success.
                            HttpResponseMessage response1 = await Client.PostAsync(TargetURL + "/opcda-connection/", new StringContent(content1, Encoding.UTF8, "application/json"));
                            string responseString1 = await response1.Content.ReadAsStringAsync();
                            int output1 = JsonConvert.DeserializeObject<int>(responseString1);
                            if (output1 > 0)
                            {
                                MessageBox.Show("Connector Updated Successfully!!!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("Unable to Update connetor", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                    }
                    else
                    {
                        string content2 = JsonConvert.SerializeObject(Request, Formatting.Indented);
                        HttpResponseMessage response2 = await Client.PostAsync(TargetURL + "/opcda-connection/", new StringContent(content2, Encoding.UTF8, "application/json"));
                        string responseString2 = await response2.Content.ReadAsStringAsync();
                        // Reply codes: positive means saved, zero means an identical entry already
                        // exists, negative means the connection failed.
                        int index = JsonConvert.DeserializeObject<int>(responseString2);
                        if (index > 0)
                        {
                            MessageBox.Show("OPC-DA details saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (index == 0)
                            MessageBox.Show("OPC-DA are already saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else
                            MessageBox.Show("Not able to connect Melsec", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    // Records the name just submitted so a later save in this dialog reports it as
                    // the old name. This runs whenever no exception occurred, whatever the reply
                    // code.
                    Request["old_projectname"] = ProjectName;
                    ds.LoadConnectors();
                    ds.LoadDataSources();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Fills the form from an existing connector. It records index and operation type for the
        /// later save and fetches the stored record. It then rebuilds both PC lists from the local
        /// service and selects the stored hosts and servers where they are found. Request must
        /// already contain "ConnectorName", because GetPCName reads it.
        /// </summary>
        public async void loadData(string index, string type, string operationtype, string name)
        {
            try
            {
                string pcname = "";
                string opc_servername = "";
                string pcname_sec = "";
                string opc_servername_sec = "";
                indexs = int.Parse(index);
                OperationType = operationtype;
                Request["index"] = index;
                Request["OperationType"] = operationtype;
                Request["type"] = type;
                Request["name"] = name;
                string content = JsonConvert.SerializeObject(Request, Formatting.Indented);
                HttpResponseMessage response = await Client.PostAsync(BelmeTor.TARGETURL + "/opcda/get-connector/", new StringContent(content, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                // The backend returns a list of records; every field is overwritten on each pass,
                // so with several records the last one wins.
                List<Dictionary<string, dynamic>> column_list = JsonConvert.DeserializeObject<List<Dictionary<string, dynamic>>>(responseString);
                foreach (Dictionary<string, dynamic> data in column_list){
                    textBoxProjectName.Text = data["projectname"].ToString();
                    pcname = data["server_path"].ToString();
                    opc_servername = data["opc_servername"].ToString();
                    Request["old_projectname"] = data["projectname"].ToString();
                    // Secondary and failover keys are optional; when missing, the secondary values
                    // stay "" and the failover box keeps its current text.
                    if (data.ContainsKey("server_path_sec"))
                        pcname_sec = data["server_path_sec"].ToString();
                    if (data.ContainsKey("opc_servername_sec"))
                        opc_servername_sec = data["opc_servername_sec"].ToString();
                    if(data.ContainsKey("failover"))
                        comboBoxFailOver.Text = data["failover"].ToString();
                }

                JToken opc_data = GetPCName();
                if (opc_data != null)
                {
                    // Each computer reported under "GetComputersResult" is offered to both the
                    // primary and the secondary PC lists.
                    foreach (JToken o3 in opc_data.SelectToken("GetComputersResult"))
                    {
                        comboBoxPCName.Items.Add(o3.Value<string>().ToString());
                        comboBoxPCName2.Items.Add(o3.Value<string>().ToString());
                    }
                    // Selecting the PC fires the SelectedIndexChanged handler, which clears the
                    // OPC server list; the list is therefore filled only after this step. A host
                    // not in the list stays unselected, yet its servers are still requested below.
                    if (comboBoxPCName.Items.Contains(pcname))
                        comboBoxPCName.SelectedItem = pcname;
                    // GetOPCServer returns null when its request fails; iterating that throws, and
                    // the outer catch reports the connection message.
                    List<string> jsonString = GetOPCServer(pcname);
                    foreach (string o3 in jsonString)
                    {
                        if (!comboBoxOPCServerName.Items.Contains(o3.ToString()))
                            comboBoxOPCServerName.Items.Add(o3.ToString());
                    }
                    if (comboBoxOPCServerName.Items.Contains(opc_servername))
                    {
                        comboBoxOPCServerName.SelectedItem = opc_servername;
                    }
                    else
                    {
                        // When the stored server is not among those returned, the primary pair is
                        // reset so the user must choose again; the index change also clears the
                        // list through the event handler.
                        MessageBox.Show("Issue while fetching OPC server information", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        comboBoxPCName.SelectedIndex = -1;
                        comboBoxOPCServerName.Items.Clear();
                    }

                    if (pcname_sec != "")
                    {
                        // The stored secondary host is added if the service did not report it, so
                        // it can always be selected. This combo has no change handler, so
                        // selecting it does not clear the secondary server list.
                        if (!comboBoxPCName2.Items.Contains(pcname_sec))
                            comboBoxPCName2.Items.Add(pcname_sec);
                        comboBoxPCName2.SelectedItem = pcname_sec;
                        List<string> jsonString_sec = GetOPCServer(pcname_sec);
                        foreach (string o3 in jsonString_sec)
                        {
                            if (!comboBoxOPCServerName2.Items.Contains(o3.ToString()))
                                comboBoxOPCServerName2.Items.Add(o3.ToString());
                        }
                        if (comboBoxOPCServerName2.Items.Contains(opc_servername_sec))
                        {
                            comboBoxOPCServerName2.SelectedItem = opc_servername_sec;
                        }
                        else
                        {
                            MessageBox.Show("Issue while fetching OPC secondary server information", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            comboBoxPCName2.SelectedIndex = -1;
                            comboBoxOPCServerName2.Items.Clear();
                        }
                    }
                }
            }
            catch {
                MessageBox.Show("Not able to connect OPC Client",common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Clears only the project name and the primary pair; the secondary fields and failover
        /// mode keep their values.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            ProjectName = "";
            comboBoxOPCServerName.Items.Clear();
            comboBoxPCName.SelectedIndex = -1;

        }

        /// <summary>
        /// Picks the local-service port, then for a new connector fills only the primary PC list.
        /// For UPDATE the lists are filled by loadData instead, which avoids adding each computer
        /// twice.
        /// </summary>
        private void OPC_Configuration_Load(object sender, EventArgs e)
        {
            if (ConnectorName.Contains("NEW"))
                port = BelmeTor.opc_da_new_port_number;
            else
                port = BelmeTor.opc_da_old_port_number;
            if (OperationType != "UPDATE")
            {
                JToken pc_data = GetPCName();
                if (pc_data != null)
                {
                    foreach (JToken o3 in pc_data.SelectToken("GetComputersResult"))
                    {
                        comboBoxPCName.Items.Add(o3.Value<string>().ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Requests the computer list from the local service on the port chosen from
        /// Request["ConnectorName"]. It returns the parsed JSON, or null after showing a message on
        /// any failure, including a missing "ConnectorName" key.
        /// </summary>
        public JToken GetPCName()
        {
            try
            {
                ConnectorName = Request["ConnectorName"].ToString();
                if (ConnectorName.Contains("NEW"))
                    port = BelmeTor.opc_da_new_port_number;
                else
                    port = BelmeTor.opc_da_old_port_number;
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(string.Format("http://localhost:" + port + "/EvdeMexService/GetComputers/"));
                httpWebRequest.Method = "GET";
                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                string json;
                using (var responseStream = httpResponse.GetResponseStream())
                {
                    var reader = new StreamReader(responseStream, Encoding.UTF8);
                    json = reader.ReadToEnd();
                };
                return JToken.Parse(json);
            }
            catch
            {
                MessageBox.Show("Not able to connect OPC Client", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        }
        /// <summary>
        /// Posts {host} to the local service and returns the OPC server names it reports. On
        /// failure of the request or its parsing it returns null; if building the request throws,
        /// it shows a message and returns the empty list. It uses the current port field, so
        /// GetPCName or the Load handler must have set it first.
        /// </summary>
        public List<string> GetOPCServer(string computername)
        {
            List<string> jsonString = new List<string>();
            try
            {
                HostDefinition h = new HostDefinition
                {
                    host = computername
                };
                using (WebClient wc = new WebClient())
                {
                    MemoryStream objMS = new MemoryStream();
                    DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(HostDefinition));
                    // DataContractJsonSerializer writes the HostDefinition as JSON into the memory
                    // stream, whose bytes become the POST body.
                    ser.WriteObject(objMS, h);
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    try
                    {
                        // The reply bytes are decoded as ASCII and parsed as a JSON array of
                        // strings.
                        jsonString = JsonConvert.DeserializeObject<List<string>>(Encoding.ASCII.GetString(wc.UploadData("http://localhost:" + port + "/EvdeMexService/GetOPCServer", "POST", objMS.ToArray())));
                    }
                    catch
                    {
                        jsonString = null;
                    }
                }
                return jsonString;
            }
            catch (Exception l)
            {
                MessageBox.Show("Not able to connect OPC Client" + "\n" + l.Message.ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return jsonString;
            }
        }

        /// <summary>
        /// Adds the servers of the typed primary PC to the current list, skipping names already
        /// present; previous entries are kept.
        /// </summary>
        private void Check_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> jsonString = GetOPCServer(comboBoxPCName.Text);
                foreach (string o3 in jsonString)
                {
                    if (!comboBoxOPCServerName.Items.Contains(o3.ToString()))
                        comboBoxOPCServerName.Items.Add(o3.ToString());
                }

            }
            catch (Exception j)
            {
                MessageBox.Show("Not able to connect OPC Client"+ "\n"+j.Message.ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

        /// <summary>
        /// Changing the primary PC drops the servers listed for the previous host, so the user
        /// fetches again before choosing.
        /// </summary>
        private void comboBoxPCName_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxOPCServerName.Items.Clear();
        }

        /// <summary>
        /// Same as Check_Click but for the secondary host and its server list.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> jsonString = GetOPCServer(comboBoxPCName2.Text);
                foreach (string o3 in jsonString)
                {
                    if (!comboBoxOPCServerName2.Items.Contains(o3.ToString()))
                        comboBoxOPCServerName2.Items.Add(o3.ToString());
                }

            }
            catch (Exception j)
            {
                MessageBox.Show("Not able to connect OPC Client" + "\n" + j.Message.ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }
    }
}
