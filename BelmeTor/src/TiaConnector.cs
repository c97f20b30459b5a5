/*
 * A dialog for picking a table, choosing its columns and saving them as a metadata record, talking
 * to a local HTTP service with JSON POSTs. Load fetches the table names (skipped when the mode is
 * already "UPDATE"). SQLTable fetches a table's columns into the source list and keeps a hidden
 * copy that the search box filters from. In "UPDATE" mode, metadata() also prefills the fields and
 * the chosen-columns list from the stored record. Add/remove/update buttons edit the chosen list
 * and record changes in GroupingUpdate and GroupingDelete. Save validates the form and posts
 * everything in SQLDBRequest, which keeps its keys across all these calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using BelmeTor;

namespace BelmeTor
{
    public partial class TiaConnector : Form
    {
        /// <summary>
        /// Request body reused by every POST in this form; keys set by earlier steps (db_table,
        /// OperationType, old_collection, evacuation, dstype) stay in it and are sent again by
        /// later requests.
        /// </summary>
        public Dictionary<string, object> SQLDBRequest = new Dictionary<string, object>();
        /// <summary>
        /// Replaced by metadata() with the records returned from /get-metadata/; each record is
        /// used to prefill the form.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Holds one entry per column name edited through UPDATE; editing the same name again
        /// replaces its entry. Sent on save as "groupingupdate".
        /// </summary>
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Names of columns taken out of the chosen list; adding a column back drops its name
        /// again. Sent on save as "groupingdelete".
        /// </summary>
        public List<string> GroupingDelete = new List<string>();

        /// <summary>
        /// One static client shared by every instance and every request of this form.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// These properties read and write the text boxes directly, so the form holds no separate
        /// copy of these values.
        /// </summary>
        public string Frequency
        {
            get { return textBoxFrequency.Text; }
            set { textBoxFrequency.Text = value; }
        }

        public string ClientIP
        {
            get { return textBoxClientIP.Text; }
            set { textBoxClientIP.Text = value; }
        }

        public string Collection
        {
            get { return textBoxCollectionName.Text; }
            set { textBoxCollectionName.Text = value; }
        }

        public string strDateTimeFormat;

        /// <summary>
        /// Set by targetUrl(), which Load, SQLTable and metadata call; save posts to whatever value
        /// it holds then.
        /// </summary>
        public string TargetURL;
        /// <summary>
        /// "NEW" or "UPDATE" as last passed to SQLTable, empty before that. It decides whether Load
        /// fetches table names, whether a table change resets the form and whether save sets
        /// old_collection.
        /// </summary>
        public string operationTypes = "";
        public string MetadataType;
        public string SQLTableName;

        /// <summary>
        /// Owner passed to the constructor; its ExportRequest is cleared on load and read on save,
        /// and LoadDataSources is called after a successful save.
        /// </summary>
        BelmeTor ds = null;
        /// <summary>
        /// Never added to the form. It holds clones of every source row from the last successful
        /// SQLTable call, and textBoxSearch_TextChanged rebuilds the visible list from it.
        /// </summary>
        public ListView listView = new ListView();
        
        public TiaConnector(BelmeTor d)
        {
            // If the icon file in the startup folder cannot be loaded, the exception is swallowed
            // and the icon set by InitializeComponent stays.
            InitializeComponent();
            try
            { Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico"); }
            catch { }

            ds = d;
        }

        /// <summary>
        /// Blocks every typed character except digits, '.' and control keys such as Backspace, so
        /// "2.5" can be typed. The check is per keystroke, so a string like "1..2" still passes.
        /// </summary>
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The source list is cleared here because SQLTable only appends rows to it. With no table
        /// selected, no request is made.
        /// </summary>
        private void linkLabelGetColumns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            listViewSourceColumnInfoList.Items.Clear();

            if (comboBoxSQLTables.SelectedIndex >= 0)
            {
                SQLTable(comboBoxSQLTables.SelectedItem.ToString(), "NEW");
            }
            else
                SQLTableName = "";
        }

        /// <summary>
        /// Appends a row named "Timestamp" with type "time", property "sort" and format "none". It
        /// can serve as the single sort column that save requires, and as a time key for the
        /// evacuation dialog.
        /// </summary>
        public void Date_time()
        {
            string name = "";
            string type = "";
            string property = "";
            string format = "";

            name = "Timestamp";
            type = "time";
            property = "sort";
            format = "none";

            ListViewItem item = new ListViewItem(new string[] { name, type, property, format });

            listViewSourceColumnInfoList.Items.Add(item);
        }

        /// <summary>
        /// Does nothing for an empty name. Otherwise it posts the table name and mode to
        /// /get-column-details/ and appends one row per returned column. On success it also
        /// refreshes the hidden copy and the search autocomplete; an empty or failed reply only
        /// shows a warning.
        /// </summary>
        public async void SQLTable(string SQLTableName, string operationType)
        {
            // Must be stored before the UPDATE branch selects the combo item. That selection fires
            // comboBoxSQLTables_SelectedIndexChanged, which would otherwise clear both lists and
            // the form fields.
            operationTypes = operationType;
            TargetURL = targetUrl();

            if (SQLTableName != "")
            {
                SQLDBRequest["db_table"] = SQLTableName;
                if (operationType == "UPDATE") { 
                    comboBoxSQLTables.Items.Add(SQLTableName); 
                    comboBoxSQLTables.SelectedItem = SQLTableName; comboBoxSQLTables.Enabled = false; 
                    // metadata serializes SQLDBRequest before its first await, so its request
                    // carries db_table but not the OperationType set on the next line.
                    metadata(SQLDBRequest); 
                }
                SQLDBRequest["OperationType"] = operationType;

                var content = JsonConvert.SerializeObject(SQLDBRequest, Newtonsoft.Json.Formatting.Indented);

                List<Dictionary<string, string>> column_list;
                try
                {
                    // Only HttpRequestException is caught. Any other reply body is deserialized
                    // as-is, and an empty result leads to the warning below.
                    var response = await httpClient.PostAsync(TargetURL + "/get-column-details/", new StringContent(content, Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();
                    column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(responseString);
                }
                catch (HttpRequestException)
                {
                    column_list = new List<Dictionary<string, string>>();
                }

                // Only the hidden copy is cleared here; in the UPDATE path, rows are appended to
                // whatever the source list already holds.
                listView.Items.Clear();

                if (column_list.Count > 0)
                {
                    foreach (var columnInfo in column_list)
                    {
                        // Each returned dictionary needs all four keys; a missing key makes the
                        // Dictionary indexer throw KeyNotFoundException.
                        string name = columnInfo["name"];
                        string type = columnInfo["type"];
                        string property = columnInfo["property"];
                        string format = columnInfo["format"];
                        
                        ListViewItem item = new ListViewItem(new string[] { name, type, property, format });

                        listViewSourceColumnInfoList.Items.Add(item);
                    }

                    // Every table except one named "Alarm" gets the synthetic Timestamp row.
                    if (SQLTableName != "Alarm") Date_time();

                    AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                    //search target column wise
                    textBoxSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
                    // The snapshot is only refreshed while a table is selected; the UPDATE branch
                    // above selects one. Each row is cloned so the filter can clear and refill the
                    // visible list without losing rows, and inserting at i.Index keeps the
                    // original order.
                    if (comboBoxSQLTables.SelectedIndex >= 0)
                    {
                        foreach (ListViewItem i in listViewSourceColumnInfoList.Items)
                        {
                            listView.Items.Insert(i.Index, (ListViewItem)i.Clone());
                            acsc.Add(i.SubItems[0].Text);
                        }
                        textBoxSearch.AutoCompleteCustomSource = acsc;
                    }
                }
                else
                    MessageBox.Show("Not able to connect SQL Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

        }

        /// <summary>
        /// Posts the request to /get-metadata/ and prefills the form from each returned record.
        /// With several records, later ones overwrite the text fields, and all of them append their
        /// columns to the chosen list. The parameter is the same dictionary object SQLTable passes
        /// in, so writes to it land in the field.
        /// </summary>
        public async void metadata(Dictionary<string, object> SQLDBRequest)
        {
            TargetURL = targetUrl();
            var content = JsonConvert.SerializeObject(SQLDBRequest, Newtonsoft.Json.Formatting.Indented);

            try
            {
                var response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
            }
            catch (HttpRequestException)
            {
                return;
            }


            foreach (var metadata in ConnectorList)
            {
                textBoxClientIP.Text = metadata["clientip"].ToString();
                textBoxFrequency.Text = metadata["frequency"].ToString();
                // Setting SelectedItem fires comboBoxMedatataType_SelectedIndexChanged, which
                // rewrites the collection box as type-table. The next line must come after it, so
                // the stored collection name is what ends up shown.
                comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                // "conf" holds a JSON string; it must contain "collection" and a "columninfo"
                // array whose entries each have name, type, property and format.
                var conf = Newtonsoft.Json.Linq.JObject.Parse(metadata["conf"].ToString());
                textBoxCollectionName.Text = (conf["collection"]).ToString();
                // Remembered so that, in UPDATE mode, save sends the loaded collection name as
                // old_collection.
                SQLDBRequest["old_collection"] = (conf["collection"]).ToString();

                if (metadata.ContainsKey("evacuation"))
                {
                    // Carried in the request so the evacuation dialog and save pass it on.
                    SQLDBRequest["evacuation"] = metadata["evacuation"];
                }

                foreach (var columnInfo in conf["columninfo"])
                {
                    string name = (columnInfo["name"]).ToString();
                    string type = (columnInfo["type"]).ToString();
                    string property = (columnInfo["property"]).ToString();
                    string format = (columnInfo["format"]).ToString();

                    ListViewItem item = new ListViewItem(new string[] { name, type, property, format });
                    listViewUpdatedColumnInfoList.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// For each selected chosen row, the type and property are replaced only if a value is
        /// picked. The format is built only when both date and time are picked, for example "X &gt;
        /// sample" and "Y &gt; sample" give "X Y". If either is missing, the format becomes "none",
        /// dropping the row's previous format.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            string name, type, property, format;
            List<Dictionary<string, string>> ColumnDetails1 = new List<Dictionary<string, string>>();

            // The selected rows are copied first because the loop below removes and inserts rows
            // in the same list.
            if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.SelectedItems)
                {
                    Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                    columnInfo["name"] = item.SubItems[0].Text;
                    columnInfo["type"] = item.SubItems[1].Text;
                    columnInfo["property"] = item.SubItems[2].Text;
                    columnInfo["format"] = item.SubItems[3].Text;
                    ColumnDetails1.Add(columnInfo);
                }

                foreach (var column in ColumnDetails1)
                {

                    name = column["name"];
                    type = column["type"];
                    property = column["property"];
                    format = column["format"];

                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        type = comboBoxColumnDataType.SelectedItem.ToString();

                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        property = comboBoxColumnProperty.SelectedItem.ToString();

                    if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                    {
                        string[] separator1 = new string[] { " > " };
                        string[] strlistDate = comboBoxDateFormat.SelectedItem.ToString().Split(separator1, StringSplitOptions.None);
                        string[] strlistTime = comboBoxTimeFormat.SelectedItem.ToString().Split(separator1, StringSplitOptions.None);
                        format = strlistDate[0] + " " + strlistTime[0];
                    }
                    else
                        format = "none";
                    ListViewItem item1 = new ListViewItem(new string[] { name, type, property, format });
                    item1.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    // Every row whose first column equals the edited name is replaced at the same
                    // index, so its position in the list is kept.
                    for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                    {
                        if (listViewUpdatedColumnInfoList.Items[i].Text == item1.Text)
                        {
                            listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                            listViewUpdatedColumnInfoList.Items.Insert(i, (ListViewItem)item1.Clone());

                            Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                            columnInfo["name"] = item1.SubItems[0].Text;
                            columnInfo["type"] = item1.SubItems[1].Text;
                            columnInfo["property"] = item1.SubItems[2].Text;
                            columnInfo["format"] = item1.SubItems[3].Text;

                            // The loop stops right after Remove, since carrying on with foreach
                            // over a changed List would throw. This leaves at most one entry per
                            // name before the new one is added.
                            foreach (var cols in GroupingUpdate)
                            {
                                if (cols["name"].ToString() == item1.SubItems[0].Text)
                                {
                                    GroupingUpdate.Remove(cols);
                                    break;
                                }
                            }
                            GroupingUpdate.Add(columnInfo);
                        }
                    }
                }

            }

        }

        

        /// <summary>
        /// If the table type, interval or client IP is missing, the matching labels turn red and
        /// nothing is sent. Otherwise the chosen list must have exactly one row with property
        /// "sort". Two sort rows, for example, give cnt = 2 and a warning. The button stays
        /// disabled for the duration of the request.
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
                    labelTableType.ForeColor = Color.Black;

                if (textBoxFrequency.Text == "")
                    labelFrequency.ForeColor = Color.Red;
                else
                {
                    Frequency = textBoxFrequency.Text;
                    labelFrequency.ForeColor = Color.Black;
                }
                if (textBoxClientIP.Text == "")
                    labelClientIP.ForeColor = Color.Red;
                else
                {
                    ClientIP = textBoxClientIP.Text;
                    labelClientIP.ForeColor = Color.Black;
                }
            }
            else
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
                    // ExportRequest is cleared in Connector_Load, so only evacuation settings
                    // written to it while this form is open get copied.
                    if (ds.ExportRequest.ContainsKey("dstype"))
                    {
                        if (ds.ExportRequest["dstype"].ToString() == "TIA-SQL")
                        {
                            SQLDBRequest["evacuation"] = ds.ExportRequest["evacuation"];
                        }
                    }

                    // The table is the text after the first '-': "Batch-Orders" gives "Orders".
                    // With no '-', IndexOf returns -1, the start index becomes 0 and the whole
                    // name is used.
                    SQLDBRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1);
                    SQLDBRequest["column_details"] = ColumnDetails;
                    SQLDBRequest["metadata_type"] = MetadataType;
                    SQLDBRequest["client_ip"] = ClientIP;
                    SQLDBRequest["frequency"] = Frequency;
                    SQLDBRequest["collection"] = Collection;
                    SQLDBRequest["dstype"] = "TIA-SQL";
                    // For a new record, old_collection equals the new name. In UPDATE mode it
                    // keeps the name loaded by metadata() or stored after an earlier "UPDATED"
                    // reply.
                    if (operationTypes == "NEW")
                        SQLDBRequest["old_collection"] = Collection;
                    SQLDBRequest["groupingupdate"] = GroupingUpdate;
                    SQLDBRequest["groupingdelete"] = GroupingDelete;

                    var content = JsonConvert.SerializeObject(SQLDBRequest, Newtonsoft.Json.Formatting.Indented);

                    string output;
                    try
                    {
                        var response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                        var responseString = await response.Content.ReadAsStringAsync();

                        // The reply must be a JSON string. Values other than SUCCESS, EXIST or
                        // UPDATED show no message, and a connection failure leaves output empty,
                        // so only the warning appears.
                        output = JsonConvert.DeserializeObject<string>(responseString);
                    }
                    catch (HttpRequestException)
                    {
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
                        // Later saves from the same dialog send the just-saved name as the old
                        // one.
                        SQLDBRequest["old_collection"] = this.Collection;
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata updated in MongoDB!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                        MessageBox.Show("There are " + cnt + " sort columns in list, that must be only one", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// In UPDATE mode the table combo is filled and disabled by SQLTable, so this reset only
        /// applies to new records. Setting the type combo to -1 fires its handler, which ignores
        /// -1.
        /// </summary>
        private void comboBoxSQLTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();

                if (comboBoxMedatataType.SelectedIndex != -1 || comboBoxColumnDataType.SelectedIndex != -1 || comboBoxColumnProperty.SelectedIndex != -1)
                {
                    comboBoxMedatataType.SelectedIndex = -1;
                    comboBoxColumnDataType.SelectedIndex = -1;
                    comboBoxColumnProperty.SelectedIndex = -1;
                }

                textBoxCollectionName.Text = "";
                textBoxFrequency.Text = "";
            }
        }

        /// <summary>
        /// The default collection name is "&lt;type&gt;-&lt;table&gt;", for example "Alarm-Orders";
        /// save later sends the part after '-' as the table. With no table selected, the result is
        /// "Alarm-".
        /// </summary>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                textBoxCollectionName.Text = MetadataType + "-" + comboBoxSQLTables.SelectedItem;
            }
        }

        /// <summary>
        /// Copies selected source rows whose first column is not already in the chosen list. Clones
        /// are added because a ListViewItem can belong to only one ListView at a time. addMarker is
        /// reset for each row, so one duplicate does not block the rest.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool addMarker = false;

            int count = listViewSourceColumnInfoList.SelectedItems.Count;
            if (count > 0)
            {
                foreach (ListViewItem item in listViewSourceColumnInfoList.SelectedItems)
                {
                    foreach (ListViewItem etem in listViewUpdatedColumnInfoList.Items)
                    {
                        if (item.Text == etem.Text)
                        {
                            addMarker = true;
                            break;
                        }
                    }
                    if (!addMarker)
                    {
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item.Clone());

                        // A column that is added back is no longer reported as deleted.
                        if (GroupingDelete.Contains(item.SubItems[0].Text))
                            GroupingDelete.Remove(item.SubItems[0].Text);
                    }
                    addMarker = false;
                }
            }
        }

        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool addMarker = false;
            
            foreach (ListViewItem item in listViewSourceColumnInfoList.Items)
            {
                foreach (ListViewItem etem in listViewUpdatedColumnInfoList.Items)
                {
                    if (item.Text == etem.Text)
                    {
                        addMarker = true;
                        break;
                    }
                }
                if (!addMarker)
                {
                    listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item.Clone());
                    if (GroupingDelete.Contains(item.SubItems[0].Text))
                            GroupingDelete.Remove(item.SubItems[0].Text);
                } 
                addMarker = false;
            }
        }

        /// <summary>
        /// The selected rows are gathered into a separate list first, because removing items
        /// changes SelectedItems. Rows are matched by ListViewItem.ToString(), which contains the
        /// item's text.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            List<string> RemoveInfoList = new List<string>();

            foreach (Object obj in listViewUpdatedColumnInfoList.SelectedItems)
            {
                RemoveInfoList.Add(obj.ToString());
            }

            foreach (string itemName in RemoveInfoList)
            {
                for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                {
                    if (listViewUpdatedColumnInfoList.Items[i].ToString() == itemName)
                    {
                        GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                        listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// DataSource binding in WinForms selects the first item. Each SelectedIndex is therefore
        /// reset to -1, so the update button treats nothing as chosen until the user picks a value.
        /// </summary>
        private async void Connector_Load(object sender, EventArgs e)
        {
            ds.ExportRequest.Clear();
            TargetURL = targetUrl();

            comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
            comboBoxColumnProperty.DropDownHeight = 80;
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
            
            // Connector_Load runs when the form is shown, so calling SQLTable with "UPDATE" before
            // showing it skips this table request.
            if (operationTypes != "UPDATE")
            {
                var content = JsonConvert.SerializeObject(SQLDBRequest, Newtonsoft.Json.Formatting.Indented);
                List<string> table_list;
                try
                {
                    var response = await httpClient.PostAsync(TargetURL + "/get-tia-tables/", new StringContent(content, Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();
                    table_list = JsonConvert.DeserializeObject<List<string>>(responseString);
                }
                catch (HttpRequestException)
                {
                    table_list = new List<string>();
                }

                if (table_list.Count > 0)
                {
                    List<string> data_source = new List<string>();

                    // comboBoxSQLTables is Sorted in the designer, so the names appear in
                    // alphabetical order, not in reply order.
                    foreach (string table in table_list)
                        comboBoxSQLTables.Items.Add(table);

                    comboBoxSQLTables.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                    MessageBox.Show("Not able to connect SQL Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);


            }

            // This line runs after any awaited request above completes.
            // linkLabelEvacuate_LinkClicked reads this key through the indexer.
            SQLDBRequest["dstype"] = "TIA-SQL";
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            // Every row's name is recorded as deleted before the list is emptied.
            for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
            {
                GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
            }
            listViewUpdatedColumnInfoList.Items.Clear();
        }
        public string targetUrl()
        {
           string host = "127.0.0.1";
           string port = "60008";
           return TargetURL = "http://" + host + ":" + port + "/connector/tia";
        }

        /// <summary>
        /// Passes the names of chosen rows whose type is "time" as time keys, such as the synthetic
        /// Timestamp row, plus the source type, the mode and any stored evacuation settings.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExportImport_Evacuation evacuation = new ExportImport_Evacuation(ds);
            foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
            {
                if (item.SubItems[1].Text == "time")
                {
                    evacuation.timekey.Add(item.SubItems[0].Text);
                }
            }
            evacuation.Request["dstype"] = SQLDBRequest["dstype"];
            evacuation.Request["operationtype"] = operationTypes;
            if (SQLDBRequest.ContainsKey("evacuation"))
                evacuation.Request["evacuation"] = SQLDBRequest["evacuation"];

            evacuation.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the visible source list from the hidden copy. With '*' in the text, a row is
        /// kept only if its name contains every part, ignoring case and order: "temp*max" keeps
        /// "MaxTemp_1". Without '*', the text is a plain case-insensitive substring match. Blank
        /// text restores every row.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxSearch.Text.Trim() != "")
                {
                    int item = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem i in listView.Items)
                    {                  

                        if (textBoxSearch.Text.ToLower().Contains("*"))
                        {
                            ListView temp = new ListView();
                            // A leading or trailing '*' yields an empty part, which every name
                            // contains, so it narrows nothing.
                            string[] strArrey = textBoxSearch.Text.ToLower().Split('*');

                            temp.Items.Add((ListViewItem)i.Clone());
                            bool IsInserted = false;
                            foreach (string s in strArrey)
                            {
                                if (temp.Items[0].SubItems[0].Text.ToLower().Contains(s))
                                {
                                    IsInserted = true;
                                }
                                else
                                {
                                    IsInserted = false;
                                    break;
                                }
                            }
                            if (IsInserted)
                            {
                                listViewSourceColumnInfoList.Items.Insert(item, (ListViewItem)i.Clone());
                                item++;
                            }

                        }
                        else
                        {
                            if (i.SubItems[0].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                            {
                                listViewSourceColumnInfoList.Items.Insert(item, (ListViewItem)i.Clone());
                                item++;
                            }
                        }

                    }
                }
                else
                {
                    int item = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem i in listView.Items)
                    {
                        listViewSourceColumnInfoList.Items.Insert(item, (ListViewItem)i.Clone());
                        item++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during filtering is shown in a message box instead of propagating.
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
