/*
 * Configures a MongoDB-to-SQL export connector through a dialog that exchanges JSON with a local
 * HTTP service. When the form loads in create mode, it reads the table list out of SQLDBRequest
 * and narrows that dictionary to its "sql_details" part. The Get Columns link posts to the column
 * endpoint and fills both the visible source list and a hidden backup used by search; in update
 * mode it also fetches the saved setup. The add, remove and update buttons move rows into the
 * updated list and keep AddColumn, UpdateColumn and DeleteColumn in step. Save then posts the
 * shared SQLDBRequest, which every request reuses and extends.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Management;
using System.Net.Http;
using System.Windows.Forms;
#pragma warning disable

namespace BelmeTor
{
    /// <summary>
    /// Callers set the public SQLDBRequest and operationTypes before showing the form.
    /// Get_Column_Info and metadata are public as well, so the column lookup can be started from
    /// outside with "UPDATE" as the mode.
    /// </summary>
    public class MongoDBToSQL_Connector : Form
    {
        /// <summary>
        /// A single static client is shared by every dialog instance, so all requests reuse the
        /// same connections.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// One dictionary is the body of every request. Keys written for one call, such as
        /// "db_table" and "OperationType", stay in it and are sent again with the metadata lookup
        /// and the save.
        /// </summary>
        public Dictionary<string, object> SQLDBRequest = new Dictionary<string, object>();
        /// <summary>
        /// Each response replaces this list, so after an update-mode load it holds the saved setup
        /// rather than the column details.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Pending column changes are sent with the save. UpdateColumn and AddColumn hold name,
        /// type, property and format for each column, and DeleteColumn holds names only.
        /// </summary>
        public List<Dictionary<string, string>> UpdateColumn = new List<Dictionary<string, string>>();
        public List<Dictionary<string, string>> AddColumn = new List<Dictionary<string, string>>();
        public List<string> DeleteColumn = new List<string>();
        public string strDateTimeFormat;
        /// <summary>
        /// Set by targetUrl() in Connector_Load and before each lookup. The save handler reads it
        /// without refreshing it, so it relies on one of those having run.
        /// </summary>
        public string TargetURL;
        public string SQLTableName;
        public string TableName;
        /// <summary>
        /// This holds "NEW" or "UPDATE" and decides whether the dialog creates a setup or edits a
        /// saved one.
        /// </summary>
        public string operationTypes = "";
        private BelmeTor ds = null;
        /// <summary>
        /// This hidden list keeps the full set of source columns so that search can filter and
        /// restore the visible list.
        /// </summary>
        public ListView listView = new ListView();
        private System.ComponentModel.IContainer components = null;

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
        private ComboBox comboBoxDateFormat;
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
        /// <summary>
        /// Despite its name this is a ComboBox. Its text drives the filter in
        /// textBoxSearch_TextChanged, and its autocomplete list is filled from the fetched column
        /// names.
        /// </summary>
        private ComboBox textBoxSearch;
        private Label labelSearch;

        /// <summary>
        /// Reads and writes the interval box directly, so the value is whatever text was typed, for
        /// example "2.5". It is not parsed here.
        /// </summary>
        public string Frequency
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

        /// <summary>
        /// Starts as "localhost", the text set in InitializeComponent, and is replaced by the saved
        /// "clientip" in update mode.
        /// </summary>
        public string ClientIP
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

        /// <summary>
        /// Besides naming the collection, this text also gives the "table" value sent at save time.
        /// </summary>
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
        public MongoDBToSQL_Connector(BelmeTor d)
        {
            // The controls must exist before the icon is set and before any property such as
            // Frequency is read, so this call comes first.
            InitializeComponent();
            try
            {
                // If the icon file cannot be loaded, the error is ignored and the form keeps the
                // icon set in InitializeComponent.
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            ds = d;
        }

        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.' and control keys such as Backspace are accepted as typed input.
            if (!char.IsControl(e.KeyChar)
                    && !char.IsDigit(e.KeyChar)
                    && (e.KeyChar != '.'))
            {
                // Setting Handled stops the character from reaching the box, so a letter such as
                // 'a' is dropped while '5' or '.' goes through.
                e.Handled = true;
            }
        }

        //Get columns of selected Database Table
        private void linkLabelGetColumns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Because the list is emptied first, the previous table's columns are gone even when
            // no table is selected or the lookup later fails.
            listViewSourceColumnInfoList.Items.Clear();
            // SelectedIndex stays -1 until the user picks a table.
            if (comboBoxSQLTables.SelectedIndex >= 0)
            {
                Get_Column_Info(comboBoxSQLTables.SelectedItem.ToString(), "NEW");
            }
            else
                SQLTableName = "";
        }

        /// <summary>
        /// Being async void, the method returns to its caller at the first await, and the caller
        /// cannot wait for it. Every failure inside, from the network to a missing JSON key, ends
        /// in the catch and is shown in a message box.
        /// </summary>
        public async void Get_Column_Info(String TableNames, string operationType)
        {
            try
            {
                // Once operationTypes is "UPDATE" it stays that way, so a later "NEW" request from
                // the Get Columns link cannot switch an edit session back to create mode.
                if (operationTypes != "UPDATE")
                    operationTypes = operationType;
                TargetURL = targetUrl();
                // An empty table name sends nothing and shows no message.
                if (TableNames != "")
                {
                    // "db_table" names the table to look up and "OperationType" carries "NEW" or
                    // "UPDATE". Both stay in the shared dictionary for later requests.
                    SQLDBRequest["db_table"] = TableNames;
                    SQLDBRequest["OperationType"] = operationTypes;
 
                    // The indented layout only adds whitespace to the body; the keys sent are the
                    // same either way.
                    String content = JsonConvert.SerializeObject(SQLDBRequest, Newtonsoft.Json.Formatting.Indented);
                    // The service is expected to answer with a JSON array of objects. Each object
                    // holds a "conf" string whose "columninfo" lists the columns.
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-column-details/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
                    String responseString = await response.Content.ReadAsStringAsync();
                    // Each array element becomes one dictionary whose "conf" value is itself a
                    // JSON string, parsed below. A JSON null body gives null here, and the Count
                    // check then throws into the catch.
                    ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                    // Only the hidden backup is emptied here. The visible source list is emptied
                    // by the link handler before it calls this method.
                    listView.Items.Clear();
                    if(ConnectorList.Count > 0)
                    {
                        foreach (Dictionary<string, object> metadata in ConnectorList)
                        {
                            // A missing "conf", "columninfo" or field key throws and ends in the
                            // catch, and the rows added before it stay in the list.
                            JObject conf = JObject.Parse(metadata["conf"].ToString());
                            foreach (JToken columnInfo in conf["columninfo"])
                            {
                                string name = columnInfo["name"].ToString();
                                string type = columnInfo["type"].ToString();
                                string property = columnInfo["property"].ToString();
                                string format = columnInfo["format"].ToString();

                                // The sub-item order name, type, property, format matches the
                                // column headers. Every SubItems[0] to SubItems[3] read elsewhere
                                // in this form relies on this order.
                                ListViewItem item = new ListViewItem(new string[] { name, type, property, format });
                                listViewSourceColumnInfoList.Items.Add(item);
                            }
                        }
                        // In create mode the collection name defaults to the chosen table name. In
                        // update mode it comes from the saved configuration instead.
                        if (operationTypes != "UPDATE")
                            textBoxCollectionName.Text = TableNames;
                        // In update mode the table is added and locked so it cannot be changed.
                        // The saved column setup is then loaded into the updated list.
                        if (operationTypes == "UPDATE" && !comboBoxSQLTables.Items.Contains(TableNames))
                        {
                            // The combo box is sorted, so the table takes its alphabetical place
                            // rather than going to the end.
                            comboBoxSQLTables.Items.Add(TableNames);
                            // Selecting it raises SelectedIndexChanged, which resets nothing
                            // because operationTypes is already "UPDATE" at this point.
                            comboBoxSQLTables.SelectedItem = TableNames;
                            comboBoxSQLTables.Enabled = false;
                            // The call is not awaited, so the saved setup may arrive after the
                            // autocomplete list below is built. It receives the shared
                            // SQLDBRequest itself, so the "old_collection" it writes stays there
                            // for the save. Because of the Contains check, this runs once per
                            // table in a dialog.
                            metadata(SQLDBRequest);
                        }

                        //populate column in search autocomplete
                        AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                        textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        // The search backup and the autocomplete list are filled only when a table
                        // is selected in the combo box.
                        if (comboBoxSQLTables.SelectedIndex >= 0)
                        {
                            // In update mode the table was just selected above, so this condition
                            // holds.
                            foreach (ListViewItem i in listViewSourceColumnInfoList.Items)
                            {
                                // Inserting at each item's index keeps the backup in the same
                                // order as the source list. The search handler rebuilds the source
                                // list from this backup.
                                listView.Items.Insert(i.Index, (ListViewItem)i.Clone());
                                // Only names go into the autocomplete list; type, property and
                                // format are not offered.
                                acsc.Add(i.SubItems[0].Text);
                            }
                            textBoxSearch.AutoCompleteCustomSource = acsc;
                        }
                    }
                    else
                        MessageBox.Show("Not able to get metadata", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This loads the saved setup for update mode: client address, interval, collection name
        /// and the chosen columns.
        /// </summary>
        public async void metadata(Dictionary<string, object> SQLDBRequest)
        {
            try
            {
            // The parameter has the same name as the field. The call in Get_Column_Info passes
            // that field, so keys written here, such as "old_collection", land in the shared
            // request.
            TargetURL = targetUrl();
            
            String content = JsonConvert.SerializeObject(SQLDBRequest, Newtonsoft.Json.Formatting.Indented);
            // The body already holds "db_table" and "OperationType" from Get_Column_Info. The code
            // below expects the same array shape, with top-level "clientip" and "frequency" and a
            // "conf" JSON string.
            HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
            String responseString = await response.Content.ReadAsStringAsync();
            ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

            // If the reply has several entries, the text boxes end up with the last entry's
            // values, while the columns of every entry are appended.
            foreach (Dictionary<string, object> metadata in ConnectorList)
            {
                textBoxClientIP.Text = metadata["clientip"].ToString();
                textBoxFrequency.Text = metadata["frequency"].ToString();

                JObject conf = JObject.Parse(metadata["conf"].ToString());
                textBoxCollectionName.Text = conf["collection"].ToString();
                // The saved collection name is remembered so that a later save can tell the
                // service which collection the edited setup replaces, even if the user renames it.
                SQLDBRequest["old_collection"] = conf["collection"].ToString();

                foreach (JToken columnInfo in conf["columninfo"])
                {
                    string name = columnInfo["name"].ToString();
                    string type = columnInfo["type"].ToString();
                    string property = columnInfo["property"].ToString();
                    string format = columnInfo["format"].ToString();

                    ListViewItem item = new ListViewItem(new string[] { name, type, property, format });
                    // Saved columns go only into the updated list, not into AddColumn, so the save
                    // treats them as existing. Later edits to them land in UpdateColumn and
                    // removals in DeleteColumn.
                    listViewUpdatedColumnInfoList.Items.Add(item);
                }
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            // Selected rows are copied out first because the loop below removes and reinserts
            // rows, and that changes SelectedItems.
            List<Dictionary<string, string>> SelectedItemsDetailsList = new List<Dictionary<string, string>>();
            if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {
                //To Update Selected Items
                foreach (ListViewItem eachselecteditem in listViewUpdatedColumnInfoList.SelectedItems)
                {
                    Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                    columnInfo["name"] = eachselecteditem.SubItems[0].Text;
                    columnInfo["type"] = eachselecteditem.SubItems[1].Text;
                    columnInfo["property"] = eachselecteditem.SubItems[2].Text;
                    columnInfo["format"] = eachselecteditem.SubItems[3].Text;
                    SelectedItemsDetailsList.Add(columnInfo);
                }

                foreach (Dictionary<string, string> eachselecteditem in SelectedItemsDetailsList)
                {
                    string updateColumnName = eachselecteditem["name"];
                    string updateColumnType = eachselecteditem["type"];
                    string updateColumnProperty = eachselecteditem["property"];
                    string updateColumnFormat = eachselecteditem["format"];

                    //Update Data Type
                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        updateColumnType = comboBoxColumnDataType.SelectedItem.ToString();
                    //Update Property
                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        updateColumnProperty = comboBoxColumnProperty.SelectedItem.ToString();
                    //Update Date Time Format
                    ListViewItem updateListItem;
                    // A format is stored only when both a date and a time format are chosen.
                    // Otherwise every updated column gets "none", replacing any format it had
                    // before.
                    if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                    {
                        // Each format entry is split on " > " and only the part before it is kept.
                        // For example, a date entry "A > B" and a time entry "C > D" give the
                        // format "A C".
                        String[] str = { " > " };
                        String[] strDateFormat = comboBoxDateFormat.SelectedItem.ToString().Split(str, StringSplitOptions.None);
                        String[] strTimeFormat = comboBoxTimeFormat.SelectedItem.ToString().Split(str, StringSplitOptions.None);
                        // When an entry has no " > ", Split returns it whole as element 0, so that
                        // entry is used as it stands.
                        updateColumnFormat = strDateFormat[0] + " " + strTimeFormat[0];

                    }
                    else
                        updateColumnFormat = "none";

                    updateListItem = new ListViewItem(new string[] { updateColumnName, updateColumnType, updateColumnProperty, updateColumnFormat });
                    // The edited row is given an explicit font so it matches the other rows in the
                    // list.
                    updateListItem.Font = new Font("Ebrima", 9, FontStyle.Regular);
                    for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                    {
                        // Rows are matched by name, which is the first column, so the edited row
                        // replaces the old one at the same position.
                        if (listViewUpdatedColumnInfoList.Items[i].Text == updateListItem.Text)
                        {
                            listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                            listViewUpdatedColumnInfoList.Items.Insert(i, (ListViewItem)updateListItem.Clone());

                            Dictionary<string, string> columnInfoToUpdate = new Dictionary<string, string>();
                            columnInfoToUpdate["name"] = updateListItem.SubItems[0].Text;
                            columnInfoToUpdate["type"] = updateListItem.SubItems[1].Text;
                            columnInfoToUpdate["property"] = updateListItem.SubItems[2].Text;
                            columnInfoToUpdate["format"] = updateListItem.SubItems[3].Text;
                            // A column added in this session stays in AddColumn with its new
                            // details. Any other column is recorded in UpdateColumn, and an
                            // earlier entry for the same name is replaced so there is at most one
                            // per name.
                            bool add = true;
                            foreach (Dictionary<string, string> eachcolumn in AddColumn)
                            {
                                if (eachcolumn["name"].ToString() == updateListItem.SubItems[0].Text)
                                {
                                    add = false;
                                    // The loop breaks right after changing the list, because
                                    // changing a List<T> while enumerating it throws on the next
                                    // step.
                                    AddColumn.Remove(eachcolumn);
                                    AddColumn.Add(columnInfoToUpdate);
                                    break;
                                }
                            }
                            if (add)
                            {
                                foreach (Dictionary<string, string> eachcolumn in UpdateColumn)
                                {
                                    if (eachcolumn["name"].ToString() == updateListItem.SubItems[0].Text)
                                    {
                                        UpdateColumn.Remove(eachcolumn);
                                        break;
                                    }
                                }
                                UpdateColumn.Add(columnInfoToUpdate);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wired to the Save button in InitializeComponent. As an async void handler, it returns to
        /// the message loop at the first await while the request runs.
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {
            // If either required field is empty, its label turns red and nothing is sent. A filled
            // field has its label reset to black.
            if (textBoxFrequency.Text == "" || textBoxClientIP.Text == "")
            {
                if (textBoxFrequency.Text == "")
                    labelFrequency.ForeColor = System.Drawing.Color.Red;
                else
                {
                    Frequency = textBoxFrequency.Text;
                    labelFrequency.ForeColor = System.Drawing.Color.Black;
                }
                if (textBoxClientIP.Text == "")
                    labelClientIP.ForeColor = System.Drawing.Color.Red;
                else
                {
                    ClientIP = textBoxClientIP.Text;
                    labelClientIP.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                // Both required fields are filled at this point, so the sort-column rule is
                // checked next.
                int count = 0;
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                {
                    // The property value "sort" is counted across the selected columns. Saving
                    // goes ahead only when exactly one column has it.
                    if (item.SubItems[2].Text == "sort")
                    {
                        // The comparison is exact, so "Sort" or " sort" is not counted.
                        count += 1;
                    }
                }
                if(count == 1)
                {
                    // Save stays disabled while the request is in progress, so a second click
                    // cannot send the setup twice.
                    buttonSave.Enabled = false;
                    // The column list in the body is rebuilt from the updated list on every save,
                    // so it matches the rows shown. The three change lists carry only what
                    // changed.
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
                    // The target table is the text after the first '-'. For example,
                    // "sales-orders" gives "orders". With no '-', IndexOf returns -1, the start
                    // becomes 0 and the whole name is used.
                    SQLDBRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1);
                    SQLDBRequest["column_details"] = ColumnDetails;
                    SQLDBRequest["client_ip"] = ClientIP;
                    SQLDBRequest["frequency"] = Frequency;
                    SQLDBRequest["collection"] = Collection;
                    // These two fixed values are written on every save, over the "dstype" already
                    // set in Connector_Load.
                    SQLDBRequest["dstype"] = "MONGODB-SQL";
                    SQLDBRequest["connector_type"] = "EXPORT";
                    // For a new setup the old and new collection names are the same. In update
                    // mode, old_collection instead comes from the saved configuration loaded in
                    // metadata().
                    if (operationTypes == "NEW")
                        SQLDBRequest["old_collection"] = Collection;
                    // The change lists are serialized as JSON arrays. AddColumn and UpdateColumn
                    // become objects with the four fields, and DeleteColumn becomes plain names.
                    SQLDBRequest["UpdateColumn"] = UpdateColumn;
                    SQLDBRequest["AddColumn"] = AddColumn;
                    SQLDBRequest["DeleteColumn"] = DeleteColumn;
                    
                    String content = JsonConvert.SerializeObject(SQLDBRequest, Newtonsoft.Json.Formatting.Indented);
                    // TargetURL is not refreshed here; it keeps the value last set by targetUrl().
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/metadata/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
                    String responseString = await response.Content.ReadAsStringAsync();
                    // The service replies with a JSON string. Any reply other than the four known
                    // values shows no message.
                    String output = JsonConvert.DeserializeObject<String>(responseString);
                    if (output == "SUCCESS")
                    {
                        MessageBox.Show("Metadata added in MongoDB. You can import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "EXIST")
                    {
                        MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "UPDATED")
                    {
                        // After a successful update, the current name becomes the old one and the
                        // pending change lists are emptied. A second save then sends only the
                        // edits made since this one.
                        SQLDBRequest["old_collection"] = Collection;
                        UpdateColumn.Clear();
                        DeleteColumn.Clear();
                        AddColumn.Clear();
                        MessageBox.Show("Metadata updated in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "FAILED")
                    {
                        MessageBox.Show("Error while creating metadata!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The button is enabled again after any reply that deserializes, including one
                    // that matches none of the four values.
                    buttonSave.Enabled = true;
                }
                else
                {
                    // count cannot be negative, so when it is not 1 exactly one of these two
                    // messages is shown.
                    if (count == 0)
                    {
                        MessageBox.Show("There must be atleast one sort column present in list.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (count > 1)
                        MessageBox.Show("There are " + count.ToString() + " sort columns in list, that must be only one", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Besides user choices, this also runs when update mode selects the table from code.
        /// </summary>
        private void comboBoxSQLTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tables in create mode discards all column choices and typed values. In
            // update mode the table is fixed, so nothing is reset.
            if (operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();
                // When either combo box has a selection, both are reset together, so neither keeps
                // a value from the previous table.
                if (comboBoxColumnDataType.SelectedIndex != -1 || comboBoxColumnProperty.SelectedIndex != -1)
                {
                    comboBoxColumnDataType.SelectedIndex = -1;
                    comboBoxColumnProperty.SelectedIndex = -1;
                }
                // The collection name is cleared here and, in create mode, filled again with the
                // table name by the next Get Columns.
                textBoxCollectionName.Text = "";
                textBoxFrequency.Text = "";
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool exists = false;
            // With nothing selected in the source list, the button does nothing.
            int selectedColumnLen = listViewSourceColumnInfoList.SelectedItems.Count;
            if (selectedColumnLen > 0)
            {
                foreach (ListViewItem item in listViewSourceColumnInfoList.SelectedItems)
                {
                    foreach (ListViewItem item_updatedList in listViewUpdatedColumnInfoList.Items)
                    {
                        // Columns already in the updated list are matched by name and skipped.
                        if (item.Text == item_updatedList.Text)
                        {
                            exists = true;
                            break;
                        }

                    }
                    if(!exists)
                    {
                        //To show column info in Updated Columns table
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item.Clone());

                        //To update Add and Delete Column List
                        Dictionary<string, string> columnInfoToUpdate = new Dictionary<string, string>();
                        columnInfoToUpdate["name"] = item.SubItems[0].Text;
                        columnInfoToUpdate["type"] = item.SubItems[1].Text;
                        columnInfoToUpdate["property"] = item.SubItems[2].Text;
                        columnInfoToUpdate["format"] = item.SubItems[3].Text;
                        //if Column is added earlier and then removed, and now again added
                        if (DeleteColumn.Contains(item.SubItems[0].Text))
                        {
                            // A name waiting in DeleteColumn is sent as an update instead of an
                            // add. For example, adding "price" puts it in AddColumn. Removing it
                            // empties AddColumn and puts "price" in DeleteColumn. Adding it again
                            // moves it to UpdateColumn and out of DeleteColumn.
                            UpdateColumn.Add(columnInfoToUpdate);
                            DeleteColumn.Remove(item.SubItems[0].Text);
                        }
                        else
                        {
                            // Any name not waiting for deletion counts as a new column.
                            AddColumn.Add(columnInfoToUpdate);
                        }
                    }
                    // The flag is reset for each selected item so that one duplicate does not
                    // block the items after it.
                    exists = false;
                }
            }
        }

        /// <summary>
        /// Uses the same rules as the single Add button, applied to every row of the source list.
        /// Only rows currently shown are used, so while a search filter is active Add All adds just
        /// the matching columns.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool exists = false;
            //To add all columns to Updated column details table
            foreach (ListViewItem item in listViewSourceColumnInfoList.Items)
            {
                foreach (ListViewItem item_updatedList in listViewUpdatedColumnInfoList.Items)
                {
                    if (item.Text == item_updatedList.Text)
                    {
                        exists = true;
                        break;
                    }

                }
                if(!exists)
                {
                    //To show column info in Updated Columns table
                    listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item.Clone());

                    //To update Add and Delete Column List
                    Dictionary<string, string> columnInfoToUpdate = new Dictionary<string, string>();
                    columnInfoToUpdate["name"] = item.SubItems[0].Text;
                    columnInfoToUpdate["type"] = item.SubItems[1].Text;
                    columnInfoToUpdate["property"] = item.SubItems[2].Text;
                    columnInfoToUpdate["format"] = item.SubItems[3].Text;
                    //if Column is added earlier and then removed, and now again added
                    if (DeleteColumn.Contains(item.SubItems[0].Text))
                    {
                        UpdateColumn.Add(columnInfoToUpdate);
                        DeleteColumn.Remove(item.SubItems[0].Text);
                    }
                    else
                    {
                        AddColumn.Add(columnInfoToUpdate);
                    }
                }
                // Reset for the next source row, as in buttonAdd_Click.
                exists = false;
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // The names are collected first because rows are removed below, and SelectedItems
            // changes with each removal.
            List<string> selectedItemForRemovalNames = new List<string>();
            foreach (var eachSelectedItem in listViewUpdatedColumnInfoList.SelectedItems)
            {
                // ListViewItem.ToString includes the item's text, so these strings identify the
                // selected rows by name.
                selectedItemForRemovalNames.Add(eachSelectedItem.ToString());
            }
            foreach (string eachSelectedItemName in selectedItemForRemovalNames)
            {
                for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                {
                    if (listViewUpdatedColumnInfoList.Items[i].ToString() == eachSelectedItemName)
                    {
                        //update Delete column list and remove corresponding column from add or update column list
                        DeleteColumn.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                        foreach (Dictionary<string, string> eachcolumn in UpdateColumn)
                        {
                            if (eachcolumn["name"].ToString() == listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text)
                            {
                                UpdateColumn.Remove(eachcolumn);
                                break;
                            }
                        }
                        foreach (Dictionary<string, string> eachcolumn in AddColumn)
                        {
                            if (eachcolumn["name"].ToString() == listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text)
                            {
                                AddColumn.Remove(eachcolumn);
                                break;
                            }
                        }
                        // The row is removed last because the three steps above all read it
                        // through Items[i].
                        listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the form is first shown, so operationTypes and SQLDBRequest must already be
        /// set by then.
        /// </summary>
        private void Connector_Load(object sender, EventArgs e)
        {
            TargetURL = targetUrl();
            // Assigning a DataSource selects the first item, so each combo box is set back to -1
            // right after and nothing is chosen until the user picks.
            comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
            // DropDownHeight is in pixels, so each open list shows only a few rows before it
            // scrolls.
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

            // In create mode SQLDBRequest must already hold "collection_list", "sql_details" and
            // "connectorname". A missing key throws KeyNotFoundException out of this handler.
            if (operationTypes != "UPDATE")
            {
                // The collection list must be read before the next step, because that step
                // replaces SQLDBRequest and the key is then gone.
                foreach (var collection in (dynamic)SQLDBRequest["collection_list"])
                {
                    // The dynamic loop walks whatever list type was stored, as long as each
                    // element converts to string.
                    string eachCollection = (string)collection;
                    // The combo box is sorted, so tables appear in alphabetical order whatever
                    // order the list had.
                    comboBoxSQLTables.Items.Add(eachCollection);
                }
                comboBoxSQLTables.DropDownStyle = ComboBoxStyle.DropDownList;
                // SQLDBRequest is replaced by its own "sql_details" entry. The JSON round trip
                // turns that nested object into a plain dictionary, so later keys are added to
                // that dictionary rather than to the outer request.
                object connectorname = SQLDBRequest["connectorname"];
                SQLDBRequest = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(SQLDBRequest["sql_details"]));
                // "connectorname" lives in the outer dictionary, so it is copied out before the
                // swap and written back into the new dictionary.
                SQLDBRequest["connectorname"] = connectorname;
            }
            // This is set in both modes, so every request sent from this dialog carries the
            // connector type, including the column and metadata lookups.
            SQLDBRequest["dstype"] = "MONGODB-SQL";
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            // Each row is recorded in DeleteColumn and dropped from the add and update lists. The
            // list is cleared only after the loop, so Items[i] stays valid while the loop reads
            // it.
            for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
            {
                //update Delete column list and remove corresponding column from add or update column list
                DeleteColumn.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                foreach (Dictionary<string, string> eachcolumn in UpdateColumn)
                {
                    if (eachcolumn["name"].ToString() == listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text)
                    {
                        UpdateColumn.Remove(eachcolumn);
                        break;
                    }
                }
                foreach (Dictionary<string, string> eachcolumn in AddColumn)
                {
                    if (eachcolumn["name"].ToString() == listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text)
                    {
                        AddColumn.Remove(eachcolumn);
                        break;
                    }
                }
            }
            listViewUpdatedColumnInfoList.Items.Clear();
        }
        /// <summary>
        /// The connector service is always reached on the local machine at a fixed port. Calling
        /// this also refreshes TargetURL.
        /// </summary>
        public String targetUrl()
        {
            String IP = "127.0.0.1";
            String Port = "60013";
            TargetURL = "http://" + IP + ":" + Port + "/connector/mongodb-sql";
            return TargetURL;
        }

        /// <summary>
        /// Runs on every change to the search text and rebuilds the visible source list each time.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxSearch.Text.Trim() != "")
                {
                    // j counts the rows inserted so far, so the matches keep the backup's order.
                    int j = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    // Filtering always starts from the unfiltered backup in listView, never from
                    // what is currently shown.
                    foreach (ListViewItem i in listView.Items)
                    {
                        // With '*', the name must contain every piece of the pattern, in any
                        // order. For example, "ord*id" matches both "order_id" and "id_order". A
                        // trailing '*' yields an empty piece, which every name contains.
                        if (textBoxSearch.Text.ToLower().Contains("*"))
                        {
                            // Only the name of the cloned row, read through lv.Items[0], is
                            // compared with the pieces.
                            ListView lv = new ListView();
                            String[] pattern = textBoxSearch.Text.ToLower().Split('*');
                            lv.Items.Add((ListViewItem)i.Clone());

                            bool contains = false;
                            foreach (String search in pattern)
                            {
                                if (lv.Items[0].SubItems[0].Text.ToLower().Contains(search))
                                {
                                    contains = true;
                                }
                                else
                                {
                                    contains = false;
                                    break;
                                }
                            }
                            if (contains)
                            {
                                listViewSourceColumnInfoList.Items.Insert(j, (ListViewItem)i.Clone());
                                j++;
                            }
                        }
                        else
                        {
                            // Without '*', the whole text is a case-insensitive substring test, so
                            // "ID" matches "order_id".
                            if (i.SubItems[0].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                            {
                                listViewSourceColumnInfoList.Items.Insert(j, (ListViewItem)i.Clone());
                                j++;
                            }
                        }
                    }
                }
                else
                {
                    // An empty or blank search restores the full column list.
                    int j = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem i in listView.Items)
                    {
                        listViewSourceColumnInfoList.Items.Insert(j, (ListViewItem)i.Clone());
                        j++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the handlers: Save goes to buttonNext__Click,
        /// Load to Connector_Load, the table combo box to its change handler and the search box to
        /// the filter. The table combo box is sorted and drop-down-only, and the client address
        /// starts as "localhost".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MongoDBToSQL_Connector));
            this.labelSelectTable = new Label();
            this.buttonSave = new Button();
            this.labelColumnDetails = new Label();
            this.linkLabelGetColumns = new LinkLabel();
            this.comboBoxSQLTables = new ComboBox();
            this.comboBoxColumnDataType = new ComboBox();
            this.comboBoxColumnProperty = new ComboBox();
            this.labelDataType = new Label();
            this.labelColumnProperty = new Label();
            this.buttonUpdateColumnDetails = new Button();
            this.labelCollectionName = new Label();
            this.textBoxCollectionName = new TextBox();
            this.labelClientIP = new Label();
            this.textBoxClientIP = new TextBox();
            this.labelDateTimeFormat = new Label();
            this.comboBoxDateFormat = new ComboBox();
            this.labelTimeFormat = new Label();
            this.labelFrequency = new Label();
            this.comboBoxTimeFormat = new ComboBox();
            this.textBoxFrequency = new TextBox();
            this.buttonAdd = new Button();
            this.buttonAddAll = new Button();
            this.buttonRemove = new Button();
            this.labelUpdatedColumnDetails = new Label();
            this.buttonRemoveAll = new Button();
            this.listViewUpdatedColumnInfoList = new ListView();
            this.chName = new ColumnHeader();
            this.chType = new ColumnHeader();
            this.chProperty = new ColumnHeader();
            this.chFormat = new ColumnHeader();
            this.listViewSourceColumnInfoList = new ListView();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.textBoxSearch = new ComboBox();
            this.labelSearch = new Label();
            this.SuspendLayout();
            // 
            // labelSelectTable
            // 
            this.labelSelectTable.AutoSize = true;
            this.labelSelectTable.Font = new Font("Ebrima", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectTable.ForeColor = SystemColors.MenuHighlight;
            this.labelSelectTable.Location = new Point(9, 14);
            this.labelSelectTable.Name = "labelSelectTable";
            this.labelSelectTable.Size = new Size(82, 17);
            this.labelSelectTable.TabIndex = 2;
            this.labelSelectTable.Text = "Select Table";
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = Color.White;
            this.buttonSave.Location = new Point(319, 539);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(150, 30);
            this.buttonSave.TabIndex = 13;
            this.buttonSave.Text = "SAVE DATASOURCE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonNext__Click);
            // 
            // labelColumnDetails
            // 
            this.labelColumnDetails.AutoSize = true;
            this.labelColumnDetails.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnDetails.Location = new Point(9, 81);
            this.labelColumnDetails.Name = "labelColumnDetails";
            this.labelColumnDetails.Size = new Size(91, 15);
            this.labelColumnDetails.TabIndex = 16;
            this.labelColumnDetails.Text = "Columns Details";
            // 
            // linkLabelGetColumns
            // 
            this.linkLabelGetColumns.AutoSize = true;
            this.linkLabelGetColumns.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelGetColumns.Location = new Point(342, 15);
            this.linkLabelGetColumns.Name = "linkLabelGetColumns";
            this.linkLabelGetColumns.Size = new Size(82, 17);
            this.linkLabelGetColumns.TabIndex = 19;
            this.linkLabelGetColumns.TabStop = true;
            this.linkLabelGetColumns.Text = "Get Columns";
            this.linkLabelGetColumns.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelGetColumns_LinkClicked);
            // 
            // comboBoxSQLTables
            // 
            this.comboBoxSQLTables.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSQLTables.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSQLTables.FormattingEnabled = true;
            this.comboBoxSQLTables.Location = new Point(120, 12);
            this.comboBoxSQLTables.Name = "comboBoxSQLTables";
            this.comboBoxSQLTables.Size = new Size(213, 23);
            this.comboBoxSQLTables.Sorted = true;
            this.comboBoxSQLTables.TabIndex = 15;
            this.comboBoxSQLTables.SelectedIndexChanged += new EventHandler(this.comboBoxSQLTables_SelectedIndexChanged);
            // 
            // comboBoxColumnDataType
            // 
            this.comboBoxColumnDataType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnDataType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxColumnDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxColumnDataType.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnDataType.FormattingEnabled = true;
            this.comboBoxColumnDataType.Location = new Point(418, 450);
            this.comboBoxColumnDataType.Name = "comboBoxColumnDataType";
            this.comboBoxColumnDataType.Size = new Size(135, 23);
            this.comboBoxColumnDataType.TabIndex = 20;
            // 
            // comboBoxColumnProperty
            // 
            this.comboBoxColumnProperty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnProperty.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxColumnProperty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxColumnProperty.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnProperty.FormattingEnabled = true;
            this.comboBoxColumnProperty.Location = new Point(564, 450);
            this.comboBoxColumnProperty.Name = "comboBoxColumnProperty";
            this.comboBoxColumnProperty.Size = new Size(136, 23);
            this.comboBoxColumnProperty.TabIndex = 21;
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDataType.Location = new Point(415, 431);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new Size(103, 15);
            this.labelDataType.TabIndex = 4;
            this.labelDataType.Text = "Column Data Type";
            // 
            // labelColumnProperty
            // 
            this.labelColumnProperty.AutoSize = true;
            this.labelColumnProperty.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnProperty.Location = new Point(561, 431);
            this.labelColumnProperty.Name = "labelColumnProperty";
            this.labelColumnProperty.Size = new Size(96, 15);
            this.labelColumnProperty.TabIndex = 22;
            this.labelColumnProperty.Text = "Column Property";
            // 
            // buttonUpdateColumnDetails
            // 
            this.buttonUpdateColumnDetails.BackgroundImage = ((Image)(resources.GetObject("buttonUpdateColumnDetails.BackgroundImage")));
            this.buttonUpdateColumnDetails.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateColumnDetails.ForeColor = Color.White;
            this.buttonUpdateColumnDetails.Location = new Point(714, 472);
            this.buttonUpdateColumnDetails.Name = "buttonUpdateColumnDetails";
            this.buttonUpdateColumnDetails.Size = new Size(64, 30);
            this.buttonUpdateColumnDetails.TabIndex = 23;
            this.buttonUpdateColumnDetails.Text = "UPDATE";
            this.buttonUpdateColumnDetails.UseVisualStyleBackColor = true;
            this.buttonUpdateColumnDetails.Click += new EventHandler(this.buttonUpdateColumnDetails_Click);
            // 
            // labelCollectionName
            // 
            this.labelCollectionName.AutoSize = true;
            this.labelCollectionName.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelCollectionName.Location = new Point(6, 482);
            this.labelCollectionName.Name = "labelCollectionName";
            this.labelCollectionName.Size = new Size(94, 15);
            this.labelCollectionName.TabIndex = 26;
            this.labelCollectionName.Text = "Collection Name";
            // 
            // textBoxCollectionName
            // 
            this.textBoxCollectionName.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCollectionName.Location = new Point(9, 501);
            this.textBoxCollectionName.Name = "textBoxCollectionName";
            this.textBoxCollectionName.Size = new Size(363, 24);
            this.textBoxCollectionName.TabIndex = 27;
            // 
            // labelClientIP
            // 
            this.labelClientIP.AutoSize = true;
            this.labelClientIP.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelClientIP.Location = new Point(107, 431);
            this.labelClientIP.Name = "labelClientIP";
            this.labelClientIP.Size = new Size(95, 15);
            this.labelClientIP.TabIndex = 28;
            this.labelClientIP.Text = "Client IP Address";
            // 
            // textBoxClientIP
            // 
            this.textBoxClientIP.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClientIP.Location = new Point(110, 450);
            this.textBoxClientIP.Name = "textBoxClientIP";
            this.textBoxClientIP.Size = new Size(262, 24);
            this.textBoxClientIP.TabIndex = 29;
            this.textBoxClientIP.Text = "localhost";
            // 
            // labelDateTimeFormat
            // 
            this.labelDateTimeFormat.AutoSize = true;
            this.labelDateTimeFormat.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDateTimeFormat.Location = new Point(415, 482);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new Size(71, 15);
            this.labelDateTimeFormat.TabIndex = 30;
            this.labelDateTimeFormat.Text = "Date Format";
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxDateFormat.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxDateFormat.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDateFormat.FormattingEnabled = true;
            this.comboBoxDateFormat.Location = new Point(418, 501);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new Size(138, 23);
            this.comboBoxDateFormat.TabIndex = 31;
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.AutoSize = true;
            this.labelTimeFormat.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeFormat.Location = new Point(559, 482);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new Size(72, 15);
            this.labelTimeFormat.TabIndex = 32;
            this.labelTimeFormat.Text = "Time Format";
            // 
            // labelFrequency
            // 
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelFrequency.Location = new Point(6, 431);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new Size(78, 15);
            this.labelFrequency.TabIndex = 7;
            this.labelFrequency.Text = "Interval (Sec.)";
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxTimeFormat.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxTimeFormat.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new Point(564, 501);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new Size(136, 23);
            this.comboBoxTimeFormat.TabIndex = 33;
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFrequency.Location = new Point(9, 450);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new Size(87, 24);
            this.textBoxFrequency.TabIndex = 8;
            this.textBoxFrequency.KeyPress += new KeyPressEventHandler(this.textBoxFrequency_KeyPress);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackgroundImage = ((Image)(resources.GetObject("buttonAdd.BackgroundImage")));
            this.buttonAdd.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new Point(377, 189);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(32, 32);
            this.buttonAdd.TabIndex = 37;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.BackgroundImage = ((Image)(resources.GetObject("buttonAddAll.BackgroundImage")));
            this.buttonAddAll.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddAll.Location = new Point(377, 267);
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.Size = new Size(32, 32);
            this.buttonAddAll.TabIndex = 38;
            this.buttonAddAll.UseVisualStyleBackColor = true;
            this.buttonAddAll.Click += new EventHandler(this.buttonAddAll_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.BackgroundImage = ((Image)(resources.GetObject("buttonRemove.BackgroundImage")));
            this.buttonRemove.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.Location = new Point(377, 228);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new Size(32, 32);
            this.buttonRemove.TabIndex = 39;
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            // 
            // labelUpdatedColumnDetails
            // 
            this.labelUpdatedColumnDetails.AutoSize = true;
            this.labelUpdatedColumnDetails.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelUpdatedColumnDetails.Location = new Point(415, 81);
            this.labelUpdatedColumnDetails.Name = "labelUpdatedColumnDetails";
            this.labelUpdatedColumnDetails.Size = new Size(139, 15);
            this.labelUpdatedColumnDetails.TabIndex = 40;
            this.labelUpdatedColumnDetails.Text = "Updated Columns Details";
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.BackgroundImage = ((Image)(resources.GetObject("buttonRemoveAll.BackgroundImage")));
            this.buttonRemoveAll.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveAll.Location = new Point(377, 306);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new Size(32, 32);
            this.buttonRemoveAll.TabIndex = 42;
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new EventHandler(this.buttonRemoveAll_Click);
            // 
            // listViewUpdatedColumnInfoList
            // 
            this.listViewUpdatedColumnInfoList.Columns.AddRange(new ColumnHeader[] {
            this.chName,
            this.chType,
            this.chProperty,
            this.chFormat});
            this.listViewUpdatedColumnInfoList.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listViewUpdatedColumnInfoList.FullRowSelect = true;
            this.listViewUpdatedColumnInfoList.HideSelection = false;
            this.listViewUpdatedColumnInfoList.Location = new Point(418, 99);
            this.listViewUpdatedColumnInfoList.Name = "listViewUpdatedColumnInfoList";
            this.listViewUpdatedColumnInfoList.Size = new Size(360, 319);
            this.listViewUpdatedColumnInfoList.TabIndex = 44;
            this.listViewUpdatedColumnInfoList.UseCompatibleStateImageBehavior = false;
            this.listViewUpdatedColumnInfoList.View = View.Details;
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 138;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 65;
            // 
            // chProperty
            // 
            this.chProperty.Text = "Property";
            this.chProperty.Width = 64;
            // 
            // chFormat
            // 
            this.chFormat.Text = "Format";
            this.chFormat.Width = 110;
            // 
            // listViewSourceColumnInfoList
            // 
            this.listViewSourceColumnInfoList.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewSourceColumnInfoList.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listViewSourceColumnInfoList.FullRowSelect = true;
            this.listViewSourceColumnInfoList.HideSelection = false;
            this.listViewSourceColumnInfoList.Location = new Point(9, 99);
            this.listViewSourceColumnInfoList.Name = "listViewSourceColumnInfoList";
            this.listViewSourceColumnInfoList.Size = new Size(360, 319);
            this.listViewSourceColumnInfoList.TabIndex = 45;
            this.listViewSourceColumnInfoList.UseCompatibleStateImageBehavior = false;
            this.listViewSourceColumnInfoList.View = View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Name";
            this.columnHeader5.Width = 138;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Type";
            this.columnHeader6.Width = 65;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Property";
            this.columnHeader7.Width = 64;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Format";
            this.columnHeader8.Width = 110;
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.FormattingEnabled = true;
            this.textBoxSearch.Location = new Point(120, 43);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new Size(213, 25);
            this.textBoxSearch.TabIndex = 99;
            this.textBoxSearch.TextChanged += new EventHandler(this.textBoxSearch_TextChanged);
            // 
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.Font = new Font("Ebrima", 9.75F, FontStyle.Bold);
            this.labelSearch.ForeColor = SystemColors.Highlight;
            this.labelSearch.Location = new Point(9, 47);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new Size(98, 17);
            this.labelSearch.TabIndex = 98;
            this.labelSearch.Text = "Search column";
            // 
            // MongoDBToSQL_Connector
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(790, 582);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.labelSearch);
            this.Controls.Add(this.listViewSourceColumnInfoList);
            this.Controls.Add(this.labelSelectTable);
            this.Controls.Add(this.listViewUpdatedColumnInfoList);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonRemoveAll);
            this.Controls.Add(this.labelUpdatedColumnDetails);
            this.Controls.Add(this.labelColumnDetails);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.linkLabelGetColumns);
            this.Controls.Add(this.buttonAddAll);
            this.Controls.Add(this.comboBoxSQLTables);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.comboBoxColumnDataType);
            this.Controls.Add(this.textBoxFrequency);
            this.Controls.Add(this.comboBoxColumnProperty);
            this.Controls.Add(this.comboBoxTimeFormat);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.labelFrequency);
            this.Controls.Add(this.labelColumnProperty);
            this.Controls.Add(this.labelTimeFormat);
            this.Controls.Add(this.buttonUpdateColumnDetails);
            this.Controls.Add(this.labelCollectionName);
            this.Controls.Add(this.comboBoxDateFormat);
            this.Controls.Add(this.textBoxCollectionName);
            this.Controls.Add(this.labelClientIP);
            this.Controls.Add(this.labelDateTimeFormat);
            this.Controls.Add(this.textBoxClientIP);
            this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimumSize = new Size(800, 580);
            this.Name = "MongoDBToSQL_Connector";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MongoDB-SQL SQL Configuration";
            this.Load += new EventHandler(this.Connector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
