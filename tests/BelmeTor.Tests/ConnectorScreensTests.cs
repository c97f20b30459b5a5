using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BelmeTor.Tests
{
    /// <summary>
    /// The connector screens of the connectors home, driven as a user does: the add button opens
    /// the connector list, the chosen screen takes the right-hand panel, Save reaches the stand-in
    /// and the tree shows the result; edit and delete go through the same buttons.
    /// </summary>
    [Collection("ui")]
    public class ConnectorScreensTests : IDisposable
    {
        readonly StandIn standIn;
        readonly HashSet<Form> handled = new HashSet<Form>();
        HomeScreen homeScreen;
        System.Windows.Forms.Timer dialogs;
        /// <summary>Acts on the dialogs it knows (true), e.g. the connector list; others are recorded and answered Yes.</summary>
        Func<Form, bool> answer = form => false;

        public ConnectorScreensTests(StandIn standIn)
        {
            this.standIn = standIn;
            Ui.Closed.Clear();
            // What the login screen leaves behind for the home screen.
            common.USERNAME = common.PASSWORD = "admin";
            CommonVariables.TARGETURL = standIn.Url + "/api/ana/connector/";
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;
            CommonVariables.MODBUS_CONNECTOR_TYPE = "";
        }

        public void Dispose()
        {
            dialogs?.Dispose();
            homeScreen?.Close();
        }

        JObject Stored(string name) => standIn.Service.Store.Find("connections", "name", name);

        /// <summary>
        /// The home screen with its connectors home loaded; every other dialog gets answer, or is
        /// recorded (Ui.Closed) and answered Yes.
        /// </summary>
        ConnectorsHome Home()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Another test's closer (Ui.CloseDialogsExcept) would close these forms too.
            ((IDisposable)typeof(Ui).GetField("closer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null))?.Dispose();
            HomeScreen home = homeScreen = new HomeScreen();
            home.Show();
            dialogs = new System.Windows.Forms.Timer { Interval = 100 };
            dialogs.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form == home || !form.Visible || form.GetType().Name == "Spinner" || answer(form) || !handled.Add(form))
                        continue;
                    Ui.Closed.Add(form.GetType().Name + ": " + Ui.Texts(form));
                    form.DialogResult = DialogResult.Yes;
                }
            };
            dialogs.Start();
            Assert.True(Ui.Pump(() => home.connectorsHome != null && Tree(home.connectorsHome).Nodes["Connectors"].Nodes.Count > 0
                && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "Spinner")));
            return home.connectorsHome;
        }

        static TreeView Tree(ConnectorsHome home) => Ui.Field<TreeView>(home, "treeView1");

        static TreeNode Node(ConnectorsHome home, string text) =>
            Tree(home).Nodes["Connectors"]?.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == text);

        static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

        /// <summary>The connector screen shown in the home's right-hand panel, once it has loaded.</summary>
        static Panel Screen(ConnectorsHome home, string nameBox)
        {
            Panel screen = null;
            Assert.True(Ui.Pump(() => (screen = home.panelMaster.Controls.OfType<Panel>().FirstOrDefault(p => p.Visible && p.Controls.Find(nameBox, true).Length > 0)) != null
                && Find<TextBox>(screen, nameBox).Text != ""), string.Join("\n", Ui.Closed));
            return screen;
        }

        static void Fill(Panel screen, IDictionary<string, object> values)
        {
            foreach (var value in values)
            {
                Control control = screen.Controls.Find(value.Key, true).Single();
                if (control is CheckBox) ((CheckBox)control).Checked = (bool)value.Value;
                else if (control is RadioButton) ((RadioButton)control).Checked = (bool)value.Value;
                else if (control is ComboBox) ((ComboBox)control).SelectedItem = value.Value;
                else control.Text = (string)value.Value;
            }
        }

        static void Click(Control root, string button) => Find<Button>(root, button).PerformClick();

        static void Press(ConnectorsHome home, string button) => Ui.Field<Button>(home, button).PerformClick();

        /// <summary>Presses Add on the tree's root; the connector list gets the node of that Name and Text.</summary>
        void Add(ConnectorsHome home, string nodeName, string nodeText)
        {
            answer = form =>
            {
                if (!(form is ConnectorList))
                    return false;
                TreeView list = Find<TreeView>(form, "treeViewConnectorList");
                list.SelectedNode = All(list.Nodes).First(n => n.Name == nodeName && n.Text == nodeText);
                Click(form, "buttonNext");
                return true;
            };
            Tree(home).SelectedNode = Tree(home).Nodes["Connectors"];
            Press(home, "buttonAddConnector");
        }

        static IEnumerable<TreeNode> All(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

        void Select(ConnectorsHome home, string text, string button)
        {
            Tree(home).SelectedNode = Node(home, text);
            Press(home, button);
        }

        /// <summary>Saves the screen and waits until the home has left edit mode and reloaded the tree.</summary>
        static void Save(ConnectorsHome home, Panel screen, string button, Func<bool> done)
        {
            Click(screen, button);
            Assert.True(Ui.Pump(() => done() && !CommonVariables.IS_EDIT_MODE_ON && !home.groupBoxEditConnectior.Visible
                && Ui.Field<GroupBox>(home, "groupBoxConnectors").Enabled), string.Join("\n", Ui.Closed));
        }

        static Dictionary<string, object> V(params object[] pairs) =>
            Enumerable.Range(0, pairs.Length / 2).ToDictionary(i => (string)pairs[2 * i], i => pairs[2 * i + 1]);

        public static IEnumerable<object[]> Connectors => new[]
        {
            new object[] { "SQL", "SQL", "textBoxProjectName", "sql",
                V("textBoxProjectName", "PlantSQL", "textBoxServerPath", @"sqlhost\SQLEXPRESS", "textBoxDatabase", "plant"),
                V("checkBoxSQLAuth", true, "textBoxUsername", "sa", "textBoxPassword", "secret"), "username", "sa" },
            new object[] { "WINCC-SQL", "WinCC Tag Logging (7.4 SP1)", "textBoxProjectName", "WINCC-SQL",
                V("textBoxProjectName", "WinCC1", "textBoxServerPath", @"wincc\WINCC", "textBoxDatabase", "CC_1"),
                V("textBoxDatabase", "CC_2"), "database", "CC_2" },
            new object[] { "Modbus", "Modbus", "textBoxGatewayName", "modbus",
                V("textBoxGatewayName", "GW1", "textBoxIPAddress", "plc-gw1"), V("textBoxPort", "5020"), "port", "5020" },
            new object[] { "VTSCADA_REST", "VTScada Historical Values", "textBoxProjectName", "vtscada_rest",
                V("textBoxProjectName", "VTS1", "textBoxServerPath", "vtscada-host", "textBoxPort", "443", "textBoxRealm", "plant", "textBoxUsername", "u", "textBoxPassword", "p"),
                V("textBoxRealm", "plant2"), "database", "plant2" },
            new object[] { "MQTT", "MQTT", "textBoxProjectName", "MQTT",
                V("textBoxProjectName", "Broker1", "textBoxHost", "broker-host"), V("textBoxUsername", "mq"), "username", "mq" },
            new object[] { "TIA-RDB", "TIA WinCC Professional Audit Trail", "textBoxProjectName", "tia-rdb",
                V("textBoxProjectName", "Audit1", "textBoxFilePath", @"C:\data\audit.rdb"), V("textBoxFilePath", @"C:\data\audit2.rdb"), "database", "audit2.rdb" },
            new object[] { "ethernet_ip", "Ethernet-IP (CompactLogix Series)", "textBoxProjectName", "ethernet_ip",
                V("textBoxProjectName", "Logix1", "textBoxServerPath", "plc-logix"), V("textBoxServerPath", "plc-logix/1"), "server_path", "plc-logix/1" },
            new object[] { "mongodb-mqtt", "IADB To MQTT Connector", "textBoxProjectName", "mongodb-mqtt",
                V("textBoxProjectName", "Iadb1", "textBoxServerPath", "mongo-host", "textBoxDBName", "iadb"), V("textBoxPort", "27018"), "port", "27018" },
        };

        [Theory]
        [MemberData(nameof(Connectors))]
        public void EachConnectorOfTheListIsAddedEditedAndDeletedAndTheTreeShowsIt(string nodeName, string nodeText, string nameBox, string type,
            Dictionary<string, object> add, Dictionary<string, object> edit, string key, string edited)
        {
            ConnectorsHome home = Home();
            string name = (string)add[nameBox], text = name + " (" + type + ")";

            Add(home, nodeName, nodeText);
            Panel screen = Screen(home, nameBox);
            Fill(screen, add);
            screen.Refresh(); // a repaint keeps what the user typed
            Save(home, screen, "buttonSave", () => Node(home, text) != null);
            Assert.Contains(Ui.Closed, m => m.Contains("saved successfully"));

            Select(home, text, "buttonEditConnector");
            screen = Screen(home, nameBox);
            Assert.Equal(name, Find<TextBox>(screen, nameBox).Text);
            Assert.False(Find<TextBox>(screen, nameBox).Enabled);
            Fill(screen, edit);
            Save(home, screen, "buttonSave", () => (string)Stored(name)?[key] == edited);
            Assert.Contains(Ui.Closed, m => m.Contains("updated successfully"));

            Select(home, text, "buttonRemoveConnector");
            Assert.True(Ui.Pump(() => Node(home, text) == null && Node(home, "Line1 (sql)") != null));
            Assert.Null(Stored(name));
        }

        [Fact]
        public void AnOpcUaConnectorSavesTheServerItsDiscoveryFound()
        {
            standIn.Service.Store.Collection("opcua_servers").Add(new JObject { ["ip"] = "ua-host", ["port"] = 4840, ["name"] = "Line UA", ["url"] = "opc.tcp://ua-host:4840/line" });
            ConnectorsHome home = Home();

            Add(home, "OPC-UA", "OPC-UA ( Real time value)");
            Panel screen = Screen(home, "textBoxProjectName");
            Fill(screen, V("textBoxProjectName", "UA1", "radiodiscovery", true, "texthostname", "ua-host", "textport", "4840"));
            screen.Refresh();
            Click(screen, "buttonsearch");
            ComboBox servers = Find<ComboBox>(screen, "comboserver");
            Assert.True(Ui.Pump(() => servers.Items.Count == 1));
            servers.SelectedIndex = 0;
            Save(home, screen, "button2", () => Node(home, "UA1 (opc_ua)") != null);
            Assert.Equal("opc.tcp://ua-host:4840/line", (string)Stored("UA1")["discovery"]["url"]);

            // The edit screen discovers again and keeps what the user changes.
            Select(home, "UA1 (opc_ua)", "buttonEditConnector");
            screen = Screen(home, "textBoxProjectName");
            Assert.True(Ui.Pump(() => (string)Find<ComboBox>(screen, "comboserver").SelectedItem == "Line UA"));
            Fill(screen, V("radioButton2", true, "textBoxUsername", "operator", "textBoxPassword", "pw"));
            Save(home, screen, "button2", () => (string)Stored("UA1")["auth"]?["user_name"] == "operator");

            Select(home, "UA1 (opc_ua)", "buttonRemoveConnector");
            Assert.True(Ui.Pump(() => Node(home, "UA1 (opc_ua)") == null));
        }

        [Fact]
        public void AnOpcDaConnectorListsTheComputersAndServersOfTheOpcClassicClientService()
        {
            var store = standIn.Service.Store;
            foreach (var server in new[] { "PLANT-PC|Sim.DA.1", "PLANT-PC|Sim.DA.2", "OFFICE-PC|Other.DA.1" })
                store.Collection("opc_da_servers").Add(new JObject { ["host"] = server.Split('|')[0], ["server"] = server.Split('|')[1] });
            store.Collection("connections").Add(new JObject { ["name"] = "DA1", ["projectname"] = "DA1", ["connector_type"] = "OPC-DA-NEW", ["server_path"] = "PLANT-PC", ["opc_servername"] = "Sim.DA.1" });
            Common.opc_da_new_port_number = new Uri(standIn.Url).Port.ToString();
            ConnectorsHome home = Home();

            Select(home, "DA1 (OPC-DA-NEW)", "buttonEditConnector");
            Panel screen = Screen(home, "textBoxProjectName");
            Assert.Equal(new[] { "PLANT-PC", "OFFICE-PC" }, Find<ComboBox>(screen, "comboBoxHostname1").Items.Cast<string>());
            Assert.Equal(new[] { "Sim.DA.1", "Sim.DA.2" }, Find<ComboBox>(screen, "comboBoxOPCServer1").Items.Cast<string>());
            Assert.Equal("Sim.DA.1", Find<ComboBox>(screen, "comboBoxOPCServer1").SelectedItem);
            Fill(screen, V("comboBoxOPCServer1", "Sim.DA.2"));
            Save(home, screen, "buttonSave", () => (string)Stored("DA1")["opc_servername"] == "Sim.DA.2");

            Select(home, "DA1 (OPC-DA-NEW)", "buttonRemoveConnector");
            Assert.True(Ui.Pump(() => Node(home, "DA1 (OPC-DA-NEW)") == null));
        }

        [Fact]
        public void AScreenMarksAnEmptyFieldRefusesATakenNameAndCancelEndsTheEdit()
        {
            ConnectorsHome home = Home();
            Add(home, "ethernet_ip", "Ethernet-IP (ControlLogix series)");
            Panel screen = Screen(home, "textBoxProjectName");
            Fill(screen, V("textBoxProjectName", "Line1", "textBoxServerPath", ""));
            Click(screen, "buttonSave");
            Assert.Equal(System.Drawing.Color.Red, Find<Label>(screen, "labelServerPath").ForeColor);

            Fill(screen, V("textBoxServerPath", "plc-control"));
            Click(screen, "buttonSave");
            Assert.True(Ui.Pump(() => Ui.Closed.Any(m => m.Contains("Not able to save connection details.") && m.Contains("Line1 already exists"))));
            Assert.True(CommonVariables.IS_EDIT_MODE_ON);
            Assert.Equal("sql", (string)Stored("Line1")["connector_type"]);

            Save(home, screen, "button1", () => true);
            Assert.False(screen.Visible);
        }

        [Fact]
        public void TheSearchFiltersAndRestoresTheTreeAndAFailedEditLeavesNoEditMode()
        {
            ConnectorsHome home = Home();
            TextBox search = Ui.Field<TextBox>(home, "textBox2");
            search.Text = "ine1";
            Assert.Equal(new[] { "Line1 (sql)" }, Tree(home).Nodes.Cast<TreeNode>().Select(n => n.Text));
            search.Text = "";
            Assert.NotNull(Node(home, "Line1 (sql)"));

            // Line1 was stored without the connectorname the SQL screen reads: the edit fails and says so.
            Select(home, "Line1 (sql)", "buttonEditConnector");
            Assert.True(Ui.Pump(() => Ui.Closed.Any(m => m.Contains("Edit Connection"))));
            Assert.False(CommonVariables.IS_EDIT_MODE_ON);
            Press(home, "buttonRefreshConnectors");
            Assert.True(Ui.Pump(() => Ui.Field<Button>(home, "buttonRefreshConnectors").Enabled && Node(home, "Line1 (sql)") != null));
        }

        [Fact]
        public void DeviceManagementAddsAModbusGatewayThroughTheModbusScreenAsADialog()
        {
            Home();
            answer = form =>
            {
                if (!(form is CN_Modbus))
                    return false;
                if (Find<TextBox>(form, "textBoxGatewayName").Text != "" && handled.Add(form))
                {
                    Fill(Find<Panel>(form, "panelModbusConnector"), V("textBoxGatewayName", "DM_GW", "textBoxIPAddress", "gw-host"));
                    Click(form, "buttonSave");
                }
                return true;
            };
            new DeviceManagement().AddGateway();
            Assert.Equal("device_management", (string)Stored("DM_GW")["source"]);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is CN_Modbus);
            standIn.Service.Store.Find("connections", "name", "DM_GW").Remove();
        }

        [Fact]
        public void AGatewayAddedInSmartConfigurationLeavesTheSmartTreeShown()
        {
            Home();
            JArray connections = standIn.Service.Store.Collection("connections"), smartDevices = standIn.Service.Store.Collection("smart_devices");
            connections.Add(new JObject { ["name"] = "DM_SMART", ["connectorname"] = "Modbus", ["connector_type"] = "modbus", ["source"] = "device_management" });
            smartDevices.Add(new JObject { ["gateway_name"] = "DM_SMART", ["device_name"] = "Pump9", ["device_type"] = "PumpType", ["registers"] = new JObject() });
            Ui.Field<Button>(homeScreen, "buttonDeviceManagement").PerformClick();
            DeviceManagement screen = homeScreen.deviceManagement;
            TreeView tree = Ui.Field<TreeView>(screen, "treeView1");
            Func<string, TreeNode> gateway = name => tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == name);
            Assert.True(Ui.Pump(() => gateway("DM_SMART") != null));
            Ui.Field<ToolStripMenuItem>(screen, "smartConfigurationToolStripMenuItem").PerformClick();
            Assert.True(Ui.Pump(() => gateway("DM_SMART")?.Nodes.Count == 1));
            answer = form =>
            {
                if (!(form is CN_Modbus))
                    return false;
                if (Find<TextBox>(form, "textBoxGatewayName").Text != "" && handled.Add(form))
                {
                    Fill(Find<Panel>(form, "panelModbusConnector"), V("textBoxGatewayName", "DM_GW2", "textBoxIPAddress", "gw-host"));
                    Click(form, "buttonSave");
                }
                return true;
            };
            // The device-mode list answers a second late, as a busy platform may.
            string devices = DeviceManagement.ModbusTargetURL;
            using (System.Net.HttpListener late = new System.Net.HttpListener())
                try
                {
                    string url = "http://127.0.0.1:" + Ui.FreePort();
                    late.Prefixes.Add(url + "/");
                    late.Start();
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        System.Net.HttpListenerContext context = late.GetContext();
                        Thread.Sleep(1000);
                        using (System.Net.WebClient client = new System.Net.WebClient())
                        {
                            client.Headers["Authorization"] = context.Request.Headers["Authorization"];
                            byte[] body = client.DownloadData(standIn.Url + context.Request.Url.PathAndQuery);
                            context.Response.OutputStream.Write(body, 0, body.Length);
                        }
                        context.Response.Close();
                    });
                    DeviceManagement.ModbusTargetURL = url + new Uri(devices).AbsolutePath;
                    Ui.Field<ToolStripMenuItem>(screen, "addGatewaySmartConfigToolStripMenuItem").PerformClick();
                    Assert.True(Ui.Pump(() => gateway("DM_GW2") != null));
                    Ui.Pump(() => false, 2000);
                    Assert.Equal(new[] { "Pump9" }, gateway("DM_SMART").Nodes.Cast<TreeNode>().Select(n => n.Text));
                }
                finally
                {
                    DeviceManagement.ModbusTargetURL = devices;
                    foreach (JObject item in connections.OfType<JObject>().Where(c => new[] { "DM_SMART", "DM_GW2" }.Contains((string)c["name"])).Concat(smartDevices.OfType<JObject>().Where(d => (string)d["device_name"] == "Pump9")).ToList())
                        item.Remove();
                }
        }

        [Fact]
        public void PickingZenonInTheConnectorListOpensItsDialogAndEndsTheActionWhenItCloses()
        {
            ConnectorsHome home = Home();
            answer = form =>
            {
                if (!(form is ConnectorList))
                    return false;
                TreeView list = Find<TreeView>(form, "treeViewConnectorList");
                list.SelectedNode = list.Nodes[0].Nodes.Add("Zenon", "Zenon");
                Click(form, "buttonNext");
                return true;
            };
            Tree(home).SelectedNode = Tree(home).Nodes["Connectors"];
            Press(home, "buttonAddConnector");
            Assert.True(Ui.Pump(() => Ui.Closed.Any(m => m.StartsWith("ZenonProject")) && !CommonVariables.IS_EDIT_MODE_ON
                && !home.groupBoxEditConnectior.Visible && Ui.Field<GroupBox>(home, "groupBoxConnectors").Enabled), string.Join("\n", Ui.Closed));
        }

        [Fact]
        public void DeletingADataSourceOrAConnectorWhileTheServiceIsDownSaysSoAndClosesTheSpinner()
        {
            JObject metadata = new JObject { ["id"] = "77", ["collection"] = "line1_tags", ["connection_name"] = "Line1" };
            JObject connection = new JObject { ["name"] = "Gone1", ["connector_type"] = "sql" };
            standIn.Service.Store.Collection("metadata").Add(metadata);
            standIn.Service.Store.Collection("connections").Add(connection);
            try
            {
                ConnectorsHome home = Home();
                home.TargetURL = "http://127.0.0.1:" + Ui.FreePort() + "/api/ana/connector/";
                Tree(home).SelectedNode = Node(home, "Line1 (sql)").Nodes.Cast<TreeNode>().Single(n => n.Text == "line1_tags - 77");
                Press(home, "buttonRemoveConnector");
                Assert.True(Ui.Pump(() => Ui.Closed.Any(m => m.Contains("Delete Datasource") && m.Contains("HttpRequestException")) && !CommonVariables.IS_EDIT_MODE_ON
                    && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "Spinner")), string.Join("\n", Ui.Closed));

                Select(home, "Gone1 (sql)", "buttonRemoveConnector");
                Assert.True(Ui.Pump(() => Ui.Closed.Any(m => m.Contains("Delete Connection") && m.Contains("HttpRequestException"))), string.Join("\n", Ui.Closed));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "Spinner");
            }
            finally
            {
                metadata.Remove();
                connection.Remove();
            }
        }

        [Fact]
        public void AnOldOpcDaConnectorAsksTheServiceOnTheOldConnectorsPort()
        {
            string oldPort = Common.opc_da_old_port_number, newPort = Common.opc_da_new_port_number;
            standIn.Service.Store.Collection("opc_da_servers").Add(new JObject { ["host"] = "OLD-PC", ["server"] = "Old.DA.1" });
            Common.opc_da_old_port_number = new Uri(standIn.Url).Port.ToString();
            Common.opc_da_new_port_number = Ui.FreePort().ToString();
            try
            {
                Home();
                CN_OPC_DA screen = new CN_OPC_DA { ConnectorName = "OPC-DA" };
                screen.Request["OperationType"] = "UPDATE";
                screen.Request["projectname"] = "DA0";
                screen.Request["server_path"] = "OLD-PC";
                screen.InitializeConnector();
                Assert.Equal("OLD-PC", Find<ComboBox>(screen, "comboBoxHostname1").SelectedItem);
                Assert.Equal(new[] { "Old.DA.1" }, Find<ComboBox>(screen, "comboBoxOPCServer1").Items.Cast<string>());
            }
            finally
            {
                Common.opc_da_old_port_number = oldPort;
                Common.opc_da_new_port_number = newPort;
                standIn.Service.Store.Find("opc_da_servers", "host", "OLD-PC").Remove();
            }
        }

        [Fact]
        public void AnOpcUaSearchWithAPortThatIsNotANumberSaysItFindsNoServer()
        {
            ConnectorsHome home = Home();
            Add(home, "OPC-UA", "OPC-UA ( Real time value)");
            Panel screen = Screen(home, "textBoxProjectName");
            Fill(screen, V("radiodiscovery", true, "texthostname", "ua-host", "textport", "48a0"));
            Click(screen, "buttonsearch");
            Assert.True(Ui.Pump(() => Ui.Closed.Any(m => m.Contains("Cannot find servers"))), string.Join("\n", Ui.Closed));
            Save(home, screen, "button1", () => true);
        }

        [Fact]
        public void UpdatingATiaRdbConnectorWhileTheServiceIsDownSaysSoAndLeavesTheScreenUsable()
        {
            standIn.Service.Store.Collection("connections").Add(new JObject { ["name"] = "Audit9", ["projectname"] = "Audit9", ["connector_type"] = "tia-rdb", ["server_path"] = @"C:\data\audit9.rdb", ["database"] = "audit9.rdb" });
            ConnectorsHome home = Home();
            CommonVariables.TARGETURL = "http://127.0.0.1:" + Ui.FreePort() + "/api/ana/connector/";
            Select(home, "Audit9 (tia-rdb)", "buttonEditConnector");
            Panel screen = Screen(home, "textBoxProjectName");
            Click(screen, "buttonSave");
            Assert.True(Ui.Pump(() => Ui.Closed.Any(m => m.Contains("Not able to update connection details."))), string.Join("\n", Ui.Closed));
            Assert.True(Find<Panel>(screen, "panel1").Enabled);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "Spinner");
            Save(home, screen, "button1", () => true);
            CommonVariables.TARGETURL = standIn.Url + "/api/ana/connector/";
            standIn.Service.Store.Find("connections", "name", "Audit9").Remove();
        }

        [Fact]
        public void UpdatingATiaRdbConnectorAnsweredWithAnErrorPageSaysSoAndLeavesTheScreenUsable()
        {
            standIn.Service.Store.Collection("connections").Add(new JObject { ["name"] = "Audit8", ["projectname"] = "Audit8", ["connector_type"] = "tia-rdb", ["server_path"] = @"C:\data\audit8.rdb", ["database"] = "audit8.rdb" });
            ConnectorsHome home = Home();
            string prefix = "http://127.0.0.1:" + Ui.FreePort() + "/";
            using (System.Net.HttpListener gateway = new System.Net.HttpListener())
            {
                gateway.Prefixes.Add(prefix);
                gateway.Start();
                gateway.BeginGetContext(result =>
                {
                    System.Net.HttpListenerContext context = gateway.EndGetContext(result);
                    byte[] page = System.Text.Encoding.UTF8.GetBytes("<html><body><h1>502 Bad Gateway</h1></body></html>");
                    context.Response.StatusCode = 502;
                    context.Response.OutputStream.Write(page, 0, page.Length);
                    context.Response.Close();
                }, null);
                CommonVariables.TARGETURL = prefix + "api/ana/connector/";
                Select(home, "Audit8 (tia-rdb)", "buttonEditConnector");
                Panel screen = Screen(home, "textBoxProjectName");
                CommonVariables.TARGETURL = standIn.Url + "/api/ana/connector/";
                Click(screen, "buttonSave");
                Assert.True(Ui.Pump(() => Ui.Closed.Any(m => m.Contains("Not able to update connection details."))), string.Join("\n", Ui.Closed));
                Assert.True(Find<Panel>(screen, "panel1").Enabled);
                Save(home, screen, "button1", () => true);
            }
            standIn.Service.Store.Find("connections", "name", "Audit8").Remove();
        }
    }
}
