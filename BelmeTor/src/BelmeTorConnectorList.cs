/*
 * Lets the user pick a connector type from a tree and opens the matching configuration dialog for
 * it. The constructor stores the shared BelmeTor instance and sorts the tree, and every dialog
 * opened later receives that same instance. Selecting a node fills the description box from the
 * node's display text, while the Next button dispatches on the node's Name key, so two nodes can
 * show different text yet open the same dialog. Each dialog is shown modally, so Next does not
 * return until that dialog closes.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace BelmeTor
{
    public partial class BelmeTorConnectorList : Form
    {
        /// <summary>
        /// Shared BelmeTor instance handed to every configuration dialog; it stays null until the
        /// constructor assigns it.
        /// </summary>
        BelmeTor ds = null;
        public BelmeTorConnectorList(BelmeTor d)
        {
            // Must run first so that the tree and the designer icon exist before they are replaced
            // or sorted below.
            InitializeComponent();
            try
            {
                // Replaces the designer icon with icon.ico from the application's startup folder;
                // if the file is missing or unreadable, the exception is swallowed and the
                // designer icon stays.
                Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }

            ds = d;
            // Sorts nodes by their text at every level, so the display order differs from the
            // order the designer added them; for example, "ABB" now comes before "COPA-DATA".
            // Dispatch is unaffected because Next reads node names, not positions.
            treeViewConnectorList.Sort();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Closes only this picker; no connector or dialog is created.
            Close();
        }

        /// <summary>
        /// Maps the selected node's Name to a dialog class, fills the dialog's Request entries and
        /// shows it modally.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Blocks the UI thread for one second before anything is read or opened; the form
                // does not repaint or respond during the pause.
                System.Threading.Thread.Sleep(1000);
                // The node's Name, not its Text, is the dispatch key. With no node selected,
                // SelectedNode is null, this line throws, and the catch below reports the error
                // instead of the default case running.
                string connectorType = treeViewConnectorList.SelectedNode.Name;

                // Category nodes such as "Mitsubishi" or "OPC" carry names that match no case, so
                // they fall to default. Some names are shared: "Melsec Custom" is named "Melsec
                // FX" and "ABB-Zenon" is named "Zenon", so each opens the same dialog as its
                // sibling.
                switch (connectorType)
                {
                    case "SQL":

                        // ConnectorName receives the displayed text and ConnectorType the node
                        // name. SQLLoginPage serves several cases, and only the ConnectorType
                        // value written here differs between them.
                        SQLLoginPage s = new SQLLoginPage(ds);
                        s.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        s.Request["ConnectorType"] = connectorType;
                        s.ShowDialog();
                        break;

                    case "TIA-SQL":

                        SQLLoginPage t;
                        t = new SQLLoginPage(ds);
                        t.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        t.Request["ConnectorType"] = connectorType;
                        t.ShowDialog();

                        break;

                    case "WINCC-SQL":

                        SQLLoginPage w;
                        w = new SQLLoginPage(ds);
                        w.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        w.Request["ConnectorType"] = connectorType;
                        w.ShowDialog();

                        break;

                    case "ABB-SQL":

                        SQLLoginPage abb;
                        abb = new SQLLoginPage(ds);
                        abb.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        abb.Request["ConnectorType"] = connectorType;
                        abb.ShowDialog();

                        break;

                    // The "IADB To SQL Server" node is named "MONGODB-SQL" and lands here.
                    case "MONGODB-SQL":

                        MongoDBToSQL_Configuration configMongo;
                        configMongo = new MongoDBToSQL_Configuration(ds);
                        configMongo.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        configMongo.Request["ConnectorType"] = connectorType;
                        configMongo.ShowDialog();

                        break;

                    case "TIA-RDB":

                        TiaSQLiteLoginPage tr;
                        tr = new TiaSQLiteLoginPage(ds);
                        tr.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        // Only ConnectorName is set for this dialog; no ConnectorType entry is
                        // written.
                        tr.ShowDialog();

                        break;

                    case "SQLITE-DB":

                        SQLiteLoginPage sqts;
                        sqts = new SQLiteLoginPage(ds);
                        sqts.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        sqts.Request["ConnectorType"] = connectorType;
                        sqts.ShowDialog();

                        break;

                    case "Modbus":

                        // Both Modbus variants share this name, so the choice is made by an exact
                        // match on the lower-cased text. Text that is neither "modbus" nor "modbus
                        // custom" opens nothing.
                        if (treeViewConnectorList.SelectedNode.Text.ToLower() == "modbus")
                        {
                            Modbus_connector m;
                            m = new Modbus_connector(ds);
                            m.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                            m.Request["ConnectorType"] = connectorType;
                            m.ShowDialog();
                        }
                        else if (treeViewConnectorList.SelectedNode.Text.ToLower() == "modbus custom")
                        {
                            Modbus_connector_MF mm;
                            mm = new Modbus_connector_MF(ds);
                            mm.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                            mm.Request["ConnectorType"] = connectorType;
                            mm.ShowDialog();
                        }

                        break;

                    case "ABB-Modbus":

                        Modbus_ABB_connector ma;
                        ma = new Modbus_ABB_connector(ds);
                        ma.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        ma.Request["ConnectorType"] = connectorType;
                        ma.ShowDialog();
                        break;


                    // Reached by both "Zenon" under COPA-DATA and "ABB-Zenon" under ABB; the
                    // display text passed as ConnectorName is the only difference between the two.
                    case "Zenon":
                        ZenonProject z;
                        z = new ZenonProject(ds);
                        z.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        z.ShowDialog();
                        break;

                    // Reached by both "Melsec FX" and "Melsec Custom", which share this name, so
                    // both open the Melsec dialog.
                    case "Melsec FX":
                        Melsec m1;
                        m1 = new Melsec(ds);
                        m1.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        m1.ShowDialog();
                        break;

                    case "OPC-DA":

                        OPC_Configuration opdac;
                        opdac = new OPC_Configuration(ds);
                        opdac.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        // GetPCName runs before the dialog is shown; when it returns null, the
                        // dialog is never displayed and Next simply returns.
                        JToken pcname = opdac.GetPCName();
                        if (pcname != null)
                        {
                            opdac.ShowDialog();
                        }
                        break;

                    case "OPC-DA-NEW":

                        // The "OPC-AE ( Real time alarm)" node is named "OPC-DA-NEW" and lands
                        // here. It opens the same OPC_Configuration class as OPC-DA, with only a
                        // different ConnectorName.
                        OPC_Configuration opcacNew;
                        opcacNew = new OPC_Configuration(ds);
                        opcacNew.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        JToken pcnameNew = opcacNew.GetPCName();
                        if (pcnameNew != null)
                        {
                            opcacNew.ShowDialog();
                        }
                        break;

                    case "OPC-UA":

                        OPC_UA_Configuration opuac;
                        opuac = new OPC_UA_Configuration(ds);
                        opuac.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        opuac.ShowDialog();
                        break;

                    case "ORACLE":
                        Oracle_Connection ora;
                        ora = new Oracle_Connection(ds);
                        ora.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        ora.ShowDialog();
                        break;

                    case "MQTT":
                        {
                            MQTT_Configuration_Crones m2t;
                            m2t = new MQTT_Configuration_Crones(ds);
                            m2t.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                            m2t.ShowDialog();
                            break;
                        }

                    case "ETHERNET-IP":
                        // The variant is chosen by a substring of the lower-cased text, tested in
                        // order: compactlogix, controllogix, micrologix. For example, "Ethernet-IP
                        // (MicroLogix series)" lowercases to "ethernet-ip (micrologix series)",
                        // fails the first two tests and opens Ethernet_IP_MicroLogix. Text that
                        // matches none of them opens nothing.
                        if (treeViewConnectorList.SelectedNode.Text.ToLower().Contains("compactlogix"))
                        {
                            Ethernet_IP_connector ethip;
                            ethip = new Ethernet_IP_connector(ds);
                            ethip.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                            ethip.ShowDialog();
                        }
                        else if(treeViewConnectorList.SelectedNode.Text.ToLower().Contains("controllogix"))
                        {
                            Ethernet_IP_ControlLogix ethip;
                            ethip = new Ethernet_IP_ControlLogix(ds);
                            ethip.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                            ethip.ShowDialog();
                        }
                        else if(treeViewConnectorList.SelectedNode.Text.ToLower().Contains("micrologix"))
                        {
                            Ethernet_IP_MicroLogix ethip;
                            ethip = new Ethernet_IP_MicroLogix(ds);
                            ethip.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                            ethip.ShowDialog();
                        }
                        

                        break;

                    case "EXCEL":

                        File_Excel ex;
                        ex = new File_Excel(ds);
                        ex.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        ex.ShowDialog();
                        break;

                    case "PCS7-SQL":

                        SQLLoginPage s1;
                        s1 = new SQLLoginPage(ds);
                        s1.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        s1.Request["ConnectorType"] = connectorType;
                        s1.ShowDialog();

                        break;


                    case "VTSCADA_ODBC":
                        VTScada_ConnectionSettings vt2;
                        vt2 = new VTScada_ConnectionSettings(ds);
                        vt2.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        vt2.ShowDialog();
                        break;

                    case "VTSCADA_REST":
                        VTScada_ConnectionSettings_Rest vrest;
                        vrest = new VTScada_ConnectionSettings_Rest(ds);
                        vrest.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        vrest.ShowDialog();
                        break;



                    case "SCADAvantage":

                        SCADAvantage_ConnectionSettings sa;
                        sa = new SCADAvantage_ConnectionSettings(ds);
                        sa.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        sa.ShowDialog();
                        break;


                    case "CSV":

                        csv_configuration csv;
                        csv = new csv_configuration(ds);
                        csv.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        csv.ShowDialog();

                        break;

                    case "S7-TCP":

                        S7_TCP_Connector_Info stcp;
                        stcp = new S7_TCP_Connector_Info(ds);
                        stcp.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        stcp.ShowDialog();
                        break;

                    case "MS-Events":

                        File_Event_connector fe;
                        fe = new File_Event_connector(ds);
                        fe.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        fe.ShowDialog();
                        break;

                    // The MYSQL node's Name and Text are both "MYSQL", so ConnectorName and
                    // ConnectorType receive the same string.
                    case "MYSQL":

                        MySQL_LoginPage sm;
                        sm = new MySQL_LoginPage(ds);
                        sm.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        sm.Request["ConnectorType"] = connectorType;
                        sm.ShowDialog();

                        break;

                    case "MongoDB_MQTT":

                        MongoDB_MQTT_Configuration mmq;
                        mmq = new MongoDB_MQTT_Configuration(ds);
                        mmq.Request["ConnectorName"] = treeViewConnectorList.SelectedNode.Text;
                        mmq.Request["ConnectorType"] = connectorType;
                        mmq.ShowDialog();

                        break;

                    default:
                        // Reached for category nodes and for any name without a case; nothing is
                        // opened and the picker stays as it was.
                        MessageBox.Show("Select Connector First", common.BRAND_NAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                }
            }
            catch (Exception ex)
            {

                // Any exception from reading the selection or from building or showing a dialog
                // ends up here. The message is shown and the picker stays open for another choice.
                MessageBox.Show("Function : Add Connector\nTask : Open connector Configuration File " +
                        "\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs after each change of selection and updates the description box to match the newly
        /// selected node.
        /// </summary>
        private void treeViewConnectorList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Unlike Next, the description is chosen by display Text. So "ABB-Zenon", though
                // named "Zenon", clears the box instead of showing the Zenon description.
                string selectedControl = treeViewConnectorList.SelectedNode.Text;

                switch (selectedControl)
                {
                    case "SQL":
                        textBoxConnectorInfo.Text = "Driver for read data from local or remote Microsoft SQL Server database.";
                        break;

                    case "Zenon":
                        textBoxConnectorInfo.Text = "Driver for read data from local or remote Zenon Runtime.";
                        break;
                    case "Melsec FX":
                        textBoxConnectorInfo.Text = "Driver for Mitsubishi FX series.";
                        break;
                    default:
                        // Any text without a description, category nodes included, clears the box
                        // so that an earlier description does not linger.
                        textBoxConnectorInfo.Text = "";
                        break;
                }
            }
            catch (Exception ex)
            {

                // If filling the description fails, the error is shown and the box keeps its
                // previous text.
                MessageBox.Show("Function : Show Connector info. \nTask : Displaying Connector info. " +
                        "\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
