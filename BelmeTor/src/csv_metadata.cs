/*
 * Runs a dialog that describes a CSV file for a local connector service: it fetches the file's
 * columns, lets the user pick and retype them, and posts the finished metadata back. Column
 * details from the service fill the source list. The Add, Add All, Remove and Remove All buttons
 * move rows into the updated list, and the Update button rewrites type, property and format on
 * selected rows. All requests share one static HttpClient and one CSVRequest dictionary, which
 * gains keys at each step before it is serialized. The caller must put server_path, and
 * projectname for saving, into CSVRequest before the form loads, and must set operationTypes to
 * UPDATE first if stored metadata should be edited. Saving needs exactly one column marked sort.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Text;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;

namespace BelmeTor
{
    /// <summary>
    /// Dialog form whose state lives in CSVRequest, two list views and the two grouping lists. The
    /// BelmeTor object passed to the constructor provides ExportRequest, which is read and cleared
    /// here, and LoadDataSources, which is called after a successful save.
    /// </summary>
    public class csv_metadata : Form
    {
        public string strDateTimeFormat;
        /// <summary>
        /// Base URL of the connector. Every post either calls targetUrl() first or relies on
        /// Connector_Load or CSVFile having set it already, as the save handler does.
        /// </summary>
        public string TargetURL;
        /// <summary>
        /// Filled by the metadata type combo handler and sent as metadata_type on save. It is set
        /// to empty when a save is tried with no type selected.
        /// </summary>
        public string MetadataType;
        /// <summary>
        /// CSVFile takes a parameter with the same name, so inside CSVFile the parameter is read,
        /// not this field.
        /// </summary>
        public string SQLTableName;

        /// <summary>
        /// A single static client is reused for every request from every instance of this form.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// These three properties hold no copy of their own. Reads and writes go straight to the
        /// text boxes, so a read returns whatever the box shows at that moment.
        /// </summary>
        public string Frequency { get { return textBoxFrequency.Text; } set { textBoxFrequency.Text = value; } }
        public string ClientIP { get { return textBoxClientIP.Text; } set { textBoxClientIP.Text = value; } }
        public string Collection { get { return textBoxCollectionName.Text; } set { textBoxCollectionName.Text = value; } }
        /// <summary>
        /// Request body shared by every post in this form. Keys are added or overwritten but never
        /// removed here, so each body also carries values set by earlier steps, such as db_table or
        /// evacuation.
        /// </summary>
        public Dictionary<string, object> CSVRequest = new Dictionary<string, object>();
        /// <summary>
        /// Replaced by each reply that metadata() reads. It keeps its old value when the reply
        /// cannot be parsed as a list.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Column edits made with the Update button, sent as groupingupdate on save. It holds at
        /// most one entry per column name.
        /// </summary>
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Names of columns taken out of the updated list. Add and Add All take a name out of this
        /// list again when the column is re-added.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();
        /// <summary>
        /// Empty until CSVFile or Connector_Load sets it. Load turns any value other than UPDATE
        /// into NEW, and the save handler sends it as OperationType.
        /// </summary>
        public string operationTypes = "";
        BelmeTor ds = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The passed object must not be null, because Connector_Load and the save handler
        /// dereference it.
        /// </summary>
        public csv_metadata(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                // A missing or unreadable icon file is ignored, and the icon from the resources
                // stays in use.
                this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            this.ds = d;
        }
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only digits, '.', and control keys such as Backspace. Pasted text is not
            // filtered.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(e.KeyChar == '.'))
            {
                // Marking the key event handled drops the character before it reaches the text
                // box.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Adds one fixed Timestamp row to the source list with type time, property sort and format
        /// none. It has four sub-items, so the Sample Value column stays empty.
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
            ListViewItem item = new ListViewItem(new string[] {
                                    name,
                                    type,
                                    property,
                                    format,              });
            this.listViewSourceColumnInfoList.Items.Add(item);
        }
        /// <summary>
        /// Posts the current CSVRequest to get-column-details and appends one source-list row per
        /// returned column. Because the method is async void, callers do not wait: they continue at
        /// the first await, and the rows appear later. Any exception ends up in the catch as a
        /// message box. If the success value is False, nothing is shown.
        /// </summary>
        public async void csv_columnDetails()
        {
            try
            {
                // Serialization runs before the first await, so the body holds only the keys
                // present when the method was called.
                var json = JsonConvert.SerializeObject(CSVRequest, Formatting.Indented);
                var request = new HttpRequestMessage
                {
                    Method = System.Net.Http.HttpMethod.Post,
                    RequestUri = new Uri( this.TargetURL+"/get-column-details/"),
                    Content = new StringContent(json, Encoding.UTF8, "application/json")
                };

                // The rest of the method resumes on the UI thread through the WinForms
                // synchronization context, which is why the list view can be updated directly
                // afterwards.
                var response = await httpClient.SendAsync(request);
                var responseString = await response.Content.ReadAsStringAsync();
                var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                // The connector must reply with a "success" field that Boolean.Parse accepts
                // ("True" or "False"). A missing key or other text throws, and the error is shown
                // in the catch.
                if (Boolean.Parse(result["success"].ToString()))
                {
                    // column_details is read again as a list of string maps. Each entry must have
                    // name, type, property and format. The sample "value" is optional and shows as
                    // empty when it is absent.
                    var column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(result["column_details"].ToString());
                    // An empty column list adds nothing and shows no message.
                    if (column_list.Count > 0)
                    {
                        foreach (var columnInfo in column_list)
                        {
                            // A missing name, type, property or format key throws
                            // KeyNotFoundException. Rows already added for earlier entries stay in
                            // the list.
                            string name = columnInfo["name"];
                            string type = columnInfo["type"];
                            string property = columnInfo["property"];
                            string format = columnInfo["format"];
                            string sampleValue = "";
                            if(columnInfo.ContainsKey("value"))sampleValue = columnInfo["value"];
                            // Five sub-items match the five source-list columns, the last of which
                            // is Sample Value.
                            ListViewItem item = new ListViewItem(new string[] {
                                    name,
                                    type,
                                    property,
                                    format,
                                     sampleValue     });

                            listViewSourceColumnInfoList.Items.Add(item);
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // The message box shows only the exception message, so a failed connection and a
                // bad reply look alike apart from their text.
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Records the operation type and URL and, for UPDATE, starts loading the stored metadata.
        /// It then fetches the file's columns into the source list. Unlike csv_columnDetails, a
        /// False success shows a warning here.
        /// </summary>
        public async void CSVFile(string SQLTableName, string operationType)
        {
            try
            {
                // Stored before the empty-name check, so Connector_Load sees UPDATE even when no
                // request is sent.
                this.operationTypes = operationType;
                TargetURL = targetUrl();
                // An empty table name leaves the column list untouched and sends no request.
                if (SQLTableName != "")
                {
                    CSVRequest["OperationType"] = operationTypes;
                    // db_table carries the table name passed in and stays in CSVRequest for every
                    // later post from this form.
                    CSVRequest["db_table"] = SQLTableName;
                    // metadata() is async void and is not awaited. Its request runs alongside the
                    // column-details request below, and it writes old_collection and evacuation
                    // into the same CSVRequest dictionary. That happens after this method has
                    // serialized the dictionary.
                    if (operationType == "UPDATE")
                    {
                        metadata(CSVRequest);
                    }
                    // OperationType is set again after metadata() starts. The value is the same
                    // one written above.
                    CSVRequest["OperationType"] = operationType;
                    // This body is built after metadata() has serialized its own body but before
                    // metadata() gets its reply, so it does not yet include old_collection from
                    // that reply.
                    var json = JsonConvert.SerializeObject(CSVRequest, Formatting.Indented);
                    var response = await httpClient.PostAsync(TargetURL+"/get-column-details/", new StringContent(json, Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();
                    var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                    // A reply without a success key, or one whose text is not True or False,
                    // throws into the catch instead of showing the warning.
                    if (Boolean.Parse(result["success"].ToString()))
                    {
                        var column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(result["column_details"].ToString());
                        if (column_list.Count > 0)
                        {
                            foreach (var columnInfo in column_list)
                            {
                                string name = columnInfo["name"];
                                string type = columnInfo["type"];
                                string property = columnInfo["property"];
                                string format = columnInfo["format"];
                                string sampleValue = "";
                                if(columnInfo.ContainsKey("value"))sampleValue = columnInfo["value"];
                                ListViewItem item = new ListViewItem(new string[] {
                                    name,
                                    type,
                                    property,
                                    format,
                                    sampleValue
                                        
                                    });

                                // Rows are appended without checking for names already in the
                                // source list.
                                listViewSourceColumnInfoList.Items.Add(item);
                            }
                            
                        }
                    }
                    else MessageBox.Show("Not able to open csv file", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // This catch also covers failures in the synchronous part before the first await,
                // such as a malformed TargetURL.
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        

        /// <summary>
        /// Fills the form from stored metadata when editing. If the reply lists several entries,
        /// each one overwrites the text fields, so the last entry wins, while every entry's columns
        /// are added to the updated list.
        /// </summary>
        public async void metadata(Dictionary<string, object> CSVRequest)
        {
            try {
                // Sets TargetURL itself, so this method works even when called before
                // Connector_Load.
                TargetURL = targetUrl();
                // Serialized before the await, so the old_collection and evacuation values written
                // below only reach later requests.
                var json = JsonConvert.SerializeObject(CSVRequest, Formatting.Indented);
                var response = await httpClient.PostAsync(TargetURL+"/get-metadata/", new StringContent(json, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                // The reply must be a JSON array of objects. Any other shape throws before the
                // assignment, so ConnectorList keeps its earlier value and the catch reports the
                // error.
                this.ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                foreach (var metadata in this.ConnectorList)
                {
                    // clientip, frequency, type and conf are all required. A missing one throws
                    // KeyNotFoundException, and fields filled from earlier entries stay as they
                    // are.
                    textBoxClientIP.Text = metadata["clientip"].ToString();
                    textBoxFrequency.Text = metadata["frequency"].ToString();
                    // Changing the selection fires comboBoxMedatataType_SelectedIndexChanged. That
                    // handler sets MetadataType and builds a collection name from server_path, so
                    // in UPDATE mode CSVRequest must also hold server_path.
                    comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                    // conf may arrive either as a nested object or as a JSON string. ToString
                    // gives JSON text in both cases, and JObject.Parse reads it.
                    var conf = JObject.Parse(metadata["conf"].ToString());
                    // This runs after the type is selected, so the stored name replaces the one
                    // the type handler just built.
                    textBoxCollectionName.Text = conf["collection"].ToString();
                    // old_collection records the collection name that was stored before, so the
                    // server can match it even if the user renames the collection.
                    CSVRequest["old_collection"] = conf["collection"].ToString();
                    if (metadata.ContainsKey("evacuation"))
                    {
                        CSVRequest["evacuation"] = metadata["evacuation"];
                    }
                    // columninfo must be an array. For a missing property the JObject indexer
                    // returns null, and the ToString call on it throws into the catch.
                    foreach (var columnInfo in conf["columninfo"])
                    {
                        string name = columnInfo["name"].ToString();
                        string type = columnInfo["type"].ToString();
                        string property = columnInfo["property"].ToString();
                        string format = columnInfo["format"].ToString();

                        // Four sub-items match the four columns of the updated list, which has no
                        // sample value column.
                        ListViewItem item = new ListViewItem(new string[] {
                            name,
                            type,
                            property,
                            format
                        });

                        // Rows are appended without a name check, so running metadata() twice
                        // shows each stored column twice.
                        listViewUpdatedColumnInfoList.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Applies the chosen type, property and date/time format to each selected row of the
        /// updated list. A row is matched by its name in the first column.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {
                // Selected rows are copied into plain dictionaries first, so the loop below, which
                // removes and inserts list items, does not enumerate SelectedItems while it
                // changes.
                List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.SelectedItems)
                {
                    Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                    columnInfo["name"] = item.SubItems[0].Text;
                    columnInfo["type"] = item.SubItems[1].Text;
                    columnInfo["property"] = item.SubItems[2].Text;
                    columnInfo["format"] = item.SubItems[3].Text;
                    list.Add(columnInfo);
                }

                foreach (var item in list)
                {
                    string name = item["name"];
                    string type = item["type"];
                    string property = item["property"];
                    string format = item["format"];
                    // A combo with no selection keeps the row's current type or property, so the
                    // user can change one field without touching the other.
                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        type = comboBoxColumnDataType.SelectedItem.ToString();
                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        property = comboBoxColumnProperty.SelectedItem.ToString();
                    // The format is set only when both a date and a time format are picked.
                    // Otherwise it resets to "none", even for a column that already had a format.
                    if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                    {
                        string[] separatingDateChars = { " > " };
                        // Each combo entry is "<pattern> > <example>", so the text before " > " is
                        // the pattern. "%d-%m-%Y > 31-12-2019" with "%H:%M > 23:59" gives
                        // "%d-%m-%Y %H:%M".
                        string[] words_date = comboBoxDateFormat.SelectedItem.ToString().Split(separatingDateChars, System.StringSplitOptions.None);
                        string[] words_time = comboBoxTimeFormat.SelectedItem.ToString().Split(separatingDateChars, System.StringSplitOptions.None);
                        format = words_date[0] + " " + words_time[0];
                    }
                    else format = "none";
                     var listViewItem = new ListViewItem(new string[] {
                                    name,
                                    type,
                                    property,
                                    format
                                    });
                    // The font is set on the new item, because the replacement is built from
                    // scratch rather than edited in place.
                    listViewItem.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                    // The scan covers every row, so any other row with the same name is replaced
                    // as well. RemoveAt followed by Insert at the same index keeps the count
                    // fixed, and the loop stays valid.
                    for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                    {

                        if (listViewUpdatedColumnInfoList.Items[i].Text == listViewItem.Text)
                        {
                            listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                            // A clone is inserted at the same index, so the row keeps its
                            // position.
                            listViewUpdatedColumnInfoList.Items.Insert(i, (ListViewItem)listViewItem.Clone());
                            Dictionary<string, string> GroupingItem = new Dictionary<string, string>();

                            // Values are taken from the new item, so GroupingUpdate records the
                            // type, property and format after the change.
                            GroupingItem["name"] = listViewItem.SubItems[0].Text;
                            GroupingItem["type"] = listViewItem.SubItems[1].Text;
                            GroupingItem["property"] = listViewItem.SubItems[2].Text;
                            GroupingItem["format"] = listViewItem.SubItems[3].Text;
                            // GroupingUpdate holds at most one entry per column name. An older
                            // entry is removed before the new one is added. The loop breaks right
                            // after Remove so the enumerator is not used after the list has
                            // changed.
                            foreach (var it in GroupingUpdate)
                            {
                                if (it["name"].ToString() == listViewItem.SubItems[0].Text)
                                {
                                    GroupingUpdate.Remove(it);

                                    break;
                                }
                            }
                            // The new entry goes to the end, so the list order follows the order
                            // of the latest edits.
                            GroupingUpdate.Add(GroupingItem);

                        }
                    }

                }
            }
        }
        /// <summary>
        /// Click handler of the Save button. It checks the required fields and the sort column,
        /// builds the full CSVRequest from the updated list and form fields, and posts it to
        /// create-metadata.
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {
            try
            {
                // When any required field is empty, the labels of the empty fields turn red and
                // nothing is sent. The labels of filled fields turn back to black.
                if (comboBoxMedatataType.SelectedIndex == -1 || textBoxFrequency.Text == "" || textBoxClientIP.Text == "")
                {
                    if (comboBoxMedatataType.SelectedIndex == -1)
                    {
                        // Clearing MetadataType means a later save has no stale type even if the
                        // combo is cleared without its handler firing.
                        this.MetadataType = "";
                        labelTableType.ForeColor = Color.Red;
                    }
                    else labelTableType.ForeColor = Color.Black;
                    if (textBoxFrequency.Text == "")
                        labelFrequency.ForeColor = Color.Red;
                    else
                    {
                        this.Frequency = this.textBoxFrequency.Text;
                        labelFrequency.ForeColor = Color.Black;
                    }
                    if (textBoxClientIP.Text == "")
                        labelClientIP.ForeColor = Color.Red;
                    else
                    {
                        this.ClientIP = this.textBoxClientIP.Text;
                        labelClientIP.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Counts rows in the updated list whose property is exactly "sort". The match
                    // is case-sensitive, and selection does not matter.
                    int cnt = 0;
                    foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                    {
                        if (item.SubItems[2].Text == "sort")
                        {
                            cnt++;

                        }
                    }

                    // A save goes ahead only when exactly one selected column has the property
                    // "sort". Zero or several sort columns stop the save with a warning.
                    if (cnt == 1)
                    {
                        // Save is disabled while the request runs so a second click cannot post
                        // again. Save is enabled again after a reply is read. If an exception
                        // is thrown, the catch shows the error and enables it again.
                        buttonSave.Enabled = false;
                        // Every row of the updated list is sent, in display order, not only the
                        // selected rows.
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
                        // The evacuation settings from the parent form are copied only when they
                        // were made for a CSV source.
                        if (ds.ExportRequest.ContainsKey("dstype"))
                        {
                            // When dstype is CSV, ExportRequest must also hold evacuation, or the
                            // indexer throws and the catch turns Save back on.
                            if(ds.ExportRequest["dstype"].ToString()== "CSV")
                            {
                                CSVRequest["evacuation"] = ds.ExportRequest["evacuation"];
                            }
                        }
                        // Keeps only the text after the first '-' in the collection name. For
                        // "Batch-report" this gives "report". With no '-', IndexOf returns -1, so
                        // the whole name is kept.
                        CSVRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1);

                        // CSVRequest must already hold "projectname" and "server_path", set by the
                        // caller. Otherwise the indexer throws.
                        CSVRequest["database"] = CSVRequest["projectname"].ToString();

                        CSVRequest["column_details"] = ColumnDetails;
                        // In UPDATE mode this value comes from metadata() selecting the stored
                        // type, which fires the combo handler.
                        CSVRequest["metadata_type"] = MetadataType;
                        // The file name is the last segment of server_path after splitting on
                        // '\\', cut at its first '.'. For "C:\\data\\plant.v2.csv" this gives
                        // "plant".
                        CSVRequest["file_name"] = CSVRequest["server_path"].ToString().Split('\\')[CSVRequest["server_path"].ToString().Split('\\').Length - 1].Split('.')[0];

                        // ClientIP, Frequency and Collection read their text boxes at this moment,
                        // so later edits are not reflected in the body.
                        CSVRequest["client_ip"] = ClientIP;
                        CSVRequest["frequency"] = Frequency;
                        CSVRequest["collection"] = Collection;
                        // Written again here because the body must say CSV even if
                        // Connector_Load's value was overwritten by an earlier key copy.
                        CSVRequest["dstype"] = "CSV";
                        // For a new source, old_collection equals the new name. For an update,
                        // metadata() has already set it to the collection that was stored before.
                        if (operationTypes == "NEW")
                            CSVRequest["old_collection"] = Collection;
                        // GroupingUpdate and GroupingDelete are sent as they stand and are not
                        // cleared here, so a second save from the same dialog sends them again.
                        CSVRequest["groupingupdate"] = GroupingUpdate;
                        CSVRequest["groupingdelete"] = GroupingDelete;
                        CSVRequest["OperationType"] = operationTypes;
                        var json = JsonConvert.SerializeObject(CSVRequest, Formatting.Indented);
                        // TargetURL is not refreshed here and was set earlier by Connector_Load or
                        // CSVFile.
                        var response = await httpClient.PostAsync(TargetURL+"/create-metadata/", new StringContent(json, Encoding.UTF8, "application/json"));
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The reply body must be a JSON string. Values other than SUCCESS, EXIST
                        // and UPDATED get no message, and Save is simply enabled again.
                        var output = JsonConvert.DeserializeObject<string>(responseString);
                        if (output == "SUCCESS")
                        {
                            // The parent's sources are reloaded before the message box, so its
                            // list already shows the new entry while the box is open.
                            ds.LoadDataSources();
                            MessageBox.Show("Metadata added in MongoDB. You can import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (output == "EXIST")
                        {
                            MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (output == "UPDATED")
                        {
                            // After an update, the saved name becomes the baseline, so a later
                            // save from this dialog compares against it.
                            CSVRequest["old_collection"] = this.Collection;
                            ds.LoadDataSources();
                            MessageBox.Show("Metadata updated in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        buttonSave.Enabled = true;

                    }
                    else
                        
                    {
                        // cnt can only be 0 or above 1 here, because exactly 1 took the save
                        // branch.
                        if (cnt == 0)
                        {
                            MessageBox.Show("There must be atleast one sort column present in list.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (cnt > 1)
                            MessageBox.Show("There are " + cnt + " sort columns in list, that must be only one", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Save is enabled again here, because the exception may come after it was
                // disabled.
                buttonSave.Enabled = true;
            }
        }
        private void comboBoxSQLTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During an update the loaded lists and fields are kept. Otherwise a new table choice
            // clears every column and setting.
            if(this.operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();
                // Setting comboBoxMedatataType to -1 fires its change handler, which does nothing
                // at -1.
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
        /// Builds the default collection name as type, dash, then the file name up to its first
        /// dot. Batch with "C:\\data\\plant.v2.csv" gives "Batch-plant". On save, the table key
        /// keeps the text after the first dash, which is "plant".
        /// </summary>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                // Throws KeyNotFoundException when CSVRequest has no server_path. No catch guards
                // this handler.
                string[] name = CSVRequest["server_path"].ToString().Split('\\');
                this.MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                textBoxCollectionName.Text = MetadataType + "-"  + name[name.Length-1].Split('.')[0];
            }
        }
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool flag = false;
            // Rows whose name already appears in the updated list are skipped, so each name is
            // added only once.
            int x = listViewSourceColumnInfoList.SelectedItems.Count;
            // With no selection, nothing happens.
            if (x > 0)
            {


                foreach (ListViewItem item in listViewSourceColumnInfoList.SelectedItems)
                {
                    foreach (ListViewItem tem in listViewUpdatedColumnInfoList.Items)
                    {
                        if (item.Text == tem.Text)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        // A clone is added because a ListViewItem cannot belong to two list views
                        // at once. The clone keeps all five source sub-items, but the save reads
                        // only the first four.
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item.Clone());
                        // A column added again is no longer reported as deleted.
                        if (GroupingDelete.Contains(item.SubItems[0].Text))
                            GroupingDelete.Remove(item.SubItems[0].Text);
                    }
                    // The flag is reset for each source row, so one duplicate does not block the
                    // rows after it.
                    flag = false;
                }
            }
        }
        /// <summary>
        /// Works like Add but goes over every source row and ignores the selection.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool flag = false;
            {


                foreach (ListViewItem item in listViewSourceColumnInfoList.Items)
                {
                    foreach (ListViewItem tem in listViewUpdatedColumnInfoList.Items)
                    {
                        if (item.Text == tem.Text)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item.Clone());
                        if (GroupingDelete.Contains(item.SubItems[0].Text))
                            GroupingDelete.Remove(item.SubItems[0].Text);
                    }
                    flag = false;

                }

            }


        }
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Rows are matched by ListViewItem.ToString(), which includes the first column's text.
            // Every match is removed, and its name is recorded in GroupingDelete.
            List<string> l = new List<string>();
            foreach (var it in listViewUpdatedColumnInfoList.SelectedItems)
            {
                l.Add(it.ToString());
            }
            foreach (var it in l)
            {
                for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                {
                    if (listViewUpdatedColumnInfoList.Items[i].ToString() == it)
                    {
                        // The name is recorded before the row is removed, while index i still
                        // points at that row.
                        GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                        // After RemoveAt, i is not stepped back, so the row that moves into slot i
                        // is not checked in this pass.
                        listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                    }
                }
            }
        }
        private void Connector_Load(object sender, EventArgs e)
        {
            // Clears the parent form's export request on open, so evacuation settings left from an
            // earlier source are not reused.
            ds.ExportRequest.Clear();
            // Sets TargetURL before any request, including the save, which does not refresh it.
            TargetURL = targetUrl();

            comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
            // Drop-down height is in pixels, so only a few entries show before scrolling.
            comboBoxColumnProperty.DropDownHeight = 80;
            // Binding a DataSource selects the first entry. Resetting to -1 keeps the Update
            // button from applying a type or property the user never chose.
            comboBoxColumnProperty.SelectedIndex = -1;
            comboBoxColumnDataType.DataSource = common.datatype_datasource.DataSource;
            comboBoxColumnDataType.DropDownHeight = 80;
            comboBoxColumnDataType.SelectedIndex = -1;

            // Any operation other than UPDATE is treated as NEW. Its columns are read from the
            // file in server_path.
            if (operationTypes != "UPDATE")
            {
                operationTypes = "NEW";
                // Shows the file path that the column-details request will read.
                labelPath.Text = CSVRequest["server_path"].ToString();
                // Not awaited: Load finishes and the form shows while the column list is still
                // being fetched.
                csv_columnDetails();
            }
            // This runs after csv_columnDetails has already serialized its body, so dstype reaches
            // later requests, such as save and evacuation, but not this first column request
            // unless it was set before.
            CSVRequest["dstype"] = "CSV";

        }

        /// <summary>
        /// Every row's name goes to GroupingDelete, so a name that appears twice in the list is
        /// recorded twice.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
            {
                GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
            }
            listViewUpdatedColumnInfoList.Items.Clear();
        }
        /// <summary>
        /// Every request goes to the local connector service. The method also stores the URL in
        /// TargetURL.
        /// </summary>
        public string targetUrl()
        {
            // Host and port are fixed here. Nothing is read from settings.
            string url = "127.0.0.1";
            string port = "60020";
            return TargetURL = "http://" + url + ":" + port + "/connector/csv";
        }

        /// <summary>
        /// Opens the evacuation dialog modally, passing the time-typed column names, the source
        /// type, the operation type and any evacuation settings already loaded. Nothing is read
        /// back from the dialog after it closes.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExportImport_Evacuation evac = new ExportImport_Evacuation(ds);
            foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
            {
                // Only columns typed "time" are offered as time keys for evacuation.
                if (item.SubItems[1].Text == "time")
                {
                    evac.timekey.Add(item.SubItems[0].Text);
                }
            }
            // CSVRequest["dstype"] is set in Connector_Load, so this indexer only throws if the
            // link is used before the form has loaded.
            evac.Request["dstype"] = CSVRequest["dstype"];
            evac.Request["operationtype"] = operationTypes;
            if(CSVRequest.ContainsKey("evacuation")) evac.Request["evacuation"] = CSVRequest["evacuation"];
            evac.ShowDialog();
        }

        /// <summary>
        /// Designer pattern: the component container is disposed only during an explicit Dispose,
        /// then the base form releases its controls.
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
        /// Creates and places the controls and wires every event handler used above, including Save
        /// to buttonNext__Click and Load to Connector_Load. The date and time format combos keep
        /// the default editable style, so typed text that matches no item leaves SelectedIndex at
        /// -1, and the Update button then sets the format to none. The evacuation link starts
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csv_metadata));
            this.buttonSave = new Button();
            this.labelColumnDetails = new Label();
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
            this.labelTableType = new Label();
            this.comboBoxDateFormat = new ComboBox();
            this.comboBoxMedatataType = new ComboBox();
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
            this.linkLabelEvacuate = new LinkLabel();
            this.labelPath = new Label();
            this.label1 = new Label();
            this.columnHeader1 = new ColumnHeader();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = Color.White;
            this.buttonSave.Location = new Point(321, 503);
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
            this.labelColumnDetails.Location = new Point(11, 45);
            this.labelColumnDetails.Name = "labelColumnDetails";
            this.labelColumnDetails.Size = new Size(91, 15);
            this.labelColumnDetails.TabIndex = 16;
            this.labelColumnDetails.Text = "Columns Details";
            // 
            // comboBoxColumnDataType
            // 
            this.comboBoxColumnDataType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnDataType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxColumnDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxColumnDataType.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnDataType.FormattingEnabled = true;
            this.comboBoxColumnDataType.Location = new Point(420, 414);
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
            this.comboBoxColumnProperty.Location = new Point(566, 414);
            this.comboBoxColumnProperty.Name = "comboBoxColumnProperty";
            this.comboBoxColumnProperty.Size = new Size(136, 23);
            this.comboBoxColumnProperty.TabIndex = 21;
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDataType.Location = new Point(417, 395);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new Size(103, 15);
            this.labelDataType.TabIndex = 4;
            this.labelDataType.Text = "Column Data Type";
            // 
            // labelColumnProperty
            // 
            this.labelColumnProperty.AutoSize = true;
            this.labelColumnProperty.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnProperty.Location = new Point(563, 395);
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
            this.buttonUpdateColumnDetails.Location = new Point(716, 436);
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
            this.labelCollectionName.Location = new Point(109, 446);
            this.labelCollectionName.Name = "labelCollectionName";
            this.labelCollectionName.Size = new Size(94, 15);
            this.labelCollectionName.TabIndex = 26;
            this.labelCollectionName.Text = "Collection Name";
            // 
            // textBoxCollectionName
            // 
            this.textBoxCollectionName.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCollectionName.Location = new Point(112, 465);
            this.textBoxCollectionName.Name = "textBoxCollectionName";
            this.textBoxCollectionName.Size = new Size(262, 24);
            this.textBoxCollectionName.TabIndex = 27;
            // 
            // labelClientIP
            // 
            this.labelClientIP.AutoSize = true;
            this.labelClientIP.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelClientIP.Location = new Point(109, 395);
            this.labelClientIP.Name = "labelClientIP";
            this.labelClientIP.Size = new Size(95, 15);
            this.labelClientIP.TabIndex = 28;
            this.labelClientIP.Text = "Client IP Address";
            // 
            // textBoxClientIP
            // 
            this.textBoxClientIP.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClientIP.Location = new Point(112, 414);
            this.textBoxClientIP.Name = "textBoxClientIP";
            this.textBoxClientIP.Size = new Size(262, 24);
            this.textBoxClientIP.TabIndex = 29;
            this.textBoxClientIP.Text = "localhost";
            // 
            // labelDateTimeFormat
            // 
            this.labelDateTimeFormat.AutoSize = true;
            this.labelDateTimeFormat.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDateTimeFormat.Location = new Point(417, 446);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new Size(71, 15);
            this.labelDateTimeFormat.TabIndex = 30;
            this.labelDateTimeFormat.Text = "Date Format";
            // 
            // labelTableType
            // 
            this.labelTableType.AutoSize = true;
            this.labelTableType.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTableType.Location = new Point(8, 446);
            this.labelTableType.Name = "labelTableType";
            this.labelTableType.Size = new Size(63, 15);
            this.labelTableType.TabIndex = 2;
            this.labelTableType.Text = "Table Type";
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxDateFormat.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxDateFormat.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDateFormat.FormattingEnabled = true;
            this.comboBoxDateFormat.Items.AddRange(new object[] {
            "%d-%m-%y > 31-12-19",
            "%d/%m/%y > 31/12/19",
            "%d.%m.%y > 31.12.19",
            "%d-%m-%Y > 31-12-2019",
            "%d/%m/%Y > 31/12/2019",
            "%d.%m.%Y > 31.12.2019",
            "%y-%m-%d > 19-12-31",
            "%y/%m/%d > 19/12/31",
            "%y.%m.%d > 19.12.31",
            "%Y-%m-%d > 2019-12-31",
            "%Y/%m/%d > 2019/12/31",
            "%Y.%m.%d > 2019/12/31",
            "%y-%d-%m > 19-31-12",
            "%y/%d/%m > 19/31/12",
            "%y.%d.%m > 19.31.12",
            "%Y-%d-%m > 2019-31-12",
            "%Y/%d/%m > 2019/31/12",
            "%Y.%d.%m > 2019.31.12",
            "%d-%y-%m > 31-19-12",
            "%d/%y/%m > 31/19/12",
            "%d.%y.%m > 31.19.12",
            "%d-%Y-%m > 31-2019-12",
            "%d/%Y/%m > 31/2019/12",
            "%d-%b-%y > 31-dec-19",
            "%d-%b-%Y > 31-dec-2019",
            "%d-%B-%y > 31-december-19",
            "%d-%B-%Y > 31-december-2019",
            "%d/%b/%y > 31/dec/19",
            "%d/%b/%Y > 31/dec/2019",
            "%d/%B/%y > 31/december/19",
            "%d/%B/%Y > 31/december/2019"});
            this.comboBoxDateFormat.Location = new Point(420, 465);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new Size(138, 23);
            this.comboBoxDateFormat.TabIndex = 31;
            // 
            // comboBoxMedatataType
            // 
            this.comboBoxMedatataType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxMedatataType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxMedatataType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMedatataType.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMedatataType.FormattingEnabled = true;
            this.comboBoxMedatataType.Items.AddRange(new object[] {
            "Alarm",
            "Batch",
            "CEL",
            "Archive"});
            this.comboBoxMedatataType.Location = new Point(11, 465);
            this.comboBoxMedatataType.Name = "comboBoxMedatataType";
            this.comboBoxMedatataType.Size = new Size(87, 23);
            this.comboBoxMedatataType.TabIndex = 1;
            this.comboBoxMedatataType.SelectedIndexChanged += new EventHandler(this.comboBoxMedatataType_SelectedIndexChanged);
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.AutoSize = true;
            this.labelTimeFormat.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeFormat.Location = new Point(561, 446);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new Size(72, 15);
            this.labelTimeFormat.TabIndex = 32;
            this.labelTimeFormat.Text = "Time Format";
            // 
            // labelFrequency
            // 
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelFrequency.Location = new Point(8, 395);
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
            this.comboBoxTimeFormat.Items.AddRange(new object[] {
            "%H:%M > 23:59",
            "%H:%M:%S > 23:59:00",
            "%I:%M %p > 01:59 AM",
            "%I:%M:%S %p > 11:59:00 AM"});
            this.comboBoxTimeFormat.Location = new Point(566, 465);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new Size(136, 23);
            this.comboBoxTimeFormat.TabIndex = 33;
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFrequency.Location = new Point(11, 414);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new Size(87, 24);
            this.textBoxFrequency.TabIndex = 8;
            this.textBoxFrequency.KeyPress += new KeyPressEventHandler(this.textBoxFrequency_KeyPress);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackgroundImage = ((Image)(resources.GetObject("buttonAdd.BackgroundImage")));
            this.buttonAdd.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new Point(379, 153);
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
            this.buttonAddAll.Location = new Point(379, 231);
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
            this.buttonRemove.Location = new Point(379, 192);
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
            this.labelUpdatedColumnDetails.Location = new Point(417, 45);
            this.labelUpdatedColumnDetails.Name = "labelUpdatedColumnDetails";
            this.labelUpdatedColumnDetails.Size = new Size(139, 15);
            this.labelUpdatedColumnDetails.TabIndex = 40;
            this.labelUpdatedColumnDetails.Text = "Updated Columns Details";
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.BackgroundImage = ((Image)(resources.GetObject("buttonRemoveAll.BackgroundImage")));
            this.buttonRemoveAll.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveAll.Location = new Point(379, 270);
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
            this.listViewUpdatedColumnInfoList.Location = new Point(420, 63);
            this.listViewUpdatedColumnInfoList.Name = "listViewUpdatedColumnInfoList";
            this.listViewUpdatedColumnInfoList.Size = new Size(360, 319);
            this.listViewUpdatedColumnInfoList.TabIndex = 44;
            this.listViewUpdatedColumnInfoList.UseCompatibleStateImageBehavior = false;
            this.listViewUpdatedColumnInfoList.View = System.Windows.Forms.View.Details;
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
            this.columnHeader8,
            this.columnHeader1});
            this.listViewSourceColumnInfoList.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listViewSourceColumnInfoList.FullRowSelect = true;
            this.listViewSourceColumnInfoList.HideSelection = false;
            this.listViewSourceColumnInfoList.Location = new Point(11, 63);
            this.listViewSourceColumnInfoList.Name = "listViewSourceColumnInfoList";
            this.listViewSourceColumnInfoList.Size = new Size(360, 319);
            this.listViewSourceColumnInfoList.TabIndex = 45;
            this.listViewSourceColumnInfoList.UseCompatibleStateImageBehavior = false;
            this.listViewSourceColumnInfoList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Name";
            this.columnHeader5.Width = 92;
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
            this.columnHeader8.Width = 58;
            // 
            // linkLabelEvacuate
            // 
            this.linkLabelEvacuate.AutoSize = true;
            this.linkLabelEvacuate.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelEvacuate.Location = new Point(647, 14);
            this.linkLabelEvacuate.Name = "linkLabelEvacuate";
            this.linkLabelEvacuate.Size = new Size(131, 17);
            this.linkLabelEvacuate.TabIndex = 46;
            this.linkLabelEvacuate.TabStop = true;
            this.linkLabelEvacuate.Text = "Configure Evacuation";
            this.linkLabelEvacuate.Visible = false;
            this.linkLabelEvacuate.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelEvacuate_LinkClicked);
            // 
            // labelPath
            // 
            this.labelPath.AutoSize = true;
            this.labelPath.Location = new Point(82, 14);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new Size(0, 17);
            this.labelPath.TabIndex = 47;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 17);
            this.label1.TabIndex = 48;
            this.label1.Text = "File Path :-";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sample Value";
            this.columnHeader1.Width = 69;
            // 
            // csv_metadata
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(790, 547);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelPath);
            this.Controls.Add(this.linkLabelEvacuate);
            this.Controls.Add(this.listViewSourceColumnInfoList);
            this.Controls.Add(this.listViewUpdatedColumnInfoList);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonRemoveAll);
            this.Controls.Add(this.labelUpdatedColumnDetails);
            this.Controls.Add(this.labelColumnDetails);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAddAll);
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
            this.Controls.Add(this.comboBoxMedatataType);
            this.Controls.Add(this.labelCollectionName);
            this.Controls.Add(this.comboBoxDateFormat);
            this.Controls.Add(this.textBoxCollectionName);
            this.Controls.Add(this.labelTableType);
            this.Controls.Add(this.labelClientIP);
            this.Controls.Add(this.labelDateTimeFormat);
            this.Controls.Add(this.textBoxClientIP);
            this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimumSize = new Size(800, 580);
            this.Name = "csv_metadata";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CSV Configurator";
            this.Load += new EventHandler(this.Connector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created control fields. The event handlers above reach them by these names.
        /// </summary>
        private Button buttonSave;
        private Label labelColumnDetails;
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
        /// <summary>
        /// Entries follow the "&lt;pattern&gt; &gt; &lt;example&gt;" layout that the Update button
        /// splits on " &gt; ".
        /// </summary>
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
        /// <summary>
        /// Target list that the save handler turns into column_details, with four columns: name,
        /// type, property and format.
        /// </summary>
        private ListView listViewUpdatedColumnInfoList;
        private ColumnHeader chName;
        private ColumnHeader chType;
        private ColumnHeader chProperty;
        private ColumnHeader chFormat;
        /// <summary>
        /// Source list filled from the connector reply, with a fifth Sample Value column that the
        /// updated list does not have.
        /// </summary>
        private ListView listViewSourceColumnInfoList;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private LinkLabel linkLabelEvacuate;
        private Label labelPath;
        private Label label1;
        private ColumnHeader columnHeader1;
    }

}
