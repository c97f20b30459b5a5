using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using System.Linq;

namespace BelmeTor
{
    public partial class TC_OPCDA : Form
    { 

        /// <summary>
        /// The methods below write selections to CommonVariables.SELECTED_TAGS, not to this static
        /// field of the same name.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> SELECTED_TAGS = new Dictionary<string, Dictionary<string, string>>();
        public static Dictionary<string, int> CHECK_STATE_DICT = new Dictionary<string, int>();
        string OperationType = "";
        /// <summary>
        /// Holds the nodes checked in the tree, in the order they were checked.
        /// treeView1_AfterCheck fills it, and the Add, Edit and Delete actions read it. load_tags
        /// empties it.
        /// </summary>
        public List<TreeNode> checkedNodes = new List<TreeNode>();
        CheckBox headerCheckBox1 = new CheckBox();
        /// <summary>
        /// Set by the caller before the form is shown. Load then assigns this same dictionary to
        /// Request, so later writes through Request (such as "ServerName", or removing "metadata")
        /// change it too. The keys read here are "projectname", "opc_servername" and "expand".
        /// </summary>
        public Dictionary<string, object> ConnectionObj = new Dictionary<string, object>();
        public Dictionary<string, object> Request = new Dictionary<string, object>();
        public List<Dictionary<string, object>> SelectedTags = new List<Dictionary<string, object>>();           
        public JObject SOURCE_OBJECT = new JObject();
        Dictionary<string, string> TAG_META = new Dictionary<string, string>();
        public JObject SEARCH_SOURCE_OBJECT = new JObject();
        /// <summary>
        /// Every backend call appends a relative path such as "opc_da/get_tag_info/" straight onto
        /// this value, so it has to end with a slash for the URI to be well formed.
        /// </summary>
        public string TargetURL = CommonVariables.TARGETURL == null ? "" : CommonVariables.TARGETURL;
        public string SELECTED_TABLE = "";
        List<Dictionary<string, object>> TAGS_LIST = new List<Dictionary<string, object>>();
        /// <summary>
        /// No method in this class starts this worker. Handlers only check IsBusy to decide whether
        /// to show the spinner, and call CancelAsync once they finish.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// A new Spinner replaces this one each time a wait begins. Closers check IsDisposed first,
        /// so closing an already closed spinner is skipped.
        /// </summary>
        Spinner spinner = new Spinner();

