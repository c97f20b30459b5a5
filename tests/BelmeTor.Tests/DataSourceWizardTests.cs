using Newtonsoft.Json.Linq;
using Org.Eclipse.Tahu.Protobuf;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelmeTor.Tests
{
    /// <summary>
    /// Drives the dialogs that a screen opens with ShowDialog: a registered dialog type gets its action once, every
    /// other new form (message boxes) is recorded with its texts and closed.
    /// </summary>
    class Dialogs : IDisposable
    {
        public readonly List<string> Closed = new List<string>();
        readonly Timer timer = new Timer { Interval = 100 };
        readonly Dictionary<Type, Action<Form>> actions = new Dictionary<Type, Action<Form>>();
        readonly HashSet<Form> handled = new HashSet<Form>();
        readonly Form[] keep;

        public Dialogs(params Form[] keep)
        {
            this.keep = keep;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || keep.Contains(form) || handled.Contains(form) || form.GetType().Name == "Spinner")
                        continue;
                    if (actions.ContainsKey(form.GetType()))
                    {
                        handled.Add(form);
                        actions[form.GetType()](form);
                        continue;
                    }
                    Closed.Add(form.GetType().Name + ": " + Ui.Texts(form));
                    form.Close();
                }
            };
            timer.Start();
        }

        public void On<T>(Action<T> action) where T : Form
        {
            actions[typeof(T)] = form => action((T)form);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// The data-source wizard (DataSourceConfigurationForm) from the connectors home, with its tag-selection screens,
    /// against the platform stand-in (stubs/ConnectorService) and, for MQTT, a real mosquitto broker.
    /// </summary>
    [Collection("ui")]
    public class DataSourceWizardTests : IDisposable
    {
        readonly StandIn standIn;
        readonly ConnectorService.Store store;

        public DataSourceWizardTests(StandIn standIn)
        {
            this.standIn = standIn;
            store = standIn.Service.Store;
            common.USERNAME = common.PASSWORD = "admin";
            CommonVariables.TARGETURL = standIn.Url + "/api/ana/connector/";
            CommonFunctions.ReinitializeVariables();
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;
            if (store.Find("connections", "name", "UA1") == null)
            {
                store.Collection("connections").Add(new JObject { ["name"] = "UA1", ["connector_type"] = "opc_ua", ["url"] = "opc.tcp://127.0.0.1:4840" });
                store.Collection("connections").Add(new JObject { ["name"] = "DA1", ["connector_type"] = "OPC-DA-NEW", ["projectname"] = "DA1", ["opc_servername"] = "Sim.DA.1" });
                store.Collection("opcua_nodes").Add(JObject.Parse(@"{ 'connection': 'UA1', 'tree': { 'name': 'i=85', 'node_name': 'Objects', 'node_type': 'object', 'children': [
                    { 'name': 'ns=2;s=Temperature', 'node_name': 'Temperature', 'node_type': 'variable', 'var_type': 'number' },
                    { 'name': 'ns=2;s=Running', 'node_name': 'Running', 'node_type': 'variable', 'var_type': 'bool' } ] } }"));
                store.Collection("metadata").Add(JObject.Parse(@"{ 'id': '70', 'collection': 'Archive-opc-line9', 'table': 'line9', 'db_table': 'line9', 'dbname': 'line9',
                    'type': 'Archive', 'connection_name': 'DA1', 'dstype': 'OPC-DA-NEW', 'projectname': 'DA1',
                    'columns': [ { 'name': 'Random.Int1', 'type': 'number', 'property': 'none', 'format': 'none', 'nature': 'none', 'mode': 'none' } ] }"));
                store.Save();
            }
        }

        /// <summary>Takes this class's connections and data sources out of the shared stand-in again.</summary>
        public void Dispose()
        {
            foreach (string collection in new[] { "connections", "opcua_nodes", "metadata", "opc_client_configurations" })
                foreach (JObject item in store.Collection(collection).OfType<JObject>().ToList())
                    if (new[] { "UA1", "DA1" }.Contains((string)(item["name"] ?? item["connection"] ?? item["connection_name"])) || item["saved_at"] != null)
                        item.Remove();
            store.Save();
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First(c => c is T);
        }

        static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        /// <summary>The home screen with the platform's connectors loaded, and its connector tree.</summary>
        static (HomeScreen, TreeView) Home()
        {
            HomeScreen home = new HomeScreen();
            home.Show();
            Assert.True(Ui.Pump(() => home.connectorsHome != null && Ui.Field<TreeView>(home.connectorsHome, "treeView1").Nodes["Connectors"].Nodes.Count > 0));
            return (home, Ui.Field<TreeView>(home.connectorsHome, "treeView1"));
        }

        static TreeNode Node(TreeView tree, string text)
        {
            return tree.Nodes["Connectors"].Nodes.Cast<TreeNode>().SelectMany(c => new[] { c }.Concat(c.Nodes.Cast<TreeNode>())).FirstOrDefault(n => n.Text == text);
        }

        /// <summary>The wizard hosted by the connectors home, and the panel that shows its current step.</summary>
        static (DataSourceConfigurationForm, Panel) Wizard(HomeScreen home)
        {
            Panel steps = null;
            Assert.True(Ui.Pump(() => (steps = Panels(home.connectorsHome.panelMaster).FirstOrDefault(p => p.Tag is DataSourceConfigurationForm && p.Visible)) != null));
            return ((DataSourceConfigurationForm)steps.Tag, steps);
        }

        static IEnumerable<Panel> Panels(Control root)
        {
            foreach (Control child in root.Controls)
            {
                if (child is Panel panel)
                    yield return panel;
                foreach (Panel inner in Panels(child))
                    yield return inner;
            }
        }

        [Fact]
        public void AnOpcUaDataSourceIsAddedThroughTheWizardAndShownOnTheHomeScreen()
        {
            (HomeScreen home, TreeView tree) = Home();
            using (Dialogs dialogs = new Dialogs(home))
            {
                dialogs.On<TC_OPCUA>(select =>
                {
                    TriStateTreeView nodes = Ui.Field<TriStateTreeView>(select, "triStateTreeView1");
                    Assert.True(Ui.Pump(() => nodes.Nodes.Count > 0 && select.Enabled));
                    nodes.ToggleNode(nodes.Nodes[0].Nodes.Find("ns=2;s=Temperature", false)[0]);
                    Ui.Field<Button>(select, "button2").PerformClick();
                });
                dialogs.On<AdvAnalyticsConfiguration>(analytics =>
                {
                    Ui.Field<RadioButton>(analytics, "radioButtonTrigger").Checked = true;
                    Ui.Field<ComboBox>(analytics, "comboBoxTriggerColumn").SelectedItem = "ns=2;s=Temperature";
                    Ui.Field<ComboBox>(analytics, "comboBoxTriggerOp").SelectedItem = ">";
                    Ui.Field<TextBox>(analytics, "textBoxTriggerValue").Text = "50";
                    Ui.Field<Button>(analytics, "buttonAddTriggerValue").PerformClick();
                    Ui.Field<Button>(analytics, "button3").PerformClick();
                    Panel conditions = Find<Panel>(analytics, "panelConditions");
                    Find<ComboBox>(conditions, "comboBoxColumn").SelectedItem = "ns=2;s=Temperature";
                    Find<ComboBox>(conditions, "comboBoxOperator").SelectedItem = "<";
                    Find<TextBox>(conditions, "textBoxValue").Text = "90";
                    Click(conditions, "buttonAdd");
                    Click(conditions, "buttonSave");
                    Assert.True(Ui.Pump(() => Ui.Field<Panel>(analytics, "panelTrigger").Visible));
                    Ui.Field<Button>(analytics, "buttonSaveTrigger").PerformClick();
                });
                dialogs.On<ColumnNameForm>(column =>
                {
                    Ui.Field<RadioButton>(column, "radioButtonName").Checked = true;
                    Ui.Field<TextBox>(column, "textBox1").Text = "Area";
                    Ui.Field<Button>(column, "button1").PerformClick();
                });

                tree.SelectedNode = Node(tree, "UA1 (opc_ua)");
                Ui.Field<Button>(home.connectorsHome, "buttonAddConnector").PerformClick();
                (DataSourceConfigurationForm wizard, Panel steps) = Wizard(home);
                Find<TextBox>(steps, "textBoxDataSourceName").Text = "line1";
                Find<ComboBox>(steps, "comboBoxDataSourceType").SelectedItem = "Archive";
                Click(steps, "buttonBrowseTags");
                Assert.Equal("ns=2;s=Temperature", Find<DataGridView>(steps, "dataGridViewTags").Rows[0].Cells[0].Value);

                wizard.buttonSave.PerformClick();
                Find<TextBox>(steps, "textBoxIntervalValue").Text = "5";
                Find<ComboBox>(steps, "comboBoxIntervalType").SelectedItem = "seconds";
                Find<ComboBox>(steps, "comboBoxNamespaceTable").Text = "areas";
                Click(steps, "buttonAddAdvConfig");
                Click(steps, "buttonAddColumn");
                Assert.Single(Find<ListBox>(steps, "listBoxAdvConfigs").Items);

                wizard.buttonSave.PerformClick();
                Assert.Equal("ns=2;s=Temperature", Find<ListView>(steps, "listView1").Items[0].Text);
                Assert.Equal("Save", wizard.buttonSave.Text);
                wizard.buttonSave.PerformClick();

                JObject saved = null;
                Assert.True(Ui.Pump(() => (saved = store.Find("metadata", "collection", "Archive-line1")) != null));
                Assert.True(Ui.Pump(() => Node(tree, "Archive-line1 - " + saved["id"]) != null), string.Join("\n", dialogs.Closed));
                Assert.Contains(dialogs.Closed, text => text.Contains("Save Datasource"));
                Assert.Equal("UA1", (string)saved["connection_name"]);
                Assert.Equal("ns=2;s=Temperature", (string)saved["columns"][0]["name"]);
                Assert.Equal(5, (int)saved["analytics"]["interval_config"]["interval_value"]);
                JToken trigger = saved["analytics"]["config_data"]["configs"][0]["config_data"];
                Assert.Equal(">", (string)trigger["trigger_condition"]);
                Assert.Equal(50.0, (double)trigger["values"][0]);
                Assert.Equal("<", (string)trigger["condition_info"]["conditions"][0]["operator"]);
                Assert.Equal("areas", (string)saved["namespace"]["table"]);
                Assert.Equal("Area", (string)saved["namespace"]["columns"][0]["name"]);
                Assert.False(CommonVariables.IS_EDIT_MODE_ON);
            }
            home.Close();
        }

        [Fact]
        public void EditingAnOpcDaDataSourcePutsItAndHasTheOpcClientSaveItsConfiguration()
        {
            Common.opc_da_new_port_number = new Uri(standIn.Url).Port.ToString();
            int configurations = store.Collection("opc_client_configurations").Count;
            (HomeScreen home, TreeView tree) = Home();
            using (Dialogs dialogs = new Dialogs(home))
            {
                TreeNode node = Node(tree, "Archive-opc-line9 - 70");
                typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
                Ui.Field<ToolStripMenuItem>(home.connectorsHome, "toolStripMenuItem1").PerformClick();
                (DataSourceConfigurationForm wizard, Panel steps) = Wizard(home);
                Assert.Equal("line9", Find<TextBox>(steps, "textBoxDataSourceName").Text);
                DataGridView tags = Find<DataGridView>(steps, "dataGridViewTags");
                tags.Rows[0].Cells[2].Value = "sort";

                wizard.buttonSave.PerformClick();
                wizard.buttonSave.PerformClick();
                wizard.buttonSave.PerformClick();

                Assert.True(Ui.Pump(() => store.Collection("opc_client_configurations").Count > configurations), string.Join("\n", dialogs.Closed));
                JObject saved = store.Find("metadata", "id", "70");
                Assert.Equal("sort", (string)saved["columns"][0]["property"]);
                Assert.Equal("UPDATE", (string)saved["OperationType"]);
                Assert.Equal(1, store.Collection("metadata").Count(m => (string)m["collection"] == "Archive-opc-line9"));
                Assert.Contains("Archive-opc-line9", store.Collection("opc_client_configurations").Last()["collections"].Select(c => (string)c));
                Assert.Contains(dialogs.Closed, text => text.Contains("Update Datasource"));
                // It stays with its connector: the reloaded tree shows it under DA1 again.
                Assert.Equal("DA1", (string)saved["connection_name"]);
                Assert.True(Ui.Pump(() => Node(tree, "Archive-opc-line9 - 70") is TreeNode reloaded && reloaded != node && reloaded.Parent.Text == "DA1 (OPC-DA-NEW)"));
            }
            home.Close();
        }

        [Fact]
        public void TheTagStepHoldsTheWizardUntilThereAreTagsAndTheSortColumnItsConnectorNeeds()
        {
            CommonVariables.SORT_COLUMN_REQUIRED_CONNECTORS.Add("opc_ua");
            (HomeScreen home, TreeView tree) = Home();
            using (Dialogs dialogs = new Dialogs(home))
            {
                try
                {
                    dialogs.On<TC_OPCUA>(select =>
                    {
                        TriStateTreeView nodes = Ui.Field<TriStateTreeView>(select, "triStateTreeView1");
                        Assert.True(Ui.Pump(() => nodes.Nodes.Count > 0 && select.Enabled));
                        nodes.ToggleNode(nodes.Nodes[0]);
                        Ui.Field<Button>(select, "button2").PerformClick();
                    });
                    tree.SelectedNode = Node(tree, "UA1 (opc_ua)");
                    Ui.Field<Button>(home.connectorsHome, "buttonAddConnector").PerformClick();
                    (DataSourceConfigurationForm wizard, Panel steps) = Wizard(home);
                    Find<TextBox>(steps, "textBoxDataSourceName").Text = "line2";

                    wizard.buttonSave.PerformClick();
                    Assert.True(Ui.Pump(() => dialogs.Closed.Count == 1));
                    Assert.Contains("Please add at least one tag", dialogs.Closed[0]);
                    Assert.Equal(1, wizard.CURRENT_INDEX);

                    // Ticking the root object ticks both of its variables.
                    Click(steps, "buttonBrowseTags");
                    Assert.Equal(2, CommonVariables.SELECTED_TAGS.Count);
                    wizard.buttonSave.PerformClick();
                    Assert.True(Ui.Pump(() => dialogs.Closed.Count == 2));
                    Assert.Contains("atleast one sort column", dialogs.Closed[1]);
                    Assert.Equal(1, wizard.CURRENT_INDEX);

                    Find<DataGridView>(steps, "dataGridViewTags").Rows[0].Cells[2].Value = "sort";
                    wizard.buttonSave.PerformClick();
                    Assert.Equal(2, wizard.CURRENT_INDEX);
                    Assert.Equal(2, dialogs.Closed.Count);
                    Assert.True(Find<Button>(steps, "buttonAddAdvConfig").Visible);
                }
                finally
                {
                    // The wizard is left as its Cancel leaves it, and the home screen stops waiting for it.
                    CommonVariables.SORT_COLUMN_REQUIRED_CONNECTORS.Remove("opc_ua");
                    CommonFunctions.ReinitializeVariables();
                    CommonVariables.ACTION_COMPLETED = true;
                    Ui.Pump(() => !CommonVariables.IS_EDIT_MODE_ON, 5000);
                }
            }
            home.Close();
        }

        [Fact]
        public void AnOpcUaTagUntickedAfterASearchIsNotAdded()
        {
            TC_OPCUA select = new TC_OPCUA { OPCUARequest = new Dictionary<string, object> { ["name"] = "UA1" } };
            using (Dialogs dialogs = new Dialogs(select))
            {
                select.Show();
                TriStateTreeView nodes = Ui.Field<TriStateTreeView>(select, "triStateTreeView1");
                Assert.True(Ui.Pump(() => nodes.Nodes.Count > 0 && select.Enabled));
                TreeNode root = nodes.Nodes[0];
                nodes.ToggleNode(root.Nodes.Find("ns=2;s=Temperature", false)[0]);
                nodes.ToggleNode(root.Nodes.Find("ns=2;s=Running", false)[0]);
                Ui.Field<Button>(select, "buttonRefreshConnectors").PerformClick();
                Assert.True(Ui.Pump(() => nodes.Nodes.Count > 0 && nodes.Nodes[0] != root));
                nodes.ToggleNode(nodes.Nodes[0].Nodes.Find("ns=2;s=Temperature", false)[0]);
                Ui.Field<Button>(select, "button2").PerformClick();
                Assert.True(select.IsDisposed);
                Assert.Equal(new[] { "ns=2;s=Running" }, CommonVariables.SELECTED_TAGS.Keys);
            }
            if (!select.IsDisposed)
                select.Close();
        }

        [Fact]
        public void AWinccSearchShowsTheLoadedColumnsThatMatch()
        {
            JObject table = JObject.Parse(@"{ 'connection': 'WCC1', 'table': 'TagLog', 'columns': [
                { 'name': 'Temperature', 'type': 'float32', 'sample': '21.5' }, { 'name': 'Pressure', 'type': 'float32', 'sample': '1.2' } ] }");
            store.Collection("wincc_tables").Add(table);
            store.Save();
            TC_WINCC select = new TC_WINCC { SQLRequest = new Dictionary<string, object> { ["name"] = "WCC1", ["server_path"] = @"wincc\WINCC", ["database"] = "CC_1" } };
            try
            {
                using (Dialogs dialogs = new Dialogs(select))
                {
                    select.Show();
                    ComboBox tables = Ui.Field<ComboBox>(select, "comboBoxSQLTables");
                    Assert.True(Ui.Pump(() => tables.Items.Count > 0));
                    tables.SelectedItem = "TagLog";
                    DataGridView columns = Ui.Field<DataGridView>(select, "dataGridView2");
                    Ui.Field<Button>(select, "buttonsearch").PerformClick();
                    Assert.True(Ui.Pump(() => columns.Rows.Count == 3));
                    Ui.Field<TextBox>(select, "textBoxSearch1").Text = "temp";
                    Ui.Field<Button>(select, "buttonRefreshConnectors").PerformClick();
                    Assert.Equal(new[] { "Temperature" }, columns.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).Select(row => row.Cells[1].Value));
                    Assert.Empty(dialogs.Closed);
                }
            }
            finally
            {
                table.Remove();
                store.Save();
                select.Close();
            }
        }

        static void Publish(int port, string topic, string argument)
        {
            using (Process publish = Process.Start(new ProcessStartInfo("mosquitto_pub", "-h 127.0.0.1 -p " + port + " -r -t " + topic + " " + argument) { UseShellExecute = false }))
                Assert.True(publish.WaitForExit(10000) && publish.ExitCode == 0);
        }

        static TreeNode FindNode(TreeNodeCollection nodes, Func<TreeNode, bool> match)
        {
            foreach (TreeNode node in nodes)
            {
                if (match(node))
                    return node;
                TreeNode found = FindNode(node.Nodes, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Starts Debian's mosquitto on the loopback port given, anonymous and without persistence.</summary>
        static Process Broker(int port)
        {
            string config = Path.Combine(Path.GetTempPath(), "belmetor-mosquitto-" + port + ".conf");
            File.WriteAllText(config, "listener " + port + " 127.0.0.1\nallow_anonymous true\npersistence false\n");
            return Process.Start(new ProcessStartInfo("mosquitto", "-c " + config) { UseShellExecute = false, RedirectStandardError = true });
        }

        /// <summary>
        /// Starts a broker on a free port and waits for it, lets <paramref name="before"/> publish to it or set the
        /// wizard's state, then builds the MQTT tag screen on that broker and runs the test, which shows it. The
        /// screen, the broker and the wizard's topic list go at the end.
        /// </summary>
        static void OnMqttScreen(Action<int> before, Action<TC_MQTT> test)
        {
            int port = Ui.FreePort();
            using (Process broker = Broker(port))
            {
                TC_MQTT screen = null;
                try
                {
                    Assert.True(Ui.Pump(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 10000));
                    before(port);
                    screen = new TC_MQTT();
                    screen.ConnectionObj = new Dictionary<string, object> { ["host"] = "127.0.0.1", ["port"] = port, ["username"] = "", ["password"] = "" };
                    test(screen);
                }
                finally
                {
                    CommonVariables.MQTT_INFO.Remove("TOPIC_LIST");
                    if (screen != null && !screen.IsDisposed)
                        screen.Close();
                    broker.Kill();
                    broker.WaitForExit();
                }
            }
        }

        /// <summary>
        /// Needs Debian's mosquitto and mosquitto-clients: a broker of its own on a free loopback port, with retained
        /// messages for a Sparkplug B topic and a JSON topic; the screen subscribes to the one topic filter of the
        /// connection.
        /// </summary>
        [Fact]
        public void TheMqttTagScreenShowsTheBrokersLiveTopicsWithSparkplugBMetricsDecoded()
        {
            OnMqttScreen(port =>
            {
                Payload payload = new Payload();
                payload.Metrics.Add(new Payload.Types.Metric { Name = "Temperature", Datatype = 10, DoubleValue = 21.5 });
                string file = Path.Combine(Path.GetTempPath(), "belmetor-sparkplug-" + port + ".bin");
                File.WriteAllBytes(file, payload.ToByteArray());
                Publish(port, "spBv1.0/Plant/DDATA/Line1", "-f " + file);
                Publish(port, "plant/line1", "-m {\\\"speed\\\":3}");
            }, screen =>
            {
                screen.ConnectionObj["SelectedTopics"] = new JArray("spBv1.0/#");
                screen.Show();
                TriStateTreeView topics = Ui.Field<TriStateTreeView>(screen, "treeViewColumns");
                TreeNode metric = null;
                Assert.True(Ui.Pump(() => (metric = FindNode(topics.Nodes, n => n.Text.StartsWith("Temperature"))) != null));
                Assert.Equal("127.0.0.1/spBv1.0/Plant/DDATA/Line1/Temperature: 21.5", metric.FullPath);
                Ui.Pump(() => false, 1000);
                Assert.Null(FindNode(topics.Nodes, n => n.Text.StartsWith("plant")));

                topics.ToggleNode(metric);
                Ui.Field<Button>(screen, "button2").PerformClick();
                Assert.True(screen.IsDisposed);
                Assert.Equal("number", CommonVariables.SELECTED_TAGS["spBv1.0/Plant/DDATA/Line1/Temperature"]["type"]);
                Assert.Contains("spBv1.0/Plant/DDATA/Line1", (List<string>)CommonVariables.MQTT_INFO["TOPIC_LIST"]);
            });
        }

        [Fact]
        public void ATagAddedOnReopeningTheMqttTagScreenKeepsTheTopicsOfTheTagsAlreadySaved()
        {
            OnMqttScreen(port =>
            {
                Publish(port, "plant/line2", "-m {\\\"temp\\\":5}");
                CommonVariables.MQTT_INFO["TOPIC_LIST"] = new List<string> { "plant/line1" };
                CommonVariables.SELECTED_TAGS["plant/line1/speed"] = new Dictionary<string, string> { ["name"] = "plant/line1/speed", ["type"] = "number" };
            }, screen =>
            {
                screen.Show();
                TriStateTreeView topics = Ui.Field<TriStateTreeView>(screen, "treeViewColumns");
                TreeNode temp = null;
                Assert.True(Ui.Pump(() => (temp = FindNode(topics.Nodes, n => n.Text.StartsWith("temp"))) != null));
                topics.ToggleNode(temp);
                Ui.Field<Button>(screen, "button2").PerformClick();
                Assert.True(screen.IsDisposed);
                Assert.Contains("plant/line1", (List<string>)CommonVariables.MQTT_INFO["TOPIC_LIST"]);
                Assert.Contains("plant/line2", (List<string>)CommonVariables.MQTT_INFO["TOPIC_LIST"]);
            });
        }

        [Fact]
        public void ASavedMqttTagUntickedOnReopeningTheTagScreenLeavesTheSelection()
        {
            OnMqttScreen(port =>
            {
                CommonVariables.MQTT_INFO["TOPIC_LIST"] = new List<string> { "plant/line1" };
                CommonVariables.SELECTED_TAGS["plant/line1/speed"] = new Dictionary<string, string> { ["name"] = "plant/line1/speed", ["type"] = "number" };
                CommonVariables.SELECTED_TAGS["plant/line1/state"] = new Dictionary<string, string> { ["name"] = "plant/line1/state", ["type"] = "text" };
            }, screen =>
            {
                using (Dialogs dialogs = new Dialogs(screen))
                {
                    screen.Show();
                    TriStateTreeView topics = Ui.Field<TriStateTreeView>(screen, "treeViewColumns");
                    topics.ToggleNode(FindNode(topics.Nodes, n => n.Text == "speed"));
                    Ui.Field<Button>(screen, "button2").PerformClick();
                    Assert.True(screen.IsDisposed);
                    Assert.Equal(new[] { "plant/line1/state" }, CommonVariables.SELECTED_TAGS.Keys);
                }
            });
        }

        [Fact]
        public void AnMqttSearchRepeatedAfterOneThatLeftATopLevelLeafStillShowsTheTopics()
        {
            OnMqttScreen(port => Publish(port, "plant/line1", "-m {\\\"speed\\\":3,\\\"motor\\\":{\\\"rpm\\\":5}}"), screen =>
            {
                screen.Show();
                TriStateTreeView topics = Ui.Field<TriStateTreeView>(screen, "treeViewColumns");
                Assert.True(Ui.Pump(() => FindNode(topics.Nodes, n => n.Text.StartsWith("rpm")) != null));
                // The empty search keeps every leaf, and is then repeated on the tree it rebuilt.
                Ui.Field<Button>(screen, "buttonRefreshConnectors").PerformClick();
                Ui.Field<Button>(screen, "buttonRefreshConnectors").PerformClick();
                Assert.NotNull(FindNode(topics.Nodes, n => n.Text == "speed: 3"));
            });
        }

        [Fact]
        public void AnMqttSearchKeepsTheSavedTagsAndTheSiblingFolderOfALeafItFinds()
        {
            OnMqttScreen(port =>
            {
                Publish(port, "plant/line1", "-m {\\\"speed\\\":3,\\\"motor\\\":{\\\"rpm\\\":5}}");
                CommonVariables.MQTT_INFO["TOPIC_LIST"] = new List<string> { "plant/line2" };
                CommonVariables.SELECTED_TAGS["plant/line2/temp"] = new Dictionary<string, string> { ["name"] = "plant/line2/temp", ["type"] = "number" };
            }, screen =>
            {
                screen.Show();
                TriStateTreeView topics = Ui.Field<TriStateTreeView>(screen, "treeViewColumns");
                Assert.True(Ui.Pump(() => FindNode(topics.Nodes, n => n.Text.StartsWith("rpm")) != null));
                // The saved tag's leaf has no value text; the folder "motor" is a sibling of the leaf "speed".
                Ui.Field<Button>(screen, "buttonRefreshConnectors").PerformClick();
                Assert.Equal("127.0.0.1/plant/line2", FindNode(topics.Nodes, n => n.Name == "temp")?.Parent.FullPath);
                Ui.Field<TextBox>(screen, "textBoxSearchBox").Text = "speed";
                Ui.Field<Button>(screen, "buttonRefreshConnectors").PerformClick();
                Assert.Equal("127.0.0.1/plant/line1/motor/rpm: 5", FindNode(topics.Nodes, n => n.Text.StartsWith("rpm"))?.FullPath);
                Assert.Equal(new[] { "127.0.0.1" }, topics.Nodes.Cast<TreeNode>().Select(n => n.Text));
            });
        }

        [Fact]
        public void AnMqttClientCertificateThatCannotBeReadIsShownAsAnError()
        {
            TC_MQTT screen = new TC_MQTT();
            screen.ConnectionObj = new Dictionary<string, object> { ["host"] = "127.0.0.1", ["port"] = Ui.FreePort(), ["username"] = "", ["password"] = "",
                ["advanced_auth"] = true, ["pkx"] = Path.Combine(Path.GetTempPath(), "belmetor-no-such-client.pfx"), ["pfxpassword"] = "secret" };
            using (Dialogs dialogs = new Dialogs(screen))
            {
                screen.Show();
                Assert.True(Ui.Pump(() => dialogs.Closed.Count > 0));
                Ui.Pump(() => false, 500);
                Assert.Equal(1, dialogs.Closed.Count);
                Assert.Contains("certificate", dialogs.Closed[0]);
            }
            screen.Close();
        }
    }
}
