/*
 * A Windows Forms dialog that builds or edits an OPC UA server configuration: the user picks a
 * collection, ticks the tags to publish in a tree and picks a timestamp column, and Save sends the
 * result to TARGETURL + "/opc-ua-server/". Calling GetMetadata before the form loads switches it
 * to update mode. In that mode Load fetches the stored configuration by id, then fetches that
 * collection's column metadata into MetadataDetails. Choosing a collection rebuilds the tag tree
 * and TAG_META from that metadata, and Save walks the tree to copy the metadata of checked leaf
 * tags into SELECTED_TAG_META. Save uses PUT in update mode and POST otherwise, calls
 * common.RestartService unless the save failed, and then closes the form.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The BelmeTor form passed to the constructor has its ExportRequest cleared on load and its
    /// data sources reloaded after most save outcomes.
    /// </summary>
    public class OPCUAServer : Form
    {
        /// <summary>
        /// One HttpClient shared by every instance of the form for its GET, PUT and POST calls.
        /// </summary>
        private static readonly HttpClient HTTP_CLIENT = new HttpClient();

        private string TARGETURL;

        private Label label1;

        private Button buttonSave;
        private ComboBox comboBoxListDatasources;

        /// <summary>
        /// Metadata of checked leaf tags, appended by TraverseEachNode during Save and sent as
        /// conf["columninfo"]; an empty list stands for all tags.
        /// </summary>
        private List<Dictionary<string, object>> SELECTED_TAG_META = new List<Dictionary<string, object>>();

        /// <summary>
        /// Tag name (a path with backslash separators) mapped to its column info entry; filled by
        /// UpdateFormElements and read by TraverseEachNode to turn checked nodes back into
        /// metadata.
        /// </summary>
        private Dictionary<string, object> TAG_META = new Dictionary<string, object>();

        private BelmeTor ds = null;

        private Label label2;

        /// <summary>
        /// Stored configuration id, set by GetMetadata and sent as the id query when the form
        /// loads.
        /// </summary>
        public string DS_ID = "";

        private Panel panel1;

        private CheckBox checkBoxSelectAllTags;

        private Panel panel3;
        private Label label3;
        private TreeView treeViewTags;

        private Label label4;
        private ComboBox comboBoxSortColumn;

        /// <summary>
        /// Worker whose DoWork shows a loader dialog; its handler is attached in the constructor
        /// and it accepts cancellation.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();

        /// <summary>
        /// Whole request body: in update mode it is the stored record from the server, otherwise it
        /// is empty. Save replaces its conf and dstype and sends it, and a non-empty dictionary
        /// here makes Load restore the saved selections.
        /// </summary>
        public Dictionary<string, object> OPCUARequest = new Dictionary<string, object>();

        /// <summary>
        /// Entries of collection and columninfo; each collection becomes one item of the datasource
        /// combo on load, and UpdateFormElements reads the columninfo of the selected one. Load
        /// only appends, so entries present before loading are listed too.
        /// </summary>
        public List<Dictionary<string, object>> MetadataDetails = new List<Dictionary<string, object>>();

        private loader loader = new loader();

        /// <summary>
        /// Set to "UPDATE" by GetMetadata; any other value makes Load skip the fetch and Save use
        /// POST instead of PUT.
        /// </summary>
        public string operationTypes = "";

        private IContainer components = null;

        public OPCUAServer(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                // A missing or unreadable icon file is ignored, and the form keeps the icon set by
                // InitializeComponent.
                this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            this.ds = d;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
        }


        /// <summary>
        /// Each run makes a new loader and shows it modally, so the worker stays busy until that
        /// dialog closes; any exception is swallowed.
        /// </summary>
        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                loader = new loader();
                loader.ShowDialog();
            } catch { }
        }

        /// <summary>
        /// Must run before the form loads, because OPCUAServer_Load checks operationTypes once to
        /// decide whether to fetch anything.
        /// </summary>
        public void GetMetadata(string ds_id)
        {
            operationTypes = "UPDATE";
            DS_ID = ds_id;
        }

        /// <summary>
        /// In update mode two GETs fill OPCUARequest and MetadataDetails. The combo is then filled,
        /// and if a configuration is held, its collection, tag ticks and timestamp key are
        /// restored.
        /// </summary>
        private async void OPCUAServer_Load(object sender, EventArgs e)
        {
            ds.ExportRequest.Clear();
            this.TARGETURL = BelmeTor.TARGETURL;
            if (operationTypes == "UPDATE")
            {
                // The id is appended to the query unchanged, so id 42 gives the query id=42.
                UriBuilder b = new UriBuilder(TARGETURL + "/opc-ua-server/");
                b.Query = "id=" + DS_ID;
                // An unreachable service or a reply that is not JSON stops loading with a message.
                try
                {
                    HttpResponseMessage r = await HTTP_CLIENT.GetAsync(b.Uri);
                    string rs = await r.Content.ReadAsStringAsync();
                    // conf in this reply is a nested JSON object, so it is later turned back into
                    // text with ToString and parsed again into a dictionary.
                    this.OPCUARequest = JsonConvert.DeserializeObject<Dictionary<string, object>>(rs);

                    // An empty JSON object means there is no record for this id; the form stays
                    // open with an empty combo.
                    if (this.OPCUARequest.Keys.Count == 0)
                    {
                        MessageBox.Show("Configuration is not present in database!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    b = new UriBuilder(TARGETURL + "/get-datasource/");
                    // The stored conf names the collection whose column metadata is fetched next
                    // from /get-datasource/.
                    Dictionary<string, object> OPCUAConf = JsonConvert.DeserializeObject<Dictionary<string, object>>(this.OPCUARequest["conf"].ToString());
                    b.Query = "collection=" + OPCUAConf["collection"].ToString();
                    r = await HTTP_CLIENT.GetAsync(b.Uri);
                    rs = await r.Content.ReadAsStringAsync();
                    Dictionary<string, object> _srcMetadata = JsonConvert.DeserializeObject<Dictionary<string, object>>(rs);
                    Dictionary<string, object> conf = JsonConvert.DeserializeObject<Dictionary<string, object>>(_srcMetadata["conf"].ToString());
                    Dictionary<string, object> _dictionary = new Dictionary<string, object>();
                    _dictionary["collection"] = conf["collection"].ToString();
                    _dictionary["columninfo"] = conf["columninfo"];
                    // Only collection and columninfo are kept from the datasource reply;
                    // columninfo stays a JSON value that UpdateFormElements parses.
                    this.MetadataDetails.Add(_dictionary);
                }
                catch (HttpRequestException)
                {
                    MessageBox.Show("Configuration could not be loaded!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (JsonException)
                {
                    MessageBox.Show("Configuration could not be loaded!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
            }
            foreach(Dictionary<string,object> _metadata in this.MetadataDetails)
            {
                comboBoxListDatasources.Items.Add(_metadata["collection"].ToString());
            }
            if (this.OPCUARequest.Keys.Count > 0)
            {
                Dictionary<string, object> conf = JsonConvert.DeserializeObject <Dictionary<string, object>>(OPCUARequest["conf"].ToString());
                string _collection = conf["collection"].ToString();
                // Setting the selection raises SelectedIndexChanged, which runs UpdateFormElements
                // and builds the tree and TAG_META; the tick loop below depends on that having
                // happened first.
                this.comboBoxListDatasources.SelectedItem = _collection;

                List<Dictionary<string,object>> columnInfodata = new List<Dictionary<string,object>>();
                // The saved columninfo lists the previously selected tags, each named by its path
                // such as A\B.
                columnInfodata = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(conf["columninfo"].ToString());
                // An empty saved list means all tags, so the all checkbox is ticked; its handler
                // then clears any ticks and disables the tree.
                if (columnInfodata.Count == 0)
                {
                    this.checkBoxSelectAllTags.Checked = true;  
                }
                // Every node under each root is matched against the stored names by its path
                // below the root (the root's text is empty), so nested tags "A\B" are found too.
                foreach (TreeNode rootnode in this.treeViewTags.Nodes)
                {
                    foreach (TreeNode subnode in AllNodes(rootnode.Nodes))
                    {
                        foreach (Dictionary<string, object> column in columnInfodata)
                        {
                            if (subnode.FullPath.TrimStart('\\') == column["name"].ToString())
                            {
                                subnode.Checked = true;
                            }
                        }
                    }
                }

                // The saved key already carries any _EP suffix, so it matches the sort combo items
                // that UpdateFormElements builds.
                string _timestampKey = conf["TimestampKey"].ToString();

                this.comboBoxSortColumn.SelectedItem = _timestampKey;
            }
        }

        /// <summary>
        /// Yields every node depth first, each parent before its children: for root children A
        /// (with B and C) and D, the order is A, B, C, D.
        /// </summary>
        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes))
                    yield return child;
            }
        }

        /// <summary>
        /// Recursive walk used by Save: only checked leaf nodes add their metadata, so a checked
        /// parent counts only through its leaves. Each node is handled before its children are
        /// visited.
        /// </summary>
        private void TraverseEachNode(TreeNode treeNode)
        {
            if (treeNode.Nodes.Count == 0)
            {
                if (treeNode.Checked)
                {
                    string key = treeNode.FullPath;
                    // FullPath begins with the empty root's text and the separator, e.g. \A\B, so
                    // the leading backslash is dropped to give the TAG_META key A\B.
                    if (treeNode.FullPath.Substring(0, 1).Equals("\\"))
                        key = treeNode.FullPath.Substring(1);
                    if (this.TAG_META.ContainsKey(key))
                    {
                        // The JSON round trip builds a new dictionary from the stored entry, so
                        // SELECTED_TAG_META does not hold the same object as TAG_META.
                        string m = JsonConvert.SerializeObject(this.TAG_META[key]);
                        Dictionary<string, object> _m = JsonConvert.DeserializeObject<Dictionary<string, object>>(m);
                        SELECTED_TAG_META.Add(_m);
                    }
                }
            }
            foreach (TreeNode tn in treeNode.Nodes)
            {
                TraverseEachNode(tn);
            }
        }

        /// <summary>
        /// Both combos must have a selection; each empty one turns its label red and nothing is
        /// sent. Otherwise the conf is built and sent, and the form closes whatever the outcome.
        /// </summary>
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            bool proceed = true;
            if (comboBoxListDatasources.SelectedIndex > -1)
            {
                label1.ForeColor = Color.Black;
            }
            else
            {
                proceed = false;
                label1.ForeColor = Color.Red;
            }

            if (comboBoxSortColumn.SelectedIndex > -1)
            {
                label4.ForeColor = Color.Black;
            }
            else
            {
                proceed = false;
                label4.ForeColor = Color.Red;
            }

            if (proceed)
            {
                Dictionary<string, object> conf = new Dictionary<string, object>();
                // In update mode the stored conf is the starting point, so keys other than the
                // three set here are sent back unchanged.
                if(operationTypes == "UPDATE") conf = JsonConvert.DeserializeObject<Dictionary<string, object>>(this.OPCUARequest["conf"].ToString());
                conf["collection"] = comboBoxListDatasources.SelectedItem.ToString();
                conf["TimestampKey"] = comboBoxSortColumn.SelectedItem.ToString();
                // Gathers leaves ticked by hand or through a ticked parent; with the all checkbox
                // on, the tree has no ticks and the list stays empty.
                foreach (TreeNode node in this.treeViewTags.Nodes)
                {
                    TraverseEachNode(node);
                }

                conf["columninfo"] = this.SELECTED_TAG_META;
                

                this.OPCUARequest["conf"] = conf;
                this.OPCUARequest["dstype"] = "OPCUAServer";
                string contentUp = JsonConvert.SerializeObject(this.OPCUARequest, Formatting.Indented);
                string output = "";
                try
                {
                    if (operationTypes == "UPDATE")
                    {
                        HttpResponseMessage response = await HTTP_CLIENT.PutAsync(this.TARGETURL + "/opc-ua-server/", new StringContent(contentUp, Encoding.UTF8, "application/json"));
                        string responseString = await response.Content.ReadAsStringAsync();
                        // The reply body is read as a JSON string. The branches below handle
                        // SUCCESS, EXIST, UPDATED and FAILED, and any other value shows no
                        // message.
                        output = JsonConvert.DeserializeObject<string>(responseString);

                    }
                    else
                    {
                        HttpResponseMessage response = await HTTP_CLIENT.PostAsync(this.TARGETURL + "/opc-ua-server/", new StringContent(contentUp, Encoding.UTF8, "application/json"));
                        string responseString = await response.Content.ReadAsStringAsync();
                        output = JsonConvert.DeserializeObject<string>(responseString);
                    }
                }
                // An unreachable service or a reply that is not a JSON string is a failed save.
                catch (HttpRequestException)
                {
                    output = "FAILED";
                }
                catch (JsonException)
                {
                    output = "FAILED";
                }

                // Any result except FAILED, including EXIST or an unrecognised reply, restarts the
                // service named BelmeTor.BRAND_NAME_REG plus -OPCUA-Server.
                if(output != "FAILED") await common.RestartService(BelmeTor.BRAND_NAME_REG + "-OPCUA-Server");
                if (output == "SUCCESS")
                {
                    ds.LoadDataSources();
                    MessageBox.Show("Configuration is saved in Database!`", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (output == "EXIST")
                {
                    MessageBox.Show("Configuration is already exist in Database. You cannot import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (output == "UPDATED")
                {
                    ds.LoadDataSources();
                    MessageBox.Show("Configuration updated in Database!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (output == "FAILED")
                {
                    ds.LoadDataSources();
                    MessageBox.Show("Configuration update operation is failed!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


                // The form closes after every validated attempt, so a failed save must be redone
                // from a new form.
                this.Close();
            }

        }

        /// <summary>
        /// Builds one unnamed root and adds each path below it, one node per piece, reusing a child
        /// whose key matches. For example, paths A\B, A\C and D give a root holding A (with B and
        /// C) and D. A null list gives null.
        /// </summary>
        private TreeNode PopulateTreeNode(List<string> paths, string pathSeparator)
        {
            if (paths == null)
            {
                return null;
            }
            TreeNode rootNode = new TreeNode();
            TreeNode currentNode;
            char[] pathSeparatorChars = pathSeparator.ToCharArray();
            foreach (string path in paths)
            {
                currentNode = rootNode;

                foreach (string pathPiece in path.Split(pathSeparatorChars))
                {
                    // Each node's key and text are both its own piece, so this lookup finds an
                    // existing sibling with that name.
                    if (currentNode.Nodes[pathPiece] == null) currentNode = currentNode.Nodes.Add(pathPiece, pathPiece);
                    else currentNode = currentNode.Nodes[pathPiece];
                }
            }

            return rootNode;
        }

        /// <summary>
        /// Runs on each collection change. It clears the sort combo and the tree, then rebuilds
        /// TAG_META entries and the tree from the selected collection's columninfo and fills the
        /// sort combo with time columns. With no selection only an empty root is added.
        /// </summary>
        private void UpdateFormElements()
        {
            comboBoxSortColumn.Items.Clear();
            treeViewTags.Nodes.Clear();
            List<Dictionary<string, object>> columnInfodata = new List<Dictionary<string, object>>();
            List<string> timeStampKey = new List<string>();
            string SelectedSortKey = "";

            List<string> nested_tags = new List<string>();
            if (comboBoxListDatasources.SelectedIndex > -1)
            {
                string _collection = comboBoxListDatasources.SelectedItem.ToString();
                foreach(Dictionary<string, object> _metadata in this.MetadataDetails)
                {
                    if (_collection.Equals(_metadata["collection"].ToString()))
                    {
                        columnInfodata = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(_metadata["columninfo"].ToString());
                        foreach(Dictionary<string,object> _columninfo in columnInfodata)
                        {
                            nested_tags.Add(_columninfo["name"].ToString());
                            this.TAG_META[_columninfo["name"].ToString()] = _columninfo;
                            // A time column is offered for sorting under its name plus _EP, so a
                            // column ts becomes ts_EP.
                            if (_columninfo["type"].ToString().ToLower().Equals("time"))
                            {
                                timeStampKey.Add(_columninfo["name"].ToString() + "_EP");
                            }
                            // The column whose property is sort becomes the preselected key, with
                            // _EP added if it is a time column; if several are marked, the last
                            // one wins.
                            if (_columninfo.ContainsKey("property"))
                            {
                                if (_columninfo["property"].ToString().ToLower().Equals("sort"))
                                {
                                    SelectedSortKey = _columninfo["name"].ToString();
                                    if (_columninfo["type"].ToString().ToLower().Equals("time"))
                                    {
                                        SelectedSortKey = SelectedSortKey + "_EP";
                                    }
                                }
                            }
                        }
                    }
                }
            }

            this.treeViewTags.Nodes.Add(PopulateTreeNode(nested_tags, "\\"));
            TreeNode rootNode = new TreeNode();

            // After Clear and a single Add, the only top-level node is the root built above.
            foreach(TreeNode rn in this.treeViewTags.Nodes)
            {
                if (rn.Parent == null)
                {
                    rootNode = rn;
                }
            }
            rootNode.Expand();

            foreach (string tsk in timeStampKey)
            {
                comboBoxSortColumn.Items.Add(tsk);
            }
            // The marked key is preselected only when it is one of the offered time keys, since
            // non-time columns are never listed.
            if (timeStampKey.Contains(SelectedSortKey))
            {
                this.comboBoxSortColumn.SelectedItem = SelectedSortKey;
            }
        }
        private void comboBoxListDatasources_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFormElements();

        }

        /// <summary>
        /// Ticking "all" clears the ticks of every node below the root, so a save leaves
        /// SELECTED_TAG_META empty. That empty list is what records "all tags".
        /// </summary>
        private void checkBoxSelectAllTags_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxSelectAllTags.Checked)
            {
                foreach (TreeNode rn in this.treeViewTags.Nodes)
                {
                    foreach (TreeNode tn in AllNodes(rn.Nodes))
                    {
                        if (tn.Checked)
                        {
                            tn.Checked = false;
                        }
                    }
                }
                this.treeViewTags.Enabled = false;
            }
            else this.treeViewTags.Enabled = true;
        }

        /// <summary>
        /// Sets every descendant to the given state, depth first. Setting Checked from code raises
        /// AfterCheck with action Unknown, which the handler ignores, so this recursion is what
        /// reaches the deeper levels.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        private void treeViewTags_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // User clicks and key presses carry a known action. Changes made from code
            // (CheckAllChildNodes, the all checkbox, Load) are Unknown and do not cascade.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }
            }
        }

        /// <summary>
        /// Disposes the designer components, then the form itself.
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
        /// Designer layout. Both combos are sorted, so their items appear alphabetically whatever
        /// the order they were added in. The tree shows checkboxes, and the Load, Save, combo
        /// selection, tree check and all-checkbox handlers are all attached here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OPCUAServer));
            this.buttonSave = new Button();
            this.comboBoxListDatasources = new ComboBox();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.label4 = new Label();
            this.comboBoxSortColumn = new ComboBox();
            this.label3 = new Label();
            this.treeViewTags = new TreeView();
            this.label2 = new Label();
            this.checkBoxSelectAllTags = new CheckBox();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = Color.White;
            this.buttonSave.Location = new Point(363, 9);
            this.buttonSave.Margin = new Padding(4, 5, 4, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(150, 46);
            this.buttonSave.TabIndex = 34;
            this.buttonSave.Text = "SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // comboBoxListDatasources
            // 
            this.comboBoxListDatasources.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxListDatasources.FormattingEnabled = true;
            this.comboBoxListDatasources.Location = new Point(224, 29);
            this.comboBoxListDatasources.Margin = new Padding(4, 5, 4, 5);
            this.comboBoxListDatasources.Name = "comboBoxListDatasources";
            this.comboBoxListDatasources.Size = new Size(632, 33);
            this.comboBoxListDatasources.Sorted = true;
            this.comboBoxListDatasources.TabIndex = 30;
            this.comboBoxListDatasources.SelectedIndexChanged += new EventHandler(this.comboBoxListDatasources_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(18, 32);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(152, 28);
            this.label1.TabIndex = 28;
            this.label1.Text = "Datasources List";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonSave);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 791);
            this.panel1.Margin = new Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(876, 72);
            this.panel1.TabIndex = 35;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.comboBoxSortColumn);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.treeViewTags);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.checkBoxSelectAllTags);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.comboBoxListDatasources);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Margin = new Padding(4, 5, 4, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(876, 791);
            this.panel3.TabIndex = 37;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(18, 746);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(179, 28);
            this.label4.TabIndex = 86;
            this.label4.Text = "Select Sort Column";
            // 
            // comboBoxSortColumn
            // 
            this.comboBoxSortColumn.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSortColumn.FormattingEnabled = true;
            this.comboBoxSortColumn.Location = new Point(224, 742);
            this.comboBoxSortColumn.Margin = new Padding(4, 5, 4, 5);
            this.comboBoxSortColumn.Name = "comboBoxSortColumn";
            this.comboBoxSortColumn.Size = new Size(632, 33);
            this.comboBoxSortColumn.Sorted = true;
            this.comboBoxSortColumn.TabIndex = 87;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(18, 126);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(193, 28);
            this.label3.TabIndex = 85;
            this.label3.Text = "Select Required Tags";
            // 
            // treeViewTags
            // 
            this.treeViewTags.CheckBoxes = true;
            this.treeViewTags.Location = new Point(224, 126);
            this.treeViewTags.Margin = new Padding(4, 5, 4, 5);
            this.treeViewTags.Name = "treeViewTags";
            this.treeViewTags.Size = new Size(632, 590);
            this.treeViewTags.TabIndex = 84;
            this.treeViewTags.AfterCheck += new TreeViewEventHandler(this.treeViewTags_AfterCheck);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(18, 82);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(148, 28);
            this.label2.TabIndex = 32;
            this.label2.Text = "Publish All Tags";
            // 
            // checkBoxSelectAllTags
            // 
            this.checkBoxSelectAllTags.AutoSize = true;
            this.checkBoxSelectAllTags.Location = new Point(224, 86);
            this.checkBoxSelectAllTags.Margin = new Padding(4, 5, 4, 5);
            this.checkBoxSelectAllTags.Name = "checkBoxSelectAllTags";
            this.checkBoxSelectAllTags.Size = new Size(22, 21);
            this.checkBoxSelectAllTags.TabIndex = 31;
            this.checkBoxSelectAllTags.UseVisualStyleBackColor = true;
            this.checkBoxSelectAllTags.CheckedChanged += new EventHandler(this.checkBoxSelectAllTags_CheckedChanged);
            // 
            // OPCUAServer
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(876, 863);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "OPCUAServer";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "OPCUAServer";
            this.Load += new EventHandler(this.OPCUAServer_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
