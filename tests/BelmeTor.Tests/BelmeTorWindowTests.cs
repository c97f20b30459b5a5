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
    /// The Data-Source Manager window (004's BelmeTor) against the connector service stand-in: its
    /// lists, its connector dialogs, deleting data sources, backup and export.
    /// </summary>
    [Collection("ui")]
    public class BelmeTorWindowTests : IDisposable
    {
        readonly Store store;
        readonly Timer boxes = new Timer { Interval = 100 };
        BelmeTor window;

        public BelmeTorWindowTests(StandIn standIn)
        {
            store = standIn.Service.Store;
            Ui.Closed.Clear();
            // The closer of an earlier test would close these windows too.
            ((Timer)typeof(Ui).GetField("closer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))?.Dispose();
            // Message boxes are recorded and closed.
            boxes.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Ui.Closed.Add(Ui.Texts(box));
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
            Control invoker = new Control();
            invoker.CreateControl();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Action act = next < steps.Length ? steps[next]() : null;
                if (act != null)
                {
                    next++;
                    // Run from the message loop, not in the tick: a modal loop in a tick stops the timer.
                    invoker.BeginInvoke(act);
                }
            };
            timer.Start();
            press();
            bool done = Ui.Pump(() => next == steps.Length);
            Ui.Pump(() => false, 300);
            timer.Dispose();
            invoker.Dispose();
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
    }
}
