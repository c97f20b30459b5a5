/*
 * Collects a project name and a database file path, derives the database name from the file name,
 * and posts them as JSON to a connector service on the local machine. For an edit, loadData is
 * called first: it fetches the stored connector, fills the boxes, and sets OperationType and
 * indexs for the later save. Save validates the three fields and writes them into the shared
 * Request dictionary. In UPDATE mode it first asks the service how many metadata entries exist and
 * may ask the user to confirm. save_update_connector then posts Request and, on success, makes the
 * owning BelmeTor form reload its lists.
 */
namespace BelmeTor
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Net.Http;
    using System.Text;
    using System.Windows.Forms;

    public partial class TiaSQLiteLoginPage : Form
    {
        #region VARIABLE_DECLARATION
        /// <summary>
        /// A single static client is shared by every instance of this form, so all requests reuse
        /// one connection pool.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        public string TargetURL = null;

        public string SQLServerPath
        {
            get
            {
                return this.textBoxServerPath.Text;
            }
            set
            {
                this.textBoxServerPath.Text = value;
            }
        }
        public string SQLProjectName
        {
            get
            {
                return this.textBoxProjectName.Text;
            }
            set
            {
                this.textBoxProjectName.Text = value;
            }
        }
        public string SQLDatabase
        {
            get
            {
                return this.TextBoxdatabase.Text;
            }
            set
            {
                this.TextBoxdatabase.Text = value;
            }
        }

        /// <summary>
        /// Request accumulates keys across calls and is posted whole on each save. Keys written by
        /// loadData (old_server_path, old_database) travel with the next save.
        /// </summary>
        public IDictionary<string, string> Request = new Dictionary<string, string>();
        public IDictionary<string, string> UpdateRequest = new Dictionary<string, string>();
        public string OperationType = "";
        public string ConnectorName = "";

        /// <summary>
        /// Stays 0 for a new connector. loadData replaces it with the index of the connector being
        /// edited.
        /// </summary>
        private int indexs = 0;
        private string urltype = "";
        private string port = "";

        /// <summary>
        /// The host form passed to the constructor. It is reloaded after a successful save.
        /// </summary>
        private BelmeTor ds = null;
        #endregion END_DECLARATION

        #region TARGET_URL
        public string targetUrl(string connectortype, string port)
        {
            string host = "127.0.0.1";
            string aport = port;
            return TargetURL = "http://" + host + ":" + aport + "/connector/" + connectortype;
        }
        #endregion END_TRAGET_URL

        #region SAVE_BUTTON
        /// <summary>
        /// Async void: errors from the count request are caught and shown in a message box. All three fields
        /// must be non-empty before anything is sent. Empty fields turn their labels red.
        /// </summary>
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // When ConnectorName is empty, Request must already hold a "ConnectorName" entry.
            // Otherwise the dictionary lookup throws before any validation runs.
            if (this.ConnectorName == "") this.ConnectorName = this.Request["ConnectorName"].ToString();

            // If any field is empty, nothing is sent. Each label turns red when its field is empty
            // and black when it is filled, so a retry clears earlier marks.
            if (SQLServerPath == "" || SQLProjectName == "" || SQLDatabase == "")
            {
                if (SQLServerPath == "") labelServerPath.ForeColor = Color.Red;
                else labelServerPath.ForeColor = Color.Black;
                if (SQLProjectName == "") labelProjectName.ForeColor = Color.Red;
                else labelProjectName.ForeColor = Color.Black;
                if (SQLDatabase == "") labelDatabase.ForeColor = Color.Red;
                else labelDatabase.ForeColor = Color.Black;
            }
            else
            {
                this.Request["server_path"] = SQLServerPath;
                this.Request["projectname"] = SQLProjectName;
                this.Request["database"] = SQLDatabase;

                // Any OperationType other than exactly "UPDATE", including the default empty
                // string, is sent as "NEW".
                if (OperationType != "UPDATE")
                {
                    this.Request["OperationType"] = "NEW";
                }
                else this.Request["OperationType"] = "UPDATE";

                this.Request["ConnectorName"] = this.ConnectorName;
                this.Request["index"] = indexs.ToString();

                urltype = "tia-sqlite";
                port = "60009";
               
                TargetURL = this.targetUrl(urltype, port);
               
                if (OperationType == "UPDATE") 
                {
                    var contentUp = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
                    int output;
                    try
                    {
                        // The service answers with a JSON string that holds a number, so it is
                        // deserialized as a string and then parsed. A network, JSON or parse error
                        // ends the save here with a message box.
                        var responseUp = await Client.PostAsync(TargetURL + "/connector-count/", new StringContent(contentUp, System.Text.Encoding.UTF8, "application/json"));
                        var responseStringUp = await responseUp.Content.ReadAsStringAsync();
                        output = int.Parse(JsonConvert.DeserializeObject<string>(responseStringUp));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // A count above zero means metadata already exists for this connector, so the
                    // save goes ahead only if the user answers Yes. A count of zero or less saves
                    // without asking.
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
        #endregion END_SAVE_BUTTON

        #region SAVE_UPDATE_CONNECCTOR
        /// <summary>
        /// Async void, so callers get control back before the post finishes and cannot observe its
        /// outcome. All results and errors are reported through message boxes here.
        /// </summary>
        public async void save_update_connector()
        {
            var content = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
            int index;
            try
            {
                var response = await Client.PostAsync(TargetURL + "/test-sql-connection/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                // The service returns an integer status: positive means saved, 0 means already
                // saved, negative means the connection failed.
                index = JsonConvert.DeserializeObject<int>(responseString);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (index > 0)
            {
                MessageBox.Show("RDB Database connection details saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Records the values just saved as the "old" ones, so a later update from this
                // same form sends them as the previous path and database.
                Request["old_server_path"] = Request["server_path"].ToString();
                Request["old_database"] = Request["database"].ToString();
                ds.LoadConnectors();
                ds.LoadDataSources();
            }
            else if (index == 0) MessageBox.Show("RDB database connection are already saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("Not able to connect RDB Database", "status", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
        #endregion END_SAVE_UPDATE_CONNECTOR
        
        #region LOAD_DATA
        /// <summary>
        /// Errors from parsing index, posting, or reading missing keys in the response are all
        /// caught together and shown in one message box. Any boxes already filled before the error
        /// keep their values.
        /// </summary>
        public async void loadData(string index, string type, string operationtype, string name)
        {
            try
            {


                this.indexs = int.Parse(index);
                this.OperationType = operationtype;

                UpdateRequest["index"] = index;
                UpdateRequest["OperationType"] = operationtype;
                UpdateRequest["type"] = type;
                UpdateRequest["name"] = name;

                urltype = "tia-sqlite";
                port = "60009";

                TargetURL = targetUrl(urltype, port);

                var content = JsonConvert.SerializeObject(UpdateRequest, Newtonsoft.Json.Formatting.Indented);
                var response = await Client.PostAsync(TargetURL + "/get-connector/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();

                // Each row overwrites the boxes, so when several rows come back the last one wins.
                // An empty list leaves the boxes unchanged.
                List<Dictionary<string, object>> column_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

                foreach (Dictionary<string, object> data in column_list)
                {
                    // Setting the path fires textBoxServerPath_TextChanged, which may put a file
                    // name into the database box. The next lines then replace it with the stored
                    // database name, so this order matters.
                    this.textBoxServerPath.Text = Request["old_server_path"]= data["server_path"].ToString();
                    this.textBoxProjectName.Text = data["projectname"].ToString();
                    this.TextBoxdatabase.Text = Request["old_database"] = data["database"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion END_LOAD_DATA

        #region RESET_BUTTON
        /// <summary>
        /// Only the path and project name are cleared. The database box keeps its value, since it
        /// is disabled and is filled only from the path.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            SQLServerPath = "";
            SQLProjectName = "";
        }
        #endregion END_RESET_BUTTON

        #region URL_CHANGED
        /// <summary>
        /// Inhere textbox changed after putting the filepath into textbox for Database name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxServerPath_TextChanged(object sender, EventArgs e)
        {
            // The extension is matched anywhere in the text, case-insensitively, not only at the
            // end. ".rdb" does not contain ".db", so both checks are needed.
            if (textBoxServerPath.Text.ToLower().Contains(".rdb"))
            {
                // The last backslash-separated part becomes the database name. For example,
                // "C:\data\plant.db" gives "plant.db". A path without backslashes is used whole.
                var dbname = textBoxServerPath.Text.ToString().Split('\\');
                TextBoxdatabase.Text = dbname[dbname.Length - 1];
            }

            else if (textBoxServerPath.Text.ToLower().Contains(".db"))
            {
                var dbname = textBoxServerPath.Text.ToString().Split('\\');
                TextBoxdatabase.Text = dbname[dbname.Length - 1];
            }
        }
        #endregion END_URL_CHANGED

        #region UPLOAD_FILE
        /// <summary>
        /// Picking a file sets the path box, which fires TextChanged and fills the database name.
        /// If the dialog is cancelled, both boxes are left unchanged.
        /// </summary>
        private void buttonUploadFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                openFileDialog.Filter = "All database files (*.rdb;*.db)|*.rdb;*.db";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (openFileDialog.FileName != "")
                    {
                        this.textBoxServerPath.Text = openFileDialog.FileName.ToString();
                    }
                }
            }
        }
        #endregion END_UPLOAD_FILE
    }
}
