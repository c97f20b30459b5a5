/*
 * Lets a user build an EtherNet/IP CompactLogix data source and save it as JSON to a local
 * connector service. On load, the form fills its tree from a PLC browse call. For an update it
 * also reloads stored metadata into the column list and trigger controls. Tags come from that tree
 * or from an uploaded CSV and are copied into a checked list view, where each row gets a data
 * type, property, date/time format and access mode. The shared Request dictionary, supplied by the
 * caller with at least "operationtype", is the body for the browse, metadata and save calls, and
 * each step adds or removes keys in it. Long UI work is wrapped by a BackgroundWorker that shows a
 * modal loader on another thread until closeLoader is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace BelmeTor
{
    public partial class EthernetIP_CompactLogix : Form
    {
        /// <summary>
        /// One client shared by every instance of this form. Its timeout can only be changed before
        /// its first request, so the constructor sets it only when it differs.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// MetadataType holds the Table Type chosen in comboBoxMedatataType and is sent as "type".
        /// TargetURL is filled by targetUrl() during Load and is the base for the browse and save
        /// endpoints.
        /// </summary>
        public string DATASOURCE_ID, MetadataType, TargetURL, delay;
        /// <summary>
        /// Request body shared by browse, metadata and save. Keys read here without checks
        /// ("operationtype", "projectname", "ipaddress") must already exist when those steps run,
        /// or the indexer throws.
        /// </summary>
        public Dictionary<string, object> Request = new Dictionary<string, object>();
        /// <summary>
        /// Metadata records returned by get-metadata. metadata() overwrites it each time it runs.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        public Dictionary<string, object> TagRequest = new Dictionary<string, object>();
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Names of rows removed from the column list. A name comes off this list again when the
        /// same tag is added back by add_nodes.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();
        /// <summary>
        /// Toggles for the two Select All buttons, starting true. Each click flips the flag and
        /// sets every item to its negation, so the first click checks all and the next unchecks
        /// all.
        /// </summary>
        private bool flag = true, flag1 = true;
        /// <summary>
        /// Copied from Request["operationtype"] by metadata(). Save sends "UPDATE" as OperationType
        /// only when it equals "UPDATE", and "NEW" otherwise.
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// Tree nodes whose check box is currently on, kept in sync by treeViewTags_AfterCheck and
        /// read by buttonAdd_Click and buttonCollapse_Click.
        /// </summary>
        public List<TreeNode> checkedNodes = new List<TreeNode>();
        /// <summary>
        /// Owning form. Save reads its ExportRequest and calls LoadDataSources on it, and it is
        /// passed on to the evacuation dialog.
        /// </summary>
        BelmeTor ds = null;

        /// <summary>
        /// Stores the owner before building controls, replaces the designer icon when a file is
        /// available, and hooks the loader worker. It does not start the worker; each long action
        /// does that itself.
        /// </summary>
        public EthernetIP_CompactLogix(BelmeTor d)
        {
            ds = d;
            InitializeComponent();
            try
            {
                // A missing or unreadable icon.ico is ignored, so the form keeps the icon set by
                // InitializeComponent.
                this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {
            }
            // Thirty minutes allows slow browse and metadata calls. The inequality check skips the
            // assignment once another instance has set it, because changing Timeout after the
            // shared client has sent a request throws.
            if (httpClient.Timeout != TimeSpan.FromMinutes(30)) httpClient.Timeout = TimeSpan.FromMinutes(30);

            // Cancellation is how closeLoader tells a loader that has not appeared yet to close
            // itself once it is shown.
            bw.WorkerSupportsCancellation = true;

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
        }
        /// <summary>
        /// Runs bw_DoWork, whose only job is to keep the loader dialog open off the UI thread.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        public string fpath = "";
        /// <summary>
        /// Number of rows shown in lblcount. It goes up for each row added from the tree or
        /// metadata, down for each removed row, and back to zero on reset.
        /// </summary>
        public int cnt = 0;
        /// <summary>
        /// Current loader dialog. bw_DoWork replaces it on each run, and closeLoader closes
        /// whichever instance it holds at that moment.
        /// </summary>
        private loader loader = new loader();
        /// <summary>
        /// Tooltip for the owner-drawn trigger combo boxes, apart from the designer's toolTip2 used
        /// on the buttons.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// Runs on the worker thread and opens the loader as a modal dialog there. It returns only
        /// when closeLoader closes it, and exceptions, including cross-thread ones, are
        /// swallowed.
        /// </summary>
        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A new loader for each run, because a closed and disposed dialog cannot be shown
                // again.
                this.loader = new loader();
                this.loader.Shown += (s, a) => { if (bw.CancellationPending) ((Form)s).Close(); };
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
            bw.CancelAsync();
            // Copied to a local so the queued close acts on this instance even if a later run
            // replaces the field.
            loader l = this.loader;
            if (l != null && !l.IsDisposed && l.IsHandleCreated) l.BeginInvoke(new MethodInvoker(() => l.Close()));
        }
        /// <summary>
        /// Shows the loader for about one second, expands every tree node on the UI thread, then
        /// closes the loader.
        /// </summary>
        private void buttonExpand_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            // The fixed 1 s pause gives the worker time to create and show the loader before the
            // blocking work starts. If it has not appeared by then, it closes itself once shown.
            Thread.Sleep(1000);
            treeViewTags.ExpandAll();
            closeLoader();
            bw.CancelAsync();
        }
        private void buttonCollapse_Click(object sender, EventArgs e)
        {
            // With any node checked this collapses the selected node, if one is selected.
            if (checkedNodes.Count > 0)
                treeViewTags.SelectedNode?.Collapse();
            else
                treeViewTags.CollapseAll();
        }

        public string targetUrl()
        {
            string ip = "127.0.0.1";
            string port = "60021";
            return TargetURL = "http://" + ip + ":" + port + "/connector/ethernet_ip";
        }

        /// <summary>
        /// Copies every tree node that is still checked into the column list through add_nodes.
        /// Nodes later unchecked are skipped even if they are still in checkedNodes. Any error
        /// closes the loader without a message.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bw.IsBusy)
                    bw.RunWorkerAsync();
                Thread.Sleep(1000);
                if (checkedNodes.Count > 0)
                {
                    foreach (TreeNode node in checkedNodes)
                        if (node.Checked)
                            add_nodes(node);
                }
                closeLoader();
                bw.CancelAsync();
            }
            catch
            {
                closeLoader();
                bw.CancelAsync();
            }
        }
        /// <summary>
        /// Turns a tree node into list rows. A node with children is walked recursively, and each
        /// child drawn with image 1 (a tag) becomes a row, while other children are walked again. A
        /// node without children becomes a row itself. Each row reads "datatype" and "mode" from
        /// the node's Tag, which must be a Dictionary&lt;string, string&gt; with both keys. For
        /// example, a browsed array "Arr" of size 2 gives rows "Arr[0]" and "Arr[1]", each with
        /// Arr's data type and mode "r".
        /// </summary>
        public void add_nodes(TreeNode node)
        {
            try
            {
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode obj in node.Nodes)
                    {
                        if (obj.ImageIndex == 1)
                        {
                            Dictionary<string, string> tag_data = new Dictionary<string, string>();
                            tag_data = (Dictionary<string, string>)obj.Tag;
                            // The row starts with property and format "none" until
                            // buttonUpdateColumnDetails_Click changes them.
                            ListViewItem item = new ListViewItem(new string[] { obj.Name.ToString(), tag_data["datatype"].ToString(), "none", "none", tag_data["mode"].ToString() });
                            item.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                            // Name is the key used by Items.ContainsKey in the extra-logging check
                            // during Save.
                            item.Name = obj.Name.ToString();
                            listViewUpdatedTagInfoList.Items.Add(item);
                            // A tag removed earlier and now added back is no longer listed for
                            // deletion.
                            if (GroupingDelete.Contains(item.SubItems[0].Text))
                                GroupingDelete.Remove(item.SubItems[0].Text);
                            // Refreshing per row keeps the list and count visible while a large
                            // branch is added.
                            listViewUpdatedTagInfoList.Refresh();
                            cnt++;
                            lblcount.Text = cnt.ToString();
                            this.Refresh();
                        }
                        else
                        {
                            add_nodes(obj);
                        }
                    }
                }
                else
                {
                    // Leaf case: CSV nodes and browsed scalar tags arrive here directly.
                    Dictionary<string, string> tag_data = new Dictionary<string, string>();
                    tag_data = (Dictionary<string, string>)node.Tag;
                    ListViewItem item = new ListViewItem(new string[] { node.Name.ToString(), tag_data["datatype"].ToString(), "none", "none", tag_data["mode"].ToString() });
                    item.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                    item.Name = node.Name.ToString();
                    listViewUpdatedTagInfoList.Items.Add(item);
                    if (GroupingDelete.Contains(item.SubItems[0].Text))
                        GroupingDelete.Remove(item.SubItems[0].Text);
                    listViewUpdatedTagInfoList.Refresh();
                    cnt++;
                    lblcount.Text = cnt.ToString();
                    this.Refresh();
                }
            }
            catch (Exception m)
            {
                // Rows added before a failing node stay in the list, and the count includes them.
                MessageBox.Show(m.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Clears rows and count only. GroupingDelete, the tree's check boxes and checkedNodes stay
        /// as they were.
        /// </summary>
        private void buttonResetList_Click(object sender, EventArgs e)
        {
            listViewUpdatedTagInfoList.Items.Clear();
            cnt = 0;
            lblcount.Text = cnt.ToString();
            this.Refresh();
        }
        /// <summary>
        /// Owner-draw handler for the list's header: column 0 gets a check box drawn from the
        /// header's Tag, and other columns use default drawing.
        /// </summary>
        private void listViewUpdatedTagInfoList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                e.DrawBackground();
                bool _checked;
                try
                {
                    // A null Tag converts to false. A Tag that cannot be read as a boolean throws,
                    // and the catch treats it as unchecked.
                    _checked = Convert.ToBoolean(e.Header.Tag);
                }
                catch (Exception)
                {
                    _checked = false;
                }
                // The box is inset 4 px from the left and 7 px from the top of the header cell.
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.Left + 4, e.Bounds.Top + 7), _checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                e.DrawText(TextFormatFlags.VerticalCenter);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Removes every checked row except rows whose text contains "Date_Time", records each
        /// removed name in GroupingDelete, then unchecks every remaining row.
        /// </summary>
        private void buttonRemoveTag_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            Thread.Sleep(1000);
            List<ListViewItem> collitems = new List<ListViewItem>();
            // Rows are collected first because removing while walking CheckedItems would change
            // that collection during the loop.
            foreach (ListViewItem ob in listViewUpdatedTagInfoList.CheckedItems)
            {
                // ListViewItem.ToString includes the item's text, so this matches rows whose name
                // contains "Date_Time".
                if (!ob.ToString().Contains("Date_Time"))
                    collitems.Add(ob);
            }
            foreach (ListViewItem item in collitems)
            {
                // Index is read again for each row because earlier removals shift later rows up.
                int index2 = item.Index;
                GroupingDelete.Add(listViewUpdatedTagInfoList.Items[index2].SubItems[0].Text);
                listViewUpdatedTagInfoList.Items.RemoveAt(index2);
                listViewUpdatedTagInfoList.Refresh();
                cnt--;
                lblcount.Text = cnt.ToString();
                this.Refresh();
            }
            // Resetting flag makes the next Select All click check every row.
            flag = true;
            for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
            {
                listViewUpdatedTagInfoList.Items[i].Checked = !flag;
            }
            closeLoader();
            bw.CancelAsync();
        }

        /// <summary>
        /// async void, so the caller cannot await it and exceptions here are not caught by the Load
        /// handler's try; they are shown here instead. It fills the form from stored metadata and
        /// can run at the same time as the tree browse in the Load handler.
        /// </summary>
        public async void metadata()
        {
            try
            {
                // Request itself is the body, so the server receives whatever keys the caller put
                // in it.
                var jsonstring = JsonConvert.SerializeObject(Request, Formatting.Indented);
                var response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/ethernet_ip/get-metadata/", new StringContent(jsonstring, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                // The response must be a JSON array of records. With more than one record, text
                // fields end up with the last record's values while column rows from all of them
                // are added.
                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                foreach (Dictionary<string, object> metadata in ConnectorList)
                {
                    textBoxClientIP.Text = metadata["clientip"].ToString();
                    comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                    // "conf" is parsed again because it is itself JSON. It gives the table name,
                    // database name, path and column list.
                    JObject conf = JObject.Parse(metadata["conf"].ToString());
                    textBoxCollectionName.Text = conf["table"].ToString();
                    // Stored back into Request so Save can later send them as "database",
                    // "project_name" and so on.
                    Request["projectname"] = conf["dbname"].ToString();
                    Request["server_path"] = conf["path"].ToString();
                    operationTypes = Request["operationtype"].ToString();
                    foreach (var columnInfo in conf["columninfo"])
                    {
                        // Rows with property "sort" are not shown. Save refuses to send a list
                        // that has any "sort" row.
                        if(columnInfo["property"].ToString()!= "sort")
                        {
                            string name = columnInfo["address"].ToString();
                            string type = columnInfo["type"].ToString();
                            string property = columnInfo["property"].ToString();
                            string format = columnInfo["format"].ToString();
                            string mode = columnInfo["mode"].ToString();
                            // Sub-item order name, type, property, format, mode matches the rows
                            // built by add_nodes, which Save reads by position.
                            ListViewItem item = new ListViewItem(new string[] { name, type, property, format,mode });
                            item.Name = name;
                            listViewUpdatedTagInfoList.Items.Add(item);
                            listViewUpdatedTagInfoList.Refresh();
                            cnt++;
                            lblcount.Text = cnt.ToString();
                        }
                    }
                    // Kept in Request so the evacuation dialog and Save can pass it on.
                    if (metadata.ContainsKey("evacuation")) 
                    {
                        Request["evacuation"] = metadata["evacuation"];
                    }
                    // trigger_data "type" selects the mode to restore: "timed", "triggered",
                    // "change" or "batch". Any other value leaves the mode controls untouched.
                    JObject trigger_data = JObject.Parse(metadata["trigger_data"].ToString());
                    if (trigger_data["type"].ToString() == "timed")
                    {
                        textBoxFrequency.Text = trigger_data["interval"].ToString();
                        radioButtonTriggers.Checked = false;
                    }
                    else if (trigger_data["type"].ToString() == "triggered")
                    {
                        radioButtonTriggers.Checked = true;
                        JArray tags_list = JArray.Parse(trigger_data["tags"].ToString());
                        foreach(var tags in tags_list)
                        {
                            // With two trigger tags, the one typed "True" is Trigger1 and the
                            // other is Trigger2, whose type holds the Rising or Falling condition.
                            // Save writes the same shape. Both names are added to both combo
                            // boxes.
                            if(tags["type"].ToString() == "True" && tags_list.Count == 2)
                            {
                                comboBoxTrigger1.Items.Add(tags["tag_info"]["name"].ToString());
                                comboBoxTrigger2.Items.Add(tags["tag_info"]["name"].ToString());

                                comboBoxTrigger1.SelectedItem = tags["tag_info"]["name"].ToString();
                            }
                            else if (tags["type"].ToString() != "True" && tags_list.Count == 2)
                            { 
                                comboBoxTrigger1.Items.Add(tags["tag_info"]["name"].ToString());
                                comboBoxTrigger2.Items.Add(tags["tag_info"]["name"].ToString());

                                comboBoxTrigger2.SelectedItem = tags["tag_info"]["name"].ToString();
                                comboBoxCondition.SelectedItem = tags["type"].ToString();
                            }
                            // With one trigger tag it goes to Trigger1, and its type is the
                            // condition.
                            if(tags_list.Count == 1)
                            {
                                comboBoxTrigger1.Items.Add(tags["tag_info"]["name"].ToString());
                                comboBoxTrigger1.SelectedItem = tags["tag_info"]["name"].ToString();
                                comboBoxCondition.SelectedItem = tags["type"].ToString();
                            }
                        }
                        // Any stored extra-logging entry turns the check box on and is put back in
                        // Request, where Save and its extra-logging check look for it.
                        if (trigger_data.ContainsKey("extra_logging"))
                        {
                            checkBoxExtLog.Checked = true;
                            Request["extra_logging"] = trigger_data["extra_logging"];
                        }
                    }
                    else if (trigger_data["type"].ToString() == "change")
                    {
                        // Only the first entry's "address" is used. The break stops after it.
                        radioButtonChanged.Checked = true;
                        JArray tags_list = JArray.Parse(trigger_data["tags"].ToString());
                        foreach (var tags in tags_list)
                        {
                            comboBoxTrigger1.Items.Add(tags["address"].ToString());
                            comboBoxTrigger1.SelectedItem = tags["address"].ToString();
                            break;
                        }
                    }
                    else if (trigger_data["type"].ToString() == "batch")
                    {
                        // Batch stores a start tag and optionally an interval tag and a default
                        // interval in seconds.
                        radioButtonBatch.Checked = true;
                        comboBoxTrigger1.Items.Add(trigger_data["start_tag"]["address"].ToString());
                        comboBoxTrigger1.SelectedItem = trigger_data["start_tag"]["address"].ToString();
                        if (trigger_data.ContainsKey("interval_tag"))
                        {
                            comboBoxTrigger2.Items.Add(trigger_data["interval_tag"]["address"].ToString());
                            comboBoxTrigger2.Text = trigger_data["interval_tag"]["address"].ToString();
                        }
                        if (trigger_data.ContainsKey("default_interval"))
                            textBox_default_interval.Text = trigger_data["default_interval"].ToString();
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Toggles every column-list row between checked and unchecked, as described at flag.
        /// </summary>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            Thread.Sleep(1000);
            flag = !flag;
            for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
            {
                listViewUpdatedTagInfoList.Items[i].Checked = !flag;
            }
            closeLoader();
            bw.CancelAsync();
        }
        /// <summary>
        /// Toggles only the top-level tree nodes. Each change raises AfterCheck, so the nodes enter
        /// or leave checkedNodes, and Add expands their children through add_nodes.
        /// </summary>
        private void SelectAllTags_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            Thread.Sleep(1000);
            flag1 = !flag1;
            for (int i = 0; i < treeViewTags.Nodes.Count; i++)
            {
                treeViewTags.Nodes[i].Checked = !flag1;
            }
            closeLoader();
            bw.CancelAsync();
        }


        /// <summary>
        /// Runs whenever this button's Checked state changes, in either direction.
        /// </summary>
        private void radioButtonRefreshRate_CheckedChanged(object sender, EventArgs e)
        {
            RefreshRateRadioButton();
        }

        private void radioButtonTriggers_CheckedChanged(object sender, EventArgs e)
        {
            TriggersRadioButton();
        }
        /// <summary>
        /// Rebuilds Trigger1 from the current column list. "None" is added first when there is at
        /// least one row. In Changed mode every tag is offered; in Batch and Triggers modes only
        /// rows typed "bool" are. Clearing the items also drops any earlier selection.
        /// </summary>
        public void TriggerComboBoxList()
        {
            try
            {
                comboBoxTrigger1.Items.Clear();
                for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                {
                    // "None" comes first so the user can clear the choice;
                    // comboBoxTrigger1_SelectedIndexChanged turns it into no selection.
                    if(!comboBoxTrigger1.Items.Contains("None"))comboBoxTrigger1.Items.Add("None");
                    if (radioButtonChanged.Checked)
                    {
                        if (!comboBoxTrigger1.Items.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))comboBoxTrigger1.Items.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);    
                    }
                    else if (radioButtonBatch.Checked)
                    {
                        if (listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "bool")
                        {
                            if (!comboBoxTrigger1.Items.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))comboBoxTrigger1.Items.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
                        }
                    }
                    else
                    {
                        if (listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "bool")
                        {
                            if (!comboBoxTrigger1.Items.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))comboBoxTrigger1.Items.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
                        }
                    }
                }
                // An empty list leaves no items, not even "None", and switches the form back to
                // interval mode.
                if (!(comboBoxTrigger1.Items.Count > 0))
                {
                    radioButtonRefreshRate.Checked = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds Trigger2 the same way. In Batch mode it offers "number" rows, used as the
        /// interval tag. Otherwise it offers "bool" rows, used as the second trigger.
        /// </summary>
        public void TriggerComboBoxList_2()
        {
            try
            {
                comboBoxTrigger2.Items.Clear();
                for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                {
                    if (!comboBoxTrigger2.Items.Contains("None")) comboBoxTrigger2.Items.Add("None");
                    if (radioButtonBatch.Checked)
                    {
                        if (listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "number")
                        {
                            if (!comboBoxTrigger2.Items.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text)) comboBoxTrigger2.Items.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
                        }
                    }
                    else
                    {
                        if (listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "bool")
                        {
                            if (!comboBoxTrigger2.Items.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text)) comboBoxTrigger2.Items.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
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
        /// Interval mode: only the frequency box is editable.
        /// </summary>
        public void RefreshRateRadioButton()
        {
            textBoxFrequency.Enabled = true;
            comboBoxTrigger1.Enabled = false;
            comboBoxTrigger2.Enabled = false;
            comboBoxCondition.Enabled = false;
            checkBoxExtLog.Enabled = false;
            textBox_default_interval.Enabled = false;
        }
        /// <summary>
        /// Triggers mode: both trigger tags, the condition and extra logging are editable, and the
        /// labels read Trigger1 and Trigger2.
        /// </summary>
        public void TriggersRadioButton()
        {
            textBoxFrequency.Enabled=false;
            comboBoxTrigger1.Enabled = true;
            comboBoxTrigger2.Enabled = true;
            comboBoxCondition.Enabled = true;
            checkBoxExtLog.Enabled = true;
            textBox_default_interval.Enabled = false;
            labelTrigger1.Text = "Trigger1";
            labelTrigger2.Text = "Trigger2";
        }
        /// <summary>
        /// Batch mode reuses the two trigger boxes as Start Tag and Interval Tag and enables the
        /// default interval box.
        /// </summary>
        public void BatchRadioButton()
        {
            textBoxFrequency.Enabled = false;
            comboBoxTrigger1.Enabled = true;
            comboBoxTrigger2.Enabled = true;
            comboBoxCondition.Enabled = false;
            checkBoxExtLog.Enabled = false;
            textBox_default_interval.Enabled = true;
            labelTrigger1.Text = "Start Tag";
            labelTrigger2.Text = "Interval Tag";
        }

        /// <summary>
        /// Applies the chosen column settings to every checked row. A combo box with no selection
        /// (index -1, as Load leaves them) keeps that field's old value, except format, which
        /// becomes "none" unless both a date and a time format are chosen.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            try
            {

                string name, type, property, format, mode;
                List<Dictionary<string, string>> collitems = new List<Dictionary<string, string>>();
                // Checked rows are copied to dictionaries first because the loop below replaces
                // list items, which would disturb CheckedItems.
                if (listViewUpdatedTagInfoList.CheckedItems.Count > 0)
                {
                    foreach (ListViewItem ob in listViewUpdatedTagInfoList.CheckedItems)
                    {
                        Dictionary<string, string> d = new Dictionary<string, string>();
                        d["name"] = ob.SubItems[0].Text;
                        d["type"] = ob.SubItems[1].Text;
                        d["property"] = ob.SubItems[2].Text;
                        d["format"] = ob.SubItems[3].Text;
                        d["mode"] = ob.SubItems[4].Text;
                        collitems.Add(d);
                    }
                    foreach (Dictionary<string, string> item in collitems)
                    {
                        name = item["name"];
                        type = item["type"];
                        property = item["property"];
                        format = item["format"];
                        mode = item["mode"];

                        if (comboBoxColumnDataType.SelectedIndex >= 0)
                            type = comboBoxColumnDataType.SelectedItem.ToString();

                        if (comboBoxColumnProperty.SelectedIndex >= 0)
                            property = comboBoxColumnProperty.SelectedItem.ToString();

                        if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                        {
                            string[] sep = new string[] { " > " };
                            // Each format item is split on " > " and only the part before it is
                            // kept. A date item "D > d" and a time item "T > t" give the format "D
                            // T".
                            String[] _spl_date_fmt = comboBoxDateFormat.SelectedItem.ToString().Split(sep, StringSplitOptions.None);
                            String[] _spl_time_fmt = comboBoxTimeFormat.SelectedItem.ToString().Split(sep, StringSplitOptions.None);
                            format = _spl_date_fmt[0] + " " + _spl_time_fmt[0];
                        }
                        else
                            format = "none";
                        if (comboBoxMode.SelectedIndex >= 0)
                        {
                            // Display names map to the short codes Save sends: read → r, write →
                            // w, read+write → r+w.
                            if(comboBoxMode.SelectedItem.ToString() == "read")
                            {
                                mode = "r";
                            }
                            else if(comboBoxMode.SelectedItem.ToString() == "write")
                            {
                                mode = "w";
                            }
                            else if(comboBoxMode.SelectedItem.ToString() == "read+write")
                            {
                                mode = "r+w";
                            }
                        }
                        ListViewItem item2 = new ListViewItem(new string[] { name, type, property, format, mode });
                        item2.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                        // The row is replaced rather than edited, and the replacement stays
                        // checked so more updates can be applied. The clone carries no Name, so it
                        // is given the tag's name for key lookups such as the extra-logging check.
                        for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                        {
                            // Matches by first-column text, so every row with the same name is
                            // replaced.
                            if (listViewUpdatedTagInfoList.Items[i].Text == item2.Text)
                            {
                                listViewUpdatedTagInfoList.Items.RemoveAt(i);
                                listViewUpdatedTagInfoList.Items.Insert(i, (ListViewItem)item2.Clone());
                                listViewUpdatedTagInfoList.Items[i].Checked = true;
                                listViewUpdatedTagInfoList.Items[i].Name = name;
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
            MetadataType = comboBoxMedatataType.SelectedItem.ToString();
            textBoxCollectionName.Text = textBoxCollectionName.Text;
        }

        private void buttonSave_Click_1(object sender, EventArgs e)
        {
            // The save is valid when the table type, client IP, at least one listed tag and the
            // inputs of the chosen mode are all set. Because of operator precedence the trailing
            // "|| radioButtonBatch.Checked && ..." is a separate alternative, so in batch mode the
            // save is also blocked when the Start Tag has no selection or the default interval is
            // not a whole number.
            bool invalid = !(comboBoxMedatataType.SelectedIndex != -1
                && textBoxClientIP.Text != ""
                && (!radioButtonRefreshRate.Checked || int.TryParse(textBoxFrequency.Text, out _))
                && (!radioButtonTriggers.Checked
                    || (comboBoxTrigger1.SelectedIndex != -1 || comboBoxTrigger2.SelectedIndex != -1)
                    && comboBoxCondition.SelectedIndex != -1)
                && listViewUpdatedTagInfoList.Items.Count > 0
                && (!radioButtonChanged.Checked || comboBoxTrigger1.SelectedIndex != -1))
                || radioButtonBatch.Checked
                && (comboBoxTrigger1.SelectedIndex == -1
                    || !int.TryParse(textBox_default_interval.Text, out _));
            // Invalid input only recolors labels: red marks a missing or bad field and black a
            // good one. Only the controls for the active mode are checked.
            if (invalid)
            {
                if (comboBoxMedatataType.SelectedIndex == -1)
                {
                    MetadataType = "";
                    labelTableType.ForeColor = Color.Red;
                }
                else
                    labelTableType.ForeColor = Color.Black;
                if (radioButtonRefreshRate.Checked)
                {
                    if (!int.TryParse(textBoxFrequency.Text, out _))
                        radioButtonRefreshRate.ForeColor = Color.Red;
                    else
                    {
                        Frequency = textBoxFrequency.Text;
                        radioButtonRefreshRate.ForeColor = Color.Black;
                    }
                }
                else if (radioButtonTriggers.Checked)
                {
                    // The condition check runs second, so its result decides the final color of
                    // the Triggers label.
                    if (comboBoxTrigger1.SelectedIndex == -1 && comboBoxTrigger2.SelectedIndex == -1)
                    {
                        radioButtonTriggers.ForeColor = Color.Red;
                    }
                    else
                    {
                        radioButtonTriggers.ForeColor = Color.Black;
                    }
                    if (comboBoxCondition.SelectedIndex == -1)
                    {
                        radioButtonTriggers.ForeColor = Color.Red;
                    }
                    else
                    {
                        radioButtonTriggers.ForeColor = Color.Black;
                    }
                }
                else if(radioButtonChanged.Checked)
                {
                    if (comboBoxTrigger1.SelectedIndex == -1)
                        radioButtonChanged.ForeColor = Color.Red;
                    else
                    {
                        radioButtonChanged.ForeColor = Color.Black;
                    }
                }
                else if (radioButtonBatch.Checked)
                {
                    if (comboBoxTrigger1.SelectedIndex == -1)
                    {
                        labelTrigger1.ForeColor = Color.Red;
                    }
                    else
                    {
                        labelTrigger1.ForeColor = Color.Black;
                    }
                    if (comboBoxTrigger2.SelectedIndex == -1)
                    {
                        labelTrigger2.ForeColor = Color.Red;
                    }
                    else
                    {
                        labelTrigger2.ForeColor = Color.Black;
                    }
                    if (!int.TryParse(textBox_default_interval.Text, out _))
                    {
                        labeldefault_interval.ForeColor = Color.Red;
                    }
                    else
                        labeldefault_interval.ForeColor = Color.Black;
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
                // Each flag is 1 when its check passes. ip and op mean the selected Trigger1 and
                // Trigger2 name rows in the column list, and a box with no selection passes. sf
                // means extra logging is valid or not in use. In interval mode all three stay 0
                // and are not consulted.
                int ip = 0, op = 0, sf = 0;
                if (!radioButtonRefreshRate.Checked)
                {
                    if (comboBoxTrigger1.SelectedIndex != -1)
                    {
                        for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                        {
                            if (listViewUpdatedTagInfoList.Items[i].SubItems[0].Text == comboBoxTrigger1.SelectedItem.ToString())
                            {
                                ip = 1;
                            }
                        }
                    }
                    else
                        ip = 1;

                    if (comboBoxTrigger2.SelectedIndex != -1)
                    {
                        for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                        {
                            if (listViewUpdatedTagInfoList.Items[i].SubItems[0].Text == comboBoxTrigger2.SelectedItem.ToString())
                            {
                                op = 1;
                            }
                        }
                    }
                    else
                        op = 1;
                    // Extra logging counts only while its box is enabled, which is Triggers mode.
                    if (checkBoxExtLog.Checked && checkBoxExtLog.Enabled)
                    {
                        if (Request.ContainsKey("extra_logging"))
                        {
                            Dictionary<string, object> extralogging = new Dictionary<string, object>();
                            try
                            {

                                // The entry may be a JObject from metadata, whose text is JSON and
                                // parses directly. A plain dictionary's ToString is its type name,
                                // which fails to parse, so the catch serializes the object and
                                // reads it back.
                                object obj = Request["extra_logging"];

                                extralogging = JsonConvert.DeserializeObject<Dictionary<string, object>>(obj.ToString());
                            }
                            catch
                            {
                                string json = JsonConvert.SerializeObject(Request["extra_logging"]);
                                extralogging = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
                            }
                            // Extra logging passes only when both the step tag and the log tag are
                            // keys in the column list. Items are keyed by ListViewItem.Name, which
                            // is set when a tag is added from the tree, loaded from metadata or its
                            // column details are updated. If Request has no "extra_logging" entry,
                            // sf stays 0 and the save is refused.
                            if (listViewUpdatedTagInfoList.Items.ContainsKey(extralogging["step_tag_name"].ToString()) && listViewUpdatedTagInfoList.Items.ContainsKey(extralogging["log_tag_name"].ToString()))
                                sf = 1;
                        }
                    }
                    else
                        sf = 1;
                }
                // Trigger-list checks are reported before extra-logging checks, and either one
                // stops the save.
                if ((ip == 0 || op == 0) && !radioButtonRefreshRate.Checked)
                {
                    MessageBox.Show("Selected tag from trigger list not available in updated column list", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (sf == 0 && checkBoxExtLog.Checked && !radioButtonRefreshRate.Checked)
                {
                    MessageBox.Show("You have selected extra logging.,\nEither tag selected in extra logging is not present in Tag list or\nyou have not selected used valid parameters for extra logging.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // j starts at 1 and counts "sort" rows, so j == 1 means there are none. For
                    // example, two rows with property "batch" give batchCount 2, which blocks the
                    // save and shows the batch warning.
                    int j = 1;
                    int batchCount = 0,endTimecount=0,startCount=0;
                    foreach (ListViewItem tagdata in listViewUpdatedTagInfoList.Items)
                    {
                        if(tagdata.SubItems[2].Text == "batch")
                            batchCount++;
                        else if (tagdata.SubItems[2].Text == "end time")
                            endTimecount++;
                        else if (tagdata.SubItems[2].Text == "start time")
                            startCount++;
                        if (tagdata.SubItems[2].Text == "sort")
                        {
                            j++;
                        }
                    }
                    if(j == 1 && batchCount<=1 && endTimecount<=1 && startCount <= 1)
                    {
                        // Each row becomes one {name, datatype, property, format, mode} entry in
                        // sub-item order.
                        List<Dictionary<string, string>> columninfo = new List<Dictionary<string, string>>();
                        foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                        {
                            Dictionary<string, string> k = new Dictionary<string, string>();
                            k["name"] = item.SubItems[0].Text;
                            k["datatype"] = item.SubItems[1].Text;
                            k["property"] = item.SubItems[2].Text;
                            k["format"] = item.SubItems[3].Text;
                            try
                            {
                                k["mode"] = item.SubItems[4].Text;
                            }
                            catch
                            {
                                // A row with fewer than five sub-items defaults to read mode.
                                k["mode"] = "r";
                            }
                            columninfo.Add(k);
                        }
                        // The HTTP verb below is chosen from the lowercase "operationtype" key the
                        // caller set. Dictionary keys are case-sensitive, so both keys are sent.
                        if (operationTypes != "UPDATE")
                        {
                            Request["OperationType"] = "NEW";
                        }
                        else
                            Request["OperationType"] = "UPDATE";
                        // Each mode removes the keys other modes write, so switching mode before
                        // saving does not leave stale entries in Request. Interval mode sends, for
                        // example, {"type":"timed","interval":5}.
                        if (radioButtonRefreshRate.Checked)
                        {
                            Dictionary<string, object> frequency = new Dictionary<string, object>();
                            Request["frequency"] = Frequency;
                            if (Request.ContainsKey("Trigger1")) Request.Remove("Trigger1");
                            if (Request.ContainsKey("Trigger2")) Request.Remove("Trigger2");
                            if (Request.ContainsKey("default_interval")) Request.Remove("default_interval");
                            frequency["type"] = "timed";
                            // The check above lets only a whole number through.
                            frequency["interval"] = int.Parse(Frequency);
                            Request["trigger_data"] = frequency;
                            if (Request.ContainsKey("extra_logging")) Request.Remove("extra_logging");
                        }
                        else if(radioButtonBatch.Checked)
                        {
                            // Batch sends start_tag, an optional interval_tag and default_interval
                            // as plain values, for example
                            // {"type":"batch","start_tag":"Go","default_interval":10}.
                            Dictionary<string, object> triggerBatch = new Dictionary<string, object>();
                            if (Request.ContainsKey("Trigger1")) Request.Remove("Trigger1");
                            if (Request.ContainsKey("Trigger2")) Request.Remove("Trigger2");
                            if (Request.ContainsKey("frequency")) Request.Remove("frequency");
                            triggerBatch["type"] = "batch";
                            // A batch save needs a Start Tag, and the check above refuses
                            // one without it.
                            triggerBatch["start_tag"] = comboBoxTrigger1.SelectedItem.ToString();
                            if(comboBoxTrigger2.SelectedIndex!=-1)
                                triggerBatch["interval_tag"] = comboBoxTrigger2.SelectedItem.ToString();
                            triggerBatch["default_interval"] = int.Parse(textBox_default_interval.Text);
                            Request["trigger_data"] = triggerBatch;
                            if (Request.ContainsKey("extra_logging")) Request.Remove("extra_logging");
                        }
                        else if (!radioButtonRefreshRate.Checked)
                        {
                            // Shared by Triggers and Changed modes. The tags list is built from
                            // the selected trigger names, each looked up in the column list so its
                            // data type can go with it.
                            List<Dictionary<string, object>> tags = new List<Dictionary<string, object>>();
                            Dictionary<string, object> triggered = new Dictionary<string, object>();
                            if (Request.ContainsKey("frequency")) Request.Remove("frequency");
                            if (Request.ContainsKey("default_interval")) Request.Remove("default_interval");
                            // The "None" checks are a second guard. The SelectedIndexChanged
                            // handlers already turn a "None" selection into index -1.
                            if (comboBoxTrigger1.SelectedIndex != -1)
                            {
                                if (comboBoxTrigger1.SelectedItem.ToString() != "None")
                                {
                                    foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                                    {
                                        Dictionary<string, object> trigger = new Dictionary<string, object>();
                                        if (item.SubItems[0].Text == comboBoxTrigger1.SelectedItem.ToString())
                                        {
                                            Dictionary<string, string> G_T_F = new Dictionary<string, string>();
                                            G_T_F["name"] = item.SubItems[0].Text;
                                            G_T_F["datatype"] = item.SubItems[1].Text;
                                            trigger["tag_info"] = G_T_F;
                                            // In Triggers mode Trigger1 is marked "True" when
                                            // Trigger2 is also set, and otherwise carries the
                                            // condition. Trigger1 A, Trigger2 B and Rising give
                                            // [{A,"True"},{B,"Rising"}], and A alone gives
                                            // [{A,"Rising"}]. In Changed mode the entry has
                                            // tag_info only.
                                            if (radioButtonTriggers.Checked)
                                            {
                                                if (comboBoxTrigger2.SelectedIndex != -1)
                                                {
                                                    if (comboBoxTrigger2.SelectedItem.ToString() != "None")
                                                        trigger["type"] = "True";
                                                    else
                                                        trigger["type"] = comboBoxCondition.SelectedItem.ToString();
                                                }
                                                else
                                                {
                                                    trigger["type"] = comboBoxCondition.SelectedItem.ToString();
                                                }
                                            }
                                            tags.Add(trigger);
                                            // Only the first row with that name is used.
                                            break;
                                        }
                                    }
                                }
                            }
                            // Trigger2 is only used in Triggers mode. Its entry always carries the
                            // condition.
                            if (radioButtonTriggers.Checked)
                            {
                                if (comboBoxTrigger2.SelectedIndex != -1)
                                {
                                    if (comboBoxTrigger2.SelectedItem.ToString() != "None")
                                    {
                                        foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                                        {
                                            Dictionary<string, object> trigger = new Dictionary<string, object>();
                                            if (item.SubItems[0].Text == comboBoxTrigger2.SelectedItem.ToString())
                                            {
                                                Dictionary<string, string> G_O_S = new Dictionary<string, string>();
                                                G_O_S["name"] = item.SubItems[0].Text;
                                                G_O_S["datatype"] = item.SubItems[1].Text;
                                                trigger["tag_info"] = G_O_S;
                                                trigger["type"] = comboBoxCondition.SelectedItem.ToString();
                                                tags.Add(trigger);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            
                            if (radioButtonTriggers.Checked)
                            {
                                triggered["type"] = "triggered";
                                if (checkBoxExtLog.Checked)
                                {
                                    // Copies the extra-logging settings into trigger_data. The sf
                                    // check above has already made sure the entry exists.
                                    triggered["extra_logging"] = Request["extra_logging"];
                                }
                                else
                                {
                                    if (Request.ContainsKey("extra_logging"))
                                    {
                                        Request.Remove("extra_logging");
                                    }
                                }
                            }
                            else if(radioButtonChanged.Checked)
                            {
                                triggered["type"] = "change";
                                if (Request.ContainsKey("extra_logging"))
                                {
                                    Request.Remove("extra_logging");
                                }
                            }    
                            
                            triggered["tags"] = tags;
                            Request["trigger_data"] = triggered;
                        }
                        // The same values go out under several keys: database and project_name
                        // from projectname, table and collection_name from the Collection box, and
                        // path from the caller's "ipaddress".
                        Request["tags"] = columninfo;
                        Request["database"] = Request["projectname"].ToString();
                        Request["table"] = Collection;
                        Request["type"] = MetadataType;
                        Request["client_ip"] = ClientIP;
                        Request["project_name"] = Request["projectname"];
                        Request["path"] = Request["ipaddress"];
                        Request["collection_name"] = Collection;
                        Request["dstype"] = "ETHERNET-IP";
                        Request["protocol"] = "CompactLogix";
                        // The owner's evacuation settings replace any loaded by metadata() when
                        // its export request is for an ETHERNET-IP source.
                        if (ds.ExportRequest.ContainsKey("dstype"))
                        {
                            if (ds.ExportRequest["dstype"].ToString() == "ETHERNET-IP")
                            {
                                Request["evacuation"] = ds.ExportRequest["evacuation"];
                            }
                        }
                        // WebClient.UploadString is synchronous, so the form does not respond
                        // until the service answers.
                        using (var client = new WebClient())
                        {
                            client.Headers["Content-type"] = "application/json";
                            var js = JsonConvert.SerializeObject(Request, Formatting.Indented);
                            try
                            {
                                string status;
                                Dictionary<string, object> Result_Response_2 = new Dictionary<string, object>();
                                // An operationtype other than NEW or UPDATE sends nothing and
                                // leaves the result empty, so reading "success" throws, and the
                                // catch shows that error.
                                if (Request["operationtype"].ToString() == "NEW")
                                    Result_Response_2 = JsonConvert.DeserializeObject<Dictionary<string, object>>(client.UploadString(TargetURL + "/create_metadata", "POST", js));
                                else if (Request["operationtype"].ToString() == "UPDATE")
                                    Result_Response_2 = JsonConvert.DeserializeObject<Dictionary<string, object>>(client.UploadString(TargetURL + "/create_metadata", "PUT", js));
                                status = Result_Response_2["success"].ToString();
                                // A JSON true usually arrives as a bool whose ToString is "True",
                                // so the text is lowered before comparing.
                                if (status.ToLower() == "true")
                                {
                                    ds.LoadDataSources();
                                    MessageBox.Show("Metadata are created successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
                        // Each limit that is broken gets its own warning, so several can appear in
                        // a row.
                        if(batchCount>1)
                            MessageBox.Show("You can select maximum only one tag as batch",common.BRAND_NAME,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        if (startCount > 1)
                            MessageBox.Show("You can select maximum only one tag as start time", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (endTimecount > 1)
                            MessageBox.Show("You can select maximum only one tag as end time", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// "None" is a placeholder. Picking it sets the selection back to -1, which raises this
        /// handler again and is passed over by the guard.
        /// </summary>
        private void comboBoxTrigger1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(comboBoxTrigger1.SelectedIndex != -1)
            {
                try
                {
                    if (comboBoxTrigger1.SelectedItem.ToString() == "None")
                        comboBoxTrigger1.SelectedIndex = -1;
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void comboBoxTrigger2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTrigger2.SelectedIndex != -1)
            {
                try
                {
                    if (comboBoxTrigger2.SelectedItem.ToString() == "None")
                        comboBoxTrigger2.SelectedIndex = -1;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The list is rebuilt on every click, so it reflects rows added or removed since it was
        /// last opened.
        /// </summary>
        private void comboBoxTrigger1_Click(object sender, EventArgs e)
        {
            TriggerComboBoxList();
        }

        private void comboBoxTrigger2_Click(object sender, EventArgs e)
        {
            TriggerComboBoxList_2();
        }

        /// <summary>
        /// Imports tags from a CSV file as top-level tree nodes added after any browsed ones. The
        /// first line is taken as the header and skipped. Fields are split on plain commas with no
        /// quoting or trimming: column 0 is the name, column 1 the data type and column 2 the mode.
        /// For example, "Speed,number,read+write" gives node Speed with type number and mode r+w.
        /// </summary>
        private void buttonCreateMelsecTag_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    openFileDialog.Filter = "All csv files (*.csv)|*.csv";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if(openFileDialog.FileName != "")
                        {
                            using (StreamReader reader = new StreamReader(openFileDialog.FileName))
                            {
                                string head = reader.ReadLine();
                                string line;
                                while ((line = reader.ReadLine()) != null)
                                {
                                    string[] items = line.Split(',');
                                    TreeNode node = new TreeNode(items[0]);
                                    string modes = "";
                                    // A missing third column throws, and the catch falls back to
                                    // "r". Text matching none of the spellings leaves the mode
                                    // empty.
                                    try
                                    {
                                        if (items[2].ToString().ToLower() == "r" || items[2].ToString().ToLower() == "read")
                                        {
                                            modes = "r";
                                        }
                                        else if (items[2].ToString().ToLower() == "w" || items[2].ToString().ToLower() == "write")
                                        {
                                            modes = "w";
                                        }
                                        else if (items[2].ToString().ToLower() == "w+r" || items[2].ToString().ToLower() == "read+write" || items[2].ToString().ToLower() == "r+w" || items[2].ToString().ToLower() == "write+read")
                                        {
                                            modes = "r+w";
                                        }
                                    }
                                    catch
                                    {
                                        modes = "r";
                                    }
                                    
                                    Dictionary<string, string> C_C_L = new Dictionary<string, string>();
                                    // A line with fewer than two fields fails here, and the outer
                                    // catch ends the import; nodes added from earlier lines stay.
                                    C_C_L["datatype"] = items[1].ToString();
                                    C_C_L["mode"] = modes;
                                    node.Text = items[0];
                                    node.Name = items[0];
                                    node.Tag = C_C_L;
                                    // Image 1 marks a tag, so add_nodes turns the node into a row
                                    // directly.
                                    node.ImageIndex = 1;
                                    node.SelectedImageIndex = 1;
                                    treeViewTags.Nodes.Add(node);
                                    treeViewTags.Refresh();
                                }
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

        /// <summary>
        /// Writes a CSV holding only the header line to the desktop, named "tags_" plus the current
        /// time as yyyyMMddHHmmss, so each click makes a new file.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            try
            {
                string text = "name, datatype, Mode";
                string filepath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\tags_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                File.WriteAllText(filepath, text);
                FileInfo f = new FileInfo(filepath);
                // Clears the read-only attribute on the new file.
                f.IsReadOnly = false;
                MessageBox.Show("File " + filepath + " created successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Order matters. TargetURL is set before the browse request uses it. The column combo
        /// boxes are bound and left unselected so UPDATE keeps old values until a choice is made.
        /// For an update, metadata() starts and runs alongside the browse. The browse result then
        /// fills the tree.
        /// </summary>
        private async void EthernetIP_CompactLogix_Load(object sender, EventArgs e)
        {
            try
            {
                if (!bw.IsBusy)
                    bw.RunWorkerAsync();
                Thread.Sleep(1000);
                TargetURL = targetUrl();
                #region placeholders
                comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
                comboBoxColumnProperty.DropDownHeight = 80;
                // SelectedIndex is set to -1 after binding because binding selects the first item.
                // buttonUpdateColumnDetails_Click treats -1 as "leave unchanged".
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
                #endregion
                // A Request without "operationtype" throws here, and the catch closes the loader
                // and shows the error.
                if (Request["operationtype"].ToString() == "UPDATE")
                {
                    metadata();
                }
                var jsonstring = JsonConvert.SerializeObject(Request, Formatting.Indented);
                var response = await httpClient.PostAsync(TargetURL + "/browse_plc", new StringContent(jsonstring, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                Dictionary<String, Object> Result = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                // The tree is filled only when "success" parses as true. "result" is serialized
                // text or JSON that is parsed again into a list of tags with name, datatype and
                // size.
                if (Boolean.Parse(Result["success"].ToString()))
                {
                    List<Dictionary<string, object>> tags = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(Result["result"].ToString());
                    foreach (Dictionary<string, object> tag in tags)
                    {
                        TreeNode node = new TreeNode(tag["name"].ToString());
                        node.Name = tag["name"].ToString();
                        node.Text = tag["name"].ToString();
                        Dictionary<string, string> tag_data = new Dictionary<string, string>();
                        tag_data["datatype"] = tag["datatype"].ToString();
                        // Every browsed tag starts in read mode; Update can change it later per
                        // row.
                        tag_data["mode"] = "r";
                        node.Tag = tag_data;
                        // A size above zero makes a folder node with one child per element, named
                        // name[i]. Size 3 on "Arr" gives Arr[0], Arr[1] and Arr[2], all sharing
                        // the parent's tag_data dictionary.
                        if (int.Parse(tag["size"].ToString()) > 0)
                        {
                            node.ImageIndex = 0;
                            node.SelectedImageIndex = 0;
                            for (int i = 0; i < int.Parse(tag["size"].ToString()); i++)
                            {
                                string tag_name = tag["name"].ToString() + "[" + i.ToString() + "]";
                                TreeNode x = new TreeNode(tag_name);
                                x.Name = tag_name;
                                x.Text = tag_name;
                                x.Tag = tag_data;
                                x.ImageIndex = 1;
                                x.SelectedImageIndex = 1;
                                node.Nodes.Add(x);
                            }
                        }
                        else
                        {
                            node.ImageIndex = 1;
                            node.SelectedImageIndex = 1;
                        }
                        treeViewTags.Nodes.Add(node);
                        treeViewTags.Refresh();
                    }
                }
                // The designer checks Interval before its handler is attached, so the first enable
                // layout is applied here.
                if (radioButtonRefreshRate.Checked)
                    RefreshRateRadioButton();
                else if (radioButtonTriggers.Checked)
                    TriggersRadioButton();

                // Shared ending for long UI work: a BackgroundWorker shows the modal loader, the
                // UI thread sleeps 1 s so it can appear, and the loader is closed afterwards
                // through closeLoader. The catch repeats the close so the loader never stays open
                // after an error.
                closeLoader();
                bw.CancelAsync();
            }
            catch (Exception ex)
            {
                closeLoader();
                bw.CancelAsync();
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps checkedNodes equal to the set of checked tree nodes without duplicates. Removing a
        /// node that is not listed does nothing.
        /// </summary>
        private void treeViewTags_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                if(!checkedNodes.Contains(e.Node))
                    checkedNodes.Add(e.Node);
            }
            if (!e.Node.Checked)
                checkedNodes.Remove(e.Node);
        }

        /// <summary>
        /// Changed mode uses only Trigger1, the tag whose changes are watched.
        /// </summary>
        private void radioButtonChanged_CheckedChanged(object sender, EventArgs e)
        {
            textBoxFrequency.Enabled = false;
            comboBoxTrigger1.Enabled = true;
            comboBoxTrigger2.Enabled = false;
            comboBoxCondition.Enabled = false;
            checkBoxExtLog.Enabled = false;
            labelTrigger1.Text = "Trigger1";
            labelTrigger2.Text = "Trigger2";

        }

        /// <summary>
        /// Opens the extra-logging dialog only in Triggers mode with the box checked, and passes it
        /// the names of all "number" columns under "tag_List".
        /// </summary>
        private void labelEdit_Click(object sender, EventArgs e)
        {
            if (checkBoxExtLog.Checked && checkBoxExtLog.Enabled)
            {
                List<string> tagList = new List<string>();
                EthenetIP_ExtraLogging x = new EthenetIP_ExtraLogging(this);
                for(int i=0;i<listViewUpdatedTagInfoList.Items.Count;i++)
                {
                    if(listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "number")
                    {
                        tagList.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
                    }
                }
                x.ExtraLogRequest["tag_List"] = tagList;
                x.ShowDialog();
            }
        }

        private void radioButtonBatch_CheckedChanged(object sender, EventArgs e)
        {
            BatchRadioButton();
        }

        /// <summary>
        /// Owner-draw handler that draws each item's text and shows its full name in a tooltip at
        /// the item's bottom-right while it is highlighted. The box is only 95 px wide, so long tag
        /// names would otherwise be cut off.
        /// </summary>
        private void comboBoxTrigger1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if(comboBoxTrigger1.Items.Count > 0)
            {
                if (e.Index != -1)
                {
                    //tool tip
                    toolTip1.AutoPopDelay = 5000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 100;
                    toolTip1.AutomaticDelay = 500;
                    Point tooltipLocation = new Point(comboBoxTrigger1.Location.X + 120, comboBoxTrigger1.Location.Y + comboBoxTrigger1.Height + (30 + e.Index * 10));
                    // Draw the background of each item.
                    string itemValue = this.comboBoxTrigger1.GetItemText(this.comboBoxTrigger1.Items[e.Index]);
                    e.DrawBackground();
                    // Draw the current item text
                    using (SolidBrush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(itemValue, e.Font, br, e.Bounds);
                    }
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {

                        toolTip1.Show(itemValue, this.comboBoxTrigger1, e.Bounds.Right, e.Bounds.Bottom);
                    }
                    e.DrawFocusRectangle();
                }
            }
            
        }

        /// <summary>
        /// The tooltip belongs to the combo box, so it is hidden when the drop-down closes.
        /// </summary>
        private void comboBoxTrigger1_DropDownClosed(object sender, EventArgs e)
        {
            toolTip1.Hide(comboBoxTrigger1);
        }

        /// <summary>
        /// Same drawing and tooltip behavior as comboBoxTrigger1_DrawItem, for Trigger2.
        /// </summary>
        private void comboBoxTrigger2_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (comboBoxTrigger2.Items.Count > 0)
            {
                if (e.Index != -1)
                {
                    //tool tip
                    toolTip1.AutoPopDelay = 5000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 100;
                    toolTip1.AutomaticDelay = 500;
                    Point tooltipLocation = new Point(comboBoxTrigger2.Location.X + 120, comboBoxTrigger2.Location.Y + comboBoxTrigger2.Height + (30 + e.Index * 10));
                    // Draw the background of each item.
                    string itemValue = this.comboBoxTrigger2.GetItemText(this.comboBoxTrigger2.Items[e.Index]);
                    e.DrawBackground();
                    // Draw the current item text
                    using (SolidBrush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(itemValue, e.Font, br, e.Bounds);
                    }
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {

                        toolTip1.Show(itemValue, this.comboBoxTrigger2, e.Bounds.Right, e.Bounds.Bottom);
                    }
                    e.DrawFocusRectangle();
                }
            }

        }

        private void comboBoxTrigger2_DropDownClosed(object sender, EventArgs e)
        {
            toolTip1.Hide(comboBoxTrigger2);
        }

        /// <summary>
        /// Opens the evacuation dialog from this form's state. Columns typed "time" become time
        /// keys, and when Request has "collection" a key of that name plus "-TIMESTAMP" is added,
        /// for example "Line1-TIMESTAMP". The designer keeps this link hidden.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Request["dstype"] = "ETHERNET-IP";
            ExportImport_Evacuation e4 = new ExportImport_Evacuation(ds);
            foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
            {
                if (item.SubItems[1].Text == "time")
                {
                    e4.timekey.Add(item.SubItems[0].Text);
                }
            }

            if (Request["dstype"].ToString() == "ETHERNET-IP")
                if (Request.ContainsKey("collection"))
                    e4.timekey.Add(Request["collection"].ToString() + "-TIMESTAMP");

            // The dialog gets the data source type, the operation type from metadata and any
            // evacuation settings already loaded.
            e4.Request["dstype"] = Request["dstype"];
            e4.Request["operationtype"] = operationTypes;

            if (Request.ContainsKey("evacuation"))
                e4.Request["evacuation"] = Request["evacuation"];

            e4.ShowDialog();

        }

    }
}