        public TC_OPCDA()
        {
            InitializeComponent();
            // CancelAsync throws InvalidOperationException unless this is true, and several
            // handlers call it unconditionally.
            bw.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Posts reqBody to the backend's mqtt/browse_topic/ endpoint. It shows the spinner and
        /// disables the tree group for the duration of the request. On "success" it returns the
        /// "data" array as a list of dictionaries; otherwise it shows "reason", if present, and
        /// returns an empty list.
        /// </summary>
        private async System.Threading.Tasks.Task<List<Dictionary<string, object>>> GetColumnDetails(Dictionary<string, object> reqBody)
        {
            List<Dictionary<string, object>> _tagsList = new List<Dictionary<string, object>>();

            HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
            string data = JsonConvert.SerializeObject(reqBody, Formatting.Indented);

            if (!bw.IsBusy) {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            // Disabling the group box keeps the user from checking or double-clicking nodes while
            // the request is in flight. It is enabled again once the response has been read.
            groupBox1.Enabled = false;

            var response = await httpClient.PostAsync(TargetURL + "mqtt/browse_topic/",
              new StringContent(data, Encoding.UTF8, "application/json"));

            var responseString = await response.Content.ReadAsStringAsync();
            try
            {
                // After an await in a WinForms handler the code is already on the UI thread, so
                // Invoke runs the delegate at once. The catch closes the spinner directly in case
                // Invoke itself fails.
                this.Invoke((MethodInvoker)delegate {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                    {
                        spinner.Close();
                    }
                });
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed)
                    spinner.Close();
            }
            bw.CancelAsync();
            groupBox1.Enabled = true;
            Dictionary<string, object> respObj = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
            // The cast needs "success" to be a JSON boolean; Json.NET boxes true or false as bool,
            // but a string such as "true" would throw InvalidCastException here.
            if (respObj.ContainsKey("success") && (bool)respObj["success"])
            {
                // Nested values come back from Dictionary<string, object> deserialization as
                // JToken objects. Re-serializing and deserializing turns "data" into plain
                // dictionaries.
                string ColumnList = JsonConvert.SerializeObject(respObj["data"]);
                _tagsList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(ColumnList);
            }
            else
            {
                if (respObj.ContainsKey("reason"))
                {
                    MessageBox.Show(respObj["reason"].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return _tagsList;
        }
        /// <summary>
        /// Asks the local browse service for the root items (empty itemPath, browseType 1) and adds
        /// one root node per item. The WebClient call is synchronous, so the UI thread blocks until
        /// the service answers; any failure is shown in an error box.
        /// </summary>
        public void BrowseResult(string OPCservername,int level)
        {
          
            try
            {
                // Request is ConnectionObj by the time Load calls this, so "ServerName" is added
                // to the caller's dictionary and is also sent by load_tags, which serializes the
                // whole of Request.
                Request["ServerName"] = OPCservername;
                DataContractDefinition.BrowseNode box = new DataContractDefinition.BrowseNode();
                box.redundancyPairName = OPCservername;
                box.itemPath = "";
                box.browseType = 1;                      
                {
                    using (WebClient webEl = new WebClient())
                    {
                        webEl.Headers["Content-type"] = "application/json";
                        // DataContractJsonSerializer writes UTF-8 JSON into the stream, and
                        // ToArray supplies the raw request body for UploadData.
                        var memStrBox = new MemoryStream();
                        var serializer2Box = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DataContractDefinition.BrowseNode));
                        serializer2Box.WriteObject(memStrBox, box);
                        // The response body is decoded as UTF-8, so non-ASCII characters in tag
                        // names are kept.
                        Dictionary<string, object> JsonObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(Encoding.UTF8.GetString(webEl.UploadData("http://localhost:" + Common.opc_da_new_port_number + "/EvdeMexService/Browse", "POST", memStrBox.ToArray())));
                        // "Items" comes back as a JArray object inside the dictionary, so it is
                        // turned back into text and parsed again to iterate the items.
                        JArray output = JArray.Parse(JsonObject["Items"].ToString());
                        foreach (var data in output)
                        {
                            // Skips items whose token text is empty, for example an empty JSON
                            // string in the array.
                            if (data.ToString() != "")
                            {
                                TreeNode node = new TreeNode(data["name"].ToString());
                                // For root nodes Name is the plain item name. ItempathBrowseResult
                                // later sends this Name as the itemPath when the node is
                                // double-clicked, and load_tags matches imported names against it.
                                node.Name = data["name"].ToString();
                                node.Tag = data["type"].ToString();
                                // Anything other than "folder" or "folder_tag" is a leaf and gets
                                // image 1 (the tag icon). browse_nodes and addToListLastnode use
                                // index 1 to tell a leaf apart.
                                if (data["type"].ToString() != "folder" && data["type"].ToString() != "folder_tag")
                                {
                                    node.ImageIndex = 1;
                                    node.SelectedImageIndex = 1;
                                }
                                treeView1.Nodes.Add(node);
                                if (data["type"].ToString() != "folder" && data["type"].ToString() != "folder_tag")
                                {
                                    // This changes the tree-wide default icon. Every node without
                                    // its own index, including folders added here or later, then
                                    // shows image 1 as well.
                                    treeView1.ImageIndex = 1;
                                    treeView1.SelectedImageIndex = 1;
                                }


                            }
                        }
                        treeView1.Refresh();
                    }
                }


            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Asks the backend for the tags imported for this connection and rebuilds the imported
        /// root nodes from them. Being async void, it returns to its caller at the first await and
        /// finishes when the response arrives. Errors are shown rather than thrown.
        /// </summary>
        public async void load_tags()
        {
            try
            {
                HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
                // Removing "metadata" from Request also removes it from ConnectionObj, because
                // both names refer to one dictionary.
                if (Request.ContainsKey("metadata"))
                    Request.Remove("metadata");
                string data = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(TargetURL + "opc_da/get_tag_info/"),
                    Content = new StringContent(data, Encoding.UTF8, "application/json")
                };
                var response = await httpClient.SendAsync(request);
                var responseString = await response.Content.ReadAsStringAsync();
                var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                if (result.ContainsKey("success") && (bool)result["success"])
                {
                    var tagsString = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(result["tags"].ToString());
                    // When the backend returns no tags, the existing imported nodes are left in
                    // place; they are only removed and rebuilt when at least one tag comes back.
                    if (tagsString.Count > 0)
                    {
                        // Clears every entry, including browsed nodes that stay checked in the
                        // tree. Those nodes only re-enter the list when their check state changes
                        // again.
                        checkedNodes.Clear();
                        // Iterating backwards keeps the indexes of nodes not yet visited stable
                        // while earlier ones are removed.
                        for (int i = treeView1.Nodes.Count - 1; i >= 0; i--)
                        {
                            if (treeView1.Nodes[i].Tag != null)
                            {
                                if (treeView1.Nodes[i].Tag.Equals("imported"))
                                {
                                    treeView1.Nodes[i].Remove();
                                }
                            }
                        }
                        foreach (var taglist in tagsString)
                        {
                            TreeNode node = new TreeNode(taglist["itemName"].ToString());
                            node.Text = taglist["itemName"].ToString();
                            // Imported nodes keep the data type in Name, not the item name.
                            // imported_tag reads the type back from here.
                            node.Name = taglist["type"].ToString();
                            node.Tag = "imported";
                            node.ImageIndex = 1;
                            node.SelectedImageIndex = 1;
                            // ContainsKey searches root nodes by Name. A tag named "Pump1" is
                            // therefore skipped when a browsed root item "Pump1" exists. Two
                            // imported tags with the same name are both added, because imported
                            // Names hold types.
                            if (!treeView1.Nodes.ContainsKey(node.Text))
                                treeView1.Nodes.Add(node);
                        }
                        treeView1.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
     
        /// <summary>
        /// Load handler. It links Request to ConnectionObj, browses the root items synchronously
        /// and starts load_tags. The spinner closes as soon as load_tags reaches its first await,
        /// so the imported nodes can appear after it is gone.
        /// </summary>
        private async void VTScada_TagsConfiguration_Load(object sender, EventArgs e)
        {
            Request = this.ConnectionObj;
            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            // ConnectionObj must contain "projectname"; it becomes the redundancyPairName of the
            // root browse. The level argument passed here is not read by BrowseResult.
            BrowseResult(this.ConnectionObj["projectname"].ToString(),1);
            load_tags();

            try
            {
                this.Invoke((MethodInvoker)delegate {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                    {
                        spinner.Close();
                    }
                });
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed)
                    spinner.Close();
            }

            if (CommonVariables.GlobalDictionary.ContainsKey("metadata"))
            {
            }
        }
        /// <summary>
        /// Walks the children already present under node, with no network call. Each leaf
        /// (SelectedImageIndex 1) is recorded, and each other child is walked recursively. For
        /// example, Root &gt; Area &gt; Pump1 gives FullPath "Root\Area\Pump1", which becomes the
        /// key "Root.Area.Pump1".
        /// </summary>
        public void browse_nodes(TreeNode node)
        {
            foreach (TreeNode node1 in node.Nodes)
            {
                if (node1.SelectedImageIndex == 1)
                {
                    // TreeView's default PathSeparator is a backslash; swapping it for dots gives
                    // a dotted item path.
                    string fullPath = node1.FullPath.Replace("\\", ".");
                    Dictionary<string, string> d = new Dictionary<string, string>();
                    d["name"] = fullPath;
                    // The type recorded is the Tag of the node being walked, which is the leaf's
                    // parent. A leaf under a folder is therefore stored with type "folder".
                    d["type"] = node.Tag.ToString();
                    d["property"] = "none";
                    d["format"] = "none";
                    d["nature"] = CommonVariables.DEFAULT_NATURE;
                    // The first entry for a path wins; an existing selection is never overwritten.
                    if (!CommonVariables.SELECTED_TAGS.ContainsKey(fullPath))
                    {
                        CommonVariables.SELECTED_TAGS[fullPath] = d;
                    }
                }
                else
                {
                    browse_nodes(node1);
                }

            }
        }
        /// <summary>
        /// Records an imported node from its Text (the item name) and its Name (the type that
        /// load_tags and the upload store there). An existing key is left untouched.
        /// </summary>
        public void imported_tag(TreeNode node)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            d["name"] = node.Text;
            d["type"] = node.Name.ToString() ;
            d["property"] = "none";
            d["format"] = "none";
            d["nature"] = CommonVariables.DEFAULT_NATURE;
            if (!CommonVariables.SELECTED_TAGS.ContainsKey(node.Text))
            {
                CommonVariables.SELECTED_TAGS[node.Text] = d;
            }
        }
        /// <summary>
        /// Records a single leaf by browsing its parent (or the root for a root-level leaf) and
        /// finding the item whose path equals the leaf's Name. It then asks Browse_Tags for that
        /// item's type and stores the entry. It stops at the first non-folder match. If the match
        /// is a folder, it collects the whole folder through addToList instead.
        /// </summary>
        public void addToListLastnode(TreeNode fullPath)
        {
            try
            {
                string fulPath;
                // A root-level tag has no Parent, so the root is browsed with an empty path. A
                // root node whose ImageIndex is not 1 reaches fullPath.Parent.Name with a null
                // Parent, and the catch shows the resulting exception.
                if (fullPath.ImageIndex == 1 && fullPath.Level == 0) fulPath = ""; else fulPath = fullPath.Parent.Name;
                {
                    {
                        DataContractDefinition.BrowseNode box = new DataContractDefinition.BrowseNode();
                        box.redundancyPairName = Request["projectname"].ToString();
                        box.itemPath = fulPath;
                        box.browseType = 1;
                        
                        using (WebClient webEl = new WebClient())
                        {
                            webEl.Headers["Content-type"] = "application/json";
                            var memStrBox = new MemoryStream();
                            var serializer2Box = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DataContractDefinition.BrowseNode));
                            serializer2Box.WriteObject(memStrBox, box);
                            Dictionary<string, object> JsonObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(Encoding.UTF8.GetString(webEl.UploadData("http://localhost:" + Common.opc_da_new_port_number + "/EvdeMexService/Browse", "POST", memStrBox.ToArray())));
     
                            JArray output = JArray.Parse(JsonObject["Items"].ToString());
                            foreach (var data in output)
                            {
                                if (data.ToString() != "")
                                {
                                    if (data["name"].ToString() != "")
                                    {
                                        string path;
                                        string type = "";
                                        // Root items can have an empty itemPath, so the name is
                                        // compared instead; this matches root nodes, whose Name is
                                        // the plain item name.
                                        if (data["itemPath"].ToString() == "") path = data["name"].ToString(); else path = data["itemPath"].ToString();
                                        if (path.Equals(fullPath.Name))
                                        {
                                            if (data["type"].ToString() != "folder")
                                            {
                                                string name = data["name"].Value<string>().ToString();
                                                string property = "none";
                                                // The stored key and name come from itemPath itself,
                                                // not from the fallback path used for matching just
                                                // above.
                                                string paths = data["itemPath"].Value<string>().ToString();
                                                List<string> listSplit = new List<string>();
                                                listSplit.Add(paths);
                                                Dictionary<string, object> split_req = new Dictionary<string, object>();
                                                split_req["redundancyPairName"] = Request["projectname"].ToString();
                                                split_req["itemPath"] = listSplit;
                                                split_req["browseType"] = 1;
                                                webEl.Headers["Content-type"] = "application/json";
                                                string json3 = JsonConvert.SerializeObject(split_req, Formatting.Indented);
                                                // Browse_Tags gets its body from Json.NET, with
                                                // itemPath as a one-element JSON array, unlike
                                                // Browse, which uses the data-contract serializer.
                                                Dictionary<string, object> JsonObjects = JsonConvert.DeserializeObject<Dictionary<string, object>>(webEl.UploadString("http://localhost:" + Common.opc_da_new_port_number + "/EvdeMexService/Browse_Tags", "POST", json3));
                                                JArray outputs = JArray.Parse(JsonObjects["Items"].ToString());
                                                // When several items come back, the last item's type
                                                // is kept; when none come back, type stays "".
                                                foreach (var datakv in outputs)
                                                    type = datakv["type"].Value<string>().ToString();
                                                Dictionary<string, string> d = new Dictionary<string, string>();
                                                d["name"] = paths;
                                                d["type"] = type;
                                                d["property"] = property;
                                                d["format"] = "none";
                                                d["nature"] = CommonVariables.DEFAULT_NATURE;
                                                if (!CommonVariables.SELECTED_TAGS.ContainsKey(paths))
                                                {
                                                    CommonVariables.SELECTED_TAGS[paths] = d;
                                                }
                                                break;

                                            }
                                            else
                                            {
                                                if (data["type"].ToString() == "folder")
                                                {
                                                    // The matching item is a folder, so the whole
                                                    // subtree is collected instead. addToList calls
                                                    // back into this method only for nodes that are
                                                    // not folders, so the two do not loop.
                                                    addToList(fullPath);
                                                }
                                            }
                                        }
                                    }


                                }
                            }

                        }
                    }
                }
            }

            catch (Exception e2)
            {

                MessageBox.Show(e2.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Collects every tag under the server path held in node.Name. Each non-folder item is
        /// recorded with its type from Browse_Tags. Each folder item is handled by a recursive call
        /// on a detached node whose Name is that folder's itemPath. This follows the server, not
        /// the tree, so folders never expanded in the UI are collected too. All failures end in an
        /// error box.
        /// </summary>
        public void addToList(TreeNode node)
        {
            try
            { 
                DataContractDefinition.BrowseNode box = new DataContractDefinition.BrowseNode();
                box.redundancyPairName = Request["projectname"].ToString();
                box.itemPath = node.Name;
                box.browseType = 1;
                
                {
                    using (WebClient webEl = new WebClient())
                    {
                        webEl.Headers["Content-type"] = "application/json";
                        var memStrBox = new MemoryStream();
                        var serializer2Box = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DataContractDefinition.BrowseNode));
                        serializer2Box.WriteObject(memStrBox, box);
                        Dictionary<string, object> JsonObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(Encoding.UTF8.GetString(webEl.UploadData("http://localhost:" + Common.opc_da_new_port_number + "/EvdeMexService/Browse", "POST", memStrBox.ToArray())));
 
                        JArray output = JArray.Parse(JsonObject["Items"].ToString());
                        // An empty result means node.Name is a tag rather than a folder, or a
                        // folder with no items. The else branch handles it.
                        if (output.Count() > 0)
                        {
                            foreach (var data in output)
                            {
                                if (data.ToString() != "")
                                {
                                    if (data["name"].ToString() != "")
                                    {
                                        // Items of type "folder_tag" take this tag branch here,
                                        // although the tree draws them as folders.
                                        if (data["type"].ToString() != "folder")
                                        {
                                            string path;
                                            string type = "";
                                            string name = data["name"].Value<string>().ToString();
                                            // Value<string>() gives null for a JSON null, so this
                                            // falls back to the name only when itemPath is null.
                                            // addToListLastnode instead checks for an empty
                                            // string.
                                            if (data["itemPath"].Value<string>() == null) path = data["name"].Value<string>().ToString(); else path = data["itemPath"].Value<string>().ToString();
                                            string property = "none";
                                            List<string> listSplit = new List<string>();
                                            listSplit.Add(path);
                                            Dictionary<string, object> split_req = new Dictionary<string, object>();
                                            split_req["redundancyPairName"] = Request["projectname"].ToString();
                                            split_req["itemPath"] = listSplit;
                                            split_req["browseType"] = 1;
                                            webEl.Headers["Content-type"] = "application/json";
                                            string json3 = JsonConvert.SerializeObject(split_req, Formatting.Indented);
                                            Dictionary<string, object> JsonObjects = JsonConvert.DeserializeObject<Dictionary<string, object>>(webEl.UploadString("http://localhost:" + Common.opc_da_new_port_number + "/EvdeMexService/Browse_Tags", "POST", json3));
                                            JArray outputs = JArray.Parse(JsonObjects["Items"].ToString());
                                            // As in addToListLastnode, the last returned item
                                            // decides the type; no items leave it "".
                                            foreach (var datakv in outputs)
                                                type = datakv["type"].Value<string>().ToString();
                                            Dictionary<string, string> d = new Dictionary<string, string>();
                                            d["name"] = path;
                                            d["type"] = type;
                                            d["property"] = property;
                                            d["format"] = "none";
                                            d["nature"] = CommonVariables.DEFAULT_NATURE;
                                            if (!CommonVariables.SELECTED_TAGS.ContainsKey(path))
                                            {
                                                CommonVariables.SELECTED_TAGS[path] = d;
                                            }


                                        }
                                        else
                                        {
                                            if (data["type"].ToString() == "folder")
                                            {
                                                // The detached node always carries Tag "folder". An
                                                // empty server folder reached this way therefore
                                                // ends at the check below and never reaches
                                                // addToListLastnode, which would need a Parent these
                                                // nodes lack.
                                                TreeNode node2 = new TreeNode();
                                                node2.Name = data["itemPath"].ToString();
                                                node2.Tag = data["type"].ToString();
                                                addToList(node2);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                // Writing the literal first lets a node with a null Tag be
                                // compared without throwing.
                                if (!"folder".Equals(node.Tag))
                                    addToListLastnode(node);
                            }
                            catch (Exception e2)
                            {

                                MessageBox.Show(e2.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                    }
                }

            }
            catch (Exception e2)
            {

                MessageBox.Show(e2.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Handler for Add. Each checked node is turned into SELECTED_TAGS entries, through
        /// imported_tag for imported nodes and addToList for browsed ones, and then the form
        /// closes. With nothing checked it does nothing and the form stays open. The browse calls
        /// are synchronous, so the window does not respond until they finish.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {


            if (checkedNodes.Count > 0)
            {
                foreach (TreeNode node in checkedNodes)
                {
                    CommonVariables.SELECTED_TABLE_NAME = SELECTED_TABLE;
                    // A checked folder and a checked child under it are both processed. The
                    // ContainsKey checks in the recording methods keep the second pass from adding
                    // duplicates.
                    if (node.Tag.Equals("imported"))
                    {
                        imported_tag(node);
                    }
                    else
                    {
                        addToList(node);
                    }
                }
                TAGS_LIST = new List<Dictionary<string, object>>();
                this.Close();
            }

        }

        /// <summary>
        /// Same bookkeeping as treeView1_AfterCheck, but checks Contains before removing.
        /// </summary>
        private void treeViewColumns_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                if (!checkedNodes.Contains(e.Node))
                    checkedNodes.Add(e.Node);
            }
            if (!e.Node.Checked)
            {
                if (checkedNodes.Contains(e.Node))
                    checkedNodes.Remove(e.Node);
            }
        }

        private void expandToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            // Only root nodes are checked; children keep their state. A checked root folder still
            // yields its whole subtree on Add, because addToList browses the server.
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Checked = true;
            }
            try
            {
                this.Invoke((MethodInvoker)delegate {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                    {
                        spinner.Close();
                    }
                });
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed)
                    spinner.Close();
            }
            bw.CancelAsync();

        }

        private void collapseAllNodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            // Unchecking fires AfterCheck, which drops the root nodes from checkedNodes. Checked
            // child nodes stay both checked and listed.
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Checked = false;
            }
            try
            {
                this.Invoke((MethodInvoker)delegate {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                    {
                        spinner.Close();
                    }
                });
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed)
                    spinner.Close();
            }
            bw.CancelAsync();
        }

        private void button6_Click(object sender, EventArgs e)
        {
         
        }

        private void buttonDownloadCSV_Click(object sender, EventArgs e)
        {
           
        }

        private void buttonUploadCSV_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Writes a header-only CSV template to the desktop and reports its path. The file name
        /// carries a timestamp to the second, so two clicks in the same second target the same
        /// path, and File.WriteAllText overwrites the first file.
        /// </summary>
        private void downloadSampleFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The upload reads columns by position and skips the first line, so these header
                // names are not checked.
                string fileContent = "itemName, datatype";
                string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                string filePath = desktopPath + "\\opc_da_tags_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                File.WriteAllText(filePath, fileContent);
                FileInfo info = new FileInfo(filePath);
                // Clears the read-only attribute on the new file.
                info.IsReadOnly = false;
                MessageBox.Show("File " + filePath + " created successfully", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handler for Upload Tags. It reads a CSV chosen by the user into a list of itemName/type
        /// pairs and sends the list to tag_info with "upload" set. On success that reloads the
        /// imported nodes. Any error, such as a malformed line, is shown, and nothing is sent.
        /// </summary>
        private async void uploadTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
                {
                    Dictionary<string, object> Tag_Request = new Dictionary<string, object>();
                    List<Dictionary<string, object>> tag_info_list = new List<Dictionary<string, object>>();
                    openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    openFileDialog1.Filter = "All csv files (*.csv)|*.csv";
                    openFileDialog1.FilterIndex = 1;
                    openFileDialog1.RestoreDirectory = true;
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        if (openFileDialog1.FileName != "")
                        {
                            using (var reader = new StreamReader(openFileDialog1.FileName))
                            {
                                // The first line is read and discarded as the header.
                                var header = reader.ReadLine();
                                while (true)
                                {
                                    string line;
                                    if ((line = reader.ReadLine()) == null)
                                        break;
                                    // A plain comma split with no quoting or trimming. "Pump1,
                                    // Int" gives type " Int" with a leading space, and a line
                                    // without a comma makes values[1] throw, which aborts the
                                    // whole upload.
                                    var values = line.Split(',');
                                    TreeNode node = new TreeNode(values[0]);
                                    node.Text = values[0];
                                    node.Name = values[1];
                                    node.Tag = "imported";                                 
                                    node.ImageIndex = 1;
                                    node.SelectedImageIndex = 1;
                                    Dictionary<string, object> taginfo = new Dictionary<string, object>();
                                    taginfo["itemName"] = values[0].ToString();
                                    taginfo["type"] = values[1].ToString();
                                    tag_info_list.Add(taginfo);
                                   
                                }


                            }
                        }
                        // Request must hold "projectname" and "opc_servername", or a
                        // KeyNotFoundException ends the upload in the catch.
                        Tag_Request["projectname"] = Request["projectname"];
                        Tag_Request["opc_servername"] = Request["opc_servername"];
                        Tag_Request["tags"] = tag_info_list;
                        Tag_Request["upload"] = true;
                        var result = await tag_info(Tag_Request);
                        if (result)
                        {
                            MessageBox.Show("Tags added successfully", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                            MessageBox.Show("Error while adding tags", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }          


        }
        /// <summary>
        /// Posts tag_request to opc_da/tag_info/ and returns the server's "success" flag. On
        /// success it renames checked nodes when this is not an upload, or reloads imported tags
        /// when it is. Every exception, a missing "success" key among them, shows a message and
        /// returns false.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> tag_info(Dictionary<string, object> tag_request)
        {
            try
            {
                HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
                string data = JsonConvert.SerializeObject(tag_request, Newtonsoft.Json.Formatting.Indented);

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(TargetURL + "opc_da/tag_info/"),
                    Content = new StringContent(data, Encoding.UTF8, "application/json")
                };
                var response = await httpClient.SendAsync(request);
                var responseString = await response.Content.ReadAsStringAsync();
                var success = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                if (success.ContainsKey("success") && (bool)success["success"])
                {
                    // "tags" must be a List<Dictionary<string, object>>. Any other type throws
                    // InvalidCastException, and the catch returns false even though the server
                    // accepted the request.
                    List<Dictionary<string, object>> TagList = (List<Dictionary<string, object>>)tag_request["tags"];
                    // This unbraced if controls the whole foreach below, so the renaming only
                    // happens when "upload" is absent or false.
                    if (!(tag_request.ContainsKey("upload") && Boolean.Parse(tag_request["upload"].ToString())))
                    foreach (TreeNode NNode in checkedNodes)
                    {
                        foreach (Dictionary<string, object> tag in TagList)
                        {
                            // Each checked node ends up with the last item's name, because the
                            // inner loop overwrites it.
                            NNode.Text = tag["itemName"].ToString();
                        }
                    }
                    treeView1.Refresh();

                    // load_tags is not awaited, so the caller's result message can appear before
                    // the tree shows the uploaded tags.
                    if (tag_request.ContainsKey("upload"))
                    {
                        if (Boolean.Parse(tag_request["upload"].ToString()))
                            load_tags();
                    }
                }
                return Boolean.Parse(success["success"].ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Wired to the "Check All" menu item. Each Checked assignment fires treeView1_AfterCheck,
        /// which is how the roots enter checkedNodes.
        /// </summary>
        private void expandToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Checked = true;
            }
            try
            {
                this.Invoke((MethodInvoker)delegate {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                    {
                        spinner.Close();
                    }
                });
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed)
                    spinner.Close();
            }
            bw.CancelAsync();
        }

        /// <summary>
        /// Wired to the "Uncheck All" menu item. The spinner is shown and closed around a loop that
        /// runs on the UI thread.
        /// </summary>
        private void collapseAllNodesToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Checked = false;
            }
            try
            {
                this.Invoke((MethodInvoker)delegate {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                    {
                        spinner.Close();
                    }
                });
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed)
                    spinner.Close();
            }
            bw.CancelAsync();
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the tag editor modally and reloads imported tags afterwards, whatever the dialog's
        /// result.
        /// </summary>
        private void addTagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OPC_DA_Tag op_browse = new OPC_DA_Tag();
            op_browse.ShowDialog();
            load_tags();
        }

        /// <summary>
        /// Handler for Edit Tag. It needs exactly one checked node, and that node must be imported.
        /// The node goes to OPC_DA_Tag.modify_tag, and imported tags are reloaded afterwards.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                // With the count fixed at one, the loop below runs exactly once.
                if (checkedNodes.Count == 1)
                {
                    foreach (TreeNode node in checkedNodes)
                    {
                        
                        if (node.Tag.Equals("imported"))
                        {
                            OPC_DA_Tag op_browse = new OPC_DA_Tag();
                            op_browse.modify_tag(node);
                            load_tags();
                        }
                        else
                        {
                            MessageBox.Show("Selected tag is not an imported tag.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please select one tags before edit", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handler for Delete Tag. For each checked imported node it asks the backend how many
        /// metadata entries use the tag. If any do, the user must confirm before deleting.
        /// Non-imported nodes only get a notice. Imported tags are reloaded once after the loop.
        /// </summary>
        private async void deleteTagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool result = false;
                if (checkedNodes.Count >= 1)
                {
                    foreach (TreeNode node in checkedNodes)
                    {
                        Dictionary<string, object> DeleteRequest = new Dictionary<string, object>();
                        if (node.Tag.Equals("imported"))
                        {
                            List<Dictionary<string, object>> Delete_Tag_List = new List<Dictionary<string, object>>();   
                            Dictionary<string, object> tag = new Dictionary<string, object>();   
                            tag["itemName"] = node.Text;
                            Delete_Tag_List.Add(tag);
                            DeleteRequest["projectname"] = Request["projectname"];
                            DeleteRequest["opc_servername"] = Request["opc_servername"];
                            DeleteRequest["itemName"] = tag["itemName"].ToString();
                            string check_tag_content = JsonConvert.SerializeObject(DeleteRequest, Newtonsoft.Json.Formatting.Indented);
                            var requests = new HttpRequestMessage
                            {
                                Method = HttpMethod.Post,
                                RequestUri = new Uri(TargetURL + "opc_da/checking-tag/"),
                                Content = new StringContent(check_tag_content, Encoding.UTF8, "application/json")
                            };
                            HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
                            // Each node is checked and deleted in turn, awaiting the server each
                            // time, so one node's confirmation comes after the previous node's
                            // delete result.
                            var check_tag_response = await httpClient.SendAsync(requests);
                            var check_tag_responseString = await check_tag_response.Content.ReadAsStringAsync();
                            var tag_count_output = JsonConvert.DeserializeObject<Dictionary<string, object>>(check_tag_responseString);
                            // When the check reports failure, the node is skipped with no message.
                            if (Boolean.Parse(tag_count_output["success"].ToString()))
                            {
                                // For example, a count of 2 means two metadata entries use the
                                // tag; the prompt warns that deleting removes it from metadata
                                // too. A count of 0 deletes at once.
                                if (int.Parse(tag_count_output["count"].ToString()) >= 1)
                                {
                                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(tag["itemName"].ToString() + "is present in metadata.\n" +
                                        "Do you really wants to delete tag?\nIf you pressed yes Tag will get deleted from metadata also. ",
                                        "Status", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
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
                            MessageBox.Show(node.Text+" is not an imported tag.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    // Runs once after the loop. An exception earlier in the loop skips it and the
                    // remaining nodes, and only the catch's message is shown.
                    load_tags();
                }
                else
                {
                    MessageBox.Show("Please select tag before delete", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sends the request as an HTTP DELETE with a JSON body to opc_da/delete-tag/ and reports
        /// the outcome in a message box. It catches nothing: network, parse or missing-key errors
        /// propagate to deleteTagToolStripMenuItem_Click.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> delete_tag(Dictionary<string, object> DeleteRequest)
        {
            HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
            string content = JsonConvert.SerializeObject(DeleteRequest, Newtonsoft.Json.Formatting.Indented);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Delete,
                RequestUri = new Uri(TargetURL + "opc_da/delete-tag/"),
                Content = new StringContent(content, Encoding.UTF8, "application/json")
            };
            var response = await httpClient.SendAsync(request);
            var responseString = await response.Content.ReadAsStringAsync();
            var output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
            if (Boolean.Parse(output["success"].ToString()))
            {
                MessageBox.Show("Tags " + DeleteRequest["itemName"].ToString() + " deleted successfully", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("Error while deleting tags\nError:" + output["err"].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Throws if "success" is absent; a failed response must also carry "err", because that
            // key is read for the error message.
            return Boolean.Parse(output["success"].ToString());
        }
        /// <summary>
        /// Keeps checkedNodes in step with the check boxes. AfterCheck also fires when code sets
        /// Checked, so Check All and Uncheck All update the list through this handler.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Checked == true)
                {
                    if (!checkedNodes.Contains(e.Node))
                        checkedNodes.Add(e.Node);
                }
                if (e.Node.Checked == false)
                {
                    // List.Remove returns false for a node not in the list, so no Contains check
                    // is needed here.
                    checkedNodes.Remove(e.Node);
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-click handler that loads the selected node's children from the server. The first
        /// click of the double-click selects the node, so SelectedNode is the node that was
        /// clicked.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!bw.IsBusy) {
                Cursor.Current = Cursors.WaitCursor;
            }
            // Passes the node's Name as the server path. That is the plain item name for a root
            // node and the itemPath for nodes added by ItempathBrowseResult.
            ItempathBrowseResult(treeView1.SelectedNode.Name, treeView1.SelectedNode.Level,treeView1.SelectedNode,treeView1.SelectedNode.Index);
            try
            {
                this.Invoke((MethodInvoker)delegate {
                    Cursor.Current = Cursors.Default;
                });
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
            }
            bw.CancelAsync();
        }
        /// <summary>
        /// Browses fullPath and adds the returned items as children of node1. Child Names hold the
        /// item's itemPath and Tags hold its type. When Request["expand"] is "true", every folder
        /// child is browsed recursively, so the whole subtree loads at once. Errors are shown, not
        /// thrown.
        /// </summary>
        public void ItempathBrowseResult(string fullPath, int level, TreeNode node1,int index )
        {
            try
            {
                DataContractDefinition.BrowseNode box = new DataContractDefinition.BrowseNode();
                box.redundancyPairName = Request["projectname"].ToString();
                box.itemPath = fullPath;
                box.browseType = 1;
                {                   
                    using (WebClient webEl = new WebClient())
                    {
                        webEl.Headers["Content-type"] = "application/json";
                        var memStrBox = new MemoryStream();
                        var serializer2Box = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DataContractDefinition.BrowseNode));
                        serializer2Box.WriteObject(memStrBox, box);
                        Dictionary<string, object> JsonObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(Encoding.UTF8.GetString(webEl.UploadData("http://localhost:" + Common.opc_da_new_port_number + "/EvdeMexService/Browse", "POST", memStrBox.ToArray())));     
                        JArray output = JArray.Parse(JsonObject["Items"].ToString());

                        foreach (var data in output)
                        {
                            // The count is compared before each item. If node1 already has as many
                            // children as the server returned items (say 3 and 3), nothing is
                            // added, so a repeated double-click does not duplicate a loaded
                            // folder.
                            if (node1.Nodes.Count != output.Count())
                            {
                                if (data.ToString() != "")
                                {
                                    if (data["name"].ToString() != "")
                                    {
                                        // Find searches node1's whole subtree by Name. Child Names
                                        // usually hold itemPaths, so a plain name only matches a
                                        // node whose Name equals it exactly.
                                        TreeNode[] serach_node = node1.Nodes.Find(data["name"].ToString(), true);
                                        TreeNode nodes = new TreeNode(data["name"].ToString());
                                        nodes.Name = data["name"].ToString();
                                        nodes.Tag = data["type"].ToString();
                                        // Both branches add to node1 itself: index is node1's
                                        // position in its parent's collection, or in the root
                                        // collection at level 0.
                                        if (level > 0)
                                        {

                                            if (serach_node.Length == 0)
                                            {
                                                nodes.Name = data["itemPath"].ToString();
                                                // Below the root, an item whose name is already
                                                // found is skipped, and new children are named by
                                                // itemPath.
                                                node1.Parent.Nodes[index].Nodes.Add(nodes);
                                            }
                                        }
                                        else
                                        {
                                            // At root level the child is added even when a match
                                            // exists; in that case it keeps its plain name as Name
                                            // instead of the itemPath.
                                            if(serach_node.Length==0)
                                            nodes.Name = data["itemPath"].ToString();
                                            treeView1.Nodes[index].Nodes.Add(nodes);
                                        }
                                        if (data["type"].ToString() != "folder" && data["type"].ToString() != "folder_tag")
                                        {
                                            nodes.ImageIndex = 1;
                                            nodes.SelectedImageIndex = 1;
                                        }
                                    }
                                }

                            }
                            if (data.ToString() != "")
                            {
                                if (data["name"].ToString() != "")
                                {
                                    // "expand" is read from Request and so from ConnectionObj;
                                    // only the exact text "true" turns on recursive loading.
                                    if (Request.ContainsKey("expand"))
                                    {
                                        if (Request["expand"].ToString() == "true")
                                        {
                                            if (data["type"].ToString() == "folder" || data["type"].ToString() == "folder_tag")
                                            {
                                                // The child is found by Text because its Name now
                                                // holds the itemPath. If no child has that text,
                                                // FirstOrDefault yields null, and the exception
                                                // lands in the catch below.
                                                int nodeInd = node1.Nodes.OfType<TreeNode>().FirstOrDefault(node => node.Text.Equals(data["name"].ToString())).Index;                                               
                                                TreeNode nodes = node1.Nodes[nodeInd];
                                                nodes.Tag= data["type"].ToString();
                                                // The child's own level and index are passed so that
                                                // the recursive call attaches grandchildren under
                                                // that child through the same parent-and-index
                                                // lookup.
                                                ItempathBrowseResult(data["itemPath"].ToString(), nodes.Level, nodes, nodeInd);
                                            }

                                        }

                                    }
                                }
                            }

                        }

                    }
                }


            }

            catch (Exception e2)
            {

                MessageBox.Show(e2.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
