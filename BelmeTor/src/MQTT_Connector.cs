/*
 * Lets the user build or edit an MQTT data source: pick a topic, browse its tags in a tree, move
 * chosen tags into a column list, adjust each column's type, property and date/time format, then
 * save the column list to a local HTTP connector service. The shared MQTTRequest dictionary
 * carries the state. Connector_Load or MQTTTopic fill it with the topic name, saved connection
 * settings and old collection name, and buttonNext__Click adds the tags before posting it. Long
 * requests show a modal loader on the BackgroundWorker thread, and each request path closes it
 * through closeLoader. The operationTypes value ("NEW" or "UPDATE") decides whether topics are
 * discovered on load, whether the topic combo stays live, and whether saving uses POST or PUT.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Text;
using System.Net.Http;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BelmeTor
{
    public partial class MQTT_Connector : Form
    {
        #region Class Data Member
        /// <summary>
        /// One client shared by every instance of this form, so its settings apply to all of them.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// Public values exposed to the code that opens this form; only some of them are assigned
        /// in this class.
        /// </summary>
        public string strDateTimeFormat;
        public string TargetURL;
        public string MetadataType;
        public string TopicName;
        /// <summary>
        /// Reads and writes the interval text box directly, so the value always matches what the
        /// form shows.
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
        /// Proxies the client IP text box, which defaults to "localhost" in the designer.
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
        /// Proxies the collection name text box. On save it becomes collection_name for a new
        /// source, or new_collection_name for an update.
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
        /// Request body reused by every call to the connector service. Keys added by one step, such
        /// as old_name, host or evacuation, stay in it for later requests.
        /// </summary>
        public Dictionary<string, object> MQTTRequest = new Dictionary<string, object>();
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Column edits recorded by buttonUpdateColumnDetails_Click, with at most one entry per
        /// column name.
        /// </summary>
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Names of columns removed from the list; a name can appear more than once if it is
        /// removed again after being re-added.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();
        public string operationTypes = "";
        /// <summary>
        /// Tree nodes currently ticked, kept in sync by treeViewColumns_AfterCheck and read by
        /// buttonAdd_Click.
        /// </summary>
        public List<TreeNode> checkedNodes = new List<TreeNode>();
        private bool flag = true;
        /// <summary>
        /// Toggle state for SelectAllTags_Click. It starts true, so the first click ticks every
        /// root node.
        /// </summary>
        private bool flag1 = true;
        private BelmeTor ds = null;
        public BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// The loader dialog currently shown by the worker; bw_DoWork replaces it every time the
        /// worker runs.
        /// </summary>
        private loader loader = new loader();
        #endregion

        #region Constructor
        public MQTT_Connector(BelmeTor d)
        {
            // Loading an icon file from the startup folder overrides the designer icon. If the
            // file is missing or unreadable, the exception is swallowed and the designer icon
            // stays.
            InitializeComponent();
            try
            {
                this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            ds = d;
            // HttpClient throws if Timeout is assigned after the client has sent a request. The
            // check means only the first form instance sets it, and later instances leave the
            // shared client alone.
            if (httpClient.Timeout != TimeSpan.FromMinutes(30)) httpClient.Timeout = TimeSpan.FromMinutes(30);
            bw.WorkerSupportsCancellation = true;
            // The worker only hosts the loader dialog. Cancellation support is what lets
            // closeLoader and the Shown handler end it.
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
        }

        /// <summary>
        /// Runs on the worker thread. It creates a fresh loader and blocks in ShowDialog until the
        /// loader is closed, which is what ends the worker.
        /// </summary>
        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                loader = new loader();
                // If closeLoader ran before this dialog had a window handle, it could not close
                // the dialog directly. This handler closes it as soon as it is shown, because
                // cancellation is already pending.
                loader.Shown += (s, a) => { if (bw.CancellationPending) ((Form)s).Close(); };
                loader.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Cancels the worker and closes the current loader on its own thread. A loader not shown
        /// yet closes itself when shown.
        /// </summary>
        private void closeLoader()
        {
            bw.CancelAsync();
            loader l = loader;
            // BeginInvoke needs a created handle and a live form. The checks skip the close in the
            // other cases, and the Shown handler in bw_DoWork covers a loader that has not
            // appeared yet.
            if (l != null && !l.IsDisposed && l.IsHandleCreated) l.BeginInvoke((MethodInvoker)delegate { l.Close(); });
        }
        #endregion

        #region Connector Function

        /// <summary>
        /// Lets through digits, '.', and control keys such as Backspace; any other typed character
        /// is swallowed.
        /// </summary>
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && (!Char.IsDigit(e.KeyChar)) &&
                (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Discovers the tags of one topic and rebuilds the tag tree from them. For "UPDATE" it
        /// first reloads the saved metadata so the request carries the stored connection settings.
        /// The parameter TopicName hides the field of the same name, so the field is not set here.
        /// </summary>
        public async void MQTTTopic(string TopicName, string operationType)
        {
            try
            {
                // The loader dialog runs modally on the worker thread, so it has to be shown by
                // the worker. Every exit path below closes it through closeLoader and then cancels
                // the worker.
                if(!bw.IsBusy) bw.RunWorkerAsync();
                // Blocks the calling thread for one second after starting the worker, before any
                // request is made.
                System.Threading.Thread.Sleep(1000);
                operationTypes = operationType;
                // The base address is rebuilt on each call and also stored in TargetURL by
                // targetUrl itself.
                TargetURL = targetUrl();
                // An empty topic name skips every request and leaves the tree unchanged.
                if (TopicName != "")
                {
                    MQTTRequest["topic_name"] = TopicName;
                    // In update mode the topic is not taken from discovery. It is added to the
                    // combo, selected and locked. The handler
                    // comboBoxMQTTTopics_SelectedIndexChanged ignores this selection because
                    // operationTypes is already "UPDATE".
                    if (operationType == "UPDATE")
                    {
                        comboBoxMQTTTopics.Items.Add(TopicName);
                        comboBoxMQTTTopics.SelectedItem = TopicName;
                        comboBoxMQTTTopics.Enabled = false;
                        // Awaiting metadata fills MQTTRequest with old_name, host, port, username,
                        // password, timeout and any evacuation settings before the discover
                        // request is serialized. It also fills the column list with the saved
                        // columns.
                        bool _result = await metadata(MQTTRequest);
                    }
                    MQTTRequest["OperationType"] = operationType;
                    string _mqttRequest = JsonConvert.SerializeObject(MQTTRequest, Formatting.Indented);
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/discover_topic", new StringContent(_mqttRequest, Encoding.UTF8, "application/json"));
                    Dictionary<string, object> responseString = JsonConvert.DeserializeObject<Dictionary<string, object>>(await response.Content.ReadAsStringAsync());
                    // Comparing the lower-cased string accepts both a JSON boolean true (whose
                    // ToString is "True") and the string "true".
                    if (responseString["success"].ToString().ToLower() == "true")
                    {
                        // The tree and the ticked-node list are cleared together, so checkedNodes
                        // never holds nodes from an earlier topic.
                        treeViewColumns.Nodes.Clear();
                        checkedNodes.Clear();
                        // The result entry is itself JSON text: a list of tag records, each read
                        // for name, data_type and address.
                        List<Dictionary<string, object>> tag_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString["result"].ToString());
                        foreach (Dictionary<string, object> columnInfo in tag_list)
                        {
                            string name = columnInfo["name"].ToString();
                            string type = columnInfo["data_type"].ToString();
                            string property = "none";
                            string format = "none";
                            string address = columnInfo["address"].ToString();
                            // A backslash-separated name becomes a tree path. For example,
                            // "Area\Line\Temp" gives the root "Area", the child "Line" and the
                            // leaf "Temp".
                            string[] splitted_name = name.Split('\\');
                            TreeNode node = new TreeNode(splitted_name[0]);
                            node.Name = splitted_name[0];
                            node.Text = splitted_name[0];
                            // Tags that share a first segment reuse the existing root, found by
                            // key, and the freshly built node is discarded.
                            if (treeViewColumns.Nodes.ContainsKey(node.Name))
                            {
                                TreeNode newnode = treeViewColumns.Nodes[treeViewColumns.Nodes[node.Name].Index];
                                add_node(newnode, name, type, 1);
                            }
                            else
                            {
                                // A name with no backslash is itself a leaf: it keeps its data
                                // type in Tag and shows image 1. The add_node call below then adds
                                // nothing, because level 1 is not less than a length of 1.
                                if (splitted_name.Length == 1)
                                {
                                    node.Tag = type;
                                    node.ImageIndex = 1;
                                    node.SelectedImageIndex = 1;
                                }
                                add_node(node, name, type, 1);
                                treeViewColumns.Nodes.Add(node);
                            }
                        }
                        treeViewColumns.Refresh();
                        closeLoader();
                        bw.CancelAsync();
                    }
                    else if (responseString.ContainsKey("topic_data") && responseString["topic_data"].ToString().ToLower() == "false")
                    {
                        closeLoader();
                        bw.CancelAsync();
                        DialogResult retry_result = MessageBox.Show(responseString["message"].ToString(), common.BRAND_NAME, MessageBoxButtons.RetryCancel);
                        if (retry_result == DialogResult.Retry)
                        {
                            loader = new loader();
                            if (operationType == "UPDATE")
                            {
                                MQTTTopic(TopicName, "UPDATE"); 
                            }
                            else
                            {
                                MQTTTopic(TopicName, "NEW");
                            }
                        }
                    }
                    else
                    {
                        closeLoader();
                        bw.CancelAsync();
                        MessageBox.Show("Not able to connect MQTT Server", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                closeLoader();
                bw.CancelAsync();
                MessageBox.Show("Function : Discover Topic \nTask : Finding topics of MQTT \nError: " + ex.Message, BelmeTor.BRAND_NAME_REG, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Adds the rest of a backslash path under node, one segment per recursion level. Example
        /// with "A\B\C" from root "A": level 1 adds "B", and level 2 adds "C". Because the level
        /// then equals the 3 segments, "C" becomes a leaf with Tag set to the type and image 1. An
        /// existing child is descended into without being changed, so repeated prefixes merge.
        /// </summary>
        public void add_node(TreeNode node, string name, string type, int level)
        {
            var data = name.Split('\\');
            if (level < data.Length)
            {
                TreeNode child = new TreeNode(data[level]);
                child.Name = data[level];
                child.Text = data[level];
                level = level + 1;
                if (node.Nodes.ContainsKey(child.Name))
                {
                    add_node(node.Nodes[node.Nodes[child.Name].Index], name, type, level);
                }
                else
                {
                    if (level == data.Length)
                    {
                        child.Tag = type;
                        child.ImageIndex = 1;
                        child.SelectedImageIndex = 1;
                    }
                    node.Nodes.Add(child);
                    add_node(child, name, type, level);
                }
            }
        }
        /// <summary>
        /// Fetches the saved metadata for the topic in the request and copies it into the form and
        /// into the passed dictionary. Callers pass the MQTTRequest field itself, so that shared
        /// request is what gets filled. Errors are shown in a message box, and the method returns
        /// true in every case.
        /// </summary>
        public async Task<bool> metadata(Dictionary<string, object> MQTTRequest)
        {
            try
            {
                TargetURL = targetUrl();
                string _mqttRequest = JsonConvert.SerializeObject(MQTTRequest, Formatting.Indented);
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(_mqttRequest, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                // The response is expected to be a list of metadata records. If there are several,
                // the later ones overwrite the form fields, and every record adds its columns to
                // the list.
                this.ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                foreach (var metadata in this.ConnectorList)
                {
                    textBoxFrequency.Text = metadata["frequency"].ToString();
                    // Setting SelectedItem raises the combo's change handler, which copies the
                    // value into MetadataType. A type not among the combo items leaves the
                    // selection unchanged.
                    comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                    var conf = JObject.Parse(metadata["conf"].ToString());
                    var mqtt_conf = JObject.Parse(metadata["mqtt_conf"].ToString());
                    textBoxCollectionName.Text = conf["table"].ToString();
                    // old_name holds the stored table name, so a later save can refer to the
                    // collection under its current name even if the user edits the name box.
                    MQTTRequest["old_name"] = conf["table"].ToString();
                    MQTTRequest["host"] = mqtt_conf["host"].ToString();
                    MQTTRequest["port"] = int.Parse(mqtt_conf["port"].ToString());
                    MQTTRequest["username"] = mqtt_conf["username"].ToString();
                    MQTTRequest["password"] = mqtt_conf["password"].ToString();
                    MQTTRequest["timeout"] = int.Parse(mqtt_conf["timeout"].ToString());
                    string collection_name = conf["collection"].ToString();
                    if (metadata.ContainsKey("evacuation"))
                    {
                        MQTTRequest["evacuation"] = metadata["evacuation"];
                    }
                    foreach (var columnInfo in conf["columninfo"])
                    {
                        // The generated timestamp columns are not shown. For collection "plant",
                        // the rows "plant-TIMESTAMP" and "plant-TIMESTAMP_EP" are skipped.
                        if (columnInfo["name"].ToString() != (collection_name + "-TIMESTAMP") && columnInfo["name"].ToString() != (collection_name + "-TIMESTAMP_EP"))
                        {
                            string name = columnInfo["name"].ToString();
                            string type = columnInfo["type"].ToString();
                            string property = columnInfo["property"].ToString();
                            string format = columnInfo["format"].ToString();
                            string address = columnInfo["address"].ToString();
                            // The fifth value, the address, is kept as a sub-item. The list view
                            // has only four column headers, so it is not displayed, but the save
                            // and update handlers read it back at index 4.
                            ListViewItem item = new ListViewItem(new[] { name, type, property, format, address });
                            item.Name = name;
                            item.Text = name;
                            listViewUpdatedColumnInfoList.Items.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : get_Metadata \nTask : Getting metadata from MongoDB \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return true;
        }

        /// <summary>
        /// Applies the type, property and format selectors to every selected row. A row keeps its
        /// type or property when that selector has no selection. Its format is rebuilt only when
        /// both date and time are chosen, and is otherwise reset to "none".
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // Selected rows are copied to plain dictionaries first, because the loop below
                // removes and reinserts rows in the list view.
                List<Dictionary<string, string>> updatedColumn = new List<Dictionary<string, string>>();
                if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem item in listViewUpdatedColumnInfoList.SelectedItems)
                    {
                        Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                        columnInfo["name"] = item.SubItems[0].Text;
                        columnInfo["type"] = item.SubItems[1].Text;
                        columnInfo["property"] = item.SubItems[2].Text;
                        columnInfo["format"] = item.SubItems[3].Text;
                        columnInfo["address"] = item.SubItems[4].Text;
                        updatedColumn.Add(columnInfo);
                    }
                    foreach (Dictionary<string, string> column in updatedColumn)
                    {
                        string name = column["name"];
                        string type = column["type"];
                        string property = column["property"];
                        string format = column["format"];
                        string address = column["address"];
                        if (comboBoxColumnDataType.SelectedIndex >= 0) type = comboBoxColumnDataType.SelectedItem.ToString();
                        if (comboBoxColumnProperty.SelectedIndex >= 0) property = comboBoxColumnProperty.SelectedItem.ToString();
                        if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                        {
                            string[] delimits = { " > " };
                            // Each format entry is split on " > " and only the part before it is
                            // used. For example, the date item "X > x" and the time item "Y > y"
                            // give the format "X Y".
                            string[] dateFormat = comboBoxDateFormat.SelectedItem.ToString().Split(delimits, StringSplitOptions.None);
                            string[] timeFormat = comboBoxTimeFormat.SelectedItem.ToString().Split(delimits, StringSplitOptions.None);
                            format = dateFormat[0] + " " + timeFormat[0];
                        }
                        else format = "none";

                        ListViewItem item = new ListViewItem(new[] { name, type, property, format,address });
                        item.Name = name;
                        item.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                        for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                        {
                            // Rows are matched by their text, which the string-array constructor
                            // sets to the name. The matching row is replaced in place at the same
                            // index.
                            if (listViewUpdatedColumnInfoList.Items[i].Text == item.Text)
                            {
                                listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                                listViewUpdatedColumnInfoList.Items.Insert(i, (ListViewItem)item.Clone());
                                Dictionary<string, string> new_grouping = new Dictionary<string, string>();
                                new_grouping["name"] = item.SubItems[0].Text;
                                new_grouping["type"] = item.SubItems[1].Text;
                                new_grouping["property"] = item.SubItems[2].Text;
                                new_grouping["format"] = item.SubItems[3].Text;
                                // Any earlier entry for the same name is removed before adding, so
                                // GroupingUpdate keeps one entry per column. The address is not
                                // part of these entries.
                                foreach (var update in GroupingUpdate)
                                {
                                    if (update["name"].ToString() == item.SubItems[0].Text)
                                    {
                                        GroupingUpdate.Remove(update);
                                        break;
                                    }

                                }
                                GroupingUpdate.Add(new_grouping);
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

        /// <summary>
        /// Validates the form and sends the column list to the service, creating the data source
        /// for "NEW" and updating it otherwise. When the table type or client IP is missing, the
        /// matching label turns red and nothing is sent.
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxMedatataType.SelectedIndex == -1 || textBoxClientIP.Text == "")
                {
                    if (comboBoxMedatataType.SelectedIndex == -1)
                    {
                        MetadataType = "";
                        labelTableType.ForeColor = Color.Red;
                    }
                    else labelTableType.ForeColor = Color.Black;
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
                    // Counts rows whose property is "sort". The save below goes ahead when that
                    // count is 0 or 1.
                    int cnt = 0;
                    foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                    {
                        if (item.SubItems[2].Text == "sort")
                        {
                            cnt++;
                        }
                    }
                    if (cnt <= 1)
                    {
                        // Each row becomes a tag record. Here the type goes under "data_type",
                        // whereas the update handler uses "type".
                        List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
                        foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                        {
                            Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                            columnInfo["name"] = item.SubItems[0].Text;
                            columnInfo["data_type"] = item.SubItems[1].Text;
                            columnInfo["property"] = item.SubItems[2].Text;
                            columnInfo["format"] = item.SubItems[3].Text;
                            columnInfo["address"] = item.SubItems[4].Text;
                            ColumnDetails.Add(columnInfo);
                        }
                        MQTTRequest["tags"] = ColumnDetails;
                        MQTTRequest["type"] = MetadataType;
                        if (operationTypes == "NEW")
                        {
                            MQTTRequest["collection_name"] = Collection;
                        }
                        else
                        {
                            // An update sends the previously stored name as collection_name and
                            // the text box value as new_collection_name, so the service can rename
                            // the collection.
                            MQTTRequest["collection_name"] = MQTTRequest["old_name"];
                            MQTTRequest["new_collection_name"] = Collection;
                        }
                        MQTTRequest["dstype"] = "MQTT";
                        string _mqttRequest = JsonConvert.SerializeObject(MQTTRequest, Formatting.Indented);
                        string output;
                        if (operationTypes == "NEW")
                        {
                            // The save button is disabled only for a create. Every path that
                            // completes the request re-enables it, including the catch block.
                            buttonSave.Enabled = false;
                            output = JsonConvert.DeserializeObject<Dictionary<string, object>>(await (await httpClient.PostAsync(TargetURL + "/create_metadata", new StringContent(_mqttRequest, Encoding.UTF8, "application/json"))).Content.ReadAsStringAsync())["success"].ToString();
                        }
                        else
                        {
                            output = JsonConvert.DeserializeObject<Dictionary<string, object>>(await (await httpClient.PutAsync(TargetURL + "/create_metadata", new StringContent(_mqttRequest, Encoding.UTF8, "application/json"))).Content.ReadAsStringAsync())["success"].ToString();
                        }
                        // "True" is the string form of a JSON boolean true; "EXIST" and "False"
                        // are the other outcomes handled.
                        if (output == "True")
                        {
                            // Refreshes the owning form's data sources. The stored old name then
                            // becomes the current name, so a second save from this form renames
                            // from it.
                            ds.LoadDataSources();
                            MQTTRequest["old_name"] = Collection;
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
                        buttonSave.Enabled = true;
                    }
                    else
                    {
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
                buttonSave.Enabled = true;
                MessageBox.Show("Function : Save Metadata \nTask : Save tags of MQTT \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Keeps MetadataType in step with the combo. Clearing the selection leaves the last value
        /// in place.
        /// </summary>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
            }
        }


        /// <summary>
        /// Copies ticked leaf tags into the column list. A ticked folder node adds every leaf below
        /// it through browse_nodes. Rows already present by name are skipped.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                    if (checkedNodes.Count > 0)
                    {
                        foreach (var ColumnInfo in checkedNodes)
                        {
                            // Leaves are recognised by image index 1, which MQTTTopic and add_node
                            // assign only to nodes that end a tag path.
                            if (ColumnInfo.SelectedImageIndex == 1)
                            {
                                // FullPath joins node texts with the tree's separator, a backslash
                                // by default, so "Area\Line\Temp" becomes "Area_Line_Temp". The
                                // data type comes from the leaf's Tag.
                                string name = ColumnInfo.FullPath.Replace("\\", "_");
                                ListViewItem item = new ListViewItem(new[] { name, ColumnInfo.Tag.ToString(), "none", "none", name.Replace("//", "_") });
                                item.Name = name;
                                item.Text = name;
                                item.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                                if (!listViewUpdatedColumnInfoList.Items.ContainsKey(item.Name))
                                    listViewUpdatedColumnInfoList.Items.Add(item);
                                this.listViewUpdatedColumnInfoList.Refresh();
                            }
                            else
                            {
                                browse_nodes(ColumnInfo);
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : add tags \nTask : Adding new tags \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        
        /// <summary>
        /// Depth-first walk under a folder node that adds each leaf tag the same way
        /// buttonAdd_Click does. Nested folders are handled by recursion, and leaves already in the
        /// list are skipped.
        /// </summary>
        public void browse_nodes(TreeNode node)
        {
            foreach (var ColumnInfo in node.Nodes)
            {
                if (((TreeNode)ColumnInfo).SelectedImageIndex == 1)
                {
                    string name = ((TreeNode)ColumnInfo).FullPath.Replace("\\", "_");
                    ListViewItem item = new ListViewItem(new[] { name, ((TreeNode)ColumnInfo).Tag.ToString(), "none", "none", name.Replace("//","_") });
                    item.Name = name;
                    item.Text = name;
                    item.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                    if (!listViewUpdatedColumnInfoList.Items.ContainsKey(item.Name))
                        listViewUpdatedColumnInfoList.Items.Add(item);
                    this.listViewUpdatedColumnInfoList.Refresh();
                }
                else
                {
                    browse_nodes(((TreeNode)ColumnInfo));
                }
            }
        }

        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            try
            {
                bool flag = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : add all tags \nTask : Adding all new tags \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the selected rows and records each removed name in GroupingDelete.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                    // Rows are matched by their string form, which for a ListViewItem includes its
                    // text.
                    List<string> selected = new List<string>();
                    foreach (var item in listViewUpdatedColumnInfoList.SelectedItems)
                    {
                        selected.Add(item.ToString());
                    }
                    foreach (string s in selected)
                    {
                        for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                        {
                            if (listViewUpdatedColumnInfoList.Items[i].ToString() == s)
                            {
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

        /// <summary>
        /// Asks the service for the available topic names and appends them to the topic combo. The
        /// designer sorts that combo, so the names appear in order. The loader is shown during the
        /// request and closed on every outcome.
        /// </summary>
        public async void find_topic()
        {
            try
            {
                if (!bw.IsBusy) bw.RunWorkerAsync();
                System.Threading.Thread.Sleep(1000);
                string _mqttRequest1 = JsonConvert.SerializeObject(MQTTRequest, Formatting.Indented);
                HttpResponseMessage response1 = await httpClient.PostAsync(TargetURL + "/find_topics", new StringContent(_mqttRequest1, Encoding.UTF8, "application/json"));
                Dictionary<string, object> responseString1 = JsonConvert.DeserializeObject<Dictionary<string, object>>(await response1.Content.ReadAsStringAsync());
                if (responseString1["success"].ToString().ToLower() == "true")
                {
                    // The result entry is JSON text holding a list of topic names. An empty list
                    // adds nothing but still closes the loader.
                    List<string> table_list = JsonConvert.DeserializeObject<List<string>>(responseString1["result"].ToString());
                        if (table_list.Count > 0)
                        {
                            List<string> data_source = new List<string>();
                            foreach (string table in table_list)
                                comboBoxMQTTTopics.Items.Add(table);
                            comboBoxMQTTTopics.DropDownStyle = ComboBoxStyle.DropDownList;
                        }
                    closeLoader();
                    bw.CancelAsync();
                }
                else
                {
                    closeLoader();
                    bw.CancelAsync();
                    MessageBox.Show("Function : Find Topic \nTask : Finding topic names of MQTT \nError: Not able to connect MQTT Server", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                closeLoader();
                bw.CancelAsync();
                MessageBox.Show("Function : Find Topic \nTask : Finding topic names of MQTT \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Connector Event

        /// <summary>
        /// Prepares the form on load: it clears the owner's export request, binds the four selector
        /// combos to the shared lists in common, and discovers topics unless the form is opening an
        /// existing source. A caller editing an existing source needs operationTypes set to
        /// "UPDATE" before the form loads, or discovery runs as for a new one.
        /// </summary>
        private void Connector_Load(object sender, EventArgs e)
        {
            try
            {
                ds.ExportRequest.Clear();
                TargetURL = targetUrl();
                comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
                comboBoxColumnProperty.DropDownHeight = 80;
                // Each selector starts with no selection. The update handler treats SelectedIndex
                // -1 as "keep the row's current value", so a bound default would otherwise
                // overwrite rows.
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
                    find_topic();
                }
                MQTTRequest["dstype"] = "MQTT";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : load \nTask : initiate MQTT metadata creation \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Records every row name in GroupingDelete before clearing the whole list.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                {
                    GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                }
                listViewUpdatedColumnInfoList.Items.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : remove all tags \nTask : Removing All tags \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the service base address from a fixed local host and port, stores it in
        /// TargetURL, and returns it. Callers append endpoint paths such as "/discover_topic".
        /// </summary>
        public string targetUrl()
        {
            string ipaddress = "127.0.0.1";
            string port = "60014";
            return TargetURL = "http://" + ipaddress + ":" + port + "/connector/mqtt";
        }

        /// <summary>
        /// This method will redirect the control configure evacuation page.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog receives every row typed "time" as a possible time key, plus the data
            // source type, operation type and any saved evacuation settings, and is shown modally.
            try
            {
                ExportImport_Evacuation ev = new ExportImport_Evacuation(ds);
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                {
                    if (item.SubItems[1].Text == "time")
                    {
                            ev.timekey.Add(item.SubItems[0].Text);
                    }
                }
                ev.Request["dstype"] = MQTTRequest["dstype"];
                ev.Request["operationtype"] = operationTypes;
                if (MQTTRequest.ContainsKey("evacuation")) ev.Request["evacuation"] = MQTTRequest["evacuation"];
                ev.ShowDialog();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Evacuation \nTask : To take backup of collection backup \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For a new source, picking a topic clears the column list, the selectors, the collection
        /// name and the interval, then discovers that topic's tags. In update mode the topic is
        /// fixed, so the change is ignored.
        /// </summary>
        private void comboBoxMQTTTopics_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (operationTypes != "UPDATE")
                {
                    listViewUpdatedColumnInfoList.Items.Clear();
                    if (comboBoxMedatataType.SelectedIndex != -1 || comboBoxColumnDataType.SelectedIndex != -1 || comboBoxColumnProperty.SelectedIndex != -1)
                    {
                        comboBoxMedatataType.SelectedIndex = -1;
                        comboBoxColumnDataType.SelectedIndex = -1;
                        comboBoxColumnProperty.SelectedIndex = -1;
                    }
                    textBoxCollectionName.Text = "";
                    textBoxFrequency.Text = "";
                    MQTTTopic(comboBoxMQTTTopics.SelectedItem.ToString(), "NEW");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : topic index change \nTask : finding tags of selected topic \nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void comboBoxTimeFormat_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps checkedNodes in step with the tick boxes without duplicates. Ticking a folder does
        /// not tick its children, but buttonAdd_Click still walks below it.
        /// </summary>
        private void treeViewColumns_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Checked)
                {
                    if (!checkedNodes.Contains(e.Node))
                        checkedNodes.Add(e.Node);
                }
                if (!e.Node.Checked)
                    checkedNodes.Remove(e.Node);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, BelmeTor.BRAND_NAME_REG, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Flips flag1 and sets every root node's tick to its opposite. The first click ticks all
        /// roots and the next one clears them. Each change goes through treeViewColumns_AfterCheck,
        /// and the loader is shown for the duration.
        /// </summary>
        private void SelectAllTags_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy) bw.RunWorkerAsync();
            System.Threading.Thread.Sleep(1000);
            flag1 = !flag1;
            for (int i = 0; i < treeViewColumns.Nodes.Count; i++)
            {
                treeViewColumns.Nodes[i].Checked = !flag1;
            }
            closeLoader();
            bw.CancelAsync();
        }
        #endregion
    }

    

}
