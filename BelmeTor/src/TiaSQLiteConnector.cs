/*
 * Configures a data source from a SQLite table through a local web service reached over HTTP: it
 * lists tables, fetches a table's column details, lets the user build a selected column list with
 * edited types, properties and formats, and posts that list to create-metadata. SQLiteDBRequest is
 * shared by every request; keys build up across calls and the whole dictionary is serialized each
 * time. Connector_Load fills the lookup combos and asks for the table list unless operationTypes
 * is already "UPDATE". Get Columns then calls SQLitTable with "NEW"; in UPDATE mode SQLitTable
 * also calls metadata, which refills the fields from the saved configuration. Edits and removals
 * are tracked in GroupingUpdate and GroupingDelete and sent with the save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

using Newtonsoft.Json;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;

namespace BelmeTor
{
    public partial class TiaSQLiteConnector : Form
    {
        #region Variables & Form Events
        private BelmeTor ds = null;
        /// <summary>
        /// Request body shared by every call to the service. Keys written by one handler (db_table,
        /// old_collection, the pivot column keys, evacuation) stay in place and are sent again with
        /// later requests.
        /// </summary>
        public Dictionary<string, object> SQLiteDBRequest = new Dictionary<string, object>();
        public string strDateTimeFormat;
        /// <summary>
        /// Base address of the service. targetUrl rebuilds it from the registry before each
        /// request.
        /// </summary>
        public string TargetURL;
        /// <summary>
        /// Set from the table type combo. The save handler resets it to "" when no type is chosen.
        /// </summary>
        public string MetadataType;
        /// <summary>
        /// SQLitTable has a parameter with the same name, which shadows this field, so that method
        /// never writes it.
        /// </summary>
        public string SQLTableName;
        /// <summary>
        /// Reads and writes the text box directly. The digits-and-dot key filter is the only check
        /// on the text; no number is parsed here.
        /// </summary>
        public string Frequency
        {
            set { textBoxFrequency.Text = value; }
            get { return textBoxFrequency.Text; }
        }
        public string ClientIP
        {
            set { textBoxClientIP.Text = value; }
            get { return textBoxClientIP.Text; }
        }
        public string Collection
        {
            set { textBoxCollectionName.Text = value; }
            get { return textBoxCollectionName.Text; }
        }
        /// <summary>
        /// Text of the tolerance box. The save handler sends it unchanged under the key
        /// "tolerence".
        /// </summary>
        public string Tolerance
        {
            set { textBoxTolerance.Text = value; }
            get { return textBoxTolerance.Text; }
        }
        /// <summary>
        /// Holds one entry per column name, with name, type, property and format. Each update
        /// replaces the earlier entry for that column, and the list is sent as groupingupdate.
        /// </summary>
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Names of columns removed from the updated list, sent as groupingdelete. Adding a column
        /// back removes its name again.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();

        /// <summary>
        /// Overwritten by each get-metadata response. Every record in it is applied to the form in
        /// turn.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Holds "NEW" or "UPDATE" as set by SQLitTable. It decides whether table changes clear the
        /// lists, whether the table list is loaded, and what old_collection is on save.
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// Never shown on screen. It keeps the full source column list so the search box can
        /// rebuild listViewSourceColumnInfoList after filtering.
        /// </summary>
        public ListView listView = new ListView();
        #endregion

        #region Constructor
        public TiaSQLiteConnector(BelmeTor d)
        {
            // Must run first, because the property setters and the icon line below use controls
            // that it creates.
            InitializeComponent();

            try
            {
                // Replaces the designer icon with icon.ico from the startup folder. If the file is
                // missing or unreadable, the exception is swallowed and the designer icon stays.
                this.Icon = new Icon(Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch
            {

            }
            ds = d;
        }
        #endregion

        #region Controls Events

        /// <summary>
        /// Lets through only control keys such as Backspace, digits and '.'. Any other key is
        /// marked handled, so it never reaches the box.
        /// </summary>
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == '.')))
            {
                e.Handled = true;
            }
        }

        private void linkLabelGetColumns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The old source rows are cleared even when no table is selected.
            listViewSourceColumnInfoList.Items.Clear();
            if (comboBoxSQLTables.SelectedIndex >= 0)
            {
                SQLitTable(comboBoxSQLTables.SelectedItem.ToString(), "NEW");
            }
            else SQLTableName = "";
        }

        /// <summary>
        /// A single static client serves every request from every instance of this form, so
        /// connections are reused and no client is disposed per call.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// Posts the table name to the column-details endpoint and lists the returned columns.
        /// Being async void, callers cannot await it, and it returns at its first await.
        /// </summary>
        public async void SQLitTable(string SQLTableName, string operationType)
        {
            // Must be set before the UPDATE branch selects the table. That selection raises
            // comboBoxSQLTables_SelectedIndexChanged, which wipes both lists unless operationTypes
            // is already "UPDATE".
            operationTypes = operationType;
            TargetURL = targetUrl();
            // An empty table name does nothing beyond the two assignments above.
            if (SQLTableName != "")
            {
                SQLiteDBRequest["db_table"] = SQLTableName;

                // In update mode the table list was not loaded, so the saved table is added,
                // selected and locked. metadata then refills the form and both lists from the
                // stored configuration.
                if (operationType == "UPDATE")
                {
                    comboBoxSQLTables.Items.Add(SQLTableName);
                    comboBoxSQLTables.SelectedItem = SQLTableName;
                    comboBoxSQLTables.Enabled = false;
                    // Not awaited. metadata serializes the dictionary before its own first await,
                    // so its request body does not yet carry the OperationType written below.
                    metadata(SQLiteDBRequest);
                }

                string url;
                // The pivot checkbox chooses the endpoint. metadata ticks it when the saved
                // configuration holds a time_column.
                if (checkbox_pivotdata.Checked)
                    url = "get-pivoted-column-details";
                else
                    url = "get-column-details";

                SQLiteDBRequest["OperationType"] = operationType;
                string content = JsonConvert.SerializeObject(SQLiteDBRequest, Formatting.Indented);
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/" + url + "/", new StringContent(content, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();

                // Each entry is expected to hold name, type, property and format keys; the lookups
                // below throw if one is absent.
                List<Dictionary<string, string>> column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(responseString);

                // The hidden copy is rebuilt from scratch on every call.
                listView.Items.Clear();
                if (column_list.Count > 0)
                {
                    foreach (Dictionary<string, string> columnInfo in column_list)
                    {
                        string name = columnInfo["name"];
                        string type = columnInfo["type"];
                        string property = columnInfo["property"];
                        string format = columnInfo["format"];

                        ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                        // In update mode the source list is not filled from this response, because
                        // metadata fills it from the saved columninfo.
                        if (operationType != "UPDATE")
                        {
                            listViewSourceColumnInfoList.Items.Add(item);
                        }
                    }
                    AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                    textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    // Copies whatever the source list holds at this point into the hidden list, in
                    // the same order, and offers each column name as an autocomplete suggestion in
                    // the search box.
                    if (comboBoxSQLTables.SelectedIndex >= 0)
                    {
                        foreach (ListViewItem i in listViewSourceColumnInfoList.Items)
                        {
                            // Clones are inserted because a ListViewItem can belong to only one
                            // ListView at a time.
                            listView.Items.Insert(i.Index, (ListViewItem)i.Clone());
                            acsc.Add(i.SubItems[0].Text);
                        }
                        textBoxSearch.AutoCompleteCustomSource = acsc;
                    }
                }
                else
                    MessageBox.Show("Not able to connect SQL Server", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Posts the request to get-metadata and applies each returned record to the form. The
        /// parameter shadows the field, but SQLitTable passes the field itself, so the writes below
        /// land in the shared request.
        /// </summary>
        public async void metadata(Dictionary<string, object> SQLiteDBRequest)
        {
            TargetURL = targetUrl();
            string content = JsonConvert.SerializeObject(SQLiteDBRequest, Formatting.Indented);
            HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
            string responseString = await response.Content.ReadAsStringAsync();
            ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
            foreach (Dictionary<string, object> metadata in ConnectorList)
            {
                textBoxClientIP.Text = metadata["clientip"].ToString();
                textBoxFrequency.Text = metadata["frequency"].ToString();
                comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                // The conf value arrives as a JSON text and is parsed separately. Its collection,
                // optional pivot keys and columninfo array drive the rest of the loop.
                JObject conf = JObject.Parse(metadata["conf"].ToString());
                textBoxCollectionName.Text = conf["collection"].ToString();
                // Records the current collection name, so the service can tell a rename from a new
                // entry when the form is saved.
                SQLiteDBRequest["old_collection"] = conf["collection"].ToString();
                // The key is spelled "tolerence", the same spelling the save handler sends.
                if (metadata.ContainsKey("tolerence"))
                {
                    textBoxTolerance.Text = metadata["tolerence"].ToString();
                }
                // A saved time_column marks a pivoted configuration. Its column keys are carried
                // into the request and the pivot checkbox is ticked, so later column requests use
                // the pivoted endpoint.
                if (conf.ContainsKey("time_column"))
                {
                    if (conf.ContainsKey("time_column")) SQLiteDBRequest["time_column"] = conf["time_column"].ToString();
                    if (conf.ContainsKey("tag_column")) SQLiteDBRequest["tag_column"] = conf["tag_column"].ToString();
                    if (conf.ContainsKey("value_column")) SQLiteDBRequest["value_column"] = conf["value_column"].ToString();
                    checkbox_pivotdata.Checked = true;
                }
                if (metadata.ContainsKey("evacuation"))
                {
                    SQLiteDBRequest["evacuation"] = metadata["evacuation"];
                }
                foreach (JToken columnInfo in conf["columninfo"])
                {
                    string name = columnInfo["name"].ToString();
                    string type = columnInfo["type"].ToString();
                    string property = columnInfo["property"].ToString();
                    string format = columnInfo["format"].ToString();

                    // Two separate items are built, because one ListViewItem cannot be added to
                    // both lists.
                    ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                    ListViewItem item2 = new ListViewItem(new[] { name, type, property, format });
                    listViewSourceColumnInfoList.Items.Add(item);
                    listViewUpdatedColumnInfoList.Items.Add(item2);
                }
            }
        }
        /// <summary>
        /// Applies the chosen type, property and date/time format to every selected row of the
        /// updated list. Each row is replaced in place and its change is recorded in
        /// GroupingUpdate.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            List<Dictionary<string, string>> column_details = new List<Dictionary<string, string>>();
            if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {
                // The selected rows are copied out first, because replacing rows below changes
                // SelectedItems, which the loop would otherwise still be walking.
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.SelectedItems)
                {
                    Dictionary<string, string> column = new Dictionary<string, string>();
                    column["name"] = item.SubItems[0].Text;
                    column["type"] = item.SubItems[1].Text;
                    column["property"] = item.SubItems[2].Text;
                    column["format"] = item.SubItems[3].Text;

                    column_details.Add(column);
                }

                foreach (Dictionary<string, string> column in column_details)
                {
                    string name = column["name"];
                    string type = column["type"];
                    string property = column["property"];
                    string format = column["format"];

                    // A combo left at index -1 keeps that field's existing value.
                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        type = comboBoxColumnDataType.SelectedItem.ToString();
                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        property = comboBoxColumnProperty.SelectedItem.ToString();
                    ListViewItem item;
                    // Both combos are needed for a format, and only the text before " > " in each
                    // is kept. For items "A > x" and "B > y" the format becomes "A B". If either
                    // combo is unset, the format becomes "none", even when the row had a format
                    // before.
                    if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                    {
                        string[] splitdash = new string[] { " > " };
                        string[] SplittedDate = comboBoxDateFormat.SelectedItem.ToString().Split(splitdash, StringSplitOptions.None);
                        string[] SplittedTime = comboBoxTimeFormat.SelectedItem.ToString().Split(splitdash, StringSplitOptions.None);
                        format = SplittedDate[0] + " " + SplittedTime[0];
                    }
                    else
                        format = "none";

                    item = new ListViewItem(new[] { name, type, property, format });

                    // New items do not pick up the list's font, so the Ebrima 9pt font the lists
                    // use is set explicitly.
                    item.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                    {
                        // Rows are matched by their first-column text, the column name. The
                        // replacement goes back at the same index, so the row order stays
                        // unchanged.
                        if (listViewUpdatedColumnInfoList.Items[i].Text == item.Text)
                        {
                            listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                            listViewUpdatedColumnInfoList.Items.Insert(i, (ListViewItem)item.Clone());
                            Dictionary<string, string> groupingcolumn = new Dictionary<string, string>();
                            groupingcolumn["name"] = item.SubItems[0].Text;
                            groupingcolumn["type"] = item.SubItems[1].Text;
                            groupingcolumn["property"] = item.SubItems[2].Text;
                            groupingcolumn["format"] = item.SubItems[3].Text;
                            // Drops any earlier entry for this column before adding the new one.
                            // The break exits at once, so the list is not changed while the
                            // foreach is still enumerating it.
                            foreach (Dictionary<string, string> groupingupdate in GroupingUpdate)
                            {
                                if (groupingupdate["name"].ToString() == item.SubItems[0].Text)
                                {
                                    GroupingUpdate.Remove(groupingupdate);
                                    break;
                                }
                            }
                            GroupingUpdate.Add(groupingcolumn);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Validates the form, then posts the full configuration to create-metadata. Labels of
        /// missing required fields turn red, and labels of filled fields go back to black.
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex == -1 || textBoxFrequency.Text == "" || textBoxClientIP.Text == "")
            {
                if (comboBoxMedatataType.SelectedIndex == -1)
                {
                    MetadataType = "";
                    labelTableType.ForeColor = Color.Red;
                }
                else
                {
                    labelTableType.ForeColor = Color.Black;
                }

                if (textBoxFrequency.Text == "")
                {
                    labelFrequency.ForeColor = Color.Red;
                }
                else
                {
                    Frequency = textBoxFrequency.Text;
                    labelFrequency.ForeColor = Color.Black;
                }

                if (textBoxClientIP.Text == "")
                {
                    labelClientIP.ForeColor = Color.Red;
                }
                else
                {
                    ClientIP = textBoxClientIP.Text;
                    labelClientIP.ForeColor = Color.Black;
                }
            }
            else
            {
                // Exactly one row in the updated list must have the property "sort". With zero or
                // with two, the corresponding warning is shown below and nothing is sent.
                int cnt = 0;
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                {

                    if (item.SubItems[2].Text == "sort")
                    {
                        cnt++;
                    }
                }
                if (cnt == 1)
                {
                    // Disabled while the request runs so it cannot be sent twice, and re-enabled
                    // after success, an unknown reply or an exception.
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
                    // ds.ExportRequest is cleared when the form loads, so this copies only an
                    // evacuation value written there since then.
                    if (ds.ExportRequest.ContainsKey("dstype"))
                    {
                        if (ds.ExportRequest["dstype"].ToString() == "TIA-RDB")
                        {
                            SQLiteDBRequest["evacuation"] = ds.ExportRequest["evacuation"];
                        }
                    }
                    // SQLiteDBRequest must already hold server_path; otherwise the indexer throws
                    // KeyNotFoundException. Its last backslash-separated part becomes the database
                    // name, so a path ending in \dir\plant.db gives "plant.db".
                    string[] path = SQLiteDBRequest["server_path"].ToString().Split('\\');
                    // Removes the type prefix that comboBoxMedatataType_SelectedIndexChanged adds.
                    // "Alarm-T1" gives "T1", and a name with no '-' is kept whole, because IndexOf
                    // returns -1 and Substring(0) returns the full string.
                    SQLiteDBRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1);
                    SQLiteDBRequest["column_details"] = ColumnDetails;
                    SQLiteDBRequest["database"] = path[path.Length - 1];
                    SQLiteDBRequest["metadata_type"] = MetadataType;
                    SQLiteDBRequest["client_ip"] = ClientIP;
                    SQLiteDBRequest["frequency"] = Frequency;
                    SQLiteDBRequest["collection"] = Collection;
                    SQLiteDBRequest["dstype"] = "TIA-RDB";
                    SQLiteDBRequest["tolerence"] = Tolerance;
                    // For a new source the old and new collection names are the same. In update
                    // mode the value written by metadata is kept.
                    if (operationTypes == "NEW")
                        SQLiteDBRequest["old_collection"] = Collection;
                    SQLiteDBRequest["groupingupdate"] = GroupingUpdate;
                    SQLiteDBRequest["groupingdelete"] = GroupingDelete;
                    string content = JsonConvert.SerializeObject(SQLiteDBRequest, Formatting.Indented);
                    try
                    {
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();
                    // The reply body is a JSON string. "SUCCESS", "EXIST" and "UPDATED" each show
                    // their own message; any other value shows nothing.
                    string output = JsonConvert.DeserializeObject<string>(responseString);
                    if (output == "SUCCESS")
                    {
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata added in MongoDB. You can import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "EXIST")
                    {
                        MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "UPDATED")
                    {
                        // After a successful update the new name becomes the stored one, so a
                        // second save from this form refers to the renamed collection.
                        SQLiteDBRequest["old_collection"] = Collection;
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata updated in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    buttonSave.Enabled = true;
                }
                else
                {
                    if (cnt == 0)
                    {
                        MessageBox.Show("There must be atleast one sort column present in list.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (cnt > 1)
                        MessageBox.Show("There are " + cnt + " sort columns in list, that must be only one", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }

        private void comboBoxSQLTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In update mode the selection is set by code and must not wipe the lists that
            // metadata fills. In every other mode, a new table resets the column lists and the
            // per-table inputs.
            if (operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();
                if (comboBoxMedatataType.SelectedIndex != -1 || comboBoxColumnDataType.SelectedIndex != -1 || comboBoxColumnProperty.SelectedIndex != -1)
                {
                    // Setting the type combo to -1 also raises its SelectedIndexChanged handler,
                    // which does nothing for index -1.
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
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                // Collection name is "<type>-<table>", for example "Alarm-T1". The save handler
                // strips the part up to the '-' again to get the table. The name is only built
                // once a table is selected.
                if (comboBoxSQLTables.SelectedItem != null)
                    textBoxCollectionName.Text = MetadataType + "-" + comboBoxSQLTables.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Copies the selected source rows into the updated list, skipping any whose column name is
        /// already there. The items are cloned, because one item cannot sit in two lists.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool exist = false;
            int count = listViewSourceColumnInfoList.SelectedItems.Count;
            if (count > 0)
            {
                foreach (ListViewItem item in listViewSourceColumnInfoList.SelectedItems)
                {
                    foreach (ListViewItem item2 in listViewUpdatedColumnInfoList.Items)
                    {
                        if (item.Text == item2.Text)
                        {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                    {
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item.Clone());
                        // A column added back is no longer reported as deleted.
                        if (GroupingDelete.Contains(item.SubItems[0].Text))
                            GroupingDelete.Remove(item.SubItems[0].Text);
                    }
                    // Reset for each source row, since the inner loop only ever sets it to true.
                    exist = false;
                }
            }
        }

        /// <summary>
        /// Same as buttonAdd_Click, but for every row in the source list, including rows hidden by
        /// the current search filter.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool exist = false;
            foreach (ListViewItem item in listViewSourceColumnInfoList.Items)
            {
                foreach (ListViewItem item2 in listViewUpdatedColumnInfoList.Items)
                {
                    if (item.Text == item2.Text)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item.Clone());
                    if (GroupingDelete.Contains(item.SubItems[0].Text))
                        GroupingDelete.Remove(item.SubItems[0].Text);
                }
                exist = false;
            }
        }

        /// <summary>
        /// Removes the selected rows from the updated list and records their names in
        /// GroupingDelete.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            List<string> removeselecteditem = new List<string>();
            // Rows are captured as ListViewItem.ToString() text, which embeds the item's
            // first-column text, before any removal changes SelectedItems.
            foreach (var item in listViewUpdatedColumnInfoList.SelectedItems)
            {
                removeselecteditem.Add(item.ToString());
            }
            foreach (String item in removeselecteditem)
            {
                for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                {
                    if (listViewUpdatedColumnInfoList.Items[i].ToString() == item)
                    {
                        GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                        listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                    }
                }
            }
        }
        /// <summary>
        /// Resets ds.ExportRequest, binds the four lookup combos to the common data sources, and,
        /// unless operationTypes is "UPDATE", loads the table list from get-sqlite-tables.
        /// </summary>
        private async void Connector_Load(object sender, EventArgs e)
        {
            ds.ExportRequest.Clear();
            TargetURL = targetUrl();
            comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
            comboBoxColumnProperty.DropDownHeight = 80;
            // Binding a DataSource selects the first entry, so the index is reset to -1. Otherwise
            // the update handler would treat that entry as a choice the user made.
            comboBoxColumnProperty.SelectedIndex = -1;

            comboBoxColumnDataType.DataSource = common.datatype_datasource.DataSource;
            comboBoxColumnDataType.DropDownHeight = 80;
            comboBoxColumnDataType.SelectedIndex = -1;

            comboBoxDateFormat.DataSource = common.dateformat_datasource.DataSource;
            comboBoxDateFormat.DropDownHeight = 80;
            comboBoxDateFormat.SelectedIndex = -1;

            comboBoxTimeFormat.DataSource = common.timeformat_datasource.DataSource;
            comboBoxTimeFormat.DropDownHeight = 80;
            comboBoxTimeFormat.SelectedIndex = -1;

            if (operationTypes != "UPDATE")
            {
                string content = JsonConvert.SerializeObject(SQLiteDBRequest, Formatting.Indented);
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-sqlite-tables/", new StringContent(content, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();

                List<string> table_list = JsonConvert.DeserializeObject<List<string>>(responseString);

                // An empty table list is reported as a connection failure.
                if (table_list.Count > 0)
                {
                    foreach (string table in table_list)
                        comboBoxSQLTables.Items.Add(table);
                    comboBoxSQLTables.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                    MessageBox.Show("Not able to connect SQL Server", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Written only after the table request has completed, so that request body carries
            // dstype only if it was already in the dictionary.
            SQLiteDBRequest["dstype"] = "TIA-RDB";
        }

        /// <summary>
        /// Every current column name is recorded as deleted before the list is emptied.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                GroupingDelete.Add(item.SubItems[0].Text);
            listViewUpdatedColumnInfoList.Items.Clear();
        }

        public string targetUrl()
        {
            string ipAddress = "127.0.0.1";
            string port = "60009";

            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + BelmeTor.BRAND_NAME_REG + @"\web");
            if (key != null)
            {
                var server_ip = key.GetValue("webserver");
                if (server_ip != null)
                    ipAddress = server_ip.ToString();
                else
                    ipAddress = "127.0.0.1";
            }
            return TargetURL = "http://" + ipAddress + ":" + port + @"/connector/tia-sqlite";
        }

        /// <summary>
        /// Opens the evacuation dialog, passing every column name whose type is "time" together
        /// with the current dstype, mode and any evacuation setting. The link is created hidden.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExportImport_Evacuation evacuate = new ExportImport_Evacuation(ds);
            foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
            {
                if (item.SubItems[1].Text == "time")
                {
                    evacuate.timekey.Add(item.SubItems[0].Text);
                }
            }
            // Reads dstype without a key check; Connector_Load has already set it.
            evacuate.Request["dstype"] = SQLiteDBRequest["dstype"];
            evacuate.Request["operationtype"] = operationTypes;
            if (SQLiteDBRequest.ContainsKey("evacuation"))
                evacuate.Request["evacuation"] = SQLiteDBRequest["evacuation"];
            evacuate.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the visible source list from the hidden full copy, keeping the original order
        /// through the running insert index.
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
                        // With '*', the lowercase text is split at each '*' and a name matches
                        // when it contains every part, in any order. "temp*01" matches both
                        // "Temp_Room_01" and "01_TEMP". A leading '*' yields an empty part, which
                        // every name contains.
                        if (textBoxSearch.Text.ToLower().Contains("*"))
                        {
                            ListView list = new ListView();

                            string[] columnname = textBoxSearch.Text.ToLower().Split('*');


                            list.Items.Add((ListViewItem)item.Clone());

                            bool completed = false;
                            foreach (string searchstring in columnname)
                            {

                                if (list.Items[0].SubItems[0].Text.ToLower().Contains(searchstring))
                                {
                                    completed = true;
                                }
                                else
                                {
                                    completed = false;
                                    break;
                                }


                            }

                            if (completed)
                            {
                                listViewSourceColumnInfoList.Items.Insert(count, (ListViewItem)item.Clone());
                                count++;
                            }
                        }
                        else if (item.SubItems[0].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                        {
                            listViewSourceColumnInfoList.Items.Insert(count, (ListViewItem)item.Clone());
                            count++;
                        }

                    }
                }
                else
                {
                    // A blank or whitespace-only search restores every column.
                    int count = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem item in listView.Items)
                    {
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


        #endregion

        /// <summary>
        /// The checkbox state is read directly by SQLitTable and by the Pivot Data link handler, so
        /// nothing happens when it changes.
        /// </summary>
        private void checkbox_pivotdata_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the pivot configuration dialog only while the pivot checkbox is ticked. The dialog
        /// gets this form, the shared request and the selected table name under "table"; any error
        /// is shown in a message box.
        /// </summary>
        private void linkLabel_PivotData_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (checkbox_pivotdata.Checked)
                {
                    if (comboBoxSQLTables.SelectedItem.ToString() != "")
                    {
                        sql_Pivot_config obj = new sql_Pivot_config(this);
                        obj.Request = SQLiteDBRequest;
                        obj.Request["table"] = comboBoxSQLTables.SelectedItem.ToString();
                        obj.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same digits-and-dot key filter as the interval box.
        /// </summary>
        private void textBoxTolerance_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == '.')))
            {
                e.Handled = true;
            }
        }
    }
}
