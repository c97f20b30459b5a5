/*
 * Runs the connector and datasource manager screen: a tree whose "Connectors" root holds one node
 * per saved connection, each with one child per datasource, beside a group box whose panelMaster
 * hosts the screen for the chosen action. LoadConnectors fetches connections, datasources and
 * namespaces from the service at TargetURL, rebuilds the tree and refills the shared lists in
 * CommonVariables that the add, edit and delete paths later search. Tree clicks record the clicked
 * node's text in SELECTED_NODE and SELECTED_NODE_PARENT, and those paths split that text to
 * recover a connector name or a datasource id. Add and edit flows, checked by themselves or their
 * callers, refuse to start while CommonVariables.IS_EDIT_MODE_ON is set, set it while their screen
 * is hosted, await a CommonFunctions wait call, then clear it and reload the tree.
 */
using Definition;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace BelmeTor
{

    public partial class ConnectorsHome : Form
    {
        /// <summary>
        /// Holds clones of the tree's nodes taken at the end of each LoadConnectors call; the
        /// search box rebuilds treeView1 from this copy, so it has to be refreshed whenever the
        /// tree is reloaded or searches would show old connectors.
        /// </summary>
        private TreeView _fieldsTreeCache = new TreeView();
        /// <summary>
        /// Text of the last clicked or acted-on node, in the tree's display format: "name (type)"
        /// for a connector node and "collection - id" for a datasource node. The add, edit and
        /// delete methods split this text to get the connector name or datasource id back.
        /// </summary>
        public string SELECTED_NODE = "";
        /// <summary>
        /// Text of the connector node above the last datasource node clicked. It is updated only
        /// when a datasource node is clicked, so it keeps its old value after clicks on the root or
        /// a connector. loadDatasource reads it to find the owning connection.
        /// </summary>
        public string SELECTED_NODE_PARENT = "";
        /// <summary>
        /// Passed unchanged to the connector list dialog and to several connector screen
        /// constructors; nothing in this class assigns it.
        /// </summary>
        BelmeTor ds = null;
        /// <summary>
        /// Added to panelMaster by the constructor, so the host panel holds a control before any
        /// connector screen is docked into it.
        /// </summary>
        public Panel blankPanel = new Panel();
        /// <summary>
        /// Base address for every request made here; paths such as "connections/" are appended
        /// directly, so the value is expected to end with a slash. It is copied from
        /// CommonVariables.TARGETURL once, when this form instance is created.
        /// </summary>
        public string TargetURL = CommonVariables.TARGETURL;
        public string WebserverURL = CommonVariables.WEBSERVER;
        /// <summary>
        /// Replaced by a new Spinner each time a request starts while bw is not busy; every stop
        /// path checks IsDisposed before closing it, because the same instance may already have
        /// been closed.
        /// </summary>
        Spinner spinner = new Spinner();

        /// <summary>
        /// Only its IsBusy state and CancelAsync are used in this class: while it is busy the wait
        /// cursor and spinner are not shown, and each request path calls CancelAsync after stopping
        /// the loader.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        public ConnectorsHome()
        {
            InitializeComponent();
            // BackgroundWorker.CancelAsync throws InvalidOperationException unless cancellation
            // support is on, and the request methods call it unconditionally, so this has to be
            // set before any of them runs.
            bw.WorkerSupportsCancellation = true;
            // Needs InitializeComponent to have run first, since panelMaster is created there.
            panelMaster.Controls.Add(blankPanel);
        }

        /// <summary>
        /// Fits the two group boxes to panelConnectorsHome with a 10-pixel margin, centres the
        /// loader holder and expands the tree. With the designer size 1220 by 705, w is 1210 and h
        /// is 685, so the edit box becomes 840 by 685 (1210 minus its left edge of 370), and
        /// integer division places the 252 by 62 loader at (610 - 126, 352 - 31) = (484, 321).
        /// </summary>
        public void ResizeUIComponents()
        {
            // The loader holder and the edit box are left hidden; the action methods show the edit
            // box again when they host a screen.
            panelLoaderHolder.Hide();

            int m = 10;
            int w = this.panelConnectorsHome.Width - m;
            int h = this.panelConnectorsHome.Height - (m * 2);
            // 44 is subtracted because the list starts at y 54 while the edit box starts at y 10:
            // 54 + 641 and 10 + 685 both end at 695, so the two boxes line up at the bottom.
            this.groupBoxConnectors.Size = new Size(groupBoxConnectors.Width, h - 44); 

            groupBoxEditConnectior.Hide();
            this.groupBoxEditConnectior.Size = new Size(w - groupBoxEditConnectior.Location.X, h);

            //Place loader
            panelLoaderHolder.Location = new Point(this.panelConnectorsHome.Width / 2 - panelLoaderHolder.Width / 2, this.panelConnectorsHome.Height / 2 - panelLoaderHolder.Height / 2);

            //Expand tree elements
            treeView1.Nodes[0].ExpandAll();
        }

        /// <summary>
        /// Add-connector flow: shows the ConnectorList dialog, reads the type and name it leaves in
        /// CommonVariables, and docks the matching connector screen into panelMaster with its
        /// Request seeded. It then awaits CommonFunctions.WaitToFinish, puts the blank panel back,
        /// hides the edit box, and reloads the tree only when a known type was chosen.
        /// </summary>
        private async Task addConnector()
        {
            //Make a blank panel visible
            Panel selectedPanel = null;
            if (!panelMaster.Controls.Contains(selectedPanel))
                panelMaster.Controls.Add(selectedPanel);
            // The three selection globals are cleared first so a type or name left from an earlier
            // action cannot be mistaken for the dialog's choice; if the dialog closes without
            // setting them, the type stays empty and the switch below falls to default.
            CommonVariables.SELETCED_CONNECTOR_TYPE = "";
            CommonVariables.SELETCED_CONNECTOR_NAME = "";
            CommonVariables.CONNECTOR_PARENT = "";
            if (CommonVariables.SELETCED_CONNECTOR_TYPE.Length > 0)
            { 
            }
            else
            {
                // The shared edit-mode flag allows only one configuration screen at a time; while
                // it is set the user just gets the Unsaved_Changes message.
                if (CommonVariables.IS_EDIT_MODE_ON)
                {
                    CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved_Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                        groupBoxEditConnectior.Show();
                        // Edit mode is set and ACTION_COMPLETED cleared before the dialog opens,
                        // so these flags already hold while the chosen screen runs; the Zenon and
                        // default branches set them back themselves.
                        CommonVariables.IS_EDIT_MODE_ON = true;
                        CommonVariables.ACTION_COMPLETED = false;

                        //Select a connector from the connector list
                        ConnectorList objConnectorList = new ConnectorList(ds);
                        // ShowDialog blocks until the list closes; the choice comes back only
                        // through CommonVariables.SELETCED_CONNECTOR_TYPE and
                        // SELETCED_CONNECTOR_NAME, not through a return value.
                        objConnectorList.ShowDialog();

                        // Stays true unless the default branch runs, which sets it false so that
                        // no reload follows an abandoned or unknown choice.
                        bool connectorSelected = true;

                        //Display connector screen on right panel
                        string connectorType = CommonVariables.SELETCED_CONNECTOR_TYPE;
                        string connectorname = CommonVariables.SELETCED_CONNECTOR_NAME;

                        // Matching is exact and case-sensitive against the type strings the list
                        // dialog sets, such as "SQL", "OPC-UA" or "ethernet_ip". Most branches
                        // build the screen, seed its Request with the connector name and type, add
                        // its panel to panelMaster if absent, bring it forward with
                        // CommonFunctions.ShowPanel and size it.
                        switch (connectorType)
                        {
                            case "SQL":
                                SQL_connector sql = new SQL_connector(ds);
                                sql.Request["connectorname"] = connectorname;
                                // The type goes in lower-cased under "connector_type", so a "SQL"
                                // choice reaches the screen as "sql".
                                sql.Request["connector_type"] = connectorType.ToLower();
                                if (!panelMaster.Controls.Contains(sql.panelSQLConnector))
                                    panelMaster.Controls.Add(sql.panelSQLConnector);
                                CommonFunctions.ShowPanel(sql.panelSQLConnector, panelMaster);
                                sql.ResizeUIComponents();
                                break;

                            // This case passes the type as "ConnectorType"; ShowPanel adds the
                            // panel to panelMaster.
                            case "TIA-SQL":
                                SQL_connector tiasql = new SQL_connector(ds);
                                tiasql.Request["connectorname"] = connectorname;
                                tiasql.Request["ConnectorType"] = connectorType;
                                CommonFunctions.ShowPanel(tiasql.panelSQLConnector, panelMaster);
                                tiasql.ResizeUIComponents();
                                break;

                            case "WINCC-SQL":
                                SQL_connector winccsql = new SQL_connector(ds);
                                winccsql.Request["connectorname"] = connectorname;
                                // Unlike the "SQL" branch, the type is stored as chosen, so the
                                // screen sees "WINCC-SQL" in upper case under "connector_type".
                                winccsql.Request["connector_type"] = connectorType;
                                if (!panelMaster.Controls.Contains(winccsql.panelSQLConnector))
                                    panelMaster.Controls.Add(winccsql.panelSQLConnector);
                                CommonFunctions.ShowPanel(winccsql.panelSQLConnector, panelMaster);
                                winccsql.ResizeUIComponents();
                                break;

                            case "ABB-SQL":
                                // Same screen class as the other SQL branches; like TIA-SQL, the
                                // type goes under "ConnectorType" and no Contains check precedes
                                // ShowPanel.
                                SQL_connector abbsql = new SQL_connector(ds);
                                abbsql.Request["connectorname"] = connectorname;
                                abbsql.Request["ConnectorType"] = connectorType;
                                CommonFunctions.ShowPanel(abbsql.panelSQLConnector, panelMaster);
                                abbsql.ResizeUIComponents();
                                break;

                            case "SQLITE-DB":
                                // The SQLite screen has its own panel, panelSQLiteConnector, and
                                // is handed to ShowPanel without a Contains check, as in the
                                // TIA-SQL and ABB-SQL branches.
                                SQLiteLoginPage sqlite = new SQLiteLoginPage(ds);
                                sqlite.Request["connectorname"] = connectorname;
                                sqlite.Request["ConnectorType"] = connectorType;
                                CommonFunctions.ShowPanel(sqlite.panelSQLiteConnector, panelMaster);
                                sqlite.ResizeUIComponents();
                                break;

                            case "Modbus":
                                // The Modbus screen opens only when the chosen connector name is
                                // "modbus", ignoring case. Any other name is treated as no choice.
                                if (connectorname.ToLower() == "modbus")
                                {
                                    CN_Modbus modbusProjectName = new CN_Modbus();
                                    modbusProjectName.Request["connectorname"] = connectorname;
                                    modbusProjectName.Request["connector_type"] = connectorType.ToLower();
                                    // "source" is set to "connector_level" for the Modbus screen
                                    // here; the edit path sets the same value when it reopens a
                                    // Modbus connector.
                                    modbusProjectName.Request["source"] = "connector_level";
                                    if (!panelMaster.Controls.Contains(modbusProjectName.panelModbusConnector))
                                        panelMaster.Controls.Add(modbusProjectName.panelModbusConnector);
                                    CommonFunctions.ShowPanel(modbusProjectName.panelModbusConnector, panelMaster);
                                    modbusProjectName.ResizeUIComponents();
                                }
                                else goto default;
                                break;
                            case "Zenon":
                                // The Zenon screen receives only the connector name; no panel is
                                // docked into panelMaster for it.
                                ZenonProject zenon = new ZenonProject(ds);
                                zenon.Request["connectorname"] = connectorname;
                                // The Zenon screen is a dialog of its own: the action ends when it closes.
                                zenon.ShowDialog();
                                // Reset right after the dialog returns because the Zenon work
                                // finished inside that dialog; the default branch resets them the
                                // same way.
                                CommonVariables.IS_EDIT_MODE_ON = false;
                                CommonVariables.ACTION_COMPLETED = true;
                                break;

                            case "VTSCADA_REST":
                                CN_VTScada cn_vtscada = new CN_VTScada();
                                cn_vtscada.Request["connectorname"] = connectorname;
                                cn_vtscada.Request["connector_type"] = connectorType.ToLower();
                                if (!panelMaster.Controls.Contains(cn_vtscada.panelVTscadaConnector))
                                    panelMaster.Controls.Add(cn_vtscada.panelVTscadaConnector);
                                CommonFunctions.ShowPanel(cn_vtscada.panelVTscadaConnector, panelMaster);
                                cn_vtscada.ResizeUIComponents();
                                break;

                            case "TIA-RDB":
                                CN_TiaSQLLite cn_tiasqllite = new CN_TiaSQLLite();
                                cn_tiasqllite.Request["connectorname"] = connectorname;
                                cn_tiasqllite.Request["connector_type"] = connectorType.ToLower();
                                if (!panelMaster.Controls.Contains(cn_tiasqllite.panelTiaSQLLiteConnector))
                                    panelMaster.Controls.Add(cn_tiasqllite.panelTiaSQLLiteConnector);
                                CommonFunctions.ShowPanel(cn_tiasqllite.panelTiaSQLLiteConnector, panelMaster);
                                cn_tiasqllite.ResizeUIComponents();
                                break;

                            case "MQTT":
                                CN_MQTT cn_mqtt = new CN_MQTT();
                                cn_mqtt.Request["connectorname"] = connectorname;
                                cn_mqtt.Request["connector_type"] = connectorType.ToLower();
                                if (!panelMaster.Controls.Contains(cn_mqtt.panelMQTTConnector))
                                    panelMaster.Controls.Add(cn_mqtt.panelMQTTConnector);
                                CommonFunctions.ShowPanel(cn_mqtt.panelMQTTConnector, panelMaster);
                                cn_mqtt.ResizeUIComponents();
                                break;

                            case "OPC-UA":
                                CN_OPC_UA opc_ua = new CN_OPC_UA(ds);
                                opc_ua.Request["connectorname"] = connectorname;
                                opc_ua.Request["connector_type"] = connectorType.ToLower();
                                if (!panelMaster.Controls.Contains(opc_ua.panelOPCUAConnector))
                                    panelMaster.Controls.Add(opc_ua.panelOPCUAConnector);
                                CommonFunctions.ShowPanel(opc_ua.panelOPCUAConnector, panelMaster);
                                opc_ua.ResizeUIComponents();
                                break;


                            case "OPC-DA-NEW":

                                // Only the OPC-DA-NEW screen gets InitializeConnector, called
                                // after its panel is shown and sized; the edit path keeps the same
                                // order.
                                CN_OPC_DA opc_da = new CN_OPC_DA();
                                opc_da.Request["connectorname"] = connectorname;
                                opc_da.Request["connector_type"] = connectorType.ToLower();
                                if (!panelMaster.Controls.Contains(opc_da.panelOPCDAConnector))
                                    panelMaster.Controls.Add(opc_da.panelOPCDAConnector);
                                CommonFunctions.ShowPanel(opc_da.panelOPCDAConnector, panelMaster);
                                opc_da.ResizeUIComponents();
                                opc_da.InitializeConnector();
                                break;

                            case "ethernet_ip":
                                CN_EthernetIP ethernet_ip = new CN_EthernetIP();
                                ethernet_ip.Request["connectorname"] = connectorname;
                                ethernet_ip.Request["connector_type"] = connectorType.ToLower();
                                if (!panelMaster.Controls.Contains(ethernet_ip.panelEthernetIPConnector))
                                    panelMaster.Controls.Add(ethernet_ip.panelEthernetIPConnector);
                                CommonFunctions.ShowPanel(ethernet_ip.panelEthernetIPConnector, panelMaster);
                                ethernet_ip.ResizeUIComponents();
                                break;

                            case "mongodb-mqtt":
                              
                                // The type string "mongodb-mqtt" opens the CN_IADB_MQTT screen;
                                // lower-casing leaves that string unchanged in Request.
                                CN_IADB_MQTT cn_mongodb_mqtt = new CN_IADB_MQTT();
                                cn_mongodb_mqtt.Request["connectorname"] = connectorname;
                                cn_mongodb_mqtt.Request["connector_type"] = connectorType.ToLower();
                                if (!panelMaster.Controls.Contains(cn_mongodb_mqtt.panelIADBMQTTscadaConnector))
                                    panelMaster.Controls.Add(cn_mongodb_mqtt.panelIADBMQTTscadaConnector);
                                CommonFunctions.ShowPanel(cn_mongodb_mqtt.panelIADBMQTTscadaConnector, panelMaster);
                                cn_mongodb_mqtt.ResizeUIComponents();
                                break;


                            default:
                                // Reached for an empty type (dialog closed with no choice), any
                                // type not listed above, or a "Modbus" choice whose name is not
                                // "modbus".
                                CommonFunctions.DisplayMessage("", "Select_Connector", "Select_Connector", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                CommonVariables.IS_EDIT_MODE_ON = false;
                                CommonVariables.ACTION_COMPLETED = true;
                                connectorSelected = false;
                                break;
                        }

                        // Awaited before the screen is torn down; until it returns, the edit-mode
                        // and completion flags set above are the state the hosted connector screen
                        // works under.
                        await CommonFunctions.WaitToFinish();
                        //Make the blank panel visible
                        CommonFunctions.ShowPanel(selectedPanel, panelMaster);
                        // The edit box is hidden whatever branch ran, including default, so a
                        // refused choice leaves the screen as it was before the click.
                        groupBoxEditConnectior.Hide();

                        // The reload refreshes both the tree and
                        // CommonVariables.CONNECTOR_DETAILS, which later edits and datasource
                        // additions search by name.
                        if (connectorSelected)
                            await LoadConnectors();
                }
            }
        }

        /// <summary>
        /// Add-datasource flow for the selected connector node: resolves the connector's name and
        /// type, marks historical connectors, refuses Modbus when a device-management connection
        /// exists, then hosts a new DataSourceConfigurationForm and awaits
        /// CommonFunctions.WaitToCompleteConfiguration before clearing the flags and reloading.
        /// </summary>
        private async Task addDatasource()
        {
            if (CommonVariables.IS_EDIT_MODE_ON)
            {
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved_Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // Expects a selected node; callers reach this only from a connector node, through
                // the add button or the connector context menu, both of which select it first.
                SELECTED_NODE = treeView1.SelectedNode.Text;
                // Connector node text is "name (type)", so splitting on " (" and taking the first
                // piece gives the name: "Line A (sql)" becomes "Line A". A name that itself
                // contains " (" is cut at its first occurrence.
                CommonVariables.SELETCED_CONNECTOR_NAME = SELECTED_NODE.Split(new string[] { " (" }, StringSplitOptions.None)[0];
                var connectorName = CommonVariables.SELETCED_CONNECTOR_NAME;

                // These three fixed connectors are recognised by name here, whereas the click and
                // delete handlers test the node's Name, which holds the type; each of them is
                // treated as historical without a lookup.
                if (connectorName == "Excel" )
                {
                    // IS_HISTORICAL_CONNECTOR is only ever set to true in this method; nothing
                    // here sets it back to false for other connectors.
                    CommonVariables.IS_HISTORICAL_CONNECTOR = true;
                }
                else if (connectorName == "CSV")
                {
                    CommonVariables.IS_HISTORICAL_CONNECTOR = true;
                }
                else if (connectorName == "ManualDataEntry") {
                    CommonVariables.IS_HISTORICAL_CONNECTOR = true;
                }
                else
                {
                    Dictionary<string, object> CONNECTION = new Dictionary<string, object>();
                    // Linear search by exact name through the list cached by the last
                    // LoadConnectors call; the first match wins and the loop stops.
                    foreach (var connection in CommonVariables.CONNECTOR_DETAILS)
                    {
                        string name = connection["name"].ToString();
                        if (CommonVariables.SELETCED_CONNECTOR_NAME == name)
                        {
                            if (connection.ContainsKey("connector_type"))
                            {
                                // When the entry has no "connector_type" key,
                                // SELETCED_CONNECTOR_TYPE keeps whatever value it had; the
                                // historical test below reads that key through the indexer
                                // regardless.
                                CommonVariables.SELETCED_CONNECTOR_TYPE = connection["connector_type"].ToString();
                            }

                            // The serialize-then-deserialize round trip turns the cached entry
                            // into a fresh Dictionary<string, object> separate from the cached
                            // one.
                            string _connection = JsonConvert.SerializeObject(connection);
                            CONNECTION = JsonConvert.DeserializeObject<Dictionary<string, object>>(_connection);

                            // The stored type is lower-cased before the lookup, so "MQTT" and
                            // "mqtt" match the same entry of HISTORICAL_CONNECTOR_LIST.
                            if (CommonVariables.HISTORICAL_CONNECTOR_LIST.Contains(CONNECTION["connector_type"]
                                .ToString()
                                .ToLower()))
                            {
                                CommonVariables.IS_HISTORICAL_CONNECTOR = true;
                            }
                            break;
                        }
                    }
                }

                // validating device management active datasources
                if (CommonVariables.MODBUS_CONNECTOR_TYPE == "device_management")
                {
                    // Applies only after LoadConnectors has seen a connection with source
                    // "device_management"; then every Modbus connector is refused here, the shared
                    // selection is reset through ReinitializeVariables and the tree loses its
                    // selection before returning.
                    if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToString().ToLower() == "modbus")
                    {
                        CommonFunctions.DisplayMessage("Active datasource configured in device management thus this feature is not allowed.", "Unsaved_Changes", "Unsaved Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        CommonFunctions.ReinitializeVariables();
                        treeView1.SelectedNode = null;
                        return;
                    }

                }

                // A new configuration form is built on each call; only its panelMaster is hosted,
                // inside this form's panelMaster.
                DataSourceConfigurationForm datasourcesHome = new DataSourceConfigurationForm();
                groupBoxEditConnectior.Show();
                if (CommonVariables.IS_EDIT_MODE_ON)
                {
                    CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    // The form's panel is added to the host only once, ShowPanel brings it
                    // forward, and InitializePanel runs after it is shown.
                    if (!panelMaster.Controls.Contains(datasourcesHome.panelMaster))
                        panelMaster.Controls.Add(datasourcesHome.panelMaster);
                    CommonFunctions.ShowPanel(datasourcesHome.panelMaster, panelMaster);
                    datasourcesHome.InitializePanel();
                }
                // While these hold, the add and edit handlers of this class refuse to start and
                // show Unsaved_Changes instead.
                CommonVariables.ACTION_COMPLETED = false;
                CommonVariables.IS_EDIT_MODE_ON = true;

                //Make a blank panel visible
                Panel selectedPanel = new Panel();

                // This flow awaits WaitToCompleteConfiguration, whereas the connector flows await
                // WaitToFinish.
                await CommonFunctions.WaitToCompleteConfiguration();

                // After the wait the flags are cleared and the edit box hidden, then the reload
                // below makes a new datasource appear as a child of its connector.
                CommonVariables.ACTION_COMPLETED = true;
                CommonVariables.IS_EDIT_MODE_ON = false;
                CommonFunctions.ShowPanel(selectedPanel, panelMaster);
                groupBoxEditConnectior.Hide();

                await LoadConnectors();
            }
        }
        //Call add connector/datasource function based on selection
        private async void buttonAddConnector_Click(object sender, EventArgs e)
        {
            // Without a selection the button opens the connector flow directly and leaves the list
            // enabled; with one, the list is disabled for the whole awaited flow so clicks cannot
            // start a second one.
            if (treeView1.SelectedNode != null)
            {
                groupBoxConnectors.Enabled = false;
                SELECTED_NODE = treeView1.SelectedNode.Text;

                // The root means add a connector, a connector node (parent text "Connectors")
                // means add a datasource to it, and a datasource node does nothing.
                if (treeView1.SelectedNode.Parent == null)
                {
                    await addConnector();
                }
                else if (treeView1.SelectedNode.Parent.Text == "Connectors")
                {
                    await addDatasource();
                }
                else
                {
                }
                groupBoxConnectors.Enabled = true;
            }
            else
            {
                await addConnector();
            }
        }

        /// <summary>
        /// Deletes the connection
        /// </summary>
        /// <returns></returns>
        public async Task deleteConnector()
        {
            // Sends an HTTP DELETE for the connector named in SELECTED_NODE, reports the outcome,
            // then resets the flags, waits, hides the edit box and reloads. Any exception along
            // the way resets the cursor, closes the spinner and shows the exception text.
            try
            {
                if (CommonVariables.IS_EDIT_MODE_ON)
                {
                    CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved_Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    CommonVariables.SELETCED_CONNECTOR_TYPE = "";
                    // The name comes from SELECTED_NODE, so callers must set it first; the tree
                    // click and remove-button handlers do. "Line A (sql)" yields "Line A", which
                    // becomes a path segment of the request URL.
                    CommonVariables.SELETCED_CONNECTOR_NAME = SELECTED_NODE.Split(new string[] { " (" }, StringSplitOptions.None)[0];

                    Dictionary<string, object> DeleteRequest = new Dictionary<string, object>();        
                    // The body holds only "bypass_session" set to true, serialized as indented
                    // JSON and sent with the DELETE.
                    DeleteRequest["bypass_session"] = true;
                    var content = JsonConvert.SerializeObject(DeleteRequest, Formatting.Indented);

                    // The wait cursor and a fresh spinner appear only while bw is not busy.
                    if (!bw.IsBusy)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        spinner = new Spinner();
                        spinner.Show();
                    }

                    // For "Line A" the address is TargetURL + "connections/Line A/"; the trailing
                    // slash is part of the route used here.
                    var request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Delete,
                        RequestUri = new Uri(TargetURL + "connections/" + CommonVariables.SELETCED_CONNECTOR_NAME + "/"),
                        Content = new StringContent(content, Encoding.UTF8, "application/json")
                    };
                    // Goes through the static httpClient created once for the class, not the
                    // per-call client LoadConnectors obtains.
                    var response = await httpClient.SendAsync(request);

                    //Stop loader
                    try
                    {
                        // Invoke runs the loader stop on the UI thread; if Invoke throws, the
                        // catch below does the same work directly.
                        this.Invoke(new MethodInvoker(() =>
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

                    // Success and failure show the same Delete_Connection message with different
                    // icons; the response body is not read.
                    if (response.IsSuccessStatusCode)
                    {
                        CommonFunctions.DisplayMessage("", "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        CommonFunctions.DisplayMessage("", "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    // The flags are reset whatever the outcome, before the wait and the reload.
                    CommonVariables.IS_EDIT_MODE_ON = false;
                    CommonVariables.ACTION_COMPLETED = true;
                    
                    await CommonFunctions.WaitToFinish();
                    groupBoxEditConnectior.Hide();

                    await LoadConnectors();
                }
            }
            catch (Exception ex)
            {
                // Also reached when the request itself fails, so the spinner started above is
                // closed here as well.
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed) spinner.Close();
                CommonFunctions.DisplayMessage(ex.ToString(), "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Edits a connection
        /// </summary>
        /// <returns></returns>
        private async Task editConnector()
        {
            // Edit flow for the connector named in SELECTED_NODE: copies its cached entry without
            // the datasource metadata, hosts the screen for its stored type with
            // Request["OperationType"] = "UPDATE", then awaits WaitToFinish, restores the blank
            // panel, hides the edit box and reloads.
            try
            {
                groupBoxEditConnectior.Show();
                if (CommonVariables.IS_EDIT_MODE_ON)
                {
                    CommonFunctions.DisplayMessage("", "Edit_Connection", "Edit_Connection", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    //Make a blank panel visible
                    Panel selectedPanel = null;
                    if (!panelMaster.Controls.Contains(selectedPanel))
                        panelMaster.Controls.Add(selectedPanel);
                    CommonVariables.SELETCED_CONNECTOR_TYPE = "";
                    string connectorType = "";

                    // Same " (" split as the other paths: "Line A (sql)" gives "Line A", compared
                    // exactly with each cached entry's "name".
                    CommonVariables.SELETCED_CONNECTOR_NAME = SELECTED_NODE.Split(new string[] { " (" }, StringSplitOptions.None)[0];
                    Dictionary<string, object> CONNECTION = new Dictionary<string, object>();

                    foreach (var connection in CommonVariables.CONNECTOR_DETAILS)
                    {
                        string name = connection["name"].ToString();
                        if (CommonVariables.SELETCED_CONNECTOR_NAME == name)
                        {
                            // connector_type is read with the indexer, so a matching entry without
                            // that key throws, and the catch below clears edit mode and reports
                            // the exception.
                            connectorType = connection["connector_type"].ToString();
                            string _connection = JsonConvert.SerializeObject(connection);
                            CONNECTION = JsonConvert.DeserializeObject<Dictionary<string, object>>(_connection);
                            break;
                        }
                    }
                    // "metadata" holds the connector's datasource list; removing it keeps that
                    // list out of the Request handed to the screen.
                    if (CONNECTION.ContainsKey("metadata")) CONNECTION.Remove("metadata");

                    groupBoxEditConnectior.Show();
                    CommonVariables.IS_EDIT_MODE_ON = true;
                    CommonVariables.ACTION_COMPLETED = false;

                    // Cases match the type strings as stored by the service, which differ in case
                    // and spelling from the add flow's choices, for example "opc_ua" here against
                    // "OPC-UA" there and "sql" against "SQL". Any other value, including the empty
                    // string left when no entry matched, goes to default.
                    switch (connectorType)
                    {
                        case "WINCC-SQL":
                            SQL_connector winccsql = new SQL_connector(ds);
                            // The screen's Request is the copied dictionary itself, so it carries
                            // every stored field of the connection plus the "OperationType" key
                            // added next.
                            winccsql.Request = CONNECTION;
                            winccsql.Request["OperationType"] = "UPDATE";
                            if (!panelMaster.Controls.Contains(winccsql.panelSQLConnector))
                                panelMaster.Controls.Add(winccsql.panelSQLConnector);
                            CommonFunctions.ShowPanel(winccsql.panelSQLConnector, panelMaster);
                            winccsql.ResizeUIComponents();
                            break;
                        case "opc_ua":
                            CN_OPC_UA opc_ua = new CN_OPC_UA(ds);
                            opc_ua.Request = CONNECTION;
                            opc_ua.Request["OperationType"] = "UPDATE";
                            if (!panelMaster.Controls.Contains(opc_ua.panelOPCUAConnector))
                                panelMaster.Controls.Add(opc_ua.panelOPCUAConnector);
                            CommonFunctions.ShowPanel(opc_ua.panelOPCUAConnector, panelMaster);
                            opc_ua.ResizeUIComponents();
                            // Some branches hide the loader holder here; ResizeUIComponents hides
                            // it as well.
                            panelLoaderHolder.Hide();
                            break;
                        case "OPC-DA-NEW":
                            CN_OPC_DA opc_da = new CN_OPC_DA();
                            opc_da.Request = CONNECTION;
                            opc_da.Request["OperationType"] = "UPDATE";
                            if (!panelMaster.Controls.Contains(opc_da.panelOPCDAConnector))
                                panelMaster.Controls.Add(opc_da.panelOPCDAConnector);
                            CommonFunctions.ShowPanel(opc_da.panelOPCDAConnector, panelMaster);
                            opc_da.ResizeUIComponents();
                            opc_da.InitializeConnector();
                            panelLoaderHolder.Hide();
                            break;
                        case "modbus":
                            #region Common Modbus

                            // Modbus and SQL build a fresh Request from chosen fields instead of
                            // passing the whole entry; "connectorname", "name" and
                            // "connector_type" must exist in the entry or the indexer throws and
                            // the catch reports it.
                            CN_Modbus modbusProjectName = new CN_Modbus();
                            modbusProjectName.Request["connectorname"] = CONNECTION["connectorname"].ToString();
                            modbusProjectName.Request["OperationType"] = "UPDATE";
                            modbusProjectName.Request["source"] = "connector_level";
                            // "index" is always the string "1" in both branches that set it.
                            modbusProjectName.Request["index"] = "1";
                            // The entry's "name" goes in as "gateway_name" for Modbus, while the
                            // SQL branch below stores it as "name".
                            modbusProjectName.Request["gateway_name"] = CONNECTION["name"].ToString();
                            modbusProjectName.Request["connector_type"] = CONNECTION["connector_type"].ToString();
                            if (!panelMaster.Controls.Contains(modbusProjectName.panelModbusConnector))
                                panelMaster.Controls.Add(modbusProjectName.panelModbusConnector);
                            CommonFunctions.ShowPanel(modbusProjectName.panelModbusConnector, panelMaster);
                            modbusProjectName.ResizeUIComponents();
                            panelLoaderHolder.Hide();
                            break;
                            #endregion

                        case "sql":
                            SQL_connector sql = new SQL_connector(ds);
                            sql.Request["connectorname"] = CONNECTION["connectorname"].ToString();
                            sql.Request["OperationType"] = "UPDATE";
                            sql.Request["index"] = "1";
                            sql.Request["name"] = CONNECTION["name"].ToString();
                            sql.Request["connector_type"] = CONNECTION["connector_type"].ToString();
                            // parent_name is copied only when the key exists and its value is
                            // non-null, since ToString on a null value would throw.
                            if (CONNECTION.ContainsKey("parent_name") && CONNECTION["parent_name"] != null)
                            {
                                sql.Request["parent_name"] = CONNECTION["parent_name"].ToString();
                            }
                            if (!panelMaster.Controls.Contains(sql.panelSQLConnector))
                                panelMaster.Controls.Add(sql.panelSQLConnector);
                            CommonFunctions.ShowPanel(sql.panelSQLConnector, panelMaster);
                            sql.ResizeUIComponents();
                            panelLoaderHolder.Hide();
                            break;
                        case "vtscada_rest":
                            CN_VTScada cn_vtscada = new CN_VTScada();
                            cn_vtscada.Request = CONNECTION;
                            cn_vtscada.Request["OperationType"] = "UPDATE";
                            if (!panelMaster.Controls.Contains(cn_vtscada.panelVTscadaConnector))
                                panelMaster.Controls.Add(cn_vtscada.panelVTscadaConnector);
                            CommonFunctions.ShowPanel(cn_vtscada.panelVTscadaConnector, panelMaster);
                            cn_vtscada.ResizeUIComponents();
                            break;

                        case "MQTT":
                            CN_MQTT cn_mqtt = new CN_MQTT();
                            cn_mqtt.Request = CONNECTION;
                            cn_mqtt.Request["OperationType"] = "UPDATE";
                            if (!panelMaster.Controls.Contains(cn_mqtt.panelMQTTConnector))
                                panelMaster.Controls.Add(cn_mqtt.panelMQTTConnector);
                            CommonFunctions.ShowPanel(cn_mqtt.panelMQTTConnector, panelMaster);
                            cn_mqtt.ResizeUIComponents();
                            break;

                        case "tia-rdb":
                            CN_TiaSQLLite cn_tiasqllite = new CN_TiaSQLLite();
                            cn_tiasqllite.Request = CONNECTION;
                            cn_tiasqllite.Request["OperationType"] = "UPDATE";
                            if (!panelMaster.Controls.Contains(cn_tiasqllite.panelTiaSQLLiteConnector))
                                panelMaster.Controls.Add(cn_tiasqllite.panelTiaSQLLiteConnector);
                            CommonFunctions.ShowPanel(cn_tiasqllite.panelTiaSQLLiteConnector, panelMaster);
                            cn_tiasqllite.ResizeUIComponents();
                            break;

                        case "ethernet_ip":
                            CN_EthernetIP ethernet_ip = new CN_EthernetIP();
                            ethernet_ip.Request = CONNECTION;
                            ethernet_ip.Request["OperationType"] = "UPDATE";
                            if (!panelMaster.Controls.Contains(ethernet_ip.panelEthernetIPConnector))
                                panelMaster.Controls.Add(ethernet_ip.panelEthernetIPConnector);
                            CommonFunctions.ShowPanel(ethernet_ip.panelEthernetIPConnector, panelMaster);
                            ethernet_ip.ResizeUIComponents();
                            break;

                        case "mongodb-mqtt":
                            CN_IADB_MQTT cn_mongodb_mqtt = new CN_IADB_MQTT();
                            cn_mongodb_mqtt.Request = CONNECTION;
                            cn_mongodb_mqtt.Request["OperationType"] = "UPDATE";
                            if (!panelMaster.Controls.Contains(cn_mongodb_mqtt.panelIADBMQTTscadaConnector))
                                panelMaster.Controls.Add(cn_mongodb_mqtt.panelIADBMQTTscadaConnector);
                            CommonFunctions.ShowPanel(cn_mongodb_mqtt.panelIADBMQTTscadaConnector, panelMaster);
                            cn_mongodb_mqtt.ResizeUIComponents();
                            break;

                        default:
                            // Edit mode is cleared before the message, so after closing it the
                            // list is free for another action.
                            CommonVariables.IS_EDIT_MODE_ON = false;
                            CommonVariables.ACTION_COMPLETED = true;
                            panelLoaderHolder.Hide();
                            CommonFunctions.DisplayMessage("", "Select_Connector", "Select_Connector", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            break;
                    }


                    
                    // As in addConnector, the blank panel and hidden edit box come back only after
                    // WaitToFinish returns.
                    await CommonFunctions.WaitToFinish();
                    //Make the blank panel visible
                    CommonFunctions.ShowPanel(selectedPanel, panelMaster);
                    groupBoxEditConnectior.Hide();

                    await LoadConnectors();
                }
            }
            catch (Exception ex)
            {
                // On failure only edit mode is cleared; ACTION_COMPLETED keeps whatever value it
                // had.
                CommonVariables.IS_EDIT_MODE_ON = false;
                CommonFunctions.DisplayMessage(ex.ToString(), "Edit_Connection", "Edit_Connection", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void SetPredefinedConnectors()
        {
        }

        //Refresh connectors
        private async void buttonRefreshConnectors_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the reload finishes, so repeated clicks cannot start
            // overlapping loads.
            buttonRefreshConnectors.Enabled = false;
            await LoadConnectors();
            buttonRefreshConnectors.Enabled = true;
        }

        /// <summary>
        /// Loads connectors
        /// </summary>
        /// <returns></returns>
        public async Task LoadConnectors()
        {
            // Fetches connections and datasources in one GET, rebuilds the root's children and
            // refills CONNECTOR_DETAILS and SAVED_DATASOURCES, then fetches namespaces into
            // SAVED_NAMESPACES. Afterwards it stops the loader, refreshes the search cache and
            // updates the tag count label; an error in either request is shown in a message and
            // these closing steps still run.
            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            try
            {
                // A fresh authorised client is obtained on every load, separate from the static
                // one the delete methods use.
                var httpClient = CommonFunctions.GetHTTPAuthClient();
                var response = await httpClient.GetAsync(TargetURL + "connections/connections-datasources/");
                if (response.IsSuccessStatusCode)
                {
                    var responseString = await response.Content.ReadAsStringAsync();
                    // The reply must be a JSON object whose "connections" key holds a list of
                    // objects; the same string is parsed again below for its "datasources" list.
                    List<Dictionary<string, dynamic>> connectorDetails = JsonConvert.DeserializeObject<Dictionary<string, List<Dictionary<string, object>>>>(responseString)["connections"];

                    // This cached list is what the add, edit and datasource flows search by name.
                    CommonVariables.CONNECTOR_DETAILS = connectorDetails;
                    // Only the root's children are cleared; the "Connectors" root itself stays and
                    // is found by its Name.
                    treeView1.Nodes["Connectors"].Nodes.Clear();
                    SetPredefinedConnectors();
                    foreach (var connection in connectorDetails)
                    {
                        // Display text is "name (type)": name "Line A" and type "sql" give "Line A
                        // (sql)", which the other methods split on " (" to get the name back.
                        string name = connection["name"].ToString()+" ("+connection["connector_type"].ToString()+ ")";

                        // skip the deviceManagement connection
                        if (connection.ContainsKey("source"))
                        {
                            // Device-management connections get no tree node, but finding one sets
                            // MODBUS_CONNECTOR_TYPE, which makes addDatasource refuse Modbus
                            // connectors; nothing in this class clears it again.
                            if (connection["source"].ToString() == "device_management")
                            {
                                CommonVariables.MODBUS_CONNECTOR_TYPE = "device_management";
                                continue;
                            }
                        }

                            TreeNode _node = new TreeNode(name);
                            // The node's Name keeps the raw type, which the click and delete
                            // handlers compare lower-cased against "excel", "csv" and
                            // "manualdataentry".
                            _node.Name = connection["connector_type"].ToString();
                        // Each connection's "metadata" is round-tripped through JSON into a list
                        // of dictionaries, each of which must carry "collection" and "id".
                        string datasources = JsonConvert.SerializeObject(connection["metadata"]);
                        List<Dictionary<string, dynamic>> metadatas = JsonConvert.DeserializeObject<List<Dictionary<string, dynamic>>>(datasources);

                        foreach (var metadata in metadatas)
                        {
                            string collection_name = metadata["collection"].ToString();
                            string ds_id = metadata["id"].ToString();

                            // Child text is "collection - id", such as "temps - 42"; the delete
                            // and edit paths split on " - " and take the second piece as the id,
                            // so a collection name containing " - " would yield part of that name
                            // instead.
                            TreeNode _child = new TreeNode(collection_name + " - "+ ds_id);
                            _node.Nodes.Add(_child);
                        }
                        treeView1.Nodes["Connectors"].Nodes.Add(_node);
                        
                    }
                    Refresh();
                    // Load all the datasources
                    connectorDetails = new List<Dictionary<string, dynamic>>();
                    List<Dictionary<string, dynamic>> datasourceDetails = JsonConvert.DeserializeObject<Dictionary<string, List<Dictionary<string, object>>>>(responseString)["datasources"];

                    // SAVED_DATASOURCES is replaced rather than appended to, so after a successful
                    // load it holds exactly that load's datasources.
                    CommonVariables.SAVED_DATASOURCES = new List<Dictionary<string, dynamic>>();
                    foreach (var datasource in datasourceDetails)
                    {
                        CommonVariables.SAVED_DATASOURCES.Add(datasource);
                    }

                    datasourceDetails = new List<Dictionary<string, dynamic>>();

                }

                 response = new HttpResponseMessage();
                // The namespace request runs even when the first request returned a failure
                // status.
                response = await httpClient.GetAsync(TargetURL + "namespace/");
                // create linked datasource node
                if (response.IsSuccessStatusCode)
                {
                    var responseString = await response.Content.ReadAsStringAsync();
                    var namespaceData = JsonConvert.DeserializeObject<Dictionary<string, dynamic>>(responseString)["data"];
                    var _dataString = JsonConvert.SerializeObject(namespaceData);
                    List<Dictionary<string, object>> namespaceList = JsonConvert.DeserializeObject<List<Dictionary<string, dynamic>>>(_dataString);
                    foreach (var namespaceDict in namespaceList)
                    {
                        // Entries are keyed by their "table" value and overwrite earlier ones with
                        // the same key; the dictionary is not cleared first, so keys from earlier
                        // loads stay until replaced.
                        CommonVariables.SAVED_NAMESPACES[namespaceDict["table"].ToString()] = namespaceDict;
                    }
                }
                response = new HttpResponseMessage();
            }
            catch (Exception e)
            {
                // Any exception, such as an unreachable service or a reply of another shape, lands
                // here; the loader is still stopped below.
                CommonFunctions.DisplayMessage(e.ToString(), "Load_Connection", "Load_Connection", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Redraws the form whether or not the loads succeeded.
            this.Refresh();
            //Stop loader
            try
            {
                // Invoke marshals the loader stop onto the UI thread; the catch repeats it
                // directly if Invoke fails.
                this.Invoke(new MethodInvoker(() =>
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

            // This keeps the tree used as the source by the search box: a copy of treeView1's
            // nodes, which the search clears.
            _fieldsTreeCache = new TreeView();
            // Clones each top-level node with all its children, so later search filtering of
            // treeView1 cannot change the cached copy.
            foreach (TreeNode node in treeView1.Nodes) _fieldsTreeCache.Nodes.Add((TreeNode)node.Clone());
            // Awaited last; the label shows whatever text CommonFunctions.GetTagCount returns.
            labelTagInfo.Text = await CommonFunctions.GetTagCount();
        }
        private void panelConnectorsHome_Paint(object sender, PaintEventArgs e)
        {
        }

        private void buttonRefreshConnectors_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text is looked up by key through CommonFunctions.GetText on each hover
            // rather than once at start-up; the three handlers below work the same way.
            toolTip1.SetToolTip(buttonRefreshConnectors, CommonFunctions.GetText("Refresh_Connector"));
        }

        private void buttonAddConnector_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(buttonAddConnector, CommonFunctions.GetText("Add_Connector"));
        }

        private void buttonRemoveConnector_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(buttonRemoveConnector, CommonFunctions.GetText("Remove_Connector"));
        }

        private void buttonEditConnector_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(buttonEditConnector, CommonFunctions.GetText("Edit_Connector"));
        }

        /// <summary>
        /// "Add" from the root's context menu: starts the connector flow only when the root is
        /// selected; on any other node it only disables and re-enables the list.
        /// </summary>
        private async void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CommonVariables.IS_EDIT_MODE_ON)
            {
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved_Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                if (treeView1.SelectedNode != null)
                {
                    groupBoxConnectors.Enabled = false;
                    if (treeView1.SelectedNode.Parent == null)
                    {
                        await addConnector();
                    }
                    else if (treeView1.SelectedNode.Parent.Name == "Connectors")
                    {
                        //nothing to do here
                    }
                    else
                    {
                    }
                    groupBoxConnectors.Enabled = true;
                }
            }
        }

        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
           
        }

        /// <summary>
        /// Right-click selects the node and opens the menu for its level; left-click only selects.
        /// Both store the node's text in SELECTED_NODE, which the later menu and button actions
        /// read.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //on right mouse click
            if (e.Button == MouseButtons.Right)
            {
                //selecting tree item
                treeView1.SelectedNode = e.Node;
                //connctors root
                if (e.Node.Parent == null)
                {
                    // The root's menu holds only "Add".
                    contextMenuStripConnector1.Show(treeView1, e.Location);//context menu to add
                }
                //connectors under root
                else if (e.Node.Parent.Name != "Connectors")
                {
                    //datasources under connector
                    contextMenuStripDataSource1.Show(treeView1, e.Location);
                    // Datasource nodes also record their connector node's text, which
                    // loadDatasource splits to find the owning connection.
                    SELECTED_NODE_PARENT = treeView1.SelectedNode.Parent.Text;
                }
                else
                {
                    // Fixed-type connectors, recognised by the type kept in the node's Name, get a
                    // menu with only "Add Data Source"; the items are shared, so their visibility
                    // is set back to true for every other connector.
                    if (e.Node.Name.ToLower() == "excel" || e.Node.Name.ToLower() == "csv" || e.Node.Name.ToLower() == "manualdataentry")
                    {
                        editToolStripMenuItem.Visible = false;
                        deleteToolStripMenuItem.Visible = false;
                    }
                    else
                    {
                        editToolStripMenuItem.Visible = true;
                        deleteToolStripMenuItem.Visible = true;
                    }
                    //selecting a connector clicking right button
                    contextMenuStripConnector2.Show(treeView1, e.Location);//right click on connector context menu to edit, delete, add datasource
                }
                // Set after the menu is shown; ContextMenuStrip.Show returns without waiting, so
                // this runs before the user picks an item.
                SELECTED_NODE = e.Node.Text;
            }
            //on left mouse click
            if (e.Button == MouseButtons.Left)
            {
                treeView1.SelectedNode = e.Node;
                // Only datasource nodes update SELECTED_NODE_PARENT; root and connector clicks
                // leave it as it was.
                if (e.Node.Parent != null && e.Node.Parent.Name != "Connectors")
                {
                    SELECTED_NODE_PARENT = treeView1.SelectedNode.Parent.Text;
                }
                SELECTED_NODE = e.Node.Text;
            }
        }
        private void contextMenuStripConnector2_Opening(object sender, CancelEventArgs e)
        {
           
        }
        
        /// <summary>
        /// Delete from the connector context menu: refused while edit mode is on, while the
        /// connector still has datasource children, or for the three fixed types; otherwise asks
        /// for confirmation and calls deleteConnector, which reads SELECTED_NODE set by the
        /// right-click.
        /// </summary>
        private async void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CommonVariables.IS_EDIT_MODE_ON)
            {
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved_Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // The child count comes from the tree, that is, the datasources seen at the last
                // load.
                if (treeView1.SelectedNode.Nodes.Count > 0)
                {
                    string msg1 = "Connection has active datasources configured";
                    msg1 += ", connection cannot be deleted";
                    CommonFunctions.DisplayMessage(msg1, "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (treeView1.SelectedNode.Name.ToLower() == "excel" || treeView1.SelectedNode.Name.ToLower() == "csv" || treeView1.SelectedNode.Name.ToLower() == "manualdataentry")
                {
                    string msg1 = "Selected connection cannot be deleted, as it is fixed type connection.";
                    CommonFunctions.DisplayMessage(msg1, "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    DialogResult result = CommonFunctions.ConfirmationMessage("", "Delete_Connection", "Delete_Connection", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                        await deleteConnector();
                }
            }
        }

        /// <summary>
        /// Context-menu edit: the list stays disabled while editConnector awaits its hosted screen.
        /// </summary>
        private async void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CommonVariables.IS_EDIT_MODE_ON)
            {
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved_Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                groupBoxConnectors.Enabled = false;
                await editConnector();
                groupBoxConnectors.Enabled = true;
            }
        }

        //Delete a connection
        private async void buttonRemoveConnector_Click(object sender, EventArgs e)
        {
            // Remove button, acting on the selected node by level: nothing for the root, a
            // confirmed datasource delete for a datasource node, and the same guarded connector
            // delete as the context menu for a connector node.
            if (CommonVariables.IS_EDIT_MODE_ON)
            {
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved_Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                if (treeView1.SelectedNode != null)
                {
                    SELECTED_NODE = treeView1.SelectedNode.Text;

                    //clicking on root
                    if (treeView1.SelectedNode.Parent == null)
                    {
                    }
                    //children
                    else if (treeView1.SelectedNode.Parent.Name != "Connectors")
                    {
                        // "temps - 42" split on " - " gives "42", the id passed to
                        // deleteDatasource.
                        string ds_id = SELECTED_NODE.Split(new string[] { " - " }, StringSplitOptions.None)[1];
                        DialogResult result = CommonFunctions.ConfirmationMessage("", "Delete_Datasource", "Delete_Datasource", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                            await deleteDatasource(ds_id);
                    }
                    //Connectors
                    else
                    {
                        if (treeView1.SelectedNode.Nodes.Count > 0)
                        {
                            string msg1 = "Connection has active datasources configured";
                            msg1 += ", connection cannot be deleted";
                            CommonFunctions.DisplayMessage(msg1, "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else if (treeView1.SelectedNode.Name.ToLower() == "excel" || treeView1.SelectedNode.Name.ToLower() == "csv" || treeView1.SelectedNode.Name.ToLower() == "manualdataentry")
                        {
                            string msg1 = "Selected connection cannot be deleted, as it is fixed type connection.";
                            CommonFunctions.DisplayMessage(msg1, "Delete_Connection", "Delete_Connection", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else
                        {
                            DialogResult result = CommonFunctions.ConfirmationMessage("", "Delete_Connection", "Delete_Connection", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                                await deleteConnector();
                        }
                    }
                }
            }
        }

        //Edit a connection
        private async void buttonEditConnector_Click(object sender, EventArgs e)
        {
            // Edit button: datasource nodes open loadDatasource, connector nodes open
            // editConnector unless they are one of the fixed types, and the root does nothing.
            if (CommonVariables.IS_EDIT_MODE_ON)
            {
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved_Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                if (treeView1.SelectedNode != null)
                {
                    //if disable the buttons it won't work when comes back from the edit page
                    groupBoxConnectors.Enabled = false;

                    groupBoxEditConnectior.Show();
                    SELECTED_NODE = treeView1.SelectedNode.Text;

                    //clicking on root
                    if (treeView1.SelectedNode.Parent == null)
                    {
                    }
                    //editing datasource
                    else if (treeView1.SelectedNode.Parent.Name != "Connectors")
                    {
                        await loadDatasource();
                    }
                    //editing connections
                    else
                    {
                        if (treeView1.SelectedNode.Name.ToLower() == "excel" || treeView1.SelectedNode.Name.ToLower() == "csv" || treeView1.SelectedNode.Name.ToLower() == "manualdataentry")
                        {
                            string msg1 = "Selected connection cannot be edited, as it is fixed type connection.";
                            CommonFunctions.DisplayMessage(msg1, "Edit_Connection", "Edit_Connection", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else
                        {
                            await editConnector();
                        }
                    }
                    groupBoxConnectors.Enabled = true;    
                }
            }
        }

        //Add a datasource
        private async void addDataSourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Context-menu add for a connector node; the right-click has already selected it, and
            // addDatasource reads treeView1.SelectedNode.
            if (CommonVariables.IS_EDIT_MODE_ON)
            {
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved_Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                groupBoxConnectors.Enabled = false;
                await addDatasource();
                groupBoxConnectors.Enabled = true;
            }
        }

        private void ConnectorsHome_ResizeEnd(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes a datasource
        /// </summary>
        /// <param name="ds_id"></param>
        /// <returns></returns>
        private async Task deleteDatasource(string ds_id)
        {
            
            // Deletes one datasource by id with an HTTP DELETE to TargetURL + "metadata/" + id +
            // "/", then reports success, a dependency list or a generic warning, and finally
            // resets the flags, waits, hides the edit box and reloads. The body carries only
            // "bypass_session" set to true.
            Dictionary<string, object> DeleteRequest = new Dictionary<string, object>();
            DeleteRequest["bypass_session"] = true;
            var content = JsonConvert.SerializeObject(DeleteRequest, Formatting.Indented);

            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            // An unreachable service or a reply that cannot be read closes the spinner and says so.
            try
            {
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Delete,
                    RequestUri = new Uri(TargetURL + "metadata/" + ds_id + "/"),
                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                };
                // Sent through the static httpClient shared with deleteConnector.
                var response = await httpClient.SendAsync(request);


                // The body is parsed before the status is checked, so text that is not JSON throws
                // whatever the status and is reported by the catch below.
                var responseContent = await response.Content.ReadAsStringAsync();
                dynamic jsonResponse = JsonConvert.DeserializeObject(responseContent);
                bool isSuccess = response.IsSuccessStatusCode;
                //Stop loader
                try
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed)
                        {
                            spinner.Close();
                        }
                    }));
                } catch(Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed) spinner.Close();
                }
                bw.CancelAsync();

                if (isSuccess)
                {
                    CommonFunctions.DisplayMessage("", "Delete_Datasource", "Delete_Datasource", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The body is cast to JObject; an empty or non-object body throws here, and the
                    // catch below reports it.
                    if (((JObject)jsonResponse).ContainsKey("dependent_components"))
                    {
                        // dependent_components maps a component type to an array of names;
                        // {"dashboards": ["D1", "D2"]} adds the line "dashboards: D1, D2".
                        JObject dependentComponents = jsonResponse.dependent_components;

                        StringBuilder message = new StringBuilder("The data source cannot be deleted as datasource is used in:\n");
                        foreach (var item in dependentComponents)
                        {
                            var type = item.Key;
                            var values = (JArray)item.Value;

                            message.AppendLine($"{type}: {String.Join(", ", values)}");
                        }
                        // Shown with MessageBox directly, using the built text, rather than
                        // through DisplayMessage.
                        MessageBox.Show(message.ToString(), "Dependency Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        CommonFunctions.DisplayMessage("", "Delete_Datasource", "Delete_Datasource", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed) spinner.Close();
                CommonFunctions.DisplayMessage(ex.ToString(), "Delete_Datasource", "Delete_Datasource", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Runs after success, failure or an exception alike, before the wait and the reload.
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;

            await CommonFunctions.WaitToFinish();
            groupBoxEditConnectior.Hide();
            await LoadConnectors();

        }

        /// <summary>
        /// Context-menu delete for a datasource node; the id is parsed from SELECTED_NODE, set by
        /// the right-click that opened this menu.
        /// </summary>
        private async void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (CommonVariables.IS_EDIT_MODE_ON)
            {
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                string ds_id = SELECTED_NODE.Split(new string[] { " - " }, StringSplitOptions.None)[1];

                DialogResult result = CommonFunctions.ConfirmationMessage("", "Delete_Datasource", "Delete_Datasource", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    await deleteDatasource(ds_id);
            }
        }

        /// <summary>
        /// Loads datasource
        /// </summary>
        /// <returns></returns>
        private async Task loadDatasource()
        {
            // Edit flow for one datasource: finds it in CONNECTOR_DETAILS by connector name and
            // id, stages its fields in CommonVariables for the configuration form, hosts the form,
            // and after WaitToCompleteConfiguration clears the flags and reloads.
            Cursor.Current = Cursors.WaitCursor;
            // SELECTED_NODE is the datasource node's "collection - id" text and
            // SELECTED_NODE_PARENT its connector's "name (type)" text; both come from the last
            // tree click.
            string ds_id = SELECTED_NODE.Split(new string[] { " - " }, StringSplitOptions.None)[1];
            string _connection = SELECTED_NODE_PARENT.Split(new string[] { " (" }, StringSplitOptions.None)[0];
            Dictionary<string, object> METADATA = new Dictionary<string, object>();

            foreach (var connection in CommonVariables.CONNECTOR_DETAILS)
            {
                string name = connection["name"].ToString();
                // Both loops stop at the first match; when nothing matches, METADATA stays an
                // empty dictionary.
                if (_connection == name)
                {
                    string datasources = JsonConvert.SerializeObject(connection["metadata"]);
                    List<Dictionary<string, dynamic>> metadatas = JsonConvert.DeserializeObject<List<Dictionary<string, dynamic>>>(datasources);
                    foreach (var metadata in metadatas)
                    {
                        if (ds_id == metadata["id"].ToString())
                        {
                            string _metadata = JsonConvert.SerializeObject(metadata);
                            METADATA = JsonConvert.DeserializeObject<Dictionary<string, object>>(_metadata);

                            // Here the type is stored lower-cased, while addDatasource stores it
                            // as found.
                            CommonVariables.SELETCED_CONNECTOR_TYPE = connection["connector_type"].ToString().ToLower();
                            CommonVariables.SELETCED_CONNECTOR_NAME = name;

                            if (CommonVariables.HISTORICAL_CONNECTOR_LIST.Contains(connection["connector_type"]
                                .ToString()
                                .ToLower()))
                            {
                                CommonVariables.IS_HISTORICAL_CONNECTOR = true;
                            }

                            break;
                        }
                    }
                    break;
                }
            }

            DataSourceConfigurationForm datasourcesHome = new DataSourceConfigurationForm();
            groupBoxEditConnectior.Show();
            // Set true here; addDatasource leaves it untouched.
            CommonVariables.IS_EDIT_OPERATION = true;
            // EditGlobalDictionary refers to the same dictionary as METADATA, so the removals
            // below also drop analytics, writeback and namespace from it.
            CommonVariables.EditGlobalDictionary = METADATA;
            // analytics, writeback and namespace move to top-level keys of GlobalDictionary, and
            // the rest of the datasource sits under its "metadata" key.
            if (METADATA.ContainsKey("analytics"))
            {
                CommonVariables.GlobalDictionary["analytics"] = METADATA["analytics"];
                METADATA.Remove("analytics");
            }
            if (METADATA.ContainsKey("writeback"))
            {
                CommonVariables.GlobalDictionary["writeback"] = METADATA["writeback"];
                METADATA.Remove("writeback");
            }
            if (METADATA.ContainsKey("namespace"))
            {
                CommonVariables.GlobalDictionary["namespace"] = METADATA["namespace"];
                METADATA.Remove("namespace");
            }
            CommonVariables.GlobalDictionary["metadata"] = METADATA;
            if (CommonVariables.GlobalDictionary.ContainsKey("metadata"))
            {
                // The metadata must contain "columns": each column becomes a string-to-string
                // dictionary stored in SELECTED_TAGS under its "name", so a column named "T1" ends
                // up as SELECTED_TAGS["T1"]. A missing "columns" or "name" key makes the indexer
                // throw.
                string _metaObj = JsonConvert.SerializeObject(CommonVariables.GlobalDictionary["metadata"]);
                Dictionary<string, object> _meta = JsonConvert.DeserializeObject<Dictionary<string, object>>(_metaObj);
                string _columnObj = JsonConvert.SerializeObject(_meta["columns"]);
                List<Dictionary<string, string>> _columns = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(_columnObj);
                foreach (var _col in _columns)
                {
                    CommonVariables.SELECTED_TAGS[_col["name"].ToString()] = _col;
                }
            }

            if (CommonVariables.IS_EDIT_MODE_ON)
            {
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                if (!panelMaster.Controls.Contains(datasourcesHome.panelMaster))
                    panelMaster.Controls.Add(datasourcesHome.panelMaster);
                // Here InitializePanel runs before ShowPanel, the reverse of addDatasource, after
                // CommonVariables has been staged above.
                datasourcesHome.InitializePanel();
                CommonFunctions.ShowPanel(datasourcesHome.panelMaster, panelMaster);
                
            }
            CommonVariables.IS_EDIT_MODE_ON = true;
            CommonVariables.ACTION_COMPLETED = false;

            //Make a blank panel visible
            Panel selectedPanel = new Panel();
            // The normal pointer is restored before the wait, so it shows while the form is open.
            Cursor.Current = Cursors.Default;
            await CommonFunctions.WaitToCompleteConfiguration();

            // Once the configuration wait returns, the flags are cleared, the edit box hidden and
            // the tree reloaded.
            CommonVariables.ACTION_COMPLETED = true;
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonFunctions.ShowPanel(selectedPanel, panelMaster);
            groupBoxEditConnectior.Hide();
            datasourcesHome = new DataSourceConfigurationForm();
            await LoadConnectors();
        }

        /// <summary>
        /// Context-menu edit for a datasource node, with the list disabled for the awaited flow.
        /// </summary>
        private async void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (CommonVariables.IS_EDIT_MODE_ON)
            {
                CommonFunctions.DisplayMessage("", "Unsaved_Changes", "Unsaved Changes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                groupBoxConnectors.Enabled = false;
                await loadDatasource();
                groupBoxConnectors.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the fixed Coming_Soon message.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            CommonFunctions.DisplayMessage("", "Coming_Soon", "Coming_Soon", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        private void contextMenuStripDataSource1_Opening(object sender, CancelEventArgs e)
        {
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void textBox2_MouseHover(object sender, EventArgs e)
        {
            // The hint matches the filter below, which needs at least three characters before
            // matches are shown.
            toolTip1.Show("type here to search, minimum 3 characters required", textBox2);
        }

        /// <summary>
        /// Rebuilds treeView1 from _fieldsTreeCache on each keystroke. With three or more
        /// characters, each connector node (a child of a cached top-level node) whose text contains
        /// the typed text, case-sensitively, is cloned to the top level with its datasources, so
        /// "sql" matches "Line A (sql)". An empty or blank box of up to two characters restores the
        /// full cached tree, and one or two other characters leave it empty. While filtered,
        /// matches have no parent node, so the level checks in the click handlers treat them as the
        /// root.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            // BeginUpdate holds back redraws until EndUpdate, so the clear and refill appear as
            // one change.
            treeView1.BeginUpdate();

            // Clears the treeview.
            treeView1.Nodes.Clear();
            if (textBox2.TextLength > 2)
            {
                // Cycles through all the nodes in the cache.
                foreach (TreeNode N in _fieldsTreeCache.Nodes)
                {
                    // Cycles through all the child nodes in the current node.
                    foreach (TreeNode NIL in N.Nodes)
                    {
                        // If its text contains the control's text...
                        if (NIL.Text.Contains(textBox2.Text))
                        {
                            // Adds a clone of the cache node to the treeview.
                            treeView1.Nodes.Add((TreeNode)NIL.Clone());
                        }
                    }
                }
            }
            else
            {
                if (String.IsNullOrWhiteSpace(textBox2.Text) || textBox2.Text.Length == 0)
                {
                    foreach (TreeNode N in _fieldsTreeCache.Nodes)
                    {
                        treeView1.Nodes.Add((TreeNode)N.Clone());
                    }
                }
            }
            treeView1.EndUpdate();
        }

        private void ConnectorsHome_Load(object sender, EventArgs e)
        {

        }

        private static readonly HttpClient Client = new HttpClient();
        /// <summary>
        /// List of connections
        /// </summary>
        public static List<Dictionary<string, dynamic>> ConnectorList = new List<Dictionary<string, dynamic>>();
        public static int Copies = 1;
        /// <summary>
        /// Created once when the class is first used and shared by all instances; deleteConnector
        /// and deleteDatasource send their requests through it.
        /// </summary>
        private static readonly HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
    }
}
