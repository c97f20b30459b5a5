/*
 * Configures an OPC UA data source from a Windows Forms dialog. The node tree is loaded from a
 * local connector service with JSON posts to get_child_nodes and get_node_type, or it is read from
 * a CSV file. Checked nodes become rows in the tag list, and each row's type, property and
 * date/time format can then be edited. The shared Request dictionary carries settings in from the
 * caller and is filled from the backend for an update. On save it is sent back with the rows, the
 * interval or trigger setup and any batch end condition. Long handlers show a modal loader on the
 * BackgroundWorker thread and close it through closeLoader when they finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Management;
using System.Net.NetworkInformation;
using Microsoft.SqlServer.Management.Smo;
using System.Drawing;


namespace BelmeTor
{
    public partial class OPC_UA : Form
    {
        /// <summary>
        /// Shared settings bag. The caller must put operationtype in it. Save also reads
        /// projectname, server_path, portnumber and opc_servername, and the alarm button reads url.
        /// metadata(), the expand handler and save add keys of their own. It is serialized whole
        /// for both the metadata fetch and the save, so every key left in it is sent.
        /// </summary>
        public Dictionary<string, object> Request = new Dictionary<string, object>();
        /// <summary>
        /// Records returned by the metadata fetch; each one is applied to the form in turn.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Body for the /create_tags post in buttonSave_Click: an OperationType and the Tags list.
        /// </summary>
        public Dictionary<string, object> TagRequest = new Dictionary<string, object>();
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Toggle for the list's select-all button. It starts true, and false means the last click
        /// checked every row. buttonRemoveTag_Click sets it back to true.
        /// </summary>
        private bool flag = true;
        /// <summary>
        /// The same toggle for the tree's top-level nodes, used by SelectAllTags_Click.
        /// </summary>
        private bool flag1 = true;
        /// <summary>
        /// Set by the caller. "UPDATE" makes save send OperationType UPDATE and anything else sends
        /// NEW. The HTTP verb is chosen separately, from Request["operationtype"].
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// Set by the table-type handler and read on save, where it is lower-cased to detect a
        /// batch table.
        /// </summary>
        public string MetadataType;
        /// <summary>
        /// Base address of the connector service. targetUrl() resets it before most requests.
        /// </summary>
        public string TargetURL;
        /// <summary>
        /// Frequency, ClientIP and Collection read and write the text boxes directly, so they hold
        /// no state apart from the controls.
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
        public Dictionary<string, object> filterItem = new Dictionary<string, object>();
        public Dictionary<string, object> GroupingFilterItems1 = new Dictionary<string, object>();
        /// <summary>
        /// Batch end filters, each holding operator, values and column_name. metadata() appends the
        /// stored ones, and save sends the list as column_filters when the batch condition is
        /// Filter.
        /// </summary>
        public List<Dictionary<string, object>> GroupingFilterItems = new List<Dictionary<string, object>>();
        /// <summary>
        /// FullPaths of rows removed from the list. Adding a row with the same path drops it from
        /// here again, so the list holds only removed tags that are still out of the list.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();
        /// <summary>
        /// Tree nodes in the order they were checked, kept by treeView1_AfterCheck. The Add and
        /// Expand handlers work on this list, not on the tree itself.
        /// </summary>
        public List<TreeNode> checkedNodes = new List<TreeNode>();
        public string delay;
        private BelmeTor ds = null;
        /// <summary>
        /// Runs bw_DoWork, which shows the loader. Cancellation is what lets a loader that opens
        /// late close itself.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        public string fpath = "";
        /// <summary>
        /// Rows added minus rows removed, shown in lblcount. Each path that adds or removes a row
        /// updates it, and the reset button sets it back to zero.
        /// </summary>
        public int cnt = 0;
        /// <summary>
        /// Column-property choices: a copy of the shared list without "sort".
        /// </summary>
        public List<string> opcua_properties = new List<string>();
        loader loader = new loader();
        /// <summary>
        /// One client shared by every instance of the form, so connections are reused across
        /// dialogs.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        public OPC_UA(BelmeTor d)
        {
            // ds is the BelmeTor passed in. Save calls its LoadDataSources after a successful
            // write, and the alarm dialog receives it too.
            ds = d;
            InitializeComponent();
            // An icon file next to the executable replaces the designer icon. If the file is
            // missing or invalid, the designer icon stays.
            try { Icon = new Icon(System.Windows.Forms.Application.StartupPath.ToString() + "\\icon.ico"); } catch { }
            // HttpClient throws if Timeout is changed after it has sent a request. The value is
            // compared first, so a form built after earlier requests leaves it alone, while the
            // first form sets it before any request.
            if (httpClient.Timeout != TimeSpan.FromMinutes(30))
                httpClient.Timeout = TimeSpan.FromMinutes(30);
            bw.WorkerSupportsCancellation = true;
            // DoWork is wired once here. Each handler starts the worker only when it is not
            // already running, because RunWorkerAsync on a busy worker throws.
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
        }

        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no node selected has nothing to browse.
            if (treeView1.SelectedNode == null)
                return;
            // The loader runs on the worker thread, so the UI thread stays free to send the browse
            // request.
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            // The fixed one-second pause lets the loader dialog open before browsing starts.
            System.Threading.Thread.Sleep(1000);

            // Browses one level under the selected node, because the expand flag is not set here.
            // The task is not awaited, so the loader closes once the request is sent and the
            // children appear when the reply comes.
            get_child_node(treeView1.SelectedNode.Name,"false", treeView1.SelectedNode);

            closeLoader();
            bw.CancelAsync();
        }
        /// <summary>
        /// Runs on a worker thread and shows the loader modally there. Handlers close it through
        /// closeLoader. Closing ends ShowDialog, which finishes the work.
        /// </summary>
        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A new loader is made on each run because a closed form cannot be shown again.
                // The field is replaced so that closeLoader finds the current one.
                this.loader = new loader();
                this.loader.Shown += (s, a) => { if (bw.CancellationPending) ((Form)s).Close(); };
                this.loader.ShowDialog();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Cancels the worker and closes the current loader on its own thread. A loader not shown
        /// yet closes itself when shown.
        /// </summary>
        private void closeLoader()
        {
            bw.CancelAsync();
            loader l = this.loader;
            // Close is marshalled with BeginInvoke because the loader belongs to the worker
            // thread; calling it directly from the UI thread would be a cross-thread call.
            if (l != null && !l.IsDisposed && l.IsHandleCreated) l.BeginInvoke(new MethodInvoker(() => l.Close()));
        }
        private async void buttonExpand_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            System.Threading.Thread.Sleep(1000);

            // Expand works on the checked nodes, so no node need be selected.
            if (treeView1.Nodes.Count > 0)
            {
                if (checkedNodes.Count > 0)
                {
                    // A copy is iterated because each await hands control back to the UI. A check
                    // or uncheck there would change checkedNodes in the middle of the loop and
                    // break the enumeration.
                    foreach (TreeNode t in checkedNodes.ToList())
                    {
                        // The expand flag is switched on only around each call. get_child_node is
                        // awaited, with its recursion, so the whole subtree loads before the flag
                        // is reset to "false".
                        Request["expand"] = "true";
                        await get_child_node(t.Name, "false", t);
                        // ExpandAll runs after the load, so the fetched subtree is shown open.
                        t.ExpandAll();
                        Request["expand"] = "false";
                    }
                }
            }

            // This runs only after every checked node has loaded, because the calls above are
            // awaited.
            closeLoader();
            bw.CancelAsync();
        }
        private void buttonCollapse_Click(object sender, EventArgs e)
        {
            // Only the selected node and its subtree fold. With no selection, nothing happens.
            treeView1.SelectedNode?.Collapse();
        }
        /// <summary>
        /// Adds the tags under a node to the list. It fetches the node's children, and each child
        /// replaces any child with the same text already in the tree. Leaf children, with nodeType
        /// "2", become rows, and other children are browsed by a recursive call. A childless node
        /// that carries the tag icon is added as a row itself. The recursive calls are not awaited,
        /// so branches load side by side and rows appear in reply order.
        /// </summary>
        public async void tags_to_List(string BrowseType, TreeNode node)
        {
            try
            {
                using (var wc = new WebClient())
                {
                    // The body is parsed and then re-serialized. The node id is written as an
                    // escaped JSON string, so quotes and backslashes in it reach the connector as
                    // they are.
                    var data = "{\"nodeId\":" + JsonConvert.ToString(node.Name) + ",\"browseType\":" + BrowseType + "}";
                    var jsonData = Newtonsoft.Json.Linq.JObject.Parse(data);
                    var content = JsonConvert.SerializeObject(jsonData, Formatting.Indented);
                    try
                    {
                        var request = new HttpRequestMessage
                        {
                            Method = HttpMethod.Post,
                            RequestUri = new Uri(TargetURL + "/get_child_nodes"),
                            Content = new StringContent(content, Encoding.UTF8, "application/json")
                        };
                        var response = await httpClient.SendAsync(request);
                        var responseString = await response.Content.ReadAsStringAsync();
                        var res = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                        // A reply without success, or one that is not a JSON object, throws here.
                        // It ends in the catch below, which closes the loader and shows the error.
                        var result = res["success"].ToString();
                        if (result.ToLower() == "true")
                        {
                            var val = JsonConvert.DeserializeObject<Dictionary<string, object>>(res["result"].ToString());
                            // children is an object keyed by display name. Each value carries
                            // nodeId and nodeType, and leaf values also carry type.
                            var childjson = JObject.Parse(val["children"].ToString());
                            if (childjson.Count > 0)
                            {
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> k in childjson)
                                {
                                    TreeNode n1 = new TreeNode(k.Key.ToString());
                                    n1.Name = JObject.Parse(k.Value.ToString())["nodeId"].ToString();
                                    bool flag = false;
                                    // An existing child with the same text is removed, and the
                                    // fresh node is then added in its place. A second browse
                                    // therefore refreshes the branch instead of doubling it, and
                                    // the old node's subtree and checks go with it.
                                    foreach (TreeNode n in node.Nodes)
                                    {
                                        if (n.Text == n1.Text)
                                        {
                                            n.Remove();
                                            break;
                                        }
                                    }
                                    if (!flag)
                                        node.Nodes.Add(n1);

                                    if (JObject.Parse(k.Value.ToString())["nodeType"].ToString() == "2")
                                    {
                                        n1.ImageIndex = 1;
                                        n1.SelectedImageIndex = 1;
                                    }

                                    if (JObject.Parse(k.Value.ToString())["nodeType"].ToString() != "2")
                                    {
                                        tags_to_List("false", n1);
                                    }
                                    else
                                    {
                                        if (n1.ImageIndex == 1)
                                        {
                                            // Row columns are full path, data type, property
                                            // "none", format "none" and node id. The path uses the
                                            // tree's "." separator, so a tag Temp under Objects
                                            // and then Line1 is named "Objects.Line1.Temp". The
                                            // other handlers read these columns by index 0 to 4.
                                            var listitem = new ListViewItem(new string[] { n1.FullPath, JObject.Parse(k.Value.ToString())["type"].ToString(), "none", "none", n1.Name });
                                            listViewUpdatedTagInfoList.Items.Add(listitem);
                                            // A tag added again no longer counts as removed.
                                            if (GroupingDelete.Contains(listitem.SubItems[0].Text))
                                                GroupingDelete.Remove(listitem.SubItems[0].Text);
                                            listViewUpdatedTagInfoList.Refresh();
                                            cnt++;
                                            lblcount.Text = cnt.ToString();
                                            this.Refresh();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Reached for a node with no children, such as a leaf from the CSV
                                // import or a leaf the user checked directly. Only a node with the
                                // tag icon becomes a row.
                                if (node.ImageIndex == 1)
                                {
                                    // The type is looked up by browsing the parent. When that
                                    // finds nothing, the type from the CSV import, kept in Tag, is
                                    // used. A node with no Tag falls to "none" through the caught
                                    // exception.
                                    var type = await last_tag("false", node);
                                    if (type == "none")
                                    {
                                        try
                                        {
                                            type = node.Tag.ToString();
                                        }
                                        catch
                                        {
                                            type = "none";
                                        }
                                    }
                                    var listitem = new ListViewItem(new string[] { node.FullPath, type, "none", "none", node.Name });
                                    listViewUpdatedTagInfoList.Items.Add(listitem);
                                    if (GroupingDelete.Contains(listitem.SubItems[0].Text))
                                        GroupingDelete.Remove(listitem.SubItems[0].Text);
                                    listViewUpdatedTagInfoList.Refresh();
                                    cnt++;
                                    lblcount.Text = cnt.ToString();
                                    this.Refresh();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        closeLoader();
                        bw.CancelAsync();
                        System.Windows.Forms.MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                closeLoader();
                bw.CancelAsync();
                System.Windows.Forms.MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Adds one leaf as a row, using the type from /get_node_type. A reply whose success is not
        /// true adds nothing and shows nothing. A transport or parse error closes the loader and
        /// shows the message.
        /// </summary>
        public async void add_single_tag(TreeNode node)
        {
            try
            {
                using (var wc = new WebClient())
                {
                    var data = "{\"nodeId\":" + JsonConvert.ToString(node.Name) + "}";
                    var jsonData = Newtonsoft.Json.Linq.JObject.Parse(data);
                    var content = JsonConvert.SerializeObject(jsonData, Formatting.Indented);
                    var type = "none";
                    try
                    {
                        var request = new HttpRequestMessage
                        {
                            Method = HttpMethod.Post,
                            RequestUri = new Uri(TargetURL + "/get_node_type"),
                            Content = new StringContent(content, Encoding.UTF8, "application/json")
                        };
                        var response = await httpClient.SendAsync(request);
                        var responseString = await response.Content.ReadAsStringAsync();
                        var res = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                        var result = res["success"].ToString();
                        if (result.ToLower() == "true")
                        {
                            type = res["node_type"].ToString();
                            var listitem = new ListViewItem(new string[] { node.FullPath, type, "none", "none", node.Name });
                            listViewUpdatedTagInfoList.Items.Add(listitem);
                            if (GroupingDelete.Contains(listitem.SubItems[0].Text))
                                GroupingDelete.Remove(listitem.SubItems[0].Text);
                            listViewUpdatedTagInfoList.Refresh();
                            cnt++;
                            lblcount.Text = cnt.ToString();
                            this.Refresh();
                        }
                    }
                    catch (Exception ex)
                    {
                        closeLoader();
                        bw.CancelAsync();
                        System.Windows.Forms.MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            catch (Exception ex)
            {
                closeLoader();
                bw.CancelAsync();
                System.Windows.Forms.MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Finds a leaf's data type by browsing its parent and matching the child whose key equals
        /// the leaf's text. For Temp under Line1, Line1's nodeId is posted and the type of the
        /// "Temp" entry is returned if its nodeType is "2". A root node is browsed itself, for a
        /// child with its own name. A missing match returns "none", and so does any failure, after
        /// the full exception is shown.
        /// </summary>
        public async Task<string> last_tag(string BrowseType, TreeNode node1)
        {
            string type = "none";
            try
            {
                var name = "";
                var node = new TreeNode();
                if (node1.Parent != null)
                {
                    node = node1.Parent;
                    name = node1.Text;
                }
                else
                {
                    node = node1;
                    name = node.Text;
                }
                using (var wc = new WebClient())
                {
                    var data = "{\"nodeId\":" + JsonConvert.ToString(node.Name) + ",\"browseType\":" + BrowseType + "}";
                    var jsonData = Newtonsoft.Json.Linq.JObject.Parse(data);
                    var content = JsonConvert.SerializeObject(jsonData, Formatting.Indented);
                    try
                    {
                        var request = new HttpRequestMessage
                        {
                            Method = HttpMethod.Post,
                            RequestUri = new Uri(TargetURL + "/get_child_nodes"),
                            Content = new StringContent(content, Encoding.UTF8, "application/json")
                        };
                        var response = await httpClient.SendAsync(request);
                        var responseString = await response.Content.ReadAsStringAsync();
                        var res = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                        var result = res["success"].ToString();
                        if (result.ToLower() == "true")
                        {
                            var val = JsonConvert.DeserializeObject<Dictionary<string, object>>(res["result"].ToString());
                            var childjson = JObject.Parse(val["children"].ToString());
                            if (childjson.Count > 0)
                            {
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> k in childjson)
                                {
                                    if (k.Key.ToString() == name)
                                    {
                                        if (JObject.Parse(k.Value.ToString())["nodeType"].ToString() == "2")
                                        {
                                            type = JObject.Parse(k.Value.ToString())["type"].ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                        return type;
                    }
                }
                return type;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return type;
            }
        }
        /// <summary>
        /// The address is always a fixed loopback one. Besides returning it, the method stores it
        /// in TargetURL, and callers also assign the return value to TargetURL.
        /// </summary>
        public string targetUrl()
        {
            var ip = "127.0.0.1";
            var port = "60015";
            return TargetURL = "http://"+ip+":"+port+"/connector/opcua";
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bw.IsBusy)
                    bw.RunWorkerAsync();
                System.Threading.Thread.Sleep(1000);
                if (checkedNodes.Count > 0)
                {
                    foreach (TreeNode s in checkedNodes)
                    {
                        // A checked leaf that is collapsed is added alone, using its node type.
                        // Any other node is browsed, and every tag beneath it is added. These
                        // calls are not awaited, so the loader closes while rows are still
                        // arriving.
                        if (s.ImageIndex == 1 && !s.IsExpanded)
                        {
                            add_single_tag(s);
                        }
                        else
                        {
                            tags_to_List("false", s);
                        }
                    }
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
        /// Clears the rows and the count. GroupingDelete is left as it is, so names removed earlier
        /// stay recorded.
        /// </summary>
        private void buttonResetList_Click(object sender, EventArgs e)
        {
            listViewUpdatedTagInfoList.Items.Clear();
            cnt = 0;
            lblcount.Text = cnt.ToString();
            this.Refresh();
        }

        /// <summary>
        /// Draws a check-all box in the first header from the bool that the column click handler
        /// keeps in its Tag. A null Tag converts to false. A Tag that is not a bool is caught and
        /// also reads as unchecked. Other columns use the default drawing.
        /// </summary>
        private void listViewUpdatedTagInfoList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            //Total column(Select All/None)
            if (e.ColumnIndex == 0)
            {
                //draw column background
                e.DrawBackground();

                //draw checkbox
                bool isCheckAll = false;
                try
                {
                    isCheckAll = Convert.ToBoolean(e.Header.Tag);
                }
                catch (Exception)
                {
                }
                // The box sits 4 pixels in from the header's left edge and 7 pixels down from its
                // top; the text is then drawn over the full bounds.
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.Left + 4, e.Bounds.Top + 7), isCheckAll ?
                    System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);

                //draw column text
                e.DrawText(TextFormatFlags.VerticalCenter);
            }
            else
            {
                e.DrawDefault = true;
            }
        }
        private void buttonRemoveTag_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            System.Threading.Thread.Sleep(1000);
            var itemsToRemove = new List<ListViewItem>();
            // Rows are collected first and removed afterwards, because removing from Items while
            // walking CheckedItems would change the collection under the loop. A row whose
            // ToString() contains "Date_Time" is kept even when it is checked.
            foreach (ListViewItem lvItem in listViewUpdatedTagInfoList.CheckedItems)
            {
                if (!lvItem.ToString().Contains("Date_Time"))
                    itemsToRemove.Add(lvItem);
            }
            foreach (var lvItem in itemsToRemove)
            {
                // The index is read just before each removal, because every RemoveAt shifts the
                // rows after it.
                int rowIndex = lvItem.Index;
                // The row's path goes to GroupingDelete, so the removal is remembered.
                GroupingDelete.Add(listViewUpdatedTagInfoList.Items[rowIndex].SubItems[0].Text);
                listViewUpdatedTagInfoList.Items.RemoveAt(rowIndex);
                listViewUpdatedTagInfoList.Refresh();
                //Update Total Tag Count
                cnt--;
                lblcount.Text = cnt.ToString();
                this.Refresh();
            }
            // Every remaining row is unchecked and the select-all toggle is reset, so the next
            // select-all click checks all rows.
            flag = true;
            for (int index = 0; index < listViewUpdatedTagInfoList.Items.Count; index++)
            {
                listViewUpdatedTagInfoList.Items[index].Checked = !flag;
            }
            closeLoader();
            bw.CancelAsync();
        }
        private void OPC_UA_Load(object sender, EventArgs e)
        {
            // A copy of the shared list, so removing "sort" here leaves common.properties_datasource
            // whole for the other forms.
            opcua_properties = new List<string>((List<string>)common.properties_datasource.DataSource);
            if (opcua_properties.Contains("sort"))
            {
                opcua_properties.Remove("sort");
            }
            // SelectedIndex -1 after binding leaves both combos empty. The update button then
            // keeps a row's type and property unless the user picks one.
            comboBoxColumnProperty.DataSource = opcua_properties;
            comboBoxColumnProperty.DropDownHeight = 80;
            comboBoxColumnProperty.SelectedIndex = -1;

            comboBoxColumnDataType.DataSource = common.datatype_datasource.DataSource;
            comboBoxColumnDataType.DropDownHeight = 80;
            comboBoxColumnDataType.SelectedIndex = -1;
            TargetURL = targetUrl();
            // The caller must put operationtype in Request. A missing key throws here, during
            // load.
            if (Request["operationtype"].ToString() == "UPDATE")
            {
                // Not awaited, so the form shows while the stored settings are still arriving.
                metadata();
            }
            // Sets the enabled inputs for the mode that is checked now. metadata() may switch the
            // mode later through the radio buttons.
            if (radioButtonRefreshRate.Checked)
                RefreshRateRadioButton();
            else if (radioButtonTriggers.Checked)
                TriggersRadioButton();
        }
        /// <summary>
        /// Fills the form from the backend for an update. Each record overwrites the connection
        /// fields, and its tag rows are added to the list. Only columninfo entries that have an
        /// "opcua_conf" block become rows; other columns are dropped from the list. An unreachable
        /// backend or an unexpected reply stops the load with its error shown.
        /// </summary>
        public async void metadata()
        {
            try
            {
                var content = JsonConvert.SerializeObject(Request, Formatting.Indented);
                // The whole Request is sent as the query, with every key the caller put in it.
                var response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/opcua/opcua-get-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                foreach (Dictionary<string, object> metadata in ConnectorList)
                {
                    textBoxClientIP.Text = metadata["clientip"].ToString();
                    // Setting SelectedItem fires the table-type handler. That handler sets
                    // MetadataType and shows the batch panel for "Batch".
                    comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                    Newtonsoft.Json.Linq.JObject conf = Newtonsoft.Json.Linq.JObject.Parse(metadata["conf"].ToString());
                    textBoxCollectionName.Text = conf["table"].ToString();
                    // projectname and opc_servername are copied into Request here because the save
                    // handler reads Request["projectname"] and Request["opc_servername"] and throws if
                    // they are missing.
                    Request["projectname"] = conf["dbname"].ToString();
                    Request["opc_servername"] = conf["path"].ToString();
                    foreach (var tags in conf["columninfo"])
                    {
                        if (JObject.Parse(tags.ToString()).ContainsKey("opcua_conf"))
                        {
                            var opc_ua_conf = tags["opcua_conf"];

                            // Rows come back with name, type, property, format and node id, the
                            // same five columns the browse fills.
                            var listitem = new ListViewItem(new string[] { tags["name"].ToString(), tags["type"].ToString(), tags["property"].ToString(), tags["format"].ToString(), opc_ua_conf["node_id"].ToString() });
                            listViewUpdatedTagInfoList.Items.Add(listitem);
                            listViewUpdatedTagInfoList.Refresh();
                            cnt++;
                            lblcount.Text = cnt.ToString();
                        }
                    }
                    var trigger_data = JObject.Parse(metadata["trigger_data"].ToString());
                    // "timed" restores the interval text, and the interval radio stays the checked
                    // one.
                    if (trigger_data["type"].ToString() == "timed")
                    {
                        textBoxFrequency.Text = trigger_data["interval"].ToString();
                        radioButtonTriggers.Checked = false;
                    }
                    else if (trigger_data["type"].ToString() == "triggered")
                    {
                        radioButtonTriggers.Checked = true;
                        var tags_list = JArray.Parse(trigger_data["tags"].ToString());
                        foreach (var tags in tags_list)
                        {
                            // Mirrors what save writes. With two tags, the one typed "True" is
                            // trigger 1; the other is trigger 2, and its type is the condition. A
                            // single tag is trigger 1 and carries the condition. The lists start
                            // with only "None", so the names are added before they are selected.
                            if ((tags["type"]).ToString() == ("True") && tags_list.Count() == 2)
                            {
                                comboBoxTrigger1.Items.Add(tags["tag_info"]["name"].ToString());
                                comboBoxTrigger2.Items.Add(tags["tag_info"]["name"].ToString());
                                comboBoxTrigger1.SelectedItem = tags["tag_info"]["name"].ToString();
                            }
                            else if (tags["type"].ToString() != ("True") && tags_list.Count() == 2)
                            {
                                comboBoxTrigger1.Items.Add(tags["tag_info"]["name"].ToString());
                                comboBoxTrigger2.Items.Add(tags["tag_info"]["name"].ToString());
                                comboBoxTrigger2.SelectedItem = tags["tag_info"]["name"].ToString();
                                comboBoxCondition.SelectedItem = tags["type"].ToString();
                            }
                            if (tags_list.Count() == 1)
                            {
                                comboBoxTrigger1.Items.Add(tags["tag_info"]["name"].ToString());
                                comboBoxTrigger1.SelectedItem = tags["tag_info"]["name"].ToString();
                                comboBoxCondition.SelectedItem = tags["type"].ToString();
                            }
                        }
                    }

                    // batch condition
                    if (metadata.ContainsKey("batch_end_condition"))
                    {
                        panel2.Visible = true;
                        label6.Visible = true;
                        comboBox1.Visible = true;

                        // A malformed or missing batch field is ignored here, so the rest of the
                        // record still loads.
                        try
                        {
                            var batch_condition = JObject.Parse(metadata["batch_end_condition"].ToString());
                            // The stored condition_type is "Interval" or lowercase "filter", the
                            // spellings that save writes. The dependent controls are set here as
                            // well as the combo text.
                            if (batch_condition["condition_type"].ToString() == "Interval")
                            {
                                comboBox1.Text = "Interval";
                                label7.Visible = true;
                                textBox1.Visible = true;
                                label5.Visible = false;
                                textBox1.Text = batch_condition["Interval_count"].ToString();
                            }
                            else if (batch_condition["condition_type"].ToString() == "filter")
                            {
                                comboBox1.Text = "Filter";
                                label7.Visible = false;
                                textBox1.Visible = false;
                                label5.Visible = true;
                                // Stored filters are appended to GroupingFilterItems, which save
                                // sends as column_filters. A new local dictionary is made per
                                // entry, so the list holds a separate dictionary for each filter.
                                var filterDetails = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(batch_condition["column_filters"].ToString());
                                foreach (Dictionary<string, object> items in filterDetails)
                                {
                                    Dictionary<string, object> filterItem = new Dictionary<string, object>();
                                    filterItem["operator"] = items["operator"];
                                    filterItem["values"] = items["values"];
                                    filterItem["column_name"] = items["column_name"];
                                    GroupingFilterItems.Add(filterItem);
                                }
                            }
                        }
                        catch (Exception)
                        {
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
        /// Loads the children of node_id into the tree under treeNode, or at the top level when
        /// treeNode is null. Children whose text already exists under the parent are skipped. When
        /// Request["expand"] is "true", every non-leaf child is loaded recursively and awaited,
        /// depth first, so the whole subtree is present when the call completes. A reply whose
        /// success is not true adds nothing. Any exception is swallowed, and the tree keeps
        /// whatever had loaded by then.
        /// </summary>
        public async Task get_child_node(string node_id,string BrowseType,TreeNode treeNode)
        {
            // Reset before the request, so the address does not depend on earlier calls.
            TargetURL = targetUrl();
            {
                using (var wc = new WebClient())
                {
                    // The request body is built by string concatenation, with the node id written
                    // as an escaped JSON string, then parsed with JObject.Parse. BrowseType is
                    // inserted bare, so it must be a JSON literal such as "false".
                    var data = "{\"nodeId\":" + JsonConvert.ToString(node_id) + ",\"browseType\":" + BrowseType + "}";
                    var jsonData = Newtonsoft.Json.Linq.JObject.Parse(data);
                    var content = JsonConvert.SerializeObject(jsonData, Formatting.Indented);
                    string result;
                    try
                    {
                        var request = new HttpRequestMessage
                        {
                            Method = HttpMethod.Post,
                            RequestUri = new Uri(TargetURL + "/get_child_nodes"),
                            Content = new StringContent(content, Encoding.UTF8, "application/json")
                        };
                        var response = await httpClient.SendAsync(request);
                        var responseString = await response.Content.ReadAsStringAsync();
                        var res = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                        var result1 = res["success"].ToString();
                        if (result1.ToLower() == "true")
                        {
                            var val = JsonConvert.DeserializeObject<Dictionary<string, object>>(res["result"].ToString());
                            var childjson = JObject.Parse(val["children"].ToString());
                            if (childjson.Count > 0)
                            {
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> k in childjson)
                                {
                                    
                                    string name = k.Key.ToString();
                                    TreeNode n1 = new TreeNode(name);
                                    n1.Name = JObject.Parse(k.Value.ToString())["nodeId"].ToString();
                                    if (JObject.Parse(k.Value.ToString())["nodeType"].ToString() == "2")
                                    {
                                        n1.ImageIndex = 1;
                                        n1.SelectedImageIndex = 1;
                                    }
                                    if (treeNode == null)
                                    {
                                        if (!treeView1.Nodes.Contains(n1))
                                        {
                                            treeView1.Nodes.Add(n1);
                                        }
                                    }
                                    else
                                    {
                                       
                                        // Under an existing parent, a child is matched by text, so
                                        // a repeated browse does not add it twice. The old node
                                        // and its subtree stay.
                                        if (treeNode.Nodes.Count != 0)
                                        {
                                            bool flag = false;
                                            foreach (TreeNode n in treeNode.Nodes)
                                            {
                                                if (n.Text == n1.Text)
                                                {
                                                    flag = true; break;
                                                }
                                            }
                                            if (!flag)
                                                treeNode.Nodes.Add(n1);
                                        }
                                        else
                                            treeNode.Nodes.Add(n1);
                                    }
                                    if (JObject.Parse(k.Value.ToString())["nodeType"].ToString() != "2")
                                    {
                                        // Within this form, only the expand handler sets this key
                                        // to "true", so a double-click loads just one level.
                                        if (Request.ContainsKey("expand"))
                                        {
                                            if (Request["expand"].ToString() == "true")
                                            {
                                                // When the parent already had children, the
                                                // recursion goes to the node with this name that is
                                                // in the tree. That is the existing node when the
                                                // new one was skipped, so the subtree lands on the
                                                // node the user sees.
                                                if (treeNode.Nodes.Count > 0)
                                                {
                                                    foreach (TreeNode n in treeNode.Nodes)
                                                    {
                                                        if (n.Text == name)
                                                            await get_child_node(n.Name, "false", n);
                                                    }
                                                }
                                                else
                                                    await get_child_node(n1.Name, "false", n1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Repaints once the reply has been applied, before control returns to the
                        // awaiting caller.
                        treeView1.Refresh();

                    }
                    catch
                    {
                        result = "false";
                    }
                }
            }
        }
        /// <summary>
        /// A click on the first column header flips the check-all state kept in its Tag and sets
        /// every row to match. Other columns do nothing. A missing Tag reads as false, so the first
        /// click checks all rows.
        /// </summary>
        private void listViewUpdatedTagInfoList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0)
            {
                bool isCheckAll = false;
                try
                {
                    isCheckAll = Convert.ToBoolean(listViewUpdatedTagInfoList.Columns[e.Column].Tag);
                }
                catch (Exception) { }
                ((ColumnHeader)listViewUpdatedTagInfoList.Columns[e.Column]).Tag = !isCheckAll;
                for (int index = 0; index < listViewUpdatedTagInfoList.Items.Count; index++)
                {
                    listViewUpdatedTagInfoList.Items[index].Checked = !isCheckAll;
                }
            }
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            System.Threading.Thread.Sleep(1000);
            // flag starts true. The first click makes it false and checks every row, and the next
            // click unchecks them.
            flag = !flag;
            for (int index = 0; index < listViewUpdatedTagInfoList.Items.Count; index++)
            {
                listViewUpdatedTagInfoList.Items[index].Checked = !flag;
            }
            closeLoader();
            bw.CancelAsync();
        }

        /// <summary>
        /// Posts every row's name, type and node id to /create_tags and reports success. A reply
        /// whose success is not true shows nothing. The post runs synchronously on the UI thread.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            TargetURL = targetUrl();
            if (listViewUpdatedTagInfoList.Items.Count > 0)
            {
                TagRequest["OperationType"] = "NEW";
                List<Dictionary<string, object>> dic3 = new List<Dictionary<string, object>>();
                foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                {
                    var dic2 = new Dictionary<string, object>();
                    dic2["name"] = item.SubItems[0].Text;
                    dic2["type"] = item.SubItems[1].Text;
                    dic2["nodeId"] = item.SubItems[4].Text;
                    dic3.Add(dic2);
                }
                TagRequest["Tags"] = dic3;
                using (var wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    var sendtag = JsonConvert.SerializeObject(TagRequest, Formatting.Indented);
                    try
                    {
                        var result1 = JsonConvert.DeserializeObject<Dictionary<string, object>>(wc.UploadString(TargetURL + "/create_tags", "POST", sendtag));
                        string success = result1["success"].ToString();
                        if (success.ToLower() == "true")
                        {
                            MessageBox.Show("Tags are created successfully", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Keeps checkedNodes in step with the tree's checkboxes. The Contains test stops a node
        /// from being listed twice.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                if (!checkedNodes.Contains(e.Node))
                    checkedNodes.Add(e.Node);
            }
            if (!e.Node.Checked)
                checkedNodes.Remove(e.Node);
        }

        private void SelectAllTags_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
            System.Threading.Thread.Sleep(1000);
            // Only top-level nodes are toggled, and their children keep their own checks. Each
            // change fires AfterCheck, which adds the node to checkedNodes or removes it.
            flag1 = !flag1;
            for (int index = 0; index < treeView1.Nodes.Count; index++)
            {
                treeView1.Nodes[index].Checked = !flag1;
            }
            closeLoader();
            bw.CancelAsync();
        }

        /// <summary>
        /// Each radio calls its own mode setter on every change, whether it became checked or
        /// unchecked.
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
        /// Offers every row whose type is "bool" as a trigger in both lists, with no duplicates.
        /// Names added earlier stay even if their row is gone. It runs when either trigger list is
        /// clicked, so the choices follow the current rows.
        /// </summary>
        public void TriggerComboBoxList()
        {
            try
            {
                for (int index = 0; index < listViewUpdatedTagInfoList.Items.Count; index++)
                {
                    if (listViewUpdatedTagInfoList.Items[index].SubItems[1].Text == "bool")
                    {
                        if (!comboBoxTrigger1.Items.Contains(listViewUpdatedTagInfoList.Items[index].SubItems[0].Text))
                            comboBoxTrigger1.Items.Add(listViewUpdatedTagInfoList.Items[index].SubItems[0].Text);
                        if (!comboBoxTrigger2.Items.Contains(listViewUpdatedTagInfoList.Items[index].SubItems[0].Text))
                            comboBoxTrigger2.Items.Add(listViewUpdatedTagInfoList.Items[index].SubItems[0].Text);
                    }
                }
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
        /// Interval mode: only the interval box is editable. The trigger choices stay as they are
        /// and are not checked on save.
        /// </summary>
        public void RefreshRateRadioButton()
        {
            textBoxFrequency.Enabled = true;
            comboBoxTrigger1.Enabled = false;
            comboBoxTrigger2.Enabled = false;
            comboBoxCondition.Enabled = false;
        }
        /// <summary>
        /// Trigger mode: the interval box is locked, and its text is not checked on save.
        /// </summary>
        public void TriggersRadioButton()
        {
            textBoxFrequency.Enabled = false;
            comboBoxTrigger1.Enabled = true;
            comboBoxTrigger2.Enabled = true;
            comboBoxCondition.Enabled = true;
        }
        /// <summary>
        /// Applies the combos' choices to each checked row. Type and property change only when a
        /// value is picked. The format becomes the date and time picks joined by a space, or "none"
        /// when either pick is missing, so an update without both picks clears a previous format.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            try
            {
                string name, datatype, property, format, node_id;
                List<Dictionary<string, string>> dic3 = new List<Dictionary<string, string>>();
                if (listViewUpdatedTagInfoList.CheckedItems.Count > 0)
                {
                    foreach (ListViewItem item in listViewUpdatedTagInfoList.CheckedItems)
                    {
                        var dic2 = new Dictionary<string, string>();
                        dic2["name"] = item.SubItems[0].Text;
                        dic2["type"] = item.SubItems[1].Text;
                        dic2["property"] = item.SubItems[2].Text;
                        dic2["format"] = item.SubItems[3].Text;
                        dic2["node_id"] = item.SubItems[4].Text;
                        dic3.Add(dic2);
                    }
                    foreach (Dictionary<string, string> ht in dic3)
                    {
                        name = ht["name"];
                        datatype = ht["type"];
                        property = ht["property"];
                        format = ht["format"];
                        node_id = ht["node_id"];
                        if (comboBoxColumnDataType.SelectedIndex >= 0)
                            datatype = comboBoxColumnDataType.SelectedItem.ToString();
                        if (comboBoxColumnProperty.SelectedIndex >= 0)
                            property = comboBoxColumnProperty.SelectedItem.ToString();
                        //selected date format and time format
                        if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                        {
                            // Only the part before " > " is kept from each choice, so a choice
                            // written as "pattern > sample" gives "pattern".
                            var date = comboBoxDateFormat.SelectedItem.ToString().Split(new string[] { " > " }, StringSplitOptions.None)[0];
                            var time = comboBoxTimeFormat.SelectedItem.ToString().Split(new string[] { " > " }, StringSplitOptions.None)[0];
                            format = date + " " + time;
                        }
                        else
                            format = "none";
                        var listitem = new ListViewItem(new string[] { name, datatype, property, format, node_id });
                        listitem.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        // Rows are matched by name, the first column, and replaced in place by a
                        // clone, so the order stays. The new row is checked again so it stays
                        // selected for a further update. All rows that share the name are
                        // replaced.
                        for (int index = 0; index < listViewUpdatedTagInfoList.Items.Count; index++)
                        {
                            if (listViewUpdatedTagInfoList.Items[index].Text == listitem.Text)
                            {
                                listViewUpdatedTagInfoList.Items.RemoveAt(index);
                                listViewUpdatedTagInfoList.Items.Insert(index, (ListViewItem)listitem.Clone());
                                listViewUpdatedTagInfoList.Items[index].Checked = true;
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
        /// Shows the batch panel only for the Batch table type and records the choice in
        /// MetadataType for save.
        /// </summary>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedItem.ToString() == "Batch")
            {
                panel2.Visible = true;
                label6.Visible = true;
                comboBox1.Visible = true;
            }
            else
            {
                panel2.Visible = false;
                label6.Visible = false;
                comboBox1.Visible = false;
            }
            MetadataType = comboBoxMedatataType.SelectedItem.ToString();
            textBoxCollectionName.Text = textBoxCollectionName.Text;
        }

        private void buttonSave_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Any missing input blocks the save: the table type, the client address, the
                // interval text in interval mode, a trigger in trigger mode, or a non-empty tag
                // list. The label of each missing field turns red, and a filled field's label
                // turns black.
                if (comboBoxMedatataType.SelectedIndex == -1 || textBoxClientIP.Text == "" || (radioButtonRefreshRate.Checked && textBoxFrequency.Text == "") || (radioButtonTriggers.Checked && (comboBoxTrigger1.SelectedIndex == -1 && comboBoxTrigger2.SelectedIndex == -1)) || !(listViewUpdatedTagInfoList.Items.Count > 0))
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
                        if (textBoxFrequency.Text == "")
                            radioButtonRefreshRate.ForeColor = Color.Red;
                        else
                        {
                            Frequency = textBoxFrequency.Text;
                            radioButtonRefreshRate.ForeColor = Color.Black;
                        }
                    }
                    else if (radioButtonTriggers.Checked)
                    {
                        if ((comboBoxTrigger1.SelectedIndex == -1) && (comboBoxTrigger2.SelectedIndex == -1))
                        {
                            radioButtonTriggers.ForeColor = Color.Red;
                        }
                        else
                        {
                            radioButtonTriggers.ForeColor = Color.Black;
                        }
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
                    int check1 = 0;
                    int check2 = 0;
                    // In trigger mode, each picked trigger must still be a row in the list, and a
                    // list left unpicked counts as passing. With trigger 1 set to "Start", check1
                    // becomes 1 only if a row is named "Start".
                    if (radioButtonTriggers.Checked)
                    {
                        if (comboBoxTrigger1.SelectedIndex != -1)
                        {
                            for (int index = 0; index < listViewUpdatedTagInfoList.Items.Count; index++)
                            {
                                if (listViewUpdatedTagInfoList.Items[index].SubItems[0].Text == comboBoxTrigger1.SelectedItem.ToString())
                                {
                                    check1 = 1;
                                }
                            }
                        }
                        else
                            check1 = 1;
                        if (comboBoxTrigger2.SelectedIndex != -1)
                        {
                            for (int index = 0; index < listViewUpdatedTagInfoList.Items.Count; index++)
                            {
                                if (listViewUpdatedTagInfoList.Items[index].SubItems[0].Text == comboBoxTrigger2.SelectedItem.ToString())
                                {
                                    check2 = 1;
                                }
                            }
                        }
                        else
                            check2 = 1;
                    }
                    if ((check1 == 0 || check2 == 0) && radioButtonTriggers.Checked)
                    {
                        MessageBox.Show("Selected tag from trigger list not available in updated column list", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        int check=1;
                        // At most one row may have each of the properties batch, end time and
                        // start time. One warning is shown for each property used more than once.
                        int batchcount = 0, endtimecount = 0, starttimecount = 0;
                        foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                        {
                            if (item.SubItems[2].Text == "batch")
                                batchcount++;
                            else if (item.SubItems[2].Text == "end time")
                                endtimecount++;
                            else if (item.SubItems[2].Text == "start time")
                                starttimecount++;
                        }
                        if (check==1 && batchcount <= 1 && endtimecount <= 1 && starttimecount <= 1)
                        {
                            // Rows are sent as name, node_id, data_type, property and format.
                            List<Dictionary<string, string>> dic3 = new List<Dictionary<string, string>>();
                            foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                            {
                                var dic2 = new Dictionary<string, string>();
                                dic2["name"] = item.SubItems[0].Text;
                                dic2["node_id"] = item.SubItems[4].Text;
                                dic2["data_type"] = item.SubItems[1].Text;
                                dic2["property"] = item.SubItems[2].Text;
                                dic2["format"] = item.SubItems[3].Text;
                                dic3.Add(dic2);
                            }
                            //set operation type
                            if (operationTypes != "UPDATE")
                            {
                                Request["OperationType"] = "NEW";
                            }
                            else
                                Request["OperationType"] = "UPDATE";
                            //add metadata info to 'Request'
                            if (radioButtonRefreshRate.Checked)
                            {
                                // The interval must parse as a whole number. Text such as "1.5"
                                // throws FormatException, the outer catch shows it, and nothing is
                                // sent. The trigger keys are dropped so that a mode switch does
                                // not send both setups.
                                Dictionary<string, object> trigger_data = new Dictionary<string, object>();
                                Request["frequency"] = Frequency;
                                if (Request.ContainsKey("Trigger1"))
                                    Request.Remove("Trigger1");
                                if (Request.ContainsKey("Trigger2"))
                                    Request.Remove("Trigger2");
                                trigger_data["type"] = "timed";
                                trigger_data["interval"] =Convert.ToInt32(Frequency);
                                Request["trigger_data"] = trigger_data;
                            }
                            else if (radioButtonTriggers.Checked)
                            {

                                // Each picked trigger becomes a tag with its row's name, node id
                                // and type. With both picked, trigger 1 is typed "True" and
                                // trigger 2 carries the condition. With one picked, that trigger
                                // carries the condition, so a condition must be chosen or the save
                                // stops with an error. Start and Stop with Falling give
                                // [Start/True, Stop/Falling].
                                var tags = new List<Dictionary<string, object>>();
                                Dictionary<string, object> trigger_data = new Dictionary<string, object>();
                                if (Request.ContainsKey("frequency"))
                                    Request.Remove("frequency");
                                if (comboBoxTrigger1.SelectedIndex != -1)
                                {
                                    foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                                    {
                                        Dictionary<string, object> tag = new Dictionary<string, object>();
                                        if (item.SubItems[0].Text == comboBoxTrigger1.SelectedItem.ToString())
                                        {
                                            Dictionary<string, string> tag1_info = new Dictionary<string, string>();
                                            tag1_info["name"] = item.SubItems[0].Text;
                                            tag1_info["node_id"] = item.SubItems[4].Text;
                                            tag1_info["data_type"] = item.SubItems[1].Text;
                                            tag["tag_info"] = tag1_info;
                                            if (comboBoxTrigger1.SelectedIndex != -1 && comboBoxTrigger2.SelectedIndex != -1)
                                            {
                                                tag["type"] = "True";
                                            }
                                            else
                                            {
                                                tag["type"] = comboBoxCondition.SelectedItem.ToString();
                                            }
                                                tags.Add(tag);
                                            break;
                                        }
                                    }
                                }
                                if (comboBoxTrigger2.SelectedIndex != -1)
                                {

                                    foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                                    {
                                        Dictionary<string, object> tag = new Dictionary<string, object>();

                                        if (item.SubItems[0].Text == comboBoxTrigger2.SelectedItem.ToString())
                                        {
                                            Dictionary<string, string> tag2_info = new Dictionary<string, string>();
                                            tag2_info["name"] = item.SubItems[0].Text;
                                            tag2_info["node_id"] = item.SubItems[4].Text;
                                            tag2_info["data_type"] = item.SubItems[1].Text;
                                            tag["tag_info"] = tag2_info;
                                            tag["type"] = comboBoxCondition.SelectedItem.ToString();
                                            tags.Add(tag);
                                            break;
                                        }
                                    }
                                }
                                trigger_data["type"] = "triggered";
                                trigger_data["tags"] = tags;
                                Request["trigger_data"] = trigger_data;
                            }

                            // A Batch table with no condition chosen is saved without setting
                            // batch_end_condition. An interval count that is not a whole number
                            // throws, and the outer catch shows it.
                            if(MetadataType.ToLower().Equals("batch"))
                            {
                                if(comboBox1.SelectedIndex >= 0)
                                {
                                    if (comboBox1.SelectedItem.ToString() == "Interval")
                                    {
                                        Dictionary<string, object> batch_end_condition = new Dictionary<string, object>();
                                        batch_end_condition["condition_type"] = "Interval";
                                        batch_end_condition["Interval_count"] = Convert.ToInt32(textBox1.Text);
                                        Request["batch_end_condition"] = batch_end_condition;
                                    }
                                    else if (comboBox1.SelectedItem.ToString() == "Filter")
                                    {
                                        Dictionary<string, object> batch_end_condition = new Dictionary<string, object>();
                                        batch_end_condition["condition_type"] = "filter";
                                        batch_end_condition["column_filters"] = GroupingFilterItems;
                                        Request["batch_end_condition"] = batch_end_condition;
                                    }
                                }
                            }
                            // The connection keys are copied from what the caller or metadata()
                            // put in Request. A missing projectname, server_path, portnumber or
                            // opc_servername throws KeyNotFoundException, and the save stops with
                            // that message.
                            Request["tags"] = dic3;
                            Request["database"] = Request["projectname"].ToString();
                            Request["table"] = Collection;
                            Request["type"] = MetadataType;
                            Request["client_ip"] = ClientIP;
                            Request["project_name"] = Request["projectname"];
                            Request["ip"] = Request["server_path"];
                            Request["port"] = Request["portnumber"];
                            Request["path"] = Request["opc_servername"];
                            Request["collection_name"] = Collection;
                            Request["dstype"] = "OPC-UA";
                            //send request for creating metadata
                            using (var wc = new WebClient())
                            {
                                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                                var reqmasterconfig = JsonConvert.SerializeObject(Request, Formatting.Indented);

                                try
                                {
                                    Dictionary<string, object> result = new Dictionary<string, object>();
                                    // The verb follows Request["operationtype"]: NEW posts and
                                    // UPDATE puts, both to the same address. Any other value
                                    // leaves result empty, so reading success throws and the catch
                                    // shows it.
                                    if (Request["operationtype"].ToString() == "NEW")
                                        result = JsonConvert.DeserializeObject<Dictionary<string, object>>(wc.UploadString(TargetURL + "/create_metadata", "POST", reqmasterconfig));
                                    else if (Request["operationtype"].ToString() == "UPDATE")
                                        result = JsonConvert.DeserializeObject<Dictionary<string, object>>(wc.UploadString(TargetURL + "/create_metadata", "PUT", reqmasterconfig));
                                    string success = result["success"].ToString();
                                    if (success.ToLower() == "true")
                                    {
                                        // The parent's data source list is reloaded, so the new or
                                        // changed source appears there.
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
                            if(batchcount>1)
                            MessageBox.Show("You can select maximum only one tag as batch", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            if (starttimecount > 1)
                                MessageBox.Show("You can select maximum only one tag as start time", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            if (endtimecount > 1)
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

        private void comboBoxTrigger1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking "None" clears the selection, so "None" counts as no trigger. Setting the
            // index to -1 fires this handler again, and this guard stops it there.
            if (comboBoxTrigger1.SelectedIndex != -1)
            {
                try
                {
                    if (comboBoxTrigger1.SelectedItem.ToString() == "None")
                        comboBoxTrigger1.SelectedIndex = -1;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void comboBoxTrigger2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same rule applies to the second trigger.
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
        /// Connects the connector to the server at url, then fetches the root node. The result
        /// starts with success "false". A failed connect returns that default or the connector's
        /// reply. A failed root fetch shows the error and returns the connect reply. A full success
        /// returns the root-node reply. Both calls block the calling thread.
        /// </summary>
        public Dictionary<string, object> get_root_node(string url)
        {
            //connect to OPC server
            TargetURL =targetUrl();
            string success;
            var result = new Dictionary<string, object>();
            result["success"] = "false";
            using (var wc = new WebClient())
            {

                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                var sendData = "{\"url\":\"" + url + "\"}";
                try
                {
                    result = JsonConvert.DeserializeObject<Dictionary<string, object>>(wc.UploadString(TargetURL + "/connect_server", "POST", sendData));
                    success = result["success"].ToString();

                }
                catch
                {
                    success = "false";
                }
                if (success.ToLower() == "true")
                {
                    try
                    {
                        //send request to get OPC ROOT node
                        HttpWebRequest reqrnode = (HttpWebRequest)WebRequest.Create(string.Format(TargetURL + "/get_root_node"));
                        // The root request gets the same 30-minute limit as the shared HttpClient.
                        reqrnode.Timeout = (int)TimeSpan.FromMinutes(30).TotalMilliseconds;
                        reqrnode.Method = "GET";
                        string responseValue = string.Empty;
                        HttpWebResponse wrnode = (HttpWebResponse)reqrnode.GetResponse();
                        using (Stream stream = wrnode.GetResponseStream())
                        {
                            StreamReader sr = new StreamReader(stream, UTF8Encoding.UTF8);
                            responseValue = sr.ReadToEnd();
                        }
                        result = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseValue);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                return result;
            }
        }

        private void comboBoxTrigger1_Click(object sender, EventArgs e)
        {
            // The choices are refreshed on click, so tags added since the last click appear before
            // the list opens.
            TriggerComboBoxList();
        }

        private void comboBoxTrigger2_Click(object sender, EventArgs e)
        {
            TriggerComboBoxList();
        }

        /// <summary>
        /// Reads a CSV of tags into the tree as top-level leaf nodes. Each line after the header is
        /// split on commas into display name, node id and data type, and the type is kept in Tag
        /// for tags_to_List. Quoted fields are not handled. A line with fewer than three fields
        /// throws, and the lines read before it stay in the tree. "Temp,Node1,float" gives a node
        /// Temp with Name Node1 and Tag float.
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
                        //Get the path of specified file
                        if (openFileDialog.FileName != "")
                        {
                            using (var reader = new StreamReader(openFileDialog.FileName))
                            {
                                // Read once, to skip the header line.
                                string line = reader.ReadLine();
                                while ((line = reader.ReadLine()) != null)
                                {
                                    var values = line.Split(',');
                                    TreeNode tn = new TreeNode(values[0]);

                                    tn.Text = values[0];
                                    tn.Name = values[1];
                                    tn.Tag = values[2];
                                    tn.ImageIndex = 1;
                                    tn.SelectedImageIndex = 1;
                                    treeView1.Nodes.Add(tn);
                                    treeView1.Refresh();
                                }

                            }

                        }
                    }
                }

            }
            catch (Exception ex) { MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Opens the alarm dialog with each row's name and node id and the server url from Request.
        /// A missing url key throws, and the catch shows it. The dialog is modal, so this handler
        /// returns after it closes.
        /// </summary>
        private void buttonAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                OPCUA_Alarms obj = new OPCUA_Alarms(ds);
                List<Dictionary<string, object>> tag_info = new List<Dictionary<string, object>>();
                foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                {
                    var tag = new Dictionary<string, object>();
                    tag["name"] = item.SubItems[0].Text;
                    tag["node_id"] = item.SubItems[4].Text;
                    tag_info.Add(tag);
                }
                obj.OPCAlarmRequest["tag_info"] = tag_info;
                obj.OPCAlarmRequest["url"] = Request["url"].ToString();
                obj.ShowDialog();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Writes the header line of the tag CSV to a new file on the desktop. The name carries a
        /// timestamp to the second, so earlier samples are not overwritten. The header order of
        /// name, node id and data type is the column order the CSV import reads.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            try
            {
                var content = "name, node_id, datatype";
                string filePath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\tags_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                File.WriteAllText(filePath, content);
                FileInfo sampleTags = new FileInfo(filePath);
                sampleTags.IsReadOnly = false;
                MessageBox.Show("File " + filePath + " created successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Lists every row whose property is not "time" as a filterable column, mapping name to
        /// data type. The filter dialog opens only when at least one such row exists. Rows that
        /// share a name keep the last type.
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
            OPCUA_Filter objAlarm_Filter = new OPCUA_Filter(this);
            if (listViewUpdatedTagInfoList.Items.Count > 0)
            {
                foreach (ListViewItem item in listViewUpdatedTagInfoList.Items)
                {
                    if(item.SubItems[2].Text != "time")
                    {
                        objAlarm_Filter.ColumnList[item.SubItems[0].Text] = item.SubItems[1].Text;
                    }
                }
            }
            if (objAlarm_Filter.ColumnList.Count > 0)
                objAlarm_Filter.ShowDialog();
        }

        /// <summary>
        /// Interval shows the count box and hides the filter link, and Filter does the reverse. Any
        /// other item hides the panel.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem.ToString() == "Interval")
            {
                label7.Visible = true;
                textBox1.Visible = true;
                label5.Visible = false;
            }
            else if (comboBox1.SelectedItem.ToString() == "Filter")
            {
                label7.Visible = false;
                textBox1.Visible = false;
                label5.Visible = true;
            }
            else
                panel2.Visible = false;
        }
    }
}
