/*
 * Lets a user configure one S7-TCP data source in a Windows form and send it to a local HTTP
 * service. On Load the form binds the column combo boxes and calls load_tags() to fill the left
 * list with the project's tags. When Request["operationtype"] is "UPDATE", it first calls
 * metadata() to refill the right list, the capture mode and the trigger settings from the stored
 * configuration. The user copies rows from the left list to the right one, edits their type,
 * property and format, and picks a capture mode whose settings land in triggers_details. Save
 * checks the form, turns the right list and triggers_details into the "tags" and "trigger_data"
 * entries of Request, and sends Request with WebClient. CSV import and tag delete go through the
 * shared HttpClient and reload the left list, while a modal loader runs on a BackgroundWorker
 * thread during some UI steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Text;
using System.Management;
using System.Linq;
using System.IO;

namespace BelmeTor
{
    /// <summary>
    /// Settings window for one S7-TCP data source. It manages the tag list held by the local
    /// service in the left list, and the tags chosen for this source in the right list. It also
    /// sets the capture mode and saves the whole configuration as one JSON request.
    /// </summary>
    public class S7_TCP_Metadata : Form
    {

        /// <summary>
        /// One client is shared by every instance of this window. Its settings therefore apply to
        /// all of them, and it must not be disposed with the form.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// Text of the chosen table type. The combo's SelectedIndexChanged handler sets it, Save
        /// sends it as "type", and a save rejected with no type chosen clears it to an empty
        /// string.
        /// </summary>
        public string MetadataType;
        /// <summary>
        /// Set by targetUrl() during Load. Save appends the create_metadata path to it, so Load
        /// must have run before Save. The lookups, imports and deletes use BelmeTor.TARGETURL
        /// instead.
        /// </summary>
        public string TargetURL;
        public string delay;
        private Button buttonResetList;
        private Button buttonSelectAll;
        private Button buttonRemove;
        private Button buttonAdd;
        private ToolTip toolTip1;
        private ImageList imageList1;
        private Label label1;
        private Label lblcount;
        /// <summary>
        /// Right list: the tags chosen for this source, sent as "tags" by Save. Add, Update and the
        /// trigger lookups all match rows by their Text, which is the name, so names act as the key
        /// of this list.
        /// </summary>
        private ListView listViewUpdatedTagInfoList;
        private ColumnHeader chName;
        private ColumnHeader chType;
        private ColumnHeader chProperty;
        private ColumnHeader chFormat;
        private Panel panel1;
        private RadioButton radioButtonRefreshRate;
        private TextBox textBoxClientIP;
        private Label labelClientIP;
        private Label labelTableType;
        private RadioButton radioButtonTriggers;
        private Label labelCollectionName;
        private ComboBox comboBoxMedatataType;
        private TextBox textBoxCollectionName;
        private TextBox textBoxFrequency;
        private Button buttonSave;
        private ComboBox comboBoxColumnDataType;
        private ComboBox comboBoxColumnProperty;
        private ComboBox comboBoxTimeFormat;
        private Label labelTimeFormat;
        private Button buttonUpdateColumnDetails;
        private ComboBox comboBoxDateFormat;
        private Label labelDateTimeFormat;
        private Button buttonUploadTag;
        private Label label2;
        /// <summary>
        /// Left list: the tags stored under the current project on the service. Only load_tags
        /// fills it. Its twelve columns follow the right list's order, so rows can be cloned across
        /// unchanged.
        /// </summary>
        private ListView listviewTagInfoList;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader datatype;
        private ColumnHeader address;
        private ColumnHeader db;
        private ColumnHeader tag_address;
        private ColumnHeader rack;
        private ColumnHeader slot;
        private ColumnHeader port;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader size;
        private Button buttonRemoveTag;
        private Button buttonEditTag;
        private Button buttonAddTag;
        private RadioButton radioButtonBatch;
        private RadioButton radioButtonChanged;
        private Button buttonAddAll;
        private Button buttonRemoveAll;
        private Label label_triggerCondition;
        /// <summary>
        /// Reads and writes the interval box directly. Save sends the text as "frequency" and also
        /// runs it through int.Parse for trigger_data, so a value such as "2.5" throws and is
        /// reported by Save's outer handler.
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
        /// Backs the client IP box, which starts as "localhost". Save sends it as "client_ip" and
        /// will not send anything while it is empty.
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
        /// Backs the collection name box. metadata() fills it from the stored conf "table", and
        /// Save sends the same text under both "table" and "collection_name".
        /// </summary>
        public string Collection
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
        /// Request is both the input and the output of this window. Its "projectname" and
        /// "operationtype" entries must be set before Load runs, and Save sends the whole
        /// dictionary.
        /// </summary>
        public Dictionary<string, object> Request = new Dictionary<string, object>();
        /// <summary>
        /// Replaced as a whole on each metadata() call by the service's reply. The form fields are
        /// then filled from it in list order.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Reused across CSV imports. Each import overwrites its "projectname" and "tags" keys
        /// before handing it to tag_info.
        /// </summary>
        public Dictionary<string, object> TagRequest = new Dictionary<string, object>();
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Names of tags taken out of the right list. Remove and Remove All append to it, and Add
        /// and Add All drop a name again when that tag comes back.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();
        /// <summary>
        /// Trigger settings for the non-timed modes. They are filled by metadata() or by the
        /// trigger dialogs, and read by Save. Keys used here are Trigger1, Trigger2, condition,
        /// forbidden, difference_calculation, default_interval, running_tag and interval_tag.
        /// </summary>
        public Dictionary<string, object> triggers_details = new Dictionary<string, object>();
        /// <summary>
        /// Toggled by the select-all button, so successive clicks alternate between checking and
        /// unchecking every row.
        /// </summary>
        bool flag = true;
        bool flag1 = true;
        /// <summary>
        /// Save compares this with "UPDATE" to fill Request["OperationType"]. Load and the upload
        /// step in Save read Request["operationtype"] instead.
        /// </summary>
        public string operationTypes = "";
        public List<TreeNode> checkedNodes = new List<TreeNode>();
        /// <summary>
        /// Set from the constructor argument. Save calls LoadDataSources on it after the service
        /// reports success.
        /// </summary>
        BelmeTor ds = null;
        /// <summary>
        /// Hosts the modal loader. Handlers check IsBusy before starting it, because RunWorkerAsync
        /// throws while an earlier run is still showing its loader.
        /// </summary>
        public System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
        public string fpath = "";
        /// <summary>
        /// Running count of rows in the right list, shown in lblcount. Every add and remove path
        /// must adjust it along with the list.
        /// </summary>
        public int cnt = 0;
        /// <summary>
        /// Current loader instance. bw_DoWork replaces it on each run, and closeLoader reads it to
        /// close the one now on screen.
        /// </summary>
        loader loader = new loader();
        /// <summary>
        /// Owns the image list and tooltip created in InitializeComponent. Dispose releases them
        /// through this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stores the main window for Save's final refresh, builds the controls and wires the
        /// loader worker. Request and operationTypes stay empty until the caller fills them.
        /// </summary>
        public S7_TCP_Metadata(BelmeTor d)
        {
            ds = d;
            // Must run before any control is touched. The icon line below and every handler rely
            // on the controls created here.
            InitializeComponent();
            try
            {
                // Loads an icon file that sits next to the executable. Any failure, such as a
                // missing file, is swallowed, and the icon set from resources in
                // InitializeComponent stays in place.
                this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            { }
            // HttpClient throws if Timeout is changed after the shared client has sent its first
            // request. Assigning only when the value differs lets later windows open without
            // touching it again.
            if (httpClient.Timeout != TimeSpan.FromMinutes(30))
                httpClient.Timeout = TimeSpan.FromMinutes(30);
            // The worker only shows the modal loader on its own thread. Callers close the loader
            // through closeLoader, which requests cancellation first.
            bw.WorkerSupportsCancellation = true;
            // Only DoWork is wired. The worker's sole job is to host the loader dialog on a second
            // thread.
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
        }
        /// <summary>
        /// Runs on the worker thread. A fresh loader is created each time because a closed one is
        /// disposed and cannot be shown again.
        /// </summary>
        public void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                this.loader = new loader();
                this.loader.Shown += (s, a) => { if (this.bw.CancellationPending) ((Form)s).Close(); };
                // ShowDialog blocks the worker thread until the loader closes, and bw stays busy
                // for that whole time. Any exception, including one raised by a loader closed
                // early, is swallowed so the worker ends quietly.
                this.loader.ShowDialog();
            }
            catch
            { }
        }
        /// <summary>
        /// Cancels the worker and closes the current loader on its own thread. A loader not shown
        /// yet closes itself when shown.
        /// </summary>
        private void closeLoader()
        {
            this.bw.CancelAsync();
            // Copied into a local so the posted close acts on this instance, even if bw_DoWork has
            // since put a new loader in the field.
            loader l = this.loader;
            // BeginInvoke posts Close to the loader's own thread, which a window requires. When
            // the handle does not exist yet, nothing is posted. In that case CancelAsync above has
            // already set CancellationPending, so the loader closes itself once shown.
            if (l != null && !l.IsDisposed && l.IsHandleCreated) l.BeginInvoke(new MethodInvoker(() => l.Close()));
        }
        /// <summary>
        /// The connector address is fixed to the local machine. The result is also cached in
        /// TargetURL, which Save uses for create_metadata.
        /// </summary>
        public String targetUrl()
        {
            // Host, port and path are joined into one http address. The same value is both
            // returned and stored, so calling this again leaves TargetURL unchanged.
            String host = "127.0.0.1";
            String port = "60023";
            return this.TargetURL = "http://" + host + ":" + port + "/connector/s7-tcp";
        }
        /// <summary>
        /// Copies the selected left-hand rows into the right list, skipping any whose Name is
        /// already there. Names are the only key used to detect duplicates.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // This local flag hides the select-all field of the same name. It marks whether the
            // current selected row already exists on the right.
            bool flag = false;
            int items = this.listviewTagInfoList.SelectedItems.Count;
            if (items > 0)
            {
                // Each selected row is compared against every right-hand row. For example, with
                // left rows A and B selected and A already on the right, A sets the flag and is
                // skipped, the flag is reset, and B is added with cnt rising by one.
                foreach (ListViewItem selecteditem in this.listviewTagInfoList.SelectedItems)
                {
                    foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                    {
                        if (selecteditem.Text == item.Text)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        // This font is set on the source row before cloning, so the row in the
                        // left list changes too.
                        selecteditem.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        // A clone is added because a ListViewItem can belong to only one ListView
                        // at a time. Adding the left row itself would throw.
                        this.listViewUpdatedTagInfoList.Items.Add((ListViewItem)selecteditem.Clone());
                        // A tag added back is dropped from the pending-delete list, so it is not
                        // both kept and deleted.
                        if (GroupingDelete.Contains(selecteditem.SubItems[0].Text))
                            GroupingDelete.Remove(selecteditem.SubItems[0].Text);
                        // cnt is kept in step by hand rather than read from Items.Count. Every
                        // path that adds or removes rows must change it too, or the label drifts.
                        cnt = cnt + 1;
                        this.lblcount.Text = cnt.ToString();
                        this.Refresh();
                    }
                    // The duplicate flag is reset for each selected row. Without this, one
                    // duplicate would block every later row.
                    flag = false;
                }
            }
        }
        /// <summary>
        /// Clears only the right list and the counter. GroupingDelete is left unchanged.
        /// </summary>
        private void buttonResetList_Click(object sender, EventArgs e)
        {
            // Clearing rows does not touch triggers_details. Trigger names chosen earlier stay,
            // and Save later checks them against whatever the list then holds.
            this.listViewUpdatedTagInfoList.Items.Clear();
            cnt = 0;
            this.lblcount.Text = cnt.ToString();
            this.Refresh();
        }
        /// <summary>
        /// Removes the selected rows from the right list and records their names in GroupingDelete.
        /// </summary>
        private void buttonRemoveTag_Click(object sender, EventArgs e)
        {
            // Wired to buttonRemove, the button between the lists. The buttonRemoveTag button
            // above the left list runs buttonRemoveTag_Click_1 instead.
            try
            {
                if (!this.bw.IsBusy)
                    this.bw.RunWorkerAsync();
                // The one-second pause gives the worker time to create and show the loader before
                // this handler closes it.
                System.Threading.Thread.Sleep(1000);
                // Rows are copied to a separate list first, because removing items while
                // enumerating SelectedItems would change that collection.
                List<ListViewItem> listviewItemList = new List<ListViewItem>();
                foreach (ListViewItem s in this.listViewUpdatedTagInfoList.SelectedItems)
                {
                    // ListViewItem.ToString includes the item text, so rows whose name contains
                    // "Date_Time" are never removed here.
                    if (!(s.ToString().Contains("Date_Time")))
                        listviewItemList.Add(s);
                }
                // Each row's Index is read at the moment it is removed. Shifts caused by earlier
                // removals in this loop are therefore already reflected.
                foreach (ListViewItem selecteditem in listviewItemList)
                {
                    int index = selecteditem.Index;
                    // The name is read from column 0 of the row about to go, before RemoveAt
                    // detaches it.
                    GroupingDelete.Add(this.listViewUpdatedTagInfoList.Items[index].SubItems[0].Text);
                    this.listViewUpdatedTagInfoList.Items.RemoveAt(index);
                    this.listViewUpdatedTagInfoList.Refresh();
                    cnt = cnt - 1;
                    this.lblcount.Text = cnt.ToString();
                    this.Refresh();
                }
                // The loader was shown on the worker thread, so it is closed on that thread rather
                // than directly.
                this.closeLoader();
                this.bw.CancelAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Used in UPDATE mode. Fills the form from the stored configuration: client IP, table
        /// type, collection name, project name, path, chosen tags and trigger settings. Any missing
        /// key raises an exception, which is shown in a message box, and filling stops at that
        /// point.
        /// </summary>
        public async void metadata()
        {
            try
            {


                // The body is the whole Request, including projectname and operationtype as set by
                // the caller.
                String content = JsonConvert.SerializeObject(this.Request, Formatting.Indented);
                // This lookup goes to BelmeTor.TARGETURL, not to the TargetURL used by Save. A
                // body that is not a JSON list makes the deserializer below throw, which ends in
                // the message box.
                HttpResponseMessage response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/s7-tcp/get-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                String responseString = await response.Content.ReadAsStringAsync();
                // The service returns a list. Each entry overwrites the form fields, so with
                // several entries the last one wins for the scalar fields while their tags
                // accumulate.
                this.ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                foreach (Dictionary<string, object> metadata in this.ConnectorList)
                {
                    // clientip and type come from the top level of each entry. Everything else
                    // comes from the nested conf.
                    this.textBoxClientIP.Text = metadata["clientip"].ToString();
                    // When the value is in the list and differs from the current choice, the index
                    // changes. comboBoxMedatataType_SelectedIndexChanged then runs and sets
                    // MetadataType, just as a user choice would.
                    this.comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                    // "conf" and "columninfo" arrive as JSON text nested inside JSON, so each is
                    // parsed a second time.
                    Dictionary<string, object> conf = JsonConvert.DeserializeObject<Dictionary<string, object>>(metadata["conf"].ToString());
                    this.textBoxCollectionName.Text = conf["table"].ToString();
                    // The stored dbname replaces projectname in Request, and Save later sends it
                    // as database, project_name and path. server_path stays in Request and goes
                    // out with the rest of the dictionary.
                    this.Request["projectname"] = conf["dbname"].ToString();
                    this.Request["server_path"] = conf["path"].ToString();
                    List<Dictionary<string, object>> column_info_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(conf["columninfo"].ToString());
                    foreach (Dictionary<string, object> columnInfo in column_info_list)
                    {
                        // Columns with property "sort" are not put into the list. Save rejects a
                        // list that contains a sort column.
                        if (columnInfo["property"].ToString() != "sort")
                        {
                            // "size" is optional in stored columns. When it is missing the column
                            // gets "0", which matches what the CSV import uses for a blank size.
                            string size = "0";
                            try
                            {
                                size = columnInfo["size"].ToString();
                            }
                            catch
                            {
                                size = "0";
                            }
                            // Subitem order here must match the column order of the right list
                            // (name, type, data_type, address, database, tag_address, rack, slot,
                            // port, size, property, format). Update and Save read the subitems
                            // back by these indexes.
                            ListViewItem item = new ListViewItem(new string[] { columnInfo["name"].ToString(), columnInfo["type"].ToString(), columnInfo["data_type"].ToString(), columnInfo["address"].ToString(), columnInfo["database"].ToString(), columnInfo["tag_address"].ToString(), columnInfo["rack"].ToString(), columnInfo["slot"].ToString(), columnInfo["port"].ToString(), size.ToString(), columnInfo["property"].ToString(), columnInfo["format"].ToString() });
                            item.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            this.listViewUpdatedTagInfoList.Items.Add(item);
                            this.listViewUpdatedTagInfoList.Refresh();
                            // Each loaded row adds one to cnt. Load never resets cnt, so it counts
                            // up from the field's initial 0 across all entries.
                            cnt = cnt + 1;
                            this.lblcount.Text = cnt.ToString();
                        }
                    }
                    // trigger_data is also nested JSON text. Its "type" picks one of four modes.
                    // An unknown type leaves the default timed button checked and triggers_details
                    // untouched.
                    JObject trigger_data = Newtonsoft.Json.Linq.JObject.Parse(metadata["trigger_data"].ToString());
                    if (trigger_data["type"].ToString() == "timed")
                    {
                        // The interval is shown as text, and Save parses it back with int.Parse.
                        this.textBoxFrequency.Text = trigger_data["interval"].ToString();
                        radioButtonRefreshRate.Checked = true;
                    }
                    else if (trigger_data["type"].ToString() == "triggered")
                    {
                        this.radioButtonTriggers.Checked = true;
                        // The tag array is parsed from its string form so its entries and count
                        // can be read. Every branch below tests that count for exactly 1 or 2, so
                        // any other count fills no trigger.
                        JArray tags_list = JArray.Parse(trigger_data["tags"].ToString());
                        foreach (var tags in tags_list)
                        {

                            // With two trigger tags, the one typed "True" becomes Trigger1. The
                            // other becomes Trigger2, and its type is the condition. Save writes
                            // them back in the same way.
                            if (tags["type"].ToString() == "True" && ((Newtonsoft.Json.Linq.JContainer)tags_list).Count == 2)
                            {

                                // The JToken itself is stored, not a string. Save compares it
                                // through ToString, which for a JSON string token gives the plain
                                // name.
                                this.triggers_details["Trigger1"] = tags["name"];
                            }
                            else if (tags["type"].ToString() != "True" && ((Newtonsoft.Json.Linq.JContainer)tags_list).Count == 2)
                            {

                                this.triggers_details["Trigger2"] = tags["name"];
                                this.triggers_details["condition"] = tags["type"];
                            }
                            // With a single trigger tag, that tag is Trigger1 and its own type is
                            // the condition.
                            if (((Newtonsoft.Json.Linq.JContainer)tags_list).Count == 1)
                            {
                                this.triggers_details["Trigger1"] = tags["name"];
                                this.triggers_details["condition"] = tags["type"];
                            }
                        }
                    }
                    else if (trigger_data["type"].ToString() == "batch")
                    {
                        this.radioButtonBatch.Checked = true;
                        // Batch settings are copied into triggers_details, so Save can resend them
                        // without the batch dialog being opened.
                        this.triggers_details["default_interval"] = int.Parse(trigger_data["default_interval"].ToString());
                        this.triggers_details["running_tag"] = trigger_data["running_tag"].ToString();
                        this.triggers_details["interval_tag"] = trigger_data["interval_tag"].ToString();
                    }
                    else if (trigger_data["type"].ToString() == "change")
                    {
                        this.radioButtonChanged.Checked = true;
                        if (trigger_data.ContainsKey("difference_calculation"))
                            this.triggers_details["difference_calculation"] = trigger_data["difference_calculation"];
                        // Serializing the JToken and deserializing it again turns the tag array
                        // into plain dictionaries, so ContainsKey can be used on each tag.
                        List<Dictionary<string, object>> tags_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(JsonConvert.SerializeObject(trigger_data["tags"]));
                        foreach (Dictionary<string, object> tags in tags_list)
                        {

                            // In change mode, the tag typed "change" is Trigger1 and the tag typed
                            // "True" is Trigger2. The "forbidden" setting may come from either
                            // tag.
                            if (tags["type"].ToString() == "change")
                            {
                                this.triggers_details["Trigger1"] = tags["name"];
                            }
                            else if (tags["type"].ToString() == "True")
                            {
                                this.triggers_details["Trigger2"] = tags["name"];
                            }
                            if (tags.ContainsKey("forbidden"))
                                this.triggers_details["forbidden"] = tags["forbidden"];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Toggles the Checked state of every row in the right list. The first click checks all
        /// rows, the next unchecks them, and so on.
        /// </summary>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // This follows the same loader pattern as the right-list removal: start the worker if
            // it is idle, pause, do the work, then close the loader.
            if (!this.bw.IsBusy)
                this.bw.RunWorkerAsync();
            System.Threading.Thread.Sleep(1000);
            // Worked example: flag starts true. The first click sets it false and makes every row
            // Checked = true; the second sets it true and unchecks every row.
            this.flag = !flag;

            for (int i = 0; i < this.listViewUpdatedTagInfoList.Items.Count; i++)
            {
                this.listViewUpdatedTagInfoList.Items[i].Checked = !flag;
            }
            this.closeLoader();
            this.bw.CancelAsync();
        }
        /// <summary>
        /// The interval box is editable only in timed mode. The other mode buttons disable it when
        /// they become checked.
        /// </summary>
        private void radioButtonRefreshRate_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs both when the button is checked and when it is unchecked, so it
            // alone both enables and disables the box.
            if (radioButtonRefreshRate.Checked)
                this.textBoxFrequency.Enabled = true;
            else
                this.textBoxFrequency.Enabled = false;
        }
        private void radioButtonTriggers_CheckedChanged(object sender, EventArgs e)
        {
            // This handler only disables the box. Re-enabling it is left to
            // radioButtonRefreshRate_CheckedChanged.
            if (radioButtonTriggers.Checked)
                this.textBoxFrequency.Enabled = false;
        }
        /// <summary>
        /// Applies the chosen type, property and date/time format to the selected rows of the right
        /// list. A combo box left unselected keeps the row's current value.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // Values are copied out first, because the loop further down removes and reinserts
                // rows and would change SelectedItems while it is being read.
                List<Dictionary<string, object>> selectedObserverList = new List<Dictionary<string, object>>();
                if (this.listViewUpdatedTagInfoList.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem selecteditem in this.listViewUpdatedTagInfoList.SelectedItems)
                    {
                        Dictionary<string, object> output = new Dictionary<string, object>();
                        // Numeric columns are parsed here and turned back into text when the new
                        // row is built. For example, a database cell of "01" comes back as "1".
                        output["name"] = selecteditem.SubItems[0].Text;
                        output["type"] = selecteditem.SubItems[1].Text;
                        output["data_type"] = selecteditem.SubItems[2].Text;
                        output["address"] = selecteditem.SubItems[3].Text;
                        // These parses reject non-numeric cells. The exception aborts the whole
                        // update and is shown in a message box.
                        output["database"] = int.Parse(selecteditem.SubItems[4].Text);
                        // tag_address goes through double, so "2.50" becomes "2.5" while "3" stays
                        // "3" in the rebuilt row.
                        output["tag_address"] = double.Parse(selecteditem.SubItems[5].Text);
                        output["rack"] = int.Parse(selecteditem.SubItems[6].Text);
                        output["slot"] = int.Parse(selecteditem.SubItems[7].Text);
                        output["port"] = int.Parse(selecteditem.SubItems[8].Text);
                        output["size"] = int.Parse(selecteditem.SubItems[9].Text);
                        output["property"] = selecteditem.SubItems[10].Text;
                        output["format"] = selecteditem.SubItems[11].Text;
                        selectedObserverList.Add(output);
                    }
                    foreach (Dictionary<string, object> dict in selectedObserverList)
                    {
                        // Each field starts from the row's current value and is replaced only when
                        // a combo item is chosen.
                        String name = dict["name"].ToString();
                        String type = dict["type"].ToString();
                        String property = dict["property"].ToString();
                        String _format = dict["format"].ToString();
                        if (this.comboBoxColumnDataType.SelectedIndex >= 0)
                            type = this.comboBoxColumnDataType.SelectedItem.ToString();
                        if (this.comboBoxColumnProperty.SelectedIndex >= 0)
                            property = this.comboBoxColumnProperty.SelectedItem.ToString();
                        // A format is built only when both a date and a time format are chosen.
                        // Otherwise the row's format is set to "none", even if it had one before.
                        if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                        {
                            // Only the text before the first " > " of each item is used. For
                            // example, "A > x" and "B > y" give the format "A B".
                            string[] data = { " > " };
                            String[] dtFormat = comboBoxDateFormat.SelectedItem.ToString().Split(data, StringSplitOptions.None);
                            String[] tFormat = comboBoxTimeFormat.SelectedItem.ToString().Split(data, StringSplitOptions.None);
                            _format = dtFormat[0] + " " + tFormat[0];
                        }
                        else
                            _format = "none";
                        // The rebuilt row keeps every address column from the copy. Only type,
                        // property and format come from the choices above.
                        ListViewItem updatedItem = new ListViewItem(new string[] { name, type, dict["data_type"].ToString(), dict["address"].ToString(), dict["database"].ToString(), dict["tag_address"].ToString(), dict["rack"].ToString(), dict["slot"].ToString(), dict["port"].ToString(), dict["size"].ToString(), property, _format });
                        updatedItem.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        // The updated row replaces the old one at the same index, so order is
                        // kept. The replaced row is also checked.
                        for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                        {
                            // Rows are matched by name, so two rows with the same name would both
                            // be replaced with the same values.
                            if (listViewUpdatedTagInfoList.Items[i].Text == updatedItem.Text)
                            {
                                // RemoveAt followed by Insert at the same i keeps the list order.
                                // A clone is inserted so each matching row gets its own item.
                                listViewUpdatedTagInfoList.Items.RemoveAt(i);
                                listViewUpdatedTagInfoList.Items.Insert(i, (ListViewItem)updatedItem.Clone());
                                listViewUpdatedTagInfoList.Items[i].Checked = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.MetadataType = this.comboBoxMedatataType.SelectedItem.ToString();
            this.textBoxCollectionName.Text = this.textBoxCollectionName.Text;
        }

        /// <summary>
        /// Validates the form and then sends the full configuration. If validation fails, it only
        /// colours the labels of the failing fields red and sends nothing.
        /// </summary>
        private void buttonSave_Click_1(object sender, EventArgs e)
        {
            // Wired to buttonSave. Any error below, including number parsing, ends in this outer
            // handler's message box, unless the inner handler around the upload catches it first.
            try
            {
                // A save needs all of these: a table type, a client IP, at least one tag in the
                // right list, and the setting the chosen mode requires. Timed needs an interval.
                // Triggers needs Trigger1 or Trigger2. Batch needs any one of its three keys.
                // Changed needs Trigger1.
                if (!((this.comboBoxMedatataType.SelectedIndex != -1) && (this.textBoxClientIP.Text != "") && ((this.radioButtonRefreshRate.Checked && (this.textBoxFrequency.Text != "")) || !this.radioButtonRefreshRate.Checked) && ((this.radioButtonTriggers.Checked && (this.triggers_details.ContainsKey("Trigger1") || this.triggers_details.ContainsKey("Trigger2"))) || !this.radioButtonTriggers.Checked) && (this.listViewUpdatedTagInfoList.Items.Count > 0) && ((this.radioButtonBatch.Checked && (this.triggers_details.ContainsKey("default_interval") || this.triggers_details.ContainsKey("running_tag") || this.triggers_details.ContainsKey("interval_tag"))) || !this.radioButtonBatch.Checked) && ((this.radioButtonChanged.Checked && (this.triggers_details.ContainsKey("Trigger1") ))|| !this.radioButtonChanged.Checked)))
                {
                
                    // This branch only recolours labels. A failing field turns red and a passing
                    // one turns black, so a later attempt clears old red marks. An empty right
                    // list also fails validation but turns no label red.
                    if (this.comboBoxMedatataType.SelectedIndex == -1)
                    {
                        this.MetadataType = "";
                        this.labelTableType.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                        this.labelTableType.ForeColor = System.Drawing.Color.Black;
                    // Only the checked mode is examined. The buttons of the other modes keep
                    // whatever colour they already had.
                    if (this.radioButtonRefreshRate.Checked)
                    {
                        if (this.textBoxFrequency.Text == "")
                            this.radioButtonRefreshRate.ForeColor = System.Drawing.Color.Red;
                        else
                        {
                            this.Frequency = this.textBoxFrequency.Text;
                            this.radioButtonRefreshRate.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    else if (this.radioButtonTriggers.Checked)
                    {
                        if (!this.triggers_details.ContainsKey("Trigger1") && !this.triggers_details.ContainsKey("Trigger2"))
                        {
                            this.radioButtonTriggers.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            this.radioButtonTriggers.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    else if (this.radioButtonBatch.Checked)
                    {
                        if (!this.triggers_details.ContainsKey("default_interval") && !this.triggers_details.ContainsKey("running_tag") && !this.triggers_details.ContainsKey("interval_tag"))
                            this.radioButtonBatch.ForeColor = System.Drawing.Color.Red;
                        else
                        {
                            this.radioButtonBatch.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    else if (this.radioButtonChanged.Checked)
                    {
                        if (!this.triggers_details.ContainsKey("Trigger1"))
                            this.radioButtonChanged.ForeColor = System.Drawing.Color.Red;
                        else
                        {
                            this.radioButtonChanged.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    // The client IP check runs whichever mode is checked.
                    if (this.textBoxClientIP.Text == "")
                        this.labelClientIP.ForeColor = System.Drawing.Color.Red;
                    else
                    {
                        this.ClientIP = this.textBoxClientIP.Text;
                        this.labelClientIP.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    // A trigger that is not configured counts as present. Only configured triggers
                    // must appear by name in the right list.
                    int tri1_chk = 0;
                    int tri2_chk = 0;

                    // Trigger names are matched only in Triggers and Changed modes. Timed and
                    // Batch leave both flags at 0, which the check below ignores because it also
                    // requires Triggers.
                    if (this.radioButtonTriggers.Checked || this.radioButtonChanged.Checked)
                    {
                        if (this.triggers_details.ContainsKey("Trigger1"))
                        {
                            // This is a linear search on column 0, and break stops at the first
                            // row with that name.
                            for (int i = 0; i < this.listViewUpdatedTagInfoList.Items.Count; i++)
                            {
                                if (this.listViewUpdatedTagInfoList.Items[i].SubItems[0].Text == this.triggers_details["Trigger1"].ToString())
                                {
                                    tri1_chk = 1; break;
                                }
                            }
                        }
                        else
                            tri1_chk = 1;
                        if (this.triggers_details.ContainsKey("Trigger2"))
                        {
                            for (int i = 0; i < this.listViewUpdatedTagInfoList.Items.Count; i++)
                            {
                                if (this.listViewUpdatedTagInfoList.Items[i].SubItems[0].Text == this.triggers_details["Trigger2"].ToString())
                                {
                                    tri2_chk = 1; break;
                                }
                            }
                        }
                        else
                            tri2_chk = 1;
                    }
                    // A missing trigger tag blocks saving only in Triggers mode. In Changed mode
                    // the check is computed but does not stop the save.
                    if ((tri1_chk == 0 || tri2_chk == 0) && this.radioButtonTriggers.Checked)
                    {
                        MessageBox.Show("Selected tag from trigger list not available in updated column list", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Starts at 1 so that the check below (sort_cnt == 1) means "no sort
                        // column at all".
                        int sort_cnt = 1;
                        int batch_cnt = 0;
                        int starttime_cnt = 0;
                        int endtime_cnt = 0;
                        int sub1_cnt = 0;
                        int sub2_cnt = 0;
                        int sub3_cnt = 0;
                        int sub4_cnt = 0;
                        int sub5_cnt = 0;
                        bool sub_check = true;
                        // One pass counts each special property in column 10. For example, rows
                        // with properties batch, sub1 and none give batch_cnt 1, sub1_cnt 1 and
                        // sort_cnt still 1, which passes every check below.
                        foreach (ListViewItem item in this.listViewUpdatedTagInfoList.Items)
                        {
                            if (item.SubItems[10].Text == "batch")
                                batch_cnt++;
                            else if (item.SubItems[10].Text == "end time")
                                endtime_cnt++;
                            else if (item.SubItems[10].Text == "start time")
                                starttime_cnt++;
                            if (item.SubItems[10].Text == "sort")
                            {
                                sort_cnt++;
                            }
                            if (item.SubItems[10].Text == "sub1")
                                sub1_cnt++;
                            if (item.SubItems[10].Text == "sub2")
                                sub2_cnt++;
                            if (item.SubItems[10].Text == "sub3")
                                sub3_cnt++;
                            if (item.SubItems[10].Text == "sub4")
                                sub4_cnt++;
                            if (item.SubItems[10].Text == "sub5")
                                sub5_cnt++;
                        }
                        // The sub properties form a chain. sub1 needs a batch column, and each
                        // subN needs exactly one sub(N-1). Each may be used at most once. For
                        // example, batch + sub1 + sub2 passes; sub2 without sub1 fails; two sub1
                        // columns fail.
                        if (batch_cnt == 0 && sub1_cnt == 1)
                            sub_check = false;
                        else if (sub1_cnt > 1)
                            sub_check = false;
                        else if (sub1_cnt == 0 && sub2_cnt == 1)
                            sub_check = false;
                        else if (sub2_cnt > 1)
                            sub_check = false;
                        else if (sub2_cnt == 0 && sub3_cnt == 1)
                            sub_check = false;
                        else if (sub3_cnt > 1)
                            sub_check = false;
                        else if (sub3_cnt == 0 && sub4_cnt == 1)
                            sub_check = false;
                        else if (sub4_cnt > 1)
                            sub_check = false;
                        else if (sub4_cnt == 0 && sub5_cnt == 1)
                            sub_check = false;
                        else if (sub5_cnt > 1)
                            sub_check = false;

                        // There may be no sort column, and at most one each of batch, start time
                        // and end time. The sub chain must also hold.
                        if (sort_cnt == 1 && batch_cnt <= 1 && endtime_cnt <= 1 && starttime_cnt <= 1 && sub_check == true)
                        {
                            // From here Request is rebuilt from the right list. Each row becomes
                            // one dictionary, with numbers for database, tag_address, rack, slot,
                            // port and size.
                            List<Dictionary<string, object>> tag_info_list = new List<Dictionary<string, object>>();
                            foreach (ListViewItem item in this.listViewUpdatedTagInfoList.Items)
                            {
                                Dictionary<string, object> taginfo = new Dictionary<string, object>();
                                taginfo["name"] = item.SubItems[0].Text;
                                taginfo["type"] = item.SubItems[1].Text;
                                taginfo["data_type"] = item.SubItems[2].Text;
                                taginfo["address"] = item.SubItems[3].Text;
                                // Numeric cells are sent as numbers. A non-numeric cell throws,
                                // and the outer handler shows the error without sending anything.
                                taginfo["database"] = int.Parse(item.SubItems[4].Text);
                                taginfo["tag_address"] = double.Parse(item.SubItems[5].Text);
                                taginfo["rack"] = int.Parse(item.SubItems[6].Text);
                                taginfo["slot"] = int.Parse(item.SubItems[7].Text);
                                taginfo["port"] = int.Parse(item.SubItems[8].Text);
                                taginfo["size"] = int.Parse(item.SubItems[9].Text);
                                taginfo["property"] = item.SubItems[10].Text;
                                taginfo["format"] = item.SubItems[11].Text;
                                tag_info_list.Add(taginfo);
                            }
                            // Any value other than "UPDATE" is treated as a new configuration.
                            if (this.operationTypes != "UPDATE")
                            {
                                this.Request["OperationType"] = "NEW";
                            }
                            else
                                this.Request["OperationType"] = "UPDATE";
                            // Timed mode sends "frequency" plus trigger_data {type: timed,
                            // interval}. The interval must parse as an integer; for example "5"
                            // becomes 5.
                            if (this.radioButtonRefreshRate.Checked)
                            {
                                Dictionary<string, object> trigger_dict = new Dictionary<string, object>();
                                // Only timed mode sends "frequency".
                                this.Request["frequency"] = this.Frequency;
                                // Trigger1 and Trigger2 keys are removed from Request itself so
                                // they are not sent with a timed configuration. triggers_details
                                // is left as it is.
                                if (this.Request.ContainsKey("Trigger1"))
                                    this.Request.Remove("Trigger1");
                                if (this.Request.ContainsKey("Trigger2"))
                                    this.Request.Remove("Trigger2");
                                trigger_dict["type"] = "timed";
                                trigger_dict["interval"] = int.Parse(this.Frequency);
                                this.Request["trigger_data"] = trigger_dict;
                            }
                            else if (!this.radioButtonRefreshRate.Checked)
                            {
                                // tag_list collects at most one dictionary per trigger name,
                                // because each search below breaks at its first match.
                                List<Dictionary<string, object>> tag_list = new List<Dictionary<string, object>>();
                                Dictionary<string, object> trigger_dict = new Dictionary<string, object>();
                                // The non-timed modes drop any "frequency" left over from an
                                // earlier timed save.
                                if (this.Request.ContainsKey("frequency"))
                                    this.Request.Remove("frequency");
                                if (this.radioButtonBatch.Checked)
                                {
                                    // Batch mode reads all three keys. Validation only required
                                    // one of them, so a missing key throws here and is reported as
                                    // an error.
                                    trigger_dict["default_interval"] = int.Parse(this.triggers_details["default_interval"].ToString());
                                    trigger_dict["running_tag"] = this.triggers_details["running_tag"].ToString();
                                    trigger_dict["interval_tag"] = this.triggers_details["interval_tag"].ToString();
                                    trigger_dict["type"] = "batch";
                                }
                                else
                                {
                                    // Trigger tags are looked up by name in the right list. Their
                                    // address fields are taken from there, not from
                                    // triggers_details.
                                    if (this.triggers_details.ContainsKey("Trigger1"))
                                    {
                                        // If no row carries the Trigger1 name, nothing is added
                                        // here. In Triggers mode, the name check above has already
                                        // stopped the save in that case.
                                        foreach (ListViewItem updateditems1 in this.listViewUpdatedTagInfoList.Items)
                                        {
                                            Dictionary<string, object> taginfo = new Dictionary<string, object>();
                                            if (updateditems1.SubItems[0].Text == triggers_details["Trigger1"].ToString())
                                            {
                                                Dictionary<string, object> trigger_tags1 = new Dictionary<string, object>();
                                                trigger_tags1["name"] = updateditems1.SubItems[0].Text;
                                                trigger_tags1["data_type"] = updateditems1.SubItems[2].Text;
                                                trigger_tags1["address"] = updateditems1.SubItems[3].Text;
                                                // A trigger entry carries name, data_type and
                                                // address fields, but no port, size or format,
                                                // unlike the rows in "tags".
                                                trigger_tags1["database"] = int.Parse(updateditems1.SubItems[4].Text);
                                                trigger_tags1["tag_address"] = double.Parse(updateditems1.SubItems[5].Text);
                                                trigger_tags1["rack"] = int.Parse(updateditems1.SubItems[6].Text);
                                                trigger_tags1["slot"] = int.Parse(updateditems1.SubItems[7].Text);
                                                if (this.radioButtonTriggers.Checked)
                                                {
                                                    // With two triggers, Trigger1 is sent as "True" and
                                                    // Trigger2 carries the condition. With one trigger,
                                                    // Trigger1 carries the condition. metadata() reads
                                                    // both forms back.
                                                    if (this.triggers_details.ContainsKey("Trigger2"))
                                                    {
                                                        trigger_tags1["type"] = "True";
                                                    }
                                                    else
                                                    {
                                                        trigger_tags1["type"] = triggers_details["condition"].ToString();
                                                    }
                                                }
                                                else if (this.radioButtonChanged.Checked)
                                                {
                                                    trigger_tags1["type"] = "change";
                                                    if (this.triggers_details.ContainsKey("forbidden"))
                                                        trigger_tags1["forbidden"] = this.triggers_details["forbidden"];
                                                }
                                                tag_list.Add(trigger_tags1);
                                                break;
                                            }
                                        }
                                    }
                                    if (this.radioButtonTriggers.Checked || this.radioButtonChanged.Checked)
                                    {
                                        if (this.triggers_details.ContainsKey("Trigger2"))
                                        {
                                            foreach (ListViewItem updateditems1 in this.listViewUpdatedTagInfoList.Items)
                                            {
                                                Dictionary<string, object> taginfo = new Dictionary<string, object>();
                                                if (updateditems1.SubItems[0].Text == triggers_details["Trigger2"].ToString())
                                                {
                                                    Dictionary<string, object> trigger_tags2 = new Dictionary<string, object>();
                                                    trigger_tags2["name"] = updateditems1.SubItems[0].Text;
                                                    trigger_tags2["data_type"] = updateditems1.SubItems[2].Text;
                                                    trigger_tags2["address"] = updateditems1.SubItems[3].Text;
                                                    trigger_tags2["database"] = int.Parse(updateditems1.SubItems[4].Text);
                                                    trigger_tags2["tag_address"] = double.Parse(updateditems1.SubItems[5].Text);
                                                    trigger_tags2["rack"] = int.Parse(updateditems1.SubItems[6].Text);
                                                    trigger_tags2["slot"] = int.Parse(updateditems1.SubItems[7].Text);
                                                    // In Changed mode, Trigger2 is always sent with type
                                                    // "True", matching how metadata() identifies it.
                                                    if (this.radioButtonTriggers.Checked)
                                                        trigger_tags2["type"] = triggers_details["condition"].ToString();
                                                    else
                                                        trigger_tags2["type"] = "True";
                                                    tag_list.Add(trigger_tags2);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Batch mode set its own type above. Triggers and Changed set
                                // theirs here, after the tag search.
                                if (this.radioButtonTriggers.Checked)
                                {
                                    trigger_dict["type"] = "triggered";
                                }
                                else if (this.radioButtonChanged.Checked)
                                {
                                    trigger_dict["type"] = "change";
                                    if (this.triggers_details.ContainsKey("difference_calculation"))
                                        trigger_dict["difference_calculation"] = this.triggers_details["difference_calculation"];
                                }
                                // "tags" is left out of trigger_data when no trigger tag matched a
                                // row, for example in batch mode.
                                if (tag_list.Count > 0)
                                    trigger_dict["tags"] = tag_list;
                                // trigger_data replaces any earlier value in Request, so switching
                                // modes between saves leaves only the current mode's data.
                                this.Request["trigger_data"] = trigger_dict;
                            }
                            // The full right list goes out as "tags". Trigger rows therefore
                            // appear both here and inside trigger_data.
                            this.Request["tags"] = tag_info_list;
                            // "projectname" must already be in Request. It is set by the caller,
                            // by metadata() or by load_tags(). database, project_name and path all
                            // take this same value.
                            this.Request["database"] = this.Request["projectname"].ToString();
                            this.Request["table"] = this.Collection;
                            this.Request["type"] = this.MetadataType;
                            this.Request["client_ip"] = this.ClientIP;
                            this.Request["project_name"] = this.Request["projectname"];
                            this.Request["path"] = this.Request["projectname"];
                            this.Request["collection_name"] = this.Collection;
                            this.Request["dstype"] = "S7-TCP";
                            // WebClient.UploadString is synchronous, so the UI thread waits for
                            // the reply. No loader is shown on this path.
                            using (WebClient client = new WebClient())
                            {
                                client.Headers["Content-type"] = "application/json";
                                // Serialization happens after every key above is set. The body
                                // therefore holds the whole Request, including keys put there by
                                // the caller or by metadata(), such as server_path.
                                string data = JsonConvert.SerializeObject(this.Request, Formatting.Indented);

                                try
                                {
                                    string response;
                                    Dictionary<string, object> dictionary = new Dictionary<string, object>();

                                    // NEW posts and UPDATE puts to the same create_metadata
                                    // address. For any other value nothing is sent, and reading
                                    // "success" then throws.
                                    if (this.Request["operationtype"].ToString() == "NEW")
                                        dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(client.UploadString(TargetURL + "/create_metadata", "POST", data));
                                    else if (this.Request["operationtype"].ToString() == "UPDATE")
                                        dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(client.UploadString(TargetURL + "/create_metadata", "PUT", data));


                                    // A reply without "success" throws KeyNotFoundException, and
                                    // the inner handler shows its message.
                                    response = dictionary["success"].ToString();
                                    // Only a "success" of true (any letter case) reloads the
                                    // data-source list in the main window. Any other value shows
                                    // nothing.
                                    if (response.ToLower() == "true")
                                    {
                                        // The main window reloads its data sources before the
                                        // success box appears, and this form stays open.
                                        ds.LoadDataSources();
                                        MessageBox.Show("Metadata are created successfully", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else
                        {
                            // Messages exist only for the three repeat counts. When the rejection
                            // came from a sort column or the sub chain, none of them applies and
                            // the save simply stops.
                            if (batch_cnt > 1)
                                MessageBox.Show("You can select maximum only one tag as batch", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            if (starttime_cnt > 1)
                                MessageBox.Show("You can select maximum only one tag as start time", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            if (endtime_cnt > 1)
                                MessageBox.Show("You can select maximum only one tag as end time", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes an empty CSV template to the desktop. The timestamp in the file name keeps each
        /// click from overwriting an earlier template.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            try
            {
                // The import reads columns by position, so this header order (name, address,
                // database, tag_address, data_type, rack, slot, port, size) must match the indexes
                // used in buttonuploadTag_Click.
                string data = "name,address,database,tag_address,data_type,rack,slot,port,size";
                // The file name is tags_ followed by a fourteen-digit yyyyMMddHHmmss stamp, placed
                // in the desktop folder.
                string myPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\tags_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                // WriteAllText writes only the header line, with no line break after it.
                File.WriteAllText(myPath, data);
                FileInfo fi1 = new FileInfo(myPath);
                // Clears the read-only attribute on the new file so it can be edited and saved in
                // place.
                fi1.IsReadOnly = false;
                MessageBox.Show("File " + myPath + " created successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Imports tags from a CSV file and sends them to the service, which reloads the left list
        /// on success.
        /// </summary>
        private async void buttonuploadTag_Click(object sender, EventArgs e)
        {
            try
            {
                Dictionary<string, object> Tag_Request = new Dictionary<string, object>();
                List<Dictionary<string, object>> tag_info_list = new List<Dictionary<string, object>>();
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    openFileDialog.Filter = "All csv files (*.csv)|*.csv";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;
                    // Cancelling the dialog skips everything, including the service call.
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (openFileDialog.FileName != "")
                        {
                            using (var reader = new StreamReader(openFileDialog.FileName))
                            {
                                // The first line is taken as the header and skipped.
                                var header = reader.ReadLine();
                                // Each remaining line is one tag, and reading stops at the end of
                                // the file.
                                while (true)
                                {
                                    string line;
                                    if ((line = reader.ReadLine()) == null)
                                        break;
                                    // The split is a plain comma split, with no quoting. A field
                                    // that contains a comma shifts every later column, and a row
                                    // with fewer than nine fields throws.
                                    string[] values = line.Split(new char[] { ',' });
                                    string type = "";
                                    // Raw data types map to display types: bool/boolean become
                                    // bool; string/text/word/dword become text; date/time/datetime
                                    // become time; everything else becomes number. load_tags
                                    // applies the same mapping.
                                    if (values[4].ToString().ToLower() == "bool" || values[4].ToString().ToLower() == "boolean")
                                    {
                                        type = "bool";
                                    }
                                    else if (values[4].ToString().ToLower() == "string" || values[4].ToString().ToLower() == "text" || values[4].ToString().ToLower() == "word" || values[4].ToString().ToLower() == "dword")
                                    {
                                        type = "text";
                                    }
                                    else if (values[4].ToString().ToLower() == "date" || values[4].ToString().ToLower() == "time" || values[4].ToString().ToLower() == "datetime")
                                    {
                                        type = "time";
                                    }
                                    else
                                        type = "number";
                                    Dictionary<string, object> taginfo = new Dictionary<string, object>();
                                    taginfo["name"] = values[0].ToString();
                                    taginfo["type"] = type;
                                    taginfo["data_type"] = values[4].ToString();
                                    taginfo["address"] = values[1].ToString();
                                    // database is sent as a decimal number, while tag_address is
                                    // sent as the raw text from the file.
                                    taginfo["database"] = decimal.Parse(values[2].ToString());
                                    taginfo["tag_address"] = values[3].ToString();
                                    taginfo["rack"] = int.Parse(values[5].ToString());
                                    taginfo["slot"] = int.Parse(values[6].ToString());
                                    taginfo["port"] = int.Parse(values[7].ToString());
                                    // A blank size becomes 0. rack, slot and port must be
                                    // integers, or the whole import fails.
                                    taginfo["size"] = int.Parse(values[8].ToString() != null && values[8].ToString() != "" ? values[8].ToString() : "0");
                                    // Imported tags start with no property and no format. These
                                    // are set later with Update in the right list.
                                    taginfo["property"] = "none";
                                    taginfo["format"] = "none";
                                    // Rows are collected first and sent together. One bad line
                                    // therefore stops the import before anything reaches the
                                    // service.
                                    tag_info_list.Add(taginfo);
                                }
                            }
                        }
                        // Tags are stored under the current project, so Request["projectname"]
                        // must already be set.
                        TagRequest["projectname"] = Request["projectname"];
                        TagRequest["tags"] = tag_info_list;
                        // tag_info reloads the left list itself when the service answers true.
                        // This handler only reports the outcome.
                        bool result = await this.tag_info(TagRequest);
                        if (result)
                        {
                            MessageBox.Show("Tags added successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                            MessageBox.Show("Error while adding tags", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sends tags to the service. The reply body is a bare JSON boolean, and the left list is
        /// reloaded only when it is true. Any failure, including a reply that is not a boolean,
        /// returns false after showing the error.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> tag_info(Dictionary<string, object> tag_request)
        {
            try
            {
                String content = JsonConvert.SerializeObject(tag_request, Formatting.Indented);
                var request = new HttpRequestMessage()
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(BelmeTor.TARGETURL + "/s7-tcp/tag_info/"),
                    Content = new StringContent(content, Encoding.UTF8, "application/json"),
                };

                // SendAsync does not throw for an error status code. Only the body read below
                // decides the result.
                HttpResponseMessage response = await httpClient.SendAsync(request);
                String responseString = await response.Content.ReadAsStringAsync();
                // Untyped deserialization of a true or false body yields a value whose ToString is
                // "True" or "False", and bool.Parse accepts either. A body such as an object
                // holding a success key gives JSON object text instead, so bool.Parse throws and
                // the method returns false.
                object success = JsonConvert.DeserializeObject(responseString);
                if (bool.Parse(success.ToString()))
                {
                    // load_tags is async void and is not awaited. tag_info can therefore return
                    // true while the left list is still reloading.
                    this.load_tags();
                }
                return bool.Parse(success.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        private void buttonAddTag_Click(object sender, EventArgs e)
        {
            // The tag dialog receives this form, and ShowDialog blocks this handler until the
            // dialog closes.
            S7_TCP_Tags st = new S7_TCP_Tags(this);
            st.ShowDialog();
        }
        /// <summary>
        /// Reloads the left list from the service. The list is cleared only when the reply has at
        /// least one entry, so an empty reply leaves the old rows in place.
        /// </summary>
        public async void load_tags()
        {
            try
            {
                // The whole Request dictionary is posted as the query, the same body that
                // metadata() sends.
                String content = JsonConvert.SerializeObject(this.Request, Formatting.Indented);
                var request = new HttpRequestMessage()
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(BelmeTor.TARGETURL + "/s7-tcp/get_tag_info/"),
                    Content = new StringContent(content, Encoding.UTF8, "application/json"),
                };
                HttpResponseMessage response = await httpClient.SendAsync(request);
                String responseString = await response.Content.ReadAsStringAsync();
                // A JSON null body leaves result null, and the Count check then throws into the
                // handler below.
                List<Dictionary<string, object>> result = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                if (result.Count > 0)
                {
                    listviewTagInfoList.Items.Clear();
                    foreach (Dictionary<string, object> taglist in result)
                    {
                        // projectname is overwritten by each entry in turn, so the last entry
                        // decides the project used by later requests.
                        this.Request["projectname"] = taglist["projectname"].ToString();
                        // "tags" arrives as JSON text and is parsed a second time.
                        List<Dictionary<string, object>> tags = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(taglist["tags"].ToString());
                        foreach (Dictionary<string, object> values in tags)
                        {
                            // The Type column is recomputed from data_type with the same mapping
                            // as the CSV import, not taken from the entry.
                            string type = "";
                            if (values["data_type"].ToString().ToLower() == "bool" || values["data_type"].ToString().ToLower() == "boolean")
                            {
                                type = "bool";
                            }
                            else if (values["data_type"].ToString().ToLower() == "string" || values["data_type"].ToString().ToLower() == "text" || values["data_type"].ToString().ToLower() == "word" || values["data_type"].ToString().ToLower() == "dword")
                            {
                                type = "text";
                            }
                            else if (values["data_type"].ToString().ToLower() == "date" || values["data_type"].ToString().ToLower() == "time" || values["data_type"].ToString().ToLower() == "datetime")
                            {
                                type = "time";
                            }
                            else
                                type = "number";
                            // Every key here is required. A tag without size, property or format
                            // throws and stops the reload partway, after the list has already been
                            // cleared.
                            ListViewItem item = new ListViewItem(new string[] { values["name"].ToString(), type, values["data_type"].ToString(), values["address"].ToString(), values["database"].ToString(), values["tag_address"].ToString(), values["rack"].ToString(), values["slot"].ToString(), values["port"].ToString(), values["size"].ToString(), values["property"].ToString(), values["format"].ToString() });
                            item.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            this.listviewTagInfoList.Items.Add(item);
                        }
                    }
                    this.listviewTagInfoList.Refresh();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Order matters. Combo sources are bound first, and then the stored configuration is
        /// loaded before the tag list.
        /// </summary>
        private void S7_TCP_Metadata_Load(object sender, EventArgs e)
        {
            try
            {
                if (!this.bw.IsBusy)
                    this.bw.RunWorkerAsync();
                System.Threading.Thread.Sleep(1000);
                // TargetURL is set before the branch below, so Save has it in both NEW and UPDATE
                // modes.
                this.TargetURL = this.targetUrl();
                // SelectedIndex is reset after each DataSource is bound because binding selects
                // the first item. Update and Save treat -1 as "leave unchanged".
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
                // A missing "operationtype" key throws. The catch below still closes the loader
                // before showing the error.
                if (this.Request["operationtype"].ToString() == "UPDATE")
                {
                    // metadata and load_tags are async void, so they are not awaited. Both run
                    // while the loader is being closed, and either may finish first.
                    metadata();
                }
                // load_tags runs in both NEW and UPDATE modes.
                load_tags();
                // This is reached as soon as both async calls reach their first await. The loader
                // therefore closes before their replies arrive.
                this.closeLoader();
                this.bw.CancelAsync();
            }
            catch (Exception ex)
            {
                this.closeLoader();
                this.bw.CancelAsync();
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Only the first selected tag is opened for editing.
        /// </summary>
        private void buttonEditTag_Click(object sender, EventArgs e)
        {
            if (listviewTagInfoList.SelectedItems.Count > 0)
            {
                S7_TCP_Tags st = new S7_TCP_Tags(this);
                // modify_tag is called before ShowDialog, so the dialog has the row before it
                // appears.
                st.modify_tag(listviewTagInfoList.SelectedItems[0]);
                st.ShowDialog();
            }
        }
        /// <summary>
        /// Deletes the selected left-hand tags on the service by name. The list is reloaded whether
        /// or not the delete succeeded.
        /// </summary>
        private async void buttonRemoveTag_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Wired to buttonRemoveTag above the left list. Unlike the right-list removal,
                // this changes tags on the service.
                Dictionary<string, object> DeleteRequest = new Dictionary<string, object>();
                List<Dictionary<string, object>> Delete_Tag_List = new List<Dictionary<string, object>>();
                // Only names are sent. With nothing selected, the request still goes out with an
                // empty tags list.
                foreach (ListViewItem item in listviewTagInfoList.SelectedItems)
                {
                    Dictionary<string, object> tag = new Dictionary<string, object>();
                    tag["name"] = item.SubItems[0].Text;
                    Delete_Tag_List.Add(tag);
                }
                // Uses the projectname now held in Request, so the delete applies to the project
                // the form currently holds.
                DeleteRequest["projectname"] = this.Request["projectname"];
                DeleteRequest["tags"] = Delete_Tag_List;
                String content = JsonConvert.SerializeObject(DeleteRequest, Formatting.Indented);
                var request = new HttpRequestMessage()
                {
                    Method = HttpMethod.Delete,
                    RequestUri = new Uri(BelmeTor.TARGETURL + "/s7-tcp/delete-tag/"),
                    Content = new StringContent(content, Encoding.UTF8, "application/json"),
                };

                HttpResponseMessage response = await httpClient.SendAsync(request);
                String responseString = await response.Content.ReadAsStringAsync();
                Dictionary<string, object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                // The reply must carry "success", and "err" when success is false. A missing key
                // throws into the handler below and skips the reload.
                if (bool.Parse(output["success"].ToString()))
                {
                    MessageBox.Show("Tags deleted successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show("Error while deleting tags\nError:" + output["err"].ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // load_tags is not awaited, so the Refresh on the next line runs before the new
                // rows arrive.
                this.load_tags();
                this.listviewTagInfoList.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void radioButtonBatch_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonBatch.Checked)
                this.textBoxFrequency.Enabled = false;
        }
        /// <summary>
        /// Same as buttonAdd_Click, but for every row in the left list.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            // Uses the same duplicate check and bookkeeping as Add, for every left row. For
            // example, with 10 left rows and 3 already on the right, 7 clones are added and cnt
            // rises by 7.
            bool flag = false;
            int items = this.listviewTagInfoList.Items.Count;
            if (items > 0)
            {
                foreach (ListViewItem selecteditem in this.listviewTagInfoList.Items)
                {
                    foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                    {
                        if (selecteditem.Text == item.Text)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        selecteditem.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        this.listViewUpdatedTagInfoList.Items.Add((ListViewItem)selecteditem.Clone());
                        if (GroupingDelete.Contains(selecteditem.SubItems[0].Text))
                            GroupingDelete.Remove(selecteditem.SubItems[0].Text);
                        cnt = cnt + 1;
                        this.lblcount.Text = cnt.ToString();
                        this.Refresh();
                    }
                    flag = false;
                }
            }
        }

        /// <summary>
        /// Removes every row from the right list except those whose name contains "Date_Time", and
        /// records each removed name in GroupingDelete.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            if (!this.bw.IsBusy)
                this.bw.RunWorkerAsync();
            System.Threading.Thread.Sleep(1000);
            List<ListViewItem> listviewItemList = new List<ListViewItem>();
            // Rows to remove are copied first so removals do not disturb the loop over Items.
            foreach (ListViewItem s in this.listViewUpdatedTagInfoList.Items)
            {
                if (!(s.ToString().Contains("Date_Time")))
                    listviewItemList.Add(s);
            }
            foreach (ListViewItem selecteditem in listviewItemList)
            {
                // Each row's position is looked up again by its text, since earlier removals shift
                // later indexes.
                int index = (this.listViewUpdatedTagInfoList.FindItemWithText(selecteditem.Text)).Index;
                GroupingDelete.Add(this.listViewUpdatedTagInfoList.Items[index].SubItems[0].Text);
                this.listViewUpdatedTagInfoList.Items.RemoveAt(index);
                this.listViewUpdatedTagInfoList.Refresh();
                cnt = cnt - 1;
                this.lblcount.Text = cnt.ToString();
                this.Refresh();
            }
            this.closeLoader();
            this.bw.CancelAsync();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the settings dialog for the checked mode, passing tag names from the right list.
        /// Triggers offers only bool tags. Batch offers bool and number tags separately. Changed
        /// offers all tags, plus the number and bool subsets. Duplicate names are added once.
        /// </summary>
        private void label_triggerCondition_Click(object sender, EventArgs e)
        {
            // The three mode checks are separate ifs, but the mode buttons share panel1 and only
            // one can be checked, so at most one dialog opens. In timed mode nothing opens.
            if (radioButtonTriggers.Checked)
            {
                // Each dialog is created fresh and given this form. Its lists are filled from the
                // right list before ShowDialog.
                S7_TCP_Trigger_Config trigger_config = new S7_TCP_Trigger_Config(this);
                for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                {
                    // Filtering uses column 1, the display type. A tag counts as bool only after
                    // the bool/boolean mapping, or after an Update that set that type.
                    if (this.listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "bool")
                    {
                        if (!trigger_config.tag_list.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                            trigger_config.tag_list.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
                    }
                }
                trigger_config.ShowDialog();
            }
            if(radioButtonBatch.Checked)
            {
                S7_TCP_Trigger_Batch_Config trigger_config = new S7_TCP_Trigger_Batch_Config(this);
                for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                {
                    if (this.listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "bool")
                    {
                        if (!trigger_config.tag_list_bool.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                            trigger_config.tag_list_bool.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
                    }
                    if (this.listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "number")
                    {
                        if (!trigger_config.tag_list_number.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                            trigger_config.tag_list_number.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
                    }
                }
                trigger_config.ShowDialog();
            }
            if (radioButtonChanged.Checked)
            {
                S7_TCP_Trigger_Change_Config trigger_config = new S7_TCP_Trigger_Change_Config(this);
                for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                {
                    // Every name goes into tag_list, while tag_list_number and tag_list_bool get
                    // the matching subsets. A bool tag therefore appears in two lists.
                    if (!trigger_config.tag_list.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                        trigger_config.tag_list.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
                    if (this.listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "number")
                    {
                        if (!trigger_config.tag_list_number.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                            trigger_config.tag_list_number.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
                    }
                    if (this.listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "bool")
                    {
                        if (!trigger_config.tag_list_bool.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                            trigger_config.tag_list_bool.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
                    }
                }
                trigger_config.ShowDialog();
            }
        }

        private void radioButtonChanged_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonChanged.Checked)
                this.textBoxFrequency.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent. base.Dispose then disposes the form's
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The right list's columns are added in a fixed order that the code
        /// reads subitems by. DisplayIndex changes only where a column is drawn: Property is
        /// subitem 10 but appears third on screen. Defaults here matter elsewhere: timed mode
        /// starts checked, the client IP box starts as "localhost", and the table type combo offers
        /// Alarm, Batch, CEL and Archive. The date and time combos keep the editable default style,
        /// unlike the DropDownList combos.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S7_TCP_Metadata));
            this.imageList1 = new ImageList(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.buttonRemove = new Button();
            this.buttonAdd = new Button();
            this.buttonSelectAll = new Button();
            this.buttonResetList = new Button();
            this.label1 = new Label();
            this.lblcount = new Label();
            this.listViewUpdatedTagInfoList = new ListView();
            this.chName = new ColumnHeader();
            this.chType = new ColumnHeader();
            this.datatype = new ColumnHeader();
            this.address = new ColumnHeader();
            this.db = new ColumnHeader();
            this.tag_address = new ColumnHeader();
            this.rack = new ColumnHeader();
            this.slot = new ColumnHeader();
            this.port = new ColumnHeader();
            this.size = new ColumnHeader();
            this.chProperty = new ColumnHeader();
            this.chFormat = new ColumnHeader();
            this.panel1 = new Panel();
            this.label_triggerCondition = new Label();
            this.radioButtonChanged = new RadioButton();
            this.radioButtonBatch = new RadioButton();
            this.radioButtonRefreshRate = new RadioButton();
            this.textBoxClientIP = new TextBox();
            this.labelClientIP = new Label();
            this.labelTableType = new Label();
            this.radioButtonTriggers = new RadioButton();
            this.labelCollectionName = new Label();
            this.comboBoxMedatataType = new ComboBox();
            this.textBoxCollectionName = new TextBox();
            this.textBoxFrequency = new TextBox();
            this.buttonSave = new Button();
            this.comboBoxColumnDataType = new ComboBox();
            this.comboBoxColumnProperty = new ComboBox();
            this.comboBoxTimeFormat = new ComboBox();
            this.labelTimeFormat = new Label();
            this.buttonUpdateColumnDetails = new Button();
            this.comboBoxDateFormat = new ComboBox();
            this.labelDateTimeFormat = new Label();
            this.buttonUploadTag = new Button();
            this.label2 = new Label();
            this.listviewTagInfoList = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.buttonRemoveTag = new Button();
            this.buttonEditTag = new Button();
            this.buttonAddTag = new Button();
            this.buttonAddAll = new Button();
            this.buttonRemoveAll = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "iconfinder_folder_118926.png");
            this.imageList1.Images.SetKeyName(1, "iconfinder_icon-145-tag-cord_314739.png");
            // 
            // buttonRemove
            // 
            this.buttonRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemove.BackgroundImage")));
            this.buttonRemove.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.Location = new System.Drawing.Point(407, 186);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(32, 32);
            this.buttonRemove.TabIndex = 55;
            this.toolTip1.SetToolTip(this.buttonRemove, "Remove From List");
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new EventHandler(this.buttonRemoveTag_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAdd.BackgroundImage")));
            this.buttonAdd.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new System.Drawing.Point(407, 147);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(32, 32);
            this.buttonAdd.TabIndex = 54;
            this.toolTip1.SetToolTip(this.buttonAdd, "Add To List");
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.BackColor = System.Drawing.Color.FromArgb(0, 168, 233);
            this.buttonSelectAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSelectAll.BackgroundImage")));
            this.buttonSelectAll.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonSelectAll.Location = new System.Drawing.Point(448, 36);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(32, 32);
            this.buttonSelectAll.TabIndex = 53;
            this.toolTip1.SetToolTip(this.buttonSelectAll, "Check");
            this.buttonSelectAll.UseVisualStyleBackColor = false;
            this.buttonSelectAll.Click += new EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonResetList
            // 
            this.buttonResetList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonResetList.BackgroundImage")));
            this.buttonResetList.Location = new System.Drawing.Point(778, 36);
            this.buttonResetList.Name = "buttonResetList";
            this.buttonResetList.Size = new System.Drawing.Size(30, 30);
            this.buttonResetList.TabIndex = 46;
            this.toolTip1.SetToolTip(this.buttonResetList, "Reset All");
            this.buttonResetList.UseVisualStyleBackColor = true;
            this.buttonResetList.Click += new EventHandler(this.buttonResetList_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(639, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 57;
            this.label1.Text = "Tag Count :";
            // 
            // lblcount
            // 
            this.lblcount.AutoSize = true;
            this.lblcount.Location = new System.Drawing.Point(720, 43);
            this.lblcount.Name = "lblcount";
            this.lblcount.Size = new System.Drawing.Size(15, 17);
            this.lblcount.TabIndex = 58;
            this.lblcount.Text = "0";
            // 
            // listViewUpdatedTagInfoList
            // 
            this.listViewUpdatedTagInfoList.Columns.AddRange(new ColumnHeader[] {
            this.chName,
            this.chType,
            this.datatype,
            this.address,
            this.db,
            this.tag_address,
            this.rack,
            this.slot,
            this.port,
            this.size,
            this.chProperty,
            this.chFormat});
            this.listViewUpdatedTagInfoList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUpdatedTagInfoList.FullRowSelect = true;
            this.listViewUpdatedTagInfoList.HideSelection = false;
            this.listViewUpdatedTagInfoList.Location = new System.Drawing.Point(448, 74);
            this.listViewUpdatedTagInfoList.Name = "listViewUpdatedTagInfoList";
            this.listViewUpdatedTagInfoList.Size = new System.Drawing.Size(360, 319);
            this.listViewUpdatedTagInfoList.TabIndex = 77;
            this.listViewUpdatedTagInfoList.UseCompatibleStateImageBehavior = false;
            this.listViewUpdatedTagInfoList.View = View.Details;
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
            // datatype
            // 
            this.datatype.DisplayIndex = 4;
            this.datatype.Text = "Data Type";
            this.datatype.Width = 80;
            // 
            // address
            // 
            this.address.DisplayIndex = 5;
            this.address.Text = "Address";
            this.address.Width = 80;
            // 
            // db
            // 
            this.db.DisplayIndex = 6;
            this.db.Text = "db";
            this.db.Width = 40;
            // 
            // tag_address
            // 
            this.tag_address.DisplayIndex = 7;
            this.tag_address.Text = "Tag Address";
            // 
            // rack
            // 
            this.rack.DisplayIndex = 8;
            this.rack.Text = "Rack";
            this.rack.Width = 40;
            // 
            // slot
            // 
            this.slot.DisplayIndex = 10;
            this.slot.Text = "Slot";
            this.slot.Width = 40;
            // 
            // port
            // 
            this.port.DisplayIndex = 11;
            this.port.Text = "port";
            // 
            // size
            // 
            this.size.Text = "Size";
            this.size.Width = 40;
            // 
            // chProperty
            // 
            this.chProperty.DisplayIndex = 2;
            this.chProperty.Text = "Property";
            this.chProperty.Width = 64;
            // 
            // chFormat
            // 
            this.chFormat.DisplayIndex = 3;
            this.chFormat.Text = "Format";
            this.chFormat.Width = 110;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_triggerCondition);
            this.panel1.Controls.Add(this.radioButtonChanged);
            this.panel1.Controls.Add(this.radioButtonBatch);
            this.panel1.Controls.Add(this.radioButtonRefreshRate);
            this.panel1.Controls.Add(this.textBoxClientIP);
            this.panel1.Controls.Add(this.labelClientIP);
            this.panel1.Controls.Add(this.labelTableType);
            this.panel1.Controls.Add(this.radioButtonTriggers);
            this.panel1.Controls.Add(this.labelCollectionName);
            this.panel1.Controls.Add(this.comboBoxMedatataType);
            this.panel1.Controls.Add(this.textBoxCollectionName);
            this.panel1.Controls.Add(this.textBoxFrequency);
            this.panel1.Location = new System.Drawing.Point(12, 409);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(397, 114);
            this.panel1.TabIndex = 86;
            // 
            // label_triggerCondition
            // 
            this.label_triggerCondition.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_triggerCondition.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_triggerCondition.Location = new System.Drawing.Point(333, 31);
            this.label_triggerCondition.Name = "label_triggerCondition";
            this.label_triggerCondition.Size = new System.Drawing.Size(38, 17);
            this.label_triggerCondition.TabIndex = 98;
            this.label_triggerCondition.Text = "Edit";
            this.label_triggerCondition.Click += new EventHandler(this.label_triggerCondition_Click);
            // 
            // radioButtonChanged
            // 
            this.radioButtonChanged.AutoSize = true;
            this.radioButtonChanged.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonChanged.Location = new System.Drawing.Point(186, 30);
            this.radioButtonChanged.Name = "radioButtonChanged";
            this.radioButtonChanged.Size = new System.Drawing.Size(72, 19);
            this.radioButtonChanged.TabIndex = 78;
            this.radioButtonChanged.Text = "Changed";
            this.radioButtonChanged.UseVisualStyleBackColor = true;
            this.radioButtonChanged.CheckedChanged += new EventHandler(this.radioButtonChanged_CheckedChanged);
            // 
            // radioButtonBatch
            // 
            this.radioButtonBatch.AutoSize = true;
            this.radioButtonBatch.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonBatch.Location = new System.Drawing.Point(268, 30);
            this.radioButtonBatch.Name = "radioButtonBatch";
            this.radioButtonBatch.Size = new System.Drawing.Size(55, 19);
            this.radioButtonBatch.TabIndex = 77;
            this.radioButtonBatch.Text = "Batch";
            this.radioButtonBatch.UseVisualStyleBackColor = true;
            this.radioButtonBatch.CheckedChanged += new EventHandler(this.radioButtonBatch_CheckedChanged);
            // 
            // radioButtonRefreshRate
            // 
            this.radioButtonRefreshRate.AutoSize = true;
            this.radioButtonRefreshRate.Checked = true;
            this.radioButtonRefreshRate.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonRefreshRate.Location = new System.Drawing.Point(5, 6);
            this.radioButtonRefreshRate.Name = "radioButtonRefreshRate";
            this.radioButtonRefreshRate.Size = new System.Drawing.Size(96, 19);
            this.radioButtonRefreshRate.TabIndex = 61;
            this.radioButtonRefreshRate.TabStop = true;
            this.radioButtonRefreshRate.Text = "Interval (Sec.)";
            this.radioButtonRefreshRate.UseVisualStyleBackColor = true;
            this.radioButtonRefreshRate.CheckedChanged += new EventHandler(this.radioButtonRefreshRate_CheckedChanged);
            // 
            // textBoxClientIP
            // 
            this.textBoxClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClientIP.Location = new System.Drawing.Point(5, 78);
            this.textBoxClientIP.Name = "textBoxClientIP";
            this.textBoxClientIP.Size = new System.Drawing.Size(95, 24);
            this.textBoxClientIP.TabIndex = 60;
            this.textBoxClientIP.Text = "localhost";
            // 
            // labelClientIP
            // 
            this.labelClientIP.AutoSize = true;
            this.labelClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClientIP.Location = new System.Drawing.Point(5, 57);
            this.labelClientIP.Name = "labelClientIP";
            this.labelClientIP.Size = new System.Drawing.Size(95, 15);
            this.labelClientIP.TabIndex = 59;
            this.labelClientIP.Text = "Client IP Address";
            // 
            // labelTableType
            // 
            this.labelTableType.AutoSize = true;
            this.labelTableType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTableType.Location = new System.Drawing.Point(106, 59);
            this.labelTableType.Name = "labelTableType";
            this.labelTableType.Size = new System.Drawing.Size(63, 15);
            this.labelTableType.TabIndex = 55;
            this.labelTableType.Text = "Table Type";
            // 
            // radioButtonTriggers
            // 
            this.radioButtonTriggers.AutoSize = true;
            this.radioButtonTriggers.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonTriggers.Location = new System.Drawing.Point(106, 30);
            this.radioButtonTriggers.Name = "radioButtonTriggers";
            this.radioButtonTriggers.Size = new System.Drawing.Size(67, 19);
            this.radioButtonTriggers.TabIndex = 62;
            this.radioButtonTriggers.Text = "Triggers";
            this.radioButtonTriggers.UseVisualStyleBackColor = true;
            this.radioButtonTriggers.CheckedChanged += new EventHandler(this.radioButtonTriggers_CheckedChanged);
            // 
            // labelCollectionName
            // 
            this.labelCollectionName.AutoSize = true;
            this.labelCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCollectionName.Location = new System.Drawing.Point(203, 59);
            this.labelCollectionName.Name = "labelCollectionName";
            this.labelCollectionName.Size = new System.Drawing.Size(94, 15);
            this.labelCollectionName.TabIndex = 57;
            this.labelCollectionName.Text = "Collection Name";
            // 
            // comboBoxMedatataType
            // 
            this.comboBoxMedatataType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxMedatataType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxMedatataType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMedatataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMedatataType.FormattingEnabled = true;
            this.comboBoxMedatataType.Items.AddRange(new object[] {
            "Alarm",
            "Batch",
            "CEL",
            "Archive"});
            this.comboBoxMedatataType.Location = new System.Drawing.Point(109, 78);
            this.comboBoxMedatataType.Name = "comboBoxMedatataType";
            this.comboBoxMedatataType.Size = new System.Drawing.Size(87, 23);
            this.comboBoxMedatataType.TabIndex = 54;
            this.comboBoxMedatataType.SelectedIndexChanged += new EventHandler(this.comboBoxMedatataType_SelectedIndexChanged);
            // 
            // textBoxCollectionName
            // 
            this.textBoxCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCollectionName.Location = new System.Drawing.Point(206, 77);
            this.textBoxCollectionName.Name = "textBoxCollectionName";
            this.textBoxCollectionName.Size = new System.Drawing.Size(182, 24);
            this.textBoxCollectionName.TabIndex = 58;
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFrequency.Location = new System.Drawing.Point(5, 27);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(95, 24);
            this.textBoxFrequency.TabIndex = 56;
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(348, 523);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(150, 30);
            this.buttonSave.TabIndex = 78;
            this.buttonSave.Text = "SAVE DATASOURCE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click_1);
            // 
            // comboBoxColumnDataType
            // 
            this.comboBoxColumnDataType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnDataType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxColumnDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxColumnDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnDataType.FormattingEnabled = true;
            this.comboBoxColumnDataType.Location = new System.Drawing.Point(448, 436);
            this.comboBoxColumnDataType.Name = "comboBoxColumnDataType";
            this.comboBoxColumnDataType.Size = new System.Drawing.Size(135, 23);
            this.comboBoxColumnDataType.TabIndex = 79;
            // 
            // comboBoxColumnProperty
            // 
            this.comboBoxColumnProperty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnProperty.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxColumnProperty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnProperty.FormattingEnabled = true;
            this.comboBoxColumnProperty.Location = new System.Drawing.Point(594, 436);
            this.comboBoxColumnProperty.Name = "comboBoxColumnProperty";
            this.comboBoxColumnProperty.Size = new System.Drawing.Size(136, 23);
            this.comboBoxColumnProperty.TabIndex = 80;
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxTimeFormat.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(594, 487);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new System.Drawing.Size(136, 23);
            this.comboBoxTimeFormat.TabIndex = 85;
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.AutoSize = true;
            this.labelTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeFormat.Location = new System.Drawing.Point(589, 468);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(72, 15);
            this.labelTimeFormat.TabIndex = 84;
            this.labelTimeFormat.Text = "Time Format";
            // 
            // buttonUpdateColumnDetails
            // 
            this.buttonUpdateColumnDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonUpdateColumnDetails.BackgroundImage")));
            this.buttonUpdateColumnDetails.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateColumnDetails.ForeColor = System.Drawing.Color.White;
            this.buttonUpdateColumnDetails.Location = new System.Drawing.Point(744, 458);
            this.buttonUpdateColumnDetails.Name = "buttonUpdateColumnDetails";
            this.buttonUpdateColumnDetails.Size = new System.Drawing.Size(64, 30);
            this.buttonUpdateColumnDetails.TabIndex = 81;
            this.buttonUpdateColumnDetails.Text = "UPDATE";
            this.buttonUpdateColumnDetails.UseVisualStyleBackColor = true;
            this.buttonUpdateColumnDetails.Click += new EventHandler(this.buttonUpdateColumnDetails_Click);
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxDateFormat.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxDateFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDateFormat.FormattingEnabled = true;
            this.comboBoxDateFormat.Location = new System.Drawing.Point(448, 487);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(138, 23);
            this.comboBoxDateFormat.TabIndex = 83;
            // 
            // labelDateTimeFormat
            // 
            this.labelDateTimeFormat.AutoSize = true;
            this.labelDateTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDateTimeFormat.Location = new System.Drawing.Point(445, 468);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new System.Drawing.Size(71, 15);
            this.labelDateTimeFormat.TabIndex = 82;
            this.labelDateTimeFormat.Text = "Date Format";
            // 
            // buttonUploadTag
            // 
            this.buttonUploadTag.BackColor = System.Drawing.Color.FromArgb(0, 168, 233);
            this.buttonUploadTag.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonUploadTag.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUploadTag.ForeColor = System.Drawing.Color.White;
            this.buttonUploadTag.Location = new System.Drawing.Point(292, 36);
            this.buttonUploadTag.Name = "buttonUploadTag";
            this.buttonUploadTag.Size = new System.Drawing.Size(108, 32);
            this.buttonUploadTag.TabIndex = 87;
            this.buttonUploadTag.Text = "Upload csv file";
            this.buttonUploadTag.UseVisualStyleBackColor = false;
            this.buttonUploadTag.Click += new EventHandler(this.buttonuploadTag_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label2.Location = new System.Drawing.Point(9, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(278, 17);
            this.label2.TabIndex = 90;
            this.label2.Text = "Click here to download sample tag csv file";
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // listviewTagInfoList
            // 
            this.listviewTagInfoList.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.listviewTagInfoList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listviewTagInfoList.FullRowSelect = true;
            this.listviewTagInfoList.HideSelection = false;
            this.listviewTagInfoList.Location = new System.Drawing.Point(12, 75);
            this.listviewTagInfoList.Name = "listviewTagInfoList";
            this.listviewTagInfoList.Size = new System.Drawing.Size(388, 319);
            this.listviewTagInfoList.TabIndex = 91;
            this.listviewTagInfoList.UseCompatibleStateImageBehavior = false;
            this.listviewTagInfoList.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 138;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 65;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Data Type";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Address";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "db";
            this.columnHeader5.Width = 40;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Tag Address";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Rack";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Slot";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Port";
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Size";
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Property";
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Format";
            // 
            // buttonRemoveTag
            // 
            this.buttonRemoveTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveTag.BackgroundImage")));
            this.buttonRemoveTag.Location = new System.Drawing.Point(224, 37);
            this.buttonRemoveTag.Name = "buttonRemoveTag";
            this.buttonRemoveTag.Size = new System.Drawing.Size(30, 30);
            this.buttonRemoveTag.TabIndex = 93;
            this.buttonRemoveTag.UseVisualStyleBackColor = true;
            this.buttonRemoveTag.Click += new EventHandler(this.buttonRemoveTag_Click_1);
            // 
            // buttonEditTag
            // 
            this.buttonEditTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditTag.BackgroundImage")));
            this.buttonEditTag.Location = new System.Drawing.Point(260, 37);
            this.buttonEditTag.Name = "buttonEditTag";
            this.buttonEditTag.Size = new System.Drawing.Size(30, 30);
            this.buttonEditTag.TabIndex = 94;
            this.buttonEditTag.UseVisualStyleBackColor = true;
            this.buttonEditTag.Click += new EventHandler(this.buttonEditTag_Click);
            // 
            // buttonAddTag
            // 
            this.buttonAddTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddTag.BackgroundImage")));
            this.buttonAddTag.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonAddTag.Location = new System.Drawing.Point(188, 37);
            this.buttonAddTag.Name = "buttonAddTag";
            this.buttonAddTag.Size = new System.Drawing.Size(30, 30);
            this.buttonAddTag.TabIndex = 92;
            this.buttonAddTag.UseVisualStyleBackColor = true;
            this.buttonAddTag.Click += new EventHandler(this.buttonAddTag_Click);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddAll.BackgroundImage")));
            this.buttonAddAll.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddAll.Location = new System.Drawing.Point(407, 224);
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.Size = new System.Drawing.Size(32, 32);
            this.buttonAddAll.TabIndex = 95;
            this.buttonAddAll.UseVisualStyleBackColor = true;
            this.buttonAddAll.Click += new EventHandler(this.buttonAddAll_Click);
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveAll.BackgroundImage")));
            this.buttonRemoveAll.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveAll.Location = new System.Drawing.Point(407, 262);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new System.Drawing.Size(32, 32);
            this.buttonRemoveAll.TabIndex = 96;
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new EventHandler(this.buttonRemoveAll_Click);
            // 
            // S7_TCP_Metadata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(820, 561);
            this.Controls.Add(this.buttonRemoveAll);
            this.Controls.Add(this.buttonAddAll);
            this.Controls.Add(this.buttonRemoveTag);
            this.Controls.Add(this.buttonEditTag);
            this.Controls.Add(this.buttonAddTag);
            this.Controls.Add(this.listviewTagInfoList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.comboBoxColumnDataType);
            this.Controls.Add(this.comboBoxColumnProperty);
            this.Controls.Add(this.comboBoxTimeFormat);
            this.Controls.Add(this.labelTimeFormat);
            this.Controls.Add(this.buttonUpdateColumnDetails);
            this.Controls.Add(this.comboBoxDateFormat);
            this.Controls.Add(this.labelDateTimeFormat);
            this.Controls.Add(this.listViewUpdatedTagInfoList);
            this.Controls.Add(this.lblcount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.buttonResetList);
            this.Controls.Add(this.buttonUploadTag);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "S7_TCP_Metadata";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "S7-TCP Configuration";
            this.Load += new EventHandler(this.S7_TCP_Metadata_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
