/*
 * Sets up a SQLite table as a data source through an HTTP connector service: the form lists
 * tables, fetches a table's columns, lets the user copy and edit column rows, and posts the result
 * as metadata. Every request sends the shared SQLiteDBRequest dictionary as JSON to a path under
 * targetUrl, and that dictionary gathers keys from load, column fetch, metadata load and save.
 * Connector_Load fetches the table list unless operationTypes is already UPDATE. SQLitTable fills
 * the source list, and in UPDATE mode also calls metadata to refill the form from stored settings.
 * Column edits and removals are tracked in GroupingUpdate and GroupingDelete, which
 * buttonNext__Click sends with the save request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelmeTor
{
    public partial class SQLiteConnector : System.Windows.Forms.Form
    {
        /// <summary>
        /// One static client serves every instance and every request, so connections are reused
        /// instead of a new client being built for each post.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        public string strDateTimeFormat = null;
        public string TargetURL = null;
        public string MetadataType;
        /// <summary>
        /// Request body shared by every post in this form. Keys pile up across calls (db_table,
        /// OperationType, old_collection, evacuation, dstype and the save fields), so a later
        /// request also carries whatever earlier steps stored. Callers must put server_path in it
        /// before saving.
        /// </summary>
        public Dictionary<string, object> SQLiteDBRequest = new Dictionary<string, object>();
        /// <summary>
        /// Owning object; its ExportRequest is cleared on load and read on save, and its
        /// LoadDataSources is called after a successful save or update.
        /// </summary>
        private BelmeTor ds = null;
        public string SQLTableName = null;
        /// <summary>
        /// Column rows edited with UPDATE, one dictionary per column name; an edit to a name
        /// already present replaces the earlier entry.
        /// </summary>
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Names of columns taken out of the updated list. Adding a column back removes its name
        /// again, so the save request only lists columns that are still removed.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();
        /// <summary>
        /// Metadata records returned by get-metadata; metadata() copies their fields into the form.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Either "NEW" or "UPDATE", set by SQLitTable. In UPDATE mode Connector_Load skips the
        /// table fetch and comboBoxSQLTables_SelectedIndexChanged skips clearing the form.
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// Off-screen list holding a full copy of the fetched source columns.
        /// textBoxSearch_TextChanged rebuilds the visible source list from it, so filtering never
        /// loses rows.
        /// </summary>
        public ListView listView = new ListView();
        public SQLiteConnector(BelmeTor d)
        {
            this.InitializeComponent();
            try
            {
                // Loads the icon from the application folder. Any failure is ignored and the form
                // keeps the icon set by InitializeComponent.
                Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {
            }
            this.ds = d;
        }

        public String Frequency
        {
            get
            {
                return textBoxFrequency.Text;
            }
            set
            {
                textBoxFrequency.Text = value;
            }
        }
        public String ClientIP
        {
            get
            {
                return textBoxClientIP.Text;
            }
            set
            {
                textBoxClientIP.Text = value;
            }
        }

        public String Collection
        {
            get
            {
                return textBoxCollectionName.Text;
            }
            set
            {
                textBoxCollectionName.Text = value;
            }
        }

        /// <summary>
        /// Lets only digits, '.' and control characters such as Backspace reach the interval box;
        /// every other key press is marked handled and dropped.
        /// </summary>
        private void textBoxFrequency_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void linkLabelGetColumns_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // SQLitTable appends to the source list without clearing it, so the list is emptied
            // here first.
            listViewSourceColumnInfoList.Items.Clear();
            if (this.comboBoxSQLTables.SelectedIndex >= 0)
            {
                this.SQLitTable(this.comboBoxSQLTables.SelectedItem.ToString(), "NEW");
            }
            else
                SQLTableName = "";

        }

        /// <summary>
        /// Fetches the columns of the named table and shows them in the source list. The method is
        /// async void, so callers return at the first await and cannot wait for the result. An
        /// empty table name does nothing beyond storing the operation type and the URL.
        /// </summary>
        public async void SQLitTable(string SQLTableName, string operationType)
        {
            // Stored before the UPDATE branch selects the table. Setting SelectedItem raises
            // comboBoxSQLTables_SelectedIndexChanged, and that handler only leaves the form alone
            // because operationTypes already reads UPDATE.
            this.operationTypes = operationType;
            TargetURL = targetUrl();
            if (SQLTableName != "")
            {
                SQLiteDBRequest["db_table"] = SQLTableName;

                // In UPDATE mode the table is fixed: it is added, selected and locked, and the
                // saved settings and columns are loaded by metadata. That call is not awaited and
                // serializes the shared dictionary before its first await, so it runs alongside
                // the column fetch below.
                if (operationType == "UPDATE")
                {
                    this.comboBoxSQLTables.Items.Add(SQLTableName);
                    this.comboBoxSQLTables.SelectedItem = SQLTableName;
                    this.comboBoxSQLTables.Enabled = false;
                    this.metadata(SQLiteDBRequest);
                }

                SQLiteDBRequest["OperationType"] = operationType;
                string content = JsonConvert.SerializeObject(SQLiteDBRequest, Newtonsoft.Json.Formatting.Indented);
                List<Dictionary<string, string>> column_list;
                try
                {
                    // Only HttpRequestException is caught. A connection failure leaves an empty
                    // list, which leads to the warning further down.
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-column-details/", new StringContent(content, Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();
                    column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(responseString);
                }
                catch (HttpRequestException)
                {
                    column_list = new List<Dictionary<string, string>>();
                }
                // The master copy is cleared even if the fetch fails, so a failed fetch leaves the
                // search with nothing to restore.
                listView.Items.Clear();
                if (column_list.Count > 0)
                {
                    foreach (var columnInfo in column_list)
                    {
                        // Every returned row must carry the keys name, type, property, format and
                        // subname; a missing key throws KeyNotFoundException.
                        string name = columnInfo["name"];
                        string type = columnInfo["type"];
                        string property = columnInfo["property"];
                        string format = columnInfo["format"];
                        string subname = columnInfo["subname"];
                        // The five values fill the five source columns in order, with subname
                        // going into the extra fifth column.
                        ListViewItem item = new ListViewItem(new[] { name, type, property, format, subname });
                        listViewSourceColumnInfoList.Items.Add(item);
                    }

                    // The master copy and the autocomplete names are filled only when a table is
                    // selected, which holds in both the NEW and UPDATE paths.
                    var acsc = new AutoCompleteStringCollection();
                    this.textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    if (this.comboBoxSQLTables.SelectedIndex >= 0)
                    {
                        foreach (ListViewItem i in listViewSourceColumnInfoList.Items)
                        {
                            // Each row is cloned because a ListViewItem can belong to only one
                            // ListView. Inserting at the source index keeps the master copy in the
                            // same order as the visible list.
                            listView.Items.Insert(i.Index, (ListViewItem)i.Clone());
                            acsc.Add(i.SubItems[0].Text);
                        }
                        this.textBoxSearch.AutoCompleteCustomSource = acsc;
                    }
                }
                else
                    MessageBox.Show("Not able to connect SQL Server", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fetches the stored metadata for the table in the request and loads it into the form. The
        /// parameter is the same dictionary object as the field, so the keys written here also
        /// reach the later save request.
        /// </summary>
        public async void metadata(Dictionary<string, object> SQLiteDBRequest)
        {
            TargetURL = targetUrl();
            string content = JsonConvert.SerializeObject(SQLiteDBRequest, Newtonsoft.Json.Formatting.Indented);
            try
            {
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                // A failed connection returns at once and leaves the form and ConnectorList
                // unchanged.
                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
            }
            catch (HttpRequestException)
            {
                return;
            }
            foreach (var metadata in this.ConnectorList)
            {
                // With several records, the text fields end up holding the last record's values,
                // while the column rows of every record are appended.
                textBoxClientIP.Text = metadata["clientip"].ToString();
                textBoxFrequency.Text = metadata["frequency"].ToString();
                // Selecting the type raises comboBoxMedatataType_SelectedIndexChanged, which sets
                // MetadataType and rebuilds the collection name from type and table. The stored
                // collection name written next overwrites that rebuilt name, so this order must be
                // kept.
                comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                // The conf value is itself a JSON string holding collection and columninfo.
                JObject conf = JObject.Parse(metadata["conf"].ToString());
                textBoxCollectionName.Text = conf["collection"].ToString();
                // Keeps the stored collection name so the save request can tell the server which
                // collection is being replaced, even if the user edits the name.
                SQLiteDBRequest["old_collection"] = conf["collection"].ToString();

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

                    ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                    listViewUpdatedColumnInfoList.Items.Add(item);
                }
            }

        }

        /// <summary>
        /// Applies the chosen type, property and date and time format to every selected row of the
        /// updated list, and records each change in GroupingUpdate.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            if (this.listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {
                // The selection is copied into plain dictionaries first, because the loop below
                // removes and reinserts rows, and that changes SelectedItems while it would still
                // be read.
                List<Dictionary<string, string>> values = new List<Dictionary<string, string>> { };
                foreach (ListViewItem itmes3 in this.listViewUpdatedColumnInfoList.SelectedItems)
                {
                    Dictionary<string, string> mydict = new Dictionary<string, string> { };
                    mydict["name"] = itmes3.SubItems[0].Text;
                    mydict["type"] = itmes3.SubItems[1].Text;
                    mydict["property"] = itmes3.SubItems[2].Text;
                    mydict["format"] = itmes3.SubItems[3].Text;
                    values.Add(mydict);
                }

                foreach (var val in values)
                {
                    string name = val["name"];
                    string type = val["type"];
                    string property = val["property"];
                    string format = val["format"];

                    //edited from columninfo
                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        type = comboBoxColumnDataType.SelectedItem.ToString();
                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        property = comboBoxColumnProperty.SelectedItem.ToString();


                    
                    ListViewItem Items;
                    // Format is always replaced: both formats picked gives their joined text,
                    // anything else gives "none". Only the text before " > " in each item is used.
                    // For example, "dd/MM/yyyy > sample" and "HH:mm:ss > sample" give "dd/MM/yyyy
                    // HH:mm:ss". An item without " > " is used whole.
                    if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                    {
                        string[] seps = new string[] { " > " };
                        string[] split = comboBoxDateFormat.SelectedItem.ToString().Split(seps, StringSplitOptions.None);
                        string[] split2 = comboBoxTimeFormat.SelectedItem.ToString().Split(seps, StringSplitOptions.None);
                        format = split[0] + " " + split2[0];
                    }
                    else
                        format = "none";

                    Items = new ListViewItem(new[] { name, type, property, format });
                    Items.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);

                    for (int i = 0; i < this.listViewUpdatedColumnInfoList.Items.Count; ++i)
                    {
                        // Rows are matched by their first column, the column name. RemoveAt
                        // followed by Insert at the same index swaps the row without moving it.
                        if (this.listViewUpdatedColumnInfoList.Items[i].Text == Items.Text)
                        {
                            this.listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                            this.listViewUpdatedColumnInfoList.Items.Insert(i, (ListViewItem)Items.Clone());
                            Dictionary<string, string> dict = new Dictionary<string, string> { };
                            dict["name"] = Items.SubItems[0].Text;
                            dict["type"] = Items.SubItems[1].Text;
                            dict["property"] = Items.SubItems[2].Text;
                            dict["format"] = Items.SubItems[3].Text;
                            foreach (var dict2 in GroupingUpdate)
                            {
                                if (dict2["name"] == Items.SubItems[0].Text)
                                {
                                    GroupingUpdate.Remove(dict2);
                                    // Leaving the loop right after Remove stops the enumeration
                                    // from going on over a changed list, which would throw. At
                                    // most one entry per name is kept.
                                    break;
                                }
                            }
                            GroupingUpdate.Add(dict);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Validates the form and posts the full configuration to create-metadata. Interval, client
        /// IP and table type are required, and the updated list must hold exactly one column whose
        /// property is "sort".
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1 && textBoxFrequency.Text != "" && textBoxClientIP.Text != "")
            {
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
                    // Disabled while the request runs so the same configuration cannot be
                    // submitted twice; it is enabled again after the reply is handled.
                    buttonSave.Enabled = false;
                    List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>> { };
                    foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                    {
                        Dictionary<string, string> columnInfo = new Dictionary<string, string> { };
                        columnInfo["name"] = item.SubItems[0].Text;
                        columnInfo["type"] = item.SubItems[1].Text;
                        columnInfo["property"] = item.SubItems[2].Text;
                        columnInfo["format"] = item.SubItems[3].Text;
                        ColumnDetails.Add(columnInfo);
                    }
                    // Evacuation settings are copied from the owner only when its ExportRequest is
                    // marked SQLITE-DB, and that request must then hold an evacuation key.
                    if (ds.ExportRequest.ContainsKey("dstype"))
                    {
                        if (ds.ExportRequest["dstype"].ToString() == "SQLITE-DB")
                        {
                            SQLiteDBRequest["evacuation"] = ds.ExportRequest["evacuation"];
                        }
                    }
                    // The database name is the last segment of server_path. For example, a path
                    // ending in "\data\plant.db" gives "plant.db".
                    string[] path = (SQLiteDBRequest["server_path"]).ToString().Split('\\');
                    // The table name is the collection name after its first '-'. For example,
                    // "Alarm-orders" gives "orders". With no '-', IndexOf returns -1, the start
                    // index becomes 0, and the whole name is used.
                    SQLiteDBRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1); ;
                    SQLiteDBRequest["column_details"] = ColumnDetails;
                    SQLiteDBRequest["database"] = path[path.Length - 1];
                    SQLiteDBRequest["metadata_type"] = MetadataType;
                    SQLiteDBRequest["client_ip"] = ClientIP;
                    SQLiteDBRequest["frequency"] = Frequency;
                    SQLiteDBRequest["collection"] = Collection;
                    SQLiteDBRequest["dstype"] = "SQLITE-DB";
                    // A new source has no previous collection, so old_collection is set to the
                    // current name.
                    if (this.operationTypes == "NEW")
                        SQLiteDBRequest["old_collection"] = Collection;
                    SQLiteDBRequest["groupingupdate"] = GroupingUpdate;
                    SQLiteDBRequest["groupingdelete"] = GroupingDelete;

                    string content = JsonConvert.SerializeObject(SQLiteDBRequest, Newtonsoft.Json.Formatting.Indented);
                    string output;
                    try
                    {
                        HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The reply body is a JSON string. A connection failure sets output to
                        // empty, and any value other than the three handled below shows no further
                        // message.
                        output = JsonConvert.DeserializeObject<string>(responseString);
                    }
                    catch (HttpRequestException)
                    {
                        output = "";
                        MessageBox.Show("Not able to connect SQL Server", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (output == "SUCCESS")
                    {
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata added in MongoDB. You can import the data now!", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "EXIST")
                    {
                        MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "UPDATED")
                    {
                        // After an update the current name becomes the stored one, so a second
                        // save from the same form compares against it.
                        SQLiteDBRequest["old_collection"] = Collection;
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata updated in MongoDB!", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    this.buttonSave.Enabled = true;
                }
                else
                {
                    if (cnt == 0)
                    {
                        MessageBox.Show("There must be atleast one sort column present in list.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (cnt > 1)
                        MessageBox.Show("There are " + cnt + " sort columns in list, that must be only one", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Failed validation marks every missing field's label red and resets the filled
                // ones to black.
                if (comboBoxMedatataType.SelectedIndex == -1)
                {
                    MetadataType = "";
                    this.labelTableType.ForeColor = System.Drawing.Color.Red;
                }
                else
                    this.labelTableType.ForeColor = System.Drawing.Color.Black;

                if (textBoxFrequency.Text == "")
                    this.labelFrequency.ForeColor = System.Drawing.Color.Red;
                else
                {
                    Frequency = textBoxFrequency.Text;
                    this.labelFrequency.ForeColor = System.Drawing.Color.Black;
                }
                if (textBoxClientIP.Text == "")
                    this.labelClientIP.ForeColor = System.Drawing.Color.Red;
                else
                {
                    ClientIP = textBoxClientIP.Text;
                    this.labelClientIP.ForeColor = System.Drawing.Color.Black;
                }
            }

        }

        /// <summary>
        /// When a different table is picked in NEW mode, everything chosen for the previous table
        /// is cleared. In UPDATE mode the table is locked and this handler leaves the form alone.
        /// </summary>
        private void comboBoxSQLTables_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();
                if (comboBoxMedatataType.SelectedIndex != -1 || comboBoxColumnDataType.SelectedIndex != -1 || comboBoxColumnProperty.SelectedIndex != -1)
                {
                    // Resetting the table type to -1 raises its handler, which does nothing for
                    // -1.
                    comboBoxMedatataType.SelectedIndex = -1;
                    comboBoxColumnDataType.SelectedIndex = -1;
                    comboBoxColumnProperty.SelectedIndex = -1;
                }
                this.textBoxCollectionName.Text = "";
                this.textBoxFrequency.Text = "";
            }

        }

        /// <summary>
        /// Keeps MetadataType in step with the combo box and suggests a collection name of the form
        /// type-table. For example, Alarm with table orders gives "Alarm-orders".
        /// </summary>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                if (comboBoxSQLTables.SelectedIndex >= 0)
                    this.textBoxCollectionName.Text = MetadataType + "-" + comboBoxSQLTables.SelectedItem.ToString();
            }

        }

        /// <summary>
        /// Copies the selected source rows into the updated list, skipping any whose name is
        /// already there. matched is reset for each source row so one duplicate does not block the
        /// rest.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool matched = false;
            int length = this.listViewSourceColumnInfoList.SelectedItems.Count;

            if (length > 0)
            {
                foreach (ListViewItem itmes3 in this.listViewSourceColumnInfoList.SelectedItems)
                {
                    foreach (ListViewItem itmes4 in this.listViewUpdatedColumnInfoList.Items)
                    {
                        if (itmes3.Text == itmes4.Text)
                        {
                            matched = true;
                            break;
                        }
                    }
                    if (!matched)
                    {
                        this.listViewUpdatedColumnInfoList.Items.Add((ListViewItem)itmes3.Clone());
                        // A column added back is no longer reported as deleted.
                        if (this.GroupingDelete.Contains(itmes3.SubItems[0].Text))
                            this.GroupingDelete.Remove(itmes3.SubItems[0].Text);
                    }
                    matched = false;
                }
            }

        }

        /// <summary>
        /// Same as buttonAdd_Click, but for every source row currently shown, which is the filtered
        /// set while a search is active.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool matched = false;
            foreach (ListViewItem itmes3 in this.listViewSourceColumnInfoList.Items)
            {
                foreach (ListViewItem itmes4 in this.listViewUpdatedColumnInfoList.Items)
                {
                    if (itmes3.Text == itmes4.Text)
                    {
                        matched = true;
                        break;
                    }
                }
                if (!matched)
                {
                    this.listViewUpdatedColumnInfoList.Items.Add((ListViewItem)itmes3.Clone());
                    if (this.GroupingDelete.Contains(itmes3.SubItems[0].Text))
                        this.GroupingDelete.Remove(itmes3.SubItems[0].Text);
                }
                matched = false;
            }
        }

        /// <summary>
        /// Removes the selected rows and records their names in GroupingDelete. Rows are matched
        /// through ListViewItem.ToString, which includes the item's text, so the texts are
        /// collected first, before any row is removed.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            List<String> values = new List<String> { };
            foreach (Object itm in this.listViewUpdatedColumnInfoList.SelectedItems)
            {
                values.Add(itm.ToString());
            }

            foreach (var itm in values)
            {
                for (int i = 0; i < this.listViewUpdatedColumnInfoList.Items.Count; ++i)
                {
                    if (this.listViewUpdatedColumnInfoList.Items[i].ToString() == itm)
                    {
                        this.GroupingDelete.Add(this.listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                        this.listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Binds the lookup combo boxes and, unless the form is editing an existing source, fills
        /// the table list from get-sqlite-tables. To edit a source, SQLitTable must be called with
        /// UPDATE before the form is shown.
        /// </summary>
        private async void Connector_Load(object sender, EventArgs e)
        {
            // Clears the owner's export request, so evacuation settings from earlier use do not
            // carry into this form.
            ds.ExportRequest.Clear();
            TargetURL = targetUrl();
            comboBoxColumnProperty.DataSource = Common.properties_datasource.DataSource;
            comboBoxColumnProperty.DropDownHeight = 80;
            // Binding a DataSource selects the first item, so the selection is reset to -1 to
            // start with nothing chosen; the same holds for the other combo boxes below.
            comboBoxColumnProperty.SelectedIndex = -1;
            comboBoxColumnDataType.DataSource = Common.datatype_datasource.DataSource;
            comboBoxColumnDataType.DropDownHeight = 80;
            comboBoxColumnDataType.SelectedIndex = -1;
            comboBoxDateFormat.DataSource = Common.dateformat_datasource.DataSource;
            comboBoxDateFormat.DropDownHeight = 80;
            comboBoxDateFormat.SelectedIndex = -1;
            comboBoxTimeFormat.DataSource = Common.timeformat_datasource.DataSource;
            comboBoxTimeFormat.DropDownHeight = 80;
            comboBoxTimeFormat.SelectedIndex = -1;

            if (this.operationTypes != "UPDATE")
            {
                // The whole shared request is posted, so any server details the caller put in
                // SQLiteDBRequest choose which database is listed.
                string content = JsonConvert.SerializeObject(this.SQLiteDBRequest, Newtonsoft.Json.Formatting.Indented);
                List<String> table_list;
                try
                {
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-sqlite-tables/", new StringContent(content, Encoding.
                        UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();
                    table_list = JsonConvert.DeserializeObject<List<String>>(responseString);
                }
                catch (HttpRequestException)
                {
                    table_list = new List<String>();
                }

                if (table_list.Count > 0)
                {
                    List<String> data_source = new List<String>();

                    foreach (string table in table_list)
                        comboBoxSQLTables.Items.Add(table);
                    comboBoxSQLTables.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                    MessageBox.Show("Not able to connect SQL Server", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);


            }
            // Set after the table fetch; buttonNext__Click overwrites it with SQLITE-DB before
            // posting.
            SQLiteDBRequest["dstype"] = "SQL-RDB";
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                GroupingDelete.Add(item.SubItems[0].Text);
            listViewUpdatedColumnInfoList.Items.Clear();
        }

        public String targetUrl()
        {
            string host = "127.0.0.1";
            string port = "60070";
            //Getting the details from registry for MLC host
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\" + LoginScreen.BRAND_NAME_REG + "\\web");
            if (key != null)
            {
                var value = key.GetValue("webserver");
                if (value != null)
                    host = value.ToString();
                else
                    host = "127.0.0.1";
            }
            return this.TargetURL = "http://" + host + ":" + port + "/connector/sqlite";
        }

        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }



        /// <summary>
        /// Rebuilds the visible source list from the master copy on each change. An empty or blank
        /// text restores every row; otherwise names are matched case-insensitively.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.textBoxSearch.Text.Trim() != "")
                {
                    int newindex = 0;
                    this.listViewSourceColumnInfoList.Items.Clear();

                    foreach (object t in this.listView.Items)
                    {
                        // With '*', the text is split into parts and a name matches only if it
                        // contains every part, in any order. For example, "temp*val" matches both
                        // "tempvalue" and "val_temp". An empty part, as in "temp*", is contained
                        // in every name.
                        if (this.textBoxSearch.Text.ToLower().Contains("*"))
                        {
                            // A one-item scratch list holds a clone of the row so its name can be
                            // read for the part checks.
                            var _curListView = new ListView();

                            string[] s = this.textBoxSearch.Text.ToLower().Split('*');
                            _curListView.Items.Add((ListViewItem)((ListViewItem)t).Clone());
                            var found = false;
                            foreach (var ss in s)
                            {
                                if (_curListView.Items[0].SubItems[0].Text.ToLower().Contains(ss))
                                {
                                    found = true;

                                }
                                else
                                {
                                    found = false;
                                    break;
                                }
                            }
                            if (found)
                            {
                                this.listViewSourceColumnInfoList.Items.Insert(newindex, (ListViewItem)((ListViewItem)t).Clone());
                                newindex++;
                            }
                        }
                        else
                        {
                            if (((ListViewItem)t).SubItems[0].Text.ToLower().Contains(this.textBoxSearch.Text.ToLower()))
                            {
                                this.listViewSourceColumnInfoList.Items.Insert(newindex, (ListViewItem)((ListViewItem)t).Clone());
                                newindex++;
                            }
                        }
                    }

                }
                else
                {
                    int newindex = 0;
                    this.listViewSourceColumnInfoList.Items.Clear();
                    foreach (object t in this.listView.Items)
                    {
                        this.listViewSourceColumnInfoList.Items.Insert(newindex, (ListViewItem)((ListViewItem)t).Clone());
                        newindex++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while filtering is shown in a message box instead of being thrown
                // out of the event handler.
                MessageBox.Show(ex.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
