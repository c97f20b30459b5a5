/*
 * Runs a device screen with two modes: a tree of gateways and their devices on the left and, in
 * the Modbus datasource mode, a grid of those devices on the right. SELECTED_MENU holds the mode.
 * The top menu items set it and rebuild the tree either through LoadConnectors (Modbus device
 * datasources) or through LoadSmartGatewayandDevices (smart gateways). A right click stores the
 * node text in SELECTED_NODE (and the gateway in smartGateway in smart mode) and opens one of four
 * context menus, chosen by the mode and by whether the node is a gateway root or a device child.
 * The menu handlers read those fields, then either call REST endpoints through one shared
 * HttpClient or open dialog forms, and usually reload the matching tree afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using System.Resources;
using BelmeTor.Properties;

namespace BelmeTor
{
    public partial class DeviceManagement : Form
    {

        /// <summary>
        /// Gateway whose smart context menu was last opened: the parent's text for a device node,
        /// or the node's own text for a gateway node. Only right clicks in smart mode set it, and
        /// the add and edit device configuration dialogs read it.
        /// </summary>
        private string smartGateway;
        /// <summary>
        /// Cell positions used when LoadConnectors fills a row. They match the designer's column
        /// order Datasource ID, Slave ID, Device Type, Gateway Name, so reordering the grid columns
        /// means changing these values too.
        /// </summary>
        int deviceNameIndex = 0;
        int deviceTypeIndex = 2;
        int slaveIdIndex = 1;
        int gatewayNameIndex = 3;
        /// <summary>
        /// Text of the last clicked tree node. Delete and edit handlers parse a datasource id or
        /// gateway name out of it, so its format must match the node texts built in LoadConnectors
        /// and AddDevice.
        /// </summary>
        public string SELECTED_NODE = "";
        /// <summary>
        /// Either "" for Modbus datasource mode or "Smart Configuration". It decides which context
        /// menus a right click opens and whether AddGateway reloads the Modbus tree.
        /// </summary>
        public string SELECTED_MENU = "";
        /// <summary>
        /// A single authenticated client, shared by every instance of this form and used for all
        /// requests below.
        /// </summary>
        private static readonly HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
        /// <summary>
        /// Static initializers read CommonVariables.TARGETURL once, when the type is first used.
        /// ModbusTargetURL and SmartTargetURL get paths appended that start with "/", e.g.
        /// ModbusTargetURL + "/device-datasources/".
        /// </summary>
        public static string TargetURL = CommonVariables.TARGETURL;
        public static string ModbusTargetURL = CommonVariables.TARGETURL + "modbus";
        public static string SmartTargetURL = CommonVariables.TARGETURL + "smart";
        /// <summary>
        /// Device dictionaries for the rows now in the grid, one per distinct id. EditDevice looks
        /// devices up only here, so it knows just what the last LoadConnectors run stored.
        /// </summary>
        List<Dictionary<string, object>> SAVED_DEVICES = new List<Dictionary<string, object>>();
        List<Dictionary<string, object>> CONNECTOR_DETAILS = new List<Dictionary<string, object>>();
        public static List<Dictionary<string, object>> DEVICE_DATASOURCES_MAP = new List<Dictionary<string, object>>();
        /// <summary>
        /// Its IsBusy state decides whether a spinner is shown during the template, export and
        /// import requests, and those handlers call CancelAsync on it when the response arrives.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Read from application settings and sent as the "password" field of the export and import
        /// requests.
        /// </summary>
        public string zip_password = Properties.Settings.Default.zip_password;


        /// <summary>
        /// Replaced with a new Spinner at the start of each long request and closed once that
        /// request's response is back.
        /// </summary>
        Spinner spinner = new Spinner();
        public DeviceManagement()
        {
            InitializeComponent();
            // CancelAsync throws InvalidOperationException unless this is true, and the template,
            // export and import handlers all call it.
            bw.WorkerSupportsCancellation = true;
        }


        /// <summary>
        /// Wired to the "Device as Datasource" top menu item. It highlights that item, leaves smart
        /// mode and rebuilds the Modbus tree and grid.
        /// </summary>
        private void addDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {

            DeviceasDatasourceToolStripMenuItem.BackColor = Color.LightBlue;
            smartConfigurationToolStripMenuItem.BackColor = Color.White;
            SELECTED_MENU = "";
            LoadConnectors();


        }

        /// <summary>
        /// Opens the gateway dialog modally for a new Modbus connection tagged with source
        /// "device_management", the value LoadConnectors keeps. Smart-mode callers reload their own
        /// tree, so the Modbus reload is skipped for them. This is why
        /// addGatewaySmartConfigToolStripMenuItem_Click must set SELECTED_MENU before calling.
        /// </summary>
        public void AddGateway()
        {
            #region
            CN_Modbus modbusAddGateway = new CN_Modbus();
            modbusAddGateway.Request["connectorname"] = "Modbus";
            modbusAddGateway.Request["connector_type"] = "modbus";
            modbusAddGateway.Request["source"] = "device_management";
            modbusAddGateway.CLOSE_AFTER_COMPLETION = true;
            modbusAddGateway.ShowDialog();
            if (SELECTED_MENU != "Smart Configuration")
                LoadConnectors();

            #endregion
        }
        /// <summary>
        /// Opens the device dialog for the gateway named by the node text before " (": "GW1 (x)"
        /// gives "GW1", and "GW1" stays "GW1". If the dialog leaves an "id" in
        /// CommonVariables.DEVICE_REQUEST, a child "id - slave id N" is added at once.
        /// LoadConnectors then rebuilds the whole tree after WaitToFinish returns.
        /// </summary>
        public async Task AddDevice(TreeNode gatewayName)
        {
            #region
            ModbusSlaveMinimum form = new ModbusSlaveMinimum();
            CommonVariables.ACTION_COMPLETED = false;
            form.GATEWAY_NAME = gatewayName.Text.Split(new[] { " (" }, StringSplitOptions.None)[0];
            form.InitializeControls();
            form.ShowDialog();

            if (CommonVariables.DEVICE_REQUEST.ContainsKey("id"))
            {
                string deviceNode = CommonVariables.DEVICE_REQUEST["id"].ToString() + " - slave id " + CommonVariables.DEVICE_REQUEST["slave_id"].ToString();
                gatewayName.Nodes.Add(deviceNode);
            }
            await CommonFunctions.WaitToFinish();

            LoadConnectors();
            #endregion
        }
        /// <summary>
        /// Rebuilds the Modbus tree and grid from the device datasource list. The reply must be an
        /// object whose "device-datasources" list holds connections. A connection whose "source" is
        /// anything other than "device_management" is skipped, but one with no "source" key is
        /// kept. Each kept connection with a "connection_name" becomes a root node, and each entry
        /// in its "devices" becomes a child. Any exception, a missing key included, shows the
        /// exception text, and roots added before the failure stay in the tree.
        /// </summary>
        public async void LoadConnectors()
        {
            try
            {
                #region
                JObject jsonObject = new JObject();
                dataGridView1.Rows.Clear();
                jsonObject = new JObject();
                jsonObject.Add("bypass_session", true);
                jsonObject.Add("method", "GET");
                Console.WriteLine("dsds");
                var response = await httpClient.GetAsync(ModbusTargetURL + "/device-datasources/");

                // On a failed status the body is still parsed, and a body without the expected
                // shape ends in the catch below.
                if (!response.IsSuccessStatusCode)
                {

                }
                var responseString = await response.Content.ReadAsStringAsync();

                var deserializedJson = JsonConvert.DeserializeObject<Dictionary<string, List<Dictionary<string, object>>>>(responseString);

                List<Dictionary<string, object>> connectorDetails = deserializedJson["device-datasources"];
                CONNECTOR_DETAILS = connectorDetails;

                treeView1.Nodes.Clear();
                SAVED_DEVICES.Clear();
                foreach (var connection in connectorDetails)
                {
                    if (connection.ContainsKey("source"))
                    {
                        if (connection["source"].ToString() != "device_management") continue;
                        if (connection["source"].ToString() == "device_management")
                        {
                            CommonVariables.MODBUS_CONNECTOR_TYPE = "device_management";
                        }
                    }
                    if (connection.ContainsKey("connection_name"))
                    {
                        string deviceType = "";
                        string gatewayName = "";
                        string name = connection["connection_name"].ToString();
                        TreeNode _node = new TreeNode(name);
                        // Round-trips "devices" through JSON text so that whatever object Json.NET
                        // produced for it becomes a list of plain dictionaries that can be indexed
                        // by key.
                        string datasources = JsonConvert.SerializeObject(connection["devices"]);
                        List<Dictionary<string, object>> metadatas = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(datasources);
                        foreach (var metadata in metadatas)
                        {

                            // Every device entry must carry "slave_id", "id" and "device_type", or
                            // the lookup throws into the catch.
                            gatewayName = connection["connection_name"].ToString();
                            string slave_id = metadata["slave_id"].ToString();
                            string ds_id = metadata["id"].ToString();
                            deviceType = metadata["device_type"].ToString();
                            // Node text has the form "id - slave id N", e.g. "meter1 - slave id
                            // 3". Delete and edit handlers take the part before the first " - ",
                            // so an id must not itself contain " - ".
                            TreeNode _child = new TreeNode(ds_id + " - slave id " + slave_id);
                            _node.Nodes.Add(_child);

                            // Each row is cloned from Rows[0] to copy its cell layout, so the grid
                            // must still hold a row after Clear. Otherwise the index throws and
                            // the catch reports it.
                            DataGridViewRow row = (DataGridViewRow)dataGridView1.Rows[0].Clone();

                            row.Cells[deviceNameIndex].Value = ds_id;
                            row.Cells[slaveIdIndex].Value = slave_id;
                            row.Cells[deviceTypeIndex].Value = deviceType;
                            row.Cells[gatewayNameIndex].Value = gatewayName;
                            // De-duplicates by Datasource ID across all gateways. A repeated id
                            // still gets its own tree child but no second grid row and no second
                            // SAVED_DEVICES entry, so EditDevice sees the first one's data. Equals
                            // compares the strings exactly, including case.
                            bool found = false;
                            // The scan stops one short of Rows.Count, so the last row of the grid
                            // is never compared.
                            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                            {
                                if (dataGridView1.Rows[i].Cells[0].Value.Equals(ds_id))
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                dataGridView1.Rows.Add(row);
                                SAVED_DEVICES.Add(metadata);
                            }
                            found = false;
                        }
                        treeView1.Nodes.Add(_node);
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                #region
                CommonFunctions.DisplayMessage(e.ToString(), "Load_Connection", "Load_Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                #endregion
            }
            // The repaint runs whether the load succeeded or ended in the catch.
            this.Refresh();



        }



        private void DeviceManagement_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to "Edit Gateway" in the Modbus gateway menu. It opens the gateway dialog in
        /// UPDATE mode, prefilled from the fetched connection. Unlike the smart-mode twin
        /// editGatewayToolStripMenuItem_Click, it does not reload the tree after the dialog closes.
        /// </summary>
        private async void addDeviceToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            #region
            JObject jsonObject = new JObject();

            CommonVariables.SELETCED_CONNECTOR_TYPE = "";
            string connectorType = "";
            jsonObject = new JObject();
            jsonObject.Add("bypass_session", true);
            jsonObject.Add("method", "GET");

            // The connection is fetched by its name, which is the node text up to " (". An error
            // status (e.g. no such connection) shows a message and opens nothing; a success reply
            // must contain connectorname, name and connector_type, or the lookups below throw.
            // Nothing catches that exception in this async void handler.
            CommonVariables.SELETCED_CONNECTOR_NAME = SELECTED_NODE.Split(new[] { " (" }, StringSplitOptions.None)[0];

            var response = await httpClient.GetAsync(CommonVariables.TARGETURL + "connections/" + CommonVariables.SELETCED_CONNECTOR_NAME + "/");

            if (!response.IsSuccessStatusCode)
            {
                MessageBox.Show("Couldn't load gateway details.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var responseString = await response.Content.ReadAsStringAsync();
            Dictionary<string, object> CONNECTION = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);


            CN_Modbus modbusProjectName = new CN_Modbus();

            modbusProjectName.Request["connectorname"] = CONNECTION["connectorname"].ToString();
            modbusProjectName.Request["OperationType"] = "UPDATE";
            modbusProjectName.Request["index"] = "1";
            modbusProjectName.Request["source"] = "device_management";
            modbusProjectName.Request["gateway_name"] = CONNECTION["name"].ToString();
            modbusProjectName.Request["connector_type"] = CONNECTION["connector_type"].ToString();
            modbusProjectName.CLOSE_AFTER_COMPLETION = true;
            modbusProjectName.ShowDialog();
            #endregion

        }

        /// <summary>
        /// A right click first selects the clicked node, because the menu handlers read
        /// treeView1.SelectedNode and a right click does not change it by itself. In smart mode, a
        /// right click opens the device configuration menu for children and the gateway menu for
        /// roots. Every other click, left clicks in smart mode included, goes to the second branch:
        /// right clicks open the Modbus device or gateway menu, and left clicks only select.
        /// SELECTED_NODE gets the node text on each path.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            #region

            if (SELECTED_MENU == "Smart Configuration" && e.Button == MouseButtons.Right)
            {
                treeView1.SelectedNode = e.Node;
                if (e.Node.Parent != null)
                {
                    // Show does not block, so SELECTED_NODE and smartGateway, assigned after it,
                    // are in place before any menu item can be clicked.
                    smartdevicesMenuStrip3.Show(treeView1, e.Location);
                    TreeNode n = treeView1.SelectedNode.Parent;
                    smartGateway = n.Text;

                }

                else
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        smartGatewayMenuStrip3.Show(treeView1, e.Location);
                        smartGateway = treeView1.SelectedNode.Text;
                    }

                }
                SELECTED_NODE = e.Node.Text;

            }
            else
            {
                if (e.Button == MouseButtons.Right)
                {
                    treeView1.SelectedNode = e.Node;
                    if (e.Node.Parent != null)
                    {

                        contextMenuStrip2.Show(treeView1, e.Location);
                    }
                    else contextMenuStrip1.Show(treeView1, e.Location);
                    SELECTED_NODE = e.Node.Text;
                }
                if (e.Button == MouseButtons.Left)
                {
                    treeView1.SelectedNode = e.Node;
                    if (e.Node.Parent == null)
                    {

                    }
                    else if (e.Node.Parent.Name != "Connectors")
                    {

                    }

                    SELECTED_NODE = e.Node.Text;

                }
            }
            #endregion


        }

        /// <summary>
        /// Wired to "Add Device" in the Modbus gateway menu, which opens only on root nodes, so the
        /// node passed on is a gateway.
        /// </summary>
        private async void addDeviceToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            #region
            if (treeView1.SelectedNode != null)
            {
                await AddDevice(treeView1.SelectedNode);
            }
            #endregion

        }

        private void groupBoxDevMgmtMaster_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Example: SELECTED_NODE "meter1 - slave id 3" yields ds_id "meter1". The delete runs only
        /// after the user answers Yes.
        /// </summary>
        private async void deleteDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region
            string ds_id = SELECTED_NODE.Split(new[] { " - " }, StringSplitOptions.None)[0];
            DialogResult result = CommonFunctions.ConfirmationMessage("", "Delete_Device", "Delete_Device", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
                await deleteDatasource(ds_id);

            #endregion


        }

        #region Device Creation
        /// <summary>
        /// Sends DELETE to ModbusTargetURL + "/device-datasources/{ds_id}/" with the JSON body
        /// {"bypass_session": true}. It shows a success or failure message, then reloads in both
        /// cases so the tree and grid match the server again.
        /// </summary>
        private async Task deleteDatasource(string ds_id)
        {
            Dictionary<string, object> DeleteRequest = new Dictionary<string, object>();
            DeleteRequest["bypass_session"] = true;
            string content = JsonConvert.SerializeObject(DeleteRequest, Formatting.Indented);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Delete,
                RequestUri = new Uri(ModbusTargetURL + "/device-datasources/" + ds_id + "/"),
                Content = new StringContent(content, Encoding.UTF8, "application/json")
            };
            var response = await httpClient.SendAsync(request);
            if (response.IsSuccessStatusCode)
            {
                CommonFunctions.DisplayMessage("", "Delete_Device", "Delete_Device", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                CommonFunctions.DisplayMessage("", "Delete_Device", "Delete_Device", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            LoadConnectors();
        }
        #endregion

        /// <summary>
        /// Opens an update dialog for each SAVED_DEVICES entry whose id matches ignoring case, so
        /// ids that differ only in case open one dialog each. "append_gateway" and "append_both"
        /// are optional. The other keys read below are required, and a missing key or an unparsable
        /// number or bool throws to the caller.
        /// </summary>
        private void EditDevice(string ds_id)
        {
            foreach (Dictionary<string, object> device in SAVED_DEVICES)
            {
                #region
                if (ds_id.ToLower().Equals(device["id"].ToString().ToLower()))
                {
                    CommonVariables.ACTION_COMPLETED = false;
                    ModbusSlaveMinimum form = new ModbusSlaveMinimum();
                    form.operationtype = "update";
                    form.DS_ID = device["id"].ToString();
                    form.SELECTED_DEVICE = device["device_type"].ToString();
                    form.SLAVE_ID = int.Parse(device["slave_id"].ToString());
                    form.APPEND_SLAVE_ID = bool.Parse(device["append_slave_id"].ToString());
                    if (device.ContainsKey("append_gateway")) form.APPEND_GATEWAY = bool.Parse(device["append_gateway"].ToString());
                    if (device.ContainsKey("append_both")) form.APPEND_BOTH = bool.Parse(device["append_both"].ToString());
                    form.DEVICE_NAME = device["device_name"].ToString();
                    form.INTERVAL = int.Parse(device["interval"].ToString());
                    // The stored tag_mapping must turn into JSON object text with string values,
                    // such as {"a":"b"}, for this deserialization to succeed.
                    form.TAG_MAPPING = JsonConvert.DeserializeObject<Dictionary<string, string>>(device["tag_mapping"].ToString());
                    form.GATEWAY_NAME = device["connection_name"].ToString();
                    form.ShowDialog();
                }
                #endregion
            }
        }
        /// <summary>
        /// The reload runs even when no node is selected. It waits for WaitToFinish first, and
        /// Sleep then blocks the UI thread for 100 ms before LoadConnectors starts.
        /// </summary>
        private async void editDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region
            if (treeView1.SelectedNode != null)
            {
                string ds_id = SELECTED_NODE.Split(new[] { " - " }, StringSplitOptions.None)[0];
                EditDevice(ds_id);
            }
            await CommonFunctions.WaitToFinish();
            System.Threading.Thread.Sleep(100);
            LoadConnectors();
            #endregion
        }


        /// <summary>
        /// Deletion is refused while the shared edit-mode flag is set or while the gateway still
        /// has device child nodes, so its devices must be deleted first. The delete itself goes
        /// through ConnectorsHome.deleteConnector, which is given the same SELECTED_NODE text. The
        /// tree reloads on every path, refusal and No included.
        /// </summary>
        private async void deleteGatewayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region
            if (CommonVariables.IS_EDIT_MODE_ON)
            {
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved_Changes", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (treeView1.SelectedNode.Nodes.Count > 0)
            {
                string msg1 = "Gateway has active devices configured";
                msg1 += ", Gateway cannot be deleted";
                CommonFunctions.DisplayMessage(msg1, "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                DialogResult result = CommonFunctions.ConfirmationMessage("", "Delete_Connection", "Delete_Connection", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {

                    ConnectorsHome connectorsHome = new ConnectorsHome();
                    connectorsHome.SELECTED_NODE = SELECTED_NODE;
                    await connectorsHome.deleteConnector();

                }
            }
            LoadConnectors();
            #endregion
        }



        /// <summary>
        /// Switches to smart mode and loads the smart tree. The grid keeps the rows of the last
        /// Modbus load.
        /// </summary>
        private void smartConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {

            smartConfigurationToolStripMenuItem.BackColor = Color.LightBlue;
            DeviceasDatasourceToolStripMenuItem.BackColor = Color.White;
            SELECTED_MENU = "Smart Configuration";
            LoadSmartGatewayandDevices();
        }

        /// <summary>
        /// Clearing the mode here makes AddGateway reload the Modbus tree after its dialog.
        /// </summary>
        private void addgatewayStripMenuItem3_Click(object sender, EventArgs e)
        {
            SELECTED_MENU = "";
            AddGateway();
        }

        /// <summary>
        /// Only a selected root (gateway) node is accepted. With a device node selected or nothing
        /// selected, the item does nothing.
        /// </summary>
        private async void addDeviceToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            SELECTED_MENU = "";

            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Parent == null)
            {

                await AddDevice(treeView1.SelectedNode);
            }
        }

        /// <summary>
        /// Opens TC_Modbus limited to device configuration. Nothing is reloaded when it closes.
        /// </summary>
        private void configureDeviceToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            #region
            SELECTED_MENU = "";
            TC_Modbus modbusForm = new TC_Modbus();
            modbusForm.ONLY_DEVICE_CONFIGURATION_IS_ALLOWED = true;
            modbusForm.ShowDialog();
            #endregion
        }

        /// <summary>
        /// SELECTED_MENU must be set before AddGateway so that it skips the Modbus reload. The
        /// smart tree is then reloaded after the dialog has closed.
        /// </summary>
        private void addGatewaySmartConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SELECTED_MENU = "Smart Configuration";
            AddGateway();
            LoadSmartGatewayandDevices();
        }

        private void smartConfigurationToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Edits the device named by the selected child under the gateway recorded by the right
        /// click that opened this menu. Unlike the add handler, which hooks FormClosed, it does not
        /// reload the tree afterwards.
        /// </summary>
        private void editsmartdeviceConfiguationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigureDeviceDetails deviceDetailsform = new ConfigureDeviceDetails();
            deviceDetailsform.mode = "update";
            deviceDetailsform.deviceName = treeView1.SelectedNode.Text;
            deviceDetailsform.selectedgateway = smartGateway;
            deviceDetailsform.ShowDialog();



        }



        /// <summary>
        /// Fetches SmartTargetURL + "/smart-gateways/". The reply is an object mapping each gateway
        /// name to a list of device names, e.g. {"GW1":["pump","meter"]} gives root GW1 with two
        /// children. The tree is replaced only on a success status with at least one gateway, so an
        /// empty or failed reply leaves the current tree, even the Modbus one after switching
        /// modes. Exceptions are shown as a message.
        /// </summary>
        private async void LoadSmartGatewayandDevices()
        {
            try
            {
                #region
                JObject jsonObject = new JObject();

                jsonObject = new JObject();
                jsonObject.Add("bypass_session", true);
                jsonObject.Add("method", "GET");
                var response = await httpClient.GetAsync(SmartTargetURL + "/smart-gateways/");
                if (response.IsSuccessStatusCode)
                {
                    var responseString = await response.Content.ReadAsStringAsync();
                    var deserializedJson = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(responseString);

                    if (deserializedJson.Count > 0)
                    {
                        treeView1.Nodes.Clear();
                        foreach (var gateway in deserializedJson)
                        {
                            string name = gateway.Key;
                            List<string> values = gateway.Value;

                            TreeNode _node = new TreeNode(name);
                            foreach (var Device in values)
                            {
                                TreeNode _child = new TreeNode(Device);
                                _node.Nodes.Add(_child);
                            }
                            treeView1.Nodes.Add(_node);

                        }
                    }
                }

                #endregion
            }
            catch (Exception e)
            {
                CommonFunctions.DisplayMessage(e.ToString(), "Load_Connection", "Load_Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Attached only by the add-configuration handler, so the smart tree reloads after each new
        /// device configuration dialog closes.
        /// </summary>
        private void DeviceDetailsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            LoadSmartGatewayandDevices();
        }


        /// <summary>
        /// Creates a new device configuration under the gateway recorded by the right click on a
        /// root node.
        /// </summary>
        private void addsmartDeviceConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigureDeviceDetails deviceDetailsform = new ConfigureDeviceDetails();
            deviceDetailsform.mode = "new";
            deviceDetailsform.selectedgateway = smartGateway;
            deviceDetailsform.FormClosed += new FormClosedEventHandler(DeviceDetailsForm_FormClosed);
            deviceDetailsform.ShowDialog();
        }

        /// <summary>
        /// Only the chosen file's local path is sent in the JSON body, not its content, so the
        /// service receiving it must be able to read that path. A spinner and wait cursor show only
        /// while bw is not busy, and the outcome message depends on the response status.
        /// </summary>
        private async void addDeviceTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region

            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = "c:\\";
                    openFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string filePath = openFileDialog.FileName;

                        JObject jsonObject = new JObject();

                        jsonObject = new JObject();
                        jsonObject.Add("bypass_session", true);
                        jsonObject.Add("method", "POST");
                        jsonObject.Add("filepath", filePath);

                        var content = new StringContent(jsonObject.ToString(), Encoding.UTF8, "application/json");
                        if (!bw.IsBusy)
                        {

                            Cursor.Current = Cursors.WaitCursor;
                            spinner = new Spinner();
                            spinner.Show();

                        }
                        var response = await httpClient.PostAsync(SmartTargetURL + "/add_device_type_template/", content);
                        try
                        {
                            // After the await, execution is back on the UI thread, so Invoke runs
                            // the cleanup directly. If Invoke throws, the catch runs the same
                            // cleanup without it.
                            Invoke((Action)(() =>
                            {
                                Cursor.Current = Cursors.Default;
                                if (!spinner.IsDisposed)
                                {
                                    spinner.Close();
                                }
                            }));

                        }
                        catch (Exception)
                        {
                            Cursor.Current = Cursors.Default;
                            if (!spinner.IsDisposed) spinner.Close();
                        }
                        bw.CancelAsync();

                        if (response.IsSuccessStatusCode)
                        {
                            MessageBox.Show("Device template  added sucessfully ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Couldn't add device type  template ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }



                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Couldn't add device type  template ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion

        }

        private void smartGatewayMenuStrip3_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Smart-mode twin of the Modbus "Edit Gateway" handler. It does the same lookup by the
        /// SELECTED_NODE prefix and opens the same UPDATE dialog, then reloads the smart tree. An
        /// error status shows a message and returns without a reload.
        /// </summary>
        private async void editGatewayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region
            JObject jsonObject = new JObject();

            CommonVariables.SELETCED_CONNECTOR_TYPE = "";
            string connectorType = "";
            jsonObject = new JObject();
            jsonObject.Add("bypass_session", true);
            jsonObject.Add("method", "GET");

            CommonVariables.SELETCED_CONNECTOR_NAME = SELECTED_NODE.Split(new[] { " (" }, StringSplitOptions.None)[0];

            var response = await httpClient.GetAsync(CommonVariables.TARGETURL + "connections/" + CommonVariables.SELETCED_CONNECTOR_NAME + "/");

            if (!response.IsSuccessStatusCode)
            {
                MessageBox.Show("Couldn't load gateway details.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var responseString = await response.Content.ReadAsStringAsync();
            Dictionary<string, object> CONNECTION = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);


            CN_Modbus modbusProjectName = new CN_Modbus();

            modbusProjectName.Request["connectorname"] = CONNECTION["connectorname"].ToString();
            modbusProjectName.Request["OperationType"] = "UPDATE";
            modbusProjectName.Request["index"] = "1";
            modbusProjectName.Request["source"] = "device_management";
            modbusProjectName.Request["gateway_name"] = CONNECTION["name"].ToString();
            modbusProjectName.Request["connector_type"] = CONNECTION["connector_type"].ToString();
            modbusProjectName.CLOSE_AFTER_COMPLETION = true;
            modbusProjectName.ShowDialog();

            LoadSmartGatewayandDevices();
            #endregion
        }

        private void treeView1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Smart-mode gateway delete, with the same rules as the Modbus one: refused in edit mode
        /// or while device child nodes exist, done through ConnectorsHome.deleteConnector, and
        /// followed by a smart tree reload on every path.
        /// </summary>
        private async void deleteGatewayToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            #region
            if (CommonVariables.IS_EDIT_MODE_ON)
            {
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved_Changes", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (treeView1.SelectedNode.Nodes.Count > 0)
            {
                string msg1 = "Connection has active datasources configured";
                msg1 += ", connection cannot be deleted";
                CommonFunctions.DisplayMessage(msg1, "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                DialogResult result = CommonFunctions.ConfirmationMessage("", "Delete_Connection", "Delete_Connection", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {

                    ConnectorsHome connectorsHome = new ConnectorsHome();
                    connectorsHome.SELECTED_NODE = SELECTED_NODE;
                    await connectorsHome.deleteConnector();

                }
            }
            LoadSmartGatewayandDevices();
            #endregion
        }

        /// <summary>
        /// Posts the selected child's text and its parent's text to SmartTargetURL + "/delete/".
        /// This menu opens only on child nodes, so Parent is set. On success the reload starts but
        /// is not awaited before the message box shows.
        /// </summary>
        private async void deleteDeviceConfiguationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region
            string deviceName = treeView1.SelectedNode.Text;
            TreeNode parentNode = treeView1.SelectedNode.Parent;
            string gateway_name = parentNode.Text;
            try
            {

                JObject jsonObject = new JObject();

                jsonObject = new JObject();
                jsonObject.Add("bypass_session", true);
                jsonObject.Add("method", "POST");
                jsonObject.Add("gateway_name", gateway_name);
                jsonObject.Add("device_name", deviceName);


                var content = new StringContent(jsonObject.ToString(), Encoding.UTF8, "application/json");
                var response = await httpClient.PostAsync(SmartTargetURL + "/delete/", content);

                if (response.IsSuccessStatusCode)
                {
                    LoadSmartGatewayandDevices();
                    MessageBox.Show("Device deleted sucessfully ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Failed to delete device configuration! ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to delete device configuration! ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion

        }

        /// <summary>
        /// Posts the chosen folder path, the device node text and zip_password to SmartTargetURL +
        /// "/export/". Only the device name identifies the configuration, with no gateway, and the
        /// folder path is sent as text for the service to use.
        /// </summary>
        private async void exportDeviceConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region
            string deviceName = treeView1.SelectedNode.Text;

            try
            {
                using (FolderBrowserDialog openFolderDialog = new FolderBrowserDialog())
                {

                    if (openFolderDialog.ShowDialog() == DialogResult.OK)
                    {

                        JObject jsonObject = new JObject();

                        jsonObject = new JObject();
                        jsonObject.Add("bypass_session", true);
                        jsonObject.Add("method", "POST");
                        jsonObject.Add("folder_path", openFolderDialog.SelectedPath);
                        jsonObject.Add("device_name", deviceName);
                        jsonObject.Add("password", zip_password);

                        var content = new StringContent(jsonObject.ToString(), Encoding.UTF8, "application/json");

                        if (!bw.IsBusy)
                        {

                            Cursor.Current = Cursors.WaitCursor;
                            spinner = new Spinner();
                            spinner.Show();

                        }
                        var response = await httpClient.PostAsync(SmartTargetURL + "/export/", content);
                        try
                        {
                            Invoke((Action)(() =>
                                {
                                    Cursor.Current = Cursors.Default;
                                    if (!spinner.IsDisposed)
                                    {
                                        spinner.Close();
                                    }
                                }));

                        }
                        catch (Exception)
                        {
                            Cursor.Current = Cursors.Default;
                            if (!spinner.IsDisposed) spinner.Close();
                        }

                        bw.CancelAsync();
                        if (response.IsSuccessStatusCode)
                        {
                            MessageBox.Show("Device configuration exported sucessfully ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Failed to export device configuration! ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to export device configuration!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        private void treeView1_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The gateway comes from the selected root node, since this menu opens only on roots. The
        /// chosen zip path, gateway name and zip_password are posted to SmartTargetURL +
        /// "/import/", and the smart tree reloads only on success.
        /// </summary>
        private async void importDeviceConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region
            string gateway_name = treeView1.SelectedNode.Text;

            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = "c:\\";
                    openFileDialog.Filter = "Zip files (*.zip)|*.zip";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string filePath = openFileDialog.FileName;

                        JObject jsonObject = new JObject();

                        jsonObject = new JObject();
                        jsonObject.Add("bypass_session", true);
                        jsonObject.Add("method", "POST");
                        jsonObject.Add("file_path", filePath);
                        jsonObject.Add("gateway_name", gateway_name);
                        jsonObject.Add("password", zip_password);

                        var content = new StringContent(jsonObject.ToString(), Encoding.UTF8, "application/json");
                        if (!bw.IsBusy)
                        {

                            Cursor.Current = Cursors.WaitCursor;
                            spinner = new Spinner();
                            spinner.Show();

                        }
                        var response = await httpClient.PostAsync(SmartTargetURL + "/import/", content);
                        try
                        {
                            Invoke((Action)(() =>
                                {
                                    Cursor.Current = Cursors.Default;
                                    if (!spinner.IsDisposed)
                                    {
                                        spinner.Close();
                                    }
                                }));

                        }
                        catch (Exception)
                        {
                            Cursor.Current = Cursors.Default;
                            if (!spinner.IsDisposed) spinner.Close();
                        }
                        bw.CancelAsync();

                        if (response.IsSuccessStatusCode)
                        {

                            LoadSmartGatewayandDevices();
                            MessageBox.Show("Device configuration imported sucessfully ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Failed to import device configuration! ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to import device configuration! ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            #endregion

        }
    }
}
