using ConnectorService;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelmeTor.Tests
{
    /// <summary>
    /// The Data-Source Manager window (the BelmeTor form) against the connector service stand-in: its
    /// lists, its connector dialogs, deleting data sources, backup and export.
    /// </summary>
    [Collection("ui")]
    public class BelmeTorWindowTests : IDisposable
    {
        readonly Store store;
        readonly string webApp;
        readonly Timer boxes = new Timer { Interval = 100 };
        /// <summary>The questions of the message boxes to answer Yes; the others are closed.</summary>
        readonly List<string> Yes = new List<string>();
        BelmeTor window;

        public BelmeTorWindowTests(StandIn standIn)
        {
            store = standIn.Service.Store;
            webApp = standIn.Url;
            Ui.Closed.Clear();
            // The closer of an earlier test would close these windows too.
            ((Timer)typeof(Ui).GetField("closer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))?.Dispose();
            // Message boxes are recorded and closed.
            boxes.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    string text = Ui.Texts(box);
                    Ui.Closed.Add(text);
                    Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (yes != null && Yes.Any(text.Contains))
                        yes.PerformClick();
                    else
                        box.Close();
                }
            };
            boxes.Start();
            // As after the program's login: the platform's connector API and the user, and the
            // brand's logo.
            CommonVariables.TARGETURL = standIn.Url + "/api/ana/connector/";
            common.USERNAME = common.PASSWORD = "admin";
            string logo = Path.Combine(Path.GetTempPath(), "belmetor-logo.png");
            new System.Drawing.Bitmap(1, 1).Save(logo);
            typeof(LoginScreen).Assembly.GetType("BelmeTor.BrandingReferences").GetField("LOGO_PATH").SetValue(null, logo);
            foreach (string collection in new[] { "connectors", "datasources", "evacuation", "backupkeys", "data" })
                store.Collection(collection).Clear();
            store.Collection("connectors").Add(new JObject { ["index"] = 1, ["name"] = "plant", ["type"] = "SQL", ["connectorname"] = "SQL", ["details"] = new JObject { ["server_path"] = "db1", ["database"] = "plant", ["username"] = "sa", ["password"] = "pw" } });
            AddDataSource("7", "SQL", "plant", "tags", "SQL-plant-tags");
        }

        public void Dispose()
        {
            window?.Close();
            boxes.Dispose();
            Ui.Setting("WebApplicationURL", webApp);
        }

        void AddDataSource(string id, string dstype, string dbname, string table, string collection)
        {
            store.Collection("datasources").Add(new JObject { ["id"] = id, ["dstype"] = dstype, ["conf"] = new JObject { ["table"] = table, ["dbname"] = dbname, ["collection"] = collection, ["column_details"] = new JArray(new JObject { ["name"] = "ts", ["type"] = "datetime" }) } });
        }

        ListView Connectors => Ui.Field<ListView>(window, "listViewSavedConnectors");
        ListView DataSources => Ui.Field<ListView>(window, "listViewSavedDataSources");

        static string[] Rows(ListView list, params int[] columns)
        {
            return list.Items.Cast<ListViewItem>().Select(i => string.Join(",", columns.Select(c => i.SubItems[c].Text))).ToArray();
        }

        /// <summary>Opens the window as the home screen does and waits for both lists.</summary>
        void Open()
        {
            window = new BelmeTor();
            // The window resets the program's settings: the web app's address is set again.
            Ui.Setting("WebApplicationURL", webApp);
            window.Show();
            Assert.True(Ui.Pump(() => Connectors.Items.Count == store.Collection("connectors").Count && DataSources.Items.Count == store.Collection("datasources").Count && Ui.Field<Label>(window, "Label_license").Text != ""));
            Ui.Pump(() => false, 1500);
            Ui.Closed.Clear();
        }

        /// <summary>
        /// Presses a button and, while the dialogs it opens run their modal loops, takes the steps
        /// in turn: each returns what to do once its dialog is there (else null).
        /// </summary>
        static void Drive(Action press, params Func<Action>[] steps)
        {
            int next = 0;
            Exception failure = null;
            Control invoker = new Control();
            invoker.CreateControl();
            Timer timer = new Timer { Interval = 100 };
            DateTime deadline = DateTime.Now.AddSeconds(30);
            timer.Tick += (s, e) =>
            {
                // A step that never comes: the dialogs are closed, so that the pressed button returns.
                if (DateTime.Now > deadline)
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        form.Close();
                Action act = next < steps.Length ? steps[next]() : null;
                if (act != null)
                {
                    next++;
                    // Run from the message loop, not in the tick: a modal loop in a tick stops the timer.
                    invoker.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            act();
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                        }
                    }));
                }
            };
            timer.Start();
            press();
            bool done = Ui.Pump(() => next == steps.Length);
            Ui.Pump(() => false, 300);
            timer.Dispose();
            invoker.Dispose();
            if (failure != null)
                throw new Exception("A step failed", failure);
            Assert.True(done, "step " + next + " never came; messages: " + string.Join(" / ", Ui.Closed));
        }

        /// <summary>A step on the open dialog of type T, once it is ready.</summary>
        static Func<Action> On<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            return () =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                return form != null && (ready == null || ready(form)) ? () => act(form) : (Action)null;
            };
        }

        /// <summary>A step that waits for a message box saying the text.</summary>
        static Func<Action> Said(string text)
        {
            return () => Ui.Closed.Any(c => c.Contains(text)) ? () => { } : (Action)null;
        }

        static void Press(Form form, string button)
        {
            Ui.Field<Button>(form, button).PerformClick();
        }

        static void Fill(Form form, params string[] boxAndText)
        {
            for (int i = 0; i < boxAndText.Length; i += 2)
                Ui.Field<TextBox>(form, boxAndText[i]).Text = boxAndText[i + 1];
        }

        static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNode found = node.Text == text ? node : Node(node.Nodes, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        void Select(ListView list, string name)
        {
            list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == name).Selected = true;
        }

        JObject Connector(string name)
        {
            return store.Find("connectors", "name", name);
        }

        [Fact]
        public void TheHomeScreensButtonOpensTheWindowWithTheListsOfTheConnectorService()
        {
            HomeScreen home = new HomeScreen();
            home.Show();
            string[] connectors = null, datasources = null;
            string license = null;
            Drive(() => Ui.Field<Button>(home, "buttonDataSourceManager").PerformClick(),
                On<BelmeTor>(w =>
                {
                    connectors = Rows(Ui.Field<ListView>(w, "listViewSavedConnectors"), 1, 2, 3, 4);
                    datasources = Rows(Ui.Field<ListView>(w, "listViewSavedDataSources"), 1, 2, 8);
                    license = Ui.Field<Label>(w, "Label_license").Text;
                    w.Close();
                }, w => Ui.Field<ListView>(w, "listViewSavedDataSources").Items.Count > 0 && Ui.Field<Label>(w, "Label_license").Text != ""));
            home.Close();
            Assert.Equal(new[] { "plant,SQL,SQL,1" }, connectors);
            Assert.Equal(new[] { "tags,SQL,7" }, datasources);
            // The stand-in licenses no tags: the count is shown, with its warning.
            int used = store.Collection("metadata").Sum(m => (m["columns"] as JArray)?.Count ?? 0);
            Assert.Equal("Used Tags: " + used + " / Licensed: 0", license);
            Assert.Contains("tags count is now greater", Assert.Single(Ui.Closed.Where(c => !c.StartsWith("Spinner"))));
        }

        [Fact]
        public void AConnectorIsAddedThroughTheConnectorListEditedAndRemoved()
        {
            Open();
            System.Drawing.Color passwordLabel = default(System.Drawing.Color);
            Drive(() => Press(window, "buttonAddConnector"),
                On<BelmeTorConnectorList>(list =>
                {
                    TreeView tree = Ui.Field<TreeView>(list, "treeViewConnectorList");
                    tree.SelectedNode = Node(tree.Nodes, "MYSQL");
                    Press(list, "buttonNext");
                }),
                On<MySQL_LoginPage>(page =>
                {
                    Fill(page, "textBoxServerPath", "mysql1", "textBoxPort", "3306", "textBoxDatabase", "line", "textBoxUsername", "root");
                    Press(page, "buttonSave");
                    passwordLabel = Ui.Field<Label>(page, "labelPassword").ForeColor;
                    Fill(page, "textBoxPassword", "secret");
                    Press(page, "buttonSave");
                }),
                Said("MySQL connection details saved!"),
                On<MySQL_LoginPage>(page => page.Close()),
                On<BelmeTorConnectorList>(list => list.Close()));
            Assert.Equal(System.Drawing.Color.Red, passwordLabel);
            Assert.True(Ui.Pump(() => Connectors.Items.Count == 2));
            Assert.Equal("line,MYSQL,MYSQL", Rows(Connectors, 1, 2, 3)[1]);
            Assert.Equal("mysql1", (string)Connector("line")["details"]["server_path"]);

            string loaded = null;
            Select(Connectors, "line");
            Drive(() => Press(window, "buttonEditConnector"),
                On<MySQL_LoginPage>(page =>
                {
                    loaded = Ui.Field<TextBox>(page, "textBoxServerPath").Text + "/" + Ui.Field<TextBox>(page, "textBoxPassword").Text;
                    Fill(page, "textBoxServerPath", "mysql2");
                    Press(page, "buttonSave");
                }, page => Ui.Field<TextBox>(page, "textBoxDatabase").Text != ""),
                Said("MySQL connection details saved!"),
                On<MySQL_LoginPage>(page => page.Close()));
            Assert.Equal("mysql1/secret", loaded);
            Assert.Equal("mysql2", (string)Connector("line")["details"]["server_path"]);

            Ui.Closed.Clear();
            Assert.True(Ui.Pump(() => Connectors.Items.Count == 2));
            Select(Connectors, "line");
            Drive(() => Press(window, "buttonRemoveConnector"), Said("Datasources deleted"));
            Assert.Null(Connector("line"));
            Assert.True(Ui.Pump(() => Connectors.Items.Count == 1));
        }
        /// <summary>A certificate of the platform (PEM) and its key (PKCS#12) for the login, made once.</summary>
        static readonly Lazy<string[]> Certificate = new Lazy<string[]>(() =>
        {
            string folder = Path.Combine(Path.GetTempPath(), "belmetor-cert-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            foreach (string arguments in new[]
            {
                "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -subj /CN=platform -days 1",
                "pkcs12 -export -in cert.pem -inkey key.pem -out key.pfx -passout pass: -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1",
            })
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("openssl", arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
            return new[] { Path.Combine(folder, "cert.pem"), Path.Combine(folder, "key.pfx") };
        });

        [Fact]
        public void TheLoginPanelSendsThePasswordEncryptedWithThePlatformsCertificateAndLetsTheAdminIn()
        {
            Open();
            BelmeTor.certFilePath = Certificate.Value[0];
            LoginKey.Load(Certificate.Value[1]);
            try
            {
                Panel login = Ui.Field<Panel>(window, "panelLogin");
                Fill(window, "textBoxUsername", "admin", "textBoxPassword", "wrong");
                Press(window, "buttonLogin");
                Assert.True(Ui.Pump(() => Ui.Closed.Any(c => c.Contains("Username/Password is incorrect."))), string.Join(" / ", Ui.Closed));
                Assert.True(login.Visible);

                Fill(window, "textBoxUsername", "admin", "textBoxPassword", "admin");
                Press(window, "buttonLogin");
                Assert.True(Ui.Pump(() => !login.Visible), string.Join(" / ", Ui.Closed));
                Assert.Equal("BelmeTor", (string)store.Find("sessions", "username", "admin")["type"]);
            }
            finally
            {
                LoginKey.Key = null;
            }
        }

        [Fact]
        public void LogoutWhileThePlatformIsUnreachableStillShowsTheLoginPanelAgain()
        {
            Open();
            typeof(BelmeTor).GetField("PlatformURL", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, "http://127.0.0.1:" + Ui.FreePort());
            Fill(window, "textBoxUsername", "admin");
            Yes.Add("Are you sure you want to logout?");
            Press(window, "button1");
            Assert.True(Ui.Pump(() => Ui.Field<TextBox>(window, "textBoxUsername").Text == ""), string.Join(" / ", Ui.Closed));
        }

        /// <summary>Fills every box of a connector dialog with its own value and saves it.</summary>
        static void FillAndSave(Form dialog, string nameBox, string name)
        {
            foreach (TextBox box in dialog.Controls.OfType<TextBox>())
                box.Text = box == Ui.Field<TextBox>(dialog, nameBox) ? name : box.Name.Substring(7).ToLower() + "-1";
            Press(dialog, "buttonSave");
        }

        [Theory]
        [InlineData("Melsec FX", typeof(Melsec), "textBoxProjectName", "Melsec FX")]
        [InlineData("Melsec Custom", typeof(Melsec), "textBoxProjectName", "Melsec FX")]
        [InlineData("Simatic S7-TCP", typeof(S7_TCP_Connector_Info), "textBoxProjectName", "S7-TCP")]
        [InlineData("Ethernet-IP (MicroLogix series)", typeof(Ethernet_IP_MicroLogix), "textBoxProjectName", "ETHERNET-IP")]
        [InlineData("MS-Events", typeof(File_Event_connector), "textBoxProjectName", "MS-Events")]
        [InlineData("Advantage SCADA", typeof(SCADAvantage_ConnectionSettings), "textBoxDatabase", "SCADAvantage")]
        [InlineData("IADB To SQL Server", typeof(MongoDBToSQL_Configuration), "textBoxDatabase", "MONGODB-SQL")]
        public void EachConnectorOfTheListIsSavedToItsServiceAndListed(string node, Type dialog, string nameBox, string type)
        {
            Open();
            Drive(() => Press(window, "buttonAddConnector"),
                On<BelmeTorConnectorList>(list =>
                {
                    TreeView tree = Ui.Field<TreeView>(list, "treeViewConnectorList");
                    tree.SelectedNode = Node(tree.Nodes, node);
                    Press(list, "buttonNext");
                }),
                () => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType() == dialog) is Form form ? () => FillAndSave(form, nameBox, "mine") : (Action)null,
                Said("connection details saved!"),
                () => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType() == dialog) is Form form ? () => form.Close() : (Action)null,
                On<BelmeTorConnectorList>(list => list.Close()));
            Assert.True(Ui.Pump(() => Connectors.Items.Count == 2));
            Assert.Equal("mine," + type + "," + node, Rows(Connectors, 1, 2, 3)[1]);
        }

        [Theory]
        [InlineData("EXCEL", "Excel", typeof(File_Excel), "textBoxProjectName")]
        [InlineData("ORACLE", "Oracle", typeof(Oracle_Connection), "textBoxDatabase")]
        [InlineData("MQTT", "MQTT", typeof(MQTT_Configuration_Crones), "textBoxProjectName")]
        [InlineData("MONGODB-MQTT", "IADB To MQTT Connector", typeof(MongoDB_MQTT_Configuration), "textBoxProjectName")]
        [InlineData("Modbus", "Modbus", typeof(Modbus_connector), "textBoxGatewayName")]
        [InlineData("Modbus", "Modbus Custom", typeof(Modbus_connector_MF), "textBoxProjectName")]
        [InlineData("ETHERNET-IP", "Ethernet-IP (CompactLogix Series)", typeof(Ethernet_IP_connector), "textBoxProjectName")]
        [InlineData("ETHERNET-IP", "Ethernet-IP (ControlLogix Series)", typeof(Ethernet_IP_ControlLogix), "textBoxProjectName")]
        [InlineData("VTSCADA_REST", "VTScada Historical Values", typeof(VTScada_ConnectionSettings_Rest), "textBoxDatabase")]
        public void EditOpensTheDialogOfTheConnectorsTypeWithItsDetailsAndSavesTheChange(string type, string connectorName, Type dialog, string nameBox)
        {
            string file = Path.GetTempFileName();
            JObject details = new JObject { ["server_path"] = file, ["file_path"] = file };
            foreach (string key in new[] { "projectname", "gateway_name", "slave_name", "slave_id", "modbusprojectname", "database", "ipaddress", "ip_address", "port", "timeout", "host", "username", "password" })
                details[key] = "old";
            store.Collection("connectors").Add(new JObject { ["index"] = 2, ["name"] = "old", ["type"] = type, ["connectorname"] = connectorName, ["details"] = details });
            Open();
            string[] loaded = null;
            Select(Connectors, "old");
            Func<Form> open = () => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType() == dialog);
            Drive(() => Press(window, "buttonEditConnector"),
                () => open() is Form form && Ui.Field<TextBox>(form, nameBox).Text != "" ? () =>
                {
                    loaded = form.Controls.OfType<TextBox>().Select(b => b.Text).Distinct().ToArray();
                    Ui.Field<TextBox>(form, nameBox).Text = "new";
                    Press(form, "buttonSave");
                } : (Action)null,
                Said("connection details saved!"),
                () => open() is Form form ? () => form.Close() : (Action)null);
            Assert.Subset(new HashSet<string> { "old", file }, new HashSet<string>(loaded));
            JObject saved = store.Find("connectors", "index", "2");
            Assert.Equal("new", (string)saved["name"]);
            Assert.Equal(type, (string)saved["type"]);
        }

        [Theory]
        [InlineData("MQTT", "Collection Deleted successfully")]
        [InlineData("S7-TCP", "Collection Deleted successfully")]
        [InlineData("SQL", "1 Datasources deleted sucessfully")]
        public void DeleteRemovesTheDataSourceThroughTheServiceOfItsType(string dstype, string message)
        {
            store.Collection("datasources").Clear();
            AddDataSource("8", dstype, "plant", "line1", dstype + "-plant-line1");
            AddDataSource("9", dstype, "plant", "line2", dstype + "-plant-line2");
            store.Collection("data").Add(new JObject { ["collection"] = dstype + "-plant-line1", ["value"] = 1 });
            Open();
            Select(DataSources, "line1");
            Drive(() => Press(window, "buttonDeleteDataSource"), Said(message));
            Assert.Equal(new[] { "9" }, store.Collection("datasources").Select(d => (string)d["id"]));
            Assert.True(Ui.Pump(() => Rows(DataSources, 1).SequenceEqual(new[] { "line2" })));
            Assert.Equal(dstype == "SQL" ? 0 : 1, store.Collection("data").Count);
        }

        [Fact]
        public void TheBackupSettingIsSavedWithItsPasswordEncryptedAndReadBack()
        {
            Open();
            bool saveWithoutAttempts = true;
            Drive(() => Press(window, "btnBackup"),
                On<ExportImport_Backup>(backup =>
                {
                    Ui.Field<RadioButton>(backup, "radioButtonSchedule").Checked = true;
                    Ui.Field<NumericUpDown>(backup, "numericUpDownFrequncy").Value = 2;
                    Ui.Field<ComboBox>(backup, "comboBoxFrequecyType").SelectedItem = "Days";
                    Ui.Field<CheckBox>(backup, "checkBoxUseWindowsAuthentication").Checked = true;
                    Fill(backup, "textBoxBackupDir", "/backup", "textBoxHostName", "nas", "textBoxUsername", "op", "textBoxPassword", "pw");
                    saveWithoutAttempts = Ui.Field<Button>(backup, "buttonSave").Enabled;
                    Fill(backup, "textBoxAttemps", "x");
                    Fill(backup, "textBoxAttemps", "3");
                    Press(backup, "buttonSave");
                }),
                Said("backup configuration has been saved successfully"),
                On<ExportImport_Backup>(backup => backup.Close()));
            Assert.False(saveWithoutAttempts);
            Assert.Contains(Ui.Closed, c => c.Contains("Attempts field should have numeric value"));
            JObject saved = (JObject)store.Collection("evacuation").Single();
            Assert.Equal(48, (int)saved["backupfrequency"]);
            Assert.NotEqual("pw", (string)saved["password"]);

            string[] read = null;
            Drive(() => Press(window, "btnBackup"),
                On<ExportImport_Backup>(backup =>
                {
                    read = new[] { Ui.Field<ComboBox>(backup, "comboBoxFrequecyType").Text, Ui.Field<NumericUpDown>(backup, "numericUpDownFrequncy").Value.ToString(), Ui.Field<TextBox>(backup, "textBoxAttemps").Text, Ui.Field<TextBox>(backup, "textBoxBackupDir").Text, Ui.Field<TextBox>(backup, "textBoxPassword").Text };
                    backup.Close();
                }, backup => Ui.Field<TextBox>(backup, "textBoxBackupDir").Text != ""));
            Assert.Equal(new[] { "Days", "2", "3", "/backup", "pw" }, read);
        }

        [Fact]
        public void UntickingTheBackupCredentialsIsSavedAndReadBack()
        {
            store.Collection("evacuation").Add(new JObject { ["on-demand"] = 1, ["backuppath"] = "/backup", ["hostname"] = "nas", ["username"] = "op", ["password"] = encrypt_decrypt.Encrypt("pw") });
            store.Save();
            Open();
            Drive(() => Press(window, "btnBackup"),
                On<ExportImport_Backup>(backup =>
                {
                    Ui.Field<CheckBox>(backup, "checkBoxUseWindowsAuthentication").Checked = false;
                    Press(backup, "buttonSave");
                }, backup => Ui.Field<TextBox>(backup, "textBoxUsername").Text != ""),
                Said("backup configuration has been saved successfully"),
                On<ExportImport_Backup>(backup => backup.Close()));

            bool ticked = true;
            Drive(() => Press(window, "btnBackup"),
                On<ExportImport_Backup>(backup =>
                {
                    ticked = Ui.Field<CheckBox>(backup, "checkBoxUseWindowsAuthentication").Checked;
                    backup.Close();
                }, backup => Ui.Field<TextBox>(backup, "textBoxBackupDir").Text != ""));
            Assert.False(ticked);
        }

        [Fact]
        public void TheBackupFormOpensAndSaysASaveFailedWhileTheConnectorCannotBeReached()
        {
            Open();
            string unreachable = "http://127.0.0.1:" + Ui.FreePort() + "/connector";
            ExportImport_Backup backup = new ExportImport_Backup(window);
            ExportImport_Backup.TARGETURL = unreachable;
            typeof(ExportImport_Backup).GetMethod("GetEvacuation", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(backup, null);
            // Nothing loaded: the credential boxes follow the unticked checkbox all the same.
            Assert.True(Ui.Pump(() => !Ui.Field<TextBox>(backup, "textBoxHostName").Enabled));
            backup.Show();
            ExportImport_Backup.TARGETURL = unreachable;
            SaveAndResetSayTheyFailed(backup);
            backup.Close();
        }

        /// <summary>An on-demand backup's Save, then its Reset, each answered with the form's failure message.</summary>
        static void SaveAndResetSayTheyFailed(ExportImport_Backup backup)
        {
            Ui.Field<RadioButton>(backup, "radioButtonOndemand").Checked = true;
            Fill(backup, "textBoxBackupDir", "/backup");
            foreach (string button in new[] { "buttonSave", "buttonReset" })
            {
                Ui.Closed.Clear();
                Press(backup, button);
                Assert.True(Ui.Pump(() => Ui.Closed.Any(c => c.Contains("Error has been occurred while saving"))), button);
            }
        }

        [Fact]
        public void TheBackupFormSaysASaveFailedWhenTheConnectorAnswersWithoutAMessage()
        {
            Open();
            ExportImport_Backup backup = new ExportImport_Backup(window);
            backup.Show();
            // The connector answers a path it does not serve with {"detail": "Not found."}.
            ExportImport_Backup.TARGETURL = "http://127.0.0.1:60005/connector/older";
            SaveAndResetSayTheyFailed(backup);
            backup.Close();
        }

        [Fact]
        public void AnEvacuationSettingGoesToTheDataSourceRequestAndIsReadBack()
        {
            Open();
            ExportImport_Evacuation evacuation = new ExportImport_Evacuation(window);
            evacuation.timekey.Add("ts");
            evacuation.Request["operationtype"] = "NEW";
            evacuation.Request["dstype"] = "SQL";
            evacuation.Show();
            Ui.Field<ComboBox>(evacuation, "comboBoxTimeKeys").SelectedItem = "ts";
            Ui.Field<RadioButton>(evacuation, "radioButtonOndemand").Checked = true;
            Ui.Field<CheckBox>(evacuation, "checkBoxUseWindowsAuthentication").Checked = true;
            Fill(evacuation, "textBoxBackupDir", "/evac", "textBoxHostName", "nas", "textBoxUsername", "op", "textBoxPassword", "pw");
            Press(evacuation, "buttonSave");
            evacuation.Close();
            Dictionary<string, object> saved = (Dictionary<string, object>)window.ExportRequest["evacuation"];
            Assert.Equal("ts_EP", saved["timekey"]);
            Assert.NotEqual("pw", saved["password"]);

            evacuation = new ExportImport_Evacuation(window);
            evacuation.timekey.Add("ts");
            evacuation.Request["operationtype"] = "UPDATE";
            evacuation.Request["evacuation"] = JObject.FromObject(saved);
            evacuation.Show();
            Assert.Equal(new[] { "ts", "/evac", "pw" }, new[] { Ui.Field<ComboBox>(evacuation, "comboBoxTimeKeys").Text, Ui.Field<TextBox>(evacuation, "textBoxBackupDir").Text, Ui.Field<TextBox>(evacuation, "textBoxPassword").Text });
            Assert.True(Ui.Field<RadioButton>(evacuation, "radioButtonOndemand").Checked);
            evacuation.Close();
        }

        [Fact]
        public void ExportListsTheBackupSettingsAndAddsOneForACollectionOfTheWindow()
        {
            Open();
            string[] rows = null;
            // The window's Export button is hidden (its designer): its handler is called.
            Drive(() => typeof(BelmeTor).GetMethod("buttonExport_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty }),
                On<ExportImport>(export => Press(export, "buttonAdd")),
                On<ExportImport_DataBackup>(backup =>
                {
                    Ui.Field<ComboBox>(backup, "comboBoxCollectionName").SelectedItem = "SQL-plant-tags";
                }),
                On<ExportImport_DataBackup>(backup =>
                {
                    Ui.Field<ComboBox>(backup, "comboBoxTimeKeys").SelectedItem = "ts";
                    Ui.Field<NumericUpDown>(backup, "numericUpDownFrequncy").Value = 6;
                    Ui.Field<ComboBox>(backup, "comboBoxFrequecyType").SelectedItem = "Hours";
                    Fill(backup, "textBoxAttemps", "2", "textBoxBackupDir", "/backup");
                    Press(backup, "buttonSave");
                }, backup => Ui.Field<ComboBox>(backup, "comboBoxTimeKeys").Items.Count > 0),
                Said("Backup settings created Successfully"),
                On<ExportImport_DataBackup>(backup => backup.Close()),
                On<ExportImport>(export =>
                {
                    rows = Rows(Ui.Field<ListView>(export, "listViewBackupKeys"), 1, 2, 3, 4, 5, 6);
                    export.Close();
                }, export => Ui.Field<ListView>(export, "listViewBackupKeys").Items.Count > 0));
            Assert.Equal(new[] { "SQL-plant-tags,ts_backup,6,2,/backup,copy" }, rows);
            Assert.Equal("NEW", (string)store.Collection("backupkeys").Single()["operationtype"]);
        }

        [Fact]
        public void EditOpensABackupSettingOfMoreThanAHundredHours()
        {
            store.Collection("backupkeys").Add(new JObject { ["collection"] = "SQL-plant-tags", ["timekey"] = "ts_backup", ["backupfrequency"] = "120", ["attempts"] = "2", ["backuppath"] = "/backup", ["backuptype"] = "copy" });
            Open();
            decimal frequency = 0;
            Drive(() => typeof(BelmeTor).GetMethod("buttonExport_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty }),
                On<ExportImport>(export =>
                {
                    Ui.Field<ListView>(export, "listViewBackupKeys").Items[0].Selected = true;
                    Press(export, "buttonEdit");
                }, export => Ui.Field<ListView>(export, "listViewBackupKeys").Items.Count > 0),
                On<ExportImport_DataBackup>(backup =>
                {
                    frequency = Ui.Field<NumericUpDown>(backup, "numericUpDownFrequncy").Value;
                    backup.Close();
                }),
                On<ExportImport>(export => export.Close()));
            Assert.Equal(120, frequency);
        }

        [Fact]
        public void CreateDataSourceOffersTheTypesOfTheConnectorsAndTheConnectorsOfAType()
        {
            Open();
            string[] types = null, connectors = null;
            Drive(() => Press(window, "buttonCreateDataSource"),
                On<DataSourceType>(picker => Ui.Field<ComboBox>(picker, "comboBoxDSType").SelectedItem = "SQL"),
                On<DataSourceType>(picker =>
                {
                    types = Ui.Field<ComboBox>(picker, "comboBoxDSType").Items.Cast<string>().ToArray();
                    connectors = Ui.Field<ComboBox>(picker, "comboBoxConnectors").Items.Cast<string>().ToArray();
                    picker.Close();
                }, picker => Ui.Field<ComboBox>(picker, "comboBoxConnectors").Items.Count > 0));
            Assert.Equal(new[] { "GROUPING", "OPC-UA Server", "SQL", "Windows User Events" }, types);
            Assert.Equal(new[] { "db1 - plant" }, connectors);
        }

        [Fact]
        public void RestoreAddsTheBackupsConnectorsAndPurgeNeedsALoginAndDeletesTheLoggedData()
        {
            string dump = Path.GetTempFileName();
            File.WriteAllText(dump, new JObject { ["connectors"] = new JArray(new JObject { ["index"] = 5, ["name"] = "restored", ["type"] = "CSV", ["connectorname"] = "CSV", ["details"] = new JObject() }) }.ToString());
            store.Collection("data").Add(new JObject { ["collection"] = "SQL-plant-tags", ["value"] = 1 });
            Open();
            Drive(() => Press(window, "buttonRestore"),
                On<ExportImport_Restore>(restore =>
                {
                    Fill(restore, "textBoxBackupFile", dump);
                    Press(restore, "buttonRestore");
                }),
                Said("Database restored successfully!"),
                On<ExportImport_Restore>(restore => restore.Close()));
            Assert.True(Ui.Pump(() => Rows(Connectors, 1).Contains("restored")));

            BelmeTor.certFilePath = Certificate.Value[0];
            LoginKey.Load(Certificate.Value[1]);
            Yes.Add("Do you want to purge the database?");
            try
            {
                Drive(() => Press(window, "btnPurgeDatabase"),
                    On<Purge_Login>(purge =>
                    {
                        Fill(purge, "textBoxUsername", "admin", "textBoxPassword", "admin");
                        Press(purge, "buttonLogin");
                    }),
                    Said("1 records purged."));
            }
            finally
            {
                LoginKey.Key = null;
            }
            Assert.Empty(store.Collection("data"));
        }
        [Theory]
        [InlineData("SQL", "SQL", typeof(SQLLoginPage), "{'server_path':'db1','database':'plant','username':'sa','password':'pw'}", "textBoxPassword", "pw2", "password", "SQL connection details saved!")]
        [InlineData("TIA-RDB", "TIA WinCC Professional Audit Trail", typeof(TiaSQLiteLoginPage), "{'server_path':'FILE','projectname':'plant','database':'audit'}", "TextBoxdatabase", "audit2", "database", "RDB Database connection details saved!")]
        [InlineData("VTSCADA", "VTScada", typeof(VTScada_ConnectionSettings), "{'server_path':'vt1','database':'plant','username':'op','password':'pw'}", "textBoxRealm", "realm2", "database", "VTScada connection details saved!")]
        [InlineData("CSV", "CSV", typeof(csv_configuration), "{'server_path':'FILE','projectname':'plant','delimiter':','}", "textBox_delimiter", ";", "delimiter", "CSV Connector details saved!")]
        [InlineData("ABB-Modbus", "ABB-Modbus", typeof(Modbus_ABB_connector), "{'gateway_name':'plant','ip_address':'10.0.0.9','port':'502','timeout':'5','f_type':'tcp'}", "textBoxPort", "5020", "port", "Modbus connection details saved!")]
        public void EditOpensTheFirstCommitsDialogOfTheTypeWithItsDetailsAndSavesTheChange(string type, string connectorName, Type dialog, string details, string box, string value, string key, string message)
        {
            JObject saved = JObject.Parse(details.Replace("FILE", Path.GetTempFileName().Replace("\\", "\\\\")));
            Yes.Add("Information is present in metadata.");
            store.Collection("connectors").Clear();
            store.Collection("connectors").Add(new JObject { ["index"] = 2, ["name"] = "plant", ["type"] = type, ["connectorname"] = connectorName, ["details"] = saved });
            Open();
            Select(Connectors, "plant");
            Func<Form> open = () => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType() == dialog);
            Drive(() => Press(window, "buttonEditConnector"),
                () => open() is Form form && Ui.Field<TextBox>(form, box).Text != "" ? () =>
                {
                    Ui.Field<TextBox>(form, box).Text = value;
                    Press(form, "buttonSave");
                } : (Action)null,
                Said(message),
                () => open() is Form form ? () => form.Close() : (Action)null);
            Assert.Equal(value, (string)store.Find("connectors", "index", "2")["details"][key]);
        }

        [Fact]
        public void AnOpcDaConnectorIsSavedWithAServerTheOpcClientOffers()
        {
            store.Collection("opc_da_servers").Clear();
            store.Collection("opc_da_servers").Add(new JObject { ["host"] = "pc1", ["server"] = "Sim.Server.1" });
            Common.opc_da_old_port_number = new Uri(webApp).Port.ToString();
            Open();
            Drive(() => Press(window, "buttonAddConnector"),
                On<BelmeTorConnectorList>(list =>
                {
                    TreeView tree = Ui.Field<TreeView>(list, "treeViewConnectorList");
                    tree.SelectedNode = Node(tree.Nodes, "OPC-DA ( Real time value)");
                    Press(list, "buttonNext");
                }),
                On<OPC_Configuration>(opc =>
                {
                    Ui.Field<ComboBox>(opc, "comboBoxPCName").SelectedItem = "pc1";
                    Press(opc, "Check");
                }),
                On<OPC_Configuration>(opc =>
                {
                    Ui.Field<ComboBox>(opc, "comboBoxOPCServerName").SelectedItem = "Sim.Server.1";
                    Fill(opc, "textBoxProjectName", "line");
                    Press(opc, "buttonSave");
                }, opc => Ui.Field<ComboBox>(opc, "comboBoxOPCServerName").Items.Count > 0),
                Said("OPC-DA details saved!"),
                On<OPC_Configuration>(opc => opc.Close()),
                On<BelmeTorConnectorList>(list => list.Close()));
            JObject saved = Connector("line");
            Assert.Equal("OPC-DA", (string)saved["type"]);
            Assert.Equal("Sim.Server.1", (string)saved["details"]["opc_servername"]);
            Assert.True(Ui.Pump(() => Rows(Connectors, 1).Contains("line")));
        }
        [Fact]
        public void AnOpcUaConnectorIsSavedWithAServerItsDiscoveryFinds()
        {
            store.Collection("opcua_servers").Clear();
            store.Collection("opcua_servers").Add(new JObject { ["ip"] = "plc1", ["port"] = 4840, ["name"] = "Plant UA", ["url"] = "opc.tcp://plc1:4840" });
            Open();
            Drive(() => Press(window, "buttonAddConnector"),
                On<BelmeTorConnectorList>(list =>
                {
                    TreeView tree = Ui.Field<TreeView>(list, "treeViewConnectorList");
                    tree.SelectedNode = Node(tree.Nodes, "OPC-UA ( Real time value)");
                    Press(list, "buttonNext");
                }),
                On<OPC_UA_Configuration>(opc =>
                {
                    Ui.Field<RadioButton>(opc, "radiodiscovery").Checked = true;
                    Fill(opc, "texthostname", "plc1", "textport", "4840", "textBoxProjectName", "ua1");
                    Press(opc, "buttonsearch");
                    Ui.Field<ComboBox>(opc, "comboserver").SelectedItem = "Plant UA";
                    Press(opc, "buttonSave");
                }),
                Said("OPC-UA details saved!"),
                On<OPC_UA_Configuration>(opc => opc.Close()),
                On<BelmeTorConnectorList>(list => list.Close()));
            JObject saved = Connector("ua1");
            Assert.Equal("OPC-UA", (string)saved["type"]);
            Assert.Equal("opc.tcp://plc1:4840/discovery/", (string)saved["details"]["url"]);
        }
    }
}
