/*
 * Drives a dialog that configures an SQL table as a data source by exchanging JSON with a local
 * HTTP connector service. Loading the form fetches the table list, and "Get Columns" fetches the
 * chosen table's columns into the source list; in update mode it first pulls the stored metadata
 * to prefill the fields and the updated list. The user copies columns into the updated list, edits
 * type, property and format, and saves. Saving validates the fields, builds a request in
 * SQLDBRequest, posts it, and reports the reply. SQLDBRequest, GroupingUpdate, GroupingDelete and
 * operationTypes are shared state that carry values across these handlers, and the posted request
 * is built from whatever they hold at save time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelmeTor
{
    public partial class SymphonySQLConnector : Form
    {
        /// <summary>
        /// One static client is shared by every instance of this form, and all posts go through it.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// Frequency, ClientIP and Collection read and write the text boxes directly, so they hold
        /// no state of their own and always show what is on screen.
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
        public string TargetURL;
        public string MetadataType;
        public string SQLTableName;
        /// <summary>
        /// Request body sent on every post; keys build up across handlers (dstype, db_table,
        /// OperationType, old_collection, pivot columns, evacuation, then the save fields) and
        /// persist between saves.
        /// </summary>
        public Dictionary<string, object> SQLDBRequest = new Dictionary<string, object>();
        /// <summary>
        /// Filled from the get-metadata reply; each entry describes one stored data source whose
        /// values prefill the form.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();

        /// <summary>
        /// Column rows edited through UPDATE, one entry per name, sent on save as "groupingupdate".
        /// </summary>
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Names of columns removed from the updated list, sent on save as "groupingdelete"; adding
        /// a column back takes its name out again.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();
        /// <summary>
        /// Mode of the dialog ("NEW" or "UPDATE"); it controls whether loading fetches tables,
        /// whether a table change clears the form, and how old_collection is set on save.
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// Counts changes of the pivot checkbox; SQLTable reloads stored metadata in update mode
        /// only while this is at most 1.
        /// </summary>
        int cnt = 0;

        /// <summary>
        /// Parent object; its ExportRequest is cleared on load and read on save, and
        /// LoadDataSources is called after a successful save.
        /// </summary>
        BelmeTor ds = null;

        /// <summary>
        /// Hidden list that caches clones of the last fetched columns, so the search box can
        /// rebuild the visible source list from it.
        /// </summary>
        public ListView listView = new ListView();

        public SymphonySQLConnector(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                // Replaces the designer icon with icon.ico from the startup folder when present;
                // any failure is ignored and the designer icon stays.
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            ds = d;
        }

        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits, '.', and control keys such as Backspace, so typed text
            // stays numeric.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == '.')))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears the source list first so a failed fetch leaves it empty rather than showing the
        /// previous table's columns.
        /// </summary>
        private void linkLabelGetColumns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            listViewSourceColumnInfoList.Items.Clear();

            if (comboBoxSQLTables.SelectedIndex >= 0)
            {
                // Reuses the mode recorded by an earlier SQLTable call; before any call has set
                // OperationType the fetch runs as "NEW".
                if (SQLDBRequest.ContainsKey("OperationType"))
                    SQLTable(comboBoxSQLTables.SelectedItem.ToString(), SQLDBRequest["OperationType"].ToString());
                else
                    SQLTable(comboBoxSQLTables.SelectedItem.ToString(), "NEW");
            }
            else
                SQLTableName = "";
        }

        /// <summary>
        /// Loads a table's columns into the source list, and in update mode first restores the
        /// stored metadata. As an async void handler-style method, callers cannot await it, and
        /// errors surface only as a message box.
        /// </summary>
        public async void SQLTable(string SQLTableName, string operationType)
        {

            try
            {
                // Must be set before the table is added and selected below, so the
                // SelectedIndexChanged handler sees "UPDATE" and does not clear the form.
                operationTypes = operationType;
                TargetURL = targetUrl();

                if (SQLTableName != "")
                {
                    bool tag = false;
                    SQLDBRequest["db_table"] = SQLTableName;
                    // In update mode the table is added, selected and locked, then stored metadata
                    // is loaded; once the pivot checkbox has changed more than once this block is
                    // skipped.
                    if (operationType == "UPDATE" && cnt <= 1)
                    {
                        comboBoxSQLTables.Items.Add(SQLTableName);
                        comboBoxSQLTables.SelectedItem = SQLTableName;
                        comboBoxSQLTables.Enabled = false;

                        // Passes the shared SQLDBRequest, so metadata writes old_collection, pivot
                        // columns and evacuation straight into the request used below.
                        tag=await metadata(SQLDBRequest);
                    }
                    string url;
                    // The pivot checkbox, possibly just ticked by metadata, picks which column
                    // endpoint is called.
                    if (checkbox_pivotdata.Checked)
                        url = "get-pivoted-column-details";
                    else
                        url = "get-column-details";

                    SQLDBRequest["OperationType"] = operationType;

                    var SQLRequest = JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented);
                    var response = await httpClient.PostAsync(TargetURL + "/" + url + "/", new StringContent(SQLRequest, Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();

                    // Each row must carry name, type, property and format keys; a missing key
                    // throws and is reported by the catch below.
                    List < Dictionary<string, string>> column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(responseString);
                    // The search cache is emptied even if the reply is empty, so a stale filter
                    // source is not kept.
                    listView.Items.Clear();
                    // An empty column list is treated as a failed connection and produces a
                    // warning instead of rows.
                    if (column_list.Count > 0)
                    {
                        foreach (Dictionary<string, string> columnInfo in column_list)
                        {
                            string name = columnInfo["name"];
                            string type = columnInfo["type"];
                            string property = columnInfo["property"];
                            string format = columnInfo["format"];
                            ListViewItem item = new ListViewItem(new string[] { name, type, property, format });
                            listViewSourceColumnInfoList.Items.Add(item);
                        }
                        // The search box gets a custom auto-complete list of column names, rebuilt
                        // on every fetch.
                        AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                        textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        if (comboBoxSQLTables.SelectedIndex >= 0)
                        {
                            foreach (ListViewItem i in listViewSourceColumnInfoList.Items)
                            {
                                // Inserting at each item's own index copies the rows into the
                                // cache in the same order they appear in the source list.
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Posts the request to get-metadata and copies every returned entry into the form,
        /// returning true when a pivot time column is known; any failure shows a message and
        /// returns false.
        /// </summary>
        public async Task<bool> metadata(Dictionary<string, object> SQLDBRequest)
        {
            try
            {
                TargetURL = targetUrl();

                var SQLRequest = JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented);
                var response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(SQLRequest, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();

                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

                // Each entry overwrites the same text fields and appends its columns, so with
                // several entries the last one's field values remain while all their columns
                // accumulate.
                foreach (Dictionary<string, object> metadata in ConnectorList)
                {

                    textBoxClientIP.Text = metadata["clientip"].ToString();
                    textBoxFrequency.Text = metadata["frequency"].ToString();
                    // Selecting the type fires its change handler, which rebuilds the collection
                    // name; the next lines then overwrite it with the stored name, so this order
                    // matters.
                    comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                    JObject conf = JObject.Parse(metadata["conf"].ToString());
                    textBoxCollectionName.Text = conf["collection"].ToString();

                    // Remembers the stored collection name so the save request can identify the
                    // record being changed.
                    SQLDBRequest["old_collection"] = conf["collection"].ToString();

                    // The UTC box is only ever ticked here, never cleared, when the stored conf
                    // has "utc" parsing to true.
                    if (conf.ContainsKey("utc"))
                    {
                        if (bool.Parse(conf["utc"].ToString()))
                            checkBoxUTC.Checked = true;
                    }

                    if (conf.ContainsKey("time_column"))
                        SQLDBRequest["time_column"] = conf["time_column"].ToString();
                    if (conf.ContainsKey("tag_column"))
                        SQLDBRequest["tag_column"] = conf["tag_column"].ToString();
                    if (conf.ContainsKey("time_column"))
                        SQLDBRequest["value_column"] = conf["value_column"].ToString();
                    // Stored evacuation settings are copied into the request so they survive a
                    // save and can be shown by the evacuation dialog.
                    if (metadata.ContainsKey("evacuation"))
                    {
                        SQLDBRequest["evacuation"] = metadata["evacuation"];
                    }

                    // Restored columns go to the updated list, not the source list; the source
                    // list is filled afterwards by SQLTable.
                    foreach (JToken columnInfo in conf["columninfo"])
                    {
                        string name = columnInfo["name"].ToString();
                        string type = columnInfo["type"].ToString();
                        string property = columnInfo["property"].ToString();
                        string format = columnInfo["format"].ToString();
                        ListViewItem item = new ListViewItem(new string[] { name, type, property, format });
                        listViewUpdatedColumnInfoList.Items.Add(item);
                    }

                }
                // A known time column marks the data as pivoted; ticking the box here fires its
                // CheckedChanged handler, which increments cnt and opens the pivot dialog.
                if (SQLDBRequest.ContainsKey("time_column"))
                {
                    checkbox_pivotdata.Checked = true;
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Applies the chosen type, property and date/time format to every selected row of the
        /// updated list and records each rewritten row in GroupingUpdate.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            List<Dictionary<string, string>> columninfos = new List<Dictionary<string, string>>();
            // Rows are copied into dictionaries first, because the loop below replaces list items,
            // which would disturb iterating SelectedItems directly.
            if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.SelectedItems)
                {
                    Dictionary<string, string> columninfo = new Dictionary<string, string>();
                    columninfo["name"] = item.SubItems[0].Text;
                    columninfo["type"] = item.SubItems[1].Text;
                    columninfo["property"] = item.SubItems[2].Text;
                    columninfo["format"] = item.SubItems[3].Text;

                    columninfos.Add(columninfo);
                }
                foreach (Dictionary<string, string> columnInfo in columninfos)
                {
                    string name = columnInfo["name"];
                    string type = columnInfo["type"];
                    string property = columnInfo["property"];
                    string format = columnInfo["format"];

                    // Type and property change only when a value is picked; otherwise the row
                    // keeps its own.
                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        type = comboBoxColumnDataType.SelectedItem.ToString();

                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        property = comboBoxColumnProperty.SelectedItem.ToString();
                    ListViewItem item;

                    // Format needs both parts; for example "X > Y" and "P > Q" give "X P". If
                    // either box has no selection the format becomes "none", even when the row had
                    // one.
                    if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                    {
                        string[] separator1 = new string[] { " > " };

                        string[] dateformat = comboBoxDateFormat.SelectedItem.ToString().Split(separator1, StringSplitOptions.None);
                        string[] timeformat = comboBoxTimeFormat.SelectedItem.ToString().Split(separator1, StringSplitOptions.None);
                        format = dateformat[0] + " " + timeformat[0];
                    }
                    else
                        format = "none";
                    // The font is set on each new item so rows rewritten here match the Ebrima 9
                    // font used by the list.
                    item = new ListViewItem(new string[] { name, type, property, format });
                    item.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                    // This loop counter is a local that hides the cnt field; rows are matched by
                    // their first column, the column name.
                    for (int cnt = 0; cnt < listViewUpdatedColumnInfoList.Items.Count; cnt++)
                    {
                        if (listViewUpdatedColumnInfoList.Items[cnt].Text == item.Text)
                        {
                            listViewUpdatedColumnInfoList.Items.RemoveAt(cnt);
                            // The row is replaced in place, keeping its position in the list.
                            listViewUpdatedColumnInfoList.Items.Insert(cnt, (ListViewItem)item.Clone());
                            Dictionary<string, string> listDictionary = new Dictionary<string, string>();
                            listDictionary["name"] = item.SubItems[0].Text;
                            listDictionary["type"] = item.SubItems[1].Text;
                            listDictionary["property"] = item.SubItems[2].Text;
                            listDictionary["format"] = item.SubItems[3].Text;
                            // Any earlier entry for this column is dropped before adding the new
                            // one, so GroupingUpdate holds at most one entry per name; the break
                            // avoids iterating the list after changing it.
                            foreach (Dictionary<string, string> iDictionary in GroupingUpdate)
                            {
                                if (iDictionary["name"].ToString() == item.SubItems[0].Text)
                                {
                                    GroupingUpdate.Remove(iDictionary);
                                    break;
                                }
                            }
                            GroupingUpdate.Add(listDictionary);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates the form, builds the save request from the updated list and shared state,
        /// posts it to create-metadata, and reports the server's answer.
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {
            // Type, interval and client IP are required; each missing one turns its label red and
            // nothing is sent.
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
                // Counts how many rows of the updated list carry each special property.
                int checkmetadata = 0;
                int batchcount = 0;
                int starttimecount = 0;
                int endtimecount = 0;
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                {
                    if (item.SubItems[2].Text == "sort") { checkmetadata++; }
                    if (item.SubItems[2].Text == "batch") { batchcount++; }
                    if (item.SubItems[2].Text == "end time") { endtimecount++; }
                    if (item.SubItems[2].Text == "start time") { starttimecount++; }
                } 
               // Saving needs exactly one "sort" column and at most one each of "batch", "start
               // time" and "end time"; for example one sort plus two batch columns fails.
               if (checkmetadata == 1 && batchcount <= 1 && endtimecount <= 1 && starttimecount <= 1)
               {
                    // The save button is disabled during the post to stop a second save, and every
                    // path below turns it back on.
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
                    // Evacuation settings held in the parent's ExportRequest are copied in only
                    // when that request is marked ABB-SQL.
                    if (ds.ExportRequest.ContainsKey("dstype"))
                    {
                        if (ds.ExportRequest["dstype"].ToString() == "ABB-SQL")
                        {
                            SQLDBRequest["evacuation"] = ds.ExportRequest["evacuation"];
                        }
                    }
                    // The table name is the text after the first '-' of the collection:
                    // "Batch-orders" gives "orders"; with no '-', IndexOf returns -1, so the whole
                    // name is used.
                    SQLDBRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1);
                    SQLDBRequest["column_details"] = ColumnDetails;
                    SQLDBRequest["metadata_type"] = MetadataType;
                    SQLDBRequest["client_ip"] = ClientIP;
                    SQLDBRequest["frequency"] =Frequency;
                    SQLDBRequest["collection"] = Collection;
                    SQLDBRequest["dstype"] = "ABB-SQL";

                    // When the box is unchecked any earlier "utc" key is removed, so a value left
                    // from loaded metadata is not sent.
                    if (checkBoxUTC.Checked)
                        SQLDBRequest["utc"] = true;
                    else
                    {
                        if (SQLDBRequest.ContainsKey("utc"))
                            SQLDBRequest.Remove("utc");
                    }

                    // For a new source, old_collection equals the current name; in update mode it
                    // keeps the value loaded by metadata.
                    if (operationTypes == "NEW")
                        SQLDBRequest["old_collection"] = Collection;

                    // Without pivoting, pivot column keys left from loading or the pivot dialog
                    // are stripped from the request.
                    if (!checkbox_pivotdata.Checked)
                    {
                        if (SQLDBRequest.ContainsKey("time_column"))
                            SQLDBRequest.Remove("time_column");
                            if (SQLDBRequest.ContainsKey("tag_column"))
                                SQLDBRequest.Remove("tag_column");
                            if (SQLDBRequest.ContainsKey("value_column"))
                                SQLDBRequest.Remove("value_column");
                    }
                    // The change lists are sent as they stand and are not cleared after the save.
                    SQLDBRequest["groupingupdate"] = GroupingUpdate;
                    SQLDBRequest["groupingdelete"] = GroupingDelete;
                    var SQLRequest = JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented);
                    string output;
                    try
                    {
                        // A network or parse failure shows the error, re-enables the button and
                        // stops; no result message is shown.
                        var response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(SQLRequest, Encoding.UTF8, "application/json"));
                        var responseString = await response.Content.ReadAsStringAsync();
                        output = JsonConvert.DeserializeObject<string>(responseString);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        buttonSave.Enabled = true;
                        return;
                    }

                    // Only SUCCESS, EXIST and UPDATED produce a message; any other reply is
                    // silent.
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
                        // After an update, the current name becomes old_collection so a later save
                        // refers to the renamed record.
                        SQLDBRequest["old_collection"] = Collection;
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata updated in MongoDB!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    buttonSave.Enabled = true;
                }
                else
                {
                    if (checkmetadata == 0)
                    {
                        MessageBox.Show("There must be atleast one sort column present in list.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (checkmetadata > 1)
                        MessageBox.Show("There are " + checkmetadata.ToString() + " sort columns in list, that must be only one", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    if (batchcount > 1) MessageBox.Show("You can select maximum only one column as batch", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (starttimecount > 1) MessageBox.Show("You can select maximum only one column as start time", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (endtimecount > 1) MessageBox.Show("You can select maximum only one column as end time", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Outside update mode, choosing another table clears both lists, the three selections, the
        /// collection name and the interval, so earlier choices do not carry over.
        /// </summary>
        private void comboBoxSQLTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();
                // Selections are reset only when one is set, which avoids firing their change
                // handlers for nothing.
                if(comboBoxMedatataType.SelectedIndex!=-1 || comboBoxColumnDataType.SelectedIndex!=-1 || comboBoxColumnProperty.SelectedIndex!=-1)
                {
                    comboBoxMedatataType.SelectedIndex = -1;
                    comboBoxColumnDataType.SelectedIndex = -1;
                    comboBoxColumnProperty.SelectedIndex = -1;
                }

                textBoxCollectionName.Text = "";
                textBoxFrequency.Text ="";
            }
        }

        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                // The collection name is built as "<type>-<table>", the form that the table name
                // is later cut back from on save; it is built only once a table is selected.
                if (comboBoxSQLTables.SelectedItem != null)
                    textBoxCollectionName.Text = MetadataType + "-" + comboBoxSQLTables.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Copies selected source rows into the updated list, skipping names already there.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool alreadyExists = false;
            int selectlistcount = listViewSourceColumnInfoList.SelectedItems.Count;
            if (selectlistcount > 0)
            {
                foreach (ListViewItem item1 in listViewSourceColumnInfoList.SelectedItems)
                {
                    foreach (ListViewItem item2 in listViewUpdatedColumnInfoList.Items)
                    {
                        if (item1.Text == item2.Text)
                        {
                            alreadyExists = true;
                            break;
                        }
                    }
                    // A re-added column leaves GroupingDelete, so the save does not ask to delete
                    // it.
                    if (!alreadyExists)
                    {
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item1.Clone());
                        if (GroupingDelete.Contains(item1.SubItems[0].Text))
                            GroupingDelete.Remove(item1.SubItems[0].Text);
                    }
                    // The flag is reset for each selected row; otherwise one duplicate would block
                    // every row after it.
                    alreadyExists = false;
                }
            }
        }

        /// <summary>
        /// Same as adding one row, but for every row in the source list, which may be filtered by
        /// the search box.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool alreadyExists = false;

            foreach (ListViewItem item1 in listViewSourceColumnInfoList.Items)
            {
                foreach (ListViewItem item2 in listViewUpdatedColumnInfoList.Items)
                {
                    if (item1.Text == item2.Text)
                    {
                        alreadyExists = true;
                        break;
                    }
                }
                if (!alreadyExists)
                {
                    listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item1.Clone());
                    if (GroupingDelete.Contains(item1.SubItems[0].Text))
                        GroupingDelete.Remove(item1.SubItems[0].Text);
                }
                alreadyExists = false;
            }
        }

        /// <summary>
        /// Removes selected rows from the updated list and records each removed name in
        /// GroupingDelete.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            List<string> removeList = new List<string>();
            foreach (Object m in listViewUpdatedColumnInfoList.SelectedItems)
            {
                // Rows are identified by their ToString text, which for a ListViewItem includes
                // the item's text, the column name.
                removeList.Add(m.ToString());
            }
            foreach (string n in removeList)
            {
                for (int cnt = 0; cnt < listViewUpdatedColumnInfoList.Items.Count; cnt++)
                {
                    if (listViewUpdatedColumnInfoList.Items[cnt].ToString() == n)
                    {
                        GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[cnt].SubItems[0].Text);
                        listViewUpdatedColumnInfoList.Items.RemoveAt(cnt);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the parent's export request, binds the four selection boxes to shared lists, and
        /// outside update mode fetches the table names.
        /// </summary>
        private async void Connector_Load(object sender, EventArgs e)
        {
            ds.ExportRequest.Clear();
            TargetURL = targetUrl();

            comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
            comboBoxColumnProperty.DropDownHeight = 80;
            // Binding a data source selects its first item, so the index is reset to -1 to start
            // with no choice.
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
                try
                {
                    var SQLRequest = JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented);
                    var response = await httpClient.PostAsync(TargetURL + "/get-sql-tables/", new StringContent(SQLRequest, Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();

                    List<string> table_list = JsonConvert.DeserializeObject<List<string>>(responseString);
                    if (table_list.Count > 0)
                    {
                        foreach (string table in table_list)
                            comboBoxSQLTables.Items.Add(table);

                        // The list is kept select-only once tables are loaded; an empty reply is
                        // treated as a connection failure.
                        comboBoxSQLTables.DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                    else
                        MessageBox.Show("Not able to connect SQL Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Set after the fetch, so the get-sql-tables request carries whatever dstype the
            // dictionary already had.
            SQLDBRequest["dstype"] = "ABB-SQL";
        }
        
        /// <summary>
        /// Every name in the updated list is recorded for deletion before the list is emptied.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            for (int cnt = 0; cnt < listViewUpdatedColumnInfoList.Items.Count; cnt++)
            {
                GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[cnt].SubItems[0].Text);
            }
            listViewUpdatedColumnInfoList.Items.Clear();
        }

        public string targetUrl()
        {
            string srvrhost = "127.0.0.1";
            string srvrport = "60070";
            return TargetURL = "http://" + srvrhost + ":" + srvrport + "/connector/abb";
        }

        /// <summary>
        /// Opens the evacuation dialog, passing the names of columns typed "time" as candidate
        /// keys, plus the source type, mode and any stored evacuation settings.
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
            // Reading dstype assumes it is already in the request, as it is once the form has
            // loaded.
            evacuation.Request["dstype"] = SQLDBRequest["dstype"];
            evacuation.Request["operationtype"] = operationTypes;
            if (SQLDBRequest.ContainsKey("evacuation"))
                evacuation.Request["evacuation"] = SQLDBRequest["evacuation"];
            evacuation.ShowDialog();
        }

        /// <summary>
        /// Counts every change of the pivot box and, when ticked with a table selected, opens the
        /// pivot setup dialog.
        /// </summary>
        private void checkbox_pivotdata_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cnt++;
                if (checkbox_pivotdata.Checked)
                {
                    if (comboBoxSQLTables.SelectedItem.ToString() != "")
                    {
                        // The dialog gets the same dictionary object, not a copy, so entries it
                        // writes into Request, including "table" set here, land in SQLDBRequest.
                        Symphony_sql_Pivot_config pivot_config = new Symphony_sql_Pivot_config(this);
                        pivot_config.Request = SQLDBRequest;
                        pivot_config.Request["table"] = comboBoxSQLTables.SelectedItem.ToString();
                        pivot_config.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rebuilds the visible source list from the cached columns, keeping names that match the
        /// search text, ignoring case.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {

                if (textBoxSearch.Text.Trim() != "")
                {
                    int i = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem item1 in listView.Items)
                    {
                        // With '*', the text is split into pieces and a name matches when it
                        // contains every piece in any order: "tem*ure" matches "temperature" and
                        // also "ure_tem".
                        if (textBoxSearch.Text.ToLower().Contains("*"))
                        {
                            ListView list = new ListView();
                            // Empty pieces, as from "abc*", match any name, so a leading or
                            // trailing star acts like a plain search.
                            string[] star = textBoxSearch.Text.ToLower().Split('*');
                            list.Items.Add((ListViewItem)item1.Clone());
                            bool listcheck = false;

                            foreach (var item in star)
                            {
                                if (list.Items[0].SubItems[0].Text.ToLower().Contains(item))
                                {
                                    listcheck = true;
                                }
                                else
                                {
                                    listcheck = false;
                                    break;
                                }
                            }
                            if (listcheck)
                            {
                                listViewSourceColumnInfoList.Items.Insert(i, (ListViewItem)item1.Clone());
                                i++;
                            }
                        }
                        else
                        {
                            // Without '*', a plain case-insensitive substring test is used.
                            if (item1.SubItems[0].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                            {
                                listViewSourceColumnInfoList.Items.Insert(i, (ListViewItem)item1.Clone());
                                i++;
                            }
                        }
                    }
                }
                else
                {
                    // Empty or blank search text restores every cached column in order.
                    int i = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem item1 in listView.Items)
                    {
                        listViewSourceColumnInfoList.Items.Insert(i, (ListViewItem)item1.Clone());
                        i++;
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
