/*
 * Configures a MySQL data source through a connector service on the local machine. When the form
 * loads it fetches the table list, unless operationTypes is already "UPDATE". "Get Columns" runs
 * SQLTable, which in update mode may first call metadata() to restore a saved configuration, then
 * fills the source column list and a hidden copy of it used by the search box. The add, remove and
 * update buttons move rows into the chosen list and record edits in GroupingUpdate and removals in
 * GroupingDelete. Save checks the column properties and posts the shared SQLDBRequest dictionary,
 * which collects keys from all these steps, to create-metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.Http;
using System.Text;
using System.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace BelmeTor
{
    public partial class MySQL_Connector : Form
    {
        /// <summary>
        /// One static client serves every instance and every request. Each call builds its full URL
        /// from TargetURL, so no base address is set here.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        public string strDateTimeFormat;
        /// <summary>
        /// targetUrl() rewrites this before each request, so any value assigned from outside is
        /// replaced on the next call.
        /// </summary>
        public string TargetURL;
        /// <summary>
        /// Set by the table type combo box handler and cleared to "" by Save when no type is
        /// chosen. Save sends it as "metadata_type".
        /// </summary>
        public string MetadataType;
        /// <summary>
        /// In the shown code this is only assigned "" when "Get Columns" is clicked with no table
        /// selected. The parameter of SQLTable with the same name hides it.
        /// </summary>
        public string SQLTableName;
        private Label labelSelectTable;
        private Button buttonSave;
        private Label labelColumnDetails;
        private LinkLabel linkLabelGetColumns;
        private ComboBox comboBoxSQLTables;
        private ComboBox comboBoxColumnDataType;
        private ComboBox comboBoxColumnProperty;
        private Label labelDataType;
        private Label labelColumnProperty;
        private Button buttonUpdateColumnDetails;
        private Label labelCollectionName;
        private TextBox textBoxCollectionName;
        private Label labelClientIP;
        private TextBox textBoxClientIP;
        private Label labelDateTimeFormat;
        private Label labelTableType;
        private ComboBox comboBoxDateFormat;
        private ComboBox comboBoxMedatataType;
        private Label labelTimeFormat;
        private Label labelFrequency;
        private ComboBox comboBoxTimeFormat;
        private TextBox textBoxFrequency;
        private Button buttonAdd;
        private Button buttonAddAll;
        private Button buttonRemove;
        private Label labelUpdatedColumnDetails;
        private Button buttonRemoveAll;
        private ListView listViewUpdatedColumnInfoList;
        private ColumnHeader chName;
        private ColumnHeader chType;
        private ColumnHeader chProperty;
        private ColumnHeader chFormat;
        private ListView listViewSourceColumnInfoList;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private LinkLabel linkLabelEvacuate;
        private CheckBox checkbox_pivotdata;
        private ComboBox textBoxSearch;
        private Label labelSearch;

        /// <summary>
        /// Reads and writes the interval text box directly. The value is sent as text and is never
        /// parsed here, so a KeyPress-filtered entry such as "2.5" goes out unchanged.
        /// </summary>
        public string Frequency
        {
            get { return textBoxFrequency.Text; }
            set { textBoxFrequency.Text = value; }
        }

        /// <summary>
        /// Backed by the client IP text box, which the designer fills with "localhost".
        /// </summary>
        public string ClientIP
        {
            get { return textBoxClientIP.Text; }
            set { textBoxClientIP.Text = value; }
        }

        /// <summary>
        /// Backed by the collection text box. Save takes the "table" value from the text after the
        /// first '-' of this name.
        /// </summary>
        public string Collection
        {
            get { return textBoxCollectionName.Text; }
            set { textBoxCollectionName.Text = value; }
        }

        /// <summary>
        /// Shared request body. It collects db_table, OperationType, dstype, old_collection, the
        /// pivot keys, evacuation and the Save fields across calls, and the whole dictionary is
        /// serialized for every endpoint. A key set for one request is therefore also sent with
        /// later ones.
        /// </summary>
        public Dictionary<string, object> SQLDBRequest = new Dictionary<string, object>();

        /// <summary>
        /// Replaced by the list of saved records that metadata() receives.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();

        /// <summary>
        /// Holds at most one entry per column name, because the UPDATE handler removes an older
        /// entry for the same name before adding the new one.
        /// </summary>
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();

        /// <summary>
        /// Names of columns removed from the chosen list. Adding a column back removes one matching
        /// name, and removing the same column twice adds its name twice.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();

        /// <summary>
        /// Holds the mode string passed to SQLTable ("NEW" or "UPDATE"). It stays empty until the
        /// first call.
        /// </summary>
        public string operationTypes = "";

        /// <summary>
        /// Counts CheckedChanged events of the pivot checkbox, including those raised by
        /// metadata(). SQLTable reloads metadata only while this is 0 or 1.
        /// </summary>
        int cnt = 0;

        /// <summary>
        /// The owning form. Load clears its ExportRequest, Save reads evacuation settings from it,
        /// and a successful save calls its LoadDataSources.
        /// </summary>
        BelmeTor ds = null;

        /// <summary>
        /// Never added to the form. It keeps clones of the last fetched source columns so search
        /// can rebuild the visible list from the full set.
        /// </summary>
        public ListView listView = new ListView();

        public MySQL_Connector(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                // Replaces the designer icon with icon.ico from the startup folder. If the file is
                // missing or invalid, the exception is ignored and the resource icon stays.
                this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {
            }
            ds = d;
        }

        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only allow control characters, digits and decimal points
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                // Setting Handled drops the typed character, so only digits, '.', and keys such as
                // Backspace reach the box.
                e.Handled = true;
            }
        }

        private void linkLabelGetColumns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The source list is cleared first, so columns from an earlier table never remain,
            // even when no table is selected.
            listViewSourceColumnInfoList.Items.Clear();
            if (comboBoxSQLTables.SelectedIndex >= 0)
            {
                // Reuses the mode that an earlier SQLTable call stored in the request. Without a
                // stored mode, the first fetch runs as "NEW".
                if (this.SQLDBRequest.ContainsKey("OperationType"))
                    SQLTable(comboBoxSQLTables.SelectedItem.ToString(), this.SQLDBRequest["OperationType"].ToString());
                else
                    SQLTable(comboBoxSQLTables.SelectedItem.ToString(), "NEW");
            }
            else
                SQLTableName = "";
        }

       

        /// <summary>
        /// async void, so callers cannot await it, and every failure is reported through the catch
        /// below. It records the mode and may restore saved metadata. It then posts the request to
        /// the column endpoint and fills both the visible source list and the hidden search copy.
        /// </summary>
        public async void SQLTable(string SQLTableName, string operationType)
        {
            try
            {
                // Recorded before the empty-name check, so a call with an empty table name still
                // changes the mode that Load, table selection and Save read.
                this.operationTypes = operationType;
                targetUrl();
                if (SQLTableName != "")
                {
                    bool getMetadata = false;
                    // The selected table travels in the shared request, which is also what
                    // metadata() posts.
                    SQLDBRequest["db_table"] = SQLTableName;
                    // In UPDATE mode the saved metadata is loaded once, when the edited table is
                    // put in the locked list, and only while cnt is 0 or 1. cnt counts pivot
                    // checkbox changes, and metadata() itself may tick that box; later "Get
                    // Columns" clicks find the table listed and do not reload or re-add it.
                    if (operationType == "UPDATE" && cnt <= 1 && !comboBoxSQLTables.Items.Contains(SQLTableName))
                    {
                        comboBoxSQLTables.Items.Add(SQLTableName);
                        comboBoxSQLTables.SelectedItem = SQLTableName;
                        comboBoxSQLTables.Enabled = false;
                        // Awaited before the endpoint is chosen, because metadata() may tick the
                        // pivot checkbox and add time_column, tag_column and value_column to the
                        // request.
                        getMetadata = await metadata(SQLDBRequest);
                    }
                    string column_url;
                    // A checked pivot box asks the service for pivoted column details. Otherwise
                    // the plain column list is fetched.
                    if (checkbox_pivotdata.Checked == true)
                        column_url = "get-pivoted-column-details";
                    else
                        column_url = "get-column-details";
                    // Stored in the request before serializing, so the service sees the mode and
                    // the next "Get Columns" click reuses it.
                    this.SQLDBRequest["OperationType"] = operationType;
                    string json = JsonConvert.SerializeObject(this.SQLDBRequest, Newtonsoft.Json.Formatting.Indented);
                    var response = await httpClient.PostAsync(TargetURL + "/" + column_url + "/",
                                                    new StringContent(json, Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();
                    // The reply must be a JSON array of objects whose values are strings. A
                    // missing name, type, property or format key throws, and so does a null result
                    // at Count. The catch below reports both.
                    List<Dictionary<string, string>> column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(responseString);
                    // The search copy is emptied even when the reply turns out to have no columns.
                    listView.Items.Clear();

                    // An empty column array is reported the same way as a failed connection.
                    if (column_list.Count > 0)
                    {
                        foreach (var columnInfo in column_list)
                        {
                            var name = columnInfo["name"];
                            var type = columnInfo["type"];
                            var property = columnInfo["property"];
                            var format = columnInfo["format"];
                            ListViewItem lvi = new ListViewItem(new string[] { name, type, property, format });
                            listViewSourceColumnInfoList.Items.Add(lvi);
                        }
                        // Built from the first column (name) of every fetched row and used as the
                        // search box suggestions.
                        AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                        textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        // In UPDATE mode a table is always selected here, because SQLTable adds
                        // and selects it before the fetch.
                        if (comboBoxSQLTables.SelectedIndex >= 0)
                        {
                            foreach (ListViewItem item in listViewSourceColumnInfoList.Items)
                            {
                                // Rows are visited in order, so inserting at item.Index appends.
                                // Clones are needed because a ListViewItem can belong to only one
                                // ListView.
                                listView.Items.Insert(item.Index, (ListViewItem)item.Clone());
                                acsc.Add(item.SubItems[0].Text);
                            }
                            textBoxSearch.AutoCompleteCustomSource = acsc;
                        }
                    }
                    else
                        MessageBox.Show("Not able to connect SQL Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including bad JSON or a network error, ends the fetch with a
                // message box and leaves the lists as far as they were filled.
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }        

        /// <summary>
        /// Posts the request to get-metadata and copies each returned record into the form. For the
        /// text fields the last record wins, while column rows from every record are appended to
        /// the chosen list. Returns true when the request holds time_column after the copy, a key
        /// that may also have been present before the call.
        /// </summary>
        public async Task<bool> metadata(Dictionary<string, object> SQLDBRequest)
        {
            try
            {
                targetUrl();
                string json = JsonConvert.SerializeObject(SQLDBRequest, Newtonsoft.Json.Formatting.Indented);
                var response = await httpClient.PostAsync(TargetURL + "/get-metadata/",
                                                new StringContent(json, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                this.ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                foreach (var metadata in ConnectorList)
                {
                    this.textBoxClientIP.Text = metadata["clientip"].ToString();
                    this.textBoxFrequency.Text = metadata["frequency"].ToString();
                    // Setting SelectedItem raises the type handler, which rebuilds the collection
                    // name as type-table. The saved name is therefore written after this line so
                    // it is not overwritten.
                    this.comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                    // conf arrives as a JSON string and is parsed into an object. Text that is not
                    // a JSON object throws and ends in the catch.
                    JObject conf = JObject.Parse(metadata["conf"].ToString());
                    this.textBoxCollectionName.Text = conf["collection"].ToString();
                    // Remembers the saved collection name, so Save can tell the service which
                    // record an update replaces, even after the user renames the collection.
                    SQLDBRequest["old_collection"] = conf["collection"].ToString();
                    // Each pivot key is copied only when the saved config has it. A key set
                    // earlier stays in the request.
                    if (conf.ContainsKey("time_column"))
                        SQLDBRequest["time_column"] = conf["time_column"].ToString();
                    if (conf.ContainsKey("tag_column"))
                        SQLDBRequest["tag_column"] = conf["tag_column"].ToString();
                    if (conf.ContainsKey("value_column"))
                        SQLDBRequest["value_column"] = conf["value_column"].ToString();
                    if (metadata.ContainsKey("evacuation"))
                    {
                        // Kept as the raw deserialized object and passed back unchanged on Save or
                        // to the evacuation dialog.
                        SQLDBRequest["evacuation"] = metadata["evacuation"];
                    }
                    // Saved column rows are appended to the chosen list without clearing it first.
                    // SQLTable's guard keeps this from running more than once per table.
                    foreach (var columnInfo in conf["columninfo"])
                    {
                        var name = columnInfo["name"].ToString();
                        var type = columnInfo["type"].ToString();
                        var property = columnInfo["property"].ToString();
                        var format = columnInfo["format"].ToString();
                        ListViewItem lvi = new ListViewItem(new string[] { name, type, property, format });
                        listViewUpdatedColumnInfoList.Items.Add(lvi);
                    }
                }
                if (SQLDBRequest.ContainsKey("time_column"))
                {
                    // Ticking the box raises CheckedChanged, which advances the field cnt.
                    checkbox_pivotdata.Checked = true;
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returns false on any failure, after the error has been shown.
                return false;
            }
        }

        /// <summary>
        /// Applies the type, property and date/time format chosen in the combo boxes to every
        /// selected row of the chosen list. Each changed row is recorded in GroupingUpdate.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            // Selected rows are copied first, because the replace loop below removes and inserts
            // items, which changes SelectedItems while it is being read.
            List<Dictionary<string, string>> lvi = new List<Dictionary<string, string>>();
            if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.SelectedItems)
                {
                    Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                    columnInfo["name"] = item.SubItems[0].Text;
                    columnInfo["type"] = item.SubItems[1].Text;
                    columnInfo["property"] = item.SubItems[2].Text;
                    columnInfo["format"] = item.SubItems[3].Text;
                    lvi.Add(columnInfo);                    
                }
                
                foreach(var item in lvi)
                {
                    var name = item["name"];
                    var type = item["type"];
                    var property = item["property"];
                    var format = item["format"];

                    // When a combo box has no selection, the row keeps its current type or
                    // property.
                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        type = comboBoxColumnDataType.SelectedItem.ToString();
                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        property = comboBoxColumnProperty.SelectedItem.ToString();
                    
                    // Needs both a date and a time entry chosen from the list. Otherwise the
                    // format becomes "none", even if the row had one. Example: "%d-%m-%Y >
                    // 30-04-2021" and "%H:%i:%s > 14:58:15" give "%d-%m-%Y %H:%i:%s", the pattern
                    // before " > " in each entry.
                    if (comboBoxDateFormat.SelectedIndex >=0 && comboBoxTimeFormat.SelectedIndex >= 0)
                    {
                        String selected_date_format = comboBoxDateFormat.SelectedItem.ToString();
                        String[] extract_date_format = selected_date_format.Split(new[] { " > " }, StringSplitOptions.None);
                        String selected_time_format = comboBoxTimeFormat.SelectedItem.ToString();
                        String[] extract_time_format = selected_time_format.Split(new[] { " > " }, StringSplitOptions.None);
                        format = extract_date_format[0] + " " + extract_time_format[0];
                    }
                    else
                        format = "none";

                    ListViewItem newItem = new ListViewItem(new string[] { name, type, property, format });
                    newItem.Font = new System.Drawing.Font("Ebrima", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                    // Rows are matched by name (the item's Text is its first column). The row is
                    // replaced at the same index, so its position stays, but it is no longer
                    // selected.
                    for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                    {
                        if (listViewUpdatedColumnInfoList.Items[i].Text == newItem.Text)
                        {
                            listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                            listViewUpdatedColumnInfoList.Items.Insert(i, (ListViewItem)newItem.Clone());

                            Dictionary<string, string> update = new Dictionary<string, string>();
                            update["name"] = newItem.SubItems[0].Text;
                            update["type"] = newItem.SubItems[1].Text;
                            update["property"] = newItem.SubItems[2].Text;
                            update["format"] = newItem.SubItems[3].Text;
                            // The break after Remove is required. Changing a list during foreach
                            // makes the next MoveNext throw.
                            foreach(var group in GroupingUpdate)
                            {
                                if (group["name"].ToString() == newItem.SubItems[0].Text)
                                {
                                    GroupingUpdate.Remove(group);
                                    break;
                                }
                            }
                            GroupingUpdate.Add(update);

                        }

                    }
                }
            }
        }

        /// <summary>
        /// Validates the form, builds the final request and posts it to create-metadata. The
        /// service's reply string decides which message is shown and whether the owner reloads its
        /// data sources.
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {
            // Table type, interval and client IP must all be filled. Otherwise the else branch
            // marks the missing labels in red and sends nothing.
            if (comboBoxMedatataType.SelectedIndex != -1 && textBoxFrequency.Text != "" && textBoxClientIP.Text != "")
            {
                // This local count of "sort" columns hides the field cnt.
                int cnt = 0;
                int cnt_batch = 0;
                int cnt_start = 0;
                int cnt_end = 0;
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                {
                    // "sort" is counted on its own. The other three properties share an else-if
                    // chain, because one row has only one property.
                    if (item.SubItems[2].Text == "sort")
                    {
                        cnt++;
                    }
                    if (item.SubItems[2].Text == "batch")
                    {
                        cnt_batch++;
                    }
                    else if (item.SubItems[2].Text == "end time")
                    {
                        cnt_end++;
                    }
                    else if (item.SubItems[2].Text == "start time")
                    {
                        cnt_start++;
                    }
                }
                // Exactly one sort column and at most one batch, start time and end time column.
                // Example: two rows marked "sort" fail with the "2 sort columns" message.
                if ((cnt == 1) && (cnt_batch <= 1) && (cnt_end <= 1) && (cnt_start <= 1))
                {
                    // Disabled while the request is in flight and enabled again once the reply has
                    // been handled.
                    buttonSave.Enabled = false;
                    List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
                    foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                    {
                        Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                        columnInfo["name"] = item.SubItems[0].Text;
                        columnInfo["type"] = item.SubItems[1].Text;
                        columnInfo["property"] = item.SubItems[2].Text;
                        columnInfo["format"] = item.SubItems[3].Text;
                        ColumnDetails.Add(columnInfo);
                    }

                    // Evacuation settings are taken from the BelmeTor export request only when
                    // they were set up for a MYSQL source. Otherwise any value loaded by
                    // metadata() is kept.
                    if (ds.ExportRequest.ContainsKey("dstype"))
                    {
                        if(ds.ExportRequest["dstype"].ToString() == "MYSQL")
                        {
                            SQLDBRequest["evacuation"] = ds.ExportRequest["evacuation"];
                        }
                    }

                    // Takes the text after the first '-': "Batch-orders" gives "orders" and
                    // "Batch-my-table" gives "my-table". Without a '-', IndexOf returns -1, so the
                    // whole name is used.
                    SQLDBRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1);
                    SQLDBRequest["column_details"] = ColumnDetails;
                    SQLDBRequest["metadata_type"] = MetadataType;
                    SQLDBRequest["client_ip"] = ClientIP;
                    SQLDBRequest["frequency"] = Frequency;
                    SQLDBRequest["collection"] = Collection;
                    SQLDBRequest["dstype"] = "MYSQL";
                    // For a new source the old collection is the new one. In UPDATE mode the value
                    // from metadata(), or from the last "UPDATED" reply, is kept.
                    if (operationTypes == "NEW")
                        SQLDBRequest["old_collection"] = Collection;
                    // Without pivoting, the pivot keys, which metadata() may have loaded, are
                    // removed from the request.
                    if (checkbox_pivotdata.Checked == false)
                    {
                        SQLDBRequest.Remove("time_column");
                        SQLDBRequest.Remove("tag_column");
                        SQLDBRequest.Remove("value_column");
                    }
                    // Both lists are sent as they are and are not cleared after a save, so later
                    // saves send the same entries again.
                    SQLDBRequest["groupingupdate"] = GroupingUpdate;
                    SQLDBRequest["groupingdelete"] = GroupingDelete;
                    string json = JsonConvert.SerializeObject(SQLDBRequest, Newtonsoft.Json.Formatting.Indented);
                    string output;
                    try
                    {
                        var response = await httpClient.PostAsync(TargetURL + "/create-metadata/",
                                                        new StringContent(json, Encoding.UTF8, "application/json"));
                        string responseString = await response.Content.ReadAsStringAsync();
                        // The reply is read as a JSON string. Any value other than the three
                        // handled below shows no message.
                        output = JsonConvert.DeserializeObject<String>(responseString);
                    }
                    catch (HttpRequestException)
                    {
                        // An empty output matches no branch, so only the warning is shown.
                        output = "";
                        MessageBox.Show("Not able to connect SQL Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (output == "SUCCESS")
                    {
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata added in MongoDB. You can import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "EXIST")
                    {
                        MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "UPDATED")
                    {
                        // After an update the request points at the current name, so a second save
                        // in the same session refers to the stored record.
                        SQLDBRequest["old_collection"] = Collection;
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata updated in MongoDB!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    buttonSave.Enabled = true;
                }
                else
                {
                    if (cnt == 0)
                        MessageBox.Show("There must be atleast one sort column present in list.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else if (cnt > 1)
                        MessageBox.Show("There are " + cnt.ToString() + " sort columns in list, that must be only one", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (cnt_batch > 1)
                        MessageBox.Show("You can select maximum only one column as batch", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (cnt_start > 1)
                        MessageBox.Show("You can select maximum only one column as start time", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (cnt_end > 1)
                        MessageBox.Show("You can select maximum only one column as end time", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                if (comboBoxMedatataType.SelectedIndex == -1)
                {
                    // Clears the type so no stale value remains when the combo box is empty.
                    this.MetadataType = "";
                    labelTableType.ForeColor = System.Drawing.Color.Red;
                }
                else
                    labelTableType.ForeColor = System.Drawing.Color.Black;
                if (textBoxFrequency.Text == "")
                    labelFrequency.ForeColor = System.Drawing.Color.Red;
                else
                { 
                    this.Frequency = textBoxFrequency.Text;
                    labelFrequency.ForeColor = System.Drawing.Color.Black;
                }
                if (textBoxClientIP.Text == "")
                    labelClientIP.ForeColor = System.Drawing.Color.Red;
                else
                {
                    this.ClientIP = textBoxClientIP.Text;
                    labelClientIP.ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        /// <summary>
        /// Outside UPDATE mode, choosing another table clears both column lists and resets the
        /// type, data type, property, collection name and interval for the new table.
        /// </summary>
        private void comboBoxSQLTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();
                if (comboBoxMedatataType.SelectedIndex != -1 || comboBoxColumnDataType.SelectedIndex != -1 || comboBoxColumnProperty.SelectedIndex != -1)
                {
                    // Setting index -1 raises the type handler, which does nothing for -1, so the
                    // collection name is not rebuilt here.
                    comboBoxMedatataType.SelectedIndex = -1;
                    comboBoxColumnDataType.SelectedIndex = -1;
                    comboBoxColumnProperty.SelectedIndex = -1;
                }
                textBoxCollectionName.Text = "";
                textBoxFrequency.Text = "";
            }
        }

        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                // Stored here because Save sends this field rather than reading the combo box.
                this.MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                // The collection name is built from the table type and the table, for example
                // "Batch-orders". It is only built once a table is selected.
                if (comboBoxSQLTables.SelectedItem != null)
                    textBoxCollectionName.Text = this.MetadataType + "-" + comboBoxSQLTables.SelectedItem.ToString();
            }
        }
        
        /// <summary>
        /// Copies each selected source row whose name is not yet in the chosen list. found is reset
        /// after every row, so each row is checked on its own.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool found = false;
            int selectedCount = listViewSourceColumnInfoList.SelectedItems.Count;
            if (selectedCount > 0)
            {
                foreach (ListViewItem item1 in listViewSourceColumnInfoList.SelectedItems)
                {
                    
                    foreach (ListViewItem item2 in listViewUpdatedColumnInfoList.Items)
                    {
                        if (item1.Text == item2.Text)
                        {
                            found = true;
                            break;
                        }
                    }
                    if(!found)
                    {
                        // A clone is added because a ListViewItem cannot belong to two lists at
                        // once.
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item1.Clone());
                        // Putting a column back cancels one pending delete of that name.
                        if (GroupingDelete.Contains(item1.SubItems[0].Text))
                            GroupingDelete.Remove(item1.SubItems[0].Text);
                    }
                    found = false;
                }
            }
        }

        /// <summary>
        /// Copies every row that the source list shows at the moment. After a search that is only
        /// the filtered rows, not the whole table.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool found = false;
            foreach (ListViewItem item1 in listViewSourceColumnInfoList.Items)
            {
                foreach (ListViewItem item2 in listViewUpdatedColumnInfoList.Items)
                {
                    if (item1.Text == item2.Text)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item1.Clone());
                    if (GroupingDelete.Contains(item1.SubItems[0].Text))
                        GroupingDelete.Remove(item1.SubItems[0].Text);
                }
                found = false;
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            List<string> selected = new List<string>();
            foreach (object item in listViewUpdatedColumnInfoList.SelectedItems)
            {
                // A ListViewItem's string form includes its text, so the comparison below matches
                // rows whose first column equals that of a selected row.
                selected.Add(item.ToString());
            }
            foreach (string selectedItem in selected)
            {
                for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                {
                    if (listViewUpdatedColumnInfoList.Items[i].ToString() == selectedItem)
                    {
                        // Each removed name is recorded so Save can report it in "groupingdelete".
                        GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                        listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the owner's ExportRequest, so evacuation settings from an earlier dialog are not
        /// read by this Save. Outside UPDATE mode it then loads the table names into the table
        /// combo box.
        /// </summary>
        private async void Connector_Load(object sender, EventArgs e)
        {
            ds.ExportRequest.Clear();
            targetUrl();
            if (this.operationTypes != "UPDATE")
            {
                string json = JsonConvert.SerializeObject(SQLDBRequest, Newtonsoft.Json.Formatting.Indented);
                List<string> table_list;
                try
                {
                    var response = await httpClient.PostAsync(TargetURL + "/get-sql-tables/",
                                                    new StringContent(json, Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();
                    // The service returns a JSON array of table names.
                    table_list = JsonConvert.DeserializeObject<List<string>>(responseString);
                }
                catch (HttpRequestException)
                {
                    // Only a connection failure is caught here. It leads to an empty list and the
                    // warning below.
                    table_list = new List<string>();
                }
                if (table_list.Count > 0)
                {
                    List<string> data_source = new List<string>();
                    // The designer marks the combo box Sorted, so names appear alphabetically
                    // whatever order the service uses.
                    foreach (string bucket in table_list)
                        comboBoxSQLTables.Items.Add(bucket);
                    this.comboBoxSQLTables.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                    MessageBox.Show("Not able to connect SQL Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Set in both modes, so the evacuation dialog and Save always find dstype.
            SQLDBRequest["dstype"] = "MYSQL";
        }

        /// <summary>
        /// Records every chosen column as deleted before the list is emptied.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
            {
                GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
            }
            listViewUpdatedColumnInfoList.Items.Clear();
        }

        public string targetUrl()
        {
            String target_ip = "127.0.0.1";
            String target_port = "60069";
            TargetURL = "http://" + target_ip + ":" + target_port + "/connector/mysql";
            return TargetURL;
        }

        /// <summary>
        /// Opens the evacuation dialog modally. Columns typed "time" in the chosen list are passed
        /// as its time keys, along with dstype, mode and any loaded evacuation setting.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExportImport_Evacuation exportImport = new ExportImport_Evacuation(ds);
            foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
            {
                if (item.SubItems[1].Text == "time")
                {
                    exportImport.timekey.Add(item.SubItems[0].Text);
                }
            }
            // Connector_Load sets this key, so the form must have loaded before the link is
            // clicked.
            exportImport.Request["dstype"] = SQLDBRequest["dstype"];
            exportImport.Request["operationtype"] = this.operationTypes;
            if (this.SQLDBRequest.ContainsKey("evacuation"))
                exportImport.Request["evacuation"] = this.SQLDBRequest["evacuation"];
            exportImport.ShowDialog();
        }

        /// <summary>
        /// Only counts changes. The counter limits when SQLTable may still reload saved metadata.
        /// </summary>
        private void checkbox_pivotdata_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cnt++;
                if (checkbox_pivotdata.Checked == true)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the visible source list from the hidden copy as the user types. Matching on
        /// column names ignores case. Blank text restores every row.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxSearch.Text.Trim() != "")
                {
                    int count = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem item in listView.Items)
                    {
                        // With '*' the text is split into fragments, and a name must contain all
                        // of them in any order. "ord*id" keeps "order_id" and also "id_order". An
                        // empty fragment, as in "ord*", matches every name.
                        if (textBoxSearch.Text.ToLower().Contains("*"))
                        {
                            // A temporary list holds a clone only so its name can be read. It is
                            // discarded after each item.
                            ListView LV = new ListView();
                            String[] txtArray = textBoxSearch.Text.ToLower().Split('*');
                            LV.Items.Add((ListViewItem)item.Clone());
                            bool found = false;
                            foreach (String txt in txtArray)
                            {
                                if (LV.Items[0].SubItems[0].Text.ToLower().Contains(txt))
                                {
                                    found = true;
                                }
                                else
                                {
                                    found = false;
                                    break;
                                }
                            }
                            if (found == true)
                            {
                                // Inserting at the running count appends, so matches keep the
                                // order of the hidden copy.
                                listViewSourceColumnInfoList.Items.Insert(count, (ListViewItem)item.Clone());
                                count++;
                            }
                        }
                        else
                        {
                            if (item.SubItems[0].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                            {
                                listViewSourceColumnInfoList.Items.Insert(count, (ListViewItem)item.Clone());
                                count++;
                            }
                        }
                    }
                }
                else
                {
                    int count = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem item in listView.Items)
                    {
                        // Blank search text restores every fetched column in its original order.
                        listViewSourceColumnInfoList.Items.Insert(count, (ListViewItem)item.Clone());
                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        
    }
}
