/*
 * Windows Forms screen for managing data-sync connections and the collections configured on each.
 * LoadConnectors calls the get_datasources endpoint. It rebuilds the "Connections" tree, with one
 * node per connection and one child node per collection name, and fills the grid with one row per
 * config entry. The refresh button probes each connection node's own host to color it green or
 * red, then reloads the grid only. The add, edit and remove buttons open CN_DataSync or
 * Data_Sync_Config dialogs or send DELETE requests to delete-config, and the add and delete paths
 * then call LoadConnectors so the tree and grid follow the server state. A spinner form and wait
 * cursor cover the longer requests, gated by the shared bw worker's IsBusy flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using BelmeTor.Properties;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using Definition;
using System.Data.SqlClient;
using System.Data.Common;
using System.Threading.Tasks;

namespace BelmeTor
{
    /// <summary>
    /// The form shows the connection tree on the left and the config grid on the right; the list
    /// fields below are replaced by each reload and shared across the handlers.
    /// </summary>
    public class Data_Sync : Form
    {
        public GroupBox groupBoxDataSyncMaster;

        int deviceNameIndex = 0;
        int deviceTypeIndex = 2;
        int slaveIdIndex = 1;
        int gatewayNameIndex = 3;
        /// <summary>
        /// Text of the tree node last acted on by the add, edit or remove buttons. It keeps its
        /// value when nothing is selected, and buttonAddConnector_Click reads it in that case.
        /// </summary>
        public string SELECTED_NODE = "";
        public string SELECTED_MENU = "";

        private CheckBox headerCheckBox1 = new CheckBox();


        /// <summary>
        /// Replaced from the "datasources" key of a get_datasources reply only when that key is
        /// present; otherwise it keeps its previous content.
        /// </summary>
        List<Dictionary<string, object>> TAGS_LIST = new List<Dictionary<string, object>>();
        /// <summary>
        /// Connection names from the "connections" key; each one becomes a child node of the
        /// Connections root.
        /// </summary>
        List<string> CONN_LIST = new List<string>();
        /// <summary>
        /// Per-collection config entries. Each must have ip_address, coll_name, interval,
        /// interval_type and last_polled keys, because the grid fill loops index them directly.
        /// </summary>
        List<Dictionary<string, object>> CONFIG_LIST = new List<Dictionary<string, object>>();
        List<Dictionary<string, object>> SAVED_DEVICES = new List<Dictionary<string, object>>();
        List<Dictionary<string, object>> CONNECTOR_DETAILS = new List<Dictionary<string, object>>();

        public static string TargetURL = CommonVariables.TARGETURL;
        /// <summary>
        /// Base for the get_datasources, save_config and delete-config requests.
        /// </summary>
        public static string DataSyncTargetURL = (CommonVariables.TARGETURL + "data_sync");
        public static string ConnectionTestURL = "/api/ana/connector/data_sync";
        public static string SmartTargetURL = (CommonVariables.TARGETURL + "smart");
        /// <summary>
        /// In this class only IsBusy and CancelAsync are used. IsBusy decides whether a new spinner
        /// is shown before a request.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Shared authenticated client used by save, both deletes and the gateway menu item; the
        /// other methods create their own client through GetHTTPAuthClient.
        /// </summary>
        private static readonly HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();

        public string zip_password = Settings.Default.zip_password;
        private IContainer components = null;
        private string smartGateway;
        public static List<Dictionary<string, object>> DEVICE_DATASOURCES_MAP = new List<Dictionary<string, object>>();
        /// <summary>
        /// Extra entries appended as plain nodes under Connections at the end of LoadConnectors.
        /// </summary>
        private List<string> configured_ip = new List<string>();
        public GroupBox groupBoxDevMgmtMaster;
        public Panel panelDataSyncMaster;
        public Panel panelDataSyncHome;
        private ToolStripMenuItem addIPToolStripMenuItem1;
        private ToolStripMenuItem deleteIPADDRToolStripMenuItem;
        private Panel panel2;
        private Panel panel3;
        private DataGridView dataGridView1;
        private Label label1;
        private ErrorProvider errorProvider1;
        private DataGridViewTextBoxColumn col_name;
        private DataGridViewTextBoxColumn ip_address;
        private DataGridViewTextBoxColumn Interval;
        private DataGridViewTextBoxColumn Unit;
        private DataGridViewTextBoxColumn last_polled;
        private GroupBox groupBoxIp;
        private TreeView treeView1;
        private DataGridViewTextBoxColumn interval_type;
        private Panel panel1;
        private TextBox textBox2;
        private Button buttonCheckStatus;
        private Panel panel5;
        private Button buttonAddConnector;
        private Button buttonEditConnector;
        /// <summary>
        /// Replaced with a new Spinner before each long request and closed after it; the IsDisposed
        /// checks keep an already closed spinner from being closed again.
        /// </summary>
        private Spinner spinner = new Spinner();
        private DataGridViewTextBoxColumn Last_Polled;
        private Button buttonRemoveConnector;
        /// <summary>
        /// Receives every ip_address read by LoadConnectors, including empty ones;
        /// buttonAddConnector_Click tests node text against it.
        /// </summary>
        private List<string> configured_ip_list = new List<string>();

        /// <summary>
        /// WorkerSupportsCancellation must be true, or the CancelAsync calls on bw after each
        /// request would throw InvalidOperationException.
        /// </summary>
        public Data_Sync()
        {
           

            InitializeComponent();
            bw.WorkerSupportsCancellation = true;
        }


        /// <summary>
        /// Fetches get_datasources and rebuilds the tree and grid from it. Because it is async
        /// void, callers cannot await it: it returns at the first await and finishes later on the
        /// UI thread.
        /// </summary>
        public async void LoadConnectors()
        {
            HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
            JObject jsonObject = new JObject();
            jsonObject = new JObject();
            jsonObject.Add("bypass_session", true);
            jsonObject.Add("method", "GET");
           
            HttpResponseMessage response;
            string responseString;
            try
            {
                // Any exception from the request shows a message and returns before the tree is
                // touched, so the previous tree and grid stay visible.
                response = await httpClient.GetAsync(DataSyncTargetURL + "/get_datasources/");
                responseString = await response.Content.ReadAsStringAsync();
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to read datasource names.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
            // The connection nodes are cleared before the status check, so a non-success reply
            // leaves the Connections root empty.
            treeView1.Nodes["Connections"].Nodes.Clear();
            

            if (response.IsSuccessStatusCode)
            {
                var respObj = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

                // The reply must carry success=true. If the key is missing or false, "reason" is
                // shown when present and nothing is shown otherwise.
                if (respObj.ContainsKey("success") && (bool)respObj["success"])
                {
                    // Json.NET leaves nested objects as JObject inside Dictionary<string, object>,
                    // so "data" is turned back into text and parsed again to get a dictionary.
                    var dataDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(respObj["data"].ToString());

                    // "connections" and "config" are required keys here and "datasources" is
                    // optional; a missing required key throws KeyNotFoundException.
                    CONN_LIST = JsonConvert.DeserializeObject<List<string>>(dataDict["connections"].ToString());
                    CONFIG_LIST = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(dataDict["config"].ToString());

                    if (dataDict.ContainsKey("datasources"))
                    {
                        string datasourcesJson = dataDict["datasources"].ToString();
                        TAGS_LIST = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(datasourcesJson);
                    }

                    foreach (var conn in CONN_LIST)
                    {
                        // Node Name is set equal to its text so that ContainsKey(ip) and
                        // Parent.Name can later find the IP.
                        TreeNode ipNode = new TreeNode(conn) { Name = conn };
                        treeView1.Nodes["Connections"].Nodes.Add(ipNode);
                    }

                    dataGridView1.Rows.Clear();

                    foreach (Dictionary<string, object> _tagInfo in CONFIG_LIST)
                    {
                        
                        string ip = _tagInfo["ip_address"].ToString();
                        configured_ip_list.Add(ip);
                        string collName = _tagInfo["coll_name"].ToString();

                        if (!string.IsNullOrEmpty(ip))
                        {
                            TreeNode connectionsNode = treeView1.Nodes["Connections"];
                            TreeNode ipNode;
                            // Reuses the connection node with that name or creates one, so a
                            // config IP absent from "connections" still gets a node.
                            if (connectionsNode.Nodes.ContainsKey(ip))
                            {
                                ipNode = connectionsNode.Nodes[ip];
                            }
                            else
                            {
                                ipNode = new TreeNode(ip) { Name = ip };
                                connectionsNode.Nodes.Add(ipNode);
                            }
                            // Collections are matched by Text, so a name listed twice under one IP
                            // appears once in the tree, while each config entry still gets its own
                            // grid row.
                            bool alreadyExists = ipNode.Nodes.Cast<TreeNode>().Any(n => n.Text == collName);

                            if (!alreadyExists)
                            {
                                string nodeName = ipNode.Name;
                                ipNode.Nodes.Add(new TreeNode(collName));
                            }

                            // Clones row 0 to get the column layout. The grid keeps its new-row
                            // placeholder after Rows.Clear because user row adding is left
                            // enabled, so index 0 exists.
                            DataGridViewRow _row = (DataGridViewRow)dataGridView1.Rows[0].Clone();
                            _row.Cells[0].Value = _tagInfo["coll_name"].ToString();
                            _row.Cells[1].Value = _tagInfo["ip_address"].ToString();
                            // Convert.ToInt32 throws FormatException for non-numeric text.
                            _row.Cells[2].Value = Convert.ToInt32(_tagInfo["interval"]);
                            _row.Cells[3].Value = _tagInfo["interval_type"].ToString();

                            // last_polled is Unix seconds; for example, 0 maps to the Unix epoch.
                            DateTimeOffset dto = DateTimeOffset.FromUnixTimeSeconds(Convert.ToInt64(_tagInfo["last_polled"]));
                            // Formats the time as UTC in round-trip "o" form with a trailing Z.
                            // buttonRefreshConnectors_Click fills the same column from
                            // LocalDateTime, which carries the local offset instead.
                            string isoString = dto.UtcDateTime.ToString("o");
                            _row.Cells[4].Value = isoString;

                            dataGridView1.Rows.Add(_row);
                        }
                    }

                    // These nodes get only Text and no Name, so ContainsKey lookups do not find
                    // them.
                    foreach (string item in configured_ip)
                    {
                        treeView1.Nodes["Connections"].Nodes.Add(item);
                    }
                    try
                    {
                        // Closes whatever spinner an earlier handler opened. Invoke runs the
                        // cursor reset and close on the UI thread; if Invoke throws, for example
                        // because the window handle is gone, the same steps run directly.
                        this.Invoke((MethodInvoker)delegate
                        {
                            Cursor.Current = Cursors.Default;
                            if (!spinner.IsDisposed) { spinner.Close(); }
                        });
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed) spinner.Close();
                    }
                }
                else
                {
                    if (respObj.ContainsKey("reason"))
                    {
                        MessageBox.Show(respObj["reason"].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                
            }
            else
            {
                MessageBox.Show("Unable to read datasource names.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


        }
        /// <summary>
        /// Copies the header checkbox state into each row's checkBoxColumn1 cell. EndEdit runs
        /// first to commit any open edit, so the edit cannot overwrite the new value afterwards.
        /// </summary>
        private void HeaderCheckBox1_Clicked(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            foreach (DataGridViewRow Row in dataGridView1.Rows)
            {
                var cell = Row.Cells["checkBoxColumn1"] as DataGridViewCheckBoxCell;
                cell.Value = headerCheckBox1.Checked;
            }
        }

        private void DeviceSync_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Opens the Modbus connector dialog in UPDATE mode for the connection named by
        /// SELECTED_NODE, filling its request from the /connections/ reply.
        /// </summary>
        private async void addIPToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            JObject jsonObject = new JObject();
            CommonVariables.SELETCED_CONNECTOR_TYPE = "";
            string connectorType = "";

            jsonObject = new JObject();
            jsonObject.Add("bypass_session", true);
            jsonObject.Add("method", "GET");
            // Keeps the text before " (" as the connector name, so "gw1 (modbus)" gives "gw1";
            // text without " (" is used whole.
            CommonVariables.SELETCED_CONNECTOR_NAME = SELECTED_NODE.Split(new[] { " (" }, StringSplitOptions.None)[0];
            HttpResponseMessage response = await httpClient.GetAsync((CommonVariables.TARGETURL + "/connections/" + CommonVariables.SELETCED_CONNECTOR_NAME));
            
            if (!response.IsSuccessStatusCode) { }

            string responseString = await response.Content.ReadAsStringAsync();
            // The reply must contain connectorname, name and connector_type, or the indexers below
            // throw KeyNotFoundException.
            var CONNECTION = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
            CN_Modbus modbusProjectName = new CN_Modbus();
            modbusProjectName.Request["connectorname"] = CONNECTION["connectorname"].ToString();
            modbusProjectName.Request["OperationType"] = "UPDATE";
            modbusProjectName.Request["index"] = "1";
            modbusProjectName.Request["source"] = "device_management";
            modbusProjectName.Request["gateway_name"] = CONNECTION["name"].ToString();
            modbusProjectName.Request["connector_type"] = CONNECTION["connector_type"].ToString();
            modbusProjectName.CLOSE_AFTER_COMPLETION = true;
            modbusProjectName.ShowDialog();
        }

        private void groupBoxDevMgmtMaster_Enter(object sender, EventArgs e)
        {

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Probes every connection node and colors it, then reloads only the grid from
        /// get_datasources; the tree nodes are not rebuilt here.
        /// </summary>
        private async void buttonRefreshConnectors_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the end, so a second click cannot start another
            // round of probes over the first.
            buttonCheckStatus.Enabled = false;
            HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
            JObject jsonObject = new JObject();

            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            foreach (TreeNode node in treeView1.Nodes["Connections"].Nodes)
            {
                // Each probe is awaited before the next starts, so total time grows with the
                // number of connection nodes.
                await CheckAndColorNodeAsync(node);
            }
            
            jsonObject = new JObject();
            jsonObject.Add("bypass_session", true);
            Dictionary<string, int> CollList = new Dictionary<string, int>();
            jsonObject.Add("method", "GET");

            HttpResponseMessage response = null;
            string responseString = null;
            try
            {
                response = await httpClient.GetAsync(DataSyncTargetURL + "/get_datasources/");
                responseString = await response.Content.ReadAsStringAsync();
            }
            catch (Exception)
            {
                // A failed request leaves response null, which skips the grid reload but still
                // closes the spinner below.
                response = null;
            }
            if (response != null && response.IsSuccessStatusCode)
            {
                var respObj = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

                if (respObj.ContainsKey("success") && (bool)respObj["success"])
                {
                    var dataDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(respObj["data"].ToString());

                    
                    if (dataDict.ContainsKey("datasources"))
                    {
                        string datasourcesJson = dataDict["datasources"].ToString();
                        TAGS_LIST = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(datasourcesJson);
                    }
                    
                    // Unlike LoadConnectors, "connections" is not read here and configured_ip_list
                    // is not extended.
                    CONFIG_LIST = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(dataDict["config"].ToString());
                    
                    dataGridView1.Rows.Clear();

                    foreach (Dictionary<string, object> _tagInfo in CONFIG_LIST)
                    {

                        string ip = _tagInfo["ip_address"].ToString();
                        string collName = _tagInfo["coll_name"].ToString();
                        

                        if (!string.IsNullOrEmpty(ip))
                        {
                    
                            DataGridViewRow _row = (DataGridViewRow)dataGridView1.Rows[0].Clone();
                            _row.Cells[0].Value = _tagInfo["coll_name"].ToString();
                            _row.Cells[1].Value = _tagInfo["ip_address"].ToString();
                            _row.Cells[2].Value = Convert.ToInt32(_tagInfo["interval"]);
                            _row.Cells[3].Value = _tagInfo["interval_type"].ToString();

                            DateTimeOffset dto = DateTimeOffset.FromUnixTimeSeconds(Convert.ToInt64(_tagInfo["last_polled"]));
                            string isoString = dto.LocalDateTime.ToString("o");
                            _row.Cells[4].Value = isoString;

                            dataGridView1.Rows.Add(_row);
                        }
                    }
                }
            }
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed) { spinner.Close(); }
                });
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed) spinner.Close();
            }
            // CancelAsync only raises bw's cancellation flag; the button is enabled again after
            // it.
            bw.CancelAsync();
            buttonCheckStatus.Enabled = true;
        }

        /// <summary>
        /// When an ip_address cell finishes editing with non-blank text, adds a node with that text
        /// and no Name under Connections. Every grid column is ReadOnly, so this runs only if that
        /// setting changes.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

           
            if (dataGridView1.Columns[e.ColumnIndex].Name == "ip_address")
            {
                
                string newIp = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString();

                if (!string.IsNullOrWhiteSpace(newIp))
                {
                    treeView1.Nodes["Connections"].Nodes.Add(new TreeNode(newIp));
                }
            }
        }

        /// <summary>
        /// Posts {"ip_address": ip} to test_connection on port 9197 of the node's host. A success
        /// status colors the node green; a failure status or any exception, such as an unreachable
        /// host, colors it red.
        /// </summary>
        private async Task CheckAndColorNodeAsync(TreeNode node)
        {
            // The trimmed node text becomes the host part of the URL, so it must be a bare IP or
            // host name.
            string ip = node.Text.Trim();
            IDictionary<string, Object> Request = new Dictionary<string, Object>();
            Request["ip_address"] = ip;
            string content = JsonConvert.SerializeObject(Request, Formatting.Indented);
            
            var httpClient = CommonFunctions.GetHTTPAuthClient();

            bool reachable;
            HttpResponseMessage response;
            try
            {
                response = await httpClient.PostAsync("http://" + ip + ":9197" + Data_Sync.ConnectionTestURL + "/test_connection/", new StringContent(content, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    reachable = true;
                }
                else
                {
                    reachable = false;
                }
            }
            catch
            {
                reachable = false;
            }

            if (reachable)
                node.ForeColor = Color.Green;
            else
                node.ForeColor = Color.Red;
        }

   
        /// <summary>
        /// Synchronous ICMP ping that blocks the calling thread for up to timeout milliseconds; any
        /// exception, such as a malformed address, is reported as unreachable.
        /// </summary>
        private bool IsIPReachable(string ipAddress, int timeout = 1000)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(ipAddress, timeout);
                    return reply.Status == IPStatus.Success;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Turns every grid row except the new-row placeholder into a dictionary keyed by column
        /// Name (col_name, ip_address, Interval, interval_type, Last_Polled) and POSTs the list
        /// under "data" to save_config.
        /// </summary>
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            List<Dictionary<string, object>> rowList = new List<Dictionary<string, object>>();

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow) continue;

                Dictionary<string, object> rowDict = new Dictionary<string, object>();
                foreach (DataGridViewCell cell in row.Cells)
                {
                    string columnName = dataGridView1.Columns[cell.ColumnIndex].Name;
                    // The keys come from the designer column names, so renaming a column changes
                    // the JSON sent to the server.
                    rowDict[columnName] = cell.Value;
                }

                rowList.Add(rowDict);
            }
            
            JObject jsonObject = new JObject();
            jsonObject = new JObject();
            jsonObject.Add("bypass_session", true);
            jsonObject.Add("method", "POST");
            jsonObject.Add("data", JToken.FromObject(rowList));
            var content = new StringContent(jsonObject.ToString(), Encoding.UTF8, "application/json");
            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            var response = await httpClient.PostAsync(DataSyncTargetURL + "/save_config/", content);
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed) { spinner.Close(); }
                });
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed) spinner.Close();
            }
            bw.CancelAsync();
        }

        /// <summary>
        /// Only a direct child of Connections opens the edit dialog; for the root or a collection
        /// node, only SELECTED_NODE is updated.
        /// </summary>
        private void buttonEditConnector_Click(object sender, EventArgs e)
        {
            List<string> configured_ip = new List<string>();
            if(treeView1.SelectedNode != null)
            {
                SELECTED_NODE = treeView1.SelectedNode.Text;
                if (treeView1.SelectedNode.Parent == null) { }
                else if (treeView1.SelectedNode.Parent.Name == "Connections")
                {
                    CN_DataSync _cnzenoh = new CN_DataSync();
                    _cnzenoh.OperationType = "UPDATE";
                    // The node text is passed both as old_ip_address in the request and as the IP
                    // shown for editing.
                    _cnzenoh.Request["old_ip_address"] = treeView1.SelectedNode.Text;
                    _cnzenoh.IP_address = treeView1.SelectedNode.Text;
                    _cnzenoh.ResizeUIComponents();
                    _cnzenoh.ShowDialog();
                }
            }

        }

        /// <summary>
        /// Sends a DELETE whose JSON body has type "datasource", the IP and the collection name. A
        /// hand-built HttpRequestMessage is used because HttpClient.DeleteAsync takes no body. Then
        /// it reports the outcome and reloads.
        /// </summary>
        private async Task deleteDatasource(string ip_address, string coll_name)
        {
            Dictionary<string, object> DeleteRequest = new Dictionary<string, object>();
            DeleteRequest["bypass_session"] = true;
            DeleteRequest["ip_address"] = ip_address;
            DeleteRequest["coll_name"] = coll_name;
            DeleteRequest["type"] = "datasource";
            string content = JsonConvert.SerializeObject(DeleteRequest, Formatting.Indented);

            HttpRequestMessage request = new HttpRequestMessage
            {
                Method = HttpMethod.Delete,
                RequestUri = new Uri(DataSyncTargetURL + "/delete-config/"),
                Content = new StringContent(content, Encoding.UTF8, "application/json")
            };

            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            HttpResponseMessage response = await httpClient.SendAsync(request);
            string responseContent = await response.Content.ReadAsStringAsync();
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed) { spinner.Close(); }
                });
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed) spinner.Close();
            }
            bw.CancelAsync();
            object jsonResponse = JsonConvert.DeserializeObject(responseContent);
            if (response.IsSuccessStatusCode)
            {
                CommonFunctions.DisplayMessage("", "Delete_Datasource", "Delete_Datasource", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                CommonFunctions.DisplayMessage("", "Delete_Datasource", "Delete_Datasource", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // LoadConnectors is async void, so this task completes before the reload has its data.
            LoadConnectors();
        }

        /// <summary>
        /// Sends the same DELETE as deleteDatasource but with type "connection" and no coll_name.
        /// Unlike deleteDatasource, any exception is caught and its text is shown in a message.
        /// </summary>
        public async Task deleteConnector(string ip_address)
        {
            try
            {
                Dictionary<string, object> DeleteRequest = new Dictionary<string, object>();
                DeleteRequest["bypass_session"] = true;
                DeleteRequest["ip_address"] = ip_address;
                DeleteRequest["type"] = "connection";
                string content = JsonConvert.SerializeObject(DeleteRequest, Formatting.Indented);

                HttpRequestMessage request = new HttpRequestMessage
                {
                    Method = HttpMethod.Delete,
                    RequestUri = new Uri(DataSyncTargetURL + "/delete-config/"),
                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                };

                if (!bw.IsBusy)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    spinner = new Spinner();
                    spinner.Show();
                }
                HttpResponseMessage response = await httpClient.SendAsync(request);
                try
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed) { spinner.Close(); }
                    });
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed) spinner.Close();
                }
                bw.CancelAsync();
                if (response.IsSuccessStatusCode)
                {
                    CommonFunctions.DisplayMessage("", "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    CommonFunctions.DisplayMessage("", "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                LoadConnectors();
            }
            catch (Exception ex)
            {
                CommonFunctions.DisplayMessage(ex.ToString(), "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The action depends on the selected node: the root opens a new connection dialog; a
        /// connection opens the collection config for that IP; with nothing selected the config
        /// dialog opens for the last selected node, if any.
        /// </summary>
        private void buttonAddConnector_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                SELECTED_NODE = treeView1.SelectedNode.Text;
                if (treeView1.SelectedNode.Parent == null)
                {
                    CN_DataSync _cnZenoh = new CN_DataSync();
                    _cnZenoh.ResizeUIComponents();
                    _cnZenoh.ShowDialog();
                }
                else if (treeView1.SelectedNode.Parent.Text == "Connections")
                {
                    Data_Sync_Config dsconfig = new Data_Sync_Config();
                    dsconfig.IP_ADDRESS = SELECTED_NODE;
                    dsconfig.InitializeControls();
                    dsconfig.ShowDialog();
                }
                else if (configured_ip_list.Contains(SELECTED_NODE))
                {

                    CN_DataSync dsip = new CN_DataSync();
                    CommonFunctions.ShowPanel(dsip.panelDataSyncIPConnector, panel3);
                    dsip.ResizeUIComponents();
                }
            }
            else 
            {
                // With nothing selected, SELECTED_NODE still holds the last node acted on, or the
                // empty string before any button has been used.
                Data_Sync_Config dsconfig = new Data_Sync_Config();
                dsconfig.IP_ADDRESS = SELECTED_NODE;
                dsconfig.GATEWAY_NAME = SELECTED_NODE;
                dsconfig.InitializeControls();
                dsconfig.ShowDialog();
            }
            // ShowDialog blocks, so in the dialog branches this reload starts only after the
            // dialog closes.
            this.Refresh();
            LoadConnectors();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// The root does nothing. For a collection node, the parent's Name is the IP and the node
        /// text is the collection. For a connection node, deletion is refused while it has
        /// children.
        /// </summary>
        private async void buttonRemoveConnector_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null) return;
            SELECTED_NODE = treeView1.SelectedNode.Text;
            if(treeView1.SelectedNode.Parent == null) { }
            else if(treeView1.SelectedNode.Parent.Name != "Connections")
            {
                // Parent Name rather than Text supplies the IP; LoadConnectors sets both to the
                // same value.
                string ip_address = treeView1.SelectedNode.Parent.Name;
                string coll_name = SELECTED_NODE;
                DialogResult result = CommonFunctions.ConfirmationMessage("", "Delete_Datasource", "Delete_Datasource", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    await deleteDatasource(ip_address, coll_name);
            }
            else
            {
                // Child nodes are collections, so a connection with any collection under it cannot
                // be removed until those are deleted first.
                if (treeView1.SelectedNode.Nodes.Count > 0)
                {
                    string msg = "Connection has active datasources configured";
                    msg += ", connection cannot be deleted";
                    CommonFunctions.DisplayMessage(msg, "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
     
                else
                {
                    DialogResult result = CommonFunctions.ConfirmationMessage("", "Delete_Connection", "Delete_Connection", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        string ip_address = SELECTED_NODE;
                        await deleteConnector(ip_address);
                    }
                }
            }

        }

        /// <summary>
        /// Disposes the designer container, which holds errorProvider1, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tree and its buttons are docked left and the grid fills the rest.
        /// The single root node is named "Connections", which every tree lookup in this class uses.
        /// All five grid columns are ReadOnly.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            TreeNode treeNode18 = new TreeNode("Connections");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Data_Sync));
            panelDataSyncHome = new Panel();
            groupBoxDataSyncMaster = new GroupBox();
            panelDataSyncMaster = new Panel();
            panel2 = new Panel();
            panel3 = new Panel();
            dataGridView1 = new DataGridView();
            col_name = new DataGridViewTextBoxColumn();
            ip_address = new DataGridViewTextBoxColumn();
            Interval = new DataGridViewTextBoxColumn();
            interval_type = new DataGridViewTextBoxColumn();
            Last_Polled = new DataGridViewTextBoxColumn();
            label1 = new Label();
            groupBoxIp = new GroupBox();
            panel1 = new Panel();
            buttonRemoveConnector = new Button();
            textBox2 = new TextBox();
            buttonCheckStatus = new Button();
            panel5 = new Panel();
            buttonAddConnector = new Button();
            buttonEditConnector = new Button();
            treeView1 = new TreeView();
            addIPToolStripMenuItem1 = new ToolStripMenuItem();
            deleteIPADDRToolStripMenuItem = new ToolStripMenuItem();
            errorProvider1 = new ErrorProvider(components);
            panelDataSyncHome.SuspendLayout();
            groupBoxDataSyncMaster.SuspendLayout();
            panelDataSyncMaster.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            groupBoxIp.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // panelDataSyncHome
            // 
            panelDataSyncHome.Controls.Add(groupBoxDataSyncMaster);
            panelDataSyncHome.Controls.Add(groupBoxIp);
            panelDataSyncHome.Dock = DockStyle.Fill;
            panelDataSyncHome.Location = new Point(0, 0);
            panelDataSyncHome.Name = "panelDataSyncHome";
            panelDataSyncHome.Size = new Size(1135, 614);
            panelDataSyncHome.TabIndex = 0;
            // 
            // groupBoxDataSyncMaster
            // 
            groupBoxDataSyncMaster.Controls.Add(panelDataSyncMaster);
            groupBoxDataSyncMaster.Dock = DockStyle.Fill;
            groupBoxDataSyncMaster.Location = new Point(281, 0);
            groupBoxDataSyncMaster.Name = "groupBoxDataSyncMaster";
            groupBoxDataSyncMaster.Size = new Size(854, 614);
            groupBoxDataSyncMaster.TabIndex = 16;
            groupBoxDataSyncMaster.TabStop = false;
            groupBoxDataSyncMaster.Enter += groupBoxDevMgmtMaster_Enter;
            // 
            // panelDataSyncMaster
            // 
            panelDataSyncMaster.Controls.Add(panel2);
            panelDataSyncMaster.Dock = DockStyle.Fill;
            panelDataSyncMaster.Location = new Point(3, 24);
            panelDataSyncMaster.Name = "panelDataSyncMaster";
            panelDataSyncMaster.Size = new Size(848, 587);
            panelDataSyncMaster.TabIndex = 2;
            // 
            // panel2
            // 
            panel2.Controls.Add(panel3);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(848, 587);
            panel2.TabIndex = 1;
            // 
            // panel3
            // 
            panel3.Controls.Add(dataGridView1);
            panel3.Controls.Add(label1);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(848, 587);
            panel3.TabIndex = 96;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { col_name, ip_address, Interval, interval_type, Last_Polled });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(0, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(848, 584);
            dataGridView1.TabIndex = 90;
            dataGridView1.CellContentClick += dataGridView1_CellContentClick;
            dataGridView1.CellEndEdit += dataGridView1_CellEndEdit;
            // 
            // col_name
            // 
            col_name.HeaderText = "Collection Name";
            col_name.Name = "col_name";
            col_name.ReadOnly = true;
            col_name.Width = 150;
            // 
            // ip_address
            // 
            ip_address.HeaderText = "IP Address";
            ip_address.Name = "ip_address";
            ip_address.ReadOnly = true;
            ip_address.Resizable = DataGridViewTriState.True;
            // 
            // Interval
            // 
            Interval.HeaderText = "Interval";
            Interval.Name = "Interval";
            Interval.ReadOnly = true;
            Interval.Width = 150;
            // 
            // interval_type
            // 
            interval_type.HeaderText = "Interval Unit";
            interval_type.Name = "interval_type";
            interval_type.ReadOnly = true;
            interval_type.Width = 150;
            // 
            // Last_Polled
            // 
            Last_Polled.HeaderText = "Last Polled";
            Last_Polled.Name = "Last_Polled";
            Last_Polled.ReadOnly = true;
            // 
            // label1
            // 
            label1.BackColor = Color.WhiteSmoke;
            label1.Dock = DockStyle.Top;
            label1.Font = new Font("Ebrima", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Size = new Size(848, 3);
            label1.TabIndex = 0;
            label1.Text = "Device List";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBoxIp
            // 
            groupBoxIp.Controls.Add(panel1);
            groupBoxIp.Controls.Add(treeView1);
            groupBoxIp.Dock = DockStyle.Left;
            groupBoxIp.Location = new Point(0, 0);
            groupBoxIp.Name = "groupBoxIp";
            groupBoxIp.Size = new Size(281, 614);
            groupBoxIp.TabIndex = 0;
            groupBoxIp.TabStop = false;
            groupBoxIp.Text = "Connections";
            // 
            // panel1
            // 
            panel1.Controls.Add(buttonRemoveConnector);
            panel1.Controls.Add(textBox2);
            panel1.Controls.Add(buttonCheckStatus);
            panel1.Controls.Add(panel5);
            panel1.Controls.Add(buttonAddConnector);
            panel1.Controls.Add(buttonEditConnector);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(3, 24);
            panel1.Name = "panel1";
            panel1.Size = new Size(275, 53);
            panel1.TabIndex = 9;
            // 
            // buttonRemoveConnector
            // 
            buttonRemoveConnector.BackgroundImage = global::BelmeTor.Properties.Resources.trash__5_;
            buttonRemoveConnector.BackgroundImageLayout = ImageLayout.Stretch;
            buttonRemoveConnector.Location = new Point(89, 12);
            buttonRemoveConnector.Name = "buttonRemoveConnector";
            buttonRemoveConnector.Size = new Size(32, 32);
            buttonRemoveConnector.TabIndex = 70;
            buttonRemoveConnector.UseVisualStyleBackColor = true;
            buttonRemoveConnector.Click += buttonRemoveConnector_Click;
            // 
            // textBox2
            // 
            textBox2.BorderStyle = BorderStyle.FixedSingle;
            textBox2.Location = new Point(14, 55);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(258, 28);
            textBox2.TabIndex = 69;
            textBox2.Visible = false;
            // 
            // buttonCheckStatus
            // 
            buttonCheckStatus.BackgroundImage = global::BelmeTor.Properties.Resources.Update_Left_Rotation;
            buttonCheckStatus.BackgroundImageLayout = ImageLayout.Stretch;
            buttonCheckStatus.Location = new Point(127, 14);
            buttonCheckStatus.Name = "buttonCheckStatus";
            buttonCheckStatus.Size = new Size(32, 32);
            buttonCheckStatus.TabIndex = 6;
            buttonCheckStatus.UseVisualStyleBackColor = true;
            buttonCheckStatus.Click += buttonRefreshConnectors_Click;
            // 
            // panel5
            // 
            panel5.BackColor = Color.Silver;
            panel5.Dock = DockStyle.Bottom;
            panel5.Location = new Point(0, 52);
            panel5.Name = "panel5";
            panel5.Size = new Size(275, 1);
            panel5.TabIndex = 5;
            // 
            // buttonAddConnector
            // 
            buttonAddConnector.BackgroundImage = global::BelmeTor.Properties.Resources.Add_New;
            buttonAddConnector.BackgroundImageLayout = ImageLayout.Stretch;
            buttonAddConnector.Location = new Point(13, 12);
            buttonAddConnector.Name = "buttonAddConnector";
            buttonAddConnector.Size = new Size(32, 32);
            buttonAddConnector.TabIndex = 4;
            buttonAddConnector.UseVisualStyleBackColor = true;
            buttonAddConnector.Click += buttonAddConnector_Click;
            // 
            // buttonEditConnector
            // 
            buttonEditConnector.BackgroundImage = global::BelmeTor.Properties.Resources.Pencil;
            buttonEditConnector.BackgroundImageLayout = ImageLayout.Stretch;
            buttonEditConnector.Location = new Point(51, 12);
            buttonEditConnector.Name = "buttonEditConnector";
            buttonEditConnector.Size = new Size(32, 32);
            buttonEditConnector.TabIndex = 3;
            buttonEditConnector.UseVisualStyleBackColor = true;
            buttonEditConnector.Click += buttonEditConnector_Click;
            // 
            // treeView1
            // 
            treeView1.Indent = 19;
            treeView1.ItemHeight = 23;
            treeView1.Location = new Point(3, 79);
            treeView1.Name = "treeView1";
            treeNode18.Name = "Connections";
            treeNode18.Text = "Connections";
            treeView1.Nodes.AddRange(new TreeNode[] { treeNode18 });
            treeView1.Size = new Size(275, 529);
            treeView1.TabIndex = 0;
            treeView1.AfterSelect += treeView1_AfterSelect;
            // 
            // addIPToolStripMenuItem1
            // 
            addIPToolStripMenuItem1.Name = "addIPToolStripMenuItem1";
            addIPToolStripMenuItem1.Size = new Size(155, 22);
            addIPToolStripMenuItem1.Text = "Edit Gateway";
            addIPToolStripMenuItem1.Click += addIPToolStripMenuItem1_Click;
            // 
            // deleteIPADDRToolStripMenuItem
            // 
            deleteIPADDRToolStripMenuItem.Name = "deleteIPADDRToolStripMenuItem";
            deleteIPADDRToolStripMenuItem.Size = new Size(145, 22);
            deleteIPADDRToolStripMenuItem.Text = "Delete Device";
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // Data_Sync
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1135, 614);
            Controls.Add(panelDataSyncHome);
            Font = new Font("Ebrima", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(4, 5, 4, 5);
            Name = "Data_Sync";
            Text = "Data Sync";
            Load += DeviceSync_Load;
            panelDataSyncHome.ResumeLayout(false);
            groupBoxDataSyncMaster.ResumeLayout(false);
            panelDataSyncMaster.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            groupBoxIp.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
        }
    }
}
