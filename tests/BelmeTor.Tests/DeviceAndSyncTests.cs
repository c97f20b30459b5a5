using Ionic.Zip;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace BelmeTor.Tests
{
    /// <summary>
    /// Device management (Modbus devices as data sources, smart device templates and parameters),
    /// data sync and backup import, driven from the home screen against the platform stand-in.
    /// </summary>
    [Collection("ui")]
    public class DeviceAndSyncTests : IDisposable
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        readonly StandIn standIn;
        readonly ConnectorService.Store store;
        readonly string folder = Path.Combine(Path.GetTempPath(), "belmetor-devices-" + Guid.NewGuid());
        readonly List<string> gateways = new List<string>();
        HomeScreen home;
        Driver driver;

        public DeviceAndSyncTests(StandIn standIn)
        {
            this.standIn = standIn;
            store = standIn.Service.Store;
            common.USERNAME = common.PASSWORD = "admin";
            CommonVariables.TARGETURL = standIn.Url + "/api/ana/connector/";
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            driver?.Dispose();
            home?.Close();
            Directory.Delete(folder, true);
            // A device-management gateway left behind would hide Modbus from the connector list.
            foreach (string collection in new[] { "connections", "devices", "smart_devices" })
                foreach (JObject item in store.Collection(collection).OfType<JObject>().Where(i => gateways.Contains((string)(i["name"] ?? i["connection_name"] ?? i["gateway_name"]))).ToList())
                    item.Remove();
        }

        /// <summary>
        /// Closes the dialogs a screen opens with ShowDialog: a file or folder picker chooses Path, a
        /// registered form type gets its action (both posted, so that the dialogs they open are handled too),
        /// any other form (message boxes) is recorded and answered Yes.
        /// </summary>
        sealed class Driver : IDisposable
        {
            public readonly List<string> Closed = new List<string>();
            public string Path;
            public Exception Error;
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            readonly Dictionary<Type, Action<Form>> actions = new Dictionary<Type, Action<Form>>();
            readonly HashSet<Form> seen = new HashSet<Form>();

            public Driver(Form keep)
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Visible || form == keep || form.GetType().Name == "Spinner" || !seen.Add(form))
                            continue;
                        object dialog = Picker(form);
                        if (dialog is FileDialog)
                            Post(form, () =>
                            {
                                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Fields).GetValue(dialog)).Text = Path;
                                ((Button)typeof(FileDialog).GetField("openSaveButton", Fields).GetValue(dialog)).PerformClick();
                            });
                        else if (dialog is FolderBrowserDialog)
                            Post(form, () =>
                            {
                                typeof(FolderBrowserDialog).GetField("selectedPath", Fields).SetValue(dialog, Path);
                                ((Button)typeof(FolderBrowserDialog).GetField("okButton", Fields).GetValue(dialog)).PerformClick();
                            });
                        else if (actions.TryGetValue(form.GetType(), out Action<Form> action))
                            Post(form, () => action(form));
                        else
                        {
                            Closed.Add(form.GetType().Name + ": " + Ui.Texts(form));
                            form.DialogResult = DialogResult.Yes;
                        }
                    }
                };
                timer.Start();
            }

            /// <summary>Runs the step after this tick, so that the dialogs it opens are handled in turn.</summary>
            void Post(Form form, Action step)
            {
                form.BeginInvoke((Action)(() =>
                {
                    try { step(); }
                    catch (Exception ex) { Error = ex; form.Close(); }
                }));
            }

            /// <summary>The file or folder picker whose window (a form nested in CommonDialog) this is, else null.</summary>
            static CommonDialog Picker(Form form) => form.GetType().DeclaringType != typeof(CommonDialog) ? null
                : form.GetType().GetFields(Fields).Select(f => f.GetValue(form)).OfType<CommonDialog>().FirstOrDefault();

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
        /// The home screen once its connectors have loaded (a spinner still open when a dialog opens
        /// is disabled by it and cannot close), with the screen of its menu button shown.
        /// </summary>
        void Open(string button)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            home = new HomeScreen();
            home.Show();
            driver = new Driver(home);
            Assert.True(Ui.Pump(() => home.connectorsHome != null && !Application.OpenForms.OfType<Spinner>().Any()));
            CommonVariables.MODBUS_CONNECTOR_TYPE = CommonVariables.MODBUS_DEVICE_TYPE = "";
            if (button != null)
                Ui.Field<Button>(home, button).PerformClick();
        }

        static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).First();

        static void Click(Control root, string button) => Find<Button>(root, button).PerformClick();

        static TreeNode Node(TreeView tree, string text) => tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == text);

        /// <summary>A mouse click on the node, as the tree raises it; a right click opens the node's menu.</summary>
        static void MouseClick(TreeView tree, TreeNode node, MouseButtons button)
        {
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, button, 1, 0, 0) });
        }

        static void Menu(DeviceManagement screen, string item) => Ui.Field<ToolStripMenuItem>(screen, item).PerformClick();

        void Gateway(string name)
        {
            gateways.Add(name);
            if (store.Find("connections", "name", name) == null)
                store.Collection("connections").Add(new JObject { ["name"] = name, ["connectorname"] = "Modbus", ["connector_type"] = "modbus", ["source"] = "device_management", ["ip_address"] = "127.0.0.1", ["port"] = 502, ["timeout"] = 1 });
        }

        [Fact]
        public void DevicesOfAGatewayAreAddedListedAndDeleted()
        {
            Gateway("GW_DEV");
            Open("buttonDeviceManagement");
            DeviceManagement screen = home.deviceManagement;
            TreeView tree = Ui.Field<TreeView>(screen, "treeView1");
            Assert.True(Ui.Pump(() => Node(tree, "GW_DEV") != null));
            // A device-management gateway keeps Modbus data sources out of the connectors home.
            Assert.Equal("device_management", CommonVariables.MODBUS_CONNECTOR_TYPE);
            Assert.Equal("", CommonVariables.MODBUS_DEVICE_TYPE);

            // The first save has no device name: the screen says so and stays open.
            foreach (string device in new[] { "Meter1", "Meter2" })
            {
                driver.On<ModbusSlaveMinimum>(form =>
                {
                    Assert.Equal("Gateway: GW_DEV", Find<Label>(form, "labelGateway").Text);
                    if (device == "Meter1")
                        Click(form, "buttonSave");
                    Find<TextBox>(form, "textBoxDeviceName").Text = device;
                    Find<ComboBox>(form, "comboBoxDeviceType").Text = "EnergyMeter";
                    Find<NumericUpDown>(form, "numericUpDownSlaveId").Value = device == "Meter1" ? 1 : 2;
                    Click(form, "buttonSave");
                });
                MouseClick(tree, Node(tree, "GW_DEV"), MouseButtons.Right);
                Menu(screen, "addDeviceToolStripMenuItem2");
                Assert.True(Ui.Pump(() => store.Collection("devices").Any(d => (string)d["device_name"] == device)), string.Join("\n", driver.Closed));
            }
            Assert.Contains(driver.Closed, text => text.Contains("Device Name cannot be empty"));
            Assert.True(Ui.Pump(() => Node(tree, "GW_DEV")?.Nodes.Count == 2));
            string[] devices = Node(tree, "GW_DEV").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
            JObject meter2 = store.Find("devices", "device_name", "Meter2");
            Assert.Equal(meter2["id"] + " - slave id 2", devices[1]);
            DataGridView grid = Ui.Field<DataGridView>(screen, "dataGridView1");
            Assert.Equal(new[] { "EnergyMeter", "GW_DEV" }, new[] { grid.Rows[1].Cells[2].Value, grid.Rows[1].Cells[3].Value });

            // The gateway's edit screen reads it by its name.
            CN_Modbus edited = null;
            driver.On<CN_Modbus>(form => { edited = form; form.Close(); });
            MouseClick(tree, Node(tree, "GW_DEV"), MouseButtons.Right);
            Menu(screen, "addDeviceToolStripMenuItem1");
            Assert.True(Ui.Pump(() => edited != null));
            Assert.Equal("GW_DEV", edited.Request["gateway_name"]);

            MouseClick(tree, Node(tree, "GW_DEV").Nodes[0], MouseButtons.Right);
            Menu(screen, "deleteDeviceToolStripMenuItem");
            Assert.True(Ui.Pump(() => Node(tree, "GW_DEV")?.Nodes.Count == 1));
            Assert.Equal(devices[1], Node(tree, "GW_DEV").Nodes[0].Text);
            Assert.Null(store.Find("devices", "device_name", "Meter1"));
            Assert.Null(driver.Error);
        }

        /// <summary>An Excel sheet as the device-type template (inline strings, first row the header).</summary>
        string Sheet(string name, params string[][] rows)
        {
            string path = Path.Combine(folder, name + ".xlsx");
            string xml = "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>"
                + string.Concat(rows.Select((row, r) => "<row r=\"" + (r + 1) + "\">" + string.Concat(row.Select((cell, c) =>
                    "<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + System.Security.SecurityElement.Escape(cell) + "</t></is></c>")) + "</row>"))
                + "</sheetData></worksheet>";
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("xl/worksheets/sheet1.xml", xml);
                zip.Save(path);
            }
            return path;
        }

        [Fact]
        public void ATemplateIsAddedAndADevicesBitsAreWrittenBack()
        {
            Gateway("GW_SMART");
            Open("buttonDeviceManagement");
            DeviceManagement screen = home.deviceManagement;
            TreeView tree = Ui.Field<TreeView>(screen, "treeView1");
            Assert.True(Ui.Pump(() => Node(tree, "GW_SMART") != null));
            driver.Path = Sheet("PumpType",
                new[] { "sr_no", "parameter", "component", "absoluteaddress", "current_value", "min", "max", "write_mode", "byte", "label" },
                new[] { "0", "Relays", "InputBox", "400", "773", "0", "65535", "Bit", "L", "1" },
                new[] { "1", "Setpoint", "InputBox", "401", "20", "0", "100", "", "", "" });
            Menu(screen, "addDeviceTemplateToolStripMenuItem");
            Assert.True(Ui.Pump(() => store.Find("device_templates", "device_type", "PumpType") != null && driver.Closed.Any(t => t.Contains("template  added"))), string.Join("\n", driver.Closed));

            Menu(screen, "smartConfigurationToolStripMenuItem");
            Assert.True(Ui.Pump(() => Node(tree, "GW_SMART") != null));
            uint shown = 0;
            driver.On<ConfigureDeviceDetails>(form =>
            {
                Click(form, "button2");
                Find<TextBox>(form, "devicenametextBox1").Text = "Pump1";
                ComboBox type = Find<ComboBox>(form, "devicetypecomboBox1");
                Assert.True(Ui.Pump(() => type.Items.Contains("PumpType")));
                type.SelectedItem = "PumpType";
                Find<NumericUpDown>(form, "slaveidnumericupdown").Value = 3;
                Click(form, "button2");
                Panel row = null;
                Assert.True(Ui.Pump(() => (row = Find<Panel>(form, "panelTable").Controls.OfType<Panel>().FirstOrDefault(p => p.Name == "Relays")) != null));
                BitWiseControls.BitCheckBoxControl bits = Find<BitWiseControls.BitCheckBoxControl>(row, "bitcontrol");
                // 773 is 0x0305: the low byte shows bits 0 and 2; the pattern sets bit 7 and clears bit 0.
                CheckBox[] boxes = bits.Controls.OfType<CheckBox>().ToArray();
                Assert.Equal(new[] { 7, 6, 5, 4, 3, 2, 1, 0 }, boxes.Select(b => (int)b.Tag));
                Assert.Equal(new[] { 2, 0 }, boxes.Where(b => b.Checked).Select(b => (int)b.Tag));
                boxes[0].Checked = true;
                boxes[7].Checked = false;
                Click(row, "Save");
                Assert.True(Ui.Pump(() => (string)store.Find("smart_devices", "device_name", "Pump1")?["registers"]?["400"] == "900"));
                Ui.Pump(() => false, 500);
                shown = bits.Value;
                form.Close();
            });
            MouseClick(tree, Node(tree, "GW_SMART"), MouseButtons.Right);
            Menu(screen, "addDeviceConfigurationToolStripMenuItem");
            Assert.Null(driver.Error);
            Assert.Contains(driver.Closed, text => text.Contains("Device Name cannot be empty"));
            Assert.Equal(900u, shown);
            JObject pump = store.Find("smart_devices", "device_name", "Pump1");
            Assert.Equal(new object[] { "GW_SMART", "3" }, new object[] { (string)pump["gateway_name"], (string)pump["slave_id"] });
            Assert.True(Ui.Pump(() => Node(tree, "GW_SMART")?.Nodes.Cast<TreeNode>().Any(n => n.Text == "Pump1") == true));
        }

        /// <summary>
        /// Passes what it is sent on to the stand-in, the device-type list a second late (as a busy platform may
        /// answer it), and with unreadable answers each device read with a word that is no number; returns its address.
        /// </summary>
        string LateDeviceTypes(HttpListener listener, bool unreadable = false)
        {
            string url = "http://127.0.0.1:" + Ui.FreePort();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    Task.Run(() =>
                    {
                        if (context.Request.Url.AbsolutePath.EndsWith("/device_type/"))
                            Thread.Sleep(1000);
                        if (unreadable && context.Request.Url.AbsolutePath.EndsWith("/connect/"))
                        {
                            byte[] word = System.Text.Encoding.UTF8.GetBytes("{\"402\": \"off\"}");
                            context.Response.OutputStream.Write(word, 0, word.Length);
                            context.Response.Close();
                            return;
                        }
                        HttpWebRequest request = WebRequest.CreateHttp(standIn.Url + context.Request.Url.PathAndQuery);
                        request.Method = context.Request.HttpMethod;
                        request.Headers["Authorization"] = context.Request.Headers["Authorization"];
                        if (context.Request.HasEntityBody)
                            using (Stream body = request.GetRequestStream())
                                context.Request.InputStream.CopyTo(body);
                        HttpWebResponse response;
                        try { response = (HttpWebResponse)request.GetResponse(); }
                        catch (WebException ex) { response = (HttpWebResponse)ex.Response; }
                        using (response)
                        {
                            context.Response.StatusCode = (int)response.StatusCode;
                            response.GetResponseStream().CopyTo(context.Response.OutputStream);
                        }
                        context.Response.Close();
                    });
                }
            });
            return url;
        }

        [Fact]
        public void AReopenedDeviceShowsItsTypeWhenTheTypeListComesLateAndARowIsWrittenBack()
        {
            Gateway("GW_EDIT");
            store.Collection("device_templates").Add(new JObject { ["device_type"] = "GateType", ["rows"] = new JArray(new JObject { ["sr_no"] = "0", ["parameter"] = "Open", ["component"] = "InputBox", ["absoluteaddress"] = "20", ["current_value"] = "0", ["min"] = "0", ["max"] = "1" }), ["map"] = new JObject() });
            store.Collection("smart_devices").Add(new JObject { ["gateway_name"] = "GW_EDIT", ["device_name"] = "Gate1", ["device_type"] = "GateType", ["slave_id"] = 4, ["registers"] = new JObject { ["20"] = 0 } });
            Open("buttonDeviceManagement");
            DeviceManagement screen = home.deviceManagement;
            TreeView tree = Ui.Field<TreeView>(screen, "treeView1");
            Assert.True(Ui.Pump(() => Node(tree, "GW_EDIT") != null));
            Menu(screen, "smartConfigurationToolStripMenuItem");
            Assert.True(Ui.Pump(() => Node(tree, "GW_EDIT")?.Nodes.Count == 1));

            string smart = ConfigureDeviceDetails.SmartTargetURL, type = null;
            using (HttpListener late = new HttpListener())
                try
                {
                    ConfigureDeviceDetails.SmartTargetURL = LateDeviceTypes(late) + new Uri(smart).AbsolutePath;
                    driver.On<ConfigureDeviceDetails>(form =>
                    {
                        Panel row = null;
                        Assert.True(Ui.Pump(() => (row = Find<Panel>(form, "panelTable").Controls.OfType<Panel>().FirstOrDefault(p => p.Name == "Open")) != null));
                        Find<TextBox>(row, "InputBox").Text = "1";
                        Click(row, "Save");
                        Ui.Pump(() => (string)store.Find("smart_devices", "device_name", "Gate1")["registers"]["20"] == "1");
                        type = Find<ComboBox>(form, "devicetypecomboBox1").Text;
                        form.Close();
                    });
                    MouseClick(tree, Node(tree, "GW_EDIT").Nodes[0], MouseButtons.Right);
                    Menu(screen, "editConfiguationToolStripMenuItem");
                }
                finally
                {
                    ConfigureDeviceDetails.SmartTargetURL = smart;
                }
            Assert.Null(driver.Error);
            Assert.Equal("GateType", type);
            Assert.Equal("1", (string)store.Find("smart_devices", "device_name", "Gate1")["registers"]["20"]);
        }

        [Fact]
        public void EachRowOfAnUpdateMinRuleGetsItsMinimumFromTheValueWritten()
        {
            Gateway("GW_MIN");
            Func<string, string, string, JObject> row = (sr, parameter, address) => new JObject { ["sr_no"] = sr, ["parameter"] = parameter, ["component"] = "InputBox",
                ["absoluteaddress"] = address, ["current_value"] = "0", ["min"] = "0", ["max"] = "100" };
            store.Collection("device_templates").Add(new JObject { ["device_type"] = "TankType", ["rows"] = new JArray(row("0", "Low", "30"), row("1", "Mid", "31"), row("2", "High", "32")),
                ["map"] = new JObject { ["Low"] = new JObject { ["update_min"] = true, ["tags"] = new JArray("Mid", "High") } } });
            store.Collection("smart_devices").Add(new JObject { ["gateway_name"] = "GW_MIN", ["device_name"] = "Tank1", ["device_type"] = "TankType", ["slave_id"] = 6, ["registers"] = new JObject() });
            Open("buttonDeviceManagement");
            DeviceManagement screen = home.deviceManagement;
            TreeView tree = Ui.Field<TreeView>(screen, "treeView1");
            Assert.True(Ui.Pump(() => Node(tree, "GW_MIN") != null));
            Menu(screen, "smartConfigurationToolStripMenuItem");
            Assert.True(Ui.Pump(() => Node(tree, "GW_MIN")?.Nodes.Count == 1));

            string[] minimums = null;
            driver.On<ConfigureDeviceDetails>(form =>
            {
                Func<string, Panel> panel = name => Find<Panel>(form, "panelTable").Controls.OfType<Panel>().FirstOrDefault(p => p.Name == name);
                Assert.True(Ui.Pump(() => panel("High") != null));
                Find<TextBox>(panel("Low"), "InputBox").Text = "5";
                Click(panel("Low"), "Save");
                Assert.True(Ui.Pump(() => Find<Label>(panel("Mid"), "lblmin").Text != "0"));
                minimums = new[] { Find<Label>(panel("Mid"), "lblmin").Text, Find<Label>(panel("High"), "lblmin").Text };
                form.Close();
            });
            MouseClick(tree, Node(tree, "GW_MIN").Nodes[0], MouseButtons.Right);
            Menu(screen, "editConfiguationToolStripMenuItem");
            Assert.Null(driver.Error);
            Assert.Equal(new[] { "6", "6" }, minimums);
        }

        [Fact]
        public void ABitRowWhoseRegisterCannotBeReadIsNotWrittenFromAnotherRegister()
        {
            Gateway("GW_BITS");
            Func<string, string, string, JObject> bits = (sr, parameter, address) => new JObject { ["sr_no"] = sr, ["parameter"] = parameter, ["component"] = "InputBox",
                ["absoluteaddress"] = address, ["current_value"] = "0", ["min"] = "0", ["max"] = "65535", ["write_mode"] = "Bit", ["byte"] = "L", ["label"] = "1" };
            store.Collection("device_templates").Add(new JObject { ["device_type"] = "LampType", ["rows"] = new JArray(bits("0", "Relays", "400"), bits("1", "Lamps", "402")), ["map"] = new JObject() });
            store.Collection("smart_devices").Add(new JObject { ["gateway_name"] = "GW_BITS", ["device_name"] = "Lamp1", ["device_type"] = "LampType", ["slave_id"] = 5, ["registers"] = new JObject { ["400"] = 773, ["402"] = 4 } });
            Open("buttonDeviceManagement");
            DeviceManagement screen = home.deviceManagement;
            TreeView tree = Ui.Field<TreeView>(screen, "treeView1");
            Assert.True(Ui.Pump(() => Node(tree, "GW_BITS") != null));
            Menu(screen, "smartConfigurationToolStripMenuItem");
            Assert.True(Ui.Pump(() => Node(tree, "GW_BITS")?.Nodes.Count == 1));

            string smart = ConfigureDeviceDetails.SmartTargetURL;
            JToken registers = store.Find("smart_devices", "device_name", "Lamp1")["registers"];
            using (HttpListener unreadable = new HttpListener())
                try
                {
                    string relay = LateDeviceTypes(unreadable, true) + new Uri(smart).AbsolutePath;
                    driver.On<ConfigureDeviceDetails>(form =>
                    {
                        Panel lamps = null;
                        Assert.True(Ui.Pump(() => (lamps = Find<Panel>(form, "panelTable").Controls.OfType<Panel>().FirstOrDefault(p => p.Name == "Lamps")) != null));
                        Panel relays = Find<Panel>(form, "panelTable").Controls.OfType<Panel>().First(p => p.Name == "Relays");
                        // 773 is 0x0305; setting bit 7 writes 0x0385, read back for the row.
                        Find<BitWiseControls.BitCheckBoxControl>(relays, "bitcontrol").Controls.OfType<CheckBox>().First().Checked = true;
                        Click(relays, "Save");
                        Assert.True(Ui.Pump(() => (string)registers["400"] == "901"));
                        Ui.Pump(() => false, 500);
                        // Register 402 cannot be read now: nothing may be written to it.
                        ConfigureDeviceDetails.SmartTargetURL = relay;
                        int shown = driver.Closed.Count;
                        Find<BitWiseControls.BitCheckBoxControl>(lamps, "bitcontrol").Controls.OfType<CheckBox>().Last().Checked = true;
                        Click(lamps, "Save");
                        Assert.True(Ui.Pump(() => driver.Closed.Count > shown));
                        Ui.Pump(() => false, 1000);
                        form.Close();
                    });
                    MouseClick(tree, Node(tree, "GW_BITS").Nodes[0], MouseButtons.Right);
                    Menu(screen, "editConfiguationToolStripMenuItem");
                }
                finally
                {
                    ConfigureDeviceDetails.SmartTargetURL = smart;
                }
            Assert.Null(driver.Error);
            Assert.Equal("4", (string)registers["402"]);
        }

        /// <summary>
        /// Reopens on the device parameter screen a device of the gateway with the slave id, whose one row "Level"
        /// (register 40, 0..1000) holds 7; runs the step on the screen, then closes it.
        /// </summary>
        void EditDevice(string gateway, int slaveId, Action<ConfigureDeviceDetails> step)
        {
            Gateway(gateway);
            store.Collection("device_templates").Add(new JObject { ["device_type"] = gateway + "Type", ["rows"] = new JArray(new JObject { ["sr_no"] = "0", ["parameter"] = "Level", ["component"] = "InputBox",
                ["absoluteaddress"] = "40", ["current_value"] = "0", ["min"] = "0", ["max"] = "1000" }), ["map"] = new JObject() });
            store.Collection("smart_devices").Add(new JObject { ["gateway_name"] = gateway, ["device_name"] = gateway + "Dev", ["device_type"] = gateway + "Type", ["slave_id"] = slaveId, ["registers"] = new JObject { ["40"] = 7 } });
            Open("buttonDeviceManagement");
            DeviceManagement screen = home.deviceManagement;
            TreeView tree = Ui.Field<TreeView>(screen, "treeView1");
            Assert.True(Ui.Pump(() => Node(tree, gateway) != null));
            Menu(screen, "smartConfigurationToolStripMenuItem");
            Assert.True(Ui.Pump(() => Node(tree, gateway)?.Nodes.Count == 1));
            driver.On<ConfigureDeviceDetails>(form => { step(form); form.Close(); });
            MouseClick(tree, Node(tree, gateway).Nodes[0], MouseButtons.Right);
            Menu(screen, "editConfiguationToolStripMenuItem");
            Assert.Null(driver.Error);
        }

        [Fact]
        public void AReopenedDeviceSaysSoWhenThePlatformCannotBeReached()
        {
            string smart = ConfigureDeviceDetails.SmartTargetURL;
            bool said = false;
            try
            {
                ConfigureDeviceDetails.SmartTargetURL = "http://127.0.0.1:" + Ui.FreePort() + new Uri(smart).AbsolutePath;
                EditDevice("GW_AWAY", 7, form => said = Ui.Pump(() => driver.Closed.Any(t => t.Contains("Error while fecting device details"))));
            }
            finally
            {
                ConfigureDeviceDetails.SmartTargetURL = smart;
            }
            Assert.True(said, string.Join("\n", driver.Closed));
        }

        [Fact]
        public void ADeviceWithASlaveIdAbove100IsReopened()
        {
            decimal slaveId = 0;
            bool shown = false;
            EditDevice("GW_HIGH", 150, form =>
            {
                shown = Ui.Pump(() => Find<Panel>(form, "panelTable").Controls.OfType<Panel>().Any(p => p.Name == "Level"));
                slaveId = Find<NumericUpDown>(form, "slaveidnumericupdown").Value;
            });
            Assert.True(shown, string.Join("\n", driver.Closed));
            Assert.Equal(150, slaveId);
        }

        [Fact]
        public void ARowSavedWhileThePlatformCannotBeReachedSaysSoAndClosesItsSpinner()
        {
            string smart = ConfigureDeviceDetails.SmartTargetURL;
            List<bool> said = new List<bool>();
            try
            {
                EditDevice("GW_OFF", 8, form =>
                {
                    Panel row = null;
                    Assert.True(Ui.Pump(() => (row = Find<Panel>(form, "panelTable").Controls.OfType<Panel>().FirstOrDefault(p => p.Name == "Level")) != null));
                    ConfigureDeviceDetails.SmartTargetURL = "http://127.0.0.1:" + Ui.FreePort() + new Uri(smart).AbsolutePath;
                    Find<TextBox>(row, "InputBox").Text = "9";
                    // The row's own Save, then Save All.
                    foreach (Button save in new[] { Find<Button>(row, "Save"), Find<Button>(form, "buttonSave") })
                    {
                        int shown = driver.Closed.Count;
                        save.PerformClick();
                        said.Add(Ui.Pump(() => driver.Closed.Count > shown && !Application.OpenForms.OfType<Spinner>().Any()));
                    }
                });
            }
            finally
            {
                ConfigureDeviceDetails.SmartTargetURL = smart;
            }
            Assert.Equal(new[] { true, true }, said);
            Assert.All(driver.Closed, text => Assert.Contains("Error occured while writing the value", text));
        }

        [Fact]
        public void ARowWithTextThatIsNoNumberIsNotWritten()
        {
            bool said = false;
            EditDevice("GW_TEXT", 9, form =>
            {
                Panel row = null;
                Assert.True(Ui.Pump(() => (row = Find<Panel>(form, "panelTable").Controls.OfType<Panel>().FirstOrDefault(p => p.Name == "Level")) != null));
                Find<TextBox>(row, "InputBox").Text = "high";
                Click(row, "Save");
                said = Ui.Pump(() => driver.Closed.Any(t => t.Contains("Current value must be a number")));
                Ui.Pump(() => false, 500);
            });
            Assert.True(said, string.Join("\n", driver.Closed));
            Assert.Equal("7", (string)store.Find("smart_devices", "device_name", "GW_TEXTDev")["registers"]["40"]);
        }

        [Fact]
        public void EditingAGatewayThatIsNoLongerStoredSaysSo()
        {
            Gateway("GW_GONE");
            Open("buttonDeviceManagement");
            DeviceManagement screen = home.deviceManagement;
            TreeView tree = Ui.Field<TreeView>(screen, "treeView1");
            Assert.True(Ui.Pump(() => Node(tree, "GW_GONE") != null));
            // Another user deletes the gateway meanwhile.
            store.Find("connections", "name", "GW_GONE").Remove();
            MouseClick(tree, Node(tree, "GW_GONE"), MouseButtons.Right);
            Menu(screen, "addDeviceToolStripMenuItem1");
            Assert.True(Ui.Pump(() => driver.Closed.Any(t => t.Contains("Couldn't load gateway details."))), string.Join("\n", driver.Closed));
            Assert.Null(driver.Error);
        }

        [Fact]
        public void ADeviceConfigurationIsExportedDeletedAndImportedIntoAnotherGateway()
        {
            Gateway("GW_A");
            Gateway("GW_B");
            store.Collection("device_templates").Add(new JObject { ["device_type"] = "ValveType", ["rows"] = new JArray(new JObject { ["sr_no"] = "0", ["parameter"] = "Open", ["component"] = "InputBox", ["absoluteaddress"] = "10", ["current_value"] = "0", ["min"] = "0", ["max"] = "1" }), ["map"] = new JObject() });
            store.Collection("smart_devices").Add(new JObject { ["gateway_name"] = "GW_A", ["device_name"] = "Valve7", ["device_type"] = "ValveType", ["slave_id"] = 7, ["registers"] = new JObject { ["10"] = 1 } });
            Open("buttonDeviceManagement");
            DeviceManagement screen = home.deviceManagement;
            TreeView tree = Ui.Field<TreeView>(screen, "treeView1");
            Assert.True(Ui.Pump(() => Node(tree, "GW_A") != null));
            Menu(screen, "smartConfigurationToolStripMenuItem");
            Assert.True(Ui.Pump(() => Node(tree, "GW_A")?.Nodes.Count == 1));

            driver.Path = folder;
            MouseClick(tree, Node(tree, "GW_A").Nodes[0], MouseButtons.Right);
            Menu(screen, "exportDeviceConfigurationToolStripMenuItem");
            string export = Path.Combine(folder, "Valve7.zip");
            Assert.True(Ui.Pump(() => File.Exists(export) && driver.Closed.Any(t => t.Contains("exported"))), string.Join("\n", driver.Closed));

            MouseClick(tree, Node(tree, "GW_A").Nodes[0], MouseButtons.Right);
            Menu(screen, "deleteDeviceConfiguationToolStripMenuItem");
            Assert.True(Ui.Pump(() => store.Find("smart_devices", "device_name", "Valve7") == null && driver.Closed.Any(t => t.Contains("Device deleted"))), string.Join("\n", driver.Closed));

            driver.Path = export;
            MouseClick(tree, Node(tree, "GW_B"), MouseButtons.Right);
            Menu(screen, "importDeviceConfigurationToolStripMenuItem");
            Assert.True(Ui.Pump(() => Node(tree, "GW_B")?.Nodes.Cast<TreeNode>().Any(n => n.Text == "Valve7") == true), string.Join("\n", driver.Closed));
            JObject valve = store.Find("smart_devices", "device_name", "Valve7");
            Assert.Equal("GW_B", (string)valve["gateway_name"]);
            Assert.Equal(1, (int)valve["registers"]["10"]);
            Assert.Equal(0, Node(tree, "GW_A").Nodes.Count);
        }

        [Fact]
        public void AGatewayIsTestedSavedAndItsStatusShown()
        {
            // The gateways' own web app on port 9197; another stand-in there answers the same.
            ConnectorService.ConnectorService gatewayApp = new ConnectorService.ConnectorService(Path.Combine(folder, "gateway.json"), 9197);
            try { gatewayApp.Start(); } catch (Exception) { }
            try
            {
                store.Collection("data_sync_connections").Add("127.0.0.3");
                Open("buttonDataSync");
                TreeView tree = Ui.Field<TreeView>(home.dataSync, "treeView1");
                driver.On<CN_DataSync>(form =>
                {
                    Find<TextBox>(form, "textboxIPAddress").Text = "127.0.0.1";
                    Click(form, "buttonTestConnection");
                    Assert.True(Ui.Pump(() => driver.Closed.Any(t => t.Contains("Connection was sucessful"))), string.Join("\n", driver.Closed));
                    Click(form, "buttonSave");
                });
                tree.SelectedNode = tree.Nodes["Connections"];
                Click(home.dataSync.panelDataSyncHome, "buttonAddConnector");
                Assert.Contains("127.0.0.1", store.Collection("data_sync_connections").Select(c => (string)c));
                Assert.True(Ui.Pump(() => tree.Nodes["Connections"].Nodes.ContainsKey("127.0.0.1") && tree.Nodes["Connections"].Nodes.ContainsKey("127.0.0.3")));

                Click(home.dataSync.panelDataSyncHome, "buttonCheckStatus");
                TreeNode reached = tree.Nodes["Connections"].Nodes["127.0.0.1"], refused = tree.Nodes["Connections"].Nodes["127.0.0.3"];
                Assert.True(Ui.Pump(() => reached.ForeColor == System.Drawing.Color.Green && refused.ForeColor == System.Drawing.Color.Red));
                Assert.Null(driver.Error);
            }
            finally
            {
                gatewayApp.Dispose();
                foreach (JToken ip in store.Collection("data_sync_connections").Where(c => ((string)c).StartsWith("127.0.0.")).ToList())
                    ip.Remove();
            }
        }

        [Fact]
        public void TheStatusCheckEndsWhenThePlatformCannotBeReached()
        {
            Open("buttonDataSync");
            string url = Data_Sync.DataSyncTargetURL;
            Data_Sync.DataSyncTargetURL = "http://127.0.0.1:" + Ui.FreePort() + "/data_sync";
            try
            {
                Button check = Find<Button>(home.dataSync.panelDataSyncHome, "buttonCheckStatus");
                check.PerformClick();
                Assert.True(Ui.Pump(() => check.Enabled && !Application.OpenForms.OfType<Spinner>().Any()));
            }
            finally
            {
                Data_Sync.DataSyncTargetURL = url;
            }
        }

        [Fact]
        public void TheDataSourcesOfAGatewayAreConfiguredAndDeleted()
        {
            store.Collection("data_sync_connections").Add("127.0.0.4");
            Open("buttonDataSync");
            Data_Sync screen = home.dataSync;
            TreeView tree = Ui.Field<TreeView>(screen, "treeView1");
            Assert.True(Ui.Pump(() => tree.Nodes["Connections"].Nodes.ContainsKey("127.0.0.4")));

            // Save with nothing ticked is refused with the screen's message; then the platform's "tags" is synced every 5 minutes.
            driver.On<Data_Sync_Config>(form =>
            {
                CheckedListBox list = Find<CheckedListBox>(form, "checkedListBoxDataSources");
                Assert.True(Ui.Pump(() => list.Items.Contains("tags")));
                Assert.Equal("Gateway: 127.0.0.4", Find<Label>(form, "labelGateway").Text);
                Click(form, "buttonSave");
                list.SetItemChecked(list.Items.IndexOf("tags"), true);
                Find<NumericUpDown>(form, "numericUpDownInterval").Value = 5;
                Find<ComboBox>(form, "comboBoxIntervalType").SelectedItem = "minutes";
                Click(form, "buttonSave");
            });
            tree.SelectedNode = tree.Nodes["Connections"].Nodes["127.0.0.4"];
            Click(screen.panelDataSyncHome, "buttonAddConnector");
            Assert.Contains(driver.Closed, text => text.Contains("Select at least one datasource"));
            JObject config = store.Collection("data_sync_config").OfType<JObject>().Single(c => (string)c["ip_address"] == "127.0.0.4");
            Assert.Equal(new object[] { "tags", 5, "minutes" }, new object[] { (string)config["coll_name"], (int)config["interval"], (string)config["interval_type"] });
            TreeNode gateway = null;
            Assert.True(Ui.Pump(() => (gateway = tree.Nodes["Connections"].Nodes["127.0.0.4"])?.Nodes.Count == 1));
            DataGridView grid = Ui.Field<DataGridView>(screen, "dataGridView1");
            Assert.Equal(new object[] { "tags", "127.0.0.4", 5, "minutes" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.Value));

            // A gateway with data sources is kept; its data source, then the gateway, are deleted.
            tree.SelectedNode = gateway;
            Click(screen.panelDataSyncHome, "buttonRemoveConnector");
            Assert.Contains(driver.Closed, text => text.Contains("connection cannot be deleted"));
            tree.SelectedNode = gateway.Nodes[0];
            Click(screen.panelDataSyncHome, "buttonRemoveConnector");
            Assert.True(Ui.Pump(() => (gateway = tree.Nodes["Connections"].Nodes["127.0.0.4"])?.Nodes.Count == 0));
            Assert.Empty(store.Collection("data_sync_config").OfType<JObject>().Where(c => (string)c["ip_address"] == "127.0.0.4"));
            tree.SelectedNode = gateway;
            Click(screen.panelDataSyncHome, "buttonRemoveConnector");
            Assert.True(Ui.Pump(() => !tree.Nodes["Connections"].Nodes.ContainsKey("127.0.0.4")));
            Assert.DoesNotContain("127.0.0.4", store.Collection("data_sync_connections").Select(c => (string)c));
            Assert.Null(driver.Error);
        }

        [Fact]
        public void TheChosenBackupIsRestored()
        {
            string backup = Path.Combine(folder, "platform.dmp");
            File.WriteAllText(backup, new JObject { ["metadata"] = new JArray(new JObject { ["id"] = "77", ["collection"] = "restored", ["connection_name"] = "Line1", ["columns"] = new JArray("x") }) }.ToString());
            Open(null);
            driver.Path = backup;
            // The screen stays open after its upload; it is closed once the restore is seen, or after 15 s.
            driver.On<BackupImport>(form =>
            {
                DateTime until = DateTime.Now.AddSeconds(15);
                System.Windows.Forms.Timer wait = new System.Windows.Forms.Timer { Interval = 100 };
                wait.Tick += (s, e) =>
                {
                    if (store.Find("metadata", "id", "77") == null && DateTime.Now < until)
                        return;
                    wait.Dispose();
                    form.Close();
                };
                wait.Start();
            });
            Ui.Field<Button>(home, "buttonBackupImport").PerformClick();
            JObject restored = store.Find("metadata", "id", "77");
            Assert.NotNull(restored);
            Assert.Equal("restored", (string)restored["collection"]);
            restored.Remove();
        }
    }
}
