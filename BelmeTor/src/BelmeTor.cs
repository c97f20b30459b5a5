/*
 * Behind a login panel, this window lists the connectors and data sources that a local connector
 * service at TARGETURL reports, shows the details of the selected row, and sends edit and delete
 * actions to per-type dialogs and per-type service endpoints. Shown calls runServer, which shows
 * the loader on a background worker and waits in TestConnection until the service answers true;
 * only then are the group boxes enabled and the three list loaders started. Each list view is
 * filled together with an in-memory list (ConnectorList, DataSourceList, DataSourceList2), and the
 * handlers read rows back by fixed subitem positions. Login encrypts the password with a
 * certificate whose path is rebranded from a registry value in the constructor, and logout is
 * posted either from the logout button or when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Net;
using System.Net.Http;
using System.Text;
using System.IO;
using Definition;
using System.Management;
using System.Linq;
using Microsoft.Win32;
using System.Drawing;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

namespace BelmeTor
{
    public partial class BelmeTor : Form
    {
        
        /// <summary>
        /// A single client is shared by all list and delete requests, so connections to the local
        /// services are reused.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// Backing field for USERNAME. It is written only when something assigns the property.
        /// </summary>
        private string username;
        /// <summary>
        /// The getter returns whatever the setter last copied from the textbox, so the value can be
        /// older than the current text. The login handler does not use this property: it reads
        /// textBoxUsername directly and stores the name in common.USERNAME.
        /// </summary>
        public string USERNAME
        {
            get { return username; }
            // The setter ignores the assigned value and copies the textbox text instead.
            set { username = textBoxUsername.Text; }
        }
        /// <summary>
        /// Backing field for PASSWORD. It keeps the textbox text as plain text once the setter has
        /// run.
        /// </summary>
        private string password;
        /// <summary>
        /// The same pattern as USERNAME: the value is a snapshot of the textbox taken at the last
        /// assignment, not a live view of it.
        /// </summary>
        public string PASSWORD
        {
            get { return password; }
            // Like USERNAME, this ignores the assigned value and copies the password textbox.
            set { password = textBoxPassword.Text; }
        }

        /// <summary>
        /// Base address of the web application, read from application settings when the form is
        /// created. Login and both logout paths append /api/ana/v1/users/... routes to it.
        /// </summary>
        string PlatformURL = Properties.Settings.Default.WebApplicationURL;
        /// <summary>
        /// The base address plus the configured role route. After a successful login, the login
        /// handler posts the username here with bypass_session set to true and reads the role field
        /// from the reply.
        /// </summary>
        string URLGetUserRole = Properties.Settings.Default.WebApplicationURL + Properties.Settings.Default.UserRoleAPI;
        /// <summary>
        /// This starts as true, so closing the window even before logging in still posts a logout
        /// for common.USERNAME.
        /// </summary>
        bool LOGGED_IN = true;
        /// <summary>
        /// The edit-connector handler writes index and ConnectorName here before it opens an
        /// editor. The keys are overwritten on each edit, never cleared, so a dialog that reads
        /// this dictionary sees the values of the last connector edited.
        /// </summary>
        public IDictionary<string, string> Request = new Dictionary<string, string>();
        public IDictionary<string, object> ExportRequest = new Dictionary<string, object>();
        /// <summary>
        /// Static, so it is one shared value for the whole process. Every connector-service route
        /// (get-connectors, get-datasources, get-datasource-list, test-connection,
        /// delete-connector, delete-datasource, opc-ua-server) is appended to it, and each route
        /// begins with a slash.
        /// </summary>
        public static string TARGETURL;
        /// <summary>
        /// Raw connector dictionaries in the order the service returned them, rebuilt by
        /// LoadConnectors. connectorDetails finds a connector here by name plus index, and the data
        /// source edit handler matches connectors here by name, details or connectorname.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Holds only the data sources that passed every check in LoadDataSources, in the same
        /// order as the visible rows. dataSourceDetails scans this list for the selected row, and
        /// the windows_user_events edit takes its type, frequency and start_ep from it.
        /// </summary>
        public List<Dictionary<string, object>> DataSourceList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Filled by LoadDataSources2 from the full list route and never shown. Only the GROUPING
        /// edit reads it, to offer the collections of every other data source.
        /// </summary>
        public List<Dictionary<string, object>> DataSourceList2 = new List<Dictionary<string, object>>();
        /// <summary>
        /// One dictionary is reused for deletes. The data source delete clears it before each item.
        /// The connector delete sets only index without clearing, so keys left from an earlier data
        /// source delete are serialized with that request.
        /// </summary>
        public Dictionary<string, object> DeleteRequest = new Dictionary<string, object>();
        /// <summary>
        /// Set by the data source edit handler to the project found for the selected row's dbname.
        /// It stays assigned after the dialog closes and can be reached by other forms through this
        /// instance.
        /// </summary>
        public zenOn.IProject Prj;
        /// <summary>
        /// These forward to Common on every read, so a later change to Common's value is seen the
        /// next time update_opcda picks a port.
        /// </summary>
        public static string opc_da_old_port_number { get { return Common.opc_da_old_port_number; } }
        public static string opc_da_new_port_number { get { return Common.opc_da_new_port_number; } }
        /// <summary>
        /// Static, so all instances share it. It holds only the topic from the most recent
        /// dataSourceDetails scan, and MONGODB-MQTT edits pass it on as is.
        /// </summary>
        public static string topic_name;

        /// <summary>
        /// The worker only shows the loader dialog on its own thread; each long operation starts
        /// it, then closes the loader through closeLoader.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// bw_DoWork replaces this field on each run, and closeLoader copies it to a local before
        /// it checks the handle. Both can then work on the same instance even if another run starts
        /// in between.
        /// </summary>
        loader loader = new loader();
        /// <summary>
        /// Static field initializers run in text order, so this path and the value name below are
        /// set before BRAND_NAME_REG reads them. Moving them after BRAND_NAME_REG would pass null
        /// to the lookup.
        /// </summary>
        public static string regKeyPath = "SOFTWARE\\IA_Reporting\\Product_Details";
        /// <summary>
        /// The value name read under regKeyPath. The lookup goes through common.GetRegistryValue1,
        /// not through this class's own GetRegistryValue, so the fallback rules of the local method
        /// do not necessarily apply to it.
        /// </summary>
        public static string regValue = "Brand_Name";
        /// <summary>
        /// This is read once when the class is first used. It names the OPC-UA service and replaces
        /// the brand token in the paths.
        /// </summary>
        public static string BRAND_NAME_REG = common.GetRegistryValue1(regKeyPath, regValue);

        //Constructor of the program
        public BelmeTor()
        {   
            // The designer controls must exist before the icon, group boxes and panels below are
            // touched. Any line that uses a control has to stay after this call.
            InitializeComponent();
            try
            {
                // If the icon file is missing, the designer icon is kept.
                this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            // The certificate path and INSTALLDIR are rebranded here, before the user can press
            // login or a keyboard button; both read these static fields. BRAND_NAME_REG is already
            // set by then, because static initializers run before the first constructor.
            UpdateCertFilePath();
            // Both group boxes stay disabled until TestConnection gets a true answer, so no list,
            // edit or delete action can run before the connector service is reachable.
            groupBoxConnectors.Enabled = false;
            groupBoxConnectors.Enabled = false;
            groupBoxConnectors.Enabled = false;
            groupBoxConnectors.Enabled = false;
            // The login loader panel is hidden until the login button shows it during credential
            // checks.
            panelLoader.Hide();
            groupBox.Enabled = false;
            // This must be true, or every CancelAsync call in the form throws
            // InvalidOperationException. The cancellation flag is what lets the loader's Shown
            // handler close a dialog that opened after cancellation was requested.
            this.bw.WorkerSupportsCancellation = true;
            // Subscribed once, so each RunWorkerAsync runs bw_DoWork exactly once. Subscribing
            // again would show two loaders per run.
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
        }

        /// <summary>
        /// Runs on a pool thread. ShowDialog starts a message loop there and keeps the worker busy
        /// until the dialog closes, which is why the IsBusy checks before RunWorkerAsync elsewhere
        /// skip starting a second loader.
        /// </summary>
        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A new loader is created for every run, because a closed form cannot be shown
                // again.
                loader = new loader();
                // If closeLoader ran before the dialog had a handle, it could not reach the
                // dialog. This handler closes such a dialog as soon as it appears, because the
                // cancellation flag is already set.
                loader.Shown += (s, a) => { if (bw.CancellationPending) ((Form)s).Close(); };
                // This blocks the worker thread until the loader closes. Exceptions from showing
                // it are swallowed, and the worker then ends at once.
                loader.ShowDialog();
            }
            catch { }
        }

        //Close loader on the thread that owns it
        private void closeLoader()
        {
            // The flag is set first, so a loader that has not been shown yet closes itself in its
            // Shown handler.
            bw.CancelAsync();
            // A local copy keeps the check and the BeginInvoke on one instance even if bw_DoWork
            // assigns a new loader in between.
            loader l = loader;
            // BeginInvoke queues the close on the thread that created the loader, because a form
            // may only be closed from its own thread. Without a created handle BeginInvoke would
            // throw, so that case is left to the Shown handler.
            if (l != null && !l.IsDisposed && l.IsHandleCreated) l.BeginInvoke(new MethodInvoker(delegate { l.Close(); }));
        }

        //Loading the smart datasource manager
        private void BelmeTor_Load(object sender, EventArgs e)
        {
            try
            {
                // The connector service is always reached on the loopback address at this fixed
                // port. These values are not read from settings.
                string serverip = "127.0.0.1";
                string port = "60005";
                // TARGETURL is static and set here in Load. Shown, which calls runServer, fires
                // after Load, so the service address is set before the first request.
                TARGETURL = "http://" + serverip + ":" + port + "/connector";
                // The login panel is brought to the front, so it covers the manager until an admin
                // logs in.
                panelLogin.BringToFront();

                string logo_path = common.LOGO_PATH;
                // For example, a path starting with %ProgramData% becomes the real ProgramData
                // folder before Image.FromFile, which does not expand variables itself.
                logo_path = Environment.ExpandEnvironmentVariables(logo_path);
                // The logo path may contain environment variables such as %ProgramData%, and these
                // are expanded before loading.
                pictureBox1.Image = Image.FromFile(logo_path);

                //Title box text
                string startupPath = System.Windows.Forms.Application.StartupPath.ToString();
                // app.ini is read from the executable's folder. The title's version comes from the
                // version key in its app section.
                IniFile file = new IniFile(startupPath + "\\app.ini");
                string version = file.IniReadValue("app", "version");
                this.Text = common.BRAND_NAME + " BelmeTor - v" + version;

                // The details box is read-only because it is only filled by dataSourceDetails and
                // cleared by the loaders.
                textBoxDataSource.ReadOnly = true;
                string cli_args = "";
                // An empty argument string is passed on purpose, so the defaults are used.
                common.read_properties(cli_args);
            }
            catch (Exception er)
            {
                // Any failure in Load, such as a missing logo file, skips every later step in the
                // try block. In that case the title and read_properties are not reached.
                MessageBox.Show("Function : BelmeTor Load\n" + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The sleep blocks first, then the connector list dialog opens modally with this form
        /// passed to its constructor.
        /// </summary>
        private void buttonAddConnector_Click(object sender, EventArgs e)
        {
            // This blocks the UI thread for one second before the dialog opens.
            System.Threading.Thread.Sleep(1000);
            BelmeTorConnectorList connectorlist = new BelmeTorConnectorList(this);
            connectorlist.ShowDialog();
        }

        /// <summary>
        /// Only connectors are reloaded here. Data sources have their own refresh button, which
        /// runs both data source loaders.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            //list view connector data
            LoadConnectors();
        }

        //Method to load connector details in listview and connector details in memory
        public async void LoadConnectors()
        {
            try
            {
                // The view and ConnectorList are cleared together, so row order and list order
                // stay aligned when they are rebuilt.
                listViewSavedConnectors.Items.Clear();
                ConnectorList.Clear();
                // This blocks the UI thread for a second before the request. The list is already
                // cleared at this point, so a failed fetch leaves it empty.
                System.Threading.Thread.Sleep(1000);
                // The first await gives the UI thread back. Other handlers can run while the
                // response is pending and may see the lists empty.
                var response = await Client.GetAsync(TARGETURL + "/get-connectors/");
                var responseString = await response.Content.ReadAsStringAsync();
                // The body must be a JSON array of objects. A body of null deserializes to null,
                // and the foreach then throws NullReferenceException into the catch below.
                List<Dictionary<string, object>> connectorDetails = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                // Row numbers shown in the first column start at 1 and follow server order. They
                // are separate from the server's own index.
                int i = 1;
                foreach (Dictionary<string, object> connector in connectorDetails)
                {
                    string index1 = i.ToString();
                    // index, name, type and connectorname are all required. A missing key throws
                    // KeyNotFoundException into the single outer catch, which ends the whole loop:
                    // rows already added stay, and later connectors are not listed.
                    string index = connector["index"].ToString();
                    string name = connector["name"].ToString();
                    string type = connector["type"].ToString();
                    string ConnectorName = connector["connectorname"].ToString();

                    // Subitem 4 holds the server-side connector index, and the list has only four
                    // columns, so the index is kept in the row without being displayed. Edit and
                    // remove read it from SubItems[4].
                    ListViewItem item = new ListViewItem(new[] { index1, name, type, ConnectorName, index });
                    // ListViewItem equality is by instance, and a freshly built item is never
                    // already in the list, so this check always passes.
                    if (!listViewSavedConnectors.Items.Contains(item))
                        listViewSavedConnectors.Items.Add(item);
                    // Each connector is added in the same iteration as its row, so
                    // ConnectorList[k] describes row k.
                    ConnectorList.Add(connector);
                    i++;
                }
                // The Type column is moved to display after ConnectorName, while SubItems indexes
                // stay unchanged.
                listViewSavedConnectors.Columns[2].DisplayIndex = 3;
                // Refresh redraws the view after the column display order has changed.
                listViewSavedConnectors.Refresh();
                // The previous selection's details are cleared because the rebuilt list has no
                // selection.
                textBoxConnectorDetails.Text = "";
            }
            catch (Exception er)
            {
                MessageBox.Show("Function : Load Connctor\nTask : Fetching Connectors Details from MongoDB\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Method to load data sources in listview and datasource details in memory
        public async void LoadDataSources()
        {
            // These run before the try block, so a failure here is not caught by this method.
            listViewSavedDataSources.Items.Clear();
            DataSourceList.Clear();
            int i = 1;
            // Like LoadConnectors, this blocks the UI thread for one second after the list has
            // been cleared.
            System.Threading.Thread.Sleep(1000);
            List<Dictionary<string, object>> datasourceDetails = new List<Dictionary<string, object>>();
            try
            {
                // The route returns the data sources that the view displays. LoadDataSources2 uses
                // a different route for the full list.
                var response = await Client.GetAsync(TARGETURL + "/get-datasources/");
                var responseString = await response.Content.ReadAsStringAsync();
                datasourceDetails = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Load DataSource\nTask : Fetching DataSource Details from MongoDB\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // If the fetch failed, datasourceDetails stays the empty list created above, so
            // nothing is listed. A null body ("null") deserializes to null, and Count then throws
            // outside any catch.
            if (datasourceDetails.Count > 0)
            {
                foreach (Dictionary<string, object> datasource in datasourceDetails)
                {
                    try
                    {
                        // Entries without dstype are skipped silently and do not advance the row
                        // counter i.
                        if (datasource.ContainsKey("dstype"))
                        {
                            // Because skipped entries do not advance i, row numbers stay
                            // consecutive. For example, three data sources where the second lacks
                            // dstype show as rows 1 and 2.
                            string index = i.ToString();
                            string connectorname = "";
                            // conf arrives as JSON text or as a nested JSON value whose ToString
                            // is JSON text. Either way it must parse to an object, or the per-item
                            // catch reports it.
                            var conf = JsonConvert.DeserializeObject<Dictionary<string, object>>(datasource["conf"].ToString());
                            string path = "";
                            string table = "";
                            // db_table takes precedence over table. When neither key exists, the
                            // lookup throws KeyNotFoundException; the per-item catch shows it and
                            // the loop goes on to the next data source.
                            if (!conf.ContainsKey("db_table"))
                                table = conf["table"].ToString();
                            else
                                table = conf["db_table"].ToString();
                            string name = table;
                            if (conf.ContainsKey("path"))
                            {
                                // The display name gets the path as a prefix. For example, path
                                // "line1" and table "tags" give the name "line1-tags" while path
                                // keeps "line1"; without a path the name is just "tags".
                                name = conf["path"].ToString() + "-" + table;
                                path = conf["path"].ToString();
                            }
                            string type = datasource["dstype"].ToString();
                            // dbname, id and collection are required here. A data source missing
                            // any of them is reported by the catch below and left out of both the
                            // list and DataSourceList.
                            string dbname = conf["dbname"].ToString();
                            string ds_id = datasource["id"].ToString();
                            string collectionName = conf["collection"].ToString();
                            // connectorname is optional here and stays empty when absent. It ends
                            // up in the hidden subitem 9, which the edit handler compares against
                            // to pick custom editors.
                            if (datasource.ContainsKey("connectorname"))
                                connectorname = datasource["connectorname"].ToString();
                            string datasourcetype = "";
                            if (datasource.ContainsKey("type"))
                                datasourcetype = datasource["type"].ToString();
                            else
                                datasourcetype = collectionName.Split('-')[0].ToString();

                            // The subitem order is relied on by every handler that reads SubItems
                            // by index: 0 row number, 1 display name, 2 dstype, 3 dbname, 4 path,
                            // 5 table, 6 type, 7 collection, 8 id, 9 connectorname. Columns 3, 4,
                            // 5 and 7 have zero width, and index 9 has no column, so these values
                            // are stored but not shown.
                            ListViewItem item = new ListViewItem(new[] { index, name, type, dbname, path, table, datasourcetype, collectionName, ds_id, connectorname });
                            // The item's Name is the display name, so a keyed lookup on the view's
                            // items finds a row by it. Two data sources with the same path and
                            // table share a Name.
                            item.Name = name;
                            // Contains compares item instances, so a newly created item is never
                            // found and every data source row is added.
                            if (!listViewSavedDataSources.Items.Contains(item))
                                listViewSavedDataSources.Items.Add(item);
                            // Only entries that reached this point are added, so DataSourceList
                            // stays aligned with the visible rows.
                            DataSourceList.Add(datasource);
                            i++;
                        }
                        // The details box is cleared once per entry, skipped entries included, so
                        // after a reload it is always empty.
                        textBoxDataSource.Text = "";
                    }
                    catch (Exception er)
                    {
                        // Each bad data source shows its own message box, so a list with several
                        // malformed entries shows several boxes in a row.
                        MessageBox.Show(er.Message,common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        //Method to load the full data source list in memory
        public async void LoadDataSources2()
        {
            // Only the hidden list is rebuilt here. No view is touched, so this can run alongside
            // LoadDataSources without changing any row.
            DataSourceList2.Clear();
            int i = 1;
            System.Threading.Thread.Sleep(1000);
            List<Dictionary<string, object>> datasourceDetails = new List<Dictionary<string, object>>();
            try
            {
                // This route is separate from get-datasources, and its result is used only as the
                // GROUPING collection source.
                var response = await Client.GetAsync(TARGETURL + "/get-datasource-list/");
                var responseString = await response.Content.ReadAsStringAsync();
                datasourceDetails = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Load DataSource\nTask : Fetching DataSource Details from MongoDB\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The same null behavior as in LoadDataSources applies: a null body makes Count throw
            // outside any catch.
            if (datasourceDetails.Count > 0)
            {
                foreach (Dictionary<string, object> datasource in datasourceDetails)
                {
                    try
                    {
                        if (datasource.ContainsKey("dstype"))
                        {
                            string index = i.ToString();
                            string connectorname = "";
                            var conf = JsonConvert.DeserializeObject<Dictionary<string, object>>(datasource["conf"].ToString());
                            string path = "";
                            string table = "";
                            if (!conf.ContainsKey("db_table"))
                                table = conf["table"].ToString();
                            else
                                table = conf["db_table"].ToString();
                            string name = table;
                            if (conf.ContainsKey("path"))
                            {
                                name = conf["path"].ToString() + "-" + table;
                                path = conf["path"].ToString();
                            }
                            string type = datasource["dstype"].ToString();
                            string dbname = conf["dbname"].ToString();
                            string ds_id = datasource["id"].ToString();
                            string collectionName = conf["collection"].ToString();
                            if (datasource.ContainsKey("connectorname"))
                                connectorname = datasource["connectorname"].ToString();
                            string datasourcetype = "";
                            if (datasource.ContainsKey("type"))
                                datasourcetype = datasource["type"].ToString();
                            else
                                datasourcetype = collectionName.Split('-')[0].ToString();
                            
                            // The derived values above are not stored anywhere. They are computed
                            // so that a data source missing table, dbname, id or collection throws
                            // and is left out of DataSourceList2, just as it is from the visible
                            // list.
                            DataSourceList2.Add(datasource);
                            i++;
                        }
                        // This clears the same details box as LoadDataSources, so a selection
                        // shown between the two loads can be wiped by whichever finishes later.
                        textBoxDataSource.Text = "";
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        //Displaying the connector details
        private void listViewConnectorCredentials_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared. connectorDetails then does
            // nothing, and the previous text stays.
            connectorDetails();
        }

        //updating the connector details to the connectr details textbox
        public void connectorDetails()
        {
            try
            {
                // With nothing selected, the textbox is left as it was.
                if (listViewSavedConnectors.SelectedItems.Count != 0)
                {
                    string name = listViewSavedConnectors.SelectedItems[0].SubItems[1].Text;
                    // A connector row is matched by name and server index together, so two
                    // connectors that share a name are still told apart.
                    int index = int.Parse(listViewSavedConnectors.SelectedItems[0].SubItems[4].Text);

                    // Lines from every matching connector are collected. If two connectors matched
                    // on both name and index, their details would be listed one after the other.
                    List<string> details = new List<string>();
                    foreach (Dictionary<string, object> connector in ConnectorList)
                    {
                        if (connector["name"].ToString() == name && int.Parse(connector["index"].ToString()) == index)
                        {
                            string result_string;
                            // details is re-serialized to text so that it can be read back as a
                            // flat string map in the next step.
                            string display_details = JsonConvert.SerializeObject(connector["details"]);
                            // Every detail value is converted to a string. A nested object or
                            // array in details makes this throw, and the catch below reports it.
                            Dictionary<string, string> myDetails = JsonConvert.DeserializeObject<Dictionary<string, string>>(display_details);
                            foreach (KeyValuePair<string, string> k in myDetails)
                            {
                                // Password entries are left out of the display whatever their
                                // letter case.
                                if (k.Key.ToLower() != "password")
                                {
                                    result_string = k.Key.ToUpper() + " : " + k.Value;
                                    details.Add(result_string);
                                }
                            }
                            // connectorname is required. A connector without it throws here, and
                            // the catch replaces the whole display with an error message.
                            details.Add("Connector Name : " + connector["connectorname"].ToString());
                        }
                    }
                    // With no match the list is empty, so the textbox is cleared.
                    textBoxConnectorDetails.Text = string.Join(Environment.NewLine, details);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Function : connctordetails\nTask : Displaying Connectors details in textbox\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Displaying the Datasource details
        private void listViewSavedDataSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with connectors, clearing the selection leaves the old details in place.
            dataSourceDetails();
        }

        //Updating the data souce details to data source details textbox
        public void dataSourceDetails()
        {
            try
            {
                if (listViewSavedDataSources.SelectedItems.Count != 0)
                {
                    // The three values that identify a data source are read from hidden subitems
                    // 5, 7 and 3, in the layout set by LoadDataSources.
                    string table = listViewSavedDataSources.SelectedItems[0].SubItems[5].Text;
                    string collection = listViewSavedDataSources.SelectedItems[0].SubItems[7].Text;
                    string dbname = listViewSavedDataSources.SelectedItems[0].SubItems[3].Text;

                    List<string> details = new List<string>();
                    // The scan goes through the whole DataSourceList until a match, so every entry
                    // before the match also updates topic_name.
                    foreach (Dictionary<string, object> datasource in DataSourceList)
                    {
                        string result_string_ds = "";
                        // JObject.Parse needs conf as a JSON object string. Unlike the list
                        // loader, a failure here aborts the whole display through the catch.
                        var conf = JObject.Parse(datasource["conf"].ToString());
                        string definition_name = "";
                        // Same precedence as the list: db_table is used before table. A conf with
                        // neither key throws, and the catch reports it.
                        if (!conf.ContainsKey("db_table"))
                            definition_name = conf["table"].ToString();
                        else
                            definition_name = conf["db_table"].ToString();

                        string definition_dbname = "";
                        // dbname and collection may be absent here and compare as empty strings,
                        // which is looser than the list loader, where both are required.
                        if (!conf.ContainsKey("dbname"))
                            definition_dbname = "";
                        else
                            definition_dbname = conf["dbname"].ToString();

                        string definition_collection;
                        if (!conf.ContainsKey("collection"))
                            definition_collection = "";
                        else
                            definition_collection = conf["collection"].ToString();
                        // topic_name is static and is overwritten for every data source scanned,
                        // so after the loop it holds the topic of the matching entry. If nothing
                        // matches, it holds the topic of the last entry. The MONGODB-MQTT edit
                        // path reads this value, so the selection handler must run before that
                        // edit.
                        if (!conf.ContainsKey("topic"))
                            topic_name = "";
                        else
                            topic_name = conf["topic"].ToString();

                        // A data source is identified by table, dbname and collection together,
                        // and only the first match is shown, because of the break below.
                        if (definition_name == table && dbname == definition_dbname && collection == definition_collection)
                        {
                            // Properties are listed in the order they appear in conf.
                            foreach (KeyValuePair<string, JToken> k in conf)
                            {
                                // If path is absent, the null-conditional yields null and the
                                // generic branch is used. Only a path equal to "zenon" in any case
                                // relabels dbname as PROJECT NAME.
                                if (conf["path"]?.ToString().ToLower() == "zenon")
                                {
                                    if (k.Key.ToLower() != "password")
                                    {
                                        if (k.Key.ToLower() == "dbname")
                                        {
                                            // For example, conf
                                            // {"path":"ZENON","dbname":"P1","table":"t"} yields
                                            // PATH : ZENON, PROJECT NAME : P1, TABLE : t. The path
                                            // test is case-insensitive.
                                            result_string_ds = string.Format("{0} : {1}", "PROJECT NAME", k.Value);
                                        }
                                        else
                                            result_string_ds = string.Format("{0} : {1}", k.Key.ToUpper(), k.Value);
                                        details.Add(result_string_ds);
                                    }
                                }
                                else
                                {
                                    if (k.Key.ToLower() != "password")
                                    {
                                        // A value that is a nested object or array is written with
                                        // its JSON text, possibly across several lines.
                                        result_string_ds = string.Format("{0} : {1}", k.Key.ToUpper(), k.Value);
                                        details.Add(result_string_ds);
                                    }
                                }
                            }
                            // The scan stops at the first match, so topic_name keeps that entry's
                            // topic.
                            break;
                        }
                    }
                    // If nothing matched, the details list is empty and the textbox is cleared.
                    textBoxDataSource.Text = string.Join(Environment.NewLine, details);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : DataSourceDetails\nTask : Displaying Datasource details in texbox\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    
        //Checking status of flask server
        public async Task<bool> TestConnection()
        {
            // This stays false unless the loop sees a true answer, so an exception anywhere in the
            // loop makes the method return false.
            bool run_datasource_methods = false;
            try
            {
                // This loop ends only when test-connection answers true. A false answer sends the
                // next request at once, with no delay. Any exception, such as the service being
                // unreachable or a non-boolean body, leaves the loop through the catch and the
                // method returns false.
                while (true)
                {
                    // The probe uses the shared client and its default timeout. A service that
                    // accepts the connection but never replies holds this await until that
                    // timeout.
                    var response = await Client.GetAsync(TARGETURL + "/test-connection/");
                    var responseString = await response.Content.ReadAsStringAsync();
                    // The body must be a JSON string. A bare JSON object fails to deserialize and
                    // leaves the loop through the catch.
                    string result = JsonConvert.DeserializeObject<string>(responseString);
                    //to display text if result is true
                    if (bool.Parse(result.ToString()))
                    {
                        run_datasource_methods = true;
                        // Enabling both boxes here makes this the only place that unlocks the
                        // connector and data source controls.
                        groupBoxConnectors.Enabled = true;
                        groupBox.Enabled = true;
                        // LoadConnectors, LoadDataSources and LoadDataSources2 are async void and
                        // are not awaited, so the tag count request and the loader close run while
                        // the lists may still be filling.
                        LoadConnectors();
                        LoadDataSources();
                        LoadDataSources2();
                        // The awaited tuple supplies the licensed limit and the used count that
                        // drive the label and warning below.
                        Tuple<int, int> tag_cnt = await common.read_tags_count();
                        try
                        {
                            // tag_cnt.Item1 is the licensed limit and Item2 the used count; a
                            // limit of exactly 1 means unlimited. For example, (1, 250) shows
                            // "Used Tags: 250 / Licensed: Unlimited" and (500, 250) shows "Used
                            // Tags: 250 / Licensed: 500". Any failure building the text leaves the
                            // label empty.
                            Label_license.Text = $"Used Tags: {tag_cnt.Item2} / Licensed: {(((int.Parse(tag_cnt.Item1.ToString()) == 1) ? "Unlimited" : tag_cnt.Item1.ToString()))}";
                        }
                        catch
                        {
                            Label_license.Text = "";
                        }
                        // The loader was shown from the background worker. closeLoader runs the
                        // close on the loader's own thread and skips a loader that an earlier path
                        // already closed.
                        closeLoader();
                        // A limit of 1 stands for unlimited, so it is never treated as exceeded.
                        // For example, (100, 250) turns the label red and shows the warning; (1,
                        // 250) and (300, 250) reset it to black on white.
                        if (tag_cnt.Item1 < tag_cnt.Item2 && tag_cnt.Item1 != 1)
                        {
                            Label_license.BackColor = Color.Red;
                            Label_license.ForeColor = Color.White;
                            MessageBox.Show($"The configured tags count is now greater than the licensed tags limit.\nLicense Tags Limit = " +
                                $"{((int.Parse(tag_cnt.Item1.ToString()) == 1) ? "Unlimited" : tag_cnt.Item1.ToString())}" +
                                $"\nConfigured Tags Count = {tag_cnt.Item2}" +
                                $"\nYou will be able to configure more tags without affecting data logging. However, you won't be able to see the dashboards and reports." +
                                $"\nIf you want to see dashboards and reports please contact our support team.",
                                common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            Label_license.BackColor = Color.White;
                            Label_license.ForeColor = Color.Black;
                        }
                        // CancelAsync only sets the cancellation flag; the worker ends only when
                        // the loader dialog closes.
                        bw.CancelAsync();
                        // break leaves the loop and the method returns true. This is the only exit
                        // other than an exception.
                        break;
                    }
                }          
            }
            catch (Exception er)
            {
                // The caption names a different function, but this catch belongs to TestConnection
                // and is the path that returns false.
                MessageBox.Show("Function : Run Executable\nTask : Start BelmeTor flask server\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return run_datasource_methods;
        }

        /// <summary>
        /// HKEY_CURRENT_USER is read only when the key is missing under HKEY_LOCAL_MACHINE. A key
        /// present there without the value returns an empty string without checking
        /// HKEY_CURRENT_USER.
        /// </summary>
        public static string GetRegistryValue(string registryKey, string regValue)
        {
            // OpenSubKey returns null for a missing key, which is what sends the lookup to the
            // current-user hive.
            RegistryKey localMachine = Registry.LocalMachine.OpenSubKey(registryKey);
            if (localMachine != null)
            {
                // With the default of null, a missing value is told apart from an empty one. An
                // empty string value returns "" either way.
                object objRegisterValue = localMachine.GetValue(regValue, null);                
                if (objRegisterValue != null)
                {
                    // For example, a DWORD value of 5 returns "5", because every value type is
                    // converted with ToString.
                    return objRegisterValue.ToString();
                }
            }
            else
            {
                RegistryKey currentUser = Registry.CurrentUser.OpenSubKey(registryKey);
                if (currentUser != null)
                {
                    object objRegisterValue = currentUser.GetValue(regValue, null);
                    if (objRegisterValue != null)
                    {
                        return objRegisterValue.ToString();
                    }
                }
            }
            // This is reached when neither hive yields the value, or when the machine key exists
            // without it.
            return "";
        }

        //Running the flask server
        public async void runServer()
        {
            try
            {
                // RunWorkerAsync throws if the worker is already busy, so the loader is started
                // only when no earlier run is still showing.
                if (!bw.IsBusy)
                bw.RunWorkerAsync();
                // The UI thread sleeps for a second, giving the worker time to show the loader
                // before the first request.
                System.Threading.Thread.Sleep(1000);
                //Checking the connection of datasource manager
                bool run_datasource_methods = await TestConnection();
                // On success TestConnection has already closed the loader. This call covers the
                // failure path, where it would otherwise stay open.
                closeLoader();
                bw.CancelAsync();

                // On failure the form closes itself. Because LOGGED_IN starts as true, FormClosing
                // then posts a logout even though no one logged in.
                if (!run_datasource_methods)
                {
                    MessageBox.Show("Unable to start the flask server\nClosing BelmeTor application.\nPlease start application again", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
            catch (Exception er)
            {
                // Exceptions that escape TestConnection land here, and the loader is closed so it
                // does not outlive the error.
                MessageBox.Show("Function : RunServer\nTask : Start BelmeTor flask server\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                closeLoader();
                bw.CancelAsync();
            }
        }

        //Closing the on-screen keyboard and logging out on closing the BelmeTor UI
        private async void BelmeTor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every running on-screen keyboard started from this tool is closed with the form.
            Process[] myProcess = Process.GetProcessesByName("OnDisplayKeyBoard");
            // Kill is called for each process found by name, whichever instance of the form
            // started it.
            foreach (Process process in myProcess)
            {
                process.Kill();
            }
            // True after a successful admin login, and also before any login because of the
            // field's starting value. False only after the logout button.
            if (LOGGED_IN)
            { 
                try
                {
                    // A new client is created for each logout rather than using the shared Client.
                    HttpClient httpClient = new HttpClient();
                    Dictionary<string, object> logoutRequest = new Dictionary<string, object>();
                    logoutRequest["username"] = common.USERNAME;
                    logoutRequest["type"] = "BelmeTor";
                    string content = JsonConvert.SerializeObject(logoutRequest, Newtonsoft.Json.Formatting.Indented);
                    // FormClosing does not wait for this await. The form finishes closing as soon
                    // as the handler reaches it, so the post completes only if the process is
                    // still alive when the reply arrives.
                    var loginResponse = await httpClient.PostAsync((PlatformURL + "/api/ana/v1/users/logout/"),
                                                   new StringContent(content, Encoding.UTF8, "application/json"));
                }
                catch (Exception)
                { }
            }
        }

        //Close the BelmeTor flask server
        public void close_application()
        {
            try
            {
                // The script name is matched as a substring of each process's full command line.
                string ARGUMENT_TO_SEARCH = "belmetor.py";

                // Only python processes whose command line contains belmetor.py are stopped. If a
                // process exits before its command line is read, GetCommandLine returns null,
                // Contains throws, and the remaining processes are skipped.
                Process[] processes = Process.GetProcessesByName("python");
                // GetProcessesByName matches the process name without .exe, so only processes
                // named exactly python are examined.
                foreach (Process process in processes)
                {
                    if (GetCommandLine(process).Contains(ARGUMENT_TO_SEARCH))
                        process.Kill();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function :Main FormClose\nTask : Stop BelmeTor flask server\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        //Returning the command line the given process was started with
        private string GetCommandLine(Process process)
        {
            // Win32_Process is queried through WMI by process id. SingleOrDefault gives null when
            // the process is gone, and the null-conditionals then return null.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + process.Id))
            using (ManagementObjectCollection results = searcher.Get())
            {
                // The query returns at most one row for a process id. SingleOrDefault would throw
                // only if WMI returned more than one row.
                return results
                    .Cast<ManagementBaseObject>()
                    .SingleOrDefault()?["CommandLine"]?.ToString();
            }
        }

        //Remove(delete) the connector on click of remove button below the connector details textbox
        private async void buttonRemoveConnector_Click(object sender, EventArgs e)
        {
            try
            {
                //Checking if any connector row is selected or not.
                if (listViewSavedConnectors.SelectedItems.Count != 0)
                {
                    // The server index from the hidden subitem identifies the connector. The reply
                    // is a JSON string holding how many data sources were removed with it.
                    string index = listViewSavedConnectors.SelectedItems[0].SubItems[4].Text;
                    // The hidden subitem is converted to an integer, so the request body holds a
                    // JSON number for index.
                    DeleteRequest["index"] = int.Parse(index);
                    // The indented JSON is sent as the body of an HTTP DELETE, which needs an
                    // explicit HttpRequestMessage because DeleteAsync takes no content.
                    string content = JsonConvert.SerializeObject(DeleteRequest, Newtonsoft.Json.Formatting.Indented);
                    var request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Delete,
                        RequestUri = new Uri(TARGETURL + "/delete-connector/"),
                        Content = new StringContent(content, Encoding.UTF8, "application/json")
                    };
                    var response = await Client.SendAsync(request);
                    var responseString = await response.Content.ReadAsStringAsync();
                    // For example, a body of "3" yields the string 3 and shows 3 Datasources
                    // deleted sucessfully. A body of "0" shows the unable message, and a
                    // non-numeric body throws FormatException into the catch.
                    string output = JsonConvert.DeserializeObject<string>(responseString);
                    if (int.Parse(output) > 0)
                    {
                        MessageBox.Show(output + " Datasources deleted sucessfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Unable to delete Datasources", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    textBoxConnectorDetails.Text = "";
                    // Only the connector list is reloaded here. The data source list keeps its
                    // rows until its own refresh runs.
                    LoadConnectors();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Function : Remove Connector\nTask : Delete Connector\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //For editing the conector details on click of edit button below the connector details textbox
        private void buttonEditConnector_Click(object sender, EventArgs e)
        {
            try
            {
                //Checking for the any connector row is selected or not.
                if (listViewSavedConnectors.SelectedItems.Count != 0)
                {
                    // name is passed only to the S7-TCP editor. Every other case reads the display
                    // name again from subitem 1.
                    string name = listViewSavedConnectors.SelectedItems[0].SubItems[1].Text;
                    string idx = listViewSavedConnectors.SelectedItems[0].SubItems[4].Text;
                    // The form-level Request gets index and ConnectorName on every edit, whichever
                    // editor opens.
                    Request["index"] = idx;
                    // Subitem 2 is still the type even though the column is displayed after
                    // ConnectorName, because DisplayIndex changes only the display order.
                    string type = listViewSavedConnectors.SelectedItems[0].SubItems[2].Text;
                    Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                    // The connector type column picks the editor. Most editors get the index, the
                    // type, the UPDATE mode and the display name through loadData; Zenon and
                    // Modbus take the same values through Request keys instead.
                    switch (type)
                    {
                        case "SQL":
                            // SQL, ABB-SQL, TIA-SQL, WINCC-SQL and PCS7-SQL share one editor
                            // class. ConnectorType is set so that it knows which variant it edits.
                            SQLLoginPage sql = new SQLLoginPage(this);
                            sql.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            sql.Request["ConnectorType"] = type;
                            sql.loadData(idx,type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);                            
                            sql.ShowDialog();
                            break;
                        case "ABB-SQL":
                            SQLLoginPage abb = new SQLLoginPage(this);
                            abb.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            abb.Request["ConnectorType"] = type;                            
                            abb.loadData(idx,type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);                            
                            abb.ShowDialog();
                            break;
                        case "TIA-SQL":
                            SQLLoginPage tia = new SQLLoginPage(this);
                            tia.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            tia.Request["ConnectorType"] = type;                            
                            tia.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);                            
                            tia.ShowDialog();
                            break;
                        case "WINCC-SQL":
                            SQLLoginPage wincc = new SQLLoginPage(this);
                            wincc.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            wincc.Request["ConnectorType"] = type;                            
                            wincc.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);                            
                            wincc.ShowDialog();
                            break;
                        case "TIA-RDB":
                            // This editor gets no ConnectorType key, only ConnectorName and the
                            // loadData arguments.
                            TiaSQLiteLoginPage sqlite = new TiaSQLiteLoginPage(this);
                            sqlite.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;                            
                            sqlite.loadData(idx,type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            sqlite.ShowDialog();
                            break;
                        case "MONGODB-SQL":
                            MongoDBToSQL_Configuration mongodbSQL = new MongoDBToSQL_Configuration(this);
                            mongodbSQL.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            mongodbSQL.Request["ConnectorType"] = type;
                            mongodbSQL.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            mongodbSQL.ShowDialog();
                            break;
                        case "Zenon":
                            // This editor is set up entirely through Request keys: OperationType,
                            // index, and a project name taken from the display name.
                            ZenonProject zenon = new ZenonProject(this);
                            zenon.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            zenon.Request["OperationType"] = "UPDATE";
                            zenon.Request["index"] = listViewSavedConnectors.SelectedItems[0].SubItems[4].Text;
                            zenon.Request["zenonprojectname"] = listViewSavedConnectors.SelectedItems[0].SubItems[1].Text;
                            zenon.ShowDialog();
                            break;
                        case "Melsec FX":
                            // Like most editors, this one gets only ConnectorName through Request,
                            // and everything else through loadData.
                            Melsec melsec = new Melsec(this);
                            melsec.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            melsec.loadData(idx,type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            melsec.ShowDialog();
                            break;
                        case "OPC-DA-NEW":
                            OPC_Configuration opc_da_new = new OPC_Configuration(this);
                            opc_da_new.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            opc_da_new.loadData(idx,type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            // The OPC-DA editor opens only when the PC name can be read.
                            if (opc_da_new.GetPCName() != null)
                            {
                                opc_da_new.ShowDialog();
                            }
                            break;
                        case "OPC-DA":
                            OPC_Configuration opc_da = new OPC_Configuration(this);
                            opc_da.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            opc_da.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            if (opc_da.GetPCName() != null)
                            {
                                opc_da.ShowDialog();
                            }
                            break;
                        case "OPC-UA":
                            // The OPC-UA editor opens unconditionally, unlike the two OPC-DA
                            // cases.
                            OPC_UA_Configuration opc_ua = new OPC_UA_Configuration(this);
                            opc_ua.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            opc_ua.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            opc_ua.ShowDialog();
                            break;
                        case "EXCEL":
                            File_Excel excel = new File_Excel(this);
                            excel.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;                            
                            excel.loadData(idx,type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            excel.ShowDialog();
                            break;
                        case "CSV":
                            csv_configuration csv = new csv_configuration(this);
                            csv.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            csv.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            csv.ShowDialog();
                            break;
                        case "ORACLE":
                            Oracle_Connection oracle = new Oracle_Connection(this);
                            oracle.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            oracle.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            oracle.ShowDialog();
                            break;
                        case "MQTT":
                            // The MQTT and MONGODB-MQTT editors follow the common pattern:
                            // ConnectorName in Request, then loadData with the UPDATE mode.
                            MQTT_Configuration_Crones mqtt = new MQTT_Configuration_Crones(this);
                            mqtt.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            mqtt.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            mqtt.ShowDialog();
                            break;
                        case "MONGODB-MQTT":
                            MongoDB_MQTT_Configuration mongodbmqtt = new MongoDB_MQTT_Configuration(this);
                            mongodbmqtt.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            mongodbmqtt.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            mongodbmqtt.ShowDialog();
                            break;
                        case "Modbus":
                            // A ConnectorName of exactly Modbus opens the standard editor, and any
                            // other name opens the custom one.
                            if (listViewSavedConnectors.SelectedItems[0].SubItems[3].Text == "Modbus")
                            {
                                // The standard editor takes the display name under gateway_name,
                                // while the custom one below takes it under modbusprojectname.
                                Modbus_connector modbus = new Modbus_connector(this);
                                modbus.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;                                
                                modbus.Request["OperationType"] = "UPDATE";
                                modbus.Request["index"] = listViewSavedConnectors.SelectedItems[0].SubItems[4].Text;
                                modbus.Request["gateway_name"] = listViewSavedConnectors.SelectedItems[0].SubItems[1].Text;
                                modbus.Request["ConnectorType"] = type;
                                modbus.ShowDialog();
                            }
                            else
                            {
                                Modbus_connector_MF modbus = new Modbus_connector_MF(this);
                                modbus.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                                modbus.Request["OperationType"] = "UPDATE";
                                modbus.Request["index"] = listViewSavedConnectors.SelectedItems[0].SubItems[4].Text;
                                modbus.Request["modbusprojectname"] = listViewSavedConnectors.SelectedItems[0].SubItems[1].Text;
                                modbus.Request["ConnectorType"] = type;
                                modbus.ShowDialog();
                            }
                            break;
                        case "ABB-Modbus":
                            // The ABB variant uses the same keys as the standard Modbus editor,
                            // gateway_name included.
                            Modbus_ABB_connector modbus_abb = new Modbus_ABB_connector(this);
                            modbus_abb.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            modbus_abb.Request["OperationType"] = "UPDATE";
                            modbus_abb.Request["index"] = listViewSavedConnectors.SelectedItems[0].SubItems[4].Text;
                            modbus_abb.Request["gateway_name"] = listViewSavedConnectors.SelectedItems[0].SubItems[1].Text;
                            modbus_abb.Request["ConnectorType"] = type;
                            modbus_abb.ShowDialog();
                            break;
                        case "ETHERNET-IP":
                            // The family is found by a substring of the connector name, checked in
                            // order: compactlogix, then controllogix, then micrologix. A name with
                            // none of these opens nothing.
                            if (listViewSavedConnectors.SelectedItems[0].SubItems[3].Text.ToLower().Contains("compactlogix"))
                            {
                                Ethernet_IP_connector ethernet = new Ethernet_IP_connector(this);
                                ethernet.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                                ethernet.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                                ethernet.ShowDialog();
                            }
                            else if (listViewSavedConnectors.SelectedItems[0].SubItems[3].Text.ToLower().Contains("controllogix"))
                            {
                                Ethernet_IP_ControlLogix ethernet_ControlLogix = new Ethernet_IP_ControlLogix(this);
                                ethernet_ControlLogix.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                                ethernet_ControlLogix.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                                ethernet_ControlLogix.ShowDialog();
                            }
                            else if (listViewSavedConnectors.SelectedItems[0].SubItems[3].Text.ToLower().Contains("micrologix"))
                            {
                                Ethernet_IP_MicroLogix ethernet_ControlLogix = new Ethernet_IP_MicroLogix(this);
                                ethernet_ControlLogix.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                                ethernet_ControlLogix.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                                ethernet_ControlLogix.ShowDialog();
                            }
                            // An Ethernet/IP connector whose name contains none of the three
                            // family words falls through to here without opening any editor.
                            break;
                        case "PCS7-SQL":
                            SQLLoginPage pcs7 = new SQLLoginPage(this);
                            pcs7.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            pcs7.Request["ConnectorType"] = type;
                            pcs7.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            pcs7.ShowDialog();
                            break;
                        case "S7-TCP":
                            S7_TCP_Connector_Info s7_tcp = new S7_TCP_Connector_Info(this);
                            s7_tcp.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;                            
                            s7_tcp.Request["ConnectorType"] = type;
                            // S7-TCP's loadData takes the connector name as an extra first
                            // argument, ahead of the same four values the others receive.
                            s7_tcp.loadData(name,idx,type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);                            
                            s7_tcp.ShowDialog();
                            break;
                        case "VTSCADA":
                            VTScada_ConnectionSettings vtscada = new VTScada_ConnectionSettings(this);
                            vtscada.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            vtscada.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            vtscada.ShowDialog();
                            break;
                        case "VTSCADA_REST":
                            VTScada_ConnectionSettings_Rest vtscada_rest = new VTScada_ConnectionSettings_Rest(this);
                            vtscada_rest.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            vtscada_rest.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            vtscada_rest.ShowDialog();
                            break;
                        case "MYSQL":
                            MySQL_LoginPage mysql = new MySQL_LoginPage(this);
                            mysql.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            mysql.Request["ConnectorType"] = type;
                            mysql.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            mysql.ShowDialog();
                            break;
                        case "MS-Events":
                            File_Event_connector msevent = new File_Event_connector(this);
                            msevent.Request["ConnectorName"] = listViewSavedConnectors.SelectedItems[0].SubItems[3].Text;
                            msevent.loadData(idx, type, "UPDATE", listViewSavedConnectors.SelectedItems[0].SubItems[1].Text);
                            msevent.ShowDialog();
                            break;
                        default:
                            // Any type not listed above reaches this message, even though a row is
                            // selected.
                            MessageBox.Show("Select Connector First", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    // ShowDialog is modal, so this redraws the details after the editor has
                    // closed.
                    connectorDetails();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Function : Edit Connector\nTask : Edit Connector details\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Open the new Data source to configure on click of create new Data source
        private void buttonCreateDataSource_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets this form and a list of offered types. The list is filled before
                // ShowDialog so the dialog can present it.
                DataSourceType change = new DataSourceType(this);
                foreach (ListViewItem item in listViewSavedConnectors.Items)
                {
                    // Each connector type is offered once, even when several connectors share it.
                    if (!change.connectors.Contains(item.SubItems[2].Text))
                        change.connectors.Add(item.SubItems[2].Text);
                }
                // Grouping and the OPC-UA server are offered only when at least one data source
                // exists; Windows User Events is always offered.
                if (listViewSavedDataSources.Items.Count > 0)
                {
                    if(!change.connectors.Contains("GROUPING"))
                        change.connectors.Add("GROUPING");
                    if(!change.connectors.Contains("OPC-UA Server"))
                        change.connectors.Add("OPC-UA Server");
                }
                // The Contains check guards against a connector type spelled the same way as this
                // label being listed twice.
                if (!change.connectors.Contains("Windows User Events"))
                    change.connectors.Add("Windows User Events");

                change.ShowDialog();
            }
            catch (Exception er)
            {
                MessageBox.Show("Function : Create DataSource\nTask : Create New Data Source\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonRefreshDataSource_Click(object sender, EventArgs e)
        {
            // Neither loader is awaited, and each blocks the UI thread for a second before its
            // request, so the two sleeps add up before the second request starts.
            LoadDataSources();
            LoadDataSources2();
        }

        /// <summary>
        /// Delete the already configured Data source on click of delete after selecting the required row in data source listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void buttonDeleteDataSource_Click(object sender, EventArgs e)
        {
            try
            {
                // The loader shows on the worker while the UI thread sleeps one second, then is
                // closed before any request is sent. This one-second block runs before any request
                // is made.
                if (!bw.IsBusy)
                bw.RunWorkerAsync();
                System.Threading.Thread.Sleep(1000);
                // The list view has MultiSelect off, so this loop runs at most once. Every value
                // is read by the column layout described in LoadDataSources.
                for (int j = 0; j < listViewSavedDataSources.SelectedItems.Count; j++)
                {
                    // The values are read by the layout from LoadDataSources: 4 path, 5 table, 3
                    // dbname, 2 dstype, 6 type, 7 collection, 8 id.
                    string path = listViewSavedDataSources.SelectedItems[j].SubItems[4].Text.ToString();
                    string tablename = listViewSavedDataSources.SelectedItems[j].SubItems[5].Text.ToString();
                    string dbname = listViewSavedDataSources.SelectedItems[j].SubItems[3].Text.ToString();
                    string dstype = listViewSavedDataSources.SelectedItems[j].SubItems[2].Text.ToString();
                    string type = listViewSavedDataSources.SelectedItems[j].SubItems[6].Text.ToString();

                    {
                        // DeleteRequest is cleared per item, so no key from the previous delete,
                        // including an index from a connector delete, is sent.
                        DeleteRequest.Clear();
                        try
                        {
                            // The table text may hold JSON, such as a list of names. If it parses,
                            // the parsed value is sent. Plain text like tags is not valid JSON, so
                            // it is sent unchanged through the catch.
                            DeleteRequest["table"] = JsonConvert.DeserializeObject<object>(tablename);
                        }
                        catch
                        {
                            DeleteRequest["table"] = tablename;
                        }

                        try
                        {
                            // dbname gets the same treatment as the table: a parsed JSON value if
                            // possible, otherwise the raw text.
                            DeleteRequest["dbname"] = JsonConvert.DeserializeObject<object>(dbname);
                        }
                        catch
                        {
                            DeleteRequest["dbname"] = dbname;
                        }

                        // path and dstype are sent as plain strings, never parsed as JSON.
                        DeleteRequest["path"] = path;
                        DeleteRequest["dstype"] = dstype;
                        DeleteRequest["collection"] = listViewSavedDataSources.SelectedItems[j].SubItems[7].Text.ToString();
                        // The same data source id is sent under both "id" and "i". Either key is
                        // read by the services below.
                        DeleteRequest["id"] = DeleteRequest["i"] = listViewSavedDataSources.SelectedItems[j].SubItems[8].Text.ToString();
                        closeLoader();
                        bw.CancelAsync();
                        //For Deleting OPCUA Server configuration
                        if (dstype == "OPCUAServer")
                        {                            
                            // This path sends only the id as a query parameter, then restarts the
                            // Windows service named after the registry brand name. No success
                            // check or message follows.
                            string ds_id = DeleteRequest["id"].ToString();
                            UriBuilder builder = new UriBuilder(TARGETURL + "/opc-ua-server/");
                            builder.Query = "id=" + ds_id;
                            var response = await Client.DeleteAsync(builder.Uri);
                            // The service restart is awaited before the loop moves on, so the list
                            // reloads only after it finishes or throws into the outer catch.
                            await common.RestartService(BRAND_NAME_REG + "-OPCUA-Server");
                        }
                        else if (dstype == "OPC-UA")
                        {
                            using (WebClient wclient = new WebClient())
                            {
                                // The OPC-UA service is sent a single-item list holding the table
                                // name as it was parsed into DeleteRequest, converted back to
                                // text.
                                List<string> opcuadelete = new List<string>
                                {
                                    DeleteRequest["table"].ToString()
                                };
                                Dictionary<string, object> opcuadeletelist = new Dictionary<string, object>();
                                opcuadeletelist["collections"] = opcuadelete;
                                // The table name is sent under both "collections" and
                                // "collection_name".
                                opcuadeletelist["collection_name"] = opcuadelete;
                                string content = JsonConvert.SerializeObject(opcuadeletelist, Newtonsoft.Json.Formatting.Indented);
                                string url = "";
                                // Only the data source type decides which OPC-UA endpoint removes
                                // the metadata: Alarm goes to the alarm metadata route, and
                                // anything else goes to the tag route.
                                if (type == "Alarm")
                                    url = "http://127.0.0.1:60015/connector/opcua/create_alarm_metadata";
                                else
                                    url = "http://127.0.0.1:60015/connector/opcua/create_metadata";
                                try
                                {
                                    var request = new HttpRequestMessage
                                    {
                                        Method = HttpMethod.Delete,
                                        RequestUri = new Uri(url),
                                        Content = new StringContent(content, Encoding.UTF8, "application/json")
                                    };
                                    var response = await Client.SendAsync(request);
                                    var responseString = await response.Content.ReadAsStringAsync();
                                    // The reply must be a JSON object with a success key. A
                                    // missing key throws KeyNotFoundException into this branch's
                                    // catch.
                                    Dictionary<string, object> success = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                                    string result = success["success"].ToString();
                                    if (result.ToLower() == "true")
                                    {
                                        // On success the list is loaded here, and it is loaded
                                        // once more after the branch because of the reload at the
                                        // end of the loop.
                                        LoadDataSources();
                                        MessageBox.Show("Metadata deleted successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                        MessageBox.Show("Unable to delete metadata", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                catch (Exception er)
                                {
                                    MessageBox.Show("Function : Delete OPC-UA Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else if (dstype == "GROUPING")
                        {
                            try
                            {
                                // The grouping service gets the whole DeleteRequest (table,
                                // dbname, path, dstype, collection, id, i) in a POST, not a
                                // DELETE.
                                string content = JsonConvert.SerializeObject(DeleteRequest, Newtonsoft.Json.Formatting.Indented);
                                var request = new HttpRequestMessage
                                {
                                    Method = HttpMethod.Post,
                                    RequestUri = new Uri("http://127.0.0.1:60010/connector/grouping/delete-metadata/"),
                                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                                };
                                var response = await Client.SendAsync(request);
                                var responseString = await response.Content.ReadAsStringAsync();
                                // The grouping service replies with a status text that is shown as
                                // it is, whether the delete succeeded or not.
                                Dictionary<string, object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                                MessageBox.Show(output["status"].ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show("Function : Delete Grouping Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (dstype == "MQTT")
                        {
                            try
                            {
                                // MQTT, Ethernet/IP and MICROLOGIX send only the table name, as a
                                // one-item collections list, to their own service's
                                // create_metadata route with DELETE.
                                List<string> mqttdelete = new List<string>();
                                mqttdelete.Add(DeleteRequest["table"].ToString());
                                Dictionary<string, object> mqttdeletelist = new Dictionary<string, object>();
                                mqttdeletelist["collections"] = mqttdelete;
                                string content = JsonConvert.SerializeObject(mqttdeletelist, Newtonsoft.Json.Formatting.Indented);
                                var request = new HttpRequestMessage
                                {
                                    Method = HttpMethod.Delete,
                                    RequestUri = new Uri("http://127.0.0.1:60014/connector/mqtt/create_metadata"),
                                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                                };
                                var response = await Client.SendAsync(request);
                                var responseString = await response.Content.ReadAsStringAsync();
                                Dictionary<string, object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                                // Only the exact string "True", which is how a JSON true
                                // serializes through Newtonsoft, counts as success. On any other
                                // value no message is shown.
                                if (output["success"].ToString() == "True")
                                {
                                    MessageBox.Show("Collection Deleted successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show("Function : Delete MQTT Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (dstype == "MONGODB-MQTT")
                        {
                            try
                            {
                                Dictionary<string, string> mongomqttdeletelist = new Dictionary<string, string>();
                                // The MONGODB-MQTT service takes the table name under collection
                                // as a single string, not a list.
                                mongomqttdeletelist["collection"] = DeleteRequest["table"].ToString();
                                string content = JsonConvert.SerializeObject(mongomqttdeletelist, Newtonsoft.Json.Formatting.Indented);
                                var request = new HttpRequestMessage
                                {
                                    Method = HttpMethod.Delete,
                                    RequestUri = new Uri("http://127.0.0.1:60027/connector/mongodb_mqtt/delete_export_datasource/"),
                                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                                };
                                var response = await Client.SendAsync(request);
                                var responseString = await response.Content.ReadAsStringAsync();
                                Dictionary<string, object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                                if (output["success"].ToString() == "True")
                                {
                                    MessageBox.Show("Collection Deleted successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show("Function : Delete MONGODB-MQTT Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (dstype == "ETHERNET-IP")
                        {
                            try
                            {
                                List<string> ethernet_ip = new List<string>();
                                ethernet_ip.Add(DeleteRequest["table"].ToString());
                                Dictionary<string, object> ethernet_iplist = new Dictionary<string, object>();
                                ethernet_iplist["collections"] = ethernet_ip;
                                string content = JsonConvert.SerializeObject(ethernet_iplist, Newtonsoft.Json.Formatting.Indented);
                                var request = new HttpRequestMessage
                                {
                                    Method = HttpMethod.Delete,
                                    RequestUri = new Uri("http://127.0.0.1:60021/connector/ethernet_ip/create_metadata"),
                                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                                };
                                var response = await Client.SendAsync(request);
                                var responseString = await response.Content.ReadAsStringAsync();
                                Dictionary<string, object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                                if (output["success"].ToString() == "True")
                                {
                                    MessageBox.Show("Collection Deleted successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show("Function : Delete Ethernet IP Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (dstype == "MICROLOGIX")
                        {
                            try
                            {
                                List<string> micrologix = new List<string>();
                                micrologix.Add(DeleteRequest["table"].ToString());
                                Dictionary<string, object> micrologix_list = new Dictionary<string, object>();
                                micrologix_list["collections"] = micrologix;
                                string content = JsonConvert.SerializeObject(micrologix_list, Newtonsoft.Json.Formatting.Indented);
                                // This host and port are the same as for the ABB-Modbus delete
                                // below; only the route path differs.
                                var request = new HttpRequestMessage
                                {
                                    Method = HttpMethod.Delete,
                                    RequestUri = new Uri("http://127.0.0.1:60030/connector/micrologix/create_metadata"),
                                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                                };
                                var response = await Client.SendAsync(request);
                                var responseString = await response.Content.ReadAsStringAsync();
                                Dictionary<string, object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                                if (output["success"].ToString() == "True")
                                {
                                    MessageBox.Show("Collection Deleted successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show("Function : Delete Micrologix Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (dstype == "S7-TCP")
                        {
                            try
                            {
                                Dictionary<string, object> s7list = new Dictionary<string, object>();
                                // S7-TCP metadata is removed by data source id alone, not by table
                                // name.
                                s7list["id"] = DeleteRequest["id"].ToString();
                                string content = JsonConvert.SerializeObject(s7list, Newtonsoft.Json.Formatting.Indented);
                                var request = new HttpRequestMessage
                                {
                                    Method = HttpMethod.Delete,
                                    RequestUri = new Uri("http://127.0.0.1:60023/connector/s7-tcp/create_metadata"),
                                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                                };
                                var response = await Client.SendAsync(request);
                                var responseString = await response.Content.ReadAsStringAsync();
                                Dictionary<string, object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                                if (output["success"].ToString() == "True")
                                {
                                    MessageBox.Show("Collection Deleted successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show("Function : Delete S7-TCP Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (dstype == "MS-Events")
                        {
                            try
                            {
                                // MS-Events, Modbus and ABB-Modbus send the full DeleteRequest and
                                // read s and m from the reply.
                                string content = JsonConvert.SerializeObject(DeleteRequest, Newtonsoft.Json.Formatting.Indented);
                                var request = new HttpRequestMessage
                                {
                                    Method = HttpMethod.Delete,
                                    RequestUri = new Uri("http://127.0.0.1:60028/connector/event_connector/create_metadata"),
                                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                                };
                                var response = await Client.SendAsync(request);
                                var responseString = await response.Content.ReadAsStringAsync();
                                Dictionary<string, object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                                // The event and Modbus services reply with "s" for status and "m"
                                // for the message, not "success".
                                if (output["s"].ToString() == "True")
                                {
                                    MessageBox.Show("Collection Deleted successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("Exception while Deleting datasource\n" + output["m"].ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show("Function : Delete S7-TCP Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (dstype == "Modbus")
                        {
                            try
                            {
                                // The standard Modbus service listens on its own port. ABB-Modbus
                                // uses the same modbus route on a different port.
                                string content = JsonConvert.SerializeObject(DeleteRequest, Newtonsoft.Json.Formatting.Indented);
                                var request = new HttpRequestMessage
                                {
                                    Method = HttpMethod.Delete,
                                    RequestUri = new Uri("http://127.0.0.1:60024/connector/modbus/create_metadata"),
                                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                                };
                                var response = await Client.SendAsync(request);
                                var responseString = await response.Content.ReadAsStringAsync();
                                Dictionary<string, object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                                if (output["s"].ToString() == "True")
                                {
                                    MessageBox.Show("Collection Deleted successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("Exception while Deleting datasource\n" + output["m"].ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show("Function : Delete S7-TCP Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (dstype == "ABB-Modbus")
                        {
                            try
                            {
                                string content = JsonConvert.SerializeObject(DeleteRequest, Newtonsoft.Json.Formatting.Indented);
                                var request = new HttpRequestMessage
                                {
                                    Method = HttpMethod.Delete,
                                    RequestUri = new Uri("http://127.0.0.1:60030/connector/modbus/create_metadata"),
                                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                                };
                                var response = await Client.SendAsync(request);
                                var responseString = await response.Content.ReadAsStringAsync();
                                Dictionary<string, object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                                if (output["s"].ToString() == "True")
                                {
                                    MessageBox.Show("Collection Deleted successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("Exception while Deleting datasource\n" + output["m"].ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show("Function : Delete modbus Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (dstype == "windows_user_events")
                        {
                            try
                            {
                                string content = JsonConvert.SerializeObject(DeleteRequest, Newtonsoft.Json.Formatting.Indented);
                                var request = new HttpRequestMessage
                                {
                                    Method = HttpMethod.Delete,
                                    RequestUri = new Uri($"http://localhost:9197/api/ana/connector/metadata/{DeleteRequest["id"]}/"),                                                                            
                                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                                };
                                var response = await Client.SendAsync(request);
                                var responseString = await response.Content.ReadAsStringAsync();
                                // The body is parsed before the status check, so an error reply
                                // that is not a JSON object throws into the catch instead of
                                // showing its reason.
                                Dictionary<string, object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                                // Success here depends only on the HTTP status code, not on any
                                // field in the body.
                                if (response.IsSuccessStatusCode)
                                {
                                    MessageBox.Show("Metadata deleted successfully.","Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    // A failed reply must carry a reason key, or the lookup throws
                                    // into the catch.
                                    MessageBox.Show(output["reason"].ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show("Function : Delete Windows User Events Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // This covers every other type. The generic endpoint replies with a
                            // JSON string holding the number of data sources removed; a
                            // non-numeric reply makes int.Parse throw, and the outer catch reports
                            // it.
                            string content = JsonConvert.SerializeObject(DeleteRequest, Newtonsoft.Json.Formatting.Indented);
                            var request = new HttpRequestMessage
                            {
                                Method = HttpMethod.Delete,
                                RequestUri = new Uri(TARGETURL + "/delete-datasource/"),
                                Content = new StringContent(content, Encoding.UTF8, "application/json")
                            };
                            var response = await Client.SendAsync(request);
                            var responseString = await response.Content.ReadAsStringAsync();
                            // For example, a body of "2" yields 2, which passes the check below
                            // and triggers the type-specific cleanup.
                            string output = JsonConvert.DeserializeObject<string>(responseString);
                            if (int.Parse(output) > 0)
                            {
                                // Type-specific stored data is removed only after the generic
                                // delete reports at least one removed data source. The replies of
                                // these follow-up calls are read but not checked.
                                string delcontent = JsonConvert.SerializeObject(DeleteRequest, Newtonsoft.Json.Formatting.Indented);
                                // At most one of these blocks runs, because dstype equals a single
                                // value. Types with no block here get only the generic delete.
                                if (dstype == "SQL")
                                {
                                    var delresponse = await Client.PostAsync("http://127.0.0.1:60006/connector/sql/delete_data/",
                                                                           new StringContent(delcontent, Encoding.UTF8, "application/json"));
                                    var delresponseString = await delresponse.Content.ReadAsStringAsync();
                                    string deloutput = JsonConvert.DeserializeObject<string>(delresponseString);
                                }
                                if (dstype == "ABB-SQL")
                                {
                                    var delresponse = await Client.PostAsync("http://127.0.0.1:60070/connector/abb/delete_data/",
                                                                           new StringContent(delcontent, Encoding.UTF8, "application/json"));
                                    var delresponseString = await delresponse.Content.ReadAsStringAsync();
                                    string deloutput = JsonConvert.DeserializeObject<string>(delresponseString);
                                }
                                if (dstype == "ORACLE")
                                {
                                    var delresponse = await Client.PostAsync("http://127.0.0.1:60007/connector/oracle/delete_data/",
                                                                           new StringContent(delcontent, Encoding.UTF8, "application/json"));
                                    var delresponseString = await delresponse.Content.ReadAsStringAsync();
                                    string deloutput = JsonConvert.DeserializeObject<string>(delresponseString);
                                }
                                if (dstype == "TIA-SQL")
                                {
                                    var delresponse = await Client.PostAsync("http://127.0.0.1:60008/connector/tia/delete_data/",
                                                                           new StringContent(delcontent, Encoding.UTF8, "application/json"));
                                    var delresponseString = await delresponse.Content.ReadAsStringAsync();
                                    string deloutput = JsonConvert.DeserializeObject<string>(delresponseString);
                                }
                                if (dstype == "WINCC-SQL")
                                {
                                    var delresponse = await Client.PostAsync("http://127.0.0.1:60011/connector/wincc/delete_data/",
                                                                           new StringContent(delcontent, Encoding.UTF8, "application/json"));
                                    var delresponseString = await delresponse.Content.ReadAsStringAsync();
                                    string deloutput = JsonConvert.DeserializeObject<string>(delresponseString);
                                }
                                if (dstype == "TIA-RDB")
                                {
                                    var delresponse = await Client.PostAsync("http://127.0.0.1:60009/connector/tia-sqlite/delete_data/",
                                                                           new StringContent(delcontent, Encoding.UTF8, "application/json"));
                                    var delresponseString = await delresponse.Content.ReadAsStringAsync();
                                    string deloutput = JsonConvert.DeserializeObject<string>(delresponseString);
                                }
                                if(dstype == "CSV")
                                {
                                    var delresponse = await Client.PostAsync("http://127.0.0.1:60020/connector/csv/delete_data/",
                                                                           new StringContent(delcontent, Encoding.UTF8, "application/json"));
                                    var delresponseString = await delresponse.Content.ReadAsStringAsync();
                                    string deloutput = JsonConvert.DeserializeObject<string>(delresponseString);
                                }
                                if (dstype == "EXCEL")
                                {
                                    var delresponse = await Client.PostAsync("http://127.0.0.1:60017/connector/excel/delete_data/",
                                                                           new StringContent(delcontent, Encoding.UTF8, "application/json"));
                                    var delresponseString = await delresponse.Content.ReadAsStringAsync();
                                    string deloutput = JsonConvert.DeserializeObject<string>(delresponseString);
                                }
                                if (dstype == "VTSCADA")
                                {
                                    var delresponse = await Client.PostAsync("http://127.0.0.1:60025/connector/vtscada/delete_data/",
                                                                           new StringContent(delcontent, Encoding.UTF8, "application/json"));
                                    var delresponseString = await delresponse.Content.ReadAsStringAsync();
                                    string deloutput = JsonConvert.DeserializeObject<string>(delresponseString);
                                }
                                if (dstype == "VTSCADA_REST")
                                {
                                    var delresponse = await Client.PostAsync("http://127.0.0.1:60026/connector/vtscada_rest/delete_data/",
                                                                           new StringContent(delcontent, Encoding.UTF8, "application/json"));
                                    var delresponseString = await delresponse.Content.ReadAsStringAsync();
                                    string deloutput = JsonConvert.DeserializeObject<string>(delresponseString);
                                }
                                if (dstype == "MYSQL")
                                {
                                    var delresponse = await Client.PostAsync("http://127.0.0.1:60069/connector/mysql/delete_data/",
                                                                           new StringContent(delcontent, Encoding.UTF8, "application/json"));
                                    var delresponseString = await delresponse.Content.ReadAsStringAsync();
                                    string deloutput = JsonConvert.DeserializeObject<string>(delresponseString);
                                }
                                if(dstype == "OPC-DA-NEW")
                                {
                                    // OPC-DA restarts show the loader again with a two-second
                                    // pause, because the restart call blocks until it finishes.
                                    if (!bw.IsBusy)
                                    bw.RunWorkerAsync();
                                    System.Threading.Thread.Sleep(2000);
                                    // A restart is requested from a new OPC_DA form that is never
                                    // shown. The call blocks the UI thread while the worker shows
                                    // the loader.
                                    OPC_DA opc_da = new OPC_DA(this);
                                    opc_da.restart_new_Service();
                                    closeLoader();
                                    bw.CancelAsync();
                                }
                                if (dstype == "OPC-DA")
                                {
                                    if (!bw.IsBusy)
                                    bw.RunWorkerAsync();
                                    System.Threading.Thread.Sleep(2000);
                                    OPC_DA opc_da = new OPC_DA(this);
                                    opc_da.restart();
                                    closeLoader();
                                    bw.CancelAsync();
                                }
                                if (dstype == "Melsec FX")
                                {
                                    try
                                    {
                                        // A restart failure is reported separately, and the
                                        // success message below is still shown.
                                        MelsecTagsGeneric melsec = new MelsecTagsGeneric(this);
                                        melsec.restart();
                                    }
                                    catch (Exception er)
                                    {
                                        MessageBox.Show("Function : Delete Melsec Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                // output is the count text from the generic reply, for example 2
                                // Datasources deleted sucessfully.
                                MessageBox.Show(output + " Datasources deleted sucessfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("Unable to delete Datasources", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    // The list reloads after each selected item, whether or not the delete
                    // succeeded.
                    LoadDataSources();
                    textBoxDataSource.Text = "";
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Function : Delete Data Source\nTask : Deleting Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Method on click of Edit button in data source configure module
        private void buttonEditDataSource_Click(object sender, EventArgs e)
        {
            try
            {

                //Checking if the any row is selected in the data source listview.
                if (listViewSavedDataSources.SelectedItems.Count != 0)
                {
                    //seleting the required data
                    string path = listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString();
                    string table = listViewSavedDataSources.SelectedItems[0].SubItems[5].Text.ToString();
                    string dbname = listViewSavedDataSources.SelectedItems[0].SubItems[3].Text.ToString();
                    string dstype = listViewSavedDataSources.SelectedItems[0].SubItems[2].Text.ToString();
                    string collection = listViewSavedDataSources.SelectedItems[0].SubItems[7].Text.ToString();
                    string id = listViewSavedDataSources.SelectedItems[0].SubItems[8].Text.ToString();
                    string connectorname = listViewSavedDataSources.SelectedItems[0].SubItems[9].Text.ToString();
                    //calling the relative methods as the connector selection
                    switch (dstype)
                    {
                        case "SQL":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                // After deserialization, connector["details"] holds a JSON value
                                // whose ToString gives its JSON text, so it can be parsed again
                                // into a dictionary here.
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                // A connector matches on name, and also on server path unless the
                                // connector has no server_path, in which case any path matches.
                                // Every matching connector opens its own dialog in turn.
                                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                {
                                    // The details are round-tripped through JSON, so the editor
                                    // gets a new dictionary, and the keys added below do not
                                    // change ConnectorList.
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    SQLConnector sql = new SQLConnector(this);
                                    // Add throws ArgumentException if details already has a
                                    // collection key, and the outer catch then reports it.
                                    myDetails.Add("collection", collection);
                                    sql.SQLDBRequest = myDetails;
                                    // The editor is loaded with the selected table in UPDATE mode
                                    // before it is shown.
                                    sql.SQLTable(table, "UPDATE");
                                    sql.ShowDialog();
                                }
                            }
                            break;
                        case "ABB-SQL":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                {
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    SymphonySQLConnector abb = new SymphonySQLConnector(this);
                                    myDetails.Add("collection", collection);
                                    abb.SQLDBRequest = myDetails;
                                    abb.SQLTable(table, "UPDATE");
                                    abb.ShowDialog();
                                }
                            }
                            break;
                        case "MYSQL":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                {
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    MySQL_Connector mysql = new MySQL_Connector(this);
                                    myDetails.Add("collection", collection);
                                    mysql.SQLDBRequest = myDetails;
                                    mysql.SQLTable(table, "UPDATE");
                                    mysql.ShowDialog();
                                }
                            }
                            break;
                        case "GROUPING":
                            // DataSourceList2 is used rather than DataSourceList, so the offer
                            // includes sources that the visible list may have left out.
                            List<string> collectionlist = new List<string>();
                            Dictionary<string, object> groupingtabledetails = new Dictionary<string, object>();
                            // The grouping editor is offered the collections of every non-grouping
                            // data source from DataSourceList2. A data source without a collection
                            // key throws here.
                            foreach (Dictionary<string, object> datasource in DataSourceList2)
                            {
                                // Entries without dstype or conf throw here, and the outer catch
                                // stops the edit.
                                if (datasource["dstype"].ToString() != "GROUPING")
                                {
                                    var conf = JsonConvert.DeserializeObject<Dictionary<string, object>>(datasource["conf"].ToString());
                                    string definition_collection = conf["collection"].ToString();
                                    collectionlist.Add(definition_collection);
                                }
                            }
                            groupingtabledetails.Add("collection", collection);
                            groupingtabledetails["collectionlist"] = collectionlist;
                            GroupingConnector grouping = new GroupingConnector(this);
                            grouping.GroupingRequest = groupingtabledetails;
                            grouping.GroupingRequest["server_path"] = path;
                            // Unlike delete, dbname and table must be valid JSON here. Plain text
                            // throws, and the outer catch reports it.
                            grouping.GroupingRequest["database"] = JsonConvert.DeserializeObject<object>(dbname);
                            grouping.GroupingRequest["db_table"] = JsonConvert.DeserializeObject<object>(table);
                            // The editor's metadata is fetched before the dialog opens, with the
                            // request fully filled.
                            grouping.metadata();
                            grouping.ShowDialog();
                            break;
                        case "OPCUAServer":
                            // This editor is loaded only by the data source id, with no connector
                            // lookup.
                            OPCUAServer opcuaserver = new OPCUAServer(this);
                            opcuaserver.GetMetadata(id);
                            opcuaserver.ShowDialog();
                            break;
                        case "TIA-SQL":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                {
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    myDetails.Add("collection", collection);
                                    TiaConnector tia = new TiaConnector(this);
                                    tia.SQLDBRequest = myDetails;
                                    tia.SQLTable(table, "UPDATE");
                                    tia.ShowDialog();
                                }
                            }
                            break;
                        case "WINCC-SQL":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                {
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    // collection is added to the copied details before the editor
                                    // variant is chosen, so both variants receive it.
                                    myDetails.Add("collection", collection);
                                    // The WINCC editor variant is chosen by the connectorname of
                                    // the selected data source, not by the connector's own name.
                                    if (connectorname == "ElleTec Custom")
                                    {
                                        WinccConnector_ElleTec win = new WinccConnector_ElleTec(this);
                                        win.SQLDBRequest = myDetails;
                                        win.SQLDBRequest["connectorname"] = connector["connectorname"].ToString();
                                        win.SQLTable(table, "UPDATE");
                                        win.ShowDialog();
                                    }
                                    else
                                    {
                                        WinccConnector win = new WinccConnector(this);
                                        win.SQLDBRequest = myDetails;
                                        win.SQLDBRequest["connectorname"] = connector["connectorname"].ToString();
                                        win.SQLTable(table, "UPDATE");
                                        win.ShowDialog();
                                    }
                                }
                            }
                            break;
                        case "TIA-RDB":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                // This type matches connectors only by server_path against the
                                // row's path, regardless of connector name. Connectors without
                                // server_path are skipped.
                                var details = JObject.Parse(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                {
                                    if (path == details["server_path"].ToString())
                                    {
                                        string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                        Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                        myDetails.Add("collection", collection);
                                        TiaSQLiteConnector tia = new TiaSQLiteConnector(this);
                                        tia.SQLiteDBRequest = myDetails;
                                        // database is set from the row's dbname after the copy,
                                        // replacing any database value that the connector details
                                        // held.
                                        tia.SQLiteDBRequest["database"] = dbname;
                                        tia.SQLitTable(table, "UPDATE");
                                        tia.ShowDialog();
                                    }
                                }
                            }
                            break;
                        case "ORACLE":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                {
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    myDetails.Add("collection", collection);
                                    Oracle_Tables oracle_tables = new Oracle_Tables(this);
                                    oracle_tables.OracleDBRequest = myDetails;
                                    oracle_tables.OracleTable(table, "UPDATE");
                                    oracle_tables.ShowDialog();
                                }
                            }
                            break;
                        case "Modbus":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                // Only the connector name is compared. Path and server_path play
                                // no part for Modbus.
                                if (dbname == connector["name"].ToString())
                                {
                                    // Only the standard Modbus branch stops at the first matching
                                    // connector. The custom branch keeps scanning and may open a
                                    // dialog for each connector with the same name.
                                    if (connectorname == "Modbus Custom")
                                    {
                                        Modbus_datasource_MF modbus = new Modbus_datasource_MF(this);
                                        string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                        Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                        myDetails.Add("collection", collection);
                                        // The Modbus editors take the server path from ip_address;
                                        // details without it throw KeyNotFoundException.
                                        myDetails["server_path"] = myDetails["ip_address"];
                                        myDetails["database"] = dbname;
                                        modbus.ModbusRequest = myDetails;
                                        modbus.ModbusRequest["connectorname"] = connector["connectorname"].ToString();
                                        modbus.ModbusRequest["index"] = connector["index"].ToString();
                                        modbus.ModbusTag(table, "UPDATE");
                                        modbus.ShowDialog();
                                    }
                                    else
                                    {
                                        Modbus_datasource modbus = new Modbus_datasource(this);
                                        string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                        Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                        myDetails.Add("collection", collection);
                                        myDetails["server_path"] = myDetails["ip_address"];
                                        myDetails["database"] = dbname;
                                        // The standard editor also receives the data source id.
                                        // The custom branch above does not add it.
                                        myDetails.Add("id", id);
                                        modbus.ModbusRequest = myDetails;
                                        modbus.ModbusRequest["connectorname"] = connector["connectorname"].ToString();
                                        modbus.ModbusRequest["index"] = connector["index"].ToString();
                                        modbus.ModbusTag(table, "UPDATE");
                                        modbus.ShowDialog();
                                        break;
                                    }
                                }
                            }
                            break;
                        case "ABB-Modbus":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                if (dbname == connector["name"].ToString())
                                {
                                    // ABB-Modbus opens a dialog for every connector with the
                                    // matching name, since there is no break.
                                    Modbus_ABB_datasource modbus = new Modbus_ABB_datasource(this);
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    myDetails.Add("collection", collection);
                                    myDetails["server_path"] = myDetails["ip_address"];
                                    myDetails["database"] = dbname;
                                    myDetails.Add("id", id);
                                    modbus.ModbusRequest = myDetails;
                                    modbus.ModbusRequest["connectorname"] = connector["connectorname"].ToString();
                                    modbus.ModbusRequest["index"] = connector["index"].ToString();
                                    modbus.ModbusTag(table, "UPDATE");
                                    modbus.ShowDialog();
                                }
                            }
                            break;
                        case "Zenon":
                            // This form is created only to look up the project and is never shown.
                            ZenonProject zen = new ZenonProject(this);
                            string dbnames = listViewSavedDataSources.SelectedItems[0].SubItems[3].Text;
                            // The project is looked up by name. The variables editor opens only
                            // when a project is found and its name equals the stored dbname
                            // exactly.
                            Prj = zen.ZenonProjectDetails(dbnames);
                            if (dbnames != "" && Prj != null)
                            {
                                if (Prj.Name == dbnames)
                                {
                                    ZenonVariables zenon = new ZenonVariables(this);
                                    {
                                        // The variables editor gets the table, path, dbname and
                                        // collection from the row, then loads the variable names
                                        // for the table and the type in subitem 6.
                                        zenon.database = dbnames;
                                        zenon.ZenonRequest["table"] = listViewSavedDataSources.SelectedItems[0].SubItems[5].Text;
                                        zenon.ZenonRequest["server_path"] = listViewSavedDataSources.SelectedItems[0].SubItems[4].Text;
                                        zenon.ZenonRequest["database"] = listViewSavedDataSources.SelectedItems[0].SubItems[3].Text;
                                        zenon.ZenonRequest["collection"] = collection;
                                        zenon.ZenonVariableNames(listViewSavedDataSources.SelectedItems[0].SubItems[5].Text, listViewSavedDataSources.SelectedItems[0].SubItems[6].Text, "UPDATE");
                                        zenon.ShowDialog();
                                    }
                                }
                            }
                            break;

                        case "Melsec FX":
                            // The type column value Alarm opens the alarm editor; every other
                            // value opens the tag editor.
                            if (listViewSavedDataSources.SelectedItems[0].SubItems[6].Text == "Alarm")
                            {
                                foreach (Dictionary<string, object> connector in ConnectorList)
                                {
                                    if (dbname == connector["name"].ToString())
                                    {
                                        // The alarm editor receives the copied details with
                                        // collection and database, but no server_path or
                                        // connectorname, and no table load before it opens.
                                        MelsecAlarms melsecTags = new MelsecAlarms(this);
                                        string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                        Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                        myDetails.Add("collection", collection);
                                        myDetails["database"] = dbname;
                                        melsecTags.MelsecRequest = myDetails;
                                        melsecTags.ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                foreach (Dictionary<string, object> connector in ConnectorList)
                                {
                                    if (dbname == connector["name"].ToString())
                                    {
                                        // connectorname here is the selected data source's hidden
                                        // subitem 9, not the connector's own connectorname.
                                        if (connectorname == "Melsec Custom")
                                        {
                                            MelsecTags_MF melsecTags = new MelsecTags_MF(this);
                                            string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                            Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                            myDetails.Add("collection", collection);
                                            // Melsec details use the key ipaddress, unlike
                                            // Modbus's ip_address.
                                            myDetails["server_path"] = myDetails["ipaddress"];
                                            myDetails["database"] = dbname;
                                            melsecTags.MelsecRequest = myDetails;
                                            melsecTags.MelsecRequest["connectorname"] = connector["connectorname"].ToString();
                                            melsecTags.MelsecTag(table, "UPDATE");
                                            melsecTags.ShowDialog();
                                        }
                                        else
                                        {
                                            MelsecTagsGeneric melsecTags = new MelsecTagsGeneric(this);
                                            string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                            Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                            myDetails.Add("collection", collection);
                                            myDetails["server_path"] = myDetails["ipaddress"];
                                            myDetails["database"] = dbname;
                                            melsecTags.MelsecRequest = myDetails;
                                            melsecTags.MelsecRequest["connectorname"] = connector["connectorname"].ToString();
                                            melsecTags.MelsecTag(table, "UPDATE");
                                            melsecTags.ShowDialog();
                                        }
                                    }
                                }
                            }
                            break;
                        case "OPC-DA-NEW":
                            // Both OPC-DA types go through update_opcda, and the dstype passed
                            // there picks the old or the new port.
                            update_opcda(dbname, table, dstype, collection);
                            break;
                        case "OPC-DA":
                            update_opcda(dbname, table, dstype, collection);
                            break;
                        case "OPC-UA":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                var details = JObject.Parse(connector["details"].ToString());
                                // Connectors without a url detail are skipped for OPC-UA.
                                if (details.ContainsKey("url"))
                                {
                                    // OPC-UA connectors are matched by their url detail, not by
                                    // name.
                                    if (dbname == details["url"].ToString())
                                    {
                                        string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                        Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                        myDetails.Add("collection", collection);
                                        myDetails.Add("database", dbname);
                                        OPC_UA opc = new OPC_UA(this);
                                        opc.Request = myDetails;
                                        opc.Request["operationtype"] = "UPDATE";
                                        // The root node is looked up by the server url in dbname.
                                        // The reply must hold a success key, or the lookup throws
                                        // into the outer catch.
                                        var rootnodedetail = opc.get_root_node(dbname);
                                        // The child nodes are pre-loaded only when the root node
                                        // lookup succeeds; otherwise the editor opens without
                                        // them.
                                        if (rootnodedetail["success"].ToString().ToLower() == "true")
                                        {
                                            string nodeid = rootnodedetail["root_node_id"].ToString();
                                            opc.get_child_node(nodeid, "false", null);
                                        }
                                        opc.ShowDialog();
                                    }
                                }
                            }
                            break;
                        case "MQTT":
                            // MQTT needs no connector lookup. The editor gets only the collection,
                            // and the row's path is passed as the topic.
                            Dictionary<string, object> mqtttabledetails = new Dictionary<string, object>();
                            mqtttabledetails.Add("collection", collection);
                            MQTT_Connector mqtt = new MQTT_Connector(this);
                            mqtt.MQTTRequest = mqtttabledetails;
                            mqtt.MQTTTopic(path, "UPDATE");
                            mqtt.ShowDialog();
                            break;
                        case "MONGODB-MQTT":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                {
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    MongoDB_MQTT_Connector mongomqtt = new MongoDB_MQTT_Connector(this);
                                    myDetails.Add("collection", collection);
                                    mongomqtt.MONGOMQTTDBRequest = myDetails;
                                    // The topic comes from the static field that the last
                                    // dataSourceDetails scan set.
                                    mongomqtt.topic_name = topic_name;
                                    mongomqtt.Get_Column_Info(table, "UPDATE");
                                    mongomqtt.ShowDialog();
                                }
                            }
                            break;
                        case "EXCEL":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                {
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    File_Excel_DataSource excel = new File_Excel_DataSource(this);
                                    myDetails.Add("collection", collection);
                                    excel.Excel_FileRequest = myDetails;
                                    // The editor is loaded with the sheet name from table in
                                    // UPDATE mode before it is shown.
                                    excel.ExcelSheet(table, "UPDATE", false);
                                    excel.ShowDialog();
                                }
                            }
                            break;
                        case "CSV":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                {
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    csv_metadata csvfile = new csv_metadata(this);
                                    myDetails.Add("collection", collection);
                                    csvfile.CSVRequest = myDetails;
                                    csvfile.CSVFile(table, "UPDATE");
                                    csvfile.ShowDialog();
                                }
                            }
                            break;
                        case "ETHERNET-IP":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                {
                                    // CompactLogix and ControlLogix connectors open the same data
                                    // source editor. Matching connectors whose name contains
                                    // neither family word open nothing.
                                    if (connector["connectorname"].ToString().ToLower().Contains("compactlogix") || connector["connectorname"].ToString().ToLower().Contains("controllogix"))
                                    {
                                        string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                        Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                        EthernetIP_CompactLogix ethernetIP = new EthernetIP_CompactLogix(this);
                                        myDetails.Add("collection", collection);
                                        // The data source id is passed as dsid, not as id as in
                                        // the other editors.
                                        myDetails.Add("dsid", id);
                                        ethernetIP.Request = myDetails;
                                        ethernetIP.Request["operationtype"] = "UPDATE";
                                        ethernetIP.ShowDialog();
                                    }
                                }
                            }
                            break;
                        case "MICROLOGIX":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                // MICROLOGIX matches any connector whose connectorname contains
                                // micrologix, regardless of dbname or path. server_path is read
                                // but not used.
                                if (connector["connectorname"].ToString().ToLower().Contains("micrologix"))
                                {
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    EthernetIP_MicroLogix_Datasource ethernetIP = new EthernetIP_MicroLogix_Datasource(this);
                                    myDetails.Add("collection", collection);
                                    ethernetIP.Request = myDetails;
                                    ethernetIP.Request["operationtype"] = "UPDATE";
                                    ethernetIP.Request["connectorname"] = connector["connectorname"].ToString();
                                    ethernetIP.ShowDialog();
                                }
                            }
                            break;
                        case "S7-TCP":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                {
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    S7_TCP_Metadata s7_tcp = new S7_TCP_Metadata(this);
                                    myDetails.Add("collection", collection);
                                    // S7-TCP receives the id and database through Request and
                                    // loads its data itself, with no table argument.
                                    myDetails.Add("id", id);
                                    myDetails.Add("database", dbname);
                                    s7_tcp.Request = myDetails;
                                    s7_tcp.Request["operationtype"] = "UPDATE";
                                    s7_tcp.ShowDialog();
                                }
                            }
                            break;
                        case "VTSCADA":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                    server_path = details["server_path"].ToString();
                                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                {
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    myDetails.Add("collection", collection);
                                    VTScada_DataSourceSettings vtscada = new VTScada_DataSourceSettings(this);
                                    vtscada.DBRequest = myDetails;
                                    vtscada.DBRequest["connectorname"] = connector["connectorname"].ToString();
                                    vtscada.Table(table, "UPDATE");
                                    vtscada.ShowDialog();
                                }
                            }
                            break;
                        case "VTSCADA_REST":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                var details = JObject.Parse(connector["details"].ToString());
                                if (details.ContainsKey("database"))
                                {
                                    string server_path = "";
                                    if (details.ContainsKey("server_path"))
                                        server_path = details["server_path"].ToString();
                                    // The REST variant matches on the database detail and on
                                    // connectorname as well as path, and stops at the first match.
                                    if (dbname == details["database"].ToString() && connectorname == connector["connectorname"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                    {
                                        string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                        Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                        myDetails.Add("collection", collection);
                                        VTScada_DataSourceSettings_Rest vtscada = new VTScada_DataSourceSettings_Rest(this);
                                        vtscada.DBRequest = myDetails;
                                        vtscada.DBRequest["connectorname"] = connector["connectorname"].ToString();
                                        vtscada.Table(table, "UPDATE");
                                        vtscada.ShowDialog();
                                        break;
                                    }
                                }
                            }
                            break;
                        case "SCADAvantage":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                var details = JObject.Parse(connector["details"].ToString());
                                if (details.ContainsKey("database"))
                                {
                                    string server_path = "";
                                    if (details.ContainsKey("server_path"))
                                        server_path = details["server_path"].ToString();
                                    // This case matches on connector name, connectorname and path,
                                    // skips connectors without a database detail, and stops at the
                                    // first match.
                                    if (dbname == connector["name"].ToString() && connectorname == connector["connectorname"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                                    {
                                        string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                        Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                        myDetails.Add("collection", collection);
                                        SCADAvantage_DataSourceSettings vtscada = new SCADAvantage_DataSourceSettings(this);
                                        vtscada.DBRequest = myDetails;
                                        vtscada.DBRequest["connectorname"] = connector["connectorname"].ToString();
                                        vtscada.Table(table, "UPDATE");
                                        vtscada.ShowDialog();
                                        break;
                                    }
                                }
                            }
                            break;
                        case "MS-Events":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                string server_path = "";
                                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                                // MS-Events matches on connector name alone. Every connector with
                                // that name opens its own dialog.
                                if (dbname == connector["name"].ToString())
                                {
                                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                    File_Event_Datasource excel = new File_Event_Datasource(this);
                                    myDetails.Add("collection", collection);
                                    excel.Request = myDetails;
                                    excel.Request["operationtype"] = "UPDATE";
                                    excel.ShowDialog();
                                }
                            }
                            break;
                        case "MONGODB-SQL":
                            foreach (Dictionary<string, object> connector in ConnectorList)
                            {
                                var details = JObject.Parse(connector["details"].ToString());
                                if (details.ContainsKey("server_path"))
                                {
                                    if (details.ContainsKey("database"))
                                    {
                                        // All three conditions must hold: the connector has both
                                        // server_path and database details, its database equals
                                        // the row's dbname, and its type is MONGODB-SQL.
                                        if (dbname == details["database"].ToString() && connector["type"].ToString() == "MONGODB-SQL")
                                        {
                                            string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                                            Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                                            MongoDBToSQL_Connector mongosql = new MongoDBToSQL_Connector(this);
                                            mongosql.SQLDBRequest = myDetails;
                                            mongosql.SQLDBRequest["collection"] = collection;
                                            // The editor is told it serves an export connector,
                                            // and database is set from the row.
                                            mongosql.SQLDBRequest["connector_type"] = "EXPORT";
                                            mongosql.SQLDBRequest["database"] = dbname;
                                            mongosql.Get_Column_Info(table, "UPDATE");
                                            mongosql.ShowDialog();
                                        }
                                    }
                                }
                            }
                            break;
                        case "windows_user_events":
                            Dictionary<string, object> DataSource = new Dictionary<string, object>();
                            // This takes the first windows_user_events data source in
                            // DataSourceList, not necessarily the selected row. If there is none,
                            // the empty dictionary makes the lookups below throw.
                            foreach (Dictionary<string, object> datasource in DataSourceList)
                            {
                                if (datasource["dstype"].ToString() == "windows_user_events")
                                {
                                    DataSource = datasource;
                                    break;
                                }
                            }
                            Dictionary<string, object> groupingtabledetails1 = new Dictionary<string, object>();
                            WindowsUserEvents wue = new WindowsUserEvents(this);
                            
                            // The selected data source's type, frequency and start_ep must be
                            // present, or the lookup throws and the outer catch reports it.
                            groupingtabledetails1.Add("type", DataSource["type"].ToString());
                            groupingtabledetails1.Add("table", table);
                            groupingtabledetails1.Add("frequency", DataSource["frequency"].ToString());
                            groupingtabledetails1.Add("start_ep", DataSource["start_ep"].ToString());
                            groupingtabledetails1.Add("id", id);
                            groupingtabledetails1.Add("dstype", dstype);

                            wue.EventRequest = groupingtabledetails1;                           
                            wue.ShowDialog();
                            break;
                        default:
                            // A dstype that no case handles reaches this message even with a row
                            // selected.
                            MessageBox.Show("Select Connector First", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Function : Edit Data Source\nTask : Editing Data Source from Metadatas\nError: " + er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Registering and connecting the redundant server pair in the OPC client, then opening the OPC DA tag editor
        public void update_opcda(string dbname, string tablename, string dstype, string collection)
        {
            // The port comes from the static old or new OPC-DA port field, set elsewhere.
            // OPC_DA.port is set to the same value for the editor.
            string port;
            // For example, OPC-DA uses the old port, and OPC-DA-NEW or any other value uses the
            // new one. The port is also stored on OPC_DA for the editor.
            if (dstype == "OPC-DA")
                port = OPC_DA.port = opc_da_old_port_number;
            else
                port = OPC_DA.port = opc_da_new_port_number;

            foreach (Dictionary<string, object> connector in ConnectorList)
            {
                string server_path = "";
                // This method has no try block around the loop, so a connector without details or
                // name throws to the edit handler's catch.
                var details = JsonConvert.DeserializeObject<Dictionary<string, object>>(connector["details"].ToString());
                if (details.ContainsKey("opc_servername"))
                    server_path = details["opc_servername"].ToString();
                // Connectors are matched on name and the primary OPC server name; a connector
                // without opc_servername matches any path.
                if (dbname == connector["name"].ToString() && (server_path == listViewSavedDataSources.SelectedItems[0].SubItems[4].Text.ToString() || server_path == ""))
                {
                    string displaydetails = JsonConvert.SerializeObject(connector["details"]);
                    Dictionary<string, object> myDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(displaydetails);
                    myDetails.Add("collection", collection);
                    OPC_DA opc_da = new OPC_DA(this);
                    // opc_da.Request and myDetails are the same dictionary, so dstype, added
                    // later, reaches the editor.
                    opc_da.Request = myDetails;
                    // Reading server_path throws KeyNotFoundException when it is absent. The
                    // exception propagates to the edit handler's catch before any service call.
                    myDetails["server_path"] = myDetails["server_path"];
                    string sec_opc_server_name = "";
                    if (myDetails.ContainsKey("opc_servername_sec"))
                        sec_opc_server_name = myDetails["opc_servername_sec"].ToString();
                    bool tagupdateStatus = false;

                    DataContractDefinition.AddRedundantPair ee = new DataContractDefinition.AddRedundantPair();
                    // projectname, opc_servername and failover are required. opc_servername_sec is
                    // optional and defaults to an empty secondary server.
                    ee.RedundantServerName = myDetails["projectname"].ToString();
                    ee.PrimaryServer = myDetails["opc_servername"].ToString();
                    ee.SecondaryServer = sec_opc_server_name;
                    // The failover setting is sent lowercased, and projectname names the redundant
                    // pair.
                    ee.ConnectionMode = myDetails["failover"].ToString().ToLower();
                    using (WebClient proxy = new WebClient())
                    {
                        proxy.Headers[HttpRequestHeader.ContentType] = "application/json";
                        // The data contract is written as JSON into the stream, and ToArray below
                        // sends those bytes as the POST body.
                        MemoryStream stream1 = new MemoryStream();
                        DataContractJsonSerializer ser1 = new DataContractJsonSerializer(typeof(DataContractDefinition.AddRedundantPair));
                        ser1.WriteObject(stream1, ee);


                        try
                        {
                            // The redundant pair must be registered before ConnectServer is
                            // called, and the second call runs only if the first returns true.
                            // Replies are plain "true" or "false" text; any other text throws
                            // FormatException. The outer catch swallows that without a message.
                            tagupdateStatus = System.Convert.ToBoolean(Encoding.ASCII.GetString(proxy.UploadData("http://localhost:" + port + "/EvdeMexService/AddRedundantPair", "POST", stream1.ToArray())));

                            if (tagupdateStatus)
                            {
                                DataContractDefinition.ConnectDefinition oData = new DataContractDefinition.ConnectDefinition();
                                oData.redundancyServerName = myDetails["projectname"].ToString();

                                using (WebClient proxy1 = new WebClient())
                                {
                                    proxy1.Headers[HttpRequestHeader.ContentType] = "application/json";
                                    MemoryStream stream2 = new MemoryStream();
                                    DataContractJsonSerializer ser2 = new DataContractJsonSerializer(typeof(DataContractDefinition.ConnectDefinition));
                                    ser2.WriteObject(stream2, oData);
                                    try
                                    {
                                        // A failure to connect is turned into false here, so the
                                        // user sees the start-client message rather than nothing.
                                        tagupdateStatus = System.Convert.ToBoolean(Encoding.ASCII.GetString(proxy1.UploadData("http://localhost:" + port + "/EvdeMexService/ConnectServer", "POST", stream2.ToArray())));
                                    }
                                    catch (Exception)
                                    {
                                        tagupdateStatus = false;
                                    }
                                    if (tagupdateStatus)
                                    {
                                        // dstype is set only after both calls succeed, right
                                        // before the editor loads the table.
                                        opc_da.Request["dstype"] = dstype;
                                        // The editor opens only after both calls succeed, with
                                        // dstype telling it which service variant it serves.
                                        opc_da.OPCUpdate(tablename, "UPDATE");
                                        opc_da.ShowDialog();
                                    }
                                    else
                                        MessageBox.Show("Please start OPC Client.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                                MessageBox.Show("Please start OPC Client.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                        catch (Exception)
                        {
                        }

                    }
                }
            }
        }
        /// <summary>
        /// to open the metasata browser to export the metadata
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            ExportImport export = new ExportImport(this);
            // The list is cleared before filling, so the dialog always sees only the current rows.
            export.list.Clear();
            if (listViewSavedDataSources.Items.Count > 0)
            {
                foreach (ListViewItem item in listViewSavedDataSources.Items)
                {
                    // The export dialog receives each data source's collection name from subitem
                    // 7.
                    export.list.Add(item.SubItems[7].Text);
                }
            }
            // The dialog opens even when there are no data sources and the list is empty.
            export.ShowDialog();
        }
        /// <summary>
        /// to open the restore database ui to restore the saved database file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRestore_Click(object sender, EventArgs e)
        {
            // The restore dialog gets this form and opens modally. No list is reloaded here after
            // it closes.
            ExportImport_Restore importfile = new ExportImport_Restore(this);
            importfile.ShowDialog();
        }
        //On Main form show   
        private void BelmeTor_Shown(object sender, EventArgs e)
        {
            //To Run Flask
            runServer();

           
        }

        //On Click of login button on Login Page
        private async void buttonLogin_Click(object sender, EventArgs e)
        {
            // Empty fields are rejected before any request is sent.
            if (textBoxUsername.Text == "" || textBoxPassword.Text == "")
            {
                MessageBox.Show("Enter Username and Password.", "Invalid Credentials", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // A new client is created per login attempt, apart from the shared Client used for
                // the connector service.
                HttpClient httpClient = new HttpClient();
                // The loader panel shows while panel1 is disabled, so a second login cannot start
                // during the requests.
                labelLoader.Text = "Verifying user credentials...";
                panelLoader.Show();
                panel1.Enabled = false;
                Dictionary<string, object> loginRequest = new Dictionary<string, object>();
                // This stays false unless the role check succeeds, and it decides at the end
                // whether the login panel hides.
                bool loginAllowed = false;
                loginRequest["username"] = textBoxUsername.Text;
                // Only the encrypted form of the password leaves this form.
                loginRequest["password"] = EncryptUsingCertificate(textBoxPassword.Text);
                // The type field tells the platform which tool is logging in. The logout requests
                // send the same value.
                loginRequest["type"] = "BelmeTor";
                string content = JsonConvert.SerializeObject(loginRequest, Newtonsoft.Json.Formatting.Indented);
                try
                {
                    var loginResponse = await httpClient.PostAsync((PlatformURL + "/api/ana/v1/users/login/"),
                                                   new StringContent(content, Encoding.UTF8, "application/json"));

                    // For example, a 401 reply shows the incorrect credentials message.
                    // loginAllowed stays false, so panel1 is re-enabled below.
                    if (!loginResponse.IsSuccessStatusCode)
                    {
                        panelLoader.Hide();
                        MessageBox.Show("Username/Password is incorrect.", "Invalid credentials", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        var responseBody = await loginResponse.Content.ReadAsStringAsync();
                        // The body must be a JSON object. Anything else throws into the catch,
                        // which reports a connection problem.
                        JObject responseObj = JObject.Parse(responseBody);

                        // A platform still in standardization refuses the login before the role is
                        // checked, and re-enables the login panel so the user can retry.
                        if (responseObj["standardization"] != null && responseObj["standardization"].ToString() == "in_progress")
                        {
                            panelLoader.Hide();
                            // The server's reason is shown when present, otherwise a fixed text.
                            string reason = responseObj["reason"]?.ToString() ?? "System is currently undergoing standardization changes. Please try again later.";
                            MessageBox.Show(reason, "Standardization in Progress", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            panel1.Enabled = true;
                            // The early return skips the final block, which is why panel1 is
                            // re-enabled just above.
                            return;
                        }

                        // The shared credentials are set before the role check, because
                        // GetHTTPAuthClient and the later logout read them. They stay set even
                        // when the role is refused.
                        common.USERNAME = textBoxUsername.Text;
                        common.PASSWORD = textBoxPassword.Text;
                        HttpClient httpAuthClient = common.GetHTTPAuthClient();
                        JObject jsonObject = new JObject();
                        // The role request asks the platform to bypass session handling for this
                        // lookup.
                        jsonObject.Add("bypass_session", true);
                        jsonObject.Add("username", textBoxUsername.Text);
                        var _content = new StringContent(jsonObject.ToString(), Encoding.UTF8, "application/json");

                        var response = await httpAuthClient.PostAsync(URLGetUserRole, _content);                        
                        if (response.IsSuccessStatusCode)
                        {
                            panelLoader.Hide();
                            var responseString = await response.Content.ReadAsStringAsync();
                            JObject output = JObject.Parse(responseString);
                            JToken deviceInfo = output.GetValue("role");
                            // The role value is converted to a string. A role of null makes
                            // ToLower below throw into the catch.
                            string userRole = deviceInfo.ToObject<string>();
                            // Only the role "admin", in any letter case, opens the manager. A
                            // response without a role throws, and the catch below reports it as a
                            // connection failure.
                            if (userRole.ToLower().Equals("admin"))
                                loginAllowed = true;
                            else
                            {
                                loginAllowed = false;
                                MessageBox.Show("You don't have sufficient privileges to configure the data soruces.",
                                "Not authorized", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception message is shown as the box's caption, with a fixed text as
                    // the body.
                    MessageBox.Show("Unable to connect to a server. Please verify if the IA_Webserver service is running or not.", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The login panel hides only for an admin; every failure path leaves it in place
                // with the input panel re-enabled.
                if (loginAllowed)
                {
                    // The login panel hides and LOGGED_IN is set, so a later close posts a logout.
                    panelLogin.Hide();
                    LOGGED_IN = true;
                }
                else
                {
                    panel1.Enabled = true;
                }                
            }
        }

        /// <summary>
        /// Set by UpdateCertFilePath in the constructor, and rebranded before any login can run.
        /// </summary>
        public static string certFilePath;
        /// <summary>
        /// The first certificate in the file at certFilePath is used, and its RSA public key
        /// encrypts the UTF-8 text with PKCS#1 v1.5 padding, returned as Base64. With a 2048-bit
        /// key the input may be at most 245 bytes. Any failure, including a missing file, returns
        /// an empty string, and the login request is then sent with that.
        /// </summary>
        public static string EncryptUsingCertificate(string data)
        {
            try
            {
                // The text is encoded as UTF-8 before encryption, so the size limit counts bytes,
                // not characters.
                byte[] plaintext = Encoding.UTF8.GetBytes(data);
                
                X509Certificate2Collection certificateCollection = new X509Certificate2Collection();
                // Import reads every certificate in the file. An unreadable or missing file throws
                // and returns an empty string.
                certificateCollection.Import(certFilePath);                
                // With an empty collection, the index throws and the method returns an empty
                // string.
                X509Certificate2 cert = certificateCollection[0];

                string return_payload = "";
                // The cast throws InvalidCastException for a key that is not RSA, which also
                // returns an empty string.
                using (RSA publicKey = (RSA)cert.PublicKey.Key)
                {                    
                    byte[] encryptedData = publicKey.Encrypt(plaintext, RSAEncryptionPadding.Pkcs1);
                    // For example, a 2048-bit key gives 256 encrypted bytes, which become a
                    // 344-character Base64 string.
                    return_payload = Convert.ToBase64String(encryptedData);
                }

                return return_payload;
            }
            catch(Exception)
            {
                return ""; 
            }
        }

        //Logging out the Datasourmanger application
        private async void button1_Click(object sender, EventArgs e)
        {
            string title = "BelmeTor";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show("Are you sure you want to logout?", title, buttons);
            // LOGGED_IN becomes false on logout, so closing the form afterwards does not send a
            // second logout.
            if (result == DialogResult.Yes)
            {                
                HttpClient httpClient = new HttpClient();
                Dictionary<string, object> logoutRequest = new Dictionary<string, object>();
                // The logout uses the name stored by the last successful credential check, not the
                // current textbox.
                logoutRequest["username"] = common.USERNAME;
                logoutRequest["type"] = "BelmeTor";
                string content = JsonConvert.SerializeObject(logoutRequest, Newtonsoft.Json.Formatting.Indented);
                try
                {
                    // The reply is not read, and failures are ignored, so the local logout happens
                    // whether or not the platform received it.
                    var loginResponse = await httpClient.PostAsync((PlatformURL + "/api/ana/v1/users/logout/"),
                                                   new StringContent(content, Encoding.UTF8, "application/json"));
                }
                catch (Exception)
                { }
                //Displaying the login panel
                panelLogin.Show();
                panel1.Enabled = true;
                textBoxUsername.Text = "";
                textBoxPassword.Text = "";
                LOGGED_IN = false;
            }
            else
            {

            }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            // The backup dialog gets this form and opens modally.
            ExportImport_Backup backup = new ExportImport_Backup(this);
            backup.ShowDialog();
        }

        private void btnPurgeDatabase_Click(object sender, EventArgs e)
        {
            // The purge action opens behind its own login dialog, which gets this form as
            // argument.
            Purge_Login login = new Purge_Login(this);
            login.ShowDialog();
        }

        private void buttonLaunchKeyBoard_Click(object sender, EventArgs e)
        {            
            // The keyboard is started from the tool folder under INSTALLDIR, the same path the
            // branding update rewrites.
            System.Diagnostics.Process.Start(INSTALLDIR + "\\tool\\keyboard\\OnDisplayKeyBoard.exe");
        }

        private void checkBoxShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Checked shows the password in clear text; unchecked masks it with the system
            // password character.
            if (checkBoxShowPassword.Checked)
            {
                textBoxPassword.UseSystemPasswordChar = false;
            }
            else
            {
                textBoxPassword.UseSystemPasswordChar = true;
            }
        }

        /// <summary>
        /// Static, set from settings by UpdateCertFilePath in the constructor, so both keyboard
        /// buttons get the rebranded folder.
        /// </summary>
        public static string INSTALLDIR;
        private void button2_Click(object sender, EventArgs e)
        {            
            // This starts the same keyboard executable as the other keyboard button. FormClosing
            // kills it by process name.
            System.Diagnostics.Process.Start(INSTALLDIR + "\\tool\\keyboard\\OnDisplayKeyBoard.exe");
        }

        private void UpdateCertFilePath()
        {
            // Reset returns the user-scoped settings to their defaults, so the rebranding below
            // always starts from the default paths.
            Properties.Settings.Default.Reset();
            certFilePath = Properties.Settings.Default.CertFilePath;
            INSTALLDIR = Properties.Settings.Default.INSTALLDIR;
            // The literal Jalvino in the default paths is replaced with the brand name read from
            // the registry.
            if (certFilePath.Contains("Jalvino"))
            {
                // Regex.Replace swaps every occurrence of the token for BRAND_NAME_REG. A $ in the
                // brand value would be read as a substitution pattern, and an empty brand value
                // simply removes the token.
                certFilePath = System.Text.RegularExpressions.Regex.Replace(certFilePath, "Jalvino", BRAND_NAME_REG);
                // The new certificate path is written to settings, but Save is called only in the
                // INSTALLDIR branch below, so it is persisted only when that branch also runs.
                Properties.Settings.Default.CertFilePath = certFilePath;
            }
            else
            { }
            if (INSTALLDIR.Contains("Jalvino"))
            {
                // INSTALLDIR gets the same replacement, and Save then writes both changed
                // settings, the certificate path included.
                INSTALLDIR = System.Text.RegularExpressions.Regex.Replace(INSTALLDIR, "Jalvino", BRAND_NAME_REG);
                Properties.Settings.Default.INSTALLDIR = INSTALLDIR;
                Properties.Settings.Default.Save();
            }
            else
            { }
        }
    }
}
