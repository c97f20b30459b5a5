/*
 * Lets the user browse an OPC UA server's node hierarchy and check the variable nodes to add as
 * tags. The hierarchy arrives as JSON from a backend HTTP API, keyed by connection name. A JSON
 * tree held in SOURCE_OBJECT, or in SEARCH_SOURCE_OBJECT for search results, is turned into
 * TreeNodes by PopulateTreeView and ParseNode, which record variable metadata in NODE_MAP and
 * restore check marks from CHECK_STATE_DICT. Most handlers that reload part of the tree first walk
 * the current tree with AddNodesToList to capture checks, then post to an endpoint, merge or
 * replace the JSON, and redraw. The Add button copies the collected tags into
 * CommonVariables.SELECTED_TAGS, which ParseNode reads so earlier choices show as checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;


namespace BelmeTor
{
    /// <summary>
    /// Dialog state lives in public fields; OPCUARequest and TargetURL are read by every server
    /// call, so both must be set before the form loads unless a saved hierarchy is supplied.
    /// </summary>
    public class TC_OPCUA : Form
    {


        /// <summary>
        /// Full hierarchy as JSON; each node object carries "name", "node_name", "node_type" and
        /// "selected", plus optional "children" and "var_type". Child loads and Refresh merge into
        /// it, Reload and root loads replace it, and Reset redraws from it.
        /// </summary>
        public JObject SOURCE_OBJECT = new JObject();
        /// <summary>
        /// Holds the last search result only; it is drawn but not merged into SOURCE_OBJECT, so
        /// Reset brings back the full tree.
        /// </summary>
        public JObject SEARCH_SOURCE_OBJECT = new JObject();
        /// <summary>
        /// Node name to state image index (0 unchecked, 1 checked, 2 mixed). Written by
        /// AddNodesToList and the AfterCheck handler; ParseNode applies it after every other rule,
        /// so a stored value wins over the JSON "selected" field on redraw.
        /// </summary>
        public Dictionary<string, int> CHECK_STATE_DICT = new Dictionary<string, int>();
        bool flag1 = true;
        /// <summary>
        /// Its "name" entry is the connection name put into every endpoint URL; without that key
        /// each server call throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, object> OPCUARequest = new Dictionary<string, object>();
         /// <summary>
         /// Prefixed directly to "opc-ua/..." with no separator added, so the value must end with a
         /// slash for the URLs to be well formed.
         /// </summary>
         public string TargetURL = CommonVariables.TARGETURL;
        /// <summary>
        /// Tag name to a row with name, type, property, format and nature, filled by
        /// AddNodesToList. Load, Refresh and Expand All reset it first; Add, Search and Reload keep
        /// what it already holds.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> SELECTED_TAGS = new Dictionary<string, Dictionary<string, string>>();
        public Dictionary<string, object> Request = new Dictionary<string, object>();
        /// <summary>
        /// Only its count is read, by button3_Click, to decide whether to close without asking.
        /// </summary>
        public List<Dictionary<string, object>> SelectedTags = new List<Dictionary<string, object>>();

        /// <summary>
        /// Variable node name to node_name, node_type and var_type, filled by ParseNode and read by
        /// AddNodesToList for each tag's type. Entries are overwritten but not removed, so
        /// variables from earlier trees remain.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> NODE_MAP = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Its IsBusy flag decides whether a spinner is shown before each request, and CancelAsync
        /// is called after each one.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();

        public TC_OPCUA()
        {
            InitializeComponent();
            // CancelAsync throws InvalidOperationException unless WorkerSupportsCancellation is
            // true, and the handlers call it after every request.
            bw.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Replaced by a new Spinner before each request and closed when the request finishes.
        /// </summary>
        private Spinner spinner = new Spinner();
        


        /// <summary>
        /// Starts from an empty tag set, builds the tree from the saved hierarchy or from the
        /// server, and expands every node.
        /// </summary>
        private async void OPCUA_AddTags_Load(object sender, EventArgs e)
        {

            SELECTED_TAGS = new Dictionary<string, Dictionary<string, string>>();
            await InitializeTreeView(false);
            triStateTreeView1.ExpandAll();
            // InitializeTreeView disables the form before its server request and does not enable
            // it again, so input is restored here.
            this.Enabled = true;
        }

        /// <summary>
        /// Copies the sample workbook from the install directory's connectors\sample_files folder
        /// into a folder the user picks, overwriting any earlier copy there; any exception ends up
        /// in a message box.
        /// </summary>
        private void downloadSampleFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                folderDialog.ShowNewFolderButton = true;

                try
                {
                    // The dialog opens at the Desktop when that folder exists; if the lookup
                    // throws, it falls back to My Computer.
                    string currentDesktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    if (Directory.Exists(currentDesktopFolder))
                        folderDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
                }
                catch (Exception ex)
                {
                    folderDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
                }

                //get the result by DialogResult enumeration:
                DialogResult result = folderDialog.ShowDialog();

                // Stays empty when the dialog is cancelled, which routes to the "No folder
                // selected" message below.
                string selectedFolderPath = "";

                //user-did-selecct a folder: (clicked the Select/OK button of the dialog)
                if (result == DialogResult.OK)
                {
                    selectedFolderPath = folderDialog.SelectedPath;
                }



                //user-did-selecct an existing folder: ( a non-directory destination like drive root (ex. D:\ ) is perfectly valid )
                if (selectedFolderPath.Length > 0)
                {
                    if (Directory.Exists(selectedFolderPath))
                    {
                             string dest_file = @selectedFolderPath + "\\opcua_tag_upload_sample.xlsx";


                             // INSTALLDIR is joined without a separator, so it has to end with a
                             // backslash for this path to resolve.
                             string source_file = LoginScreen.INSTALLDIR + @"connectors\sample_files\opcua_tag_upload_sample.xlsx";
                             if (File.Exists(source_file))
                             {
                                 // The third argument true overwrites an existing file of the same
                                 // name instead of throwing IOException.
                                 File.Copy(@source_file, dest_file, true);

                                 MessageBox.Show("Sample file has been copied to " + selectedFolderPath, "Sample file downloaded", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                             }
                             else
                             {
                                 string infoMessage = "Sampel file is missing, please check the file " + source_file + " is present or not.";
                                 infoMessage += "If it's not present please contact our support team.";
                                 MessageBox.Show(infoMessage, "Sample file doesn't exist", MessageBoxButtons.OK, MessageBoxIcon.Error);
                             }
                    }
                    else
                    {
                        MessageBox.Show("Folder doesn't exist, please select again.", "Folder doesn't exist", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show("Please select folder to download the sample file.", "No folder selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception m)
            {
                MessageBox.Show(m.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the chosen file as comma-separated text: the first line is skipped as a header,
        /// and fields 0, 1 and 2 of each later line become a node's text, name and tag. A line with
        /// fewer than three fields throws, and the catch shows the message and ends the read.
        /// </summary>
        private void uploadFromCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog chooseFileDialog = new OpenFileDialog())
                {
                    chooseFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                    chooseFileDialog.Filter = "All excel files (*.xlsx)|*.xlsx";
                    chooseFileDialog.FilterIndex = 1;
                    chooseFileDialog.RestoreDirectory = true;
                    if (chooseFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (chooseFileDialog.FileName != "")
                        {
                            using (var reader = new StreamReader(chooseFileDialog.FileName))
                            {
                                string header = reader.ReadLine();
                                string line;
                                while ((line = reader.ReadLine()) != null)
                                {
                                    var values = line.Split(',');
                                    TreeNode treenode = new TreeNode(values[0]);
                                    treenode.Text = values[0];
                                    treenode.Name = values[1];
                                    treenode.Tag = values[2];
                                    treenode.ImageIndex = 1;
                                    treenode.SelectedImageIndex = 1;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                
                MessageBox.Show(ex.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cSVImportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Collects checked variables into SELECTED_TAGS, copies them to the shared
        /// CommonVariables.SELECTED_TAGS and closes; with nothing collected it warns and stays
        /// open. Any exception is swallowed with no message.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode node in triStateTreeView1.Nodes)
                {
                    AddNodesToList(node);
                }

                // SELECTED_TAGS is not cleared before collecting, so tags gathered by an earlier
                // refresh, search or Load that the tree no longer shows also count here.
                if (SELECTED_TAGS.Keys.Count > 0)
                {
                    foreach (KeyValuePair<string, Dictionary<string, string>> keyvalue in SELECTED_TAGS)
                    {
                        // An existing entry keeps its earlier row, so a property, format or nature
                        // set before is not reset to the defaults.
                        if (!CommonVariables.SELECTED_TAGS.ContainsKey(keyvalue.Key))
                        {
                            CommonVariables.SELECTED_TAGS[keyvalue.Key] = keyvalue.Value;
                        }
                    }

              
                    CHECK_STATE_DICT = new Dictionary<string, int>();
                    Close();
                }
                else
                {
                    MessageBox.Show("Please select at least one tag to create datasource.", "No tag selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Closes at once when SelectedTags has entries; otherwise asks through a localized Yes/No
        /// confirmation keyed by "No_Tags_Added_Exit" and closes only on Yes.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (SelectedTags.Count > 0)
                Close();
            else
            {
                if (CommonFunctions.ConfirmationMessage("", "No_Tags_Added_Exit", "No_Tags_Added_Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                    Close();
            }
        }
        /// <summary>
        /// Redraws the whole tree as one root built from the JSON root object. Check marks then
        /// come only from the JSON, CommonVariables.SELECTED_TAGS and CHECK_STATE_DICT, so
        /// AddNodesToList must run before any redraw that should keep the user's latest checks.
        /// </summary>
        private void PopulateTreeView(TriStateTreeView treeView, JObject jsonObject)
        {
            treeView.Nodes.Clear();
            treeView.Nodes.Add(ParseNode(jsonObject));
        }

        /// <summary>
        /// Depth-first search below parentNode for an object whose "name" equals targetNodeName.
        /// The key lookup ignores case, but the value must match exactly. parentNode itself is
        /// never compared, so a target equal to the root's name changes nothing. On a match, the
        /// source's children are merged in and the source "selected" value is copied over.
        /// </summary>
        void MergeChildren(JObject parentNode, string targetNodeName, JObject sourceNode)
        {
            if (parentNode.TryGetValue("children", out JToken childrenToken) && childrenToken is JArray children)
            {
                foreach (JToken childNode in children)
                {
                    if (childNode is JObject child && child.TryGetValue("name", StringComparison.OrdinalIgnoreCase, out JToken nameToken) && nameToken.ToString() == targetNodeName)
                    {
                        if (child.TryGetValue("children", out JToken childChildToken) && childChildToken is JArray childChildren)
                        {
                            // Appends only the source children whose name is not already present.
                            // Example: existing [x, y] and source [y, z] give [x, y, z], and the
                            // old y keeps its own subtree rather than taking the new one.
                            foreach (var sourceChild in sourceNode["children"])
                            {
                                bool flag2 = false;
                                foreach (var childChild in childChildren)
                                {
                                    if (sourceChild["name"].ToString().Equals(childChild["name"].ToString()))
                                    {
                                        flag2 = true;
                                        break;
                                    }
                                }
                                if (!flag2)
                                {
                                    childChildren.Add(sourceChild);
                                }
                            }
                        }
                        else
                            child["children"] = sourceNode["children"];

                        child["selected"] = sourceNode["selected"];

                        // Ends the scan at this level only; a caller one level up continues with
                        // its later siblings, so another node with the same name elsewhere can
                        // also be merged.
                        break;
                    }
                    else if (childNode is JObject childObject)
                    {
                        // Recursive call for nested children
                        MergeChildren(childObject, targetNodeName, sourceNode);
                    }
                }
            }
        }
        /// <summary>
        /// Walks from a node to the root. A checked node (state 1) turns its parent mixed (state
        /// 2), and the walk then continues from that parent, now 2. Example: a checked leaf makes
        /// its parent 2, but the grandparent stays unchanged because the parent is no longer 1.
        /// </summary>
        private void SelectParent(TreeNode node)
        {
            if (node.Parent != null)
            {
                if (node.StateImageIndex == 1)
                    node.Parent.StateImageIndex = 2;
                SelectParent(node.Parent);
            }
        }
        /// <summary>
        /// Builds one TreeNode and, recursively, its subtree. node_name becomes the display text
        /// and name the key used by every lookup here.
        /// </summary>
        private TreeNode ParseNode(JToken jToken)
        {
            TreeNode node = new TreeNode((string)jToken["node_name"]);

            node.Name = (string)jToken["name"];
            try
            {
                // Priority: a tag already in the shared CommonVariables.SELECTED_TAGS is checked;
                // otherwise "selected" 0 gives unchecked and 2 gives mixed. A "selected" of 1 for
                // a name not in that set matches no branch, so the state stays at TreeNode's
                // default of -1 unless CHECK_STATE_DICT holds the name.
                if (CommonVariables.SELECTED_TAGS.ContainsKey((string)jToken["name"]))
                    node.StateImageIndex = 1;
                else if ((int)jToken["selected"] == 0)
                    node.StateImageIndex = 0;
                else if ((int)jToken["selected"] == 1 && CommonVariables.SELECTED_TAGS.ContainsKey((string)jToken["name"]))
                    node.StateImageIndex = 1;
                else if ((int)jToken["selected"] == 2)
                    node.StateImageIndex = 2;
                // A stored state overrides everything above, which is how user checks survive a
                // redraw.
                if (CHECK_STATE_DICT.ContainsKey(node.Name))
                    node.StateImageIndex = CHECK_STATE_DICT[node.Name];
            }catch(Exception ex)
            {
                // A missing or non-integer "selected" makes the cast throw. The node is then
                // unchecked, and the CHECK_STATE_DICT override inside the try is skipped as well.
                node.StateImageIndex = 0;
            }
          

            // Only variable nodes get image 1, and every node with image 1 gets a NODE_MAP entry,
            // so the lookup in AddNodesToList always finds one.
            if ((string)jToken["node_type"] == "variable")
            {
                var node_map = new Dictionary<string, string>();
                node_map["node_name"]= node.Text;
                node_map["node_type"]= (string)jToken["node_type"];


                try
                {
                    // A missing var_type casts to null without throwing. The "text" fallback
                    // applies only when the value cannot be cast to a string, such as an object or
                    // array.
                    node_map["var_type"] = (string)jToken["var_type"];
                }
                catch (Exception ex)
                {
                    node_map["var_type"] = "text";
                }


                NODE_MAP[node.Name] = node_map;
                node.ImageIndex = 1;

            }
            if ((string)jToken["node_type"] == "object")
                node.ImageIndex = 0;

          
            // A node without "children" becomes a leaf until a later double-click, Expand All or
            // Refresh merges children into it.
            if (jToken["children"] != null)
            {
                foreach (var child in jToken["children"])
                {
                    node.Nodes.Add(ParseNode(child));
                }
            }

            return node;
        }

        /// <summary>
        /// With refresh false and a saved "selected_hierarchy" present, builds the tree from it
        /// without contacting the server. Otherwise GETs root-nodes for the connection and replaces
        /// SOURCE_OBJECT with the "data" of a successful reply.
        /// </summary>
        private async Task InitializeTreeView(bool refresh)
        {

            if ((!refresh) && CommonVariables.EditGlobalDictionary.ContainsKey("selected_hierarchy"))
            {
                object nodeData = CommonVariables.EditGlobalDictionary["selected_hierarchy"];

                // Serializing and parsing again turns whatever object is stored into a fresh
                // JObject. JObject.Parse throws if the data is not a JSON object, such as an
                // array.
                SOURCE_OBJECT = JObject.Parse(JsonConvert.SerializeObject(nodeData));
                PopulateTreeView(triStateTreeView1, SOURCE_OBJECT);
            }
            else
            {

                string connectionName = OPCUARequest["name"].ToString();
                HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();

                if (!bw.IsBusy)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    spinner = new Spinner();
                    spinner.Show();
                }
                // Stays disabled after this method returns; only the Load handler enables the form
                // again.
                this.Enabled = false;
                HttpResponseMessage response = null;
                Dictionary<string, object> responseStr = null;
                string errorMessage = null;
                // A network or parse failure is only recorded here, so the spinner is closed below
                // before any message appears.
                try
                {
                    response = await httpClient.GetAsync(TargetURL + "opc-ua/" + connectionName + "/root-nodes/");
                    string responseString = await response.Content.ReadAsStringAsync();
                    responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                }

                try
                {
                    // After the await, execution is back on the UI thread. If Invoke throws, for
                    // example because the window handle is gone, the catch runs the same cleanup
                    // directly.
                    Invoke((MethodInvoker)(() =>
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed)
                        {
                            spinner.Close();
                        }
                    }));
                }
                catch (Exception e1)
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                        spinner.Close();
                }
                bw.CancelAsync();

                // Null both after an exception and when the body is empty, since DeserializeObject
                // returns null for empty text. In the empty-body case it returns with no message.
                if (responseStr == null)
                {
                    if (errorMessage != null)
                        MessageBox.Show(errorMessage, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A failed status without a "reason" key shows nothing.
                if (!response.IsSuccessStatusCode)
                {
                    if (responseStr.ContainsKey("reason"))
                    {
                        MessageBox.Show(responseStr["reason"].ToString(), "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    if (responseStr.ContainsKey("data"))
                    {
                        object nodeData = responseStr["data"];

                        SOURCE_OBJECT = JObject.Parse(JsonConvert.SerializeObject(nodeData));

                        PopulateTreeView(triStateTreeView1, SOURCE_OBJECT);
                    }
                }
            }
            }

        /// <summary>
        /// Fetches the root nodes from the server again, ignoring any saved hierarchy.
        /// </summary>
        private async void button1_Click(object sender, EventArgs e)
        {

            await InitializeTreeView(true);

        }

        private void expandToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            triStateTreeView1.ExpandAll();
        }

        private void collapseAllNodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            triStateTreeView1.CollapseAll();
        }

        /// <summary>
        /// Captures the current checks, then asks refresh-node for the selected node and sends
        /// every checked tag name along. The reply replaces or merges into SOURCE_OBJECT, and the
        /// tree is redrawn.
        /// </summary>
        private async void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (triStateTreeView1.SelectedNode != null)
            {
                // Reset first so that tags whose nodes are gone from the tree are not sent;
                // AddNodesToList alone only removes unchecked variables it can still see.
                SELECTED_TAGS = new Dictionary<string, Dictionary<string, string>>();

                List<string> selectedNodes = new List<string>();
                foreach (TreeNode node in triStateTreeView1.Nodes)
                {
                    AddNodesToList(node);
                }
                foreach (KeyValuePair<string, Dictionary<string, string>> rowDict in SELECTED_TAGS)
                {
                    selectedNodes.Add(rowDict.Key);
                                     
                }
                string selectedNode = triStateTreeView1.SelectedNode.Name;
              
                string connectionName = OPCUARequest["name"].ToString();
                HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();

                if (!bw.IsBusy)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    spinner = new Spinner();
                    spinner.Show();
                }
                var _reqBody = new Dictionary<string, object>();
                _reqBody["node_name"] = selectedNode;
                _reqBody["selected_nodes"] = selectedNodes;
                string content = JsonConvert.SerializeObject(_reqBody, Formatting.Indented);
                string url = TargetURL + "opc-ua/" + connectionName + "/refresh-node/";
                HttpResponseMessage response =await httpClient.PostAsync(url, new StringContent(content, Encoding.UTF8, "application/json"));
                if (!response.IsSuccessStatusCode)
                {
                    string responseString = await response.Content.ReadAsStringAsync();

                    var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                    if (responseStr.ContainsKey("reason"))
                    {
                        MessageBox.Show(responseStr["reason"].ToString(), "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    string responseString = await response.Content.ReadAsStringAsync();

                    var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

                    if (responseStr.ContainsKey("data"))
                    {
                        object nodeData = responseStr["data"];

                        // A selected name of "." makes the reply replace the whole tree. Any other
                        // name has its returned children merged into the node of that name, and
                        // existing children and their subtrees are kept.
                        if(selectedNode != ".")
                        {
                            MergeChildren(SOURCE_OBJECT, selectedNode, JObject.Parse(JsonConvert.SerializeObject(nodeData)));
                        }
                        else if(selectedNode == ".")
                        {
                            SOURCE_OBJECT = JObject.Parse(JsonConvert.SerializeObject(nodeData));
                        }
                        PopulateTreeView(triStateTreeView1, SOURCE_OBJECT);
                    }
                }

                try
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed)
                        {
                            spinner.Close();
                        }
                    }));
                }
                catch (Exception e1)
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                        spinner.Close();
                }
                bw.CancelAsync();

            }
            else
            {
                MessageBox.Show("Please select the node first.", "Select Node", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void textBox1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(textBoxSearchBox, "Please enter at least 3 characters.");
        }

        /// <summary>
        /// Captures checks, then posts the search text and the checked tag names to the search
        /// endpoint. The result is drawn from SEARCH_SOURCE_OBJECT, so a later Refresh,
        /// double-click or Reset redraws from the full SOURCE_OBJECT instead.
        /// </summary>
        private async void buttonRefreshConnectors_Click(object sender, EventArgs e)
        {
            if (textBoxSearchBox.Text.Length >= 0)
            {
                List<string> selectedNodes = new List<string>();
                foreach (TreeNode node in triStateTreeView1.Nodes)
                {
                    AddNodesToList(node);
                }
                // SELECTED_TAGS is not reset here, so names collected by earlier passes that the
                // tree no longer shows are sent as well.
                foreach (KeyValuePair<string, Dictionary<string, string>> rowDict in SELECTED_TAGS)
                {
                    selectedNodes.Add(rowDict.Key);
                }
                string searchStr = textBoxSearchBox.Text;
                string connectionName = OPCUARequest["name"].ToString();
                HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();

                var _reqBody = new Dictionary<string, object>();
                _reqBody["keyword"] = searchStr;
                _reqBody["selected_nodes"] = selectedNodes;
                string content = JsonConvert.SerializeObject(_reqBody, Formatting.Indented);
                string url = TargetURL + "opc-ua/" + connectionName + "/search/";
                HttpResponseMessage response = await httpClient.PostAsync(url, new StringContent(content, Encoding.UTF8, "application/json"));
                if (!response.IsSuccessStatusCode)
                {
                    string responseString = await response.Content.ReadAsStringAsync();

                    var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                    if (responseStr.ContainsKey("reason"))
                    {
                        MessageBox.Show(responseStr["reason"].ToString(), "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    string responseString = await response.Content.ReadAsStringAsync();

                    var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

                    if (responseStr.ContainsKey("data"))
                    {
                        object nodeData = responseStr["data"];

                        SEARCH_SOURCE_OBJECT = JObject.Parse(JsonConvert.SerializeObject(nodeData));

                        PopulateTreeView(triStateTreeView1, SEARCH_SOURCE_OBJECT);
                    }
                }
                // Runs whether or not the request succeeded.
                triStateTreeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Walks every descendant of ParentNode but not ParentNode itself. A node with image 1
        /// (variable) and state 1 (checked) is added to SELECTED_TAGS with default property, format
        /// and nature, and any other variable is taken out of it. Every visited node's current
        /// check state is saved to CHECK_STATE_DICT so the next PopulateTreeView can restore it.
        /// </summary>
        public void AddNodesToList(TreeNode ParentNode)
        {
          
            // Callers pass each top-level node, and PopulateTreeView adds a single root, so the
            // root's own state is never stored and a root that is itself a variable is never
            // collected.
            foreach (TreeNode node in ParentNode.Nodes)
            {
                
                if (node.ImageIndex == 1 && node.StateImageIndex == 1)
                {
                    // NODE_MAP always holds this key, because ParseNode gives image 1 only to
                    // variables it has recorded there.
                    string typeNodeVar = NODE_MAP[node.Name]["var_type"];

                    Dictionary<string, string> rowDict = new Dictionary<string, string>();
                    rowDict["name"] = node.Name;
                    rowDict["type"] = typeNodeVar;
                    rowDict["property"] = CommonVariables.DEFAULT_PROPERTY;
                    rowDict["format"] = CommonVariables.DEFAULT_FORMAT;
                    rowDict["nature"] = CommonVariables.DEFAULT_NATURE;

                    SELECTED_TAGS[node.Name] = rowDict;
                }
                else if (node.ImageIndex == 1)
                    SELECTED_TAGS.Remove(node.Name);
                // Children are handled before the parent's state is stored, so the whole subtree
                // is recorded even when the parent is mixed.
                AddNodesToList(node);
                CHECK_STATE_DICT[node.Name] = node.StateImageIndex;

            }
        }

        /// <summary>
        /// Makes the selected node keep its own folder or tag icon rather than the view's default
        /// selected image 2.
        /// </summary>
        private void triStateTreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            triStateTreeView1.SelectedImageIndex = e.Node.ImageIndex;
        }

        /// <summary>
        /// Captures checks, then asks child-nodes-recursive for the whole subtree of the selected
        /// node and merges it in before redrawing and expanding.
        /// </summary>
        private async void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (triStateTreeView1.SelectedNode != null && triStateTreeView1.SelectedNode.Level >= 0)
            {
                SELECTED_TAGS = new Dictionary<string, Dictionary<string, string>>();
                List<string> selectedNodes = new List<string>();
                foreach (TreeNode node in triStateTreeView1.Nodes)
                {
                    AddNodesToList(node);
                }
                string connectionName = OPCUARequest["name"].ToString();
                HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
                string selectedNode = triStateTreeView1.SelectedNode.Name;
                var _reqBody = new Dictionary<string, object>();
                _reqBody["node_name"] = selectedNode;
                string content = JsonConvert.SerializeObject(_reqBody, Formatting.Indented);
                string url = TargetURL + "opc-ua/" + connectionName + "/child-nodes-recursive/";
                HttpResponseMessage response = await httpClient.PostAsync(url, new StringContent(content, Encoding.UTF8, "application/json"));
                if (!response.IsSuccessStatusCode)
                {
                    string responseString = await response.Content.ReadAsStringAsync();

                    var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                    if (responseStr.ContainsKey("reason"))
                    {
                        MessageBox.Show(responseStr["reason"].ToString(), "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    string responseString = await response.Content.ReadAsStringAsync();

                    var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

                    if (responseStr.ContainsKey("data"))
                    {
                        object nodeData = responseStr["data"];

                        // Wrapped in a node object because MergeChildren reads the "children" and
                        // "selected" fields of its source node.
                        Dictionary<string, object> newObj = new Dictionary<string, object>();
                        newObj["name"] = selectedNode;
                        newObj["node_name"] = triStateTreeView1.SelectedNode.Text;
                        newObj["node_type"] = "object";
                        newObj["children"] = nodeData;
                        newObj["selected"] = triStateTreeView1.SelectedNode.ImageIndex;

                        MergeChildren(SOURCE_OBJECT, selectedNode, JObject.Parse(JsonConvert.SerializeObject(newObj)));


                        PopulateTreeView(triStateTreeView1, SOURCE_OBJECT);
                    }
                }

                triStateTreeView1.ExpandAll();
            }
            else
            {
                MessageBox.Show("Please select the node first.", "Select Node", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Right-click selects the node first, because the context menu's Refresh acts on
        /// SelectedNode rather than on the clicked node.
        /// </summary>
        private void triStateTreeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                triStateTreeView1.SelectedNode = e.Node;
                contextMenuStrip1.Show(triStateTreeView1, e.Location);
                
            }
            
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Loads one level of children for the selected node and merges them in. It does not run
        /// AddNodesToList first, so checks after the redraw come from CHECK_STATE_DICT as last
        /// written. Request failures are shown, and the spinner cleanup runs either way.
        /// </summary>
        private async void triStateTreeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            if (triStateTreeView1.SelectedNode != null)
            {
                string selectedNode = triStateTreeView1.SelectedNode.Name;
                
                string connectionName = OPCUARequest["name"].ToString();
                HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();

                if (!bw.IsBusy)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    spinner = new Spinner();
                    spinner.Show();
                }
                var _reqBody = new Dictionary<string, object>();
                _reqBody["node_name"] = selectedNode;
                string content = JsonConvert.SerializeObject(_reqBody, Formatting.Indented);
                try
                {
                string url = TargetURL + "opc-ua/" + connectionName + "/child-nodes/";
                HttpResponseMessage response = await httpClient.PostAsync(url, new StringContent(content, Encoding.UTF8, "application/json"));
                if (!response.IsSuccessStatusCode)
                {
                    string responseString = await response.Content.ReadAsStringAsync();

                    var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                    if (responseStr.ContainsKey("reason"))
                    {
                        MessageBox.Show(responseStr["reason"].ToString(), "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    string responseString = await response.Content.ReadAsStringAsync();

                    var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

                    if (responseStr.ContainsKey("data"))
                    {
                        object nodeData = responseStr["data"];

                        Dictionary<string, object> newObj = new Dictionary<string, object>();
                        newObj["name"] = selectedNode;
                        newObj["node_name"]= triStateTreeView1.SelectedNode.Text;
                        newObj["node_type"]= "object";
                        newObj["children"] = nodeData;
                        newObj["selected"] = triStateTreeView1.SelectedNode.ImageIndex;

                        // Merging keeps children already loaded, so double-clicking again does not
                        // duplicate nodes that have the same name.
                        MergeChildren(SOURCE_OBJECT, selectedNode, JObject.Parse(JsonConvert.SerializeObject(newObj)));


                        PopulateTreeView(triStateTreeView1, SOURCE_OBJECT);
                        triStateTreeView1.ExpandAll();

                    }
                }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                try
                {
                    Invoke((MethodInvoker)(() =>
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed)
                        {
                            spinner.Close();
                        }
                    }));
                }
                catch (Exception e1)
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                        spinner.Close();
                }
                bw.CancelAsync();
            }


        }

        /// <summary>
        /// Captures the checks, then posts all checked names to the refresh endpoint and replaces
        /// SOURCE_OBJECT with the returned hierarchy.
        /// </summary>
        private async void refreshServerNodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            List<string> selectedNodes = new List<string>();
            foreach (TreeNode node in triStateTreeView1.Nodes)
            {
                AddNodesToList(node);
            }
            foreach (KeyValuePair<string, Dictionary<string, string>> rowDict in SELECTED_TAGS)
            {
                selectedNodes.Add(rowDict.Key);
            }
            try
            {
                Invoke((MethodInvoker)(() =>
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                    {
                        spinner.Close();
                    }
                }));
            }
            catch (Exception e1)
            {
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed)
                    spinner.Close();
            }
            // The first spinner covers only the local tree walk; a new one is shown for the server
            // request below.
            bw.CancelAsync();
            string connectionName = OPCUARequest["name"].ToString();
            HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();

            if (!bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            var _reqBody = new Dictionary<string, object>();
            _reqBody["selected_nodes"] = selectedNodes;
            string content = JsonConvert.SerializeObject(_reqBody, Formatting.Indented);
            string url = TargetURL + "opc-ua/" + connectionName + "/refresh/";
            HttpResponseMessage response = await httpClient.PostAsync(url, new StringContent(content, Encoding.UTF8, "application/json"));
            if (!response.IsSuccessStatusCode)
            {
                string responseString = await response.Content.ReadAsStringAsync();

                var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                if (responseStr.ContainsKey("reason"))
                {
                    MessageBox.Show(responseStr["reason"].ToString(), "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                string responseString = await response.Content.ReadAsStringAsync();

                var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

                if (responseStr.ContainsKey("data"))
                {
                    object nodeData = responseStr["data"];




                    // The whole tree is replaced, not merged, so nodes missing from the reply
                    // disappear.
                    SOURCE_OBJECT = JObject.Parse(JsonConvert.SerializeObject(nodeData));


                    PopulateTreeView(triStateTreeView1, SOURCE_OBJECT);
                }
            }


            try
            {
                Invoke((MethodInvoker)(() =>
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                    {
                        spinner.Close();
                    }
                }));
            }
            catch (Exception e1)
            {
                Cursor.Current = Cursors.Default;
                if (!spinner.IsDisposed)
                    spinner.Close();
            }
            bw.CancelAsync();
        }

        private void triStateTreeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Leaves a search view by redrawing from SOURCE_OBJECT. Checks come back only as stored in
        /// CHECK_STATE_DICT, since AddNodesToList is not run first.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            PopulateTreeView(triStateTreeView1, SOURCE_OBJECT);
            triStateTreeView1.ExpandAll();
        }

        /// <summary>
        /// Records a state for the toggled node under its name so the next redraw applies it:
        /// Checked when the state image index read here is 0, UnChecked otherwise.
        /// </summary>
        private void triStateTreeView1_AfterCheck_1(object sender, TreeViewEventArgs e)
        {
            if (e.Node.StateImageIndex == 0)
            {
                CHECK_STATE_DICT[e.Node.Name] = (int)CheckedState.Checked;
            }
            else
            {
                CHECK_STATE_DICT[e.Node.Name] = (int)CheckedState.UnChecked;
            }
        }

        /// <summary>
        /// Values match the StateImageIndex numbers used throughout: 0 unchecked, 1 checked, 2
        /// mixed, and -1 is TreeNode's default before any state is set.
        /// </summary>
        public enum CheckedState
        {
            UnInitialised = -1,
            UnChecked = 0,
            Checked = 1,
            Mixed = 2,
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The image list, tooltip and context menu were created on the components container, so
        /// disposing it releases them before the base form is disposed.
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
        /// The image list's slot order sets the indices the code relies on: 0 is the folder used
        /// for object nodes, 1 the tag used for variables, and 2 the view's default selected image.
        /// The Load handler is attached at the end, so OPCUA_AddTags_Load runs when the form is
        /// first shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TC_OPCUA));
            this.panel4 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.refreshServerNodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllNodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonRefreshConnectors = new System.Windows.Forms.Button();
            this.textBoxSearchBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.triStateTreeView1 = new TriStateTreeView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.Controls.Add(this.button3);
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 501);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(584, 60);
            this.panel4.TabIndex = 132;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button3.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Location = new System.Drawing.Point(125, 13);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(100, 35);
            this.button3.TabIndex = 37;
            this.button3.Text = "Done";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(19, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 35);
            this.button1.TabIndex = 36;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel6.Controls.Add(this.button2);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(333, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(251, 60);
            this.panel6.TabIndex = 2;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = System.Drawing.Color.White;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button2.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(139, 13);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 35);
            this.button2.TabIndex = 34;
            this.button2.Text = "Add";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "open-folder.png");
            this.imageList1.Images.SetKeyName(1, "price-tag (1).png");
            this.imageList1.Images.SetKeyName(2, "click.png");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandToolStripMenuItem1,
            this.collapseAllNodesToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(584, 25);
            this.menuStrip1.TabIndex = 135;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // refreshServerNodesToolStripMenuItem
            // 
            this.refreshServerNodesToolStripMenuItem.Name = "refreshServerNodesToolStripMenuItem";
            this.refreshServerNodesToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.refreshServerNodesToolStripMenuItem.Text = "Reload";
            this.refreshServerNodesToolStripMenuItem.Click += new System.EventHandler(this.refreshServerNodesToolStripMenuItem_Click);
            // 
            // expandToolStripMenuItem1
            // 
            this.expandToolStripMenuItem1.Name = "expandToolStripMenuItem1";
            this.expandToolStripMenuItem1.Size = new System.Drawing.Size(124, 21);
            this.expandToolStripMenuItem1.Text = "Expand All Nodes";
            this.expandToolStripMenuItem1.Click += new System.EventHandler(this.expandToolStripMenuItem1_Click);
            // 
            // collapseAllNodesToolStripMenuItem
            // 
            this.collapseAllNodesToolStripMenuItem.Name = "collapseAllNodesToolStripMenuItem";
            this.collapseAllNodesToolStripMenuItem.Size = new System.Drawing.Size(131, 21);
            this.collapseAllNodesToolStripMenuItem.Text = "Collapse All Nodes";
            this.collapseAllNodesToolStripMenuItem.Click += new System.EventHandler(this.collapseAllNodesToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonReset);
            this.panel1.Controls.Add(this.buttonRefreshConnectors);
            this.panel1.Controls.Add(this.textBoxSearchBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 37);
            this.panel1.TabIndex = 136;
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = global::BelmeTor.Properties.Resources.Reset;
            this.buttonReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonReset.Location = new System.Drawing.Point(550, 6);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(30, 30);
            this.buttonReset.TabIndex = 139;
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonRefreshConnectors
            // 
            this.buttonRefreshConnectors.BackgroundImage = global::BelmeTor.Properties.Resources.magnifying_glass__2_;
            this.buttonRefreshConnectors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRefreshConnectors.Location = new System.Drawing.Point(517, 6);
            this.buttonRefreshConnectors.Name = "buttonRefreshConnectors";
            this.buttonRefreshConnectors.Size = new System.Drawing.Size(30, 30);
            this.buttonRefreshConnectors.TabIndex = 136;
            this.buttonRefreshConnectors.UseVisualStyleBackColor = true;
            this.buttonRefreshConnectors.Click += new System.EventHandler(this.buttonRefreshConnectors_Click);
            // 
            // textBoxSearchBox
            // 
            this.textBoxSearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSearchBox.Location = new System.Drawing.Point(262, 9);
            this.textBoxSearchBox.Name = "textBoxSearchBox";
            this.textBoxSearchBox.Size = new System.Drawing.Size(252, 25);
            this.textBoxSearchBox.TabIndex = 0;
            this.textBoxSearchBox.MouseHover += new System.EventHandler(this.textBox1_MouseHover);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.triStateTreeView1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 62);
            this.groupBox1.MaximumSize = new System.Drawing.Size(584, 439);
            this.groupBox1.MinimumSize = new System.Drawing.Size(584, 439);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(584, 439);
            this.groupBox1.TabIndex = 137;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Source Tags";
            // 
            // triStateTreeView1
            // 
            this.triStateTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.triStateTreeView1.ImageIndex = 0;
            this.triStateTreeView1.ImageList = this.imageList1;
            this.triStateTreeView1.Location = new System.Drawing.Point(3, 21);
            this.triStateTreeView1.Name = "triStateTreeView1";
            this.triStateTreeView1.SelectedImageIndex = 2;
            this.triStateTreeView1.Size = new System.Drawing.Size(578, 415);
            this.triStateTreeView1.TabIndex = 135;
            this.triStateTreeView1.TriStateStyleProperty = TriStateTreeView.TriStateStyles.Standard;
            this.triStateTreeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.triStateTreeView1_AfterCheck_1);
            this.triStateTreeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.triStateTreeView1_AfterSelect);
            this.triStateTreeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.triStateTreeView1_NodeMouseClick);
            this.triStateTreeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.triStateTreeView1_NodeMouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(131, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // expandAllToolStripMenuItem
            // 
            this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.expandAllToolStripMenuItem.Text = "Expand All";
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // TC_OPCUA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 561);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 600);
            this.Name = "OPCUA_AddTags";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Tags";
            this.Load += new System.EventHandler(this.OPCUA_AddTags_Load);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem expandToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem collapseAllNodesToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxSearchBox;
        private System.Windows.Forms.Button buttonRefreshConnectors;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// The tree uses the Standard tri-state style; each node's StateImageIndex holds its check
        /// state as read and written by the handlers above.
        /// </summary>
        private TriStateTreeView triStateTreeView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshServerNodesToolStripMenuItem;
        private System.Windows.Forms.Button buttonReset;
    }
    
}
