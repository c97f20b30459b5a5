/*
 * Lets the user build a MicroLogix data-source definition by moving tags from a source list into a
 * target list, editing their column details, choosing how data is collected, and sending the
 * result to a local connector service. The Load handler sets the target URL and fills the column
 * combos. It then loads an existing definition when the request is an update, and fills the source
 * list through load_tags. Add, Add All, Remove, Remove All and Reset change the target list and
 * keep the shared counter cnt and the GroupingDelete list in step. The four mode radio buttons
 * switch which trigger controls are enabled, and the trigger combos rebuild their items from the
 * target rows on each click. Save checks the inputs, builds the Request dictionary from the rows
 * and the chosen mode, and POSTs or PUTs it to TargetURL + "/create_metadata". Slow handlers start
 * a BackgroundWorker that shows a loader dialog on its own thread and close it through
 * closeLoader.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelmeTor
{
    public partial class EthernetIP_MicroLogix_Datasource : Form
    {
        /// <summary>
        /// One HttpClient is shared by every instance of this form, because it is static, so a
        /// timeout set by one instance also applies to requests made by all the others.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        
        /// <summary>
        /// Payload shared by Load, metadata, load_tags and Save and serialized whole when sent.
        /// Keys that this class reads but never sets itself, such as "operationtype",
        /// "connectorname" and "ipaddress", must already be present before Load or Save runs, or
        /// the lookup throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, object> Request = new Dictionary<string, object>();
        /// <summary>
        /// Replaced by metadata with the deserialized reply, one dictionary for each stored
        /// definition.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Payload for the CSV upload. buttonUploadCSV gives it "projectname" and "tags" before
        /// tag_info sends it.
        /// </summary>
        public Dictionary<string, object> TagRequest = new Dictionary<string, object>();
        /// <summary>
        /// MetadataType is set when the table-type combo changes and is sent as "type" on save.
        /// TargetURL is set by targetUrl during Load and is the base for the create_metadata call.
        /// </summary>
        public String MetadataType, TargetURL, delay;
        /// <summary>
        /// Reads and writes the text box directly, so there is no second copy of the value to keep
        /// in sync.
        /// </summary>
        public string Frequency { get { return textBoxFrequency.Text; } set { textBoxFrequency.Text = value; } }

        /// <summary>
        /// Like Frequency, this is only a view of the text box, and Save sends it as "client_ip".
        /// </summary>
        public string ClientIP { get { return textBoxClientIP.Text; } set { textBoxClientIP.Text = value; } }
        /// <summary>
        /// Save sends this value as both "table" and "collection_name".
        /// </summary>
        public string Collection { get { return textBoxCollectionName.Text; } set { textBoxCollectionName.Text = value; } }

        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Names taken off the target list. Remove and Remove All add to it, and Add, Add All and
        /// add_nodes drop a name again when that tag is put back.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();
        /// <summary>
        /// Toggled by buttonSelectAll_Click, which sets every row's Checked to the negated value.
        /// Because it starts true, the first call checks all rows and the second unchecks them.
        /// </summary>
        private bool flag = true;
        private bool flag1 = true;
        /// <summary>
        /// Save sends "UPDATE" only when this is exactly "UPDATE". Any other value, including the
        /// empty default, sends "NEW".
        /// </summary>
        public string operationTypes = "";

        /// <summary>
        /// Kept in step by treeViewTags_AfterCheck. A node is added once when checked and removed
        /// when unchecked.
        /// </summary>
        public List<TreeNode> checkedNodes = new List<TreeNode>();

        /// <summary>
        /// The owning window. Its LoadDataSources is called after a save that succeeds.
        /// </summary>
        private BelmeTor ds = null;
        /// <summary>
        /// Runs bw_DoWork, which shows the loader. Each handler that starts it also cancels it
        /// through closeLoader on both its normal and its error path.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        public string fpath = "";

        /// <summary>
        /// Shared by both owner-drawn trigger combos, which show the highlighted item's text with
        /// it and hide it when their drop-down closes.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();

        /// <summary>
        /// Keeps the owning window for the refresh after saving, then builds the controls before
        /// anything touches them.
        /// </summary>
        public EthernetIP_MicroLogix_Datasource(BelmeTor d)
        {
            ds = d;
            InitializeComponent();

            try
            {
                // Loads an icon file from the application folder. Any failure, such as a missing
                // file, is swallowed, and the icon set by InitializeComponent from resources
                // stays.
                this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }

            // HttpClient refuses a Timeout change once it has sent a request, so the value is
            // written only when it differs. A second instance of the form, which finds it already
            // at 30 minutes, therefore does not throw.
            if (httpClient.Timeout != TimeSpan.FromMinutes(30)) httpClient.Timeout = TimeSpan.FromMinutes(30);

            // CancelAsync throws InvalidOperationException unless this is set, and closeLoader
            // relies on CancelAsync.
            bw.WorkerSupportsCancellation = true;
            // Attached once per instance, because each form has its own worker.
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
        }

        /// <summary>
        /// The tag count shown in lblcount. Adds and metadata increment it, removals decrement it,
        /// and Reset sets it to zero. It is not recounted from the list view, so it stays right
        /// only while every change goes through these methods.
        /// </summary>
        public int cnt = 0;

        /// <summary>
        /// Replaced on each bw_DoWork run. closeLoader reads it to find the loader that is
        /// currently shown.
        /// </summary>
        loader loader = new loader();

        /// <summary>
        /// Runs on the worker thread and blocks there in ShowDialog until the loader is closed.
        /// Closing comes from the handlers through closeLoader.
        /// </summary>
        public void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            try
            {
                // A fresh loader on each run, so closeLoader always addresses the instance this
                // run shows.
                loader = new loader();
                // Covers a cancel that arrives before the dialog has a window handle. closeLoader
                // cannot invoke on it then, so the loader closes itself once shown.
                loader.Shown += (s, a) => { if (bw.CancellationPending) ((Form)s).Close(); };
                // Blocks the worker thread until closed. The dialog's message loop runs on this
                // thread, which is why closeLoader has to marshal Close through BeginInvoke.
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
            // Sets CancellationPending, which the Shown handler in bw_DoWork checks.
            bw.CancelAsync();
            // Takes a local copy, so the delegate closes the same instance even if a new run
            // replaces the field meanwhile.
            loader l = loader;
            // BeginInvoke needs a created handle. Without one, the Shown check in bw_DoWork closes
            // the loader instead.
            if (l != null && !l.IsDisposed && l.IsHandleCreated) l.BeginInvoke((MethodInvoker)delegate { l.Close(); });
        }

       
      
        public string targetUrl()
        {

            string DestinationIPAddress = "127.0.0.1";
            string DestinationPort = "60030";

            return TargetURL = "http://" + DestinationIPAddress + ":" + DestinationPort + "/connector/micrologix";
        }

        /// <summary>
        /// Copies the selected source rows into the target list and skips any row whose name is
        /// already there.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts the loader only when the worker is idle, because RunWorkerAsync throws on
                // a busy worker.
                if (!bw.IsBusy) bw.RunWorkerAsync();
                // Pauses the UI thread for one second before the copy starts, while the worker
                // shows the loader.
                System.Threading.Thread.Sleep(1000);
                // This local hides the field of the same name. It marks a duplicate for the
                // current source row only.
                bool flag = false;
                int i = listviewTagInfoList.SelectedItems.Count;
                if (i > 0)
                {
                    foreach (ListViewItem lvi in listviewTagInfoList.SelectedItems)
                    {
                        foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                        {
                            // ListViewItem.Text is the first subitem, the name. For example, a
                            // selected "Temp1" is skipped when the target list already holds a row
                            // named "Temp1".
                            if (lvi.Text == item.Text)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            // The font is set on the source row itself before cloning, so the
                            // source and the copy carry the same font.
                            lvi.Font = new System.Drawing.Font("Ebrima", 9, System.Drawing.FontStyle.Regular);
                            // A ListViewItem can belong to only one ListView, so a clone is added
                            // and the source list keeps its row.
                            listViewUpdatedTagInfoList.Items.Add((ListViewItem)lvi.Clone());

                            // A tag that is added back is no longer recorded as deleted.
                            if (GroupingDelete.Contains(lvi.SubItems[0].Text)) GroupingDelete.Remove(lvi.SubItems[0].Text);
                           

                            // Counted only when a row is really added, so skipped duplicates leave
                            // the count unchanged.
                            cnt++;
                            lblcount.Text = cnt.ToString();
                            Refresh();


                        }
                        // Reset for each source row, so one duplicate does not suppress the rows
                        // after it.
                        flag = false;
                    }
                }
                // The loader is closed on the normal path as well as in the catch below.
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
        /// Walks a tree node recursively and adds each child with ImageIndex 1 as a target row,
        /// descending into every other child. A node with no children is added as a row itself.
        /// Unlike the Add buttons, it does not check for duplicates. Each node's Tag must be a
        /// Dictionary&lt;string, string&gt; with "datatype" and "mode" keys.
        /// </summary>
        public void add_nodes(TreeNode node)
        {

            try
            {
              
                // A node with children is treated as a group, and only its descendants become
                // rows.
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode tn in node.Nodes)
                    {


                        // ImageIndex 1 marks a node to add. Any other child is walked recursively,
                        // so nested groups are flattened into the list.
                        if (tn.ImageIndex == 1)
                        {
                            Dictionary<string, string> tags = new Dictionary<string, string>();
                            // The cast throws when Tag is another type, and a missing key throws
                            // too. The catch of the call where this happens shows the message and
                            // ends the loop at that level, while the outer levels carry on.
                            tags = (Dictionary<string, string>)tn.Tag;
                            // The node's name is its address, so the row has the same subitems as
                            // rows from load_tags or metadata.
                            ListViewItem itm = new ListViewItem(new string[] { tn.Name.ToString(), tags["datatype"].ToString(), tn.Name.ToString(), "none", "none", tags["mode"].ToString() });
                            itm.Font = new System.Drawing.Font("Ebrima", 9, System.Drawing.FontStyle.Regular);

                            // The item's Name key is the node name, matching the first column.
                            itm.Name = tn.Name.ToString();
                            listViewUpdatedTagInfoList.Items.Add(itm);

                            // An added tag no longer counts as deleted.
                            if (GroupingDelete.Contains(itm.SubItems[0].Text)) GroupingDelete.Remove(itm.SubItems[0].Text);
                         

                            listViewUpdatedTagInfoList.Refresh();
                            cnt++;

                            lblcount.Text = cnt.ToString();
                            Refresh();


                        }
                        else
                        {

                            add_nodes(tn);
                        }
                    }
                }
                else
                {
                    // This is the case of a node with no children, which is added as a single row.
                    Dictionary<string, string> tags = new Dictionary<string, string>();
                    tags = (Dictionary<string, string>)node.Tag;
                    ListViewItem itm = new ListViewItem(new string[] { node.Name.ToString(), tags["datatype"].ToString() , node.Name.ToString(), "none", "none", tags["mode"].ToString() });
                    itm.Font = new System.Drawing.Font("Ebrima", 9, System.Drawing.FontStyle.Regular);
                    itm.Name = node.Name.ToString();
                    listViewUpdatedTagInfoList.Items.Add(itm);

                    if (GroupingDelete.Contains(itm.SubItems[0].Text)) GroupingDelete.Remove(itm.SubItems[0].Text);
                  

                    listViewUpdatedTagInfoList.Refresh();
                    cnt++;

                    lblcount.Text = cnt.ToString();
                    Refresh();


                }
            }
            catch (Exception ee)
            {

                MessageBox.Show(ee.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

  
        /// <summary>
        /// Empties the target list and sets the counter to zero. Unlike Remove, it does not record
        /// the names in GroupingDelete.
        /// </summary>
        private void buttonResetList_Click(object sender, EventArgs e)
        {
            listViewUpdatedTagInfoList.Items.Clear();
            cnt = 0;
            lblcount.Text = cnt.ToString();
            Refresh();



        }
        
    
        /// <summary>
        /// Removes the selected target rows, keeping any row whose ToString contains
        /// "Archive-Ethernet_IP-TIMESTAMP". ListViewItem.ToString includes the item's text, so the
        /// match is made on the name.
        /// </summary>
        private void buttonRemoveTag_Click(object sender, EventArgs e)
        {

            if (!bw.IsBusy) bw.RunWorkerAsync();

            System.Threading.Thread.Sleep(1000);
            // The rows are copied into a separate list first, because removing rows while
            // enumerating SelectedItems would change that collection in the middle of the loop.
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in listViewUpdatedTagInfoList.SelectedItems)
            {
                if (!item.ToString().Contains("Archive-Ethernet_IP-TIMESTAMP")) items.Add(item);
            }

            foreach (ListViewItem item in items)
            {
              // The index is read fresh for each row, because every removal moves later rows up.
              // If index 2 is removed, the row that was at 4 then reports 3.
              int i = item.Index;
               
                    // The name is recorded before the row is removed, while the index is still
                    // valid.
                    GroupingDelete.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);

                    listViewUpdatedTagInfoList.Items.RemoveAt(i);
                    listViewUpdatedTagInfoList.Refresh();
                    cnt--;
                    lblcount.Text = cnt.ToString();
                    Refresh();

                
            }
            closeLoader();
            bw.CancelAsync();
        }


       
      

     

       

        /// <summary>
        /// Loads an existing definition from the connector and fills the form from it. async void
        /// means the caller's Load handler continues before the reply arrives, and exceptions here
        /// are not caught by the Load handler; they are shown here instead.
        /// </summary>
        public async void metadata()
        {
            try
            {
                // Sends Request unchanged, so it must already hold what the service needs to find
                // the definition.
                var json = JsonConvert.SerializeObject(Request, Formatting.Indented);

                // Posts to the application-wide BelmeTor.TARGETURL and not to this form's
                // TargetURL.
                var response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/ethernet_ip/get-metadata/",
                                                    new StringContent(json, Encoding.UTF8, "application/json"));

                var responseString = await response.Content.ReadAsStringAsync();
                // Expects a JSON array of objects. Any other reply throws, and the catch below
                // shows the message.
                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                // Every definition in the reply fills the same controls, so with several the last
                // one wins for the text fields while the column rows of all of them pile up.
                foreach (Dictionary<string, object> metadata in ConnectorList)
                {
                    textBoxClientIP.Text = metadata["clientip"].ToString();
                    // When this matches an item it raises SelectedIndexChanged, which stores the
                    // type in MetadataType.
                    comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                    // "conf" holds a JSON string that is parsed on its own. Its "table", "dbname",
                    // "path" and "columninfo" keys must all exist, or the catch ends the load.
                    JObject conf = JObject.Parse(metadata["conf"].ToString());
                    textBoxCollectionName.Text = conf["table"].ToString();
                    // Replaces the request's project name and server path with the stored ones, so
                    // a later save sends them back.
                    Request["projectname"] = conf["dbname"].ToString();
                    Request["server_path"] = conf["path"].ToString();
             

                    foreach (JToken columnInfo in conf["columninfo"])
                    {
                        // Rows whose property is "sort" are left out. Save refuses any list that
                        // holds a "sort" row, so this keeps a loaded definition saveable.
                        if (columnInfo["property"].ToString() != "sort")
                        {
                            string name = columnInfo["name"].ToString();
                            string type = columnInfo["type"].ToString();
                            string property = columnInfo["property"].ToString();
                            string format = columnInfo["format"].ToString();
                            string mode= columnInfo["mode"].ToString();
                            string address = columnInfo["address"].ToString();

                            // The subitem order is name, type, address, property, format, mode. It
                            // matches every other row builder and the indexes that Save reads.
                            ListViewItem item = new ListViewItem(new string[] { name, type, address, property, format,mode });
                            item.Name = name;
                            listViewUpdatedTagInfoList.Items.Add(item);
                            listViewUpdatedTagInfoList.Refresh();
                            cnt++;
                            lblcount.Text = cnt.ToString();
                        }
                    }



                    JObject trigger_data = JObject.Parse(metadata["trigger_data"].ToString());
                    // "timed" restores Interval mode, while "triggered", "change" and "batch"
                    // check the matching radio button.
                    if (trigger_data["type"].ToString() == "timed")
                    {
                        textBoxFrequency.Text = trigger_data["interval"].ToString();
                        radioButtonTriggers.Checked = false;
                    }
                    else if (trigger_data["type"].ToString() == "triggered")
                    {
                        // Checking the box raises CheckedChanged, which calls TriggersRadioButton
                        // and empties both combos, so the items below are added after that
                        // clearing.
                        radioButtonTriggers.Checked = true;
                        JArray tags_list = JArray.Parse(trigger_data["tags"].ToString());
                        foreach(JToken tags in tags_list)
                        {
                            // With two tags, the one whose type is "True" goes to Trigger1 and the
                            // other holds the condition. This mirrors Save, which writes Trigger1
                            // as "True" and Trigger2 with Rising or Falling.
                            if(tags["type"].ToString() == "True" && tags_list.Count == 2)
                            {
                                comboBoxTrigger1.Items.Add(tags["name"].ToString());
                                comboBoxTrigger2.Items.Add(tags["name"].ToString());
                                comboBoxTrigger1.SelectedItem = tags["name"].ToString();
                            }
                            else if (tags["type"].ToString() != "True" && tags_list.Count == 2)
                            {
                                comboBoxTrigger1.Items.Add(tags["name"].ToString());
                                comboBoxTrigger2.Items.Add(tags["name"].ToString());
                                comboBoxTrigger2.SelectedItem = tags["name"].ToString();
                                comboBoxCondition.SelectedItem = tags["type"].ToString();
                            }
                            // A single tag goes to Trigger1, and its type, Rising or Falling,
                            // selects the condition.
                            if (tags_list.Count == 1)
                            {
                                comboBoxTrigger1.Items.Add(tags["name"].ToString());
                                comboBoxTrigger1.SelectedItem = tags["name"].ToString();
                                comboBoxCondition.SelectedItem = tags["type"].ToString();
                            }
                        
                        }
                    }
                    else if (trigger_data["type"].ToString() == "change")
                    {
                        // Checking the box clears both combos through
                        // radioButtonChanged_CheckedChanged before the tag is added.
                        radioButtonChanged.Checked = true;
                        JArray tags_list = JArray.Parse(trigger_data["tags"].ToString());
                        // Only the first tag is used, because Changed mode saves a single tag. The
                        // combo shows the tag's name, which buttonSave matches against the rows.
                        foreach (JToken tags in tags_list)
                        {
                            comboBoxTrigger1.Items.Add(tags["name"].ToString());
                            comboBoxTrigger1.SelectedItem = tags["name"].ToString();
                            break;
                        }
                    }
                    else if(trigger_data["type"].ToString() == "batch")
                    {
                        // BatchRadioButton runs first through CheckedChanged and clears both
                        // combos, then the start tag is put back into Trigger1.
                        radioButtonBatch.Checked = true;
                        comboBoxTrigger1.Items.Add(trigger_data["start_tag"]["name"].ToString());
                        comboBoxTrigger1.SelectedItem = trigger_data["start_tag"]["name"].ToString();
                        // The interval tag and the default interval are optional and are restored
                        // only when the stored data has them.
                        if (trigger_data.ContainsKey("interval_tag"))
                        {
                            comboBoxTrigger2.Items.Add(trigger_data["interval_tag"]["name"].ToString());
                            comboBoxTrigger2.Text = trigger_data["interval_tag"]["name"].ToString();
                        }

                        if (trigger_data.ContainsKey("default_interval")) textBox_default_interval.Text = trigger_data["default_interval"].ToString();
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
      
        /// <summary>
        /// Checks or unchecks every target row by flipping the field flag, showing the loader
        /// around the loop.
        /// </summary>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {

            if (!bw.IsBusy) bw.RunWorkerAsync();

            System.Threading.Thread.Sleep(1000);
            // For example, flag goes from true to false on the first call, and every row becomes
            // checked.
            flag = !flag;
            for (int index = 0; index < listViewUpdatedTagInfoList.Items.Count; index++)
            {
                listViewUpdatedTagInfoList.Items[index].Checked = !flag;
                
            }

            closeLoader();
            bw.CancelAsync();
           

        }

        /// <summary>
        /// Enables only the frequency box, through RefreshRateRadioButton.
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
        /// Rebuilds Trigger1's items from the target rows. Changed mode offers every tag, while
        /// Batch and the other modes offer only rows whose type is "bool". Clearing the items also
        /// drops the current selection, so a value restored by metadata is lost once the user
        /// clicks the combo.
        /// </summary>
        public void TriggerComboBoxList()
        {
            try
            {
                comboBoxTrigger1.Items.Clear();
                for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                {
                    // "None" is added inside the loop, so it appears only when there is at least
                    // one row, and the Contains check stops it from being added twice.
                    if (!comboBoxTrigger1.Items.Contains("None")) comboBoxTrigger1.Items.Add("None");
                    if (radioButtonChanged.Checked)
                    {
                        
                        // Contains keeps duplicate names out of the combo when several rows share
                        // a name.
                        if (!comboBoxTrigger1.Items.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                            comboBoxTrigger1.Items.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
                        
                    }
                    else if (radioButtonBatch.Checked)
                    {

                        if (listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "bool")
                        {
                            if (!comboBoxTrigger1.Items.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                                comboBoxTrigger1.Items.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);

                        }

                    }
                    else
                    {
                        if (listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "bool")
                        {
                            if (!comboBoxTrigger1.Items.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                                comboBoxTrigger1.Items.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);

                        }
                    }
                }

                // With any row present, "None" is an item, so this fires only for an empty target
                // list. It then switches back to Interval mode, whose CheckedChanged handler
                // disables the trigger controls.
                if (comboBoxTrigger1.Items.Count <= 0)
                {
                    radioButtonRefreshRate.Checked = true;
                }
            }
            catch (Exception eee) { MessageBox.Show(eee.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>
        /// Rebuilds Trigger2's items. Batch mode offers "number" rows as the interval tag, and the
        /// other modes offer "bool" rows.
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
                            if (!comboBoxTrigger2.Items.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                                comboBoxTrigger2.Items.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);

                        }
                    }
                    else
                    {
                        if (listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "bool")
                        {
                            if (!comboBoxTrigger2.Items.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                                comboBoxTrigger2.Items.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);

                        }
                    }
                }


            }
            catch (Exception eee) { MessageBox.Show(eee.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand); }

        }

        /// <summary>
        /// Interval mode enables only the frequency box. It does not clear the trigger combos, so
        /// their items stay until another mode clears them.
        /// </summary>
        public void RefreshRateRadioButton()
        {
            textBoxFrequency.Enabled = true;
            comboBoxTrigger1.Enabled = false;
            comboBoxTrigger2.Enabled = false;
            comboBoxCondition.Enabled = false;
            textBox_default_interval.Enabled = false;
        }

        /// <summary>
        /// Triggers mode empties both combos, which refill on click, and enables both triggers and
        /// the condition.
        /// </summary>
        public void TriggersRadioButton()
        {
            comboBoxTrigger1.Items.Clear();
            comboBoxTrigger2.Items.Clear();
            textBoxFrequency.Enabled = false;
            comboBoxTrigger1.Enabled = true;
            comboBoxTrigger2.Enabled = true;
            comboBoxCondition.Enabled = true;
            textBox_default_interval.Enabled = false;
            labelTrigger1.Text = "Trigger1";
            labelTrigger2.Text = "Trigger2";
        }

        /// <summary>
        /// Batch mode reuses the two trigger combos as the start tag and the interval tag and
        /// enables the default-interval box.
        /// </summary>
        public void BatchRadioButton()
        {
            comboBoxTrigger1.Items.Clear();
            comboBoxTrigger2.Items.Clear();
            textBoxFrequency.Enabled = false;
            comboBoxTrigger1.Enabled = true;
            comboBoxTrigger2.Enabled = true;
            comboBoxCondition.Enabled = false;
            textBox_default_interval.Enabled = true;
            labelTrigger1.Text = "Start Tag";
            labelTrigger2.Text = "Interval Tag";
        }

        /// <summary>
        /// Applies the chosen column settings to each selected target row. A data type, property or
        /// mode left unselected keeps the row's value. The format becomes "none" unless both a date
        /// format and a time format are chosen.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            try
            {


                string name, type, property, format, mode,address;
                // Takes a snapshot of the selected rows first, because the loop below replaces
                // rows, which would disturb an enumeration of SelectedItems.
                List<Dictionary<string, string>> old_tags = new List<Dictionary<string, string>>();
                if (listViewUpdatedTagInfoList.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem item in listViewUpdatedTagInfoList.SelectedItems)
                    {
                        Dictionary<string, string> tag = new Dictionary<string, string>();
                        tag["name"] = item.SubItems[0].Text;
                        tag["type"] = item.SubItems[1].Text;
                        tag["address"] = item.SubItems[2].Text;
                        tag["property"] = item.SubItems[3].Text;
                        tag["format"] = item.SubItems[4].Text;
                        tag["mode"] = item.SubItems[5].Text;
                        old_tags.Add(tag);
                    }

                    foreach (Dictionary<string, string> old in old_tags)
                    {
                        name = old["name"];
                        type = old["type"];
                        property = old[ "property"];
                        format = old[ "format"];
                        mode = old[ "mode"];
                        address = old[ "address"];

                        if (comboBoxColumnDataType.SelectedIndex >= 0)
                            type = comboBoxColumnDataType.SelectedItem.ToString();

                        if (comboBoxColumnProperty.SelectedIndex >= 0)
                            property = comboBoxColumnProperty.SelectedItem.ToString();

                        


                        if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                        {
                            string[] separatingStrings = { " > " };
                            // Only the part before " > " is kept. A date item "X > Y" and a time
                            // item "P > Q" give the format "X P". An item without " > " is used
                            // whole.
                            String[] str1 = comboBoxDateFormat.SelectedItem.ToString().Split(separatingStrings, System.StringSplitOptions.None);
                            String[] str2 = comboBoxTimeFormat.SelectedItem.ToString().Split(separatingStrings, System.StringSplitOptions.None);

                            format = str1[0] + " " + str2[0];
                        }
                        else
                            format = "none";

                        // Turns the mode label into the short code that the rows and the CSV use:
                        // "r", "w" or "r+w".
                        if (comboBoxMode.SelectedIndex >= 0)
                        {
                            if (comboBoxMode.SelectedItem.ToString() == "read")
                            {
                                mode = "r";
                            }
                            else if (comboBoxMode.SelectedItem.ToString() == "write")
                            {
                                mode = "w";

                            }
                            else if (comboBoxMode.SelectedItem.ToString() == "read+write")
                            { 
                                mode = "r+w";
                            }

                        }

                        
                        ListViewItem lvi = new ListViewItem(new string[] { name, type, address, property, format, mode });
                        lvi.Font = new System.Drawing.Font("Ebrima", 9, System.Drawing.FontStyle.Regular);

                        // Every row with the same name is replaced, not only the selected one, so
                        // rows sharing a name all get the new values.
                        for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                        {
                            if (listViewUpdatedTagInfoList.Items[i].Text == lvi.Text)
                            {
                                listViewUpdatedTagInfoList.Items.RemoveAt(i);
                                // Inserting at the same index keeps the row in place. The clone is
                                // marked checked.
                                listViewUpdatedTagInfoList.Items.Insert(i, (ListViewItem)lvi.Clone());
                                listViewUpdatedTagInfoList.Items[i].Checked = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exe)
            {
                MessageBox.Show(exe.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
          
            // Cached for Save, which sends it as "type".
            MetadataType = comboBoxMedatataType.SelectedItem.ToString();
            // Set text to Collection Name textbox
            textBoxCollectionName.Text = textBoxCollectionName.Text;
        }

        private void buttonSave_Click_1(object sender, EventArgs e)
        {
            // A trigger combo counts as empty at SelectedIndex -1, and picking "None" also resets
            // it to -1. In Triggers mode one of the two trigger combos is enough. Changed mode
            // needs Trigger1, and Batch mode its Start Tag and a whole-number default interval.
            if (comboBoxMedatataType.SelectedIndex == -1 || textBoxClientIP.Text == ""
                || (radioButtonRefreshRate.Checked && !int.TryParse(textBoxFrequency.Text, out _))
                || (radioButtonTriggers.Checked && ((comboBoxTrigger1.SelectedIndex == -1 && comboBoxTrigger2.SelectedIndex == -1) || comboBoxCondition.SelectedIndex == -1))
                || listViewUpdatedTagInfoList.Items.Count <= 0
                || (radioButtonChanged.Checked && comboBoxTrigger1.SelectedIndex == -1)
                || (radioButtonBatch.Checked && (comboBoxTrigger1.SelectedIndex == -1 || !int.TryParse(textBox_default_interval.Text, out _))))
            {
                #region comboBoxMedatataType
                // On a failed check nothing is sent. Each check below paints its label red when it
                // fails and black when it passes, so marks left by an earlier attempt are cleared.
                if (comboBoxMedatataType.SelectedIndex == -1)
                {

                    MetadataType = "";
                    labelTableType.ForeColor = System.Drawing.Color.Red;
                }
                else
                    labelTableType.ForeColor = System.Drawing.Color.Black;
                #endregion

                #region RefreshRate
                // Only the controls of the active mode are checked and painted.
                if (radioButtonRefreshRate.Checked)
                {
                    if (!int.TryParse(textBoxFrequency.Text, out _))
                        radioButtonRefreshRate.ForeColor = System.Drawing.Color.Red;
                    else
                    {
                        // Assigns the text box its own value through the property, with no further
                        // effect.
                        Frequency = textBoxFrequency.Text;
                        radioButtonRefreshRate.ForeColor = System.Drawing.Color.Black;
                    }
                }
                #endregion

                #region Triggers
                else if (radioButtonTriggers.Checked)
                {
                    #region comboBoxTrigger1 + 2

                    if (comboBoxTrigger1.SelectedIndex == -1 && comboBoxTrigger2.SelectedIndex == -1)
                    {
                        radioButtonTriggers.ForeColor = System.Drawing.Color.Red;
                       
                    }
                    else
                    {
                        radioButtonTriggers.ForeColor = System.Drawing.Color.Black;
                        
                    }
                    #endregion

                    #region comboBoxCondiption
                    if (comboBoxCondition.SelectedIndex == -1)
                    {
                        radioButtonTriggers.ForeColor = System.Drawing.Color.Red;
                       
                    }
                    else
                    {
                        radioButtonTriggers.ForeColor = System.Drawing.Color.Black;
                        
                    }
                    #endregion
                }
                #endregion

                else if (radioButtonChanged.Checked)
                {
                    #region comboBoxTrigger1 
                    if (comboBoxTrigger1.SelectedIndex == -1)
                        radioButtonChanged.ForeColor = System.Drawing.Color.Red;
                    else
                    {
                        radioButtonChanged.ForeColor = System.Drawing.Color.Black;

                    }
                    #endregion
                }

                else if (radioButtonBatch.Checked)
                {
                    #region comboBoxTrigger1 + 2
                    if (comboBoxTrigger1.SelectedIndex == -1)
                    {
                        labelTrigger1.ForeColor = System.Drawing.Color.Red;

                    }
                    else
                    {
                        labelTrigger1.ForeColor = System.Drawing.Color.Black;

                    }
                    #endregion

                    #region comboBoxCondiption
                    // In Batch mode, Interval Tag's label turns red when empty, yet the gate above
                    // does not require it, so on its own it never blocks saving.
                    if (comboBoxTrigger2.SelectedIndex == -1)
                    {
                        labelTrigger2.ForeColor = System.Drawing.Color.Red;

                    }
                    else
                    {
                        labelTrigger2.ForeColor = System.Drawing.Color.Black;

                    }
                    #endregion

                    #region textBox_default_interval
                    if (!int.TryParse(textBox_default_interval.Text, out _))
                    {
                        labeldefault_interval.ForeColor = System.Drawing.Color.Red;

                    }
                    else
                        labeldefault_interval.ForeColor = System.Drawing.Color.Black;
                    #endregion
                }


                    #region textBoxClientIP
                    // Runs whatever mode is active, since the client IP is always required.
                    if (textBoxClientIP.Text == "")
                        labelClientIP.ForeColor = System.Drawing.Color.Red;
                    else
                    {
                        ClientIP = textBoxClientIP.Text;
                        labelClientIP.ForeColor = System.Drawing.Color.Black;
                    }
                    #endregion

               
            }
            else
            {
                // A value of 1 means the chosen trigger's name exists among the target rows, or
                // that the combo is empty. In Interval mode both stay 0, and the check below
                // ignores them then.
                int trigger1 = 0;
                int trigger2 = 0;
                
                if (!radioButtonRefreshRate.Checked)
                {
                    if (comboBoxTrigger1.SelectedIndex != -1)
                    {
                        for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                        {
                            // A trigger name may come from metadata or from an earlier click, so
                            // this confirms that the tag is still in the list after any removals.
                            if (listViewUpdatedTagInfoList.Items[i].SubItems[0].Text == comboBoxTrigger1.SelectedItem.ToString())
                            {
                                trigger1 = 1;
                            }
                        }
                    }
                    else trigger1 = 1;

                    if (comboBoxTrigger2.SelectedIndex != -1)
                    {
                        for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
                        {
                            if (listViewUpdatedTagInfoList.Items[i].SubItems[0].Text == comboBoxTrigger2.SelectedItem.ToString())
                            {
                                trigger2 = 1;
                            }
                        }
                    }
                    else trigger2 = 1;
                }
                if ((trigger1 == 0 || trigger2 == 0) && !radioButtonRefreshRate.Checked)
                {
                    MessageBox.Show("Selected tag from trigger list not available in updated column list", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Starts at 1 and grows by one for each "sort" row, so a value of 1 means no
                    // row is "sort". For example, one "sort" row gives 2, and saving stops.
                    int count = 1;

                    int batch_count = 0, time_end_count=0, time_start_count=0;

                    foreach (ListViewItem lvi in listViewUpdatedTagInfoList.Items)
                    {
                        if (lvi.SubItems[3].Text == "batch") batch_count++;
                        else if (lvi.SubItems[3].Text == "end time") time_end_count++;
                        else if (lvi.SubItems[3].Text == "start time") time_start_count++;

                        if (lvi.SubItems[3].Text == "sort")
                        {
                            count++;
                        }
                    }
                    // Allows at most one row each marked batch, start time and end time. For
                    // example, two "batch" rows give batch_count 2 and the message below.
                    if (count == 1 && batch_count<=1 && time_start_count <= 1 && time_end_count <= 1)
                    {
                        // Every target row is sent in display order, using the same subitem
                        // indexes as the row builders.
                        List<Dictionary<string, string>> Tags = new List<Dictionary<string, string>>();
                        foreach (ListViewItem lvi in listViewUpdatedTagInfoList.Items)
                        {


                            Dictionary<string, string> Tag_info = new Dictionary<string, string>();
                            Tag_info["name"] = lvi.SubItems[0].Text;

                            Tag_info["datatype"] = lvi.SubItems[1].Text;
                            Tag_info["address"] = lvi.SubItems[2].Text;
                            Tag_info["property"] = lvi.SubItems[3].Text;
                            Tag_info["format"] = lvi.SubItems[4].Text;
                            // A row without a sixth subitem throws on SubItems[5] and the mode
                            // falls back to "r".
                            try
                            {
                                Tag_info["mode"] = lvi.SubItems[5].Text;
                            }
                            catch { Tag_info["mode"] = "r"; }
                            Tags.Add(Tag_info);

                        }
                        // operationTypes decides which value is stored under "OperationType".
                        if (operationTypes != "UPDATE")
                        {
                            Request["OperationType"] = "NEW";
                        }
                        else
                            Request["OperationType"] = "UPDATE";


                        if (radioButtonRefreshRate.Checked)
                        {
                            // Interval mode drops the trigger and default-interval keys so values
                            // from an earlier mode are not sent again. The check above lets only
                            // a whole-number frequency through.
                            Dictionary<string, object> trgg = new Dictionary<string, object>();
                            // The gate above allows only a whole-number frequency, so the
                            // int.Parse below cannot fail.
                            Request["frequency"] = Frequency;
                            if (Request.ContainsKey("Trigger1")) Request.Remove("Trigger1");
                            if (Request.ContainsKey("Trigger2")) Request.Remove("Trigger2");
                            if (Request.ContainsKey("default_interval")) Request.Remove("default_interval");
                            trgg["type"] = "timed";
                            trgg["interval"] = int.Parse(Frequency);
                            Request["trigger_data"] = trgg;
                        }
                        else if (radioButtonBatch.Checked)
                        {
                            // Batch mode drops any keys left over from the interval and trigger
                            // modes before it builds its own trigger data.
                            Dictionary<string, object> trgg = new Dictionary<string, object>();
                            if (Request.ContainsKey("Trigger1")) Request.Remove("Trigger1");
                            if (Request.ContainsKey("Trigger2")) Request.Remove("Trigger2");
                            if (Request.ContainsKey("frequency")) Request.Remove("frequency");
                            trgg["type"] = "batch";
                            Dictionary<string, object> start_tag = new Dictionary<string, object>();
                            Dictionary<string, object> interval_tag = new Dictionary<string, object>();
                            foreach (ListViewItem lvi in listViewUpdatedTagInfoList.Items)
                            {
                                // The gate guarantees that Trigger1 has a selection here, and the
                                // check above guarantees that its name is in the list.
                                if (lvi.SubItems[0].Text == comboBoxTrigger1.SelectedItem.ToString())
                                {
                                    start_tag["name"] = lvi.SubItems[0].Text;
                                    start_tag["address"] = lvi.SubItems[2].Text;
                                }
                                if(comboBoxTrigger2.SelectedIndex != -1)
                                {
                                    if (lvi.SubItems[0].Text == comboBoxTrigger2.SelectedItem.ToString())
                                    {
                                        interval_tag["name"] = lvi.SubItems[0].Text;
                                        interval_tag["address"] = lvi.SubItems[2].Text;
                                    }

                                }
                                // The loop stops early once the start tag is found, together with
                                // the interval tag when one is chosen.
                                if (start_tag.Count > 0 && (comboBoxTrigger2.SelectedIndex == -1 || interval_tag.Count > 0)) break;
                            }
                            trgg["start_tag"] = start_tag;
                            if(comboBoxTrigger2.SelectedIndex != -1) trgg["interval_tag"] = interval_tag;
                            // Safe because the gate ran int.TryParse on the same text.
                            trgg["default_interval"] = int.Parse(textBox_default_interval.Text);
                            Request["trigger_data"] = trgg;
                        }
                        else if (!radioButtonRefreshRate.Checked)
                        {
                            // Covers Triggers and Changed mode. Each chosen trigger becomes an
                            // entry holding tag_info with its name and address.
                            List<Dictionary<string, object>> tags = new List<Dictionary<string, object>>();
                            Dictionary<string, object> trgg = new Dictionary<string, object>();

                            if (Request.ContainsKey("frequency")) Request.Remove("frequency");
                            if (Request.ContainsKey("default_interval")) Request.Remove("default_interval");

                            if (comboBoxTrigger1.SelectedIndex != -1)
                            {
                                // Choosing "None" resets the combo to -1 in its handler, so this
                                // branch sees "None" only when it is set some other way.
                                if (comboBoxTrigger1.SelectedItem.ToString() != "None")
                                {
                                    foreach (ListViewItem lvi in listViewUpdatedTagInfoList.Items)
                                    {
                                        Dictionary<string, object> trg = new Dictionary<string, object>();
                                        if (lvi.SubItems[0].Text == comboBoxTrigger1.SelectedItem.ToString())
                                        {
                                            Dictionary<string, string> tag = new Dictionary<string, string>();
                                            tag["name"] = lvi.SubItems[0].Text;
                                            tag["address"] = lvi.SubItems[2].Text;
                                            trg["tag_info"] = tag;
                                            // Only Triggers mode gives entries a type. In Changed
                                            // mode an entry holds only tag_info.
                                            if (radioButtonTriggers.Checked)
                                            {
                                                if (comboBoxTrigger2.SelectedIndex != -1)
                                                {
                                                    // For example, Trigger1 A, Trigger2 B and condition
                                                    // Rising give [{A, "True"}, {B, "Rising"}]. Trigger1
                                                    // alone gives [{A, "Rising"}]. metadata reads this
                                                    // layout back.
                                                    if (comboBoxTrigger2.SelectedItem.ToString() != "None")
                                                        trg["type"] = "True";
                                                    else
                                                        trg["type"] = comboBoxCondition.SelectedItem.ToString();
                                                }
                                                else
                                                {
                                                    trg["type"] = comboBoxCondition.SelectedItem.ToString();
                                                }
                                            }
                                            tags.Add(trg);
                                            break;
                                        }
                                    }
                                }
                            }
                            // Trigger2 is added only in Triggers mode, after Trigger1, so the
                            // order of the list matches what metadata expects.
                            if (radioButtonTriggers.Checked)
                            {
                                if (comboBoxTrigger2.SelectedIndex != -1)
                                {
                                    if (comboBoxTrigger2.SelectedItem.ToString() != "None")
                                    {
                                        foreach (ListViewItem lvi in listViewUpdatedTagInfoList.Items)
                                        {
                                            Dictionary<string, object> trg = new Dictionary<string, object>();
                                            if (lvi.SubItems[0].Text == comboBoxTrigger2.SelectedItem.ToString())
                                            {
                                                Dictionary<string, string> tag = new Dictionary<string, string>();
                                                tag["name"] = lvi.SubItems[0].Text;
                                                tag["address"] = lvi.SubItems[2].Text;
                                                trg["tag_info"] = tag;
                                                trg["type"] = comboBoxCondition.SelectedItem.ToString();
                                                tags.Add(trg);
                                                break;
                                            }

                                        }
                                    }
                                }
                            }

                            if (radioButtonTriggers.Checked)
                            {
                                trgg["type"] = "triggered";

                            }
                            else if(radioButtonChanged.Checked)
                            {
                                trgg["type"] = "change";
                            }
                            // In Triggers mode with only Trigger2 chosen, the list holds just the
                            // Trigger2 entry.
                            trgg["tags"] = tags;
                            Request["trigger_data"] = trgg;
                        }
                        Request["tags"] = Tags;
                        // Request["projectname"] must be set by this point, by the caller,
                        // metadata or load_tags, or the lookup throws out of this handler.
                        Request["database"] = Request["projectname"].ToString();
                        Request["table"] = Collection;
                        Request["type"] = MetadataType;
                        Request["client_ip"] = ClientIP;

                        Request["project_name"] = Request["projectname"];
                        // The "path" value sent is taken from the request's "ipaddress" entry.
                        Request["path"] = Request["ipaddress"];

                        Request["collection_name"] = Collection;
                        Request["dstype"] = "MICROLOGIX";
                        // "connectorname" must be present, or the lookup throws out of this
                        // handler.
                        Request["protocol"] = Request["connectorname"].ToString();
                        using (TimeoutWebClient c = new TimeoutWebClient())
                        {
                            // The unit of this value depends on TimeoutWebClient.
                            c.Timeout = 600;


                            c.Headers[HttpRequestHeader.ContentType] = "application/json";
                            String json = JsonConvert.SerializeObject(Request, Formatting.Indented);

                            try
                            {


                                string responseInString;
                                Dictionary<string, object> response = new Dictionary<string, object>();
                                // "NEW" is sent as a POST and "UPDATE" as a PUT, both to the same
                                // URL. Any other value leaves the dictionary empty, so
                                // response["success"] throws KeyNotFoundException, which the catch
                                // below shows.
                                if (Request["operationtype"].ToString() == "NEW")
                                    response = JsonConvert.DeserializeObject<Dictionary<string, object>>(c.UploadString(TargetURL + "/create_metadata", "POST", json));
                                else if(Request["operationtype"].ToString() == "UPDATE")
                                    response = JsonConvert.DeserializeObject<Dictionary<string, object>>(c.UploadString(TargetURL + "/create_metadata", "PUT", json));

                                responseInString = response["success"].ToString();




                                // Json.NET turns a JSON true into "True", so the lower-case
                                // comparison accepts it along with the string "true".
                                if (responseInString.ToLower() == "true")
                                {
                                    // The owner refreshes its data-source list. This form stays
                                    // open.
                                    ds.LoadDataSources();
                                    MessageBox.Show("Metadata are created successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                }


                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show(exc.Message,common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                        }
                    }
                    else
                    {
                        if(batch_count>1) MessageBox.Show("You can select maximum only one tag as batch", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        if (time_start_count > 1) MessageBox.Show("You can select maximum only one tag as start time", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        if (time_end_count > 1) MessageBox.Show("You can select maximum only one tag as end time", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }

        }

        /// <summary>
        /// Picking "None" resets the combo to no selection, so "None" means no trigger. Setting the
        /// index raises this handler again with -1, and the outer if stops there.
        /// </summary>
        private void comboBoxTrigger1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTrigger1.SelectedIndex != -1)
            {
                try
                {
                    if (comboBoxTrigger1.SelectedItem.ToString() == "None")
                        comboBoxTrigger1.SelectedIndex = -1;
                }
                catch (Exception exe) { MessageBox.Show(exe.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            }
        }
        /// <summary>
        /// Same reset for Trigger2, where "None" likewise leaves the combo with no selection.
        /// </summary>
        private void comboBoxTrigger2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTrigger2.SelectedIndex != -1)
            {
                try
                {
                    if (comboBoxTrigger2.SelectedItem.ToString() == "None")
                        comboBoxTrigger2.SelectedIndex = -1;
                }
                catch (Exception exee) { MessageBox.Show(exee.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            }
        }

        /// <summary>
        /// Rebuilds the list on every click, so the items reflect the current target rows and mode.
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
        /// Writes a header-only CSV file named with the current time to the desktop and reports its
        /// path. Its columns, name, datatype, address and mode, are the positions that
        /// buttonUploadCSV reads, and the upload skips this header line.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            try
            {
                string lines = "name, datatype, address, mode";
                // The time stamp, down to the second, keeps repeated clicks from overwriting an
                // earlier file, unless two clicks fall in the same second.
                string filepath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\tags_"+DateTime.Now.ToString("yyyyMMddHHmmss")+".csv";
                File.WriteAllText(filepath, lines);
                FileInfo fInfo = new FileInfo(filepath);
                fInfo.IsReadOnly = false;
                MessageBox.Show("File " + filepath + " created successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exxe) { MessageBox.Show(exxe.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

       
       

        /// <summary>
        /// Starts the loader, sets TargetURL, binds the column combos, loads the stored definition
        /// for an update, sets the enable state and fills the source list. metadata and load_tags
        /// are async void, so the loader closes before their replies arrive.
        /// </summary>
        private void EthernetIP_CompactLogix_Load(object sender, EventArgs e)
        {
            try
            {
                if (!bw.IsBusy) bw.RunWorkerAsync();

                System.Threading.Thread.Sleep(1000);
                TargetURL = targetUrl();
                // Binding a data source selects its first item, so the index is reset to -1
                // afterwards. Each column combo therefore starts empty, and Update leaves those
                // fields as they are.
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
                // A missing "operationtype" key throws here, and the catch closes the loader and
                // shows the message.
                if (Request["operationtype"].ToString() == "UPDATE")
                {
                    metadata();
                }

                // Applies the enable state for whichever radio button is checked. The designer
                // checks Interval by default.
                if (radioButtonRefreshRate.Checked) RefreshRateRadioButton();
                else if (radioButtonTriggers.Checked) TriggersRadioButton();
              

                // Runs alongside metadata. Both write Request["projectname"], and whichever reply
                // is handled last sets the final value.
                load_tags();

                closeLoader();
                bw.CancelAsync();
             
            }
            catch (Exception ee)
            {
                closeLoader();
                bw.CancelAsync();
                MessageBox.Show(ee.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Keeps checkedNodes in step with the tree's checks, with no duplicates.
        /// </summary>
        private void treeViewTags_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {

                if (!checkedNodes.Contains(e.Node)) checkedNodes.Add(e.Node);

            }


            if (!e.Node.Checked)
                checkedNodes.Remove(e.Node);
        }

        /// <summary>
        /// Changed mode uses Trigger1 alone, so Trigger2 and the condition are disabled and both
        /// lists are emptied until the next click.
        /// </summary>
        private void radioButtonChanged_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxTrigger1.Items.Clear();
            comboBoxTrigger2.Items.Clear();
            textBoxFrequency.Enabled = false;
            comboBoxTrigger1.Enabled = true;
            comboBoxTrigger2.Enabled = false;
            comboBoxCondition.Enabled = false;
            textBox_default_interval.Enabled = false;
            labelTrigger1.Text = "Trigger1";
            labelTrigger2.Text = "Trigger2";
        }

        private void labelEdit_Click(object sender, EventArgs e)
        {

        }

        private void radioButtonBatch_CheckedChanged(object sender, EventArgs e)
        {
            BatchRadioButton();
        }
     
        /// <summary>
        /// Owner-draws each item's text and, for the highlighted item, shows its full text in a
        /// tooltip at the item's bottom-right corner.
        /// </summary>
        private void comboBoxTrigger1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (comboBoxTrigger1.Items.Count > 0)
            {
                if (e.Index != -1)
                {


                    // The delays are set again on every draw, to the same values each time.
                    toolTip1.AutoPopDelay = 5000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 100;
                    toolTip1.AutomaticDelay = 500;

                    Point p = new Point(comboBoxTrigger1.Location.X + 120, comboBoxTrigger1.Location.Y + comboBoxTrigger1.Height + (30 + e.Index * 10));

                    String example = comboBoxTrigger1.GetItemText(comboBoxTrigger1.Items[e.Index]);

                    // With OwnerDrawFixed the combo draws nothing itself, so the background, the
                    // text and the focus rectangle are all drawn here.
                    e.DrawBackground();
                    using (SolidBrush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(example, e.Font, br, e.Bounds);
                    }
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        toolTip1.Show(example, comboBoxTrigger1, e.Bounds.Right, e.Bounds.Bottom);
                    }
                    e.DrawFocusRectangle();
                }
            }
        }

        /// <summary>
        /// Hides the tooltip when the list closes, so it does not stay on screen.
        /// </summary>
        private void comboBoxTrigger1_DropDownClosed(object sender, EventArgs e)
        {
            toolTip1.Hide(comboBoxTrigger1);
        }

        /// <summary>
        /// Same drawing and tooltip as comboBoxTrigger1_DrawItem, applied to Trigger2.
        /// </summary>
        private void comboBoxTrigger2_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (comboBoxTrigger2.Items.Count > 0)
            {
                if (e.Index != -1)
                {


                    toolTip1.AutoPopDelay = 5000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 100;
                    toolTip1.AutomaticDelay = 500;

                    Point p = new Point(comboBoxTrigger2.Location.X + 120, comboBoxTrigger2.Location.Y + comboBoxTrigger2.Height + (30 + e.Index * 10));

                    String example = comboBoxTrigger2.GetItemText(comboBoxTrigger2.Items[e.Index]);

                    e.DrawBackground();
                    using (SolidBrush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(example, e.Font, br, e.Bounds);
                    }
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        toolTip1.Show(example, comboBoxTrigger2, e.Bounds.Right, e.Bounds.Bottom);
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
        /// Reads a chosen CSV file, skips its first line, and turns each line into a tag with name,
        /// type, address and mode. It sends the tags through tag_info, which reloads the source
        /// list when the service reports success.
        /// </summary>
        private async void buttonUploadCSV_Click(object sender, EventArgs e)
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
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (openFileDialog.FileName != "")
                        {
                            using (var reader = new StreamReader(openFileDialog.FileName))
                            {
                                // The first line is read and discarded as the header.
                                var header = reader.ReadLine();                               


                                while (!reader.EndOfStream)
                                {
                                    string type = "";
                                    var line = reader.ReadLine();


                                    // The fields are split on commas and not trimmed. A line with
                                    // fewer than three fields throws IndexOutOfRangeException, the
                                    // catch shows it, and nothing is sent.
                                    var values = line.Split(',');
                                    // Types are compared in lower case. For example, "DWORD"
                                    // becomes text, "Boolean" becomes bool and "Float" falls
                                    // through to number. A leading space, as in " bool", does not
                                    // match and also gives number.
                                    if (values[1].ToString().ToLower() == "bool" || values[1].ToString().ToLower() == "boolean")
                                    {
                                        type = "bool";
                                    }
                                    else if (values[1].ToString().ToLower() == "string" || values[1].ToString().ToLower() == "text" || values[1].ToString().ToLower() == "word" || values[1].ToString().ToLower() == "dword")
                                    {
                                        type = "text";
                                    }
                                    else if (values[1].ToString().ToLower() == "date" || values[1].ToString().ToLower() == "time" || values[1].ToString().ToLower() == "datetime")
                                    {
                                        type = "time";
                                    }
                                    else
                                        type = "number";
                                    Dictionary<string, object> taginfo = new Dictionary<string, object>();
                                    taginfo["name"] = values[0].ToString();
                                    taginfo["type"] = type;
                                    taginfo["address"] = values[2].ToString();
                                    try
                                    {
                                        // The mode column is optional. When a line has no fourth
                                        // field, the index throws and the mode falls back to "r".
                                        taginfo["mode"] = values[3].ToString();
                                    }
                                    catch { taginfo["mode"] = "r"; }
                                    tag_info_list.Add(taginfo);
                                }
                            }
                        }
                        // Nothing is sent when the file has no data lines.
                        if(tag_info_list.Count > 0)
                        {
                            // Uses the project name already in Request, which Load or an earlier
                            // reply has set.
                            TagRequest["projectname"] = Request["projectname"];
                            TagRequest["tags"] = tag_info_list;
                            bool result = await tag_info(TagRequest);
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
        /// Posts the tag list and reads the reply as a JSON boolean. It returns that boolean and
        /// reloads the source list when it is true. A reply that does not parse as a boolean
        /// throws, shows a message and returns false.
        /// </summary>
        public async Task<bool> tag_info(Dictionary<string, object> tag_request)
        {
            try
            {
                var json = JsonConvert.SerializeObject(tag_request, Formatting.Indented);
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(BelmeTor.TARGETURL + "/ethernet_ip/micrologix_tag_info/"),
                    Content = new StringContent(json, Encoding.UTF8, "application/json")
                };
                var response = await httpClient.SendAsync(request);

                var responseString = await response.Content.ReadAsStringAsync();
                dynamic success = JsonConvert.DeserializeObject(responseString);

                // The parsed value is turned into text so that bool.Parse can read a JSON true as
                // "True".
                if (bool.Parse(success.ToString()))
                {
                    // load_tags is async void, so this method returns before the reload has
                    // finished.
                    load_tags();
                }
                return bool.Parse(success.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Posts Request to fetch the tags stored for the project and rebuilds the source list from
        /// the reply, a list of entries each holding "projectname" and "tags".
        /// </summary>
        public async void load_tags()
        {
            try
            {
                
                var json = JsonConvert.SerializeObject(Request, Formatting.Indented);
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(BelmeTor.TARGETURL + "/ethernet_ip/micrologix_get_tag_info/"),
                    Content = new StringContent(json, Encoding.UTF8, "application/json")
                };
                var response = await httpClient.SendAsync(request);

                var responseString = await response.Content.ReadAsStringAsync();
                List<Dictionary<string,object>> result = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

                // An empty reply keeps the current source rows, because the list is cleared only
                // when there is something to show.
                if(result.Count > 0)
                {
                    listviewTagInfoList.Items.Clear();
                    string type;
                    foreach (Dictionary<string, object> taglist in result)
                    {
                        // Each entry overwrites the project name, so with several entries the last
                        // one wins.
                        Request["projectname"] = taglist["projectname"].ToString();
                        // Converting to a string and parsing again works whether "tags" arrives as
                        // a JSON string or as a nested array.
                        List<Dictionary<string, object>> tags = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(taglist["tags"].ToString());
                        foreach(Dictionary<string, object> values in tags)
                        {
                            type = "";
                            // Uses the same type mapping as the CSV upload, so rows from either
                            // source carry the same four types.
                            if (values["type"].ToString().ToLower() == "bool" || values["type"].ToString().ToLower() == "boolean")
                            {
                                type = "bool";
                            }
                            else if (values["type"].ToString().ToLower() == "string" || values["type"].ToString().ToLower() == "text" || values["type"].ToString().ToLower() == "word" || values["type"].ToString().ToLower() == "dword")
                            {
                                type = "text";
                            }
                            else if (values["type"].ToString().ToLower() == "date" || values["type"].ToString().ToLower() == "time" || values["type"].ToString().ToLower() == "datetime")
                            {
                                type = "time";
                            }
                            else
                                type = "number";
                            // Tags stored without a mode are read-only by default, shown as "r".
                            string mode;
                            if (values.ContainsKey("mode"))
                            {
                                mode = values["mode"].ToString();
                            }
                            else mode = "r";
                            // The property and the format start as "none", the values Update
                            // writes when they are left unset.
                            ListViewItem item = new ListViewItem(new string[] { values["name"].ToString(), type, values["address"].ToString(), "none", "none", mode});
                            item.Font = new System.Drawing.Font("Ebrima", 9, System.Drawing.FontStyle.Regular);
                            listviewTagInfoList.Items.Add(item);
                        }
                        
                    }

                    listviewTagInfoList.Refresh();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Like Add, but over every source row and without showing the loader.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool flag = false;
            int i = listviewTagInfoList.Items.Count;
            if (i > 0)
            {
                foreach (ListViewItem lvi in listviewTagInfoList.Items)
                {
                    foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                    {
                        // Compares names, so a row already in the target list is skipped and the
                        // count does not change.
                        if (lvi.Text == item.Text)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        lvi.Font = new System.Drawing.Font("Ebrima", 9, System.Drawing.FontStyle.Regular);
                        listViewUpdatedTagInfoList.Items.Add((ListViewItem)lvi.Clone());

                        if (GroupingDelete.Contains(lvi.SubItems[0].Text)) GroupingDelete.Remove(lvi.SubItems[0].Text);


                        cnt++;
                        lblcount.Text = cnt.ToString();
                        Refresh();


                    }
                    flag = false;
                }
            }
        }

        /// <summary>
        /// Removes every target row except those whose ToString contains
        /// "Archive-Ethernet_IP-TIMESTAMP", recording each removed name in GroupingDelete.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            List<ListViewItem> items = new List<ListViewItem>();
           
            // The rows are gathered first, because removing them while enumerating Items would
            // change the collection during the loop.
            foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
            {
                if (!item.ToString().Contains("Archive-Ethernet_IP-TIMESTAMP")) items.Add(item);

            }
            foreach (ListViewItem item in items)
            {
                // The index is re-read for each row, since every earlier removal shifts the rows
                // after it up by one.
                int i = item.Index;
                
                GroupingDelete.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);

                listViewUpdatedTagInfoList.Items.RemoveAt(i);
                listViewUpdatedTagInfoList.Refresh();
                cnt--;
                lblcount.Text = cnt.ToString();
                Refresh();


            }
        }
    }
}
