/*
 * Collects SQL Server connection details for a connector and sends them as JSON to a connector web
 * service whose host comes from the registry and whose port and path come from the connector type.
 * Request must already hold ConnectorName and ConnectorType before loadData or a save runs, since
 * both read those keys. Server and database drop-downs are filled by SMO instance enumeration and
 * by querying sys.databases. For edits, loadData fetches the stored record and prefills the
 * controls; buttonSave_Click then validates, completes Request, rebuilds TargetURL and either
 * opens the WinCC alarm dialog or posts through save_update_connector. While SMO enumeration
 * blocks the UI thread, a BackgroundWorker shows a loader dialog.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Management;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.Win32;
using Newtonsoft.Json;
using static BelmeTor.BelmeTor;

#endregion

namespace BelmeTor
{
    public partial class SQLLoginPage : Form
    {
        /// <summary>
        /// Base address of the connector service, rebuilt by targetUrl; endpoint paths such as
        /// /get-connector/ are appended to it for each post.
        /// </summary>
        public string TargetURL;

        /// <summary>
        /// One static HttpClient is shared by every instance of the form for all posts.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// d is the main form, kept in ds so its connector and data source lists can be reloaded
        /// after a successful save.
        /// </summary>
        public SQLLoginPage(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                // Loads icon.ico from the startup folder; any failure is swallowed, so the
                // designer icon stays.
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch
            {
            }

            ds = d;
            // CancelAsync is called from findServer and closeLoader, and BackgroundWorker throws
            // InvalidOperationException on CancelAsync unless cancellation support is on.
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += bw_DoWork;
        }


        /// <summary>
        ///     Getter / Setter for Username textbox
        /// </summary>
        public string SQLServerUsername
        {
            get => textBoxUsername.Text;
            set => textBoxUsername.Text = value;
        }


        /// <summary>
        ///     Getter / Setter for Password textbox
        /// </summary>
        public string SQLServerPassword
        {
            get => textBoxPassword.Text;
            set => textBoxPassword.Text = value;
        }

        /// <summary>
        /// JSON body for connector-count, test-sql-connection and create-metadata, and the
        /// dictionary handed to the WinCC alarm dialog; keys accumulate across saves on the same
        /// form.
        /// </summary>
        public Dictionary<string, object> Request = new Dictionary<string, object>();
        /// <summary>
        /// JSON body for get-connector in loadData: index, OperationType, type and name.
        /// </summary>
        public IDictionary<string, string> UpdateRequest = new Dictionary<string, string>();

        public string OperationType = "";
        public string ConnectorName = "";
        /// <summary>
        /// Connector index parsed in loadData; stays 0 for a new connector and is sent as
        /// Request["index"].
        /// </summary>
        private int indexs = 0;
        /// <summary>
        /// urltype and port persist between calls, so a connector type not matched on save reuses
        /// whatever loadData or an earlier save set.
        /// </summary>
        private string urltype = "";
        private string port = "";

        private BelmeTor ds = null;

        /// <summary>
        /// Runs bw_DoWork, which shows the loader modally on the worker thread so it stays
        /// responsive while findServer blocks the UI thread.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();

        /// <summary>
        /// Current loading dialog; findServer replaces it before each run and closeLoader closes
        /// whichever instance is stored here.
        /// </summary>
        loader loader = new loader();

        /// <summary>
        /// e.Argument is the loader passed to RunWorkerAsync, and ShowDialog blocks the worker
        /// until the dialog closes. The Shown handler closes the dialog at once if cancellation was
        /// already requested, covering the case where enumeration ends before the dialog has a
        /// handle. All exceptions are swallowed.
        /// </summary>
        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                loader dialog = (loader)e.Argument;
                dialog.Shown += (s, a) => { if (bw.CancellationPending) dialog.Close(); };
                if (!bw.CancellationPending)
                    dialog.ShowDialog();
            }
            catch
            {
            }
        }

        public string targetUrl(string connectortype, string port)
        {
            string url = "127.0.0.1";
            string portno = port;
            RegistryKey registrykey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\" + BelmeTor.BRAND_NAME_REG + "\\web");

            if (registrykey != null)
            {
                object registrykeyValue = registrykey.GetValue("webserver");

                if (registrykeyValue != null)
                {
                    url = registrykeyValue.ToString();
                }
                else
                {
                    url = "127.0.0.1";
                }
            }

            // Also stores the result in TargetURL as a side effect.
            return TargetURL = "http://" + url + ":" + portno + "/connector/" + connectortype;
        }


        /// <summary>
        /// Save Button - add/Update SQL connector details into database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // Falls back to the name in Request; if that key is also absent, the indexer throws
            // KeyNotFoundException.
            if (ConnectorName == "")
                ConnectorName = Request["ConnectorName"].ToString();

            // Server and database are always required; username and password are required only
            // when Windows authentication is unchecked.
            if ((comboBoxServerName.Text == "" ||
                    comboBoxDatabaseName.Text == "") ||
                (!checkBoxUseWindowsAuthentication.Checked &&
                 (SQLServerUsername == "" || SQLServerPassword == "")))
            {
                // Mark blank textboxes in red to make the user aware that they are mandatory


                if (comboBoxServerName.Text == "")
                    labelServerPath.ForeColor = Color.Red;
                else
                    labelServerPath.ForeColor = Color.Black;
                if (comboBoxDatabaseName.Text == "")
                    labelDatabaseName.ForeColor = Color.Red;
                else
                    labelDatabaseName.ForeColor = Color.Black;
                // Every label is recolored on each failed attempt, so a field filled since the
                // last try turns black again.
                if (SQLServerUsername == "")
                    labelUsername.ForeColor = Color.Red;
                else
                    labelUsername.ForeColor = Color.Black;
                if (SQLServerPassword == "")
                    labelPassword.ForeColor = Color.Red;
                else
                    labelPassword.ForeColor = Color.Black;
            }
            else
            {
                Request["server_path"] = comboBoxServerName.Text;
                Request["database"] = comboBoxDatabaseName.Text;
                // With Windows authentication, blank credentials are sent. OperationType is
                // "UPDATE" only when the field is exactly "UPDATE"; any other value, including
                // empty, becomes "NEW".
                if (checkBoxUseWindowsAuthentication.Checked)
                {
                    Request["username"] = "";
                    Request["password"] = "";
                    if (OperationType != "UPDATE")
                    {
                        Request["OperationType"] = "NEW";
                    }
                    else
                        Request["OperationType"] = "UPDATE";
                }
                else
                {
                    Request["username"] = SQLServerUsername;
                    Request["password"] = SQLServerPassword;
                    if (OperationType != "UPDATE")
                    {
                        Request["OperationType"] = "NEW";
                    }
                    else
                        Request["OperationType"] = "UPDATE";
                }
               
                    Request["ConnectorName"] = ConnectorName;
                    Request["index"] = indexs.ToString();
                
                // Maps ConnectorType to service path and port, for example "TIA-SQL" gives tia on
                // 60008; an unlisted type leaves the previous urltype and port.
                if (Request["ConnectorType"].ToString() == "SQL")
                {
                    urltype = "sql";
                    port = "60006";
                }
                else if (Request["ConnectorType"].ToString() == "WINCC-SQL")
                {
                    urltype = "wincc";
                    port = "60011";
                }
                else if (Request["ConnectorType"].ToString() == "TIA-SQL")
                {
                    urltype = "tia";
                    port = "60008";
                }
                else if (Request["ConnectorType"].ToString() == "PCS7-SQL")
                {
                    urltype = "pcs7";
                    port = "60022";
                }
                else if (Request["ConnectorType"].ToString() == "ABB-SQL")
                {
                    urltype = "abb";
                    port = "60070";
                }

                TargetURL =targetUrl(urltype, port);

                // The WinCC alarm/event connector is handed to its own dialog instead of being
                // posted here. Blank username and password keys are removed first, so that dialog
                // sees Windows authentication as the keys being absent.
                if (Request["ConnectorName"].ToString() == "WinCC Alarm / Event")
                {
                    try
                    {
                        WinccConnector_AlarmEvent wincc = new WinccConnector_AlarmEvent(ds);

                        if (Request.ContainsKey("username"))
                        {
                            if (Request["username"].ToString() == "")
                            {
                                Request.Remove("username");
                            }
                        }

                        if (Request.ContainsKey("password"))
                        {
                            if (Request["password"].ToString() == "")
                            {
                                Request.Remove("password");
                            }
                        }

                        wincc.SQLDBRequest = Request;
                        wincc.SQLDBRequest["connectorname"] = Request["ConnectorName"];
                        wincc.ShowDialog();
                       
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    
                }
                else
                {

                    // Before updating, asks the service for a count; a positive count means
                    // related metadata exists and the user must confirm with Yes, otherwise
                    // nothing is saved.
                    if (OperationType == "UPDATE")
                    {
                        int output;
                        try
                        {
                            String contentUp = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
                            HttpResponseMessage responseUp = await Client.PostAsync(TargetURL + "/connector-count/", new StringContent(contentUp, Encoding.UTF8, "application/json"));
                            String responseStringUp = await responseUp.Content.ReadAsStringAsync();
                            // The response is a JSON string holding a number, for example "\"3\""
                            // gives "3" and then 3; a network error or non-numeric reply shows the
                            // message and aborts the save.
                            output = int.Parse(JsonConvert.DeserializeObject<string>(responseStringUp));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        if (output > 0)
                        {
                            DialogResult dialogResult = MessageBox.Show("Information is present in metadata.\nDo you really wants to update project?\nIf you pressed yes information will get updated from metadata also. ", "Status", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (dialogResult == DialogResult.Yes)
                            {
                                save_update_connector();
                            }
                        }
                        else
                        {
                            save_update_connector();
                        }
                    }
                    else
                    {
                        save_update_connector();
                    }

                }
            }
        }


        /// <summary>
        /// async void, so buttonSave_Click does not wait for it and it catches its own exceptions.
        /// Posts Request to test-sql-connection, whose JSON integer reply decides the outcome:
        /// above 0 saved, 0 already saved, below 0 unable to connect.
        /// </summary>
        public async void save_update_connector()
        {
          try
          {
            string content = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Client.PostAsync(TargetURL + "/test-sql-connection/", new StringContent(content, Encoding.UTF8, "application/json"));
            String responseString = await response.Content.ReadAsStringAsync();
            int index = JsonConvert.DeserializeObject<int>(responseString);

            if (index > 0)
            {
                MessageBox.Show("SQL connection details saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Copies the saved server and database into the old_ keys, so a later save on the
                // same form sends them as the previous values.
                Request["old_server_path"] = Request["server_path"].ToString();
                Request["old_database"] = Request["database"].ToString();
                ds.LoadConnectors();
                // PCS7 connectors also get a create-metadata call; only a reply of "SUCCESS" is
                // reported, and any other reply is silent.
                if (Request["ConnectorType"].ToString() == "PCS7-SQL")
                {
                    string content1 = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
                    HttpResponseMessage response1 = await Client.PostAsync(TargetURL + "/create-metadata/", new StringContent(content1, Encoding.UTF8, "application/json"));
                    String responseString1 = await response1.Content.ReadAsStringAsync();
                    string output = JsonConvert.DeserializeObject<string>(responseString1);
                    if (output == "SUCCESS")
                    {
                        MessageBox.Show("Metadata added in MongoDB. You can import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                // Runs for every successful save, after any PCS7 metadata step has finished.
                ds.LoadDataSources();

            }
            else if (index == 0)
                MessageBox.Show("SQL connection are already saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("Not able to connect SQL Server", "status", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }

        /// <summary>
        /// Prepares the form to edit a stored connector: records index and operation, resolves the
        /// service URL, posts UpdateRequest to get-connector and fills the controls from the reply.
        /// Plain SQL is detected from Request's ConnectorType; other types come from the type
        /// argument, and anything unlisted falls back to tia on 60008. For example, type "ABB-SQL"
        /// gives abb on 60070.
        /// </summary>
        public async void loadData(string index, string type, string operationtype, string name)
        {
            try
            {
                ConnectorName = Request["ConnectorName"].ToString();
                string connectortype = Request["ConnectorType"].ToString();
                // A non-numeric index throws FormatException, which the catch below shows as a
                // message.
                indexs = int.Parse(index);
                OperationType = operationtype;
                UpdateRequest["index"] = index;
                UpdateRequest["OperationType"] = operationtype;
                UpdateRequest["type"] = type;
                UpdateRequest["name"] = name;

                if (connectortype == "SQL")
                {
                    urltype = "sql";
                    port = "60006";
                }
                else if (type == "WINCC-SQL")
                {
                    urltype = "wincc";
                    port = "60011";
                }
                else if (type == "PCS7-SQL")
                {
                    urltype = "pcs7";
                    port = "60022";
                }
                else if (type == "ABB-SQL")
                {
                    urltype = "abb";
                    port = "60070";
                }
                else
                {
                    urltype = "tia";
                    port = "60008";
                }

                TargetURL = targetUrl(urltype, port);

                string content = JsonConvert.SerializeObject(UpdateRequest, Newtonsoft.Json.Formatting.Indented);

                HttpResponseMessage response = await Client.PostAsync(TargetURL + "/get-connector/", new StringContent(content, Encoding.UTF8, "application/json"));
                String responseString = await response.Content.ReadAsStringAsync();

                // A reply of "null" deserializes to null and makes the foreach throw, which is
                // caught. With several rows, each one overwrites the controls, so the last row
                // wins.
                List<Dictionary<string, object>> column_list = JsonConvert
                    .DeserializeObject<List<Dictionary<string, object>>>(responseString);

                foreach (Dictionary<string, object> data in column_list)
                {
                    Request["old_server_path"] = data["server_path"].ToString();
                    // SelectedText writes into the combo box's editable text rather than choosing
                    // an item from its list.
                    comboBoxServerName.SelectedText = data["server_path"].ToString();
                    Request["old_database"] = data["database"].ToString();
                    comboBoxDatabaseName.SelectedText = data["database"].ToString(); 
                    // Windows authentication is inferred when the username key is absent or both
                    // credentials are blank; a present username without a password key throws
                    // KeyNotFoundException.
                    if (data.ContainsKey("username"))
                    {
                        if (data["username"].ToString() == "" && data["password"].ToString() == "")
                        {
                            checkBoxUseWindowsAuthentication.Checked = true;
                            textBoxUsername.Text = "";
                            textBoxPassword.Text = "";
                        }
                        else
                        {
                            textBoxUsername.Text = data["username"].ToString();
                            textBoxPassword.Text = data["password"].ToString();
                        }
                    }
                    else
                    {
                        checkBoxUseWindowsAuthentication.Checked = true;
                        textBoxUsername.Text = "";
                        textBoxPassword.Text = "";
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            
        }

        /// <summary>
        ///     Reset button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            // SelectedIndex -1 clears the selection; the Windows authentication checkbox keeps its
            // state.
            comboBoxServerName.SelectedIndex = -1;
            comboBoxDatabaseName.SelectedIndex = -1;
            SQLServerUsername = "";
            SQLServerPassword = "";
        }

        private void SQLLoginPage_Load(object sender, EventArgs e)
        {
            // Setting the radio button raises CheckedChanged, so local servers are enumerated
            // every time the form loads.
            radioButtonLocal.Checked = true;
        }

        private void radioButtonLocal_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonLocal.Checked)
                findServer(true);
        }

        /// <summary>
        /// Runs on the UI thread. It starts the loader on the worker unless one is already running,
        /// waits a second, then enumerates servers through SMO; flag true limits the search to
        /// local instances. The loader is closed and the worker cancelled on both success and
        /// failure.
        /// </summary>
        public void findServer(bool flag)
        {
            if (!bw.IsBusy)
            {
                loader = new loader();
                bw.RunWorkerAsync(loader);
            }

            // Blocks the UI thread for one second so the loader can appear before enumeration
            // starts.
            System.Threading.Thread.Sleep(1000);
            
            try
            {
                // Returns a DataTable whose first column is the instance name; names already in
                // the list are skipped, and the sorted combo box orders them.
                var temp = SmoApplication.EnumAvailableSqlServers(flag);
                comboBoxServerName.Items.Clear();
                foreach (DataRow dataRow in temp.Rows)
                {
                    if (!comboBoxServerName.Items.Contains(dataRow[0].ToString()))
                        comboBoxServerName.Items.Add(dataRow[0].ToString());
                }
                this.Invoke((MethodInvoker)delegate
                {
                    closeLoader();
                });
                bw.CancelAsync();
            }
            catch
            {
                this.Invoke((MethodInvoker)delegate
                {
                    closeLoader();
                });
                bw.CancelAsync();
            }
        }

        /// <summary>
        /// CancelAsync sets CancellationPending, so a dialog not yet shown closes itself in its
        /// Shown handler. A dialog that is already shown is closed through BeginInvoke on the
        /// thread that owns its handle, and only while that handle exists and is not disposed.
        /// </summary>
        private void closeLoader()
        {
            bw.CancelAsync();
            loader l = loader;
            if (l.IsHandleCreated && !l.IsDisposed)
            {
                try
                {
                    l.BeginInvoke((MethodInvoker)l.Close);
                }
                catch
                {
                }
            }
        }
            

        private void radioButtonNetwork_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNetwork.Checked)
                findServer(false);
        }

        /// <summary>
        /// With an empty server name nothing happens. Integrated security is the default; SQL
        /// authentication is used only when both username and password are typed, whatever the
        /// checkbox says. For example, server "." with user "sa" and a password gives a SQL login
        /// connection.
        /// </summary>
        private void buttonDatabaseList_Click(object sender, EventArgs e)
        {
            if (comboBoxServerName.Text != "")
            {
                SqlConnectionStringBuilder connectionBuilder = new SqlConnectionStringBuilder();
                connectionBuilder.DataSource = comboBoxServerName.Text;
                connectionBuilder.IntegratedSecurity = true;
                if (textBoxUsername.Text != "" && textBoxPassword.Text != "")
                {
                    connectionBuilder.IntegratedSecurity = false;
                    connectionBuilder.UserID = textBoxUsername.Text;
                    connectionBuilder.Password = textBoxPassword.Text;
                }
                string connectionString = connectionBuilder.ConnectionString;

                try
                {
                    using (SqlConnection connection = new SqlConnection(connectionString))
                    {
                        comboBoxDatabaseName.Items.Clear();
                        comboBoxDatabaseName.SelectedItem = -1;
                        connection.Open();
                        using (SqlCommand command = new SqlCommand("SELECT * from sys.databases", connection))
                        {
                            using (SqlDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Column 0 of sys.databases is the database name; duplicates
                                    // are skipped.
                                    if (!comboBoxDatabaseName.Items.Contains(reader[0].ToString()))
                                        comboBoxDatabaseName.Items.Add(reader[0].ToString());
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An "Instance failure." error is shown as a credentials hint, and every other
                    // error shows its own message.
                    if (ex.Message.Contains("Instance failure."))
                    {
                        MessageBox.Show("Please try with correct username and password", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
        }
    }
}
