/*
 * Builds and saves a column layout for an event-log datasource, then sends it as metadata to a
 * local HTTP service. When the form loads it binds the pick lists and fills the left list with
 * eight fixed event columns. In update mode it also fetches the stored metadata and copies its
 * columns into the right list. The user moves rows from left to right and edits their type,
 * property and date/time format, while GroupingUpdate and GroupingDelete record which column names
 * were changed or dropped. On save, the right list plus the shared Request dictionary are
 * serialized to JSON and sent by POST for a new datasource or by PUT for an update.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class File_Event_Datasource : Form
    {
        /// <summary>
        /// One client is shared by every instance of this form. HttpClient refuses a Timeout change
        /// once it has sent a request, so the constructor only assigns the timeout when it differs
        /// from 30 minutes.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        public string strDateTimeFormat;
        /// <summary>
        /// Base address for create_metadata calls; targetUrl() sets it during Load.
        /// </summary>
        public string TargetURL;
        /// <summary>
        /// Sent as Request["type"] on save. The type combo's SelectedIndexChanged handler sets it,
        /// and a failed save check clears it to an empty string.
        /// </summary>
        public string MetadataType;

        /// <summary>
        /// Owning object passed to the constructor: Load clears its ExportRequest, a successful
        /// save calls its LoadDataSources, and the evacuation dialog receives it.
        /// </summary>
        private BelmeTor ds = null;
        public System.ComponentModel.BackgroundWorker bw = new BackgroundWorker();
        private loader loader = new loader();

        public File_Event_Datasource(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                // Replaces the icon set in InitializeComponent with icon.ico from the startup
                // folder. If that file is missing or unreadable, the error is swallowed and the
                // designer icon stays.
                this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            this.ds = d;
            if (httpClient.Timeout != TimeSpan.FromMinutes(30))
                httpClient.Timeout = TimeSpan.FromMinutes(30);
            bw.WorkerSupportsCancellation = true;
            // DoWork only shows the loader; this class sets the worker's handler and cancellation
            // support but never starts it.
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
        }

        #region Variables
        /// <summary>
        /// Shared request body. The caller must fill "operationtype" before Load, and "file_name"
        /// and "projectname" before save, or the indexer throws and the catch blocks show an error.
        /// The whole dictionary, including any extra keys, is serialized on save.
        /// </summary>
        public Dictionary<string, object> Request = new Dictionary<string, object>();

        #endregion
        #region Functions
        /// <summary>
        /// Creates a new loader each time and shows it modally on the worker's thread. Any
        /// exception is swallowed.
        /// </summary>
        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                loader = new loader();
                loader.ShowDialog();
            }
            catch { }
        }
        /// <summary>
        /// Frequency, ClientIP and Collection read and write their text boxes directly, so they
        /// always match what the user sees.
        /// </summary>
        public string Frequency
        {
            set { this.textBoxFrequency.Text = value; }
            get { return this.textBoxFrequency.Text; }
        }

        public string ClientIP
        {
            set { this.textBoxClientIP.Text = value; }
            get { return this.textBoxClientIP.Text; }
        }

        public string Collection
        {
            set { this.textBoxCollectionName.Text = value; }
            get { return this.textBoxCollectionName.Text; }
        }

        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps only control characters (for example Backspace), digits and '.'; setting
            // Handled drops any other key before it reaches the box.
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Loads stored metadata for update mode. Because this is async void, Load returns at the
        /// first await, so the form appears and Load's later statements run before the response
        /// arrives. Failures show a message box and leave the fields partly filled.
        /// </summary>
        public async void metadata(Dictionary<string, object> Request)
        {
            try
            {
                string content = JsonConvert.SerializeObject(Request, Formatting.Indented);
                // Posts to the get-metadata endpoint on port 60005, not to TargetURL on port
                // 60028. The reply is expected to be a JSON array of objects with "type", "id" and
                // "conf" keys.
                var response = await httpClient.PostAsync($"http://127.0.0.1:60005/connector/event_connector/get-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                // Replaces ConnectorList with the reply. Each entry then overwrites the same
                // fields, so with several entries the last one wins, but its columns are all
                // appended.
                this.ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                foreach (Dictionary<string, object> metadata in this.ConnectorList)
                {
                    // The interval is set to 60 for every loaded entry, whatever was stored.
                    this.textBoxFrequency.Text = "60";
                    this.comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                    // The id is written into the Request passed in; Load passes the Request field,
                    // so the id goes into the PUT body at save.
                    Request["i"] = metadata["id"].ToString();
                    // "conf" holds a JSON string that is parsed a second time here. Its "table"
                    // value becomes the collection name, and its "columninfo" array supplies the
                    // rows.
                    JObject conf = JObject.Parse(metadata["conf"].ToString());
                    this.textBoxCollectionName.Text = conf["table"].ToString();
                    if (metadata.ContainsKey("evacuation"))
                    {
                        // Kept so the evacuation dialog can be opened with the existing evacuation
                        // settings.
                        Request["evacuation"] = metadata["evacuation"];
                    }
                    foreach (var columnInfo in conf["columninfo"])
                    {
                        // Stored rows whose property is "sort" are not loaded. After an update
                        // load the right list therefore has no sort row, and save stays blocked
                        // until one is added, for example "time" from the left list.
                        if (columnInfo["property"].ToString() != "sort")
                        {
                            string name = columnInfo["name"].ToString();
                            string type = columnInfo["type"].ToString();
                            string property = columnInfo["property"].ToString();
                            string format = columnInfo["format"].ToString();
                            var item = new ListViewItem(new[] { name, type, property, format });
                            listViewUpdatedColumnInfoList.Items.Add(item);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Function : get_Metadata \nTask : Getting metadata from MongoDB \nError: " + e.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies the selected type, property and format to each selected row of the right list,
        /// replacing each row in place and logging it in GroupingUpdate.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            try
            {
                string name, type, property, format;
                List<Dictionary<string, string>> columnInfoToChange = new List<Dictionary<string, string>>();

                if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
                {
                    // Selected rows are first copied into plain dictionaries, because the loop
                    // below removes and inserts items in the same list.
                    foreach (ListViewItem i in listViewUpdatedColumnInfoList.SelectedItems)
                    {
                        Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                        columnInfo["name"] = i.SubItems[0].Text;
                        columnInfo["type"] = i.SubItems[1].Text;
                        columnInfo["property"] = i.SubItems[2].Text;
                        columnInfo["format"] = i.SubItems[3].Text;
                        columnInfoToChange.Add(columnInfo);
                    }

                    foreach (Dictionary<string, string> columnInfo in columnInfoToChange) 
                    {
                        name = columnInfo["name"];
                        type = columnInfo["type"];
                        property = columnInfo["property"];
                        format = columnInfo["format"];

                        // Type and property change only when their combo has a selection;
                        // otherwise the row keeps its current value.
                        if (this.comboBoxColumnDataType.SelectedIndex >= 0)
                            type = this.comboBoxColumnDataType.SelectedItem.ToString();
                        if (this.comboBoxColumnProperty.SelectedIndex >= 0)
                            property = this.comboBoxColumnProperty.SelectedItem.ToString();

                        // Both format combos must have a selection. The format is built from the
                        // text before " > " in each; for example, items "A > x" and "B > y" give
                        // "A B". If either combo is empty, the format becomes "none", even when
                        // the row had one.
                        if (this.comboBoxDateFormat.SelectedIndex >= 0 && this.comboBoxTimeFormat.SelectedIndex >= 0)
                        {
                            string[] splitter = { " > " };
                            string[] dateFormat = this.comboBoxDateFormat.SelectedItem.ToString().Split(splitter, StringSplitOptions.None);
                            string[] timeFormat = this.comboBoxTimeFormat.SelectedItem.ToString().Split(splitter, StringSplitOptions.None);
                            format = dateFormat[0] + " " + timeFormat[0];
                        }
                        else
                            format = "none";

                        ListViewItem itm;

                        itm = new ListViewItem(new[] { name, type, property, format });
                        // Uses the same font as the designer lists so the new row looks like the
                        // others.
                        itm.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                        // find item in listview and update its values
                        for (int index = 0; index < listViewUpdatedColumnInfoList.Items.Count; index++)
                        {
                            // Rows are matched by column name (the first sub-item). Any row with
                            // the same name is replaced.
                            if (listViewUpdatedColumnInfoList.Items[index].Text == itm.Text)
                            {
                                listViewUpdatedColumnInfoList.Items.RemoveAt(index);
                                // A clone is inserted at the same index, so the row keeps its
                                // position in the list.
                                listViewUpdatedColumnInfoList.Items.Insert(index, (ListViewItem)itm.Clone());

                                Dictionary<string, string> add = new Dictionary<string, string>();
                                add["name"] = itm.SubItems[0].Text;
                                add["type"] = itm.SubItems[1].Text;
                                add["property"] = itm.SubItems[2].Text;
                                add["format"] = itm.SubItems[3].Text;

                                // Keeps one GroupingUpdate entry per column name: the old entry is
                                // removed and the new one added. The break is required because
                                // removing from a list while a foreach runs over it throws on the
                                // next step.
                                foreach (var value in GroupingUpdate)
                                {
                                    if (value["name"].ToString() == itm.SubItems[0].Text)
                                    {
                                        GroupingUpdate.Remove(value);
                                        break;
                                    }
                                }

                                GroupingUpdate.Add(add);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : update columns \nTask : updating column details of metadata \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Button_Events
        /// <summary>
        /// ConnectorList holds the last get-metadata reply. GroupingUpdate holds the latest edit
        /// per column name, and GroupingDelete holds names removed from the right list; re-adding a
        /// name removes it from GroupingDelete.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        public List<string> GroupingDelete = new List<string>();

        /// <summary>
        /// Checks the required fields, then checks that exactly one sort column exists, then sends
        /// the metadata. Errors go to a warning box and re-enable the button.
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {
            try
            {
                // If the type, interval or client IP is empty, nothing is sent. Empty fields get
                // red labels and filled ones get black labels.
                if (comboBoxMedatataType.SelectedIndex == -1 || textBoxFrequency.Text == "" || textBoxClientIP.Text == "")
                {
                    if (comboBoxMedatataType.SelectedIndex == -1)
                    {
                        this.MetadataType = "";
                        labelTableType.ForeColor = Color.Red;
                    }
                    else
                        labelTableType.ForeColor = Color.Black;

                    if (textBoxFrequency.Text == "")
                        labelFrequency.ForeColor = Color.Red;
                    else
                    {
                        // Assigns the box's text back to itself through the property, so nothing
                        // changes.
                        this.Frequency = textBoxFrequency.Text.ToString();
                        labelFrequency.ForeColor = Color.Black;
                    }

                    if (textBoxClientIP.Text == "")
                        labelClientIP.ForeColor = Color.Red;
                    else
                    {
                        this.ClientIP = textBoxClientIP.Text.ToString();
                        labelClientIP.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // Counts rows whose property sub-item is "sort"; the branch below requires
                    // exactly one.
                    int cnt = 0;
                    foreach (var item in listViewUpdatedColumnInfoList.Items)
                    {
                        var t = item as ListViewItem;
                        if (t.SubItems[2].Text == "sort")
                        {
                            cnt = cnt + 1;
                        }
                    }
                    if (cnt == 1)
                    {
                        List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
                        foreach (var item in listViewUpdatedColumnInfoList.Items)
                        {
                            var i = item as ListViewItem;
                            Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                            columnInfo["name"] = i.SubItems[0].Text;
                            columnInfo["type"] = i.SubItems[1].Text;
                            columnInfo["property"] = i.SubItems[2].Text;
                            columnInfo["format"] = i.SubItems[3].Text;
                            ColumnDetails.Add(columnInfo);
                        }

                        // Short keys: "t" holds the column rows, "c" the collection name and "f" a
                        // copy of "file_name". "dbname" is copied from "projectname", and both
                        // source keys must already be present.
                        Request["t"] = ColumnDetails;
                        Request["type"] = MetadataType;
                        Request["c"] = Collection;
                        Request["f"] = Request["file_name"].ToString();
                        Request["dstype"] = "MS-Events";
                        Request["dbname"] = Request["projectname"].ToString();

                        string content = JsonConvert.SerializeObject(Request, Formatting.Indented);
                        string output = null;
                        // operationTypes comes from Load: "NEW" sends a POST and reads the reply's
                        // "s" key; anything else sends a PUT to the same path and reads "success".
                        if (operationTypes == "NEW")
                        {
                            // Save is disabled only on the POST path, so a second click cannot
                            // start another POST while this one is awaited.
                            this.buttonSave.Enabled = false;
                            var response = await httpClient.PostAsync(TargetURL + $"/create_metadata", new StringContent(content, Encoding.UTF8, "application/json"));
                            var responseString = await response.Content.ReadAsStringAsync();
                            Dictionary<string, object> res = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                            output = res["s"].ToString();
                        }
                        else
                        {
                            var response = await httpClient.PutAsync(TargetURL + $"/create_metadata", new StringContent(content, Encoding.UTF8, "application/json"));
                            var responseString = await response.Content.ReadAsStringAsync();
                            Dictionary<string, object> res = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                            output = res["success"].ToString();
                        }
                        // A JSON true is deserialized as a boolean, and its ToString() gives
                        // "True". Replies other than "True", "EXIST" and "False" show no message.
                        if (output == "True")
                        {
                            ds.LoadDataSources();
                            // After a successful save, the current collection name is stored as
                            // "old_name" and goes into the next request from this form.
                            Request["old_name"] = Collection;
                            MessageBox.Show("Metadata added in MongoDB. You can import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (output == "EXIST")
                        {
                            MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (output == "False")
                        {
                            MessageBox.Show("Metadata unable add in MongoDB!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // Re-enabled on every path that gets a reply, including the "EXIST" and
                        // "False" replies.
                        this.buttonSave.Enabled = true;
                    }
                    else
                    {
                        // Explains which case blocked the save: no sort column, or more than one
                        // (the count is shown).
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
                this.buttonSave.Enabled = true;
                MessageBox.Show("Function : Save Metadata \nTask : Save File Event Datasource\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
        #region Events
        /// <summary>
        /// Copies the chosen type into MetadataType. A cleared selection (-1) leaves the previous
        /// value.
        /// </summary>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                this.MetadataType = this.comboBoxMedatataType.SelectedItem.ToString();
            }
        }
        #endregion
        #region ColumnInfo_Based_On_Selections
        /// <summary>
        /// Copies the selected left-list rows to the right list, skipping any name already there.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                bool duplicate = false;
                int indexCount = listViewSourceColumnInfoList.SelectedItems.Count;
                if (indexCount > 0)
                {
                    foreach (ListViewItem i in listViewSourceColumnInfoList.SelectedItems)
                    {
                        foreach (ListViewItem j in listViewUpdatedColumnInfoList.Items)
                        {
                            // Duplicates are judged by the row's Text, which is the column name.
                            if (i.Text == j.Text)
                            {
                                duplicate = true;
                                break;
                            }
                        }
                        if (!duplicate)
                        {
                            // A ListViewItem can belong to only one ListView, so a clone is added
                            // and the left list keeps its row.
                            listViewUpdatedColumnInfoList.Items.Add((ListViewItem)i.Clone());
                            // Re-adding a column cancels its pending delete.
                            if (GroupingDelete.Contains(i.SubItems[0].Text))
                                GroupingDelete.Remove(i.SubItems[0].Text);
                        }
                        // Reset for the next selected row; without this, a single duplicate would
                        // block every row after it.
                        duplicate = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : add tags \nTask : Adding new tags \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as buttonAdd_Click but copies every row of the left list, not only the selected
        /// ones.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            try
            {
                bool duplicate = false;

                foreach (ListViewItem i in listViewSourceColumnInfoList.Items)
                {
                    foreach (ListViewItem j in listViewUpdatedColumnInfoList.Items)
                    {
                        if (i.Text == j.Text)
                        {
                            duplicate = true;
                            break;
                        }
                    }
                    if (!duplicate)
                    {
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)i.Clone());
                        if (GroupingDelete.Contains(i.SubItems[0].Text))
                            GroupingDelete.Remove(i.SubItems[0].Text);
                    }
                    duplicate = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : add all tags \nTask : Adding all new tags \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the selected right-list rows and records their names in GroupingDelete.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> selected = new List<string>();
                foreach (var item in listViewUpdatedColumnInfoList.SelectedItems)
                {
                    // ListViewItem.ToString() includes the item's Text, so rows are matched below
                    // by their name text.
                    selected.Add(item.ToString());
                }
                foreach (string item in selected)
                {
                    for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                    {
                        if (listViewUpdatedColumnInfoList.Items[i].ToString() == item)
                        {
                            // Records the name before the row is removed, for every row whose text
                            // matches.
                            GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                            listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : remove tags \nTask : remove selected tags \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Filesystem

        /// <summary>
        /// "NEW" or "UPDATE", set in Load from Request["operationtype"].
        /// </summary>
        public string operationTypes = "";  // New, Update

        /// <summary>
        /// Binds the four pick lists to shared sources from common with nothing selected, fills the
        /// left list with fixed event columns, then picks new or update mode. Any missing key or
        /// failure stops the rest and shows a message.
        /// </summary>
        private void Connector_Load(object sender, EventArgs e)
        {
            try
            {
                this.comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
                this.comboBoxColumnProperty.DropDownHeight = 80;
                this.comboBoxColumnProperty.SelectedIndex = -1;

                this.comboBoxColumnDataType.DataSource = common.datatype_datasource.DataSource;
                this.comboBoxColumnDataType.DropDownHeight = 80;
                this.comboBoxColumnDataType.SelectedIndex = -1;

                this.comboBoxDateFormat.DataSource = common.dateformat_datasource.DataSource;
                this.comboBoxDateFormat.DropDownHeight = 80;
                this.comboBoxDateFormat.SelectedIndex = -1;

                this.comboBoxTimeFormat.DataSource = common.timeformat_datasource.DataSource;
                this.comboBoxTimeFormat.DropDownHeight = 80;
                this.comboBoxTimeFormat.SelectedIndex = -1;

                // Picks "CEL", the only item. This raises SelectedIndexChanged, which sets
                // MetadataType.
                this.comboBoxMedatataType.SelectedIndex = 0;

                string name = "";
                string type = "";
                string property = "";
                string format = "";
                ds.ExportRequest.Clear();
                TargetURL = targetUrl();
                // Placeholder row with empty strings; it is replaced before anything is added.
                ListViewItem item = new ListViewItem(new[] { name, type, property, format });

                property = "none";
                format = "none";
                name = "time";
                type = "time";
                // "time" is the only source row marked as "sort", so it is the usual way to meet
                // save's one-sort-column rule.
                item = new ListViewItem(new[] { name, type, "sort", format });
                this.listViewSourceColumnInfoList.Items.Add(item);
                
                name = "EventID";
                type = "number";
                item = new ListViewItem(new[] { name, type, property, format });
                this.listViewSourceColumnInfoList.Items.Add(item);
                
                name = "Provider";
                type = "number";
                item = new ListViewItem(new[] { name, type, property, format });
                this.listViewSourceColumnInfoList.Items.Add(item);
                
                name = "details";
                type = "text";
                item = new ListViewItem(new[] { name, type, property, format });
                this.listViewSourceColumnInfoList.Items.Add(item);

                name = "Level";
                type = "text";
                item = new ListViewItem(new[] { name, type, property, format });
                this.listViewSourceColumnInfoList.Items.Add(item);

                name = "user";
                type = "text";
                item = new ListViewItem(new[] { name, type, property, format });
                this.listViewSourceColumnInfoList.Items.Add(item);

                name = "task_category";
                type = "text";
                item = new ListViewItem(new[] { name, type, property, format });
                this.listViewSourceColumnInfoList.Items.Add(item);

                name = "task_id";
                type = "text";
                item = new ListViewItem(new[] { name, type, property, format });
                this.listViewSourceColumnInfoList.Items.Add(item);

                // Any value other than "NEW" means update mode, which also starts the asynchronous
                // metadata load.
                if (Request["operationtype"].ToString() == "NEW") this.operationTypes = "NEW";
                else
                {
                    this.operationTypes = "UPDATE";
                    metadata(Request);
                }
                // Set now, even though the metadata load may still be running; the evacuation link
                // reads this value.
                Request["dstype"] = "MS-Events";

            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : load \nTask : initiate metadata creation \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Records every right-list name in GroupingDelete, then empties the list.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.listViewUpdatedColumnInfoList.Items.Count; i++)
                {
                    GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                }
                this.listViewUpdatedColumnInfoList.Items.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : remove all tags \nTask : Removing All tags \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the event-connector base address from a fixed host and port, stores it in
        /// TargetURL and returns it.
        /// </summary>
        public string targetUrl()
        {
            string IP = "127.0.0.1";
            string port = "60028";
            return TargetURL = "http://" + IP + ":" + port + "/connector/event_connector";
        }

        #endregion
        #region LinkLabel_Events
        /// <summary>
        /// Opens the evacuation dialog with the names of right-list columns whose type is "time",
        /// plus the datasource type, the operation mode and any loaded evacuation settings. The
        /// link starts hidden, because Visible is false in InitializeComponent.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ExportImport_Evacuation ev = new ExportImport_Evacuation(ds);
                foreach (ListViewItem item in this.listViewUpdatedColumnInfoList.Items)
                {
                    // The type sub-item is checked, not the property, so the "time" row counts
                    // whether or not it is the sort column.
                    if (item.SubItems[1].Text == "time")
                    {
                        ev.timekey.Add(item.SubItems[0].Text);
                    }
                }
                ev.Request["dstype"] = this.Request["dstype"];
                ev.Request["operationtype"] = this.operationTypes;
                if (this.Request.ContainsKey("evacuation")) ev.Request["evacuation"] = this.Request["evacuation"];
                ev.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Evacuation \nTask : To take backup of collection backup \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
