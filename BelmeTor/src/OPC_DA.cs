/*
 * Runs a WinForms dialog where OPC tags are chosen and saved as a subscription's metadata. Tags
 * come from browsing a local service on localhost at the static port into treeView1, or from tags
 * imported through a CSV upload and a remote API at BelmeTor.TARGETURL. Chosen tags become rows in
 * listViewUpdatedTagInfoList, and every reader and writer here relies on its sub-item order: path,
 * type, property, format, item name, then three flags. The shared Request dictionary carries
 * settings between calls and is posted whole on save, together with GroupingUpdate and
 * GroupingDelete, which record column edits and removals. Long UI actions start bw to show a modal
 * loader on a worker thread and end with closeLoader; a successful save then stops and starts a
 * Windows service.
 */
using Definition;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class OPC_DA : Form
    {

        // Static instance of HttpClient shared by all instances
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// Port of the local browse and configuration service; every localhost URL in this class is
        /// built from it, and being static it is shared by all instances of the form.
        /// </summary>
        public static string port = "9999";
        /// <summary>
        /// Keeps the BelmeTor it is given in ds, which is later read for ExportRequest and asked to
        /// reload data sources after a save. The icon is loaded from icon.ico in the startup
        /// folder, and any failure there is ignored, so the form still opens with its default icon.
        /// bw gets cancellation support because closeLoader and the loader's Shown handler both
        /// depend on CancelAsync setting CancellationPending.
        /// </summary>
        public OPC_DA(BelmeTor d)
        {
            ds = d;
            InitializeComponent();
            try
            {

                Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }

            catch
            {


            }

            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);

        }
        /// <summary>
        /// Backing store for OPCItems; the property returns and replaces this same instance without
        /// copying it.
        /// </summary>
        private ObservableCollection<OPCTag> _OPCItems = new ObservableCollection<OPCTag>();

        public ObservableCollection<OPCTag> OPCItems
        {

            get
            {
                return _OPCItems;
            }
            set { _OPCItems = value; }
        }

        /// <summary>
        /// Settings shared across the whole form and posted whole by postValue and load_tags.
        /// Methods here read projectname, dstype and opc_servername from it without setting them,
        /// and throw KeyNotFoundException if those keys are absent.
        /// </summary>
        public Dictionary<string, object> Request = new Dictionary<string, object>();
        /// <summary>
        /// Replaced by metadata with the entries returned by get-metadata; each entry is read for
        /// type, conf, evacuation, tags and frequency.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Column edits made through the data type and property combo boxes: one dictionary of
        /// name, type, property and format per column path, where a later edit to the same path
        /// replaces the earlier one. Sent on save as groupingupdate.
        /// </summary>
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Paths of rows removed from the list. Adding a path back removes it from here again, so
        /// at save time, sent as groupingdelete, it names columns that are no longer listed.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();
        /// <summary>
        /// Toggle for buttonSelectAll_Click: rows are set checked when it is false.
        /// buttonRemoveTag_Click sets it to true, so the next Select All press checks every row.
        /// </summary>
        private bool flag = true;
        /// <summary>
        /// Same toggle as flag, but for the root nodes of treeView1 in SelectAllTags_Click.
        /// </summary>
        private bool flag1 = true;
        /// <summary>
        /// Set by OPCUpdate. When it equals UPDATE the save posts OperationType UPDATE and keeps
        /// the old_collection loaded by metadata; any other value posts NEW.
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// Tree nodes currently checked, kept without duplicates by treeView1_AfterCheck. The add,
        /// expand, edit and delete buttons act on this list, and load_tags clears it when it
        /// reloads imported nodes.
        /// </summary>
        public List<TreeNode> checkedNodes = new List<TreeNode>();
        private BelmeTor ds = null;
        /// <summary>
        /// Worker whose only job is showing the loader. bw_DoWork runs on its thread, so the loader
        /// belongs to that thread and has to be closed through closeLoader.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        public string fpath = "";
        /// <summary>
        /// Row count shown in lblcount. It is kept by hand on each add and removal instead of being
        /// read from the list, and buttonResetList_Click and metadata set it back to zero.
        /// </summary>
        public int cnt = 0;
        /// <summary>
        /// The loader last created by bw_DoWork; this first instance is replaced on each worker
        /// run, and closeLoader acts on whichever is current.
        /// </summary>
        loader loader = new loader();
        /// <summary>
        /// Validates the form, builds the save request in Request, posts it to
        /// opcda-create-metadata and reacts to the string in the reply. It is async void, so
        /// buttonSave_Click returns at the first await. Request must already hold dstype and
        /// projectname.
        /// </summary>
        public async void postValue()
        {

            // Saving needs list rows, a metadata type, a subscription name, an interval when
            // Refresh Rate is selected, and at least one trigger tag when Triggers is selected.
            if (listViewUpdatedTagInfoList.Items.Count <= 0 || comboBoxMedatataType.SelectedIndex == -1 || textBoxSubsctiption.Text == ""
                || (radioButtonRefreshRate.Checked && textBoxFrequency.Text == "") || (radioButtonTriggers.Checked && comboBoxTrigger1.SelectedIndex == -1 && comboBoxTrigger2.SelectedIndex == -1))
            {

                // Each missing input turns its label red and each present one back to black, so
                // labels from an earlier failed attempt reset once corrected. An empty tag list
                // has no label and shows no message.
                if (comboBoxMedatataType.SelectedIndex == -1) labelTableType.ForeColor = System.Drawing.Color.Red; else labelTableType.ForeColor = System.Drawing.Color.Black;

                if (textBoxSubsctiption.Text == "") labelSubscription.ForeColor = System.Drawing.Color.Red; else labelSubscription.ForeColor = System.Drawing.Color.Black;

                if (radioButtonRefreshRate.Checked && textBoxFrequency.Text == "") labelInterval.ForeColor = System.Drawing.Color.Red; else labelInterval.ForeColor = System.Drawing.Color.Black;

                if (radioButtonTriggers.Checked && comboBoxTrigger1.SelectedIndex == -1 && comboBoxTrigger2.SelectedIndex == -1) { labelFirstTag.ForeColor = System.Drawing.Color.Red; labelSecond.ForeColor = System.Drawing.Color.Red; } else { labelFirstTag.ForeColor = System.Drawing.Color.Black; labelSecond.ForeColor = System.Drawing.Color.Black; }


            }
            else
            {
                // Counts the property values in sub-item 2: at most one row may be batch, one
                // start time and one end time. For example, two rows marked batch give cnt_batch
                // 2, and the else branch below warns without saving anything.
                int cnt_batch = 0;
                int cnt_start = 0;
                int cnt_end = 0;
                foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                {
                    if (item.SubItems[2].Text == "batch") { cnt_batch++; }
                    else if (item.SubItems[2].Text == "end time") { cnt_end++; }
                    else if (item.SubItems[2].Text == "start time") { cnt_start++; }
                }


                if (cnt_batch <= 1 && cnt_end <= 1 && cnt_start <= 1)
                {
                    Dictionary<string, List<DataContractDefinition.OPCItem>> Tokens = new Dictionary<string, List<DataContractDefinition.OPCItem>>();

                    List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
                    List<DataContractDefinition.OPCItem> lst = new List<DataContractDefinition.OPCItem>();



                    // Each row becomes one column_details entry read by sub-item position: 0 path
                    // as name, 1 type, 2 property, 3 format, 4 item name. The same values also
                    // fill an OPCItem added to lst.
                    foreach (ListViewItem lvi in listViewUpdatedTagInfoList.Items)
                    {
                        Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                        DataContractDefinition.OPCItem opcdata = new DataContractDefinition.OPCItem();
                        // For OPC-DA the match, end-date and start-date flags are set to false
                        // explicitly; for other sources they keep OPCItem's defaults.
                        if (Request["dstype"].ToString() == "OPC-DA")
                        {
                            opcdata.isMatchColumn = false;
                            opcdata.isenddate = false;
                            opcdata.isstartdate = false;

                        }
                        opcdata.name = columnInfo["itemName"] = lvi.SubItems[4].Text;
                        opcdata.property = columnInfo["property"] = lvi.SubItems[2].Text;
                        opcdata.type = columnInfo["type"] = lvi.SubItems[1].Text;
                        opcdata.itemPath = lvi.SubItems[0].Text;
                        columnInfo["format"] = lvi.SubItems[3].Text;
                        columnInfo["name"] = lvi.SubItems[0].Text;
                        lst.Add(opcdata);
                        ColumnDetails.Add(columnInfo);
                    }

                    Request["metadatatype"] = comboBoxMedatataType.SelectedItem.ToString();
                    // The collection name joins type and subscription: type Process with
                    // subscription line1 gives Process-opc-line1, which is also used below as
                    // collection.
                    Request["SubscriptionName"] = Request["metadatatype"].ToString() + "-opc-" + textBoxSubsctiption.Text;

                    Dictionary<string, string> typeInfo = new Dictionary<string, string>();

                    // Adds the sort column that each saved subscription carries: an Alarm uses
                    // TimeStamp, and any other type uses the collection name plus _TIMESTAMP, such
                    // as Process-opc-line1_TIMESTAMP. metadata skips these names when it reloads
                    // columns.
                    if (Request["metadatatype"].ToString() == "Alarm")
                    {
                        typeInfo["name"] = typeInfo["itemName"] = "TimeStamp";
                    }
                    else
                    {
                        typeInfo["name"] = typeInfo["itemName"] = Request["SubscriptionName"].ToString() + "_TIMESTAMP";

                    }
                    typeInfo["type"] = "time";
                    typeInfo["property"] = "sort";
                    typeInfo["format"] = "none";
                    ColumnDetails.Add(typeInfo);

                    if (operationTypes != "UPDATE")
                    {
                        Request["OperationType"] = "NEW";
                    }
                    else
                        Request["OperationType"] = "UPDATE";

                    Request["column_details"] = ColumnDetails;

                    // With Refresh Rate the interval is the typed text, serialized as a JSON
                    // string; with Triggers it is the number 1000. frequency repeats whichever was
                    // chosen.
                    if (radioButtonRefreshRate.Checked)
                    {
                        Request["subscriptionInterval"] = textBoxFrequency.Text;
                    }
                    else
                        Request["subscriptionInterval"] = 1000;

                    Request["frequency"] = Request["subscriptionInterval"];
                    Request["database"] = Request["projectname"].ToString();
                    Request["table"] = textBoxSubsctiption.Text;


                    Request["metadata_type"] = comboBoxMedatataType.SelectedItem;
                    Request["client_ip"] = "localhost";



                    Request["collection"] = Request["SubscriptionName"].ToString();
                    Request["groupingupdate"] = GroupingUpdate;
                    Request["groupingdelete"] = GroupingDelete;

                    // A new subscription uses its own name as old_collection; on an update the
                    // value that metadata loaded is kept.
                    if (operationTypes != "UPDATE")
                        Request["old_collection"] = Request["SubscriptionName"].ToString();

                    // Trigger keys are sent in both modes; with Refresh Rate they are empty tags
                    // and false. condition is true only for Rising.
                    if (radioButtonTriggers.Checked)
                    {
                        if (comboBoxTrigger1.SelectedIndex != -1)
                            Request["firsttag"] = comboBoxTrigger1.SelectedItem.ToString();
                        else
                            Request["firsttag"] = string.Empty;


                        if (comboBoxTrigger2.SelectedIndex != -1)
                            Request["secontag"] = comboBoxTrigger2.SelectedItem.ToString();
                        else
                            Request["secontag"] = string.Empty;


                        if (comboBoxCondition.SelectedItem.ToString() == "Rising")
                            Request["condition"] = true;
                        else
                            Request["condition"] = false;
                    }
                    else
                    {
                        Request["firsttag"] = string.Empty;
                        Request["secontag"] = string.Empty;
                        Request["condition"] = false;
                    }

                    // Copies the evacuation settings held by ds.ExportRequest for both OPC-DA and
                    // OPC-DA-NEW; for any other dstype Request keeps whatever it already held,
                    // such as the value metadata loaded.
                    if (ds.ExportRequest.ContainsKey("dstype"))
                    {
                        if (ds.ExportRequest["dstype"].ToString() == "OPC-DA-NEW")
                        {
                            Request["evacuation"] = ds.ExportRequest["evacuation"];
                        }
                        if (ds.ExportRequest["dstype"].ToString() == "OPC-DA")
                        {
                            Request["evacuation"] = ds.ExportRequest["evacuation"];
                        }
                    }

                    bool add = false;
                    // The whole Request is serialized, so every key stored by earlier calls, such
                    // as server_path, triggers or expand, goes with it.
                    var content = JsonConvert.SerializeObject(Request, Formatting.Indented);
                    string output;
                    try
                    {
                        var response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/opc_da/opcda-create-metadata/ ", new StringContent(content, Encoding.UTF8, "application/json"));
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON string such as "SUCCESS"; the string inside it
                        // is compared below.
                        output = JsonConvert.DeserializeObject<string>(responseString);
                    }
                    // An unreachable service or a reply that is not a JSON string takes the 'Problem in creating metadata' path.
                    catch (HttpRequestException)
                    {
                        output = "";
                    }
                    catch (JsonException)
                    {
                        output = "";
                    }

                    // Asks the local service to save its configuration. The reply text is
                    // converted to a boolean in add, and any failure gives false.
                    using (var client = new WebClient())
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";

                        try
                        {


                            // An empty JSON object: the service's webHttp host under Mono stops answering after a POST with no body.
                            add = Convert.ToBoolean(Encoding.ASCII.GetString(client.UploadData("http://localhost:" + port + "/EvdeMexService/SaveConfiguration", "POST", Encoding.UTF8.GetBytes("{}"))));
                        }
                        catch
                        {
                            add = false;
                        }
                    }

                    // SUCCESS and UPDATED both show the loader, pause two seconds, restart the
                    // OPC-DA service or the OPC-DA-NEW one according to dstype, reload ds's data
                    // sources and report. Both set old_collection to the current collection at the
                    // end.
                    if (output == "SUCCESS")
                    {
                        if (!bw.IsBusy)
                            bw.RunWorkerAsync();
                        // This runs on the UI thread, so the form does not repaint during the
                        // two-second pause or the service stop and start that follows.
                        Thread.Sleep(2000);
                        if (Request["dstype"].ToString() == "OPC-DA")
                            restart();
                        else restart_new_Service();
                        // The loader is closed before the message box opens, so it is gone while
                        // the user reads the result.
                        closeLoader();

                        bw.CancelAsync();

                        ds.LoadDataSources();
                        MessageBox.Show("Metadata added in MongoDB. You can import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        Request["old_collection"] = Request["collection"].ToString();
                    }
                    else if (output == "EXIST")
                    {
                        // EXIST skips the restart and only reports, then records the collection as
                        // old_collection.
                        MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Request["old_collection"] = Request["collection"].ToString();
                    }
                    else if (output == "UPDATED")
                    {
                        if (!bw.IsBusy)
                            bw.RunWorkerAsync();
                        Thread.Sleep(2000);
                        if (Request["dstype"].ToString() == "OPC-DA")
                            restart();
                        else restart_new_Service();
                        closeLoader();

                        bw.CancelAsync();
                        Request["old_collection"] = Request["SubscriptionName"].ToString();
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata updated in MongoDB!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Request["old_collection"] = Request["collection"].ToString();

                    }
                    else
                        MessageBox.Show(("Problem in creating metadata in MongoDB!"), "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    // Each count above one gets its own warning, so two problems show two message
                    // boxes.
                    if (cnt_batch > 1)
                        MessageBox.Show("You can select maximum only one tag as batch", Definition.common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (cnt_start > 1)
                        MessageBox.Show("You can select maximum only one tag as start time", Definition.common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (cnt_end > 1)
                        MessageBox.Show("You can select maximum only one tag as end time", Definition.common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Fills the root level of treeView1 by browsing the server root: it posts a BrowseNode
        /// with the given name as redundancyPairName, an empty itemPath and browseType 1 to the
        /// local Browse endpoint, then reads the reply's Items array. The name is also stored in
        /// Request as ServerName. Nodes are appended to the tree rather than replacing it, and any
        /// failure, including an unreachable service, is shown in a message box.
        /// </summary>
        public void BrowseResult(string OPCservername, int level)
        {
            try
            {
                Request["ServerName"] = OPCservername;
                var g = new DataContractDefinition.BrowseNode
                {
                    redundancyPairName = OPCservername,
                    itemPath = "",
                    browseType = 1
                };


                using (var c = new WebClient())
                {

                    c.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // BrowseNode is written with DataContractJsonSerializer, so its data-contract
                    // member names set the JSON field names the service receives.
                    var ms = new System.IO.MemoryStream();
                    var ser = new DataContractJsonSerializer(typeof(DataContractDefinition.BrowseNode));
                    ser.WriteObject(ms, g);

                    var resultBrowse = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(Encoding.UTF8.GetString(c.UploadData("http://localhost:" + port + "/EvdeMexService/Browse", "POST", ms.ToArray())));
                    // The Items value is taken back to JSON text and parsed as a JArray; each
                    // element has at least name and type.
                    JArray array = JArray.Parse(resultBrowse["Items"].ToString());



                    foreach (var node in array)
                    {
                        // Empty entries are skipped. A root node's Name is the item name, which
                        // later browses send as itemPath.
                        if (node.ToString() != "")
                        {
                            TreeNode treeNode = new TreeNode(node["name"].ToString());
                            treeNode.Name = node["name"].ToString();

                            // Anything other than folder or folder_tag is a leaf tag and gets
                            // image 1; addToListLastnode relies on image 1 to tell a root-level
                            // tag from a folder.
                            if (node["type"].ToString() != "folder" && node["type"].ToString() != "folder_tag")
                            {

                                treeNode.ImageIndex = 1;
                                treeNode.SelectedImageIndex = 1;
                            }


                            treeView1.Nodes.Add(treeNode);

                            if (node["type"].ToString() != "folder" && node["type"].ToString() != "folder_tag" )
                            {

                                treeView1.ImageIndex = 1;
                                treeView1.SelectedImageIndex = 1;
                            }

                        }

                    }
                    treeView1.Refresh();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Definition.common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Adds the children of node1 by browsing fullPath under the project, and recurses into
        /// folders while Request["expand"] is "true". index is node1's position among its siblings
        /// and level its depth: at level 0 children go under treeView1.Nodes[index], otherwise
        /// under node1.Parent.Nodes[index], and both are node1 itself when all arguments come from
        /// the same node. Errors close the loader and are shown in a message box; a nested call
        /// catches its own errors.
        /// </summary>
        public void ItempathBrowseResult(string fullPath, int level, TreeNode node1, int index)
        {
            try
            {
                var h = new DataContractDefinition.BrowseNode
                {
                    redundancyPairName = Request["projectname"].ToString(),
                    itemPath = fullPath,
                    browseType = 1
                };

                using (var c = new WebClient())
                {
                    c.Headers[HttpRequestHeader.ContentType] = "application/json";
                    var ms = new System.IO.MemoryStream();
                    var ser = new DataContractJsonSerializer(typeof(DataContractDefinition.BrowseNode));

                    ser.WriteObject(ms, h);

                    // One second of pause before each browse request, recursive ones included, so
                    // a deep expand takes at least a second per folder.
                    Thread.Sleep(1000);
                    var resultBrowse = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(Encoding.UTF8.GetString(c.UploadData("http://localhost:" + port + "/EvdeMexService/Browse", "POST", ms.ToArray())));
                    JArray array = JArray.Parse(resultBrowse["Items"].ToString());



                    foreach (var node in array)
                    {
                        // Children are added only while node1's child count differs from the
                        // reply's item count, checked before each item. With three items and an
                        // empty node the count goes 0, 1, 2 and all three are added; a node that
                        // already holds three gets none, so a second double-click does not add
                        // them again.
                        if (array.Count() != node1.Nodes.Count)
                        {
                            if (node.ToString() != "")
                            {
                                if (node["name"].ToString() != "")
                                {
                                    // Find searches node1's whole subtree by Name. A child not
                                    // found there gets its full itemPath as Name, so later browses
                                    // and both add methods work from the path rather than the
                                    // display name.
                                    TreeNode[] tnode = node1.Nodes.Find(node["name"].ToString(), true);
                                    TreeNode treeNode = new TreeNode(node["name"].ToString());
                                    treeNode.Name = node["name"].ToString();
                                    // Below the root, a child already found in the subtree is
                                    // skipped; at root level it is added anyway, keeping its plain
                                    // name as Name.
                                    if (level > 0)
                                    {
                                        if (tnode.Length == 0)
                                        {
                                            treeNode.Name = node["itemPath"].ToString();
                                            node1.Parent.Nodes[index].Nodes.Add(treeNode);
                                        }

                                    }
                                    else
                                    {
                                        if (tnode.Length == 0)
                                            treeNode.Name = node["itemPath"].ToString();
                                        treeView1.Nodes[index].Nodes.Add(treeNode);
                                    }


                                    if (node["type"].ToString() != "folder" && node["type"].ToString() != "folder_tag")
                                    {

                                        treeNode.ImageIndex = 1;
                                        treeNode.SelectedImageIndex = 1;
                                    }

                                }
                            }
                        }

                        if (node.ToString() != "")
                        {

                            if (node["name"].ToString() != "")
                            {
                                // With expand on, each folder child is looked up by its text among
                                // node1's children and browsed in turn, so the whole subtree under
                                // the node is loaded in one pass. If no child has that text, item
                                // is null and the exception ends this level through the catch.
                                if (Request.ContainsKey("expand"))
                                {
                                    if (Request["expand"].ToString() == "true")
                                    {
                                        if (node["type"].ToString() == "folder" || node["type"].ToString() == "folder_tag" )
                                        {
                                            var item = node1.Nodes.OfType<TreeNode>().FirstOrDefault(n => n.Text.Equals(node["name"].ToString()));
                                            int level1 = item.Index;
                                            TreeNode p = node1.Nodes[level1];


                                            ItempathBrowseResult(node["itemPath"].ToString(), p.Level, p, level1);

                                        }

                                    }
                                }
                            }

                        }




                    }
                }
            }

            catch (Exception ex)
            {
                closeLoader();
                bw.CancelAsync();
                MessageBox.Show(ex.Message, Definition.common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        /// <summary>
        /// Loads one level of children for the double-clicked node with the loader shown; nothing
        /// happens when no node is selected. It recurses only if Request still holds expand as
        /// "true", and buttonExpand_Click sets it back to "false" after each use.
        /// </summary>
        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null)
                return;
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            Thread.Sleep(1000);
            ItempathBrowseResult(treeView1.SelectedNode.Name, treeView1.SelectedNode.Level, treeView1.SelectedNode, treeView1.SelectedNode.Index);
            closeLoader();
            bw.CancelAsync();
        }

        /// <summary>
        /// Runs on the worker thread. It creates a fresh loader, stores it in the loader field and
        /// shows it modally, which blocks this thread until the loader closes. If CancelAsync was
        /// already called when the loader appears, its Shown handler closes it at once. Exceptions
        /// here are swallowed.
        /// </summary>
        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                loader = new loader();
                loader.Shown += (s, a) => { if (bw.CancellationPending) ((Form)s).Close(); };
                loader.ShowDialog();
            }
            catch { }
        }

        //Close loader on the thread that owns it
        private void closeLoader()
        {
            // Setting cancellation first covers a loader that is not shown yet, which closes
            // itself in its Shown handler. A loader already shown is closed by posting Close to
            // its own thread with BeginInvoke, because a form has to be handled on the thread that
            // created its handle. The field is copied to a local so the same instance is checked
            // and closed even if the worker replaces the field meanwhile.
            bw.CancelAsync();
            loader l = loader;
            if (l != null && !l.IsDisposed && l.IsHandleCreated) l.BeginInvoke(new MethodInvoker(() => l.Close()));
        }
        /// <summary>
        /// Fully loads and expands each checked node. expand is "true" only during each
        /// ItempathBrowseResult call, so double-click browsing stays one level deep. On an
        /// exception the loader is closed in the catch, and the close after the try runs in both
        /// cases.
        /// </summary>
        private void buttonExpand_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bw.IsBusy)
                    bw.RunWorkerAsync();
                Thread.Sleep(1000);
                if ((treeView1.SelectedNode?.Level ?? 0) >= 0)
                {
                    if (checkedNodes.Count > 0)
                    {
                        foreach (TreeNode node in checkedNodes)
                        {
                            Request["expand"] = "true";
                            ItempathBrowseResult(node.Name, node.Level, node, node.Index);
                            node.ExpandAll();
                            Request["expand"] = "false";
                        }
                    }
                }
            }
            catch
            {
                closeLoader();
                bw.CancelAsync();
            }
            closeLoader();
            bw.CancelAsync();
        }

        /// <summary>
        /// Collapses only the selected node; nothing happens when no node is selected.
        /// </summary>
        private void buttonCollapse_Click(object sender, EventArgs e)
        {
            treeView1.SelectedNode?.Collapse();

        }
        /// <summary>
        /// Adds every tag under node to the list. It browses node.Name; an empty reply means node
        /// is itself a tag and goes to addToListLastnode, otherwise each non-folder child becomes a
        /// row and each folder is walked recursively through a temporary TreeNode named with the
        /// folder's itemPath. Items of type folder_tag do not count as folders here, so they are
        /// added as rows. An error is shown in a message box and ends the remaining items of that
        /// level.
        /// </summary>
        public void addToList(TreeNode node)
        {
            try
            {
                var itempathRequest = new DataContractDefinition.BrowseNode
                {
                    redundancyPairName = Request["projectname"].ToString(),
                    itemPath = node.Name,
                    browseType = 1
                };

                using (var c = new WebClient())
                {
                    c.Headers[HttpRequestHeader.ContentType] = "application/json";
                    var ms = new System.IO.MemoryStream();
                    var ser = new DataContractJsonSerializer(typeof(DataContractDefinition.BrowseNode));
                    ser.WriteObject(ms, itempathRequest);
                    var resultBrowse = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(
                        Encoding.UTF8.GetString(c.UploadData("http://localhost:" + port + "/EvdeMexService/Browse", "POST",
                        ms.ToArray()))
                        );
                    JArray Items = JArray.Parse(resultBrowse["Items"].ToString());

                    if (Items.Count() <= 0)
                    {
                        try
                        {

                            addToListLastnode(node);
                        }
                        catch (Exception ex)
                        {

                            MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {

                        foreach (var item in Items)
                        {
                            if (item.ToString() != "")
                            {
                                if (item["name"].ToString() != "")
                                {
                                    if (item["type"].ToString() != "folder")
                                    {
                                        string tag = "";

                                        string itemname = item["name"].Value<string>().ToString();
                                        string itemPath;
                                        // A child with a null itemPath uses its name as the path.
                                        if (item["itemPath"].Value<string>() == null)
                                            itemPath = item["name"].Value<string>().ToString();
                                        else
                                            itemPath = item["itemPath"].Value<string>().ToString();
                                        string dataType = "none";
                                        // For OPC-DA-NEW the type comes from a second request to
                                        // Browse_Tags with the path in a one-element list; if
                                        // several items come back the last type is kept, and none
                                        // leaves the tag empty. Other sources take the type from
                                        // the browse item.
                                        if (Request["dstype"].ToString() == "OPC-DA-NEW")
                                        {
                                            List<string> itemPathArray = new List<string> { };
                                            itemPathArray.Add(itemPath);
                                            var itemstatuspath = new Dictionary<string, object>
                                            {
                                                ["redundancyPairName"] = Request["projectname"].ToString(),
                                                ["itemPath"] = itemPathArray,
                                                ["browseType"] = 1
                                            };

                                            c.Headers[HttpRequestHeader.ContentType] = "application/json";

                                            var itemstatuspathstring = JsonConvert.SerializeObject(itemstatuspath, Newtonsoft.Json.Formatting.Indented);

                                            var resultBrowse2 = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(
                                                c.UploadString("http://localhost:" + port + "/EvdeMexService/Browse_Tags", "POST",
                                                itemstatuspathstring));
                                            JArray itemInfo_r2 = JArray.Parse(resultBrowse2["Items"].ToString());
                                            foreach (var node2 in itemInfo_r2)
                                                tag = node2["type"].Value<string>().ToString();
                                        }
                                        else
                                            tag = item["type"].Value<string>().ToString();

                                        // Row layout: path, type, property none, format none, item
                                        // name, then none in the three flag columns. dataType is
                                        // fixed to none in this block, so sub-item 2 always starts
                                        // as none.
                                        var lvi = new ListViewItem(new string[] {
                                        itemPath,
                                        tag,
                                        dataType == null ? "none" : dataType,
                                        "none",
                                        itemname,
                                        "none",
                                        "none",
                                        "none"});
                                        lvi.Name = itemPath;

                                        // Rows are keyed by path, so a tag already listed is not
                                        // added twice and cnt counts only new rows; adding the
                                        // path again still removes it from GroupingDelete.
                                        if (!listViewUpdatedTagInfoList.Items.ContainsKey(lvi.Name))
                                        {
                                            listViewUpdatedTagInfoList.Items.Add(lvi);
                                            cnt += 1;
                                            lblcount.Text = cnt.ToString();
                                            Refresh();
                                        }
                                        if (GroupingDelete.Contains(lvi.SubItems[0].Text))
                                            GroupingDelete.Remove(lvi.SubItems[0].Text);
                                        // Only bool tags can be trigger tags, and each path enters
                                        // both trigger lists once.
                                        if (tag == "bool")
                                        {
                                            if (!comboBoxTrigger1.Items.Contains(itemPath))
                                                comboBoxTrigger1.Items.Add(itemPath);
                                            if (!comboBoxTrigger2.Items.Contains(itemPath))
                                                comboBoxTrigger2.Items.Add(itemPath);
                                        }
                                    }
                                    else
                                      if (item["type"].ToString() == "folder")
                                    {
                                        // Only the folder's path is carried into the recursive
                                        // call; the temporary node has no Parent, Text or image
                                        // index.
                                        TreeNode nodes = new TreeNode();
                                        nodes.Name = item["itemPath"].ToString();
                                        addToList(nodes);
                                    }

                                }
                            }
                        }
                    }
                }
                listViewUpdatedTagInfoList.Refresh();
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //method to add tag one by one
        public void addToListLastnode(TreeNode fullPath)
        {

            // Adds a single tag node by browsing its parent and choosing the entry whose path
            // equals the node's Name. A root-level node with image 1, meaning a tag, browses the
            // server root with an empty path; any other node browses its parent's Name, so a node
            // without a parent fails here and the error is shown.
            string browsepath;
            try
            {
                if (fullPath.ImageIndex == 1 && fullPath.Level == 0)
                {
                    browsepath = "";
                } else
                {
                    browsepath = fullPath.Parent.Name;
                }
                var itempathRequest = new DataContractDefinition.BrowseNode
                {
                    redundancyPairName = Request["projectname"].ToString(),
                    
                    itemPath = browsepath,
                    browseType = 1
                };

                using (var c = new WebClient())
                {
                    c.Headers[HttpRequestHeader.ContentType] = "application/json";
                    var ms = new System.IO.MemoryStream();
                    var ser = new DataContractJsonSerializer(typeof(DataContractDefinition.BrowseNode));
                    ser.WriteObject(ms, itempathRequest);

                    var resultBrowse = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(
                        Encoding.UTF8.GetString(c.UploadData("http://localhost:" + port + "/EvdeMexService/Browse", "POST",
                        ms.ToArray()))
                        );

                    JArray Items = JArray.Parse(resultBrowse["Items"].ToString());
                    foreach (var item in Items)
                    {
                        if (item.ToString() != "")
                        {
                            if (item["name"].ToString() != "")
                            {
                                string itemPath;
                                string tag = "";
                                // An entry's path is its itemPath, or its name when itemPath is
                                // empty, and it has to equal the node's Name exactly.
                                if (item["itemPath"].ToString() == "")
                                    itemPath = item["name"].ToString();
                                else
                                    itemPath = item["itemPath"].ToString();
                                if (itemPath.Equals(fullPath.Name))
                                {

                                    if (item["type"].ToString() != "folder")
                                    {
                                        string itemname = item["name"].Value<string>().ToString();
                                        string dataType = "none";
                                        // The row stores the entry's itemPath as written, even
                                        // when the match was made on its name.
                                        string tagPath = item["itemPath"].Value<string>().ToString();
                                        if (Request["dstype"].ToString() == "OPC-DA-NEW")
                                        {

                                            List<string> itemPathArray = new List<string> { };
                                            itemPathArray.Add(tagPath);
                                            var itemstatuspath = new Dictionary<string, object>
                                            {
                                                ["redundancyPairName"] = Request["projectname"].ToString(),
                                                ["itemPath"] = itemPathArray,
                                                ["browseType"] = 1
                                            };


                                            c.Headers[HttpRequestHeader.ContentType] = "application/json";

                                            var itemstatuspathstring = JsonConvert.SerializeObject(itemstatuspath, Newtonsoft.Json.Formatting.Indented);

                                            var resultBrowse2 = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(
                                                c.UploadString("http://localhost:" + port + "/EvdeMexService/Browse_Tags", "POST",
                                                itemstatuspathstring));
                                            JArray additionalItemPathResult7 = JArray.Parse(resultBrowse2["Items"].ToString());
                                            foreach (var node2 in additionalItemPathResult7)
                                                tag = node2["type"].Value<string>().ToString();

                                        }
                                        else
                                            tag = item["type"].Value<string>().ToString();

                                        var lvi = new ListViewItem(new string[] {
                                        tagPath,
                                        tag,
                                        dataType == null ? "none" : dataType,
                                        "none",
                                        itemname,
                                        "none",
                                        "none",
                                        "none"});
                                        lvi.Name = tagPath;
                                        if (!listViewUpdatedTagInfoList.Items.ContainsKey(lvi.Name))
                                        {
                                            listViewUpdatedTagInfoList.Items.Add(lvi);
                                            cnt += 1;
                                            lblcount.Text = cnt.ToString();
                                            Refresh();
                                        }
                                        if (GroupingDelete.Contains(lvi.SubItems[0].Text))
                                            GroupingDelete.Remove(lvi.SubItems[0].Text);
                                        if (tag == "bool")
                                        {
                                            if (!comboBoxTrigger1.Items.Contains(tagPath))
                                                comboBoxTrigger1.Items.Add(tagPath);
                                            if (!comboBoxTrigger2.Items.Contains(tagPath))
                                                comboBoxTrigger2.Items.Add(tagPath);
                                        }
                                        // Stops at the first match, so one call adds at most one
                                        // row.
                                        break;
                                    }
                                    else
                                  if (item["type"].ToString() == "folder")
                                    {
                                        // An empty folder: addToList found no children, so there is nothing to add.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                listViewUpdatedTagInfoList.Refresh();

            }

            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Adds each checked tree node to the list with the loader shown: imported nodes go through
        /// imported_tag, browsed nodes through addToList, which expands folders into their tags.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            Thread.Sleep(1000);
            if (checkedNodes.Count > 0)
            {

                foreach (TreeNode node in checkedNodes)
                {
                    // Imported nodes carry the string imported in Tag, which load_tags sets.
                    if (node.Tag == "imported")
                    {
                        imported_tag(node);
                    }
                    else
                    {
                        addToList(node);
                        List<string> tA = new List<string>();
                        foreach (ListViewItem listItems in listViewUpdatedTagInfoList.Items)
                        {
                            tA.Add(listItems.SubItems[0].ToString());
                        }

                    }

                }

            }
            closeLoader();
            bw.CancelAsync();
        }

        /// <summary>
        /// Adds one row for an imported node, which has no item path: its Text serves as both path
        /// and item name, and its Name holds the data type set by load_tags. The three flag columns
        /// start as False. There is no check for an existing row with the same path, so adding the
        /// same node twice gives two rows and cnt counts both.
        /// </summary>
        public void imported_tag(TreeNode node)
        {
            string nodeItem;
            bool tag_status = false;
            bool isenddate_state = false;
            bool isstartdate_state = false;
            string item = node.Text;
            string property = "none";
            string datatype = node.Name.ToString();
            nodeItem = item;
            var lvi = new ListViewItem(new string[] {
                nodeItem,
                datatype,
                property == null ? "none" : property,
                "none",
                item,
                 tag_status.ToString(),
                isenddate_state.ToString(),
                isstartdate_state.ToString()
                
                });

            listViewUpdatedTagInfoList.Items.Add(lvi);
            if (GroupingDelete.Contains(lvi.SubItems[0].Text))
                GroupingDelete.Remove(lvi.SubItems[0].Text);
            cnt += 1;
            lblcount.Text = cnt.ToString();
            Refresh();

            if (datatype == "bool")
            {
                if (!comboBoxTrigger1.Items.Contains(nodeItem))
                    comboBoxTrigger1.Items.Add(nodeItem);
                if (!comboBoxTrigger2.Items.Contains(nodeItem))
                    comboBoxTrigger2.Items.Add(nodeItem);
            }
        }

        /// <summary>
        /// Empties the list. Every row's path is recorded in GroupingDelete first, so the next save
        /// sends them as removals, then the rows, the counter and both trigger lists are cleared.
        /// </summary>
        private void buttonResetList_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
            {
                GroupingDelete.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
            }
            listViewUpdatedTagInfoList.Items.Clear();
            cnt = 0;
            lblcount.Text = cnt.ToString();
            Refresh();

            comboBoxTrigger1.Items.Clear();
            comboBoxTrigger2.Items.Clear();
        }

        /// <summary>
        /// Removes the checked rows, skipping any whose text contains Date_Time;
        /// ListViewItem.ToString includes the row text, which is the path. The rows are collected
        /// first because removing from the list while walking CheckedItems would change the
        /// collection under the loop.
        /// </summary>
        private void buttonRemoveTag_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            Thread.Sleep(1000);

            List<ListViewItem> items_del = new List<ListViewItem>();
            foreach (ListViewItem item in listViewUpdatedTagInfoList.CheckedItems)
            {
                if (!item.ToString().Contains("Date_Time"))
                    items_del.Add(item);
            }
            foreach (ListViewItem item in items_del)
            {
                // Each removal records the path in GroupingDelete, lowers cnt and drops the path
                // from both trigger lists; only the first list is checked, since both are filled
                // together.
                var repeatedIndex = item.Index;
                GroupingDelete.Add(listViewUpdatedTagInfoList.Items[repeatedIndex].SubItems[0].Text);
                listViewUpdatedTagInfoList.Items.RemoveAt(repeatedIndex);
                listViewUpdatedTagInfoList.Refresh();
                cnt -= 1;
                lblcount.Text = cnt.ToString();
                Refresh();
                if (comboBoxTrigger1.Items.Contains(item.Text))
                {
                    comboBoxTrigger1.Items.RemoveAt(comboBoxTrigger1.Items.IndexOf(item.Text));
                    comboBoxTrigger2.Items.RemoveAt(comboBoxTrigger2.Items.IndexOf(item.Text));
                }
            }
            comboBoxTrigger1.Refresh();
            // Resets the Select All toggle and unchecks the remaining rows, so the next Select All
            // press checks all rows.
            flag = true;
            for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
            {
                listViewUpdatedTagInfoList.Items[i].Checked = !flag;
            }
            closeLoader();
            bw.CancelAsync();
        }

        private void radioButtonRefreshRate_CheckedChanged(object sender, EventArgs e)
        {
            RefreshRateRadioButton();
        }

        /// <summary>
        /// Switches to trigger mode: enables the trigger controls, offers every bool row's path in
        /// both trigger lists and selects the first condition. If no bool tag exists it checks
        /// Refresh Rate instead.
        /// </summary>
        public void TriggerComboBoxList()
        {
            TriggersRadioButton();
            for (int i = 0; i < listViewUpdatedTagInfoList.Items.Count; i++)
            {
                if (listViewUpdatedTagInfoList.Items[i].SubItems[1].Text == "bool")
                {
                    if (!comboBoxTrigger1.Items.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                        comboBoxTrigger1.Items.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);
                    if (!comboBoxTrigger2.Items.Contains(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text))
                        comboBoxTrigger2.Items.Add(listViewUpdatedTagInfoList.Items[i].SubItems[0].Text);

                }
            }
            comboBoxCondition.SelectedIndex = 0;
            if (comboBoxTrigger1.Items.Count <= 0)
            {
                radioButtonRefreshRate.Checked = true;

            }

        }

        /// <summary>
        /// Enables the interval box and disables the trigger controls. The condition selection is
        /// cleared, and TriggerComboBoxList selects the first condition again when trigger mode
        /// returns.
        /// </summary>
        public void RefreshRateRadioButton()
        {
            textBoxFrequency.Enabled = true;
            comboBoxTrigger1.Enabled = false;
            comboBoxTrigger2.Enabled = false;
            comboBoxCondition.SelectedIndex = -1;
            comboBoxCondition.Enabled = false;
        }

        public void TriggersRadioButton()
        {
            textBoxFrequency.Enabled = false;
            comboBoxTrigger1.Enabled = true;
            comboBoxTrigger2.Enabled = true;
            comboBoxCondition.Enabled = true;
        }

        private void radioButtonTriggers_CheckedChanged(object sender, EventArgs e)
        {
            TriggerComboBoxList();
        }

        /// <summary>
        /// Applies the mode selected at load, binds the property and data type combo boxes to the
        /// shared common sources with nothing selected, and then starts load_tags, which returns to
        /// this handler at its first await.
        /// </summary>
        private void OPC_DA_Load(object sender, EventArgs e)
        {
            if (radioButtonRefreshRate.Checked)
                RefreshRateRadioButton();
            else if (radioButtonTriggers.Checked)
                TriggersRadioButton();
            comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
            comboBoxColumnProperty.DropDownHeight = 80;
            comboBoxColumnProperty.SelectedIndex = -1;

            comboBoxColumnDataType.DataSource = common.datatype_datasource.DataSource;
            comboBoxColumnDataType.DropDownHeight = 80;
            comboBoxColumnDataType.SelectedIndex = -1;
            load_tags();
        }


        /// <summary>
        /// Reloads the imported tags shown in treeView1. It posts the whole Request to get_tag_info
        /// and reads a list of entries, each with a tags field holding a JSON list of itemName and
        /// type. Only a non-empty reply changes anything; an empty list leaves the tree and
        /// checkedNodes as they were. Errors are shown with BRAND_NAME_REG as caption, or an empty
        /// caption when it is null.
        /// </summary>
        public async void load_tags()
        {
            try
            {
                var content = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
                HttpRequestMessage request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(BelmeTor.TARGETURL + "/opc_da/get_tag_info/"),

                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                };
                var response = await httpClient.SendAsync(request);
                var responseString = await response.Content.ReadAsStringAsync();



                List<Dictionary<string, object>> Taglist = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);


                if (Taglist.Count > 0)
                {
                    checkedNodes.Clear();
                    // Removes the existing imported root nodes, walking backwards so that a
                    // removal does not shift the indices still to be visited.
                    for (int a = treeView1.Nodes.Count - 1; a >= 0; a--)
                    {
                        if (treeView1.Nodes[a].Tag != null)
                        {
                            if (treeView1.Nodes[a].Tag == "imported")
                            {
                                treeView1.Nodes[a].Remove();
                            }
                        }
                    }

                    foreach (Dictionary<string, object> taglist in Taglist)
                    {
                        List<Dictionary<string, object>> taginfo_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(taglist["tags"].ToString());

                        foreach (Dictionary<string, object> values in taginfo_list)
                        {

                            // Imported nodes hold the item name in Text and the data type in Name,
                            // which imported_tag reads back.
                            TreeNode treeNode = new TreeNode(values["itemName"].ToString());

                            treeNode.Text = values["itemName"].ToString();
                            treeNode.Name = values["type"].ToString();
                            treeNode.Tag = "imported";
                            treeNode.ImageIndex = 1;
                            treeNode.SelectedImageIndex = 1;
                            // ContainsKey compares against Name. A name equal to an existing root
                            // node's Name, such as a browsed root tag, is skipped, while two
                            // imported tags with the same name are both added, since imported
                            // nodes are named by type.
                            if (!treeView1.Nodes.ContainsKey(treeNode.Text))
                                treeView1.Nodes.Add(treeNode);


                        }
                    }
                    treeView1.Refresh();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, BelmeTor.BRAND_NAME_REG ?? "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Toggles every row's check: flag flips on each press and rows are checked when it becomes
        /// false, so starting from true the first press checks all rows and the second unchecks
        /// them.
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
        /// postValue is async void, so this handler returns as soon as the save request is in
        /// flight.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {

            postValue();
        }
        /// <summary>
        /// Sets a balloon tooltip on the second trigger box showing the selected path; a new
        /// ToolTip object is created on each change.
        /// </summary>
        private void comboBoxTrigger2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolTip tooltip = new ToolTip();
            tooltip.UseFading = true;
            tooltip.UseAnimation = true;
            tooltip.IsBalloon = true;
            tooltip.ShowAlways = true;
            tooltip.AutoPopDelay = 5000;
            tooltip.InitialDelay = 1000;
            tooltip.ReshowDelay = 0;
            tooltip.SetToolTip(comboBoxTrigger2, comboBoxTrigger2.SelectedItem.ToString());
        }

        /// <summary>
        /// Same as the second trigger box, but reads the displayed Text instead of SelectedItem.
        /// </summary>
        private void comboBoxTrigger1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolTip tooltip = new ToolTip();
            tooltip.UseFading = true;
            tooltip.UseAnimation = true;
            tooltip.IsBalloon = true;
            tooltip.ShowAlways = true;
            tooltip.AutoPopDelay = 5000;
            tooltip.InitialDelay = 1000;
            tooltip.ReshowDelay = 0;
            tooltip.SetToolTip(comboBoxTrigger1, comboBoxTrigger1.Text);
        }


        /// <summary>
        /// Keeps checkedNodes matching the tree: a checked node is added once and an unchecked one
        /// removed, and removing a node that is not in the list does nothing.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Checked)
                {
                    if (!(checkedNodes.Contains(e.Node)))
                        checkedNodes.Add(e.Node);
                }
                if (!e.Node.Checked)
                    checkedNodes.Remove(e.Node);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Restarts the OPC-DA collector service, whose name is BRAND_NAME_REG followed by OPC
        /// Classic Client. The service is started only when StopService reports stopped, so one
        /// that was not running is left stopped. Failures close the loader.
        /// </summary>
        public void restart()
        {
            try
            {



                string result = StopService(BelmeTor.BRAND_NAME_REG + " OPC Classic Client");

                if (result == "stopped")
                {
                    StartService(BelmeTor.BRAND_NAME_REG + " OPC Classic Client");
                }
            }
            catch
            {
                closeLoader();
                bw.CancelAsync();
            }
        }
        /// <summary>
        /// Restarts the OPC-DA-NEW collector service, named the same way with its own suffix, under
        /// the same stopped-then-start rule as restart.
        /// </summary>
        public void restart_new_Service()
        {
            try
            {

                string result = StopService(BelmeTor.BRAND_NAME_REG + " RabbitMQ OPC Client");

                if (result == "stopped")
                {
                    StartService(BelmeTor.BRAND_NAME_REG + " RabbitMQ OPC Client");
                }
            }
            catch
            {
                closeLoader();
                bw.CancelAsync();
            }
        }
        /// <summary>
        /// Start the service
        /// </summary>
        /// <param name="serviceName"></param>
        public string StartService(string serviceName)
        {
            // Returns started once the service reaches Running within 30 seconds, and false when
            // it was already running. Any failure, including the 30-second wait running out,
            // returns the exception message followed by the service name instead of throwing.
            try
            {


                ServiceController service = new ServiceController(serviceName);
                if (service == null)
                    return string.Format("{0} does not exist.", serviceName);

                if (service.Status != ServiceControllerStatus.Running)
                {
                    service.Start();
                    service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    return "started";
                }
                return "false";
            }
            catch (Exception ex)
            {
                return string.Format(ex.Message+" "+serviceName);
            }
        }


        /// <summary>
        /// Stop the service
        /// </summary>
        /// <param name="serviceName"></param>
        public string StopService(string serviceName)
        {
            // Returns stopped only for a service that was running, was told to stop and reached
            // Stopped; a service not running, or any exception, gives false. After the stop
            // request it waits two seconds and kills every process with the name given here, then
            // waits for Stopped with no time limit, blocking the calling thread until then.
            try
            {


                ServiceController service = new ServiceController(serviceName);
                if (service == null || service.Status != ServiceControllerStatus.Running)
                    return "false";
                service.Stop();
                System.Threading.Thread.Sleep(2000);
                foreach (var process in Process.GetProcessesByName("uOPCMongoDB"))
                {
                    process.Kill();
                }
                service.WaitForStatus(ServiceControllerStatus.Stopped);
                return "stopped";
            }
            catch (Exception ex)
            {
                string.Format(ex.Message+ " "+serviceName);
                return "false";
            }
        }

        /// <summary>
        /// Prepares the form for a subscription. It records the operation type, and for a non-empty
        /// table stores the table, starts loading existing metadata when updating, and browses the
        /// server named by Request's projectname into the tree. metadata is async void, so the
        /// browse runs while the metadata request is still pending. An empty table name records
        /// only the type.
        /// </summary>
        public void OPCUpdate(string TableName, string operationType)
        {

            operationTypes = operationType;
            if (TableName != "")
            {
                Request["table"] = TableName;
                if (operationType == "UPDATE")
                {
                    metadata(Request);
                }
                BrowseResult(Request["projectname"].ToString(), 1);
            }
        }

        /// <summary>
        /// Loads an existing subscription into the form. The parameter hides the field, and
        /// OPCUpdate passes the field itself, so the keys written here (server_path, database,
        /// old_collection, triggers, evacuation) land in the shared Request. The reply is a list of
        /// entries, and the list view is cleared for each one, so with several entries only the
        /// last one's columns remain.
        /// </summary>
        public async void metadata(Dictionary<string, object> Request)
        {

            Request["server_path"] = Request["opc_servername"].ToString();

            Request["database"] = Request["projectname"].ToString();

            var content = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
            // An unreachable service or a reply that is not a JSON list stops loading with a message.
            try
            {
                var response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/opc_da/get-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();


                ConnectorList = JsonConvert
                    .DeserializeObject<List<Dictionary<string, object>>>(responseString);
            }
            catch (HttpRequestException)
            {
                MessageBox.Show("Metadata could not be loaded!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (JsonException)
            {
                MessageBox.Show("Metadata could not be loaded!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (var metadata in ConnectorList)
            {

                listViewUpdatedTagInfoList.Items.Clear();
                cnt = 0;

                // The type is set before the subscription text because
                // comboBoxMedatataType_SelectedIndexChanged clears that text whenever a type is
                // selected.
                comboBoxMedatataType.SelectedItem = metadata["type"].ToString();

                JObject conf = JObject.Parse(metadata["conf"].ToString());

                textBoxSubsctiption.Text = conf["table"].ToString();
                // old_collection holds the stored collection name, which postValue sends unchanged
                // on an update.
                Request["old_collection"] = conf["collection"].ToString();
                if (conf.ContainsKey("triggers"))
                    Request["triggers"] = conf["triggers"];

                if (metadata.ContainsKey("evacuation"))
                {
                    Request["evacuation"] = metadata["evacuation"];
                }


                foreach (JToken columnInfo in conf["columninfo"])
                {
                    // The time column that the save adds, "<collection>_TIMESTAMP" or an alarm's "TimeStamp", is not listed.
                    if (!(columnInfo["name"].ToString().Contains("TIMESTAMP")) && columnInfo["name"].ToString() != "TimeStamp")
                    {
                        string itemPath = columnInfo["name"].ToString();
                        string name = columnInfo["itemName"].ToString();
                        string type = columnInfo["type"].ToString();
                        string property = columnInfo["property"].ToString();
                        string format = columnInfo["format"].ToString();
                      
                        // Rebuilt rows follow the browsed row layout but keep the stored match and
                        // date flags in columns 5 to 7; the format column is set to none.
                        var lvi = new ListViewItem(new string[] {
                            itemPath,
                            type,
                            property == null ? "none" : property,
                            "none",
                            name,
                                    columnInfo["isMatchColumn"].ToString(),
                                    columnInfo["isenddate"].ToString(),
                                    columnInfo["isstartdate"].ToString()
                                    });


                        listViewUpdatedTagInfoList.Items.Add(lvi);
                        cnt += 1;

                        lblcount.Text = cnt.ToString();
                        Refresh();
                        if (type == "bool")
                        {

                            if (!comboBoxTrigger1.Items.Contains(itemPath))
                                comboBoxTrigger1.Items.Add(itemPath);
                            if (!comboBoxTrigger2.Items.Contains(itemPath))
                                comboBoxTrigger2.Items.Add(itemPath);

                            // Widens each trigger drop-down to its longest entry, measured in that
                            // box's font, so long paths show in full.
                            int width = 0; int i;
                            for (i = 0; i < comboBoxTrigger1.Items.Count; i++)
                                width = Math.Max(width, TextRenderer.MeasureText(comboBoxTrigger1.Items[i].ToString(), comboBoxTrigger1.Font).Width);

                            comboBoxTrigger1.DropDownWidth = width;

                            int width1 = 0; int j;
                            for (j = 0; j < comboBoxTrigger2.Items.Count; j++)
                                width1 = Math.Max(width1, TextRenderer.MeasureText(comboBoxTrigger2.Items[j].ToString(), comboBoxTrigger2.Font).Width);

                            comboBoxTrigger2.DropDownWidth = width1;
                        }
                    }
                }

                // A stored tags object means trigger mode: it selects the first and second tag
                // when present and picks Rising or Falling from condition. Without it the form
                // switches to Refresh Rate with the stored frequency.
                if (metadata.ContainsKey("tags"))
                {
                    radioButtonTriggers.Checked = true;
                    JObject tags = JObject.Parse(metadata["tags"].ToString());

                    if (tags.ContainsKey("firsttag"))
                    {

                        comboBoxTrigger1.SelectedItem = tags["firsttag"].ToString();
                    }

                    if (tags.ContainsKey("secontag"))
                    {

                        comboBoxTrigger2.SelectedItem = tags["secontag"].ToString();
                    }
                    if (tags.Value<bool>("condition"))
                        comboBoxCondition.SelectedItem = "Rising";
                    else
                        comboBoxCondition.SelectedItem = "Falling";
                }
                else
                {
                    radioButtonRefreshRate.Checked = true;
                    textBoxFrequency.Text = metadata["frequency"].ToString();
                }


            }
        }

        /// <summary>
        /// Applies the chosen data type to every checked row and records each row's full column
        /// settings in GroupingUpdate, replacing any earlier record for the same path. With no
        /// checked rows the selection is cleared instead.
        /// </summary>
        private void comboBoxColumnDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
                if (listViewUpdatedTagInfoList.CheckedItems.Count > 0)
                {
                    foreach (ListViewItem listItem in listViewUpdatedTagInfoList.CheckedItems)
                    {
                        listViewUpdatedTagInfoList.Items[listItem.Index].SubItems[1].Text = comboBoxColumnDataType.SelectedItem.ToString();

                        Dictionary<string, string> updateItems = new Dictionary<string, string>();
                        updateItems["name"] = listViewUpdatedTagInfoList.Items[listItem.Index].SubItems[0].Text;
                        updateItems["type"] = listViewUpdatedTagInfoList.Items[listItem.Index].SubItems[1].Text;
                        updateItems["property"] = listViewUpdatedTagInfoList.Items[listItem.Index].SubItems[2].Text;
                        updateItems["format"] = listViewUpdatedTagInfoList.Items[listItem.Index].SubItems[3].Text;


                        // The break right after Remove is required, because changing
                        // GroupingUpdate while its foreach continues would throw
                        // InvalidOperationException.
                        foreach (Dictionary<string, string> item in GroupingUpdate)
                        {
                            if (item["name"].ToString() == listViewUpdatedTagInfoList.Items[listItem.Index].SubItems[0].Text)
                            {
                                GroupingUpdate.Remove(item);
                                break;
                            }
                        }
                        GroupingUpdate.Add(updateItems);
                    }


                }
                else
                    comboBoxColumnDataType.SelectedIndex = -1;

            
        }

        /// <summary>
        /// Any selected type clears the subscription name; clearing the selection leaves it alone.
        /// </summary>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                textBoxSubsctiption.Text = "";
            }
        }

        /// <summary>
        /// Toggles the check on root nodes only, with the same inverted flag scheme as Select All
        /// on the list; child nodes keep their state.
        /// </summary>
        private void SelectAllTags_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            Thread.Sleep(1000);
            flag1 = !flag1;
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Checked = !flag1;
            }
            closeLoader();
            bw.CancelAsync();
        }

        /// <summary>
        /// Opens the evacuation dialog for ds, passing as time keys every row typed time plus the
        /// collection's _TIMESTAMP column, together with dstype, the operation type and any
        /// evacuation settings already in Request.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExportImport_Evacuation ex = new ExportImport_Evacuation(ds);
            foreach (ListViewItem listItem in listViewUpdatedTagInfoList.Items)
            {
                if (listItem.SubItems[1].Text == "time")
                {
                    ex.timekey.Add(listItem.SubItems[0].Text);

                }
            }
            // With no braces, the collection check is the only body of the dstype check, and the
            // lines after it run for every source type. The timestamp key is added only once
            // Request holds collection, which postValue sets on save.
            if (Request["dstype"].ToString() == "OPC-DA-NEW" || Request["dstype"].ToString() == "OPC-DA")

                if (Request.ContainsKey("collection"))
                    ex.timekey.Add(Request["collection"].ToString() + "_TIMESTAMP");
            ex.Request["dstype"] = Request["dstype"];
            ex.Request["operationtype"] = operationTypes;
            if (Request.ContainsKey("evacuation")) ex.Request["evacuation"] = Request["evacuation"];
            ex.ShowDialog();
        }

        /// <summary>
        /// Works like the data type handler on sub-item 2, the property, so the batch, start time
        /// and end time values set here are what postValue counts. Errors are shown in a message
        /// box.
        /// </summary>
        private void comboBoxColumnProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listViewUpdatedTagInfoList.CheckedItems.Count > 0)
                {
                    foreach (ListViewItem listItem in listViewUpdatedTagInfoList.CheckedItems)
                    {
                        listViewUpdatedTagInfoList.Items[listItem.Index].SubItems[2].Text = comboBoxColumnProperty.SelectedItem.ToString();

                        Dictionary<string, string> updateItems = new Dictionary<string, string>();
                        updateItems["name"] = listViewUpdatedTagInfoList.Items[listItem.Index].SubItems[0].Text;
                        updateItems["type"] = listViewUpdatedTagInfoList.Items[listItem.Index].SubItems[1].Text;
                        updateItems["property"] = listViewUpdatedTagInfoList.Items[listItem.Index].SubItems[2].Text;
                        updateItems["format"] = listViewUpdatedTagInfoList.Items[listItem.Index].SubItems[3].Text;

                        foreach (Dictionary<string, string> item in GroupingUpdate)
                        {
                            if (item["name"].ToString() == listViewUpdatedTagInfoList.Items[listItem.Index].SubItems[0].Text)
                            {
                                GroupingUpdate.Remove(item);
                                break;
                            }
                        }
                        GroupingUpdate.Add(updateItems);
                    }

                }
                else
                    comboBoxColumnProperty.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes a CSV template holding only the header itemName, datatype to the desktop, named
        /// tags_ plus the local time as yyyyMMddHHmmss, so each click makes a new file unless two
        /// clicks fall in the same second, which overwrites it. The file is then made writable and
        /// its path reported.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            try
            {
                string header = "itemName, datatype";
                string filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\tags_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                File.WriteAllText(filePath, header);

                FileInfo A = new FileInfo(filePath);
                A.IsReadOnly = false;
                MessageBox.Show("File " + filePath + " created successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Imports tags from a CSV in the template's layout. The first line is skipped as the
        /// header; each later line is split on commas with field 0 as item name and field 1 as
        /// type, so a line with fewer than two fields throws and ends the import with a message.
        /// The list is sent to tag_info with upload true and op add, which reloads the imported
        /// tree nodes on success.
        /// </summary>
        private async void buttonUploadCSV_Click(object sender, EventArgs e)
        {

            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {

                    Dictionary<string, object> Tag_Request = new Dictionary<string, object>();
                    List<Dictionary<string, object>> tag_info_list = new List<Dictionary<string, object>>();
                    openFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                    openFileDialog.Filter = "All csv files (*.csv)|*.csv";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (openFileDialog.FileName != "")
                        {
                            using (var reader = new StreamReader(openFileDialog.FileName))
                            {
                                var header = reader.ReadLine();

                                string line;
                                while ((line = reader.ReadLine()) != null)
                                {
                                    // Fields are not trimmed: the line tank1, bool yields the type
                                    // " bool" with its leading space.
                                    var values = line.Split(',');
                                    TreeNode treeNode = new TreeNode(values[0]);
                                    treeNode.Text = values[0];
                                    treeNode.Name = values[1];
                                    treeNode.Tag = "imported";
                                    treeNode.ImageIndex = 1;
                                    treeNode.SelectedImageIndex = 1;
                                    Dictionary<string, object> taginfo = new Dictionary<string, object>();

                                    taginfo["itemName"] = values[0].ToString();
                                    taginfo["type"] = values[1].ToString();
                                    tag_info_list.Add(taginfo);

                                }
                            }
                        }

                        Tag_Request["projectname"] = Request["projectname"];
                        Tag_Request["opc_servername"] = Request["opc_servername"];
                        Tag_Request["tags"] = tag_info_list;
                        Tag_Request["upload"] = true;
                        Tag_Request["op"] = "add";


                        bool result = await tag_info(Tag_Request);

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
        /// Posts a tag add or update to tag_info and returns the boolean held in the reply. The
        /// reply is read as JSON and its text passed to bool.Parse, so anything other than true or
        /// false ends in the catch and returns false. On success an update renames checked nodes
        /// whose text equals old_tagname, and an upload reloads the imported tags.
        /// </summary>
        public async Task<bool> tag_info(Dictionary<string, object> tag_request)
        {
            try
            {

                var content = JsonConvert.SerializeObject(tag_request, Newtonsoft.Json.Formatting.Indented);
                HttpRequestMessage request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(BelmeTor.TARGETURL + "/opc_da/tag_info/"),

                    Content = new StringContent(content, Encoding.UTF8, "application/json")
                };
                var response = await httpClient.SendAsync(request);
                var responseString = await response.Content.ReadAsStringAsync();

                var success = JsonConvert.DeserializeObject(responseString);

                if (bool.Parse(success.ToString()))
                {

                    // tags has to be a List of dictionaries, as the callers build it, for this
                    // cast to succeed.
                    List<Dictionary<string, object>> TagList = (List<Dictionary<string, object>>)tag_request["tags"];
                    if (tag_request["op"].ToString().ToLower() == "update")
                    {
                        foreach (TreeNode node in checkedNodes)
                        {
                            foreach (Dictionary<string, object> tag in TagList)
                            {
                                // Renaming goes through treeView1.Nodes by node.Index, which
                                // addresses root nodes, where imported tags sit; with several tags
                                // the last name wins.
                                if (node.Text == tag_request["old_tagname"].ToString())
                                    treeView1.Nodes[node.Index].Text = tag["itemName"].ToString();
                            }
                        }
                    }
                    treeView1.Refresh();

                    if (tag_request.ContainsKey("upload"))
                    {
                        if (bool.Parse(tag_request["upload"].ToString()))
                            load_tags();
                    }

                }
                return bool.Parse(success.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Replaces the list row whose path equals old_tagname with one built from the first entry
        /// in tags: the new name as both path and item name, the new type, the old property and
        /// flag columns, and format none. It is inserted at the same index, so row order and cnt
        /// are unchanged, and only the first matching row is replaced; with no match nothing
        /// changes.
        /// </summary>
        public void update_Tag_after_edit(Dictionary<string, object> updateRequest)
        {
            try
            {
                foreach (ListViewItem list in listViewUpdatedTagInfoList.Items)
                {
                    if (list.SubItems[0].Text == updateRequest["old_tagname"].ToString())
                    {
                        var index = list.Index;
                        List<Dictionary<string, object>> taglist = (List<Dictionary<string, object>>)updateRequest["tags"];
                        var lvi = new ListViewItem(new string[] {
                    taglist[0]["itemName"].ToString(),
                    taglist[0]["type"].ToString(),
                    list.SubItems[2].Text,
                    "none",
                    taglist[0]["itemName"].ToString(),
                    list.SubItems[5].Text,
                    list.SubItems[6].Text,
                    list.SubItems[7].Text
                });

                        listViewUpdatedTagInfoList.Items.RemoveAt(index);
                        listViewUpdatedTagInfoList.Items.Insert(index, (ListViewItem)lvi.Clone());
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the tag dialog modally, passing this form to it.
        /// </summary>
        private void buttonAddTag_Click(object sender, EventArgs e)
        {

            OPC_DA_Tags add_sample_tags = new OPC_DA_Tags(this);
            add_sample_tags.ShowDialog();

        }

        /// <summary>
        /// Editing needs exactly one checked node, and only imported nodes can be edited; that node
        /// goes to OPC_DA_Tags.modify_tag.
        /// </summary>
        private void buttonEditTag_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkedNodes.Count == 1)
                {
                    foreach (TreeNode node in checkedNodes)
                    {
                        if (node.Tag == "imported")
                        {
                            OPC_DA_Tags addtag = new OPC_DA_Tags(this);
                            addtag.modify_tag(node);
                        }
                        else
                        {
                            MessageBox.Show("Selected tag is not an imported tag.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }


                    }
                }
                else
                {
                    MessageBox.Show("Please select one tags before edit", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Deletes each checked imported tag from the remote tag store. checking-tag reports
        /// whether the tag is used in metadata, a used tag needs confirmation, and delete_tag
        /// removes it. After each successful delete the matching list row is removed and cnt
        /// lowered; when all nodes are done the imported tree is reloaded.
        /// </summary>
        private async void buttonRemoveTag_Click_1(object sender, EventArgs e)
        {
            try
            {
                bool result = false;
                if (checkedNodes.Count >= 1)
                {
                    foreach (TreeNode node in checkedNodes)
                    {
                        Dictionary<string, object> DeleteRequest = new Dictionary<string, object>();
                        // result is reset for each node, so an earlier success cannot remove a row
                        // for a non-imported node, whose DeleteRequest stays empty.
                        result = false;
                        if (node.Tag == "imported")
                        {
                            List<Dictionary<string, object>> Delete_Tag_List = new List<Dictionary<string, object>>();
                            Dictionary<string, object> tag = new Dictionary<string, object>();
                            tag["itemName"] = node.Text;
                            Delete_Tag_List.Add(tag);

                            DeleteRequest["projectname"] = Request["projectname"];
                            DeleteRequest["opc_servername"] = Request["opc_servername"];
                            DeleteRequest["itemName"] = tag["itemName"].ToString();


                            var check_tag_content = JsonConvert.SerializeObject(DeleteRequest, Newtonsoft.Json.Formatting.Indented);
                            HttpRequestMessage requests = new HttpRequestMessage
                            {
                                Method = HttpMethod.Post,
                                RequestUri = new Uri(BelmeTor.TARGETURL + "/opc_da/checking-tag/"),

                                Content = new StringContent(check_tag_content, Encoding.UTF8, "application/json")
                            };
                            var check_tag_response = await httpClient.SendAsync(requests);
                            var check_tag_responseString = await check_tag_response.Content.ReadAsStringAsync();

                            Dictionary<string, object> tag_count_output = JsonConvert.DeserializeObject<Dictionary<string, object>>(check_tag_responseString);


                            if (bool.Parse(tag_count_output["success"].ToString()))
                            {
                                // A count of one or more means saved metadata uses the tag;
                                // answering No leaves result false and keeps the tag.
                                if (int.Parse(tag_count_output["count"].ToString()) >= 1)
                                {


                                    DialogResult dialogResult = MessageBox.Show(tag["itemName"].ToString() + "is present in metadata." +
                                        "\nDo you really wants to delete tag?" +
                                        "\nIf you pressed yes Tag will get deleted from metadata also. ", "Status", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                    if (dialogResult == DialogResult.Yes)
                                    {


                                        result = await delete_tag(DeleteRequest);

                                    }
                                }

                                else
                                {
                                    result = await delete_tag(DeleteRequest);

                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(node.Text + " is not an imported tag.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        if (result)
                        {
                            foreach (ListViewItem list in listViewUpdatedTagInfoList.Items)
                            {
                                if (list.SubItems[0].Text == DeleteRequest["itemName"].ToString())
                                {
                                    cnt -= 1;
                                    list.Remove();
                                    lblcount.Text = cnt.ToString();
                                    Refresh();
                                    break;
                                }
                            }

                        }

                    }
                    // load_tags clears checkedNodes only when it gets tags back; with an empty
                    // reply the nodes stay checked.
                    load_tags();

                }
                else
                {
                    MessageBox.Show("Please select tag before delete", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Definition.common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the request as the JSON body of an HTTP DELETE to delete-tag, shows success or the
        /// reply's err text, and returns the success flag. It has no catch of its own, so failures
        /// reach the caller's handler.
        /// </summary>
        public async Task<bool> delete_tag(Dictionary<string, object> DeleteRequest)
        {
            var content = JsonConvert.SerializeObject(DeleteRequest, Newtonsoft.Json.Formatting.Indented);
            HttpRequestMessage request = new HttpRequestMessage
            {
                Method = HttpMethod.Delete,
                RequestUri = new Uri(BelmeTor.TARGETURL + "/opc_da/delete-tag/"),

                Content = new StringContent(content, Encoding.UTF8, "application/json")
            };
            var response = await httpClient.SendAsync(request);
            var responseString = await response.Content.ReadAsStringAsync();

            Dictionary<string, object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

            if (bool.Parse(output["success"].ToString()))
            {
                MessageBox.Show("Tags " + DeleteRequest["itemName"].ToString() + " deleted successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("Error while deleting tags"+"\nError:"+output["err"].ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);

            return bool.Parse(output["success"].ToString());
        }

    
        /// <summary>
        /// Opens the trigger dialog with every listed row path and any triggers that metadata
        /// loaded, passing this form to it.
        /// </summary>
        private void linkLabelTrigger_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            try
            {

                OPC_DA_Trigger trigger = new OPC_DA_Trigger(this);
              
                foreach (ListViewItem list in listViewUpdatedTagInfoList.Items)
                    trigger.tagList.Add(list.SubItems[0].Text);

                if (Request.ContainsKey("triggers"))
                    trigger.TagRequest["triggers"] = Request["triggers"];
                trigger.ShowDialog();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
