/*
 * Lets the user pick tags for a WinCC connector from the columns of a SQL table and hands them to
 * shared state in CommonVariables. The caller fills SQLRequest before showing the form. Load then
 * asks the backend for the table list, except for the alarm/event connector, which has no table
 * choice. Get Columns posts the request again to load the chosen table's column details into the
 * grid and into COLUMN_LIST, which the search box filters. Add turns the ticked rows into tag
 * dictionaries and merges them into CommonVariables.SELECTED_TAGS. GRIDCOLUMNINDICES and the check
 * box column inserted in Load must exist before any row is built.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace BelmeTor
{
    public class TC_WINCC : Form
    {
        /// <summary>
        /// Created once when the type is first used and shared by every instance of the form.
        /// SQLTable uses this client, while Load makes its own.
        /// </summary>
        private static readonly HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
        public bool ONLY_DEVICE_CONFIGURATION_IS_ALLOWED = false;
        /// <summary>
        /// Row position used by UpdateDataGridView. At -1 it appends rows, and above 0 it replaces
        /// that row.
        /// </summary>
        private int ROW_INDEX = -1;
        private CheckBox headerCheckBox1 = new CheckBox();
        private CheckBox headerCheckBox2 = new CheckBox();
        /// <summary>
        /// Request body sent to both endpoints. The form reads "name", "connectorname",
        /// "server_path", "database", "metadata" and "OperationType" from it, and writes "db_table"
        /// and "OperationType" back into it.
        /// </summary>
        public Dictionary<string, object> SQLRequest = new Dictionary<string, object>();
        public string device_operation = "";
        public string device_name = "";
        public string operationTypes = "";
        public bool ROW_EDIT_MODE_IS_ON = false;
        public bool DEVICE_EDIT_MODE_IS_ON = false;
        /// <summary>
        /// Tags built by this form's Add presses, keyed by column name. They are merged into the
        /// shared CommonVariables.SELECTED_TAGS.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> SELECTED_TAGS = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Column details from the last successful get-column-details call. The search box filters
        /// this list without sending another request.
        /// </summary>
        private List<Dictionary<string, string>> COLUMN_LIST = new List<Dictionary<string, string>>();
        /// <summary>
        /// Maps "checkBoxColumn", "name", "type" and "sample" to grid column positions. Load fills
        /// it in two steps.
        /// </summary>
        private Dictionary<string, int> GRIDCOLUMNINDICES = new Dictionary<string, int>();

        public ListView listView = new ListView();
        public Dictionary<string, object> device_details = new Dictionary<string, object>();
        public Dictionary<string, Dictionary<string, object>> TAGS_LIST = new Dictionary<string, Dictionary<string, object>>();
        public Dictionary<string, object> device_list = new Dictionary<string, object>();

        public List<Dictionary<string, object>> devices = new List<Dictionary<string, object>>();

        /// <summary>
        /// Base address for the two endpoints used here, "get-sql-tables/" and
        /// "get-column-details/".
        /// </summary>
        public string TargetURL = CommonVariables.TARGETURL + "wincc/";

        /// <summary>
        /// Only its IsBusy state is read here, to decide whether a new spinner is shown.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Replaced with a new instance each time a request starts. Every close checks IsDisposed
        /// first, so closing twice is harmless.
        /// </summary>
        Spinner spinner = new Spinner();

        private IContainer components = null;
        private Panel panelSQlMaster;
        private ToolTip toolTip1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private Panel panel6;
        private Button buttonsearch;
        private Button buttonReset;
        private Button buttonRefreshConnectors;
        private TextBox textBoxSearch1;
        private Label labelDeciveName;
        private ComboBox comboBoxSQLTables;
        private Panel panel4;
        private Button button1;

        public TC_WINCC()
        {
            // Builds the designer layout, in which the grid holds only the three text columns. The
            // check box column is added later, in Load.
            InitializeComponent();
        }
        /// <summary>
        /// Builds one grid row from a column dictionary holding "name", "type" and "sample".
        /// SQLTable uses it when loading a table, and the search filter uses it when rebuilding the
        /// grid.
        /// </summary>
        private void UpdateDataGridView(Dictionary<string, string> _request)
        {
            // Cloning Rows[0] needs the grid to hold at least one row. With user row adding left
            // on, the trailing new-row placeholder is that row, so an empty grid still works.
            DataGridViewRow NewRow = (DataGridViewRow)dataGridView2.Rows[0].Clone();
            // These three lookups sit outside the try, so a missing key or unset index throws to
            // the caller.
            NewRow.Cells[GRIDCOLUMNINDICES["name"]].Value = _request["name"].ToString();
            NewRow.Cells[GRIDCOLUMNINDICES["type"]].Value = _request["type"].ToString();
            NewRow.Cells[GRIDCOLUMNINDICES["sample"]].Value = _request["sample"].ToString();
            try
            {
                // Only the alarm/event connector pre-ticks rows. Its required columns are matched
                // by lower-cased name, so "MsgNr" matches an entry "msgnr". A missing key or null
                // value is swallowed and leaves the row unticked.
                if (SQLRequest.ContainsKey("connectorname") && SQLRequest["connectorname"].ToString() == "WinCC Alarm / Event")
                {
                    if (CommonVariables.mandatory_tags_wincc.Contains(_request["name"].ToString().ToLower()))
                    {
                        NewRow.Cells[GRIDCOLUMNINDICES["checkBoxColumn"]].Value = true;
                    }
                }
            }
            catch (Exception) { }
            // With ROW_INDEX at its starting value of -1, rows are appended. A positive index
            // replaces that row in place. Index 0 is never replaced and falls through to Add.
            if (ROW_INDEX > 0)
            {
                dataGridView2.Rows.RemoveAt(ROW_INDEX);
                dataGridView2.Rows.Insert(ROW_INDEX, NewRow);
            }
            else dataGridView2.Rows.Add(NewRow);
        }
        /// <summary>
        /// Wired to CellContentClick in Load. It only writes to the console and changes no state.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Console.WriteLine("hello");
        }
        /// <summary>
        /// Runs once when the form loads. It sets up the check box column, fetches the table list
        /// unless the connector is alarm/event, restores the earlier table choice, and finally sets
        /// the text column indices.
        /// </summary>
        private async void SQL_AddTags_Load(object sender, EventArgs e)
        {
            // Serialized before any await, so the table request carries SQLRequest as it was when
            // the form loaded.
            var JSONString = JsonConvert.SerializeObject(SQLRequest, Newtonsoft.Json.Formatting.Indented);
            // A missing "name" key throws here, before any of the grid set-up below runs.
            string connectionName = SQLRequest["name"].ToString();

            // The header box goes over column 0's header cell. Its position is read before the
            // check box column is inserted, but that column takes the same left edge. The offsets
            // 9 and 6 place the 18-pixel box inside the 30-pixel column.
            Point headerCellLocation1 = this.dataGridView2.GetCellDisplayRectangle(0, -1, true).Location;
            this.headerCheckBox2.Location = new Point(headerCellLocation1.X + 9, headerCellLocation1.Y + 6);
            this.headerCheckBox2.BackColor = Color.White;
            this.headerCheckBox2.Size = new Size(18, 18);
            // Clicking the header box runs dataGridView2_CellClick, which copies its state to
            // every row.
            this.headerCheckBox2.Click += new EventHandler(dataGridView2_CellClick);
            this.dataGridView2.Controls.Add(this.headerCheckBox2);

            System.Windows.Forms.DataGridViewCheckBoxColumn column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            column.HeaderText = "";
            column.Width = 30;
            column.Name = "checkBoxColumn";
            this.dataGridView2.Columns.Insert(0, column);
            // Set right after the insert so the check box column is found by index. The text
            // columns get their indices at the end of Load.
            GRIDCOLUMNINDICES["checkBoxColumn"] = 0;
            this.dataGridView2.Columns["checkBoxColumn"].Frozen = true;
            this.dataGridView2.CellContentClick += new DataGridViewCellEventHandler(dataGridView1_CellClick);

            // This local client hides the static field, so the table-list request goes out on a
            // fresh authenticated client.
            var httpClient = CommonFunctions.GetHTTPAuthClient();

            // A new spinner is only shown when the worker is idle. Every path below closes it
            // again.
            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }

            // The alarm/event connector reads no table list, so the selector stays disabled and no
            // request is sent.
            if (SQLRequest.ContainsKey("connectorname") && SQLRequest["connectorname"].ToString() == "WinCC Alarm / Event")
            {
                comboBoxSQLTables.Enabled = false;
                try
                {
                    // Invoke closes the spinner on the UI thread. If Invoke throws, for example
                    // because the handle is not ready, the catch closes it directly.
                    this.Invoke((MethodInvoker)(() =>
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
                    if (!spinner.IsDisposed)
                        spinner.Close();
                }

            }
            else
            {
                comboBoxSQLTables.Enabled = true;

                // The table request carries the whole SQLRequest as indented JSON. The response
                // must be a JSON object: a string list under "data" on success, or strings,
                // optionally with "reason", on failure.
                HttpResponseMessage response = null;
                Dictionary<string, List<string>> responseStrSuccess = null;
                Dictionary<string, string> responseStrFailure = null;

                try
                {
                    // Any exception from the post, the read or the deserialization lands in the
                    // catch below. The catch turns every such exception into the same connection
                    // message.
                    response = await httpClient.PostAsync(TargetURL + "get-sql-tables/", new StringContent(JSONString, Encoding.UTF8, "application/json"));
                    String responseString = await response.Content.ReadAsStringAsync();

                    if (response.IsSuccessStatusCode)
                    {
                        // A body that is not an object of string lists throws here. The catch then
                        // reports it as a connection failure.
                        responseStrSuccess = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(responseString);
                    }
                    else
                    {
                        responseStrFailure = JsonConvert.DeserializeObject<Dictionary<string, string>>(responseString);
                    }
                }
                catch (Exception)
                {
                    // Clearing response makes the check after the spinner treat this path as a
                    // failure.
                    response = null;
                    responseStrSuccess = null;
                    responseStrFailure = new Dictionary<string, string>();
                    responseStrFailure["reason"] = "Not able to connect WinCC SQL Server";
                }
                try
                {
                    this.Invoke((MethodInvoker)(() =>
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
                    if (!spinner.IsDisposed)
                        spinner.Close();
                }

                // A null response covers the exception path. A non-success status covers an error
                // answer from the server.
                if (response == null || !response.IsSuccessStatusCode)
                {
                    // A failure without "reason" is passed over silently.
                    if (responseStrFailure != null && responseStrFailure.ContainsKey("reason"))
                    {
                        MessageBox.Show(responseStrFailure["reason"].ToString(), "Operation Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // A success body without "data" leaves the selector empty and shows no
                    // message.
                    if (responseStrSuccess.ContainsKey("data"))
                    {
                        List<string> table_list = responseStrSuccess["data"];
                        // An empty table list is taken to mean the SQL server could not be
                        // reached.
                        if (table_list.Count > 0)
                        {
                            comboBoxSQLTables.Enabled = true;

                            var data_source = new List<string>();

                            foreach (string table in table_list)
                            {
                                comboBoxSQLTables.Items.Add(table);
                            }
                            // DropDownList keeps the user to the returned table names.
                            comboBoxSQLTables.DropDownStyle = ComboBoxStyle.DropDownList;
                        }
                        else
                            MessageBox.Show("Not able to connect WinCC SQL Server", "Status",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            // Restores the table chosen in the previous session. An item that is not in the list
            // leaves the selection unchanged.
            if (CommonVariables.SELECTED_TABLE_NAME != "")
            {
                // SELECTED_TABLE_NAME is shared state that button1_Click writes. A form opened
                // later therefore starts on the table picked last time.
                comboBoxSQLTables.SelectedItem = CommonVariables.SELECTED_TABLE_NAME;
            }
            // In edit mode with metadata, the selector's enabled state is set again by connector
            // type before the table is reselected.
            if (CommonVariables.IS_EDIT_OPERATION)
            {
                // SQLRequest with "metadata" comes from an existing configuration. For it, the
                // selector is enabled only for connectors other than alarm/event.
                if (SQLRequest.ContainsKey("metadata"))
                {
                    if (SQLRequest.ContainsKey("connectorname") && SQLRequest["connectorname"].ToString() == "WinCC Alarm / Event")
                    {
                        comboBoxSQLTables.Enabled = false;
                    }
                    else
                    {
                        comboBoxSQLTables.Enabled = true;
                    }
                }

                if (comboBoxSQLTables.Enabled)
                {
                    comboBoxSQLTables.SelectedItem = CommonVariables.SELECTED_TABLE_NAME;
                }
            }
            // The check box column inserted at index 0 during Load moves the three designer
            // columns to 1, 2 and 3. These indices must be set before any row is built, or
            // UpdateDataGridView throws KeyNotFoundException.
            GRIDCOLUMNINDICES["name"] = 1;
            GRIDCOLUMNINDICES["type"] = 2;
            GRIDCOLUMNINDICES["sample"] = 3;
        }

        /// <summary>
        /// Resize handler that recentres the Add button.
        /// </summary>
        private void Modbus_TagsSelectionForm_Resize(object sender, EventArgs e)
        {
            // Keeps the Add button centred in the bottom panel. A 829x60 panel with the 108x35
            // button places it at (360, 12).
            int newX = (this.panel4.Width - this.button1.Width) / 2;
            int newY = (this.panel4.Height - this.button1.Height) / 2;

            button1.Location = new Point(newX, newY);
        }

        /// <summary>
        /// Click handler of the header check box, not a grid cell handler. It copies the header
        /// state to each row, including the trailing new-row placeholder.
        /// </summary>
        private void dataGridView2_CellClick(object sender, EventArgs e)
        {
            // Committing any pending cell edit first keeps that edit from overwriting the value
            // set below.
            this.dataGridView2.EndEdit();
            foreach (DataGridViewRow row in (IEnumerable)this.dataGridView2.Rows)
            {
                DataGridViewCheckBoxCell checkBox =
                    row.Cells["checkBoxColumn"] as DataGridViewCheckBoxCell;
                // Setting the value raises CellValueChanged for each row. For the alarm/event
                // connector, unticking the header therefore leaves its required rows ticked.
                checkBox.Value = this.headerCheckBox2.Checked;
            }
        }

        /// <summary>
        /// Maps backend type names to tag types by exact, case-sensitive match. For example,
        /// "int16" gives "number", "bits" gives "bool" and "time" gives "time". Anything else, such
        /// as "varchar" or "Int16", gives "text".
        /// </summary>
        public string parse_datatype(string datatype)
        {
            // A null argument matches none of the cases and gives "text".
            if (datatype == "float32" || datatype == "float64"
                || datatype == "int16" || datatype == "int32" || datatype == "uint16"
                || datatype == "uint32" || datatype == "uint64" || datatype == "uint64"
                || datatype == "int64" || datatype == "number")
                return "number";
            else if (datatype == "bits")
                return "bool";
            else if (datatype == "time")
                return "time";
            else
                return "text";
        }



        /// <summary>
        /// Add handler. It writes server, database and table into shared state, builds a tag for
        /// each ticked row, merges the tags into CommonVariables and closes the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {


            // These are copied into shared state before the tags, so the caller sees server,
            // database and table together with the new tags.
            CommonVariables.SQL_SERVER_PATH = this.SQLRequest["server_path"].ToString();
            CommonVariables.DB_NAME = this.SQLRequest["database"].ToString();

            if (comboBoxSQLTables.Enabled)
            {
                // With no item selected, Convert.ToString of null stores an empty string.
                CommonVariables.SELECTED_TABLE_NAME = Convert.ToString(this.comboBoxSQLTables.SelectedItem);
            }
            else
            {
                // The alarm/event connector has no table choice, so an empty name is stored for
                // it.
                CommonVariables.SELECTED_TABLE_NAME = "";
            }

            var checked_rows = new List<Dictionary<string, string>>();

            // Count - 1 skips the trailing new-row placeholder. EditedFormattedValue also counts a
            // box that was clicked but whose edit is not yet committed.
            for (int i = 0; i < this.dataGridView2.Rows.Count - 1; i++)
            {
                DataGridViewRow row = this.dataGridView2.Rows[i];
                // A cell whose value was never set converts to false, so unticked rows are
                // skipped.
                if (Convert.ToBoolean(row.Cells["checkBoxColumn"].EditedFormattedValue))
                {
                    var row_temp = new Dictionary<string, string>();
                    // Only name and type are copied from the grid. The sample column is not
                    // carried into the tag.
                    row_temp["name"] = row.Cells[GRIDCOLUMNINDICES["name"]].Value.ToString();
                    row_temp["type"] = row.Cells[GRIDCOLUMNINDICES["type"]].Value.ToString();
                    checked_rows.Add(row_temp);
                }
            }

            int count = checked_rows.Count;



            // With nothing ticked, the user gets a prompt and the form stays open with its shared
            // state already updated.
            if (count > 0)
            {

                foreach (Dictionary<string, string> row in checked_rows)
                {
                    Dictionary<string, string> tag = new Dictionary<string, string>();
                    tag["name"] = row["name"].ToString();
                    tag["type"] = parse_datatype(row["type"].ToString());
                    // Property, nature and mode always take the CommonVariables defaults. The
                    // property and format returned by get-column-details are not applied here.
                    tag["property"] = CommonVariables.DEFAULT_PROPERTY;

                    // Example: a column of type "time" gets the fixed pattern below. A column of
                    // type "int32" becomes "number" and takes DEFAULT_FORMAT.
                    if (parse_datatype(row["type"].ToString()) == "time")
                    {
                        // Time columns get a fixed timestamp pattern. All other types take the
                        // default format.
                        tag["format"] = "YYYY-MM-DD HH:mm:ss";
                    }
                    else
                    {
                        tag["format"] = CommonVariables.DEFAULT_FORMAT;
                    }
                    tag["nature"] = CommonVariables.DEFAULT_NATURE;
                    tag["mode"] = CommonVariables.DEFAULT_MODE;
                    // Keyed by column name, so a name ticked twice keeps only its last tag. The
                    // dictionary lives as long as the form, so tags from earlier Add presses stay
                    // in it.
                    this.SELECTED_TAGS[row["name"]] = tag;
                }

                // Tags already in the shared list are never overwritten, so their earlier settings
                // survive. In edit mode only the newly added names go to NEW_TAG_LIST.
                foreach (KeyValuePair<string, Dictionary<string, string>> kv in this.SELECTED_TAGS)
                {
                    if (!CommonVariables.SELECTED_TAGS.ContainsKey(kv.Key))
                    {
                        if (CommonVariables.IS_EDIT_OPERATION)
                        {
                            CommonVariables.NEW_TAG_LIST.Add(kv.Key);
                        }
                        // Example: if the shared list already holds "Temp" and "Temp" and "Flow"
                        // are ticked, only "Flow" is added. In edit mode it is also the only name
                        // placed in NEW_TAG_LIST.
                        CommonVariables.SELECTED_TAGS[kv.Key] = kv.Value;
                    }
                }

                // The flag is raised on every Add in edit mode, even when every ticked tag was
                // already present.
                if (CommonVariables.IS_EDIT_OPERATION)
                {
                    CommonVariables.NEW_TAG_ADDED = true;
                }
                // The form closes only after the shared state is complete, so code that runs after
                // the close sees all of it.
                this.Close();
            }
            else
                MessageBox.Show("Please select tag to add.", "Select Tag",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Loads the column details for a table into the grid. The alarm/event connector needs no
        /// table name. For other connectors an empty name sends nothing and only closes the
        /// spinner.
        /// </summary>
        public async void SQLTable(string SQLTableName, string operationType)
        {
            try
            {
                // A spinner is shown before the table check below. Even a call that sends nothing
                // therefore shows it briefly before it is closed.
                if (!bw.IsBusy)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    spinner = new Spinner();
                    spinner.Show();
                }
                // Keeps the most recent operation type on the form as well as in SQLRequest.
                operationTypes = operationType;
                bool isAllowed = false;
                // The connector check comes first. For alarm/event the request goes out even with
                // a table name given, and "db_table" is left as it was.
                if (SQLRequest.ContainsKey("connectorname") && SQLRequest["connectorname"].ToString() == "WinCC Alarm / Event")
                {
                    isAllowed = true;
                }
                else if (SQLTableName != "")
                {
                    isAllowed = true;
                    // The table name stays in SQLRequest, so later requests from this form carry
                    // it too.
                    SQLRequest["db_table"] = SQLTableName;
                }
                else
                {
                    isAllowed = false;
                }

                if (isAllowed)
                {
                    string url = "get-column-details";
                    // Stored in SQLRequest, so a later Get Columns press reuses the same operation
                    // type.
                    SQLRequest["OperationType"] = operationType;
                    var JSONString = JsonConvert.SerializeObject(SQLRequest, Newtonsoft.Json.Formatting.Indented);
                    // Uses the shared static client, unlike Load.
                    var response = await httpClient.
                        PostAsync(TargetURL + url + "/", new StringContent(JSONString, Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();

                    if (response.IsSuccessStatusCode)
                    {
                        var responseStr = JsonConvert.
                            DeserializeObject<Dictionary<string, List<Dictionary<string, string>>>>(responseString);

                        // A success response must hold a "data" list of string dictionaries, each
                        // with name, type, property, format and sample keys. Otherwise the outer
                        // catch shows the generic error.
                        List<Dictionary<string, string>> column_list = responseStr["data"];
                        // COLUMN_LIST changes only on a successful response. After a failed call
                        // the search still filters the previous table's columns.
                        COLUMN_LIST = column_list;

                        listView.Items.Clear();

                        if (column_list.Count > 0)
                        {

                            foreach (Dictionary<string, string> columnInfo in column_list)
                            {
                                string name = columnInfo["name"];
                                string type = columnInfo["type"];
                                string property = columnInfo["property"];
                                string format = columnInfo["format"];
                                string sample = columnInfo["sample"];

                                // ROW_INDEX is still -1, so each column is appended.
                                // buttonsearch_Click_1 cleared the grid before calling, so the
                                // grid holds exactly this response.
                                this.UpdateDataGridView(columnInfo);

                                ListViewItem item = new ListViewItem(new string[] {
                                        name,
                                        type,
                                        property,
                                        format
                                });
                            }
                            AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                        }
                    }
                    else
                    {
                        // A failure body without "reason" is passed over silently. A body that is
                        // not a string dictionary throws to the outer catch.
                        var responseStr = JsonConvert.
                            DeserializeObject<Dictionary<string, string>>(responseString);
                        if (responseStr.ContainsKey("reason"))
                        {
                            MessageBox.Show(responseStr["reason"], "Status",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                // Reached on success, on a server error and when nothing was sent. The spinner is
                // therefore closed on every path that does not throw.
                try
                {
                    this.Invoke((MethodInvoker)(() =>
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
                    if (!spinner.IsDisposed)
                        spinner.Close();
                }



            }
            catch (Exception)
            {
                // Catches network errors, malformed bodies and missing keys alike, and shows one
                // generic message.
                MessageBox.Show("Error occured while fetching tags",
                                Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed)
                    spinner.Close();
            }
        }

        /// <summary>
        /// Get Columns handler. It reloads the grid for the table selected now.
        /// </summary>
        private void buttonsearch_Click_1(object sender, EventArgs e)
        {

            // The grid is cleared before loading, so each press shows only the current table's
            // columns.
            dataGridView2.Rows.Clear();
            string sqlTable = "";

            // A SelectedIndex of -1 means nothing is chosen, which sends an empty table name.
            if (!(this.comboBoxSQLTables.SelectedIndex < 0))
            {
                sqlTable = comboBoxSQLTables.SelectedItem.ToString();
            }
            // On the first press, "NEW" is sent unless the caller put an OperationType in
            // SQLRequest. SQLTable stores whatever is sent, so later presses repeat it.
            if (SQLRequest.ContainsKey("OperationType"))
                SQLTable(sqlTable, SQLRequest["OperationType"].ToString());
            else
                SQLTable(sqlTable, "NEW");

        }

        private void comboBoxSQLTables_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Search handler. Example: "temp" matches "Tank_Temp1" and "TEMPERATURE". With fewer than
        /// 3 characters the grid is left as it is.
        /// </summary>
        private void buttonRefreshConnectors_Click(object sender, EventArgs e)
        {
            // The search needs at least 3 characters. Matching is case-insensitive against the
            // column name, and searches only the columns that Get Columns last loaded.
            if (this.textBoxSearch1.Text.Length >= 3)
            {
                // Clearing first makes each search show only the matching subset, never adding to
                // the last result.
                this.dataGridView2.Rows.Clear();
                foreach (Dictionary<string, string> column in this.COLUMN_LIST)
                {
                    if (column["name"].ToLower().Contains(this.textBoxSearch1.Text.ToLower()))
                        this.UpdateDataGridView(column);
                }
            }
        }

        /// <summary>
        /// Keeps the required alarm/event columns ticked whenever a check box value changes,
        /// including changes made by the header check box.
        /// </summary>
        private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (SQLRequest.ContainsKey("connectorname") && SQLRequest["connectorname"].ToString() == "WinCC Alarm / Event")
                {

                    if (e.ColumnIndex == this.dataGridView2.Columns["checkBoxColumn"].Index)
                    {
                        string name = "";
                        try
                        {
                            // A row with no name yet, such as the new-row placeholder, ends the
                            // handler here without changing anything.
                            name = this.dataGridView2.Rows[e.RowIndex].Cells[GRIDCOLUMNINDICES["name"]].Value.ToString();
                        }
                        catch
                        {
                            return;
                        }
                        // Unticking a required alarm column puts the tick straight back. Writing
                        // true raises CellValueChanged again, but that pass sees true and stops,
                        // so there is no loop.
                        bool value = (Boolean)this.dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        // Names are compared in lower case, as in UpdateDataGridView, so "MsgNr"
                        // and "msgnr" are treated the same.
                        if (CommonVariables.mandatory_tags_wincc.Contains(name.ToLower()))
                        {
                            if (!value)
                            {
                                this.dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which holds the tooltip, and then the form
        /// itself.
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
        /// Builds the layout. The top panel holds the table selector, Get Columns, the search box
        /// and its buttons. The grid fills the middle, and the bottom panel holds Add. The method
        /// also wires the Load and Resize handlers. Only the Tag Name, Data Type and Sample Data
        /// columns are added to the grid, which is why Load maps them to 1, 2 and 3 once the check
        /// box column is inserted at 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TC_WINCC));
            this.panelSQlMaster = new Panel();
            this.dataGridView2 = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.panel6 = new Panel();
            this.buttonsearch = new Button();
            this.buttonReset = new Button();
            this.buttonRefreshConnectors = new Button();
            this.textBoxSearch1 = new TextBox();
            this.labelDeciveName = new Label();
            this.comboBoxSQLTables = new ComboBox();
            this.panel4 = new Panel();
            this.button1 = new Button();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            this.toolTip1 = new ToolTip(this.components);
            this.dataGridViewTextBoxColumn18 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            this.panelSQlMaster.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSQlMaster
            // 
            this.panelSQlMaster.Controls.Add(this.dataGridView2);
            this.panelSQlMaster.Controls.Add(this.panel6);
            this.panelSQlMaster.Controls.Add(this.panel4);
            this.panelSQlMaster.Dock = DockStyle.Fill;
            this.panelSQlMaster.Location = new Point(0, 0);
            this.panelSQlMaster.Name = "panelSQlMaster";
            this.panelSQlMaster.Size = new Size(829, 721);
            this.panelSQlMaster.TabIndex = 0;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = Color.White;
            this.dataGridView2.ColumnHeadersHeight = 60;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn1,
                this.dataGridViewTextBoxColumn2,
                this.dataGridViewTextBoxColumn5});
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.Location = new Point(0, 94);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersWidth = 10;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new Size(829, 567);
            this.dataGridView2.TabIndex = 142;
            this.dataGridView2.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Tag Name";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 200;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Data Type";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Sample Data";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 150;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.buttonsearch);
            this.panel6.Controls.Add(this.buttonReset);
            this.panel6.Controls.Add(this.buttonRefreshConnectors);
            this.panel6.Controls.Add(this.textBoxSearch1);
            this.panel6.Controls.Add(this.labelDeciveName);
            this.panel6.Controls.Add(this.comboBoxSQLTables);
            this.panel6.Dock = DockStyle.Top;
            this.panel6.Location = new Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(829, 94);
            this.panel6.TabIndex = 144;
            // 
            // buttonsearch
            // 
            this.buttonsearch.BackColor = Color.WhiteSmoke;
            this.buttonsearch.FlatStyle = FlatStyle.System;
            this.buttonsearch.Font = new Font("Ebrima", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonsearch.ForeColor = Color.White;
            this.buttonsearch.Location = new Point(499, 10);
            this.buttonsearch.Name = "buttonsearch";
            this.buttonsearch.Size = new Size(100, 27);
            this.buttonsearch.TabIndex = 152;
            this.buttonsearch.Text = "Get Columns";
            this.buttonsearch.UseVisualStyleBackColor = false;
            this.buttonsearch.Click += new EventHandler(this.buttonsearch_Click_1);
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = global::BelmeTor.Properties.Resources.Reset;
            this.buttonReset.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonReset.Location = new Point(305, 53);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new Size(30, 30);
            this.buttonReset.TabIndex = 145;
            this.buttonReset.UseVisualStyleBackColor = true;
            // 
            // buttonRefreshConnectors
            // 
            this.buttonRefreshConnectors.BackgroundImage = global::BelmeTor.Properties.Resources.magnifying_glass__2_;
            this.buttonRefreshConnectors.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonRefreshConnectors.Location = new Point(271, 54);
            this.buttonRefreshConnectors.Name = "buttonRefreshConnectors";
            this.buttonRefreshConnectors.Size = new Size(30, 30);
            this.buttonRefreshConnectors.TabIndex = 144;
            this.buttonRefreshConnectors.UseVisualStyleBackColor = true;
            this.buttonRefreshConnectors.Click += new EventHandler(this.buttonRefreshConnectors_Click);
            // 
            // textBoxSearch1
            // 
            this.textBoxSearch1.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxSearch1.Location = new Point(12, 56);
            this.textBoxSearch1.Name = "textBoxSearch1";
            this.textBoxSearch1.Size = new Size(252, 25);
            this.textBoxSearch1.TabIndex = 143;
            // 
            // labelDeciveName
            // 
            this.labelDeciveName.AutoSize = true;
            this.labelDeciveName.Font = new Font("Ebrima", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDeciveName.ForeColor = Color.Black;
            this.labelDeciveName.Location = new Point(8, 12);
            this.labelDeciveName.Name = "labelDeciveName";
            this.labelDeciveName.Size = new Size(97, 20);
            this.labelDeciveName.TabIndex = 140;
            this.labelDeciveName.Text = "Select Table :";
            // 
            // comboBoxSQLTables
            // 
            this.comboBoxSQLTables.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxSQLTables.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxSQLTables.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSQLTables.FormattingEnabled = true;
            this.comboBoxSQLTables.Location = new Point(118, 11);
            this.comboBoxSQLTables.Name = "comboBoxSQLTables";
            this.comboBoxSQLTables.Size = new Size(366, 25);
            this.comboBoxSQLTables.TabIndex = 141;
            this.comboBoxSQLTables.SelectedIndexChanged += new EventHandler(this.comboBoxSQLTables_SelectedIndexChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.WhiteSmoke;
            this.panel4.Controls.Add(this.button1);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(0, 661);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(829, 60);
            this.panel4.TabIndex = 143;
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button1.BackColor = Color.White;
            this.button1.BackgroundImageLayout = ImageLayout.Stretch;
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.FromArgb(24, 186, 211);
            this.button1.Location = new Point(700, 13);
            this.button1.Name = "button1";
            this.button1.Size = new Size(108, 35);
            this.button1.TabIndex = 104;
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Data Property";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 75;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Data Formate";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 75;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Function Call";
            this.dataGridViewTextBoxColumn6.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Width = 150;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Multiplication Factor";
            this.dataGridViewTextBoxColumn7.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 150;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Signal Range Min";
            this.dataGridViewTextBoxColumn8.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 150;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Signal Range Max";
            this.dataGridViewTextBoxColumn9.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 150;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Measuring Range Min";
            this.dataGridViewTextBoxColumn10.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Width = 150;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.HeaderText = "Bit Number";
            this.dataGridViewTextBoxColumn18.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.Width = 150;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.HeaderText = "Derive From Register";
            this.dataGridViewTextBoxColumn17.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.Width = 150;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.HeaderText = "Mode";
            this.dataGridViewTextBoxColumn16.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.Width = 150;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "Tag2 Operator";
            this.dataGridViewTextBoxColumn15.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.Width = 150;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "Tag2";
            this.dataGridViewTextBoxColumn14.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.Width = 150;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.HeaderText = "Tag1 Operator";
            this.dataGridViewTextBoxColumn13.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.Width = 150;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "Tag1";
            this.dataGridViewTextBoxColumn12.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Width = 150;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Measuring Range Max";
            this.dataGridViewTextBoxColumn11.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.Width = 150;
            // 
            // TC_WINCC
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(829, 721);
            this.Controls.Add(this.panelSQlMaster);
            this.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MinimumSize = new Size(800, 700);
            this.Name = "TC_WINCC";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WinCC Tag Configuration";
            this.Load += new EventHandler(this.SQL_AddTags_Load);
            this.Resize += new EventHandler(this.Modbus_TagsSelectionForm_Resize);
            this.panelSQlMaster.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
