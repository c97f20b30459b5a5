using MongoDB.Bson;
using MongoDB.Driver;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelmeTor.Tests
{
    /// <summary>
    /// The Zenon connector dialog and the Zenon data-source screens against the zenon stand-in runtime
    /// (stubs/zenOn, its zenon.json: project WATERWORKS) and the connector service stand-in.
    /// </summary>
    [Collection("ui")]
    public class ZenonScreensTests
    {
        readonly StandIn standIn;
        readonly BelmeTor window = new BelmeTor();

        public ZenonScreensTests(StandIn standIn)
        {
            this.standIn = standIn;
            Ui.Closed.Clear();
            standIn.Service.Store.Collection("connectors").Clear();
            standIn.Service.Store.Collection("datasources").Clear();
            BelmeTor.TARGETURL = "http://127.0.0.1:60005/connector";
            // The window's constructor resets the program's settings.
            Ui.Setting("WebApplicationURL", standIn.Url);
        }

        static string[] Rows(ListView list, params int[] columns)
        {
            return list.Items.Cast<ListViewItem>().Select(i => string.Join(",", columns.Select(c => i.SubItems[c].Text))).ToArray();
        }

        ZenonVariables OpenDataSourceScreen()
        {
            ZenonVariables screen = new ZenonVariables(window) { database = "WATERWORKS" };
            screen.Show();
            return screen;
        }

        [Fact]
        public void TheConnectorDialogSavesTheProjectPickedFromTheRunningZenon()
        {
            ZenonProject dialog = new ZenonProject(window);
            dialog.Request["ConnectorName"] = "Zenon";
            dialog.Show();
            ComboBox projects = Ui.Field<ComboBox>(dialog, "comboBoxProjectName");
            Assert.Equal(new[] { "WATERWORKS" }, projects.Items.Cast<string>());
            projects.SelectedIndex = 0;
            Ui.CloseDialogsExcept(dialog, window);
            Ui.Field<Button>(dialog, "buttonSave").PerformClick();

            ListView connectors = Ui.Field<ListView>(window, "listViewSavedConnectors");
            Assert.True(Ui.Pump(() => connectors.Items.Count > 0));
            Assert.Equal(new[] { "WATERWORKS,Zenon,Zenon" }, Rows(connectors, 1, 2, 3));
            Assert.Contains("Zenon connector details saved!", Assert.Single(Ui.Closed));
            Assert.Equal("WATERWORKS", dialog.ZenonProjectDetails("WATERWORKS").Name);
            dialog.Close();
        }

        [Fact]
        public void AnArchivesVariablesAreSavedAsADataSourceOnTheConnectorServiceAndInMongo()
        {
            using (MongoServer.Server mongo = new MongoServer.Server(0))
            {
                mongo.Start();
                ConnectorService.ZenonRoutes.MongoUrl = "mongodb://127.0.0.1:" + mongo.Port;
                try
                {
                    ZenonVariables screen = OpenDataSourceScreen();
                    ComboBox archives = Ui.Field<ComboBox>(screen, "comboBoxArchiveNames");
                    Assert.Equal(new[] { "PumpData", "BatchData", "Counters", "Alarms", "Event", "Online Variables" }, archives.Items.Cast<string>());
                    archives.SelectedItem = "PumpData";
                    screen.linkLabelGetVariables_LinkClicked(null, null);
                    Assert.Equal(new[] { "Pump1_Speed,number", "Pump1_Running,bool", "Tank_Level,number", "Time,time" }, Rows(Ui.Field<ListView>(screen, "listViewSourceColumnInfoList"), 0, 1));

                    Ui.Field<Button>(screen, "buttonAddAll").PerformClick();
                    Ui.Field<ComboBox>(screen, "comboBoxMedatataType").SelectedItem = "Archive";
                    screen.Frequency = "10";
                    screen.ClientIP = "127.0.0.1";
                    Ui.CloseDialogsExcept(screen, window);
                    Ui.Field<Button>(screen, "buttonSave").PerformClick();

                    ListView datasources = Ui.Field<ListView>(window, "listViewSavedDataSources");
                    Assert.True(Ui.Pump(() => datasources.Items.Count > 0));
                    Assert.Equal(new[] { "Zenon-PumpData,Zenon,WATERWORKS,Archive,Archive-PumpData" }, Rows(datasources, 1, 2, 3, 6, 7));
                    Assert.Contains(Ui.Closed, text => text.Contains("Metadata added in MongoDB."));
                    BsonDocument metadata = new MongoClient(ConnectorService.ZenonRoutes.MongoUrl).GetDatabase("analyse_db").GetCollection<BsonDocument>("metadatas").Find(new BsonDocument()).Single();
                    Assert.Equal("Zenon", metadata["dstype"].AsString);
                    Assert.Equal("PumpData", metadata["conf"]["table"].AsString);
                    Assert.Equal(new[] { "Pump1_Speed", "Pump1_Running", "Tank_Level", "Time" }, metadata["conf"]["columninfo"].AsBsonArray.Select(c => c["name"].AsString));
                    screen.Close();
                }
                finally
                {
                    ConnectorService.ZenonRoutes.MongoUrl = null;
                }
            }
        }

        [Fact]
        public void SaveIsEnabledAgainWhenTheConnectorServiceCannotBeReached()
        {
            ZenonVariables screen = OpenDataSourceScreen();
            Ui.Field<ComboBox>(screen, "comboBoxArchiveNames").SelectedItem = "PumpData";
            screen.linkLabelGetVariables_LinkClicked(null, null);
            Ui.Field<Button>(screen, "buttonAddAll").PerformClick();
            Ui.Field<ComboBox>(screen, "comboBoxMedatataType").SelectedItem = "Archive";
            screen.Frequency = "10";
            screen.ClientIP = "127.0.0.1";
            screen.TargetURL = "http://127.0.0.1:" + Ui.FreePort() + "/connector/zenon";
            Ui.CloseDialogsExcept(screen, window);
            Button save = Ui.Field<Button>(screen, "buttonSave");
            save.PerformClick();

            Assert.True(Ui.Pump(() => save.Enabled && Ui.Closed.Count > 0));
            screen.Close();
        }

        [Fact]
        public void EditingAnAlarmDataSourceListsTheAlarmColumnsAndItsSavedColumns()
        {
            standIn.Service.Store.Collection("datasources").Add(new JObject { ["id"] = "1", ["dstype"] = "Zenon", ["type"] = "Alarm", ["clientip"] = "127.0.0.1", ["frequency"] = "10",
                ["conf"] = new JObject { ["collection"] = "Alarm-Alarms", ["dbname"] = "WATERWORKS", ["table"] = "Alarms", ["columninfo"] = new JArray(new JObject { ["name"] = "TimeComes", ["type"] = "time", ["property"] = "sort", ["format"] = "none" }) } });
            ZenonVariables screen = new ZenonVariables(window) { database = "WATERWORKS" };
            screen.ZenonRequest["collection"] = "Alarm-Alarms";
            // As the window's edit does (table and type of the selected row).
            screen.ZenonVariableNames("Alarms", "Alarm", "UPDATE");
            screen.Show();

            Assert.Equal(new[] { "TimeComes", "TimeGoes", "TimeAcknowledged", "Variable", "AlarmText", "AlarmValue", "Username" }, Rows(Ui.Field<ListView>(screen, "listViewSourceColumnInfoList"), 0));
            ListView saved = Ui.Field<ListView>(screen, "listViewUpdatedColumnInfoList");
            Assert.True(Ui.Pump(() => saved.Items.Count > 0));
            Assert.Equal(new[] { "TimeComes,time,sort" }, Rows(saved, 0, 1, 2));
            Assert.Equal("10", screen.Frequency);
            screen.Close();
        }

        [Fact]
        public void OnlineVariablesAreListedForTheEquipmentGroupPickedInTheTree()
        {
            // The dialog closer of an earlier test would close the equipment model dialog.
            ((Timer)typeof(Ui).GetField("closer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))?.Stop();
            ZenonVariables screen = OpenDataSourceScreen();
            Ui.Field<ComboBox>(screen, "comboBoxArchiveNames").SelectedItem = "Online Variables";
            string[] tree = null;
            Timer picker = new Timer { Interval = 100 };
            picker.Tick += (s, e) =>
            {
                ZenonOnlineVariables models = Application.OpenForms.OfType<ZenonOnlineVariables>().FirstOrDefault();
                if (models == null || !models.Visible)
                    return;
                picker.Stop();
                TreeView view = Ui.Field<TreeView>(models, "EquipmentModels");
                tree = view.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>()).Concat(n.Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()))).Select(n => n.FullPath).ToArray();
                view.SelectedNode = view.Nodes[0].Nodes[0].Nodes[0];
                Ui.Field<Button>(models, "buttonSave").PerformClick();
                models.Close();
            };
            picker.Start();
            screen.linkLabelGetVariables_LinkClicked(null, null);
            picker.Dispose();

            Assert.Equal(new[] { "Plant", "Plant\\Pumps", "Plant\\Tank", "Plant\\Pumps\\Pump1" }, tree);
            Assert.Equal(new[] { "Pump1_Speed,number", "Pump1_Running,bool", "Time,time" }, Rows(Ui.Field<ListView>(screen, "listViewSourceColumnInfoList"), 0, 1));
            screen.Close();
        }
    }
}
