using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelmeTor.Tests
{
    /// <summary>
    /// The Data-Source Manager window (004's BelmeTor) against the connector service stand-in.
    /// </summary>
    [Collection("ui")]
    public class BelmeTorWindowTests
    {
        readonly StandIn standIn;

        public BelmeTorWindowTests(StandIn standIn)
        {
            this.standIn = standIn;
            Ui.Closed.Clear();
            // The closer of an earlier test would close this window too.
            ((Timer)typeof(Ui).GetField("closer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))?.Dispose();
            // As after the program's login: the platform's connector API and the user, and the
            // brand's logo.
            CommonVariables.TARGETURL = standIn.Url + "/api/ana/connector/";
            common.USERNAME = common.PASSWORD = "admin";
            string logo = Path.Combine(Path.GetTempPath(), "belmetor-logo.png");
            new System.Drawing.Bitmap(1, 1).Save(logo);
            typeof(LoginScreen).Assembly.GetType("BelmeTor.BrandingReferences").GetField("LOGO_PATH").SetValue(null, logo);
            JArray connectors = standIn.Service.Store.Collection("connectors");
            connectors.Clear();
            connectors.Add(new JObject { ["index"] = 1, ["name"] = "plant", ["type"] = "SQL", ["connectorname"] = "SQL Server", ["details"] = new JObject { ["server"] = "127.0.0.1", ["username"] = "sa", ["password"] = "pw" } });
            JArray datasources = standIn.Service.Store.Collection("datasources");
            datasources.Clear();
            datasources.Add(new JObject { ["id"] = "7", ["dstype"] = "SQL", ["connectorname"] = "SQL Server", ["conf"] = new JObject { ["table"] = "tags", ["dbname"] = "plant", ["collection"] = "SQL-plant-tags" }.ToString() });
        }

        [Fact]
        public void TheHomeScreensButtonOpensTheWindowWithTheListsOfTheConnectorService()
        {
            HomeScreen home = new HomeScreen();
            home.Show();
            string[] connectors = null, datasources = null;
            string license = null;
            Timer watch = new Timer { Interval = 100 };
            DateTime deadline = DateTime.Now.AddSeconds(30);
            watch.Tick += (s, e) =>
            {
                if (DateTime.Now > deadline)
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != home).ToList())
                    {
                        Ui.Closed.Add("timeout " + form.GetType().Name + ": " + Ui.Texts(form));
                        form.Close();
                    }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form is BelmeTor window)
                    {
                        ListView list = Ui.Field<ListView>(window, "listViewSavedConnectors");
                        ListView dsList = Ui.Field<ListView>(window, "listViewSavedDataSources");
                        if (list.Items.Count > 0 && dsList.Items.Count > 0)
                        {
                            connectors = list.Items.Cast<ListViewItem>().Select(i => string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToArray();
                            datasources = dsList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "," + i.SubItems[2].Text).ToArray();
                            license = Ui.Field<Label>(window, "Label_license").Text;
                            window.Close();
                        }
                    }
                    else if (form != home && form.Visible && form.GetType().Name != "loader" && form.GetType().Name != "Spinner")
                    {
                        Ui.Closed.Add(form.GetType().Name + ": " + Ui.Texts(form));
                        form.Close();
                    }
                }
            };
            watch.Start();
            Ui.Field<Button>(home, "buttonDataSourceManager").PerformClick();
            watch.Dispose();
            home.Close();
            // The stand-in licenses no tags: the count is shown, with its warning.
            Assert.Contains("tags count is now greater", Assert.Single(Ui.Closed));
            Assert.Equal("Used Tags: 2 / Licensed: 0", license);
            Assert.Equal(new[] { "1,plant,SQL,SQL Server,1" }, connectors);
            Assert.Equal(new[] { "tags,SQL" }, datasources);
        }
    }
}
