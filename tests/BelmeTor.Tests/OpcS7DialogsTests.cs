using LorsaTec;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace BelmeTor.Tests
{
    /// <summary>
    /// Acts on the dialogs that the code opens with ShowDialog: a registered dialog type gets its action once, any
    /// other new form (a message box) is recorded with its texts and closed; the loader is left to its worker. A
    /// failed action closes its dialog and is thrown again by Check.
    /// </summary>
    sealed class DialogDriver : IDisposable
    {
        public readonly List<string> Closed = new List<string>();
        readonly List<Exception> errors = new List<Exception>();
        readonly Timer timer = new Timer { Interval = 100 };
        readonly Dictionary<Type, Action<Form>> actions = new Dictionary<Type, Action<Form>>();
        readonly HashSet<Form> handled = new HashSet<Form>();

        public DialogDriver(params Form[] keep)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || keep.Contains(form) || handled.Contains(form) || form is loader)
                        continue;
                    if (!actions.TryGetValue(form.GetType(), out Action<Form> action))
                    {
                        Closed.Add(form.GetType().Name + ": " + Ui.Texts(form));
                        form.Close();
                        continue;
                    }
                    handled.Add(form);
                    // Run after the tick, so that the timer goes on ticking while the action waits in a dialog it opened.
                    form.BeginInvoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            action(form);
                        }
                        catch (Exception ex)
                        {
                            errors.Add(ex);
                            form.Close();
                        }
                    }));
                }
            };
            timer.Start();
        }

        public void On<T>(Action<T> action) where T : Form
        {
            actions[typeof(T)] = form => action((T)form);
        }

        /// <summary>Pumps until a closed message box held the text.</summary>
        public void WaitFor(string text)
        {
            Assert.True(Ui.Pump(() => Closed.Any(c => c.Contains(text)) || errors.Count > 0), text + " not shown: " + string.Join("\n", Closed));
        }

        public void Check()
        {
            if (errors.Count > 0)
                throw new Exception("A dialog's action failed; shown: " + string.Join("\n", Closed), errors[0]);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// The OPC DA, OPC UA (with its filter and alarms), OPC UA server and S7-TCP data-source dialogs, each created from
    /// the data-source type picker of the Data-Source Manager window, then edited and deleted from its list, against the
    /// connector service stand-in (stubs/ConnectorService) and, for OPC DA, the OPC Classic client service (LorsaTec) hosted
    /// here over the simulated OPC DA servers.
    /// </summary>
    [Collection("ui")]
    public class OpcS7DialogsTests : IDisposable
    {
        const string UaUrl = "opc.tcp://127.0.0.1:4841/line";
        readonly StandIn standIn;
        readonly ConnectorService.Store store;
        readonly BelmeTor window = new BelmeTor();
        readonly DialogDriver driver;

        public OpcS7DialogsTests(StandIn standIn)
        {
            this.standIn = standIn;
            store = standIn.Service.Store;
            store.Collection("connectors").Clear();
            store.Collection("datasources").Clear();
            BelmeTor.TARGETURL = "http://127.0.0.1:60005/connector";
            // The window resets the program's settings: the web app is the stand-in's again.
            Ui.Setting("WebApplicationURL", standIn.Url);
            common.read_properties("");
            IntPtr handle = window.Handle;
            driver = new DialogDriver(window);
        }

        public void Dispose()
        {
            driver.Dispose();
            window.Dispose();
        }

        static void Call(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, null });
        }

        static string[] Rows(ListView list, params int[] columns)
        {
            return list.Items.Cast<ListViewItem>().Select(i => string.Join(",", columns.Select(c => i.SubItems[c].Text))).ToArray();
        }

        static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        ListView DataSources => Ui.Field<ListView>(window, "listViewSavedDataSources");

        /// <summary>The saved data source of the collection; the messages shown tell why there is none.</summary>
        JObject Saved(string collection)
        {
            JObject saved = store.Collection("datasources").OfType<JObject>().FirstOrDefault(d => d["conf"] is JObject conf && (string)conf["collection"] == collection);
            Assert.True(saved != null, "No " + collection + "; shown:\n" + string.Join("\n", driver.Closed));
            return saved;
        }

        /// <summary>The window lists the connectors and data sources the stand-in holds.</summary>
        void LoadLists()
        {
            window.LoadConnectors();
            window.LoadDataSources();
            Assert.True(Ui.Pump(() => Ui.Field<ListView>(window, "listViewSavedConnectors").Items.Count == store.Collection("connectors").Count
                && DataSources.Items.Count == store.Collection("datasources").Count));
        }

        /// <summary>Picks the type and its first connector in the window's data-source type picker, and goes on.</summary>
        void Create(string type)
        {
            LoadLists();
            driver.On<DataSourceType>(picker =>
            {
                Ui.Field<ComboBox>(picker, "comboBoxDSType").SelectedItem = type;
                ComboBox connectors = Ui.Field<ComboBox>(picker, "comboBoxConnectors");
                if (type != "OPC-UA Server")
                {
                    Assert.True(Ui.Pump(() => connectors.Items.Count > 0));
                    connectors.SelectedIndex = 0;
                }
                Ui.Field<Button>(picker, "buttonNext").PerformClick();
                picker.Close();
            });
            Call(window, "buttonCreateDataSource_Click");
            driver.Check();
        }

        /// <summary>Selects the data source's row (of the type, and of the collection if given) in the window's list and presses the button.</summary>
        void OnRow(string handler, string dstype, string collection = null)
        {
            LoadLists();
            IntPtr handle = DataSources.Handle;
            DataSources.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == dstype && (collection == null || i.SubItems[7].Text == collection)).Selected = true;
            Call(window, handler);
            driver.Check();
        }

        /// <summary>Deletes the data source from the window's list; the window lists the data sources again at the end.</summary>
        void Delete(string dstype, string collection = null)
        {
            OnRow("buttonDeleteDataSource_Click", dstype, collection);
            Func<ListViewItem, bool> row = i => i.SubItems[2].Text == dstype && (collection == null || i.SubItems[7].Text == collection);
            Assert.True(Ui.Pump(() => !DataSources.Items.Cast<ListViewItem>().Any(row) && DataSources.Items.Count == store.Collection("datasources").Count), string.Join("\n", driver.Closed));
            Assert.DoesNotContain(driver.Closed, text => text.Contains("Error"));
            Assert.DoesNotContain(store.Collection("datasources").OfType<JObject>(), d => (string)d["dstype"] == dstype && (collection == null || (string)d["conf"]["collection"] == collection));
        }

        static void Same(string expected, JToken actual)
        {
            Assert.True(JToken.DeepEquals(JToken.Parse(expected), actual), actual?.ToString());
        }

        [Fact]
        public void OpcDaBrowsesTheClientServiceAndSavesEditsAndDeletesItsDataSourceAndImportedTags()
        {
            string server = Environment.MachineName + ".OpcSim.DA.1";
            store.Collection("connectors").Add(new JObject { ["index"] = 1, ["name"] = "DA1", ["type"] = "OPC-DA-NEW", ["connectorname"] = "OPC-DA-NEW",
                ["details"] = new JObject { ["projectname"] = "DA1", ["server_path"] = "localhost", ["opc_servername"] = server, ["opc_servername_sec"] = "", ["failover"] = "Hot" } });
            store.Collection("opc_da_tags").Clear();
            store.Collection("opc_da_tags").Add(new JObject { ["projectname"] = "DA1", ["opc_servername"] = server, ["itemName"] = "Manual.Level", ["type"] = "number" });
            RestWCFService client = new RestWCFService();
            int port = Ui.FreePort();
            using (WebServiceHost host = new WebServiceHost(client, new Uri("http://localhost:" + port + "/EvdeMexService/")))
            {
                host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;
                host.Open();
                Task.Run(() => client.StartRestService());
                Assert.True(Ui.Pump(() => typeof(RestWCFService).GetProperty("_OPCRedundancyAdaptor", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(client) != null));
                Common.opc_da_new_port_number = port.ToString();
                string configuration = Path.Combine(Path.GetDirectoryName(typeof(RestWCFService).Assembly.Location), "ClientConfiguration.xml");
                File.Delete(configuration);

                driver.On<OPC_DA>(dialog =>
                {
                    TreeView tree = Ui.Field<TreeView>(dialog, "treeView1");
                    Assert.True(Ui.Pump(() => tree.Nodes.Count == 3));
                    Assert.Equal(new[] { "Simulation", "Static", "Manual.Level" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    tree.Nodes[1].Checked = true;
                    tree.Nodes[2].Checked = true;
                    Ui.Field<Button>(dialog, "buttonAdd").PerformClick();
                    ListView list = Ui.Field<ListView>(dialog, "listViewUpdatedTagInfoList");
                    Assert.Equal(new[] { "Static.Bool1,bool", "Static.Int1,number", "Static.Float1,number", "Static.String1,string", "Manual.Level,number" }, Rows(list, 0, 1));
                    Ui.Field<ComboBox>(dialog, "comboBoxMedatataType").SelectedItem = "Archive";
                    Ui.Field<TextBox>(dialog, "textBoxSubsctiption").Text = "line1";
                    Ui.Field<TextBox>(dialog, "textBoxFrequency").Text = "1000";
                    Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                    driver.WaitFor("Metadata added in MongoDB.");
                    dialog.Close();
                });
                Create("OPC-DA-NEW");
                JObject saved = Saved("Archive-opc-line1");
                Assert.Equal(new[] { "Static.Bool1", "Static.Int1", "Static.Float1", "Static.String1", "Manual.Level", "Archive-opc-line1_TIMESTAMP" },
                    saved["conf"]["columninfo"].Select(c => (string)c["name"]));
                Assert.Equal(server, (string)saved["conf"]["path"]);
                Assert.Contains("<RedundancyPairName>DA1</RedundancyPairName>", File.ReadAllText(configuration));
                LoadLists();
                Assert.Equal("line1,OPC-DA-NEW,DA1,Archive-opc-line1", Assert.Single(Rows(DataSources, 5, 2, 3, 7)));

                // Edit: a tag off the list, a trigger, and an imported tag added and deleted again.
                driver.On<OPC_DA_Tags>(dialog =>
                {
                    Ui.Field<TextBox>(dialog, "textBoxTagName").Text = "Manual.Spare";
                    Ui.Field<ComboBox>(dialog, "comboBoxType").SelectedItem = "bool";
                    Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                    driver.WaitFor("Tag Manual.Spare saved successfully");
                });
                driver.On<OPC_DA_Trigger>(dialog =>
                {
                    Ui.Field<ComboBox>(dialog, "comboBoxTag").SelectedItem = "Static.Bool1";
                    Ui.Field<ComboBox>(dialog, "comboBoxTriggerType").SelectedItem = "Value";
                    Ui.Field<ComboBox>(dialog, "comboBoxCondition").SelectedIndex = 1;
                    Ui.Field<TextBox>(dialog, "textBoxThreshold").Text = "1";
                    Ui.Field<Button>(dialog, "buttonAdd").PerformClick();
                    Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                });
                driver.On<OPC_DA>(dialog =>
                {
                    ListView list = Ui.Field<ListView>(dialog, "listViewUpdatedTagInfoList");
                    Assert.True(Ui.Pump(() => list.Items.Count == 5));
                    Assert.Equal("line1", Ui.Field<TextBox>(dialog, "textBoxSubsctiption").Text);
                    list.Items[1].Checked = true;
                    Ui.Field<Button>(dialog, "buttonRemove").PerformClick();
                    Call(dialog, "linkLabelTrigger_LinkClicked");
                    Ui.Field<Button>(dialog, "buttonAddTag").PerformClick();
                    TreeView tree = Ui.Field<TreeView>(dialog, "treeView1");
                    Assert.True(Ui.Pump(() => tree.Nodes.Cast<TreeNode>().Any(n => n.Text == "Manual.Spare")));
                    tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Manual.Spare").Checked = true;
                    Ui.Field<Button>(dialog, "buttonRemoveTag").PerformClick();
                    driver.WaitFor("Tags Manual.Spare deleted successfully");
                    Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                    driver.WaitFor("Metadata updated in MongoDB!");
                    dialog.Close();
                });
                OnRow("buttonEditDataSource_Click", "OPC-DA-NEW");
                saved = Saved("Archive-opc-line1");
                Assert.DoesNotContain("Static.Int1", saved["conf"]["columninfo"].Select(c => (string)c["name"]));
                Same("[{ 'tagName': 'Static.Bool1', 'triggerType': 1, 'condition': 1, 'thresholdValue': '1' }]", saved["conf"]["triggers"]);
                Assert.Equal(new[] { "Manual.Level" }, store.Collection("opc_da_tags").Select(t => (string)t["itemName"]));

                Delete("OPC-DA-NEW");
                client.StopRestService();
            }
        }

        /// <summary>
        /// The OPC Classic client service's browse on a free port, which OPC_DA is set to: each browsed item path gets
        /// the items (a JSON array) that items gives for it, or fails where it gives null.
        /// </summary>
        static HttpListener Browse(Func<string, string> items)
        {
            int port = Ui.FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/EvdeMexService/");
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    string answer = items((string)JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd())["itemPath"]);
                    context.Response.StatusCode = answer == null ? 500 : 200;
                    byte[] body = Encoding.UTF8.GetBytes(new JObject { ["Items"] = JArray.Parse(answer ?? "[]") }.ToString());
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            OPC_DA.port = port.ToString();
            return listener;
        }

        [Fact]
        public void OpcDaAddsACheckedEmptyFolderWithoutBrowsingItAgainAndAgain()
        {
            // The client service's browse, over a folder Plant that holds one empty folder; past 20 browses it fails.
            int browses = 0;
            using (Browse(path => ++browses > 20 ? null : path == "" ? "[{ name: 'Plant', itemPath: 'Plant', type: 'folder' }]" : path == "Plant" ? "[{ name: 'Empty', itemPath: 'Plant.Empty', type: 'folder' }]" : "[]"))
            {
                OPC_DA da = new OPC_DA(window);
                da.Request["projectname"] = "DA1";
                da.Request["dstype"] = "OPC-DA-NEW";
                da.BrowseResult("DA1", 1);
                driver.On<OPC_DA>(dialog =>
                {
                    TreeView tree = Ui.Field<TreeView>(dialog, "treeView1");
                    tree.SelectedNode = tree.Nodes[0];
                    Call(dialog, "treeView1_DoubleClick");
                    tree.Nodes[0].Nodes[0].Checked = true;
                    Ui.Field<Button>(dialog, "buttonAdd").PerformClick();
                    dialog.Close();
                });
                da.ShowDialog();
                driver.Check();
                Assert.True(browses == 4, browses + " browses; shown:\n" + string.Join("\n", driver.Closed));
                Assert.Empty(Ui.Field<ListView>(da, "listViewUpdatedTagInfoList").Items);
            }
        }

        [Fact]
        public void OpcDaSaveTellsOfAProblemWhenTheConnectorServiceIsDown()
        {
            driver.On<OPC_DA>(dialog =>
            {
                Ui.Field<ListView>(dialog, "listViewUpdatedTagInfoList").Items.Add(new ListViewItem(new[] { "Static.Int1", "number", "none", "none", "Static.Int1", "none", "none", "none" }));
                Ui.Field<ComboBox>(dialog, "comboBoxMedatataType").SelectedItem = "Archive";
                Ui.Field<TextBox>(dialog, "textBoxSubsctiption").Text = "line1";
                Ui.Field<TextBox>(dialog, "textBoxFrequency").Text = "1000";
                BelmeTor.TARGETURL = "http://127.0.0.1:" + Ui.FreePort() + "/connector";
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                driver.WaitFor("Problem in creating metadata in MongoDB!");
                dialog.Close();
            });
            OPC_DA da = new OPC_DA(window);
            da.Request["projectname"] = "DA1";
            da.Request["dstype"] = "OPC-DA-NEW";
            da.ShowDialog();
            driver.Check();
        }

        [Fact]
        public void OpcDaKeepsTheRowOfAnImportedTagWhoseDeleteIsDeclinedAfterAnotherWasDeleted()
        {
            store.Collection("opc_da_tags").Clear();
            foreach (string name in new[] { "Manual.A", "Manual.B" })
                store.Collection("opc_da_tags").Add(new JObject { ["projectname"] = "DA1", ["opc_servername"] = "Sim", ["itemName"] = name, ["type"] = "number" });
            store.Collection("datasources").Add(JObject.Parse("{ 'id': '8', 'dstype': 'OPC-DA-NEW', 'conf': { 'dbname': 'DA1', 'collection': 'Archive-opc-b', 'columninfo': [ { 'name': 'Manual.B' } ] } }"));
            driver.On<OPC_DA>(dialog =>
            {
                TreeView tree = Ui.Field<TreeView>(dialog, "treeView1");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 2));
                ListView list = Ui.Field<ListView>(dialog, "listViewUpdatedTagInfoList");
                foreach (TreeNode node in tree.Nodes)
                {
                    list.Items.Add(new ListViewItem(new[] { node.Text, "number", "none", "none", node.Text, "none", "none", "none" }));
                    node.Checked = true;
                }
                Ui.Field<Button>(dialog, "buttonRemoveTag").PerformClick();
                driver.WaitFor("Manual.Bis present in metadata.");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 1));
                Assert.Equal(new[] { "Manual.B" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                dialog.Close();
            });
            OPC_DA da = new OPC_DA(window);
            da.Request["projectname"] = "DA1";
            da.Request["opc_servername"] = "Sim";
            da.Request["dstype"] = "OPC-DA-NEW";
            da.ShowDialog();
            driver.Check();
            Assert.Equal(new[] { "Manual.B" }, store.Collection("opc_da_tags").Select(t => (string)t["itemName"]));
        }

        [Fact]
        public void OpcDaEditOffersTheBoolColumnsAsTriggersByItemPathAndSelectsTheSavedOne()
        {
            store.Collection("datasources").Add(JObject.Parse("{ 'id': '9', 'dstype': 'OPC-DA-NEW', 'type': 'Archive', 'conf': { 'table': 'line1', 'dbname': 'DA1', 'collection': 'Archive-opc-line1', 'columninfo': [ "
                + "{ 'name': 'Static.Bool1', 'itemName': 'Bool1', 'type': 'bool', 'property': 'none', 'format': 'none', 'isMatchColumn': false, 'isenddate': false, 'isstartdate': false } ] }, "
                + "'tags': { 'firsttag': 'Static.Bool1', 'secontag': '', 'condition': true } }"));
            OPC_DA da = new OPC_DA(window);
            da.Request["projectname"] = "DA1";
            da.Request["opc_servername"] = "Sim";
            da.Request["collection"] = "Archive-opc-line1";
            da.metadata(da.Request);
            Assert.True(Ui.Pump(() => Ui.Field<ListView>(da, "listViewUpdatedTagInfoList").Items.Count == 1));
            ComboBox trigger = Ui.Field<ComboBox>(da, "comboBoxTrigger1");
            Assert.Equal(new[] { "None", "Static.Bool1" }, trigger.Items.Cast<string>());
            Assert.Equal("Static.Bool1", trigger.SelectedItem);
        }

        [Fact]
        public void OpcDaEditTellsOfAFailureWhenTheConnectorServiceIsDown()
        {
            driver.On<OPC_DA>(dialog =>
            {
                BelmeTor.TARGETURL = "http://127.0.0.1:" + Ui.FreePort() + "/connector";
                dialog.metadata(dialog.Request);
                driver.WaitFor("Metadata could not be loaded!");
                dialog.Close();
            });
            OPC_DA da = new OPC_DA(window);
            da.Request["projectname"] = "DA1";
            da.Request["opc_servername"] = "Sim";
            da.Request["collection"] = "Archive-opc-line1";
            da.ShowDialog();
            driver.Check();
        }

        [Fact]
        public void OpcDaExpandsTheCheckedNodesWhenNoNodeIsSelected()
        {
            using (Browse(path => path == "" ? "[{ name: 'Plant', itemPath: 'Plant', type: 'folder' }]" : path == "Plant" ? "[{ name: 'Tag1', itemPath: 'Plant.Tag1', type: 'number' }]" : "[]"))
            {
                OPC_DA da = new OPC_DA(window);
                da.Request["projectname"] = "DA1";
                da.BrowseResult("DA1", 1);
                Call(da, "SelectAllTags_Click");
                Call(da, "buttonExpand_Click");
                Assert.Equal(new[] { "Tag1" }, Ui.Field<TreeView>(da, "treeView1").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void OpcDaDoubleClickOnTheTreeWithNoNodeSelectedDoesNothing()
        {
            OPC_DA da = new OPC_DA(window);
            Call(da, "treeView1_DoubleClick");
            Assert.Empty(Ui.Field<TreeView>(da, "treeView1").Nodes);
        }

        [Fact]
        public void OpcDaCollapseWithNoNodeSelectedDoesNothing()
        {
            using (Browse(path => path == "" ? "[{ name: 'Plant', itemPath: 'Plant', type: 'folder' }]" : "[]"))
            {
                OPC_DA da = new OPC_DA(window);
                da.Request["projectname"] = "DA1";
                da.BrowseResult("DA1", 1);
                TreeView tree = Ui.Field<TreeView>(da, "treeView1");
                Assert.Null(tree.SelectedNode);
                Call(da, "buttonCollapse_Click");
                Assert.Single(tree.Nodes);
            }
        }

        [Fact]
        public void OpcDaEditOfAnAlarmDataSourceListsItsTagsWithoutTheTimeStampColumnItsSaveAdds()
        {
            store.Collection("datasources").Add(JObject.Parse("{ 'id': '9', 'dstype': 'OPC-DA-NEW', 'type': 'Alarm', 'frequency': '1000', 'conf': { 'table': 'line1', 'dbname': 'DA1', 'collection': 'Alarm-opc-line1', 'columninfo': [ "
                + "{ 'name': 'Static.Int1', 'itemName': 'Int1', 'type': 'number', 'property': 'none', 'format': 'none', 'isMatchColumn': false, 'isenddate': false, 'isstartdate': false }, "
                + "{ 'name': 'TimeStamp', 'itemName': 'TimeStamp', 'type': 'time', 'property': 'sort', 'format': 'none', 'isMatchColumn': false, 'isenddate': false, 'isstartdate': false } ] } }"));
            OPC_DA da = new OPC_DA(window);
            da.Request["projectname"] = "DA1";
            da.Request["opc_servername"] = "Sim";
            da.Request["collection"] = "Alarm-opc-line1";
            da.metadata(da.Request);
            Assert.True(Ui.Pump(() => Ui.Field<TextBox>(da, "textBoxFrequency").Text == "1000"));
            Assert.Equal(new[] { "Static.Int1" }, Rows(Ui.Field<ListView>(da, "listViewUpdatedTagInfoList"), 0));
        }

        [Fact]
        public void OpcUaBrowsesItsServerWithFilterAndAlarmsAndSavesEditsAndDeletesItsDataSource()
        {
            store.Collection("connectors").Add(new JObject { ["index"] = 2, ["name"] = "UA1", ["type"] = "OPC-UA", ["connectorname"] = "OPC-UA",
                ["details"] = new JObject { ["projectname"] = "UA1", ["url"] = UaUrl, ["server_path"] = "127.0.0.1", ["portnumber"] = "4841", ["opc_servername"] = "line" } });
            store.Collection("opcua_address_spaces").Clear();
            store.Collection("opcua_address_spaces").Add(JObject.Parse(@"{ 'url': '" + UaUrl + @"', 'root': { 'nodeId': 'i=85', 'name': 'Objects', 'nodeType': '1', 'children': [
                { 'nodeId': 'ns=2;s=Line', 'name': 'Line', 'nodeType': '1', 'children': [
                    { 'nodeId': 'ns=2;s=Line.Temp', 'name': 'Temp', 'nodeType': '2', 'type': 'number' },
                    { 'nodeId': 'ns=2;s=Line.Run', 'name': 'Run', 'nodeType': '2', 'type': 'bool' },
                    { 'nodeId': 'ns=2;s=Line.Batch', 'name': 'Batch', 'nodeType': '2', 'type': 'text' } ] } ] } }"));

            driver.On<OPCUA_Filter>(dialog =>
            {
                Ui.Field<ComboBox>(dialog, "comboBoxColumnName").SelectedItem = "Line.Temp";
                Ui.Field<ComboBox>(dialog, "comboBoxCondition").SelectedItem = "more than";
                Ui.Field<TextBox>(dialog, "textBoxValue").Text = "50";
                Ui.Field<Button>(dialog, "buttonAdd").PerformClick();
                Ui.Field<Button>(dialog, "buttonSaveFilter").PerformClick();
                Ui.Field<Button>(dialog, "buttonSaveFilter").PerformClick();
                dialog.Close();
            });
            driver.On<OPCUA_Alarm_Add>(dialog =>
            {
                Ui.Field<ComboBox>(dialog, "comboBoxTagName").SelectedItem = "Line.Temp";
                Ui.Field<ComboBox>(dialog, "comboBoxOperator").SelectedItem = ">";
                Ui.Field<TextBox>(dialog, "textBoxValue").Text = "80";
                Ui.Field<TextBox>(dialog, "textBoxAlarmText").Text = "Too hot";
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
            });
            driver.On<OPCUA_Alarms>(dialog =>
            {
                Assert.True(Ui.Pump(() => dialog.OPCAlarmRequest.ContainsKey("operation")));
                Ui.Field<Button>(dialog, "buttonCreateAlarm").PerformClick();
                Ui.Field<TextBox>(dialog, "textBoxCollectionName").Text = "line_alarms";
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                driver.WaitFor("Metadata saved successfully");
                dialog.Close();
            });
            driver.On<OPC_UA>(dialog =>
            {
                TreeView tree = Ui.Field<TreeView>(dialog, "treeView1");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 1));
                tree.SelectedNode = tree.Nodes[0];
                Call(dialog, "treeView1_DoubleClick");
                Assert.True(Ui.Pump(() => tree.Nodes[0].Nodes.Count == 3));
                tree.Nodes[0].Checked = true;
                Ui.Field<Button>(dialog, "buttonAdd").PerformClick();
                ListView list = Ui.Field<ListView>(dialog, "listViewUpdatedTagInfoList");
                Assert.True(Ui.Pump(() => list.Items.Count == 3));
                Assert.Equal(new[] { "Line.Temp,number,ns=2;s=Line.Temp", "Line.Run,bool,ns=2;s=Line.Run", "Line.Batch,text,ns=2;s=Line.Batch" }, Rows(list, 0, 1, 4));
                // OPC UA offers no "sort" property (its service adds the sort column); the other dialogs still do.
                Assert.DoesNotContain("sort", Ui.Field<ComboBox>(dialog, "comboBoxColumnProperty").Items.Cast<string>());
                Assert.Contains("sort", (List<string>)common.properties_datasource.DataSource);
                list.Items[2].Checked = true;
                Ui.Field<ComboBox>(dialog, "comboBoxColumnProperty").SelectedItem = "batch";
                Ui.Field<Button>(dialog, "buttonUpdateColumnDetails").PerformClick();
                Ui.Field<ComboBox>(dialog, "comboBoxMedatataType").SelectedItem = "Batch";
                Ui.Field<ComboBox>(dialog, "comboBox1").SelectedItem = "Filter";
                Call(dialog, "label5_Click");
                Assert.Single(dialog.GroupingFilterItems);
                Ui.Field<Button>(dialog, "buttonAlarm").PerformClick();
                dialog.Collection = "line";
                dialog.Frequency = "5";
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                driver.WaitFor("Metadata are created successfully");
                dialog.Close();
            });
            Create("OPC-UA");
            JObject saved = Saved("Batch-opcua-line");
            Assert.Equal(new[] { "Line.Temp,none,ns=2;s=Line.Temp", "Line.Run,none,ns=2;s=Line.Run", "Line.Batch,batch,ns=2;s=Line.Batch" },
                saved["conf"]["columninfo"].Take(3).Select(c => c["name"] + "," + c["property"] + "," + c["opcua_conf"]["node_id"]));
            Same("[{ 'column_name': 'Line.Temp', 'operator': 'more than', 'values': [50] }]", saved["batch_end_condition"]["column_filters"]);
            JObject alarms = Saved("Alarm-opcua-line_alarms");
            Assert.Equal(UaUrl, (string)alarms["conf"]["dbname"]);
            Same("[{ 'node_id': 'ns=2;s=Line.Temp', 'text': 'Too hot', 'type': '>', 'value': '80', 'name': 'Line.Temp' }]", alarms["alarm_conf"]);

            driver.On<OPC_UA>(dialog =>
            {
                ListView list = Ui.Field<ListView>(dialog, "listViewUpdatedTagInfoList");
                Assert.True(Ui.Pump(() => list.Items.Count == 3));
                dialog.Frequency = "10";
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                driver.WaitFor("Metadata are created successfully");
                dialog.Close();
            });
            OnRow("buttonEditDataSource_Click", "OPC-UA", "Batch-opcua-line");
            saved = Saved("Batch-opcua-line");
            Assert.Equal(10, (int)saved["trigger_data"]["interval"]);
            Assert.Equal("127.0.0.1,line", saved["conf"]["ip"] + "," + saved["conf"]["path"]);

            Delete("OPC-UA", "Batch-opcua-line");
        }

        [Fact]
        public void OpcUaExpandLoadsEveryLevelBelowACheckedNode()
        {
            store.Collection("connectors").Add(new JObject { ["index"] = 2, ["name"] = "UA1", ["type"] = "OPC-UA", ["connectorname"] = "OPC-UA",
                ["details"] = new JObject { ["projectname"] = "UA1", ["url"] = UaUrl, ["server_path"] = "127.0.0.1", ["portnumber"] = "4841", ["opc_servername"] = "line" } });
            store.Collection("opcua_address_spaces").Clear();
            store.Collection("opcua_address_spaces").Add(JObject.Parse(@"{ 'url': '" + UaUrl + @"', 'root': { 'nodeId': 'i=85', 'name': 'Objects', 'nodeType': '1', 'children': [
                { 'nodeId': 'ns=2;s=Plant', 'name': 'Plant', 'nodeType': '1', 'children': [ { 'nodeId': 'ns=2;s=Line', 'name': 'Line', 'nodeType': '1', 'children': [
                    { 'nodeId': 'ns=2;s=Line.Temp', 'name': 'Temp', 'nodeType': '2', 'type': 'number' } ] } ] } ] } }"));
            driver.On<OPC_UA>(dialog =>
            {
                TreeView tree = Ui.Field<TreeView>(dialog, "treeView1");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 1));
                tree.SelectedNode = tree.Nodes[0];
                tree.Nodes[0].Checked = true;
                Ui.Field<Button>(dialog, "buttonExpandNodes").PerformClick();
                Assert.True(Ui.Pump(() => All(tree.Nodes).Any(n => n.FullPath == "Plant.Line.Temp")), string.Join(", ", All(tree.Nodes).Select(n => n.FullPath)));
                dialog.Close();
            });
            Create("OPC-UA");
        }

        [Fact]
        public void OpcUaBrowsesCollapsesAndExpandsWithNoNodeSelected()
        {
            store.Collection("connectors").Add(new JObject { ["index"] = 2, ["name"] = "UA1", ["type"] = "OPC-UA", ["connectorname"] = "OPC-UA",
                ["details"] = new JObject { ["projectname"] = "UA1", ["url"] = UaUrl, ["server_path"] = "127.0.0.1", ["portnumber"] = "4841", ["opc_servername"] = "line" } });
            store.Collection("opcua_address_spaces").Clear();
            store.Collection("opcua_address_spaces").Add(JObject.Parse(@"{ 'url': '" + UaUrl + @"', 'root': { 'nodeId': 'i=85', 'name': 'Objects', 'nodeType': '1', 'children': [
                { 'nodeId': 'ns=2;s=Line', 'name': 'Line', 'nodeType': '1', 'children': [ { 'nodeId': 'ns=2;s=Line.Temp', 'name': 'Temp', 'nodeType': '2', 'type': 'number' } ] } ] } }"));
            driver.On<OPC_UA>(dialog =>
            {
                TreeView tree = Ui.Field<TreeView>(dialog, "treeView1");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 1));
                Assert.Null(tree.SelectedNode);
                Call(dialog, "treeView1_DoubleClick");
                Ui.Field<Button>(dialog, "buttonCollapse").PerformClick();
                tree.Nodes[0].Checked = true;
                Ui.Field<Button>(dialog, "buttonExpandNodes").PerformClick();
                Assert.True(Ui.Pump(() => All(tree.Nodes).Any(n => n.FullPath == "Line.Temp")), string.Join("\n", driver.Closed));
                dialog.Close();
            });
            Create("OPC-UA");
        }

        [Fact]
        public void OpcUaEditTellsOfAFailureWhenTheConnectorServiceIsDown()
        {
            BelmeTor.TARGETURL = "http://127.0.0.1:" + Ui.FreePort() + "/connector";
            driver.On<OPC_UA>(dialog =>
            {
                Assert.True(Ui.Pump(() => driver.Closed.Count > 0));
                dialog.Close();
            });
            OPC_UA opc = new OPC_UA(window);
            opc.Request["operationtype"] = "UPDATE";
            opc.ShowDialog();
            driver.Check();
            Assert.StartsWith("MessageBox", Assert.Single(driver.Closed));
        }

        [Fact]
        public void OpcUaListsATagWithTheNodeIdsBackslashAsTheServerGivesIt()
        {
            store.Collection("connectors").Add(new JObject { ["index"] = 2, ["name"] = "UA1", ["type"] = "OPC-UA", ["connectorname"] = "OPC-UA",
                ["details"] = new JObject { ["projectname"] = "UA1", ["url"] = UaUrl, ["server_path"] = "127.0.0.1", ["portnumber"] = "4841", ["opc_servername"] = "line" } });
            store.Collection("opcua_address_spaces").Clear();
            store.Collection("opcua_address_spaces").Add(JObject.Parse(@"{ 'url': '" + UaUrl + @"', 'root': { 'nodeId': 'i=85', 'name': 'Objects', 'nodeType': '1', 'children': [
                { 'nodeId': 'ns=2;s=Plant\\Line', 'name': 'Line', 'nodeType': '1', 'children': [
                    { 'nodeId': 'ns=2;s=Plant\\Line.Temp', 'name': 'Temp', 'nodeType': '2', 'type': 'number' } ] } ] } }"));
            driver.On<OPC_UA>(dialog =>
            {
                TreeView tree = Ui.Field<TreeView>(dialog, "treeView1");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 1));
                tree.SelectedNode = tree.Nodes[0];
                Call(dialog, "treeView1_DoubleClick");
                Assert.True(Ui.Pump(() => tree.Nodes[0].Nodes.Count == 1));
                tree.Nodes[0].Nodes[0].Checked = true;
                Ui.Field<Button>(dialog, "buttonAdd").PerformClick();
                ListView list = Ui.Field<ListView>(dialog, "listViewUpdatedTagInfoList");
                Assert.True(Ui.Pump(() => list.Items.Count == 1));
                Assert.Equal("Line.Temp,ns=2;s=Plant\\Line.Temp", Assert.Single(Rows(list, 0, 4)));
                dialog.Close();
            });
            Create("OPC-UA");
        }

        [Fact]
        public void OpcUaFilterKeepsTheChosenColumnWhenOtherTextIsTyped()
        {
            OPC_UA owner = new OPC_UA(window);
            driver.On<OPCUA_Filter>(dialog =>
            {
                ComboBox column = Ui.Field<ComboBox>(dialog, "comboBoxColumnName");
                column.SelectedItem = "Line.Temp";
                column.Text = "Temp";
                Ui.Field<ComboBox>(dialog, "comboBoxCondition").SelectedItem = "more than";
                Ui.Field<TextBox>(dialog, "textBoxValue").Text = "50";
                Ui.Field<Button>(dialog, "buttonAdd").PerformClick();
                Ui.Field<Button>(dialog, "buttonSaveFilter").PerformClick();
                dialog.Close();
            });
            OPCUA_Filter filter = new OPCUA_Filter(owner);
            filter.ColumnList["Line.Temp"] = "number";
            filter.ShowDialog();
            driver.Check();
            Same("[{ 'column_name': 'Line.Temp', 'operator': 'more than', 'values': [50] }]", JToken.FromObject(owner.GroupingFilterItems));
        }

        [Fact]
        public void OpcUaFilterAddsNoNumberRuleWhoseValueIsNoWholeNumber()
        {
            OPC_UA owner = new OPC_UA(window);
            driver.On<OPCUA_Filter>(dialog =>
            {
                Ui.Field<ComboBox>(dialog, "comboBoxColumnName").SelectedItem = "Line.Temp";
                Ui.Field<ComboBox>(dialog, "comboBoxCondition").SelectedItem = "more than";
                Ui.Field<TextBox>(dialog, "textBoxValue").Text = "50.5";
                Ui.Field<Button>(dialog, "buttonAdd").PerformClick();
                Assert.Equal(Color.Red, Ui.Field<Label>(dialog, "labelValue").ForeColor);
                Assert.Empty(Ui.Field<ListView>(dialog, "listView1").Items);
                dialog.Close();
            });
            OPCUA_Filter filter = new OPCUA_Filter(owner);
            filter.ColumnList["Line.Temp"] = "number";
            filter.ShowDialog();
            driver.Check();
        }

        [Fact]
        public void OpcUaMetadataAddsATagWhoseNameBeginsAnotherRowsText()
        {
            OPC_UA_Metadata dialog = new OPC_UA_Metadata(window);
            dialog.Show();
            ListView source = Ui.Field<ListView>(dialog, "listViewSourceTagList"), chosen = Ui.Field<ListView>(dialog, "listViewUpdatedTagList");
            source.Items.Add(new ListViewItem(new[] { "ns=2;s=Date", "Date", "ns=2;s=Date", "number" })).Selected = true;
            Ui.Field<Button>(dialog, "buttonAdd").PerformClick();
            source.Items.Add(new ListViewItem(new[] { "ns=2;s=Dat", "Dat", "ns=2;s=Dat", "number" }));
            Ui.Field<Button>(dialog, "buttonAddAll").PerformClick();
            Assert.Equal(new[] { "Date_Time", "Date", "Dat" }, chosen.Items.Cast<ListViewItem>().Select(i => i.Text));
            dialog.Close();
        }

        [Fact]
        public void OpcUaServerPublishesAStoredCollectionWithItsSortColumnAndKeepsItsNestedTagsOnEdit()
        {
            store.Collection("datasources").Add(JObject.Parse(@"{ 'id': '7', 'dstype': 'OPC-UA', 'type': 'Archive', 'conf': { 'table': 'line', 'dbname': '" + UaUrl + @"', 'path': 'line',
                'collection': 'Archive-opcua-line', 'columninfo': [ { 'name': 'Line\\Temp', 'type': 'number', 'property': 'none' }, { 'name': 'Line\\Run', 'type': 'bool', 'property': 'none' },
                    { 'name': 'Archive-opcua-line_TIMESTAMP', 'type': 'time', 'property': 'sort' } ] } }"));
            Func<OPCUAServer, TreeNode> temp = dialog => All(Ui.Field<TreeView>(dialog, "treeViewTags").Nodes).Single(n => n.FullPath == "\\Line\\Temp");
            driver.On<OPCUAServer>(dialog =>
            {
                Ui.Field<ComboBox>(dialog, "comboBoxListDatasources").SelectedItem = "Archive-opcua-line";
                ComboBox sort = Ui.Field<ComboBox>(dialog, "comboBoxSortColumn");
                Assert.Equal("Archive-opcua-line_TIMESTAMP_EP", sort.SelectedItem);
                sort.SelectedIndex = -1;
                temp(dialog).Checked = true;
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                Assert.Equal(Color.Red, Ui.Field<Label>(dialog, "label4").ForeColor);
                Assert.Single(store.Collection("datasources"));
                sort.SelectedIndex = 0;
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                driver.WaitFor("Configuration is saved in Database!");
            });
            Create("OPC-UA Server");
            driver.WaitFor("Configuration is saved in Database!");
            JObject saved = store.Collection("datasources").OfType<JObject>().Single(d => (string)d["dstype"] == "OPCUAServer");
            Assert.Equal("Archive-opcua-line,Archive-opcua-line_TIMESTAMP_EP,Line\\Temp",
                saved["conf"]["collection"] + "," + saved["conf"]["TimestampKey"] + "," + string.Join(";", saved["conf"]["columninfo"].Select(c => (string)c["name"])));

            driver.On<OPCUAServer>(dialog =>
            {
                Assert.True(Ui.Pump(() => Ui.Field<TreeView>(dialog, "treeViewTags").Nodes.Count > 0));
                Assert.True(temp(dialog).Checked);
                All(Ui.Field<TreeView>(dialog, "treeViewTags").Nodes).Single(n => n.FullPath == "\\Line\\Run").Checked = true;
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                driver.WaitFor("Configuration updated in Database!");
            });
            OnRow("buttonEditDataSource_Click", "OPCUAServer");
            Assert.Equal(new[] { "Line\\Temp", "Line\\Run" }, saved["conf"]["columninfo"].Select(c => (string)c["name"]));

            Delete("OPCUAServer");
        }

        [Fact]
        public void OpcUaServerPublishAllClearsTheTicksOfNestedTags()
        {
            store.Collection("datasources").Add(JObject.Parse(@"{ 'id': '7', 'dstype': 'OPC-UA', 'type': 'Archive', 'conf': { 'table': 'line', 'dbname': '" + UaUrl + @"', 'path': 'line',
                'collection': 'Archive-opcua-line', 'columninfo': [ { 'name': 'Line\\Temp', 'type': 'number', 'property': 'none' },
                    { 'name': 'Archive-opcua-line_TIMESTAMP', 'type': 'time', 'property': 'sort' } ] } }"));
            driver.On<OPCUAServer>(dialog =>
            {
                Ui.Field<ComboBox>(dialog, "comboBoxListDatasources").SelectedItem = "Archive-opcua-line";
                // The folder Line ticked, which ticks its tag, then "Publish All Tags".
                TreeNode line = Ui.Field<TreeView>(dialog, "treeViewTags").Nodes[0].Nodes["Line"];
                line.Checked = line.Nodes[0].Checked = true;
                Ui.Field<CheckBox>(dialog, "checkBoxSelectAllTags").Checked = true;
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                driver.WaitFor("Configuration is saved in Database!");
            });
            Create("OPC-UA Server");
            driver.WaitFor("Configuration is saved in Database!");
            driver.Check();
            Assert.Empty(store.Collection("datasources").OfType<JObject>().Single(d => (string)d["dstype"] == "OPCUAServer")["conf"]["columninfo"]);
        }

        [Fact]
        public void OpcUaServerSaveTellsOfAFailureWhenTheConnectorServiceIsDown()
        {
            store.Collection("datasources").Add(JObject.Parse(@"{ 'id': '7', 'dstype': 'OPC-UA', 'type': 'Archive', 'conf': { 'table': 'line', 'dbname': '" + UaUrl + @"', 'path': 'line',
                'collection': 'Archive-opcua-line', 'columninfo': [ { 'name': 'Archive-opcua-line_TIMESTAMP', 'type': 'time', 'property': 'sort' } ] } }"));
            driver.On<OPCUAServer>(dialog =>
            {
                Ui.Field<ComboBox>(dialog, "comboBoxListDatasources").SelectedItem = "Archive-opcua-line";
                typeof(OPCUAServer).GetField("TARGETURL", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, "http://127.0.0.1:" + Ui.FreePort() + "/connector");
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                driver.WaitFor("Configuration update operation is failed!");
            });
            Create("OPC-UA Server");
            driver.WaitFor("Configuration update operation is failed!");
            driver.Check();
            Assert.DoesNotContain(store.Collection("datasources").OfType<JObject>(), d => (string)d["dstype"] == "OPCUAServer");
        }

        [Fact]
        public void OpcUaServerEditTellsOfAFailureWhenTheConnectorServiceIsDown()
        {
            BelmeTor.TARGETURL = "http://127.0.0.1:" + Ui.FreePort() + "/connector";
            driver.On<OPCUAServer>(dialog =>
            {
                driver.WaitFor("Configuration could not be loaded!");
                dialog.Close();
            });
            OPCUAServer server = new OPCUAServer(window);
            server.GetMetadata("7");
            server.ShowDialog();
            driver.Check();
        }

        [Fact]
        public void S7TcpTagsAndTriggersAreConfiguredAndItsDataSourceSavedEditedAndDeleted()
        {
            store.Collection("connectors").Add(new JObject { ["index"] = 3, ["name"] = "PLC1", ["type"] = "S7-TCP", ["connectorname"] = "S7-TCP", ["details"] = new JObject { ["projectname"] = "PLC1" } });
            store.Collection("s7_tags").Clear();
            foreach (string tag in new[] { "T1,Int", "T10,Int", "Run,Bool" })
                store.Collection("s7_tags").Add(JObject.Parse("{ 'projectname': 'PLC1', 'name': '" + tag.Split(',')[0] + "', 'data_type': '" + tag.Split(',')[1]
                    + "', 'address': '127.0.0.1', 'database': 1, 'tag_address': 0, 'rack': 0, 'slot': 1, 'port': 102, 'size': 0, 'property': 'none', 'format': 'none' }"));

            driver.On<S7_TCP_Tags>(dialog =>
            {
                string[] values = { "Speed", "Real", "127.0.0.1", "1", "4", "0", "1", "102", "0" };
                string[] fields = { "Name", "DataType", "Address", "Database", "TagAddress", "Rack", "Slot", "Port", "Size" };
                for (int i = 0; i < fields.Length; i++)
                    Ui.Field<TextBox>(dialog, "textBox" + fields[i]).Text = values[i];
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                driver.WaitFor("Tag Speed saved successfully");
            });
            driver.On<S7_TCP_Trigger_Config>(dialog =>
            {
                Ui.Field<ComboBox>(dialog, "comboBox_Trigger1").SelectedItem = "Run";
                Ui.Field<ComboBox>(dialog, "comboBoxCondition").SelectedItem = "Rising";
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                dialog.Close();
            });
            driver.On<S7_TCP_Metadata>(dialog =>
            {
                ListView tags = Ui.Field<ListView>(dialog, "listviewTagInfoList");
                Assert.True(Ui.Pump(() => tags.Items.Count == 3));
                Ui.Field<Button>(dialog, "buttonAddTag").PerformClick();
                Assert.True(Ui.Pump(() => tags.Items.Count == 4));
                Ui.Field<Button>(dialog, "buttonAddAll").PerformClick();
                ListView list = Ui.Field<ListView>(dialog, "listViewUpdatedTagInfoList");
                // Removing T1 takes T1 off the list, not T10, whose name begins the same.
                list.Items.Cast<ListViewItem>().Single(i => i.Text == "T1").Selected = true;
                Ui.Field<Button>(dialog, "buttonRemove").PerformClick();
                Assert.Equal(new[] { "T10,number", "Run,bool", "Speed,number" }, Rows(list, 0, 1));
                Ui.Field<RadioButton>(dialog, "radioButtonTriggers").Checked = true;
                Call(dialog, "label_triggerCondition_Click");
                Ui.Field<ComboBox>(dialog, "comboBoxMedatataType").SelectedItem = "Archive";
                Ui.Field<TextBox>(dialog, "textBoxCollectionName").Text = "line1";
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                driver.WaitFor("Metadata are created successfully");
                dialog.Close();
            });
            Create("S7-TCP");
            JObject saved = Saved("Archive-s7-line1");
            Assert.Equal(new[] { "T10", "Run", "Speed", "Archive-s7-line1_TIMESTAMP" }, saved["conf"]["columninfo"].Select(c => (string)c["name"]));
            Assert.Equal("triggered,Run,Rising", saved["trigger_data"]["type"] + "," + saved["trigger_data"]["tags"][0]["name"] + "," + saved["trigger_data"]["tags"][0]["type"]);
            LoadLists();
            Assert.Equal("line1,S7-TCP,PLC1", Assert.Single(Rows(DataSources, 5, 2, 3)));

            driver.On<S7_TCP_Tags>(dialog =>
            {
                Ui.Field<TextBox>(dialog, "textBoxDatabase").Text = "2";
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                driver.WaitFor("Tag Speed saved successfully");
            });
            driver.On<S7_TCP_Trigger_Change_Config>(dialog =>
            {
                Ui.Field<ComboBox>(dialog, "comboBox_Trigger1").SelectedItem = "Speed";
                Ui.Field<ComboBox>(dialog, "comboBox_Trigger2").SelectedItem = "none";
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                dialog.Close();
            });
            driver.On<S7_TCP_Trigger_Batch_Config>(dialog =>
            {
                Ui.Field<TextBox>(dialog, "textBoxDefaultInterval").Text = "5";
                Ui.Field<ComboBox>(dialog, "comboBoxRunningTag").SelectedItem = "Run";
                Ui.Field<ComboBox>(dialog, "comboBoxIntervalTag").SelectedItem = "Speed";
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                dialog.Close();
            });
            driver.On<S7_TCP_Metadata>(dialog =>
            {
                ListView tags = Ui.Field<ListView>(dialog, "listviewTagInfoList");
                ListView list = Ui.Field<ListView>(dialog, "listViewUpdatedTagInfoList");
                Assert.True(Ui.Pump(() => tags.Items.Count == 4 && list.Items.Count == 3));
                Assert.Equal("Run", dialog.triggers_details["Trigger1"].ToString());
                tags.Items.Cast<ListViewItem>().Single(i => i.Text == "Speed").Selected = true;
                Ui.Field<Button>(dialog, "buttonEditTag").PerformClick();
                tags.Items.Cast<ListViewItem>().Single(i => i.Text == "T10").Selected = true;
                Ui.Field<Button>(dialog, "buttonRemoveTag").PerformClick();
                driver.WaitFor("Tags deleted successfully");
                Ui.Field<RadioButton>(dialog, "radioButtonChanged").Checked = true;
                Call(dialog, "label_triggerCondition_Click");
                Assert.Equal("Speed", dialog.triggers_details["Trigger1"].ToString());
                Ui.Field<RadioButton>(dialog, "radioButtonBatch").Checked = true;
                Call(dialog, "label_triggerCondition_Click");
                Ui.Field<Button>(dialog, "buttonSave").PerformClick();
                driver.WaitFor("Metadata are created successfully");
                dialog.Close();
            });
            OnRow("buttonEditDataSource_Click", "S7-TCP");
            saved = Saved("Archive-s7-line1");
            Assert.Equal("batch,5,Run,Speed", string.Join(",", new[] { "type", "default_interval", "running_tag", "interval_tag" }.Select(k => saved["trigger_data"][k])));
            Assert.Equal(new[] { "T1,1", "Run,1", "Speed,2" }, store.Collection("s7_tags").Select(t => t["name"] + "," + t["database"]));

            Delete("S7-TCP");
        }
    }
}
