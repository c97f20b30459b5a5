/*
 * Lets the user choose a data-source type and then one connector of that type, and opens the
 * configuration dialog that fits the pair, handing it that connector's stored settings. The type
 * names come from the connectors list, which the caller fills before the form loads. Choosing a
 * type posts its name to the service and replaces column_list with the returned entries, which are
 * shown in the second combo box as "server_path - name" or as a plain "name". Choosing a connector
 * fills the details box from column_list. Next routes on the type text to a handler that finds the
 * matching entries and shows a dialog modally, and most failures along the way end in a message
 * box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using zenOn;
using Application = System.Windows.Forms.Application;
using DataContractDefinition;
using Definition;
using System.Text;
using System.IO;
using Newtonsoft.Json;
using BelmeTor;

namespace BelmeTor
{
    /// <summary>
    /// Most Next paths share one matching rule. The selected text is split on " - ", its last part
    /// must equal an entry's name, and, when there is a prefix, its first part must equal that
    /// entry's details.server_path. Each handler re-parses details from JSON text on every pass and
    /// walks the whole of column_list. Because ShowDialog blocks, several matches open their
    /// dialogs one after another. Every dialog created here receives ds. Zenon and MS-Events use
    /// their own lookups, which are described where they run.
    /// </summary>
    public class DataSourceType : Form
    {
        /// <summary>
        /// This holds the body posted when looking up connectors. Only connectorName is set.
        /// </summary>
        public IDictionary<string, string> Request = new Dictionary<string, string>();
        /// <summary>
        /// A null service address becomes "", so requests then go to a relative path.
        /// </summary>
        public string TargetURL = BelmeTor.TARGETURL ?? "";

        /// <summary>
        /// This is the connector list last returned by the service for the selected type. Each
        /// entry has name, details and, in most cases, connectorname and index.
        /// </summary>
        public List<Dictionary<string, object>> column_list = new List<Dictionary<string, object>>();
        /// <summary>
        /// One HttpClient is shared by all instances of this form for its whole lifetime.
        /// </summary>
        static readonly HttpClient Client = new HttpClient();
        /// <summary>
        /// These are the type names offered in comboBoxDSType, copied in by DataSourceType_Load, so
        /// they must be set before the form is shown. A name opens a dialog only if it equals one
        /// of the case labels in buttonNext_Click, character for character. Any other name reaches
        /// the default branch and gets the "Select Connector First" message.
        /// </summary>
        public List<string> connectors = new List<string>();
        public IProject Prj;
        /// <summary>
        /// This is the BelmeTor instance given to the constructor. Its DataSourceList feeds the CSV
        /// file-name check and collection_list, and its DataSourceList2 feeds collection_list2. The
        /// same instance is passed into each configuration dialog opened from this form.
        /// </summary>
        BelmeTor ds = null;

        private Label label1;
        /// <summary>
        /// This holds the type names. Changing its selection runs
        /// comboBoxDSType_SelectedIndexChanged, which reloads the connectors. The box is a sorted
        /// DropDownList, so only listed names can be picked and they appear in alphabetical order.
        /// </summary>
        private ComboBox comboBoxDSType;
        private Label label2;
        /// <summary>
        /// This holds one item per connector of the current type. Its SelectedItem text, not its
        /// index, is what every handler resolves against column_list. Because the list is sorted,
        /// the display order can differ from the order of column_list.
        /// </summary>
        private ComboBox comboBoxConnectors;
        private TextBox textBoxConnectorDetails;
        private Label label3;
        /// <summary>
        /// Clicking this runs buttonNext_Click, which opens the dialog for the chosen type and
        /// connector.
        /// </summary>
        private Button buttonNext;
        /// <summary>
        /// This is the box that shows connector details. textBoxConnectorDetails sits behind it and
        /// acts only as a frame.
        /// </summary>
        private TextBox textConnectorDetails;
        /// <summary>
        /// This container is released in Dispose when it is not null. InitializeComponent in this
        /// class never assigns it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first, so the icon from icon.ico, when it loads, replaces the
        /// icon taken from the form resources. ds is stored after that attempt, and every later
        /// handler reads it.
        /// </summary>
        public DataSourceType(BelmeTor d)
        {
            InitializeComponent();
            // A missing or unreadable icon.ico is ignored, and the form keeps the icon from its
            // resources.
            try
            {
                // The path joins the executable's folder and the file name with a backslash, so
                // the file is looked for directly beside the program.
                Icon = new Icon(Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch
            {
                // Handling Exception part
            }
            ds = d;
        }

        /// <summary>
        /// The Windows events dialog is modal. This form closes only after that dialog is
        /// dismissed.
        /// </summary>
        private void RunWindowsEventConfigurator()
        {
            // WindowsUserEvents needs only ds and no connector entry. That is why buttonNext_Click
            // lets this type through even when no connector is selected.
            WindowsUserEvents windows_event_datasource = new WindowsUserEvents(ds);
            windows_event_datasource.ShowDialog();
            // Only this path closes the type-selection form. For every other type, this form stays
            // open after the configuration dialog returns, so another type can be configured.
            Close();
        }

        /// <summary>
        /// Nothing happens until a type is selected. Most cases pass the selected connector text to
        /// a Run method, while Excel, CSV, Zenon and MS-Events are handled inline. Each dialog is
        /// modal, so this handler does not return until it closes. The one exception is OPC-UA
        /// Server: its async method returns here at its first await, before its dialog appears.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 before any type is chosen, and in that case the click is ignored
            // without a message.
            if (comboBoxDSType.SelectedIndex != -1)
            {
                // The dialog continues when a connector is selected. It also continues without a
                // connector for GROUPING and Windows User Events, because those do not need one.
                // OPC-UA Server always continues. Any other type with no connector selected does
                // nothing.
                if (!(comboBoxConnectors.SelectedIndex == -1 &&
                    comboBoxDSType.SelectedItem.ToString() != "GROUPING" &&
                    comboBoxDSType.SelectedItem.ToString() != "Windows User Events") ||
                    comboBoxDSType.SelectedItem.ToString() == "OPC-UA Server")
                {

                    // The case labels must match, character for character, the type strings placed
                    // into comboBoxDSType from connectors.
                    string connector_type = comboBoxDSType.SelectedItem.ToString();
                    switch (connector_type)
                    {
                        case "SQL":
                            // Each Run...Configurator receives the displayed connector text and
                            // resolves it against column_list on its own. No entry object is
                            // passed in.
                            RunSQLConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "Windows User Events":
                            RunWindowsEventConfigurator();
                            break;
                        case "ABB-SQL":
                            // ABB-SQL opens SymphonySQLConnector but fills it the same way as SQL:
                            // details plus connectorname in SQLDBRequest.
                            RunABBSQLConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "MYSQL":
                            RunMySQLConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "TIA-SQL":
                            RunTiaConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "WINCC-SQL":
                            RunWinccConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "TIA-RDB":
                            RunTiaSQLiteConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "SQLITE-DB":
                            RunSQLiteConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "Modbus":
                            // Modbus chooses between two dialogs by connectorname. ABB-Modbus, in
                            // the next case, opens the ABB dialog for any matching entry.
                            RunModbusConfigutator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "ABB-Modbus":
                            RunABBModbusConfigutator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "MONGODB-MQTT":
                            // Like MongoDB to SQL, this needs collection_list2 to succeed before
                            // any connector is even matched.
                            RunMONGODB_MQTTConfigutator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "EXCEL":
                            try
                            {
                                // This separator must stay the same as the one used when the list
                                // is filled in comboBoxDSType_SelectedIndexChanged.
                                string[] connectorList = comboBoxConnectors.SelectedItem.ToString().Split(new[] { " - " }, StringSplitOptions.None);
                                foreach (var column_info in column_list)
                                {
                                    string server_path = "";
                                    // details holds JSON text and must parse into an object. This
                                    // parse is only used to read server_path for the match test
                                    // below.
                                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());

                                    if (details.ContainsKey("server_path"))
                                        server_path = details["server_path"].ToString();

                                    // An entry matches when the text after the last " - " equals
                                    // its name and, if a prefix exists, the first part equals its
                                    // server_path. For example, "C:\data\a.xlsx - Plant1" matches
                                    // the entry named Plant1 whose server_path is C:\data\a.xlsx,
                                    // while a bare "Plant1" matches any entry with that name.
                                    // Every entry that matches opens its own dialog.
                                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                                    {
                                        File_Excel_DataSource File_Excel_object = new File_Excel_DataSource(ds);
                                        string object_String = JsonConvert.SerializeObject(column_info["details"]);
                                        Dictionary<string, object> File_Excel_object_details = JsonConvert.DeserializeObject<Dictionary<string, object>>(object_String);
                                        // Excel_FileRequest receives only the stored detail
                                        // fields. No connectorname, index or operationtype is
                                        // added for this dialog.
                                        File_Excel_object.Excel_FileRequest = File_Excel_object_details;
                                        File_Excel_object.ShowDialog();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A missing name or details key, or details that do not parse,
                                // ends the loop here. Dialogs already shown for earlier matches in
                                // the same loop are not affected.
                                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;
                        case "CSV":
                            try
                            {
                                string[] connectorList = comboBoxConnectors.SelectedItem.ToString().Split(new[] { " - " }, StringSplitOptions.None);


                                foreach (var column_info in column_list)
                                {
                                    string server_path = "";
                                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());

                                    if (details.ContainsKey("server_path"))
                                        server_path = details["server_path"].ToString();

                                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                                    {
                                        // The csv_metadata form is created before the name check.
                                        // It is shown only if no existing CSV source has the same
                                        // file name.
                                        csv_metadata CSV_Request = new csv_metadata(ds);
                                        string CSV_Request_String = JsonConvert.SerializeObject(column_info["details"]);
                                        Dictionary<string, object> CSV_Request_details = JsonConvert.DeserializeObject<Dictionary<string, object>>(CSV_Request_String);
                                        // The file name is the last segment of server_path after
                                        // the final backslash, cut at the first dot. For example,
                                        // C:\in\line.2024.csv gives "line", so files that differ
                                        // only after the first dot are treated as the same name.
                                        string file_name = CSV_Request_details["server_path"].ToString().Split('\\')[CSV_Request_details["server_path"].ToString().Split('\\').Length - 1].Split('.')[0];
                                        // The flag starts true, meaning no conflict. It becomes
                                        // false and the loop stops at the first existing CSV data
                                        // source with the same file_name, so the dialog is only
                                        // opened when there is no clash.
                                        bool alredy_exist_flag = true;

                                        // Only existing entries whose dstype is CSV are compared.
                                        // A non-CSV source with the same file_name does not block
                                        // the new one.
                                        foreach (var ds_config in ds.DataSourceList)
                                        {
                                            if (ds_config["dstype"].ToString() == "CSV")
                                            {
                                                // conf is stored as JSON text and must parse into an
                                                // object holding file_name.
                                                var file_name_conf = JsonConvert.DeserializeObject<Dictionary<string, object>>(ds_config["conf"].ToString());
                                                // Every existing CSV configuration must have a
                                                // file_name in its conf. If one does not, the lookup
                                                // throws and the outer catch shows the error.
                                                if (file_name == file_name_conf["file_name"].ToString())
                                                {
                                                    alredy_exist_flag = false;
                                                    MessageBox.Show("Data-source with same filename is already present.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    break;
                                                }
                                                else
                                                    alredy_exist_flag = true;
                                            }
                                        }

                                        // When this is false, the warning has already been shown,
                                        // and nothing more is done for this entry.
                                        if (alredy_exist_flag)
                                        {

                                            // CSVRequest is set just before ShowDialog. It holds
                                            // the same fields as details, including the
                                            // server_path used above.
                                            CSV_Request.CSVRequest = CSV_Request_details;
                                            CSV_Request.ShowDialog();
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;
                        case "Zenon":
                            ZenonProject ZenonProject_Object = new ZenonProject(ds);
                            // For Zenon, the connector text is used whole as the project name. It
                            // is not split on " - ", and column_list plays no part.
                            var database = comboBoxConnectors.SelectedItem.ToString();
                            IProject project = null;
                            // This attaches to the zenon application that is already running and
                            // registered in the running object table. It throws if none is
                            // running, and that exception is not caught in this method.
                            IApplication m_zenon_application = ZenonHost.GetActiveObject("zenOn.Application") as zenOn.Application;
                            // The project is looked up by its name, starting at index 0 of the
                            // Projects collection. The first project whose name equals the
                            // selected connector text is used.
                            for (int i = 0; i < m_zenon_application.Projects().Count; i++)
                            {
                                if (m_zenon_application.Projects().Item(i).Name == database)
                                {
                                    project = m_zenon_application.Projects().Item(i);
                                    break;
                                }

                            }

                            // project stays null when no name matched, including when the Projects
                            // collection is empty.
                            if (project != null)
                            {
                                // An empty connector text never opens the variables dialog, even
                                // if a project with an empty name was found.
                                if (database != "")
                                {
                                    // This repeats the comparison made in the loop, so it is true
                                    // whenever the loop set project.
                                    if (project.Name == database)
                                    {
                                        ZenonVariables VariableList_Object = new ZenonVariables(ds);
                                        // ZenonVariables receives only the project name through
                                        // its database field. It gets no request dictionary.
                                        VariableList_Object.database = database;
                                        VariableList_Object.ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                // When no project name matches, the run-as-administrator hint is
                                // shown.
                                MessageBox.Show("Run Zenon Project as Administrator!!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;
                        case "Melsec FX":
                            RunMelsecConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "OPC-DA-NEW":
                            // OPC-DA-NEW and OPC-DA share one method. connector_type is passed so
                            // that the method can pick the service port and write dstype into the
                            // request.
                            RunOPCDAConfigurator(comboBoxConnectors.SelectedItem.ToString(), connector_type);
                            break;
                        case "OPC-DA":
                            RunOPCDAConfigurator(comboBoxConnectors.SelectedItem.ToString(), connector_type);
                            break;
                        case "OPC-UA":
                            // OPC-UA first asks the endpoint for its root node, and only then
                            // decides whether to open a dialog.
                            RunOPCUAConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "ORACLE":
                            RunOracleConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "MONGODB-SQL":
                            RunMongoDBSQLConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "GROUPING":
                            // GROUPING takes no connector text. Its request is built from
                            // collection_list2.
                            RunGroupingConfiguration();
                            break;
                        case "OPC-UA Server":
                            // This async void call returns to this handler at its first await. The
                            // click therefore completes before the OPC-UA server dialog opens.
                            RunOPCUAServerConfiguration();
                            break;
                        case "MQTT":
                            RunMQTTConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "ETHERNET-IP":
                            RunEthernetIPConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "S7-TCP":
                            RunS7TCPConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "SCADAvantage":
                            RunSCADAvantageConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "VTSCADA":
                            RunVTScadaConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "VTSCADA_REST":
                            RunVTScadaRestConfigurator(comboBoxConnectors.SelectedItem.ToString());
                            break;
                        case "MS-Events":
                            // The entry name is the text after the last " - " (entries with a
                            // server_path are listed as "server_path - name").
                            string[] event_connector_split = comboBoxConnectors.SelectedItem.ToString().Split(new[] { " - " }, StringSplitOptions.None);

                            foreach (var connector_info in column_list)
                            {
                                // Only the name part is compared here, and server_path is not
                                // checked. Entries with the same name under different paths
                                // therefore all open an events dialog.
                                if (event_connector_split[event_connector_split.Length - 1] == connector_info["name"].ToString())
                                {
                                    File_Event_Datasource eventDatasourceObject = new File_Event_Datasource(ds);
                                    Dictionary<string, object> eventDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector_info["details"].ToString());
                                    string eventDetailsString = JsonConvert.SerializeObject(connector_info["details"]);
                                    Dictionary<string, object> eventDetailsObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(eventDetailsString);

                                    eventDatasourceObject.Request = eventDetailsObject;
                                    // Dialogs that receive "NEW" as operationtype are being opened
                                    // to create a data source rather than to edit one.
                                    eventDatasourceObject.Request["operationtype"] = "NEW";
                                    eventDatasourceObject.ShowDialog();

                                }
                            }
                            break;
                        default:
                            // This is reached by any type name that has no case above, even when a
                            // connector is selected.
                            MessageBox.Show("Select Connector First", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;

                    }

                }
            }
        }


        #region "Collection List From Metadata"
        /// <summary>
        /// This returns { "collectionlist": [names] } built from the conf.collection of each entry
        /// in ds.DataSourceList. It returns null if any conf cannot be parsed or has no collection,
        /// so one bad entry loses the whole list.
        /// </summary>
        public Dictionary<string, object> collection_list()
        {
            try
            {
                List<string> collection_list = new List<string>();
                Dictionary<string, object> collectionlist_object = new Dictionary<string, object>();
                foreach (var ds_config in ds.DataSourceList)
                {
                    // Each conf is JSON text holding collection. Duplicates are kept, and the
                    // order follows DataSourceList.
                    string collectionName = JsonConvert.DeserializeObject<Dictionary<string, object>>(ds_config["conf"].ToString())["collection"].ToString();
                    collection_list.Add(collectionName);
                }
                // The list is wrapped under the key collectionlist, so callers read it back as
                // result["collectionlist"].
                collectionlist_object["collectionlist"] = collection_list;
                return collectionlist_object;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// This works the same way as collection_list but reads ds.DataSourceList2. It also returns
        /// null on the first entry that fails to parse.
        /// </summary>
        public Dictionary<string, object> collection_list2()
        {
            try
            {
                List<string> collection_list = new List<string>();
                Dictionary<string, object> collectionlist_object = new Dictionary<string, object>();
                foreach (var ds_config in ds.DataSourceList2)
                {
                    string collectionName = JsonConvert.DeserializeObject<Dictionary<string, object>>(ds_config["conf"].ToString())["collection"].ToString();
                    collection_list.Add(collectionName);
                }
                // The MongoDB to SQL and MongoDB MQTT handlers read this key directly. When this
                // method returns null, those lookups throw and the handlers show an error instead
                // of a dialog.
                collectionlist_object["collectionlist"] = collection_list;
                return collectionlist_object;
            }
            catch
            {
                return null;
            }


        }

        #endregion
        /// <summary>
        /// This method is async void, so exceptions after the first await escape to the UI thread
        /// rather than to a caller. The fetch is wrapped for that reason, and each data source is
        /// wrapped separately so one bad entry only shows a message.
        /// </summary>
        public async void RunOPCUAServerConfiguration()
        {
            List<string> collectionlist = new List<string>();
            List<Dictionary<string, object>> datasourceDetails = new List<Dictionary<string, object>>();
            List<Dictionary<string, object>> MetadataDetails = new List<Dictionary<string, object>>();
            try
            {
                // This uses the static BelmeTor.TARGETURL directly, not the TargetURL field that
                // replaces null with "".
                var response = await Client.GetAsync(BelmeTor.TARGETURL + "/get-datasource-list/");
                // The body is read whatever the HTTP status is. It must be a JSON array of
                // objects, or the next line throws into the catch below.
                var responseString = await response.Content.ReadAsStringAsync();
                datasourceDetails = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Load DataSource\nTask : Fetching DataSource Details from MongoDB\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



            int count = 1;
            // If the fetch failed, datasourceDetails is still the empty list, so the OPC-UA server
            // dialog opens with no metadata.
            if (datasourceDetails.Count > 0)
            {
                foreach (var datasource in datasourceDetails)
                {
                    try
                    {
                        // Entries without a dstype are skipped silently, without a message and
                        // without an item in MetadataDetails.
                        if (datasource.ContainsKey("dstype"))
                        {
                            Dictionary<string, object> collectionDict = new Dictionary<string, object>();
                            // Each data source must carry conf.collection and conf.columninfo. If
                            // either is missing, that entry is skipped through the message box.
                            Dictionary<string, object> conf = JsonConvert.DeserializeObject<Dictionary<string, object>>(datasource["conf"].ToString());
                            string type = datasource["dstype"].ToString();
                            string collectionName = conf["collection"].ToString();
                            // This parse is not used afterwards. It does make an entry whose
                            // columninfo is not a JSON array fail before that entry is added.
                            List<Dictionary<string, object>> columnInfo = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(conf["columninfo"].ToString());
                            collectionDict["collection"] = collectionName;
                            collectionDict["columninfo"] = conf["columninfo"];
                            // Each item holds collection and the original columninfo value, not
                            // the parsed list. MetadataDetails keeps the order of the service
                            // reply.
                            MetadataDetails.Add(collectionDict);

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }


            // The server dialog opens with whatever MetadataDetails collected. Entries dropped
            // through the message boxes are simply absent from it.
            OPCUAServer OPCUAServerObject = new OPCUAServer(ds);
            OPCUAServerObject.MetadataDetails = MetadataDetails;
            OPCUAServerObject.ShowDialog();
        }

        //Grouping collection list Configuration
        public void RunGroupingConfiguration()
        {
            try
            {
                Dictionary<string, object> collectionlist = new Dictionary<string, object>();

                // A null result passes straight to GroupingRequest, and the grouping dialog must
                // cope with that.
                collectionlist = collection_list2();
                // GroupingConnector receives the whole { "collectionlist": [...] } dictionary
                // built from DataSourceList2.
                GroupingConnector GroupingDSConfiguration = new GroupingConnector(ds);
                GroupingDSConfiguration.GroupingRequest = collectionlist;
                GroupingDSConfiguration.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors raised while the grouping dialog is open also land here, because
                // ShowDialog runs inside this try.
                MessageBox.Show("Function : RunGroupingConfiguration\nTask : Grouping Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        // Modbus Configuration
        void RunModbusConfigutator(string item)
        {
            try
            {
                // Text without " - " gives a single part, so any entry with that name matches
                // regardless of its server_path.
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);
                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    // Entries with no server_path compare as "". So "X - Line1" cannot match an
                    // entry named Line1 that lacks server_path, while plain "Line1" matches it.
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        // Only the connector names "Modbus Custom" and "Modbus" open a dialog.
                        // Other names under this type match but do nothing.
                        if (column_info["connectorname"].ToString() == "Modbus Custom")
                        {
                            string modbusMetadataString = JsonConvert.SerializeObject(column_info["details"]);
                            Dictionary<string, object> modbusMetadataObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(modbusMetadataString);
                            // The Modbus dialogs read the address from server_path, so ip_address
                            // is copied into it. The details must contain ip_address, or the
                            // lookup throws.
                            modbusMetadataObject["server_path"] = modbusMetadataObject["ip_address"];
                            // The custom Modbus dialog is given ds and, next, a request copied
                            // from details.
                            Modbus_datasource_MF ModbusObject = new Modbus_datasource_MF(ds);
                            ModbusObject.ModbusRequest = modbusMetadataObject;
                            // connectorname and index are copied from the list entry itself, not
                            // from details. If either key is missing, the lookup throws and the
                            // catch reports it. index is passed on as a string.
                            ModbusObject.ModbusRequest["connectorname"] = column_info["connectorname"].ToString();
                            ModbusObject.ModbusRequest["index"] = column_info["index"].ToString();
                            // Tags are loaded before ShowDialog so that the dialog opens already
                            // populated.
                            ModbusObject.LoadTags();
                            ModbusObject.ShowDialog();
                        }
                        else if (column_info["connectorname"].ToString() == "Modbus")
                        {
                            Modbus_datasource ModbusObject = new Modbus_datasource(ds);
                            string modbusMetadataString = JsonConvert.SerializeObject(column_info["details"]);
                            Dictionary<string, object> modbusMetadataObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(modbusMetadataString);
                            modbusMetadataObject["server_path"] = modbusMetadataObject["ip_address"];
                            ModbusObject.ModbusRequest = modbusMetadataObject;
                            ModbusObject.ModbusRequest["connectorname"] = column_info["connectorname"].ToString();
                            ModbusObject.ModbusRequest["index"] = column_info["index"].ToString();
                            // Only this plain Modbus branch marks the request as NEW. The custom
                            // branch loads tags instead.
                            ModbusObject.ModbusRequest["operationtype"] = "NEW";
                            ModbusObject.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunModbusConfigutator\nTask : Modbus Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void RunABBModbusConfigutator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);
                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        // Every matching ABB entry opens this dialog, whatever its connectorname.
                        // It still needs connectorname, index and details.ip_address to be
                        // present.
                        Modbus_ABB_datasource ModbusObject = new Modbus_ABB_datasource(ds);
                        string modbusMetadataString = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> modbusMetadataObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(modbusMetadataString);
                        // If details hold ip_address "plc1", the request also carries server_path
                        // "plc1", and any server_path already stored in details is overwritten.
                        modbusMetadataObject["server_path"] = modbusMetadataObject["ip_address"];
                        ModbusObject.ModbusRequest = modbusMetadataObject;
                        ModbusObject.ModbusRequest["connectorname"] = column_info["connectorname"].ToString();
                        ModbusObject.ModbusRequest["index"] = column_info["index"].ToString();
                        ModbusObject.ModbusRequest["operationtype"] = "NEW";
                        ModbusObject.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunModbusConfigutator\nTask : Modbus Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        // SQL SERVER CONFIGURATION

        void RunSQLConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);
                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // SQLConnector receives the details plus connectorname. No operationtype
                        // or index is added here.
                        SQLConnector SQLConnectorDSConfiguration = new SQLConnector(ds);
                        SQLConnectorDSConfiguration.SQLDBRequest = database_dict;
                        SQLConnectorDSConfiguration.SQLDBRequest["connectorname"] = column_info["connectorname"].ToString();
                        SQLConnectorDSConfiguration.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunSQLConfigurator\nTask : SQL Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void RunABBSQLConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);
                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // SymphonySQLConnector is filled exactly like the SQL dialog, with details
                        // and connectorname in SQLDBRequest.
                        SymphonySQLConnector SQLConnectorDSConfiguration = new SymphonySQLConnector(ds);
                        SQLConnectorDSConfiguration.SQLDBRequest = database_dict;
                        SQLConnectorDSConfiguration.SQLDBRequest["connectorname"] = column_info["connectorname"].ToString();
                        SQLConnectorDSConfiguration.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunSQLConfigurator\nTask : SQL Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void RunMySQLConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);
                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // The MySQL dialog follows the same pattern as SQL: details and
                        // connectorname in SQLDBRequest.
                        MySQL_Connector SQLConnectorDSConfiguration = new MySQL_Connector(ds);
                        SQLConnectorDSConfiguration.SQLDBRequest = database_dict;
                        SQLConnectorDSConfiguration.SQLDBRequest["connectorname"] = column_info["connectorname"].ToString();
                        SQLConnectorDSConfiguration.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunSQLConfigurator\nTask : SQL Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        // MongoDB SQL Configuration
        void RunMongoDBSQLConfigurator(string item)
        {
            try
            {
                Dictionary<string, object> collectionlist = new Dictionary<string, object>();
                // One form is created before the loop. Its SQLDBRequest is indexed without being
                // assigned, so the form must create that dictionary itself. collection_list is
                // written once, and each match then overwrites sql_details and connectorname and
                // shows this same form again.
                MongoDBToSQL_Connector connectorDSConfiguration = new MongoDBToSQL_Connector(ds);
                collectionlist = collection_list2();
                // If collection_list2 returned null, indexing it throws here. The catch then
                // reports the error before any dialog is shown.
                connectorDSConfiguration.SQLDBRequest["collection_list"] = collectionlist["collectionlist"];

                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);
                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {

                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // The connector settings are nested under sql_details instead of replacing
                        // SQLDBRequest, so collection_list stays beside them.
                        connectorDSConfiguration.SQLDBRequest["sql_details"] = database_dict;
                        connectorDSConfiguration.SQLDBRequest["connectorname"] = column_info["connectorname"].ToString();
                        connectorDSConfiguration.ShowDialog();

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunMongoDBSQLConfiguration\nTask : MnogoDB to SQL Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        // MQTT Configuration
        void RunMQTTConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);
                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // MQTTRequest receives only the details. Unlike most handlers, no
                        // connectorname is added.
                        MQTT_Connector MQTT_DSConfiguration = new MQTT_Connector(ds);
                        MQTT_DSConfiguration.MQTTRequest = database_dict;
                        MQTT_DSConfiguration.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunMQTTConfiguration\nTask : MQTT Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // MongoDB MQTT Configuration
        void RunMONGODB_MQTTConfigutator(string item)
        {
            try
            {
                Dictionary<string, object> collectionlist = new Dictionary<string, object>();
                // This follows the same pattern as the MongoDB to SQL handler. One form is reused
                // for every match, and its MONGOMQTTDBRequest already holds collection_list before
                // the loop begins.
                MongoDB_MQTT_Connector connectorDSConfiguration = new MongoDB_MQTT_Connector(ds);
                collectionlist = collection_list2();
                // If collection_list2 returned null, indexing it throws here, and no dialog opens.
                connectorDSConfiguration.MONGOMQTTDBRequest["collection_list"] = collectionlist["collectionlist"];
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);
                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {

                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // The MQTT settings go under mqtt_details, next to collection_list and
                        // connectorname.
                        connectorDSConfiguration.MONGOMQTTDBRequest["mqtt_details"] = database_dict;
                        connectorDSConfiguration.MONGOMQTTDBRequest["connectorname"] = column_info["connectorname"].ToString();
                        connectorDSConfiguration.ShowDialog();

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunMONGOMQTTConfiguration\nTask : MONGO MQTT Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        // Tia SQL Configuration
        void RunTiaConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.ToString().Split(new[] { " - " }, StringSplitOptions.None);

                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // TiaConnector receives the details and connectorname in SQLDBRequest,
                        // like the SQL dialogs.
                        TiaConnector TiaConnectorDSConfiguration = new TiaConnector(ds);
                        TiaConnectorDSConfiguration.SQLDBRequest = database_dict;
                        TiaConnectorDSConfiguration.SQLDBRequest["connectorname"] = column_info["connectorname"].ToString();
                        TiaConnectorDSConfiguration.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunTiaConfiguration\nTask : Tia SQL Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        // WinCC SQL Configuration
        void RunWinccConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);

                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // Only the exact connector name "ElleTec Custom" gets the special WinCC
                        // dialog. Every other name gets the standard one.
                        if (column_info["connectorname"].ToString() == "ElleTec Custom")
                        {
                            WinccConnector_ElleTec WinccConnectorDSConfiguration = new WinccConnector_ElleTec(ds);
                            WinccConnectorDSConfiguration.SQLDBRequest = database_dict;
                            WinccConnectorDSConfiguration.SQLDBRequest["connectorname"] = column_info["connectorname"].ToString();
                            WinccConnectorDSConfiguration.ShowDialog();
                        }
                        else
                        {
                            // The standard WinCC dialog gets the same request shape as the ElleTec
                            // one, so only the form class differs.
                            WinccConnector WinccConnectorDSConfiguration = new WinccConnector(ds);
                            WinccConnectorDSConfiguration.SQLDBRequest = database_dict;
                            WinccConnectorDSConfiguration.SQLDBRequest["connectorname"] = column_info["connectorname"].ToString();
                            WinccConnectorDSConfiguration.ShowDialog();
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunWinCCConfiguration\nTask : WinCC Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // EthernetIP Configuration
        void RunEthernetIPConfigurator(string item)
        {
            try
            {
                // The same split-and-match rule selects entries. The connector name then decides
                // which Ethernet-IP dialog, if any, opens.
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);

                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // The CompactLogix and ControlLogix series share one dialog. Any other
                        // Ethernet-IP connector name opens nothing.
                        if (column_info["connectorname"].ToString() == "Ethernet-IP (CompactLogix series)" || column_info["connectorname"].ToString() == "Ethernet-IP (ControlLogix series)")
                        {
                            EthernetIP_CompactLogix EthernetIP_CompactLogix_Object = new EthernetIP_CompactLogix(ds);
                            EthernetIP_CompactLogix_Object.Request = database_dict;
                            // The CompactLogix and ControlLogix dialog gets the details and
                            // operationtype NEW. connectorname is not added to its request.
                            EthernetIP_CompactLogix_Object.Request["operationtype"] = "NEW";
                            EthernetIP_CompactLogix_Object.ShowDialog();

                        }
                        else if (column_info["connectorname"].ToString() == "Ethernet-IP (MicroLogix series)")
                        {
                            EthernetIP_MicroLogix_Datasource EthernetIP_MicroLogix_DS_Object = new EthernetIP_MicroLogix_Datasource(ds);
                            EthernetIP_MicroLogix_DS_Object.Request = database_dict;
                            EthernetIP_MicroLogix_DS_Object.Request["operationtype"] = "NEW";
                            // Of the Ethernet-IP dialogs, only the MicroLogix one also receives
                            // connectorname.
                            EthernetIP_MicroLogix_DS_Object.Request["connectorname"] = column_info["connectorname"].ToString();
                            EthernetIP_MicroLogix_DS_Object.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunEthernetIPConfigurator\nTask : EthernetIP Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // S7-TCP Configuration
        void RunS7TCPConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);

                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string metaData = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> metaDataDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(metaData);
                        // S7_TCP_Metadata is opened for every matching entry, whatever its
                        // connectorname, with the details marked as NEW.
                        S7_TCP_Metadata s7MetaDataConfiguration = new S7_TCP_Metadata(ds);
                        s7MetaDataConfiguration.Request = metaDataDetails;
                        s7MetaDataConfiguration.Request["operationtype"] = "NEW";
                        s7MetaDataConfiguration.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunS7TCPConfiguration \nTask : WinCC Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        // Tia SQLite Configuration
        void RunTiaSQLiteConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);

                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // The Tia SQLite dialog takes its request through SQLiteDBRequest rather
                        // than SQLDBRequest.
                        TiaSQLiteConnector TiaConnectorDSConfiguration = new TiaSQLiteConnector(ds);
                        TiaConnectorDSConfiguration.SQLiteDBRequest = database_dict;
                        TiaConnectorDSConfiguration.SQLiteDBRequest["connectorname"] = column_info["connectorname"].ToString();
                        TiaConnectorDSConfiguration.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunTiaSQLiteConfiguration\nTask : Tia SQLite Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        // SQLite Configuration
        void RunSQLiteConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);

                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // SQLiteConnector is filled like the Tia SQLite dialog: details plus
                        // connectorname in SQLiteDBRequest.
                        SQLiteConnector SQLiteConnectorDSConfiguration = new SQLiteConnector(ds);
                        SQLiteConnectorDSConfiguration.SQLiteDBRequest = database_dict;
                        SQLiteConnectorDSConfiguration.SQLiteDBRequest["connectorname"] = column_info["connectorname"].ToString();
                        SQLiteConnectorDSConfiguration.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunSQLiteConfiguration\nTask : Tia SQLite Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        void RunMelsecConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);
                foreach (var column_info in column_list)
                {

                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string melsecMetadataString = JsonConvert.SerializeObject(column_info["details"]);
                        // details must contain ipaddress for the copy on the next line. Without
                        // it, the lookup throws before either dialog is considered.
                        Dictionary<string, object> melsecMetadataObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(melsecMetadataString);
                        // The Melsec dialogs use server_path, so it is copied from ipaddress,
                        // which is spelled differently from the Modbus key.
                        melsecMetadataObject["server_path"] = melsecMetadataObject["ipaddress"];

                        // Only "Melsec Custom" and "Melsec FX" open a dialog. Any other
                        // connectorname does nothing.
                        if (column_info["connectorname"].ToString() == "Melsec Custom")
                        {
                            // Both Melsec dialogs receive connectorname and load their tags before
                            // showing. Neither sets operationtype.
                            MelsecTags_MF MelsecDatasourceObject = new MelsecTags_MF(ds);
                            MelsecDatasourceObject.MelsecRequest = melsecMetadataObject;
                            MelsecDatasourceObject.MelsecRequest["connectorname"] = column_info["connectorname"].ToString();
                            MelsecDatasourceObject.LoadTags();
                            MelsecDatasourceObject.ShowDialog();
                        }
                        else if (column_info["connectorname"].ToString() == "Melsec FX")
                        {
                            MelsecTagsGeneric MelsecDatasourceObject = new MelsecTagsGeneric(ds);
                            MelsecDatasourceObject.MelsecRequest = melsecMetadataObject;
                            MelsecDatasourceObject.MelsecRequest["connectorname"] = column_info["connectorname"].ToString();
                            MelsecDatasourceObject.LoadTags();
                            MelsecDatasourceObject.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunMelsecConfiguration\nTask : Melsec Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// For OPC-DA, a redundant pair is first registered with the local OPC service. The service
        /// is then asked to connect, and only after both steps succeed is the browse dialog opened.
        /// </summary>
        void RunOPCDAConfigurator(string item, string dstype)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);
                // The default is overwritten straight away. OPC-DA uses the older service port,
                // and any other type passed here, such as OPC-DA-NEW, uses the newer one.
                string port = "9999";
                // The chosen port is also stored in the static OPC_DA.port, which all OPC_DA
                // instances share. The type chosen most recently therefore decides the port they
                // see.
                if (dstype == "OPC-DA")
                    port = OPC_DA.port = BelmeTor.opc_da_old_port_number;
                else
                    port = OPC_DA.port = BelmeTor.opc_da_new_port_number;

                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {

                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        database_dict["server_path"] = database_dict["server_path"];

                        bool flag;
                        string primaryServerName = "";
                        // A missing opc_servername_sec becomes an empty secondary server.
                        // projectname, opc_servername and failover are required, and if any is
                        // missing the lookup throws.
                        if (database_dict.ContainsKey("opc_servername_sec"))
                            primaryServerName = database_dict["opc_servername_sec"].ToString();

                        // For example, projectname "P1", opc_servername "S1", no
                        // opc_servername_sec and failover "True" register pair P1 with primary S1,
                        // secondary "" and mode "true".
                        var objNew = new AddRedundantPair
                        {
                            RedundantServerName = database_dict["projectname"].ToString(),
                            PrimaryServer = database_dict["opc_servername"].ToString(),
                            SecondaryServer = primaryServerName,
                            ConnectionMode = database_dict["failover"].ToString().ToLower()
                        };

                        using (var webClient = new WebClient())
                        {
                            // Both service calls post JSON bodies, so each WebClient sets this
                            // header before uploading.
                            webClient.Headers["Content-type"] = "application/json";
                            var stream1 = new MemoryStream();
                            var ser = new DataContractJsonSerializer(typeof(AddRedundantPair));

                            // ToArray copies the whole stream whatever its position, so the stream
                            // does not need to be rewound after WriteObject.
                            ser.WriteObject(stream1, objNew);
                            try
                            {
                                // The service replies with plain text that must parse as a
                                // boolean. Any other reply throws FormatException, which the inner
                                // catch turns into false without a message.
                                flag = Convert.ToBoolean(Encoding.ASCII.GetString(webClient.UploadData(
                                   "http://localhost:" + port + "/EvdeMexService/AddRedundantPair", "POST",
                                   stream1.ToArray())));

                                // A false reply from AddRedundantPair skips the connect call and
                                // goes straight to the "start OPC Client" message.
                                if (flag)
                                {
                                    // The connect request names the same pair, by projectname,
                                    // that was registered just above. This links the two calls.
                                    var objConnect = new ConnectDefinition
                                    {
                                        redundancyServerName = database_dict["projectname"].ToString()
                                    };
                                    using (var webClient1 = new WebClient())
                                    {
                                        webClient1.Headers["Content-type"] = "application/json";
                                        var stream = new MemoryStream();
                                        var ser1 = new DataContractJsonSerializer(typeof(ConnectDefinition));

                                        ser1.WriteObject(stream, objConnect);
                                        try
                                        {
                                            // If the connect call fails for any reason, the result
                                            // is treated as false, which leads to the "start OPC
                                            // Client" message.
                                            flag = Convert.ToBoolean(Encoding.ASCII.GetString(webClient1.UploadData(
                                           "http://localhost:" + port + "/EvdeMexService/ConnectServer",
                                           "POST", stream.ToArray())));
                                        }
                                        catch (Exception)
                                        {
                                            flag = false;
                                        }
                                        if (flag)
                                        {
                                            OPC_DA OPCDAObject = new OPC_DA(ds);
                                            OPCDAObject.Request = database_dict;
                                            // dstype is written into the request as the selected
                                            // type text, either OPC-DA or OPC-DA-NEW.
                                            OPCDAObject.Request["dstype"] = dstype;
                                            // Browsing starts from the project name at level 1
                                            // before the dialog is shown.
                                            OPCDAObject.BrowseResult(database_dict["projectname"].ToString(), 1);
                                            OPCDAObject.ShowDialog();
                                        }
                                        else
                                            MessageBox.Show("Please start OPC Client.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Please start OPC Client.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            catch (Exception)
                            {
                                // This catch covers the whole success branch as well. A failure in
                                // BrowseResult or inside the OPC_DA dialog therefore ends here
                                // silently, rather than in the outer message box.
                                flag = false;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunOCPDAConfiguration\nTask : OPC-DA Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void RunOPCUAConfigurator(string item)
        {
            try
            {

                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);

                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        // The OPC_UA form is created first because its get_root_node method is
                        // used to test the endpoint before anything is shown.
                        OPC_UA OPCUA_Object = new OPC_UA(ds);

                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // details must contain url. Without it, the lookup throws and the catch
                        // below reports the error.
                        string opcua_url = database_dict["url"].ToString();

                        // The root node is fetched from the connector url first, and the dialog
                        // opens only if success is "true", ignoring case. Otherwise nothing is
                        // shown.
                        Dictionary<string, object> root_node = OPCUA_Object.get_root_node(opcua_url);
                        // The reply must contain success. root_node_id is read only when success
                        // reads true.
                        if (root_node["success"].ToString().ToLower() == "true")
                        {
                            string root_node_id = root_node["root_node_id"].ToString();
                            OPCUA_Object.Request = database_dict;
                            OPCUA_Object.Request["operationtype"] = "NEW";
                            // Child nodes under the root are loaded before showing, with "false"
                            // passed as the second argument.
                            OPCUA_Object.get_child_node(root_node_id, "false", null);
                            OPCUA_Object.ShowDialog();
                        }

                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunOPCUAConfiguration\nTask : OPC-UA Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Oracle Configuration
        void RunOracleConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);

                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // Oracle_Tables receives only the details. No connectorname or
                        // operationtype is added.
                        Oracle_Tables OracleDSConfiguration = new Oracle_Tables(ds);
                        OracleDSConfiguration.OracleDBRequest = database_dict;
                        OracleDSConfiguration.ShowDialog();
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunOracleConfiguration\nTask : Oracle Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // VTScada Configuration
        void RunVTScadaConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);

                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        // The details are turned into JSON text and parsed back, so the dialog
                        // receives its own new dictionary rather than the object held inside
                        // column_list.
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        VTScada_DataSourceSettings VTScadaDSConfiguration = new VTScada_DataSourceSettings(ds);
                        VTScadaDSConfiguration.DBRequest = database_dict;
                        VTScadaDSConfiguration.DBRequest["connectorname"] = column_info["connectorname"].ToString();
                        VTScadaDSConfiguration.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunVTScadaConfigurator\nTask : VTScada Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // VTScada_Rest Configuration
        void RunVTScadaRestConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);

                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // The REST variant is filled exactly like the VTScada dialog above, with
                        // details and connectorname in DBRequest.
                        VTScada_DataSourceSettings_Rest VTScadaRestDSConfiguration = new VTScada_DataSourceSettings_Rest(ds);
                        VTScadaRestDSConfiguration.DBRequest = database_dict;
                        VTScadaRestDSConfiguration.DBRequest["connectorname"] = column_info["connectorname"].ToString();
                        VTScadaRestDSConfiguration.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : RunVTScadaConfigurator\nTask : VTScada Data Source Configuration\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        // SCADAvantage Configuration
        void RunSCADAvantageConfigurator(string item)
        {
            try
            {
                string[] connectorList = item.Split(new[] { " - " }, StringSplitOptions.None);

                foreach (var column_info in column_list)
                {
                    string server_path = "";
                    Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                    if (details.ContainsKey("server_path"))
                        server_path = details["server_path"].ToString();
                    if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                    {
                        string database_String = JsonConvert.SerializeObject(column_info["details"]);
                        Dictionary<string, object> database_dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(database_String);
                        // SCADAvantage receives details and connectorname in DBRequest, like the
                        // VTScada dialogs.
                        SCADAvantage_DataSourceSettings SCADAvantageDSConfiguration = new SCADAvantage_DataSourceSettings(ds);
                        SCADAvantageDSConfiguration.DBRequest = database_dict;
                        SCADAvantageDSConfiguration.DBRequest["connectorname"] = column_info["connectorname"].ToString();
                        SCADAvantageDSConfiguration.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                // This title comes from BelmeTor.BRAND_NAME_REG, or is "" when that is null,
                // instead of common.BRAND_NAME.
                MessageBox.Show("Function : RunVTScadaConfigurator\nTask : VTScada Data Source Configuration\nError: " + ex.Message, BelmeTor.BRAND_NAME_REG ?? "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Connectors Method



        /// <summary>
        /// This handler is async void and runs on every type change. Each change clears the
        /// connector list and details, then asks the service for the connectors of that type.
        /// </summary>
        private async void comboBoxDSType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The connector box is emptied before the request is sent, so connectors from the
                // previous type cannot be chosen while the reply is pending.
                comboBoxConnectors.Items.Clear();
                textConnectorDetails.Text = "";
                // The service filters by this type name. GROUPING has no registered connectors, so
                // no request is sent for it and its list stays empty.
                Request["connectorName"] = comboBoxDSType.SelectedItem.ToString();

                // For GROUPING, column_list keeps whatever the previous type loaded. Only the
                // combo box and the details text are emptied.
                if (Request["connectorName"] != "GROUPING")
                {
                    // The body is {"connectorName": "<type>"}. Indented formatting changes only
                    // the whitespace.
                    var contentData = JsonConvert.SerializeObject(Request, Formatting.Indented);
                    var content = new StringContent(contentData, Encoding.UTF8, "application/json");
                    // TargetURL was copied when the form was constructed, so a later change to
                    // BelmeTor.TARGETURL does not affect this request.
                    var response = await Client.PostAsync(TargetURL + "/connectorlist-connectorwise/", content);
                    // The reply must be a JSON array of objects, each with details and name.
                    // Otherwise the catch below shows the error.
                    var responseString = await response.Content.ReadAsStringAsync();
                    // column_list is replaced entirely. The Next handlers and the details view
                    // search only this latest list.
                    column_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

                    if (column_list.Count > 0)
                    {
                        foreach (var columnInfo in column_list)
                        {
                            string server_path = "";
                            // Every connector entry must have a details field containing a JSON
                            // object. If one does not, the whole list fill stops through the
                            // catch.
                            Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(columnInfo["details"].ToString());
                            // For example, server_path "C:\in" and name "Line1" are listed as
                            // "C:\in - Line1". An entry without server_path is listed as "Line1".
                            if (details.ContainsKey("server_path"))
                                server_path = details["server_path"].ToString() + " - ";
                            // Entries with a server_path are listed as "server_path - name", and
                            // all matching logic splits on this separator. A name or path that
                            // itself contains " - " splits into more than two parts; only the
                            // first and last parts are compared.
                            comboBoxConnectors.Items.Add(server_path + columnInfo["name"]);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Connector List\nTask : Connector selection from list\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// This rebuilds the details text from every column_list entry that matches the selected
        /// connector text, using the same split rule as the Next handlers.
        /// </summary>
        private void comboBoxConnectors_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The details box is refilled only when a connector list has been loaded. Reading
                // SelectedItem throws if nothing is selected, and the catch reports it.
                if (comboBoxConnectors.SelectedItem.ToString() != "" || comboBoxConnectors.SelectedItem.ToString() == "GOUPING")
                {
                    if (column_list.Count > 0)
                    {
                        // The same split rule as in the Next handlers picks the entries, so the
                        // details shown correspond to the entries Next would open.
                        string[] connectorList = comboBoxConnectors.SelectedItem.ToString().Split(new[] { " - " }, StringSplitOptions.None);
                        // Lines from all matching entries collect here. If two entries match,
                        // their details appear one after the other.
                        List<string> connectiondetail = new List<string>();

                        foreach (var column_info in column_list)
                        {
                            string server_path = "";
                            Dictionary<string, object> details = JsonConvert.DeserializeObject<Dictionary<string, object>>(column_info["details"].ToString());
                            if (details.ContainsKey("server_path"))
                                server_path = details["server_path"].ToString();
                            if (connectorList[connectorList.Length - 1] == column_info["name"].ToString() && ((connectorList.Length > 1 && server_path == connectorList[0].ToString()) || connectorList.Length <= 1))
                            {

                                string details_string = "";

                                // Entries without connectorname simply have no CONNECTOR NAME
                                // line.
                                if (column_info.ContainsKey("connectorname"))
                                {
                                    // The connector name line comes first in the details text,
                                    // followed by the detail keys in their stored order.
                                    connectiondetail.Add("Connector Name".ToUpper() + " : " + column_info["connectorname"].ToString());

                                }
                                string jsonStr = JsonConvert.SerializeObject(column_info["details"]);
                                // Detail values are read as strings. A nested object or array
                                // inside details makes this throw, and the details are then not
                                // shown.
                                Dictionary<string, string> jsonData = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonStr);
                                foreach (var col_detail in jsonData)
                                {
                                    // Any key named password, in any letter case, is left out of
                                    // the displayed text. Other keys are shown in upper case as
                                    // "KEY : value".
                                    if (col_detail.Key.ToLower() != "password")
                                    {
                                        // The value is printed as stored. A JSON null value gives
                                        // a line such as "PORT : ".
                                        details_string = col_detail.Key.ToUpper() + " : " + col_detail.Value;

                                        connectiondetail.Add(details_string);
                                    }
                                }

                            }
                        }
                        // The lines are joined with the platform newline. When nothing matches,
                        // the box is set to an empty string.
                        textConnectorDetails.Text = string.Join(Environment.NewLine, connectiondetail);

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Connector details\nTask : Display selected connector detail\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Form EventHandler
        /// <summary>
        /// This runs once, when the form first loads. Later changes to connectors are not reflected
        /// in the type list.
        /// </summary>
        private void DataSourceType_Load(object sender, EventArgs e)
        {
            try
            {
                // The type list comes from connectors, which must be filled before the form loads.
                // The combo box is sorted, so the display order is alphabetical rather than the
                // order given.
                if (connectors.Count > 0)
                {
                    // The items are added in the list's order, but the sorted combo box places
                    // them alphabetically.
                    foreach (var connector in connectors)
                    {
                        comboBoxDSType.Items.Add(connector);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Load\nTask : Load connector list\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Form's own Dispose then releases the child controls. The designer container is disposed
        /// only when it is not null.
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
        /// This builds the controls, sets their fonts and positions, and wires the two
        /// SelectedIndexChanged handlers, the Next click and the Load handler. Both combo boxes are
        /// sorted DropDownLists. The window is fixed at 350 by 400 with a dialog border and no
        /// maximize box. textConnectorDetails is added to Controls first, so it sits in front of
        /// the larger bordered textBoxConnectorDetails. The icon set here from resources is
        /// replaced by the constructor when icon.ico loads.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataSourceType));
            label1 = new Label();
            comboBoxDSType = new ComboBox();
            label2 = new Label();
            comboBoxConnectors = new ComboBox();
            textBoxConnectorDetails = new TextBox();
            label3 = new Label();
            buttonNext = new Button();
            textConnectorDetails = new TextBox();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(10, 18);
            label1.Name = "label1";
            label1.Size = new Size(98, 15);
            label1.TabIndex = 0;
            label1.Text = "Data Source Type";
            // 
            // comboBoxDSType
            // 
            comboBoxDSType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDSType.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxDSType.FormattingEnabled = true;
            comboBoxDSType.Location = new Point(114, 14);
            comboBoxDSType.Name = "comboBoxDSType";
            comboBoxDSType.Size = new Size(208, 23);
            comboBoxDSType.Sorted = true;
            comboBoxDSType.TabIndex = 16;
            comboBoxDSType.SelectedIndexChanged += new EventHandler(comboBoxDSType_SelectedIndexChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(10, 58);
            label2.Name = "label2";
            label2.Size = new Size(62, 15);
            label2.TabIndex = 17;
            label2.Text = "Connector";
            // 
            // comboBoxConnectors
            // 
            comboBoxConnectors.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxConnectors.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxConnectors.FormattingEnabled = true;
            comboBoxConnectors.Location = new Point(114, 54);
            comboBoxConnectors.Name = "comboBoxConnectors";
            comboBoxConnectors.Size = new Size(208, 23);
            comboBoxConnectors.Sorted = true;
            comboBoxConnectors.TabIndex = 18;
            comboBoxConnectors.SelectedIndexChanged += new EventHandler(comboBoxConnectors_SelectedIndexChanged);
            // 
            // textBoxConnectorDetails
            // 
            textBoxConnectorDetails.BorderStyle = BorderStyle.FixedSingle;
            textBoxConnectorDetails.Enabled = false;
            textBoxConnectorDetails.Location = new Point(12, 112);
            textBoxConnectorDetails.Multiline = true;
            textBoxConnectorDetails.Name = "textBoxConnectorDetails";
            textBoxConnectorDetails.Size = new Size(310, 201);
            textBoxConnectorDetails.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Location = new Point(9, 94);
            label3.Name = "label3";
            label3.Size = new Size(100, 15);
            label3.TabIndex = 19;
            label3.Text = "Connector Details";
            // 
            // buttonNext
            // 
            buttonNext.BackgroundImage = (Image)resources.GetObject("buttonNext.BackgroundImage");
            buttonNext.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonNext.ForeColor = Color.White;
            buttonNext.Location = new Point(137, 322);
            buttonNext.Name = "buttonNext";
            buttonNext.Size = new Size(60, 30);
            buttonNext.TabIndex = 26;
            buttonNext.Text = "&NEXT";
            buttonNext.UseVisualStyleBackColor = true;
            buttonNext.Click += new EventHandler(buttonNext_Click);
            // 
            // textConnectorDetails
            // 
            textConnectorDetails.BorderStyle = BorderStyle.None;
            textConnectorDetails.Enabled = false;
            textConnectorDetails.Location = new Point(20, 120);
            textConnectorDetails.Multiline = true;
            textConnectorDetails.Name = "textConnectorDetails";
            textConnectorDetails.ScrollBars = ScrollBars.Both;
            textConnectorDetails.Size = new Size(291, 182);
            textConnectorDetails.TabIndex = 27;
            // 
            // DataSourceType
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(334, 361);
            Controls.Add(textConnectorDetails);
            Controls.Add(buttonNext);
            Controls.Add(label3);
            Controls.Add(textBoxConnectorDetails);
            Controls.Add(comboBoxConnectors);
            Controls.Add(label2);
            Controls.Add(comboBoxDSType);
            Controls.Add(label1);
            Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MaximumSize = new Size(350, 400);
            MinimumSize = new Size(350, 400);
            Name = "DataSourceType";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Data Source Type";
            Load += new EventHandler(DataSourceType_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
