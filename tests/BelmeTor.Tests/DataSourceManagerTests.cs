using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BelmeTor.Tests
{
    /// <summary>
    /// The platform web app and the connector service (stubs/ConnectorService) hosted in this
    /// process: the web app on a free port (the WebApplicationURL setting points at it) and the
    /// Data-Source Manager window's connector services on their own ports 60005 to 60070.
    /// </summary>
    public class StandIn : IDisposable
    {
        public readonly ConnectorService.ConnectorService Service;
        public readonly string Url;

        public StandIn()
        {
            int port = Ui.FreePort();
            Url = "http://127.0.0.1:" + port;
            string data = Path.Combine(Path.GetTempPath(), "belmetor-tests-" + Guid.NewGuid() + ".json");
            Service = new ConnectorService.ConnectorService(data, new[] { port }.Concat(Enumerable.Range(60005, 66)).ToArray());
            Service.Store.Collection("connections").Add(new JObject { ["name"] = "Line1", ["connector_type"] = "sql" });
            Service.Store.Collection("metadata").Add(new JObject { ["id"] = "42", ["collection"] = "tags", ["connection_name"] = "Line1", ["columns"] = new JArray("a", "b") });
            Service.Start();
            Ui.Setting("WebApplicationURL", Url);
            // Mono's file dialogs fall back to the desktop when the folder they remember (~/.mono/mwf_config) is gone;
            // with no desktop either their Open only says so and never takes the file.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
        }

        public void Dispose()
        {
            Service.Dispose();
        }
    }

    [CollectionDefinition("ui", DisableParallelization = true), AsTheProgramRuns]
    public class UiCollection : ICollectionFixture<StandIn> { }

    /// <summary>
    /// Each test of the collection runs on the Windows Forms synchronization context, as the program does (its first form
    /// installs it; under xunit's own context none would, and the forms' awaits would go on on other threads), and
    /// leaves nothing behind for the next (Ui.Reset).
    /// </summary>
    public class AsTheProgramRunsAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest) => SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        public override void After(MethodInfo methodUnderTest) => Ui.Reset();
    }

    [Collection("ui")]
    public class DataSourceManagerTests
    {
        readonly StandIn standIn;

        public DataSourceManagerTests(StandIn standIn)
        {
            this.standIn = standIn;
            Ui.Closed.Clear();
        }

        static void RunMain()
        {
            typeof(LoginScreen).Assembly.GetType("BelmeTor.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        LoginScreen LogIn(string username, string password)
        {
            LoginScreen login = new LoginScreen();
            login.Show();
            Ui.Field<TextBox>(login, "textBoxUsername").Text = username;
            Ui.Field<TextBox>(login, "textBoxPassword").Text = password;
            Ui.CloseDialogsExcept(login);
            Ui.Field<Button>(login, "buttonLogin").PerformClick();
            Ui.Pump(() => login.IsDisposed || Ui.Closed.Count > 0);
            return login;
        }

        [Fact]
        public void StartReadsTheBrandingIniAndOpensTheLoginScreen()
        {
            string programData = Path.Combine(Path.GetTempPath(), "belmetor-pd-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(programData, "Jalvino"));
            File.WriteAllText(Path.Combine(programData, "Jalvino", "config.ini"), "[brandInfo]\nBrandName=Acme\n");
            Environment.SetEnvironmentVariable("ProgramData", programData);
            Common.LOGGED_IN = false;
            Ui.CloseDialogsExcept();

            RunMain();

            Assert.Equal("Acme", Common.BRAND_NAME);
            Assert.StartsWith("LoginScreen: Acme Data-Source Manager", Assert.Single(Ui.Closed));
        }

        [Fact]
        public void ASecondStartOnlySaysTheProgramIsRunning()
        {
            Thread owner = new Thread(() => new Mutex(true, Application.ProductName));
            owner.Start();
            owner.Join();
            Ui.CloseDialogsExcept();

            RunMain();

            Assert.Contains("already running", Assert.Single(Ui.Closed));
        }

        [Fact]
        public void AWrongPasswordAndAUserWhoIsNoAdminAreRefused()
        {
            Common.LOGGED_IN = false;
            LoginScreen login = LogIn("admin", "wrong");
            Assert.Contains("Username/Password is incorrect.", Assert.Single(Ui.Closed));
            Assert.False(login.IsDisposed);
            Assert.False(Common.LOGGED_IN);
            login.Close();

            Ui.Closed.Clear();
            login = LogIn("operator", "operator");
            Assert.Contains("sufficient privileges", Assert.Single(Ui.Closed));
            Assert.False(Common.LOGGED_IN);
            login.Close();
        }

        [Fact]
        public void TheAdminLogsInAndTheHomeScreenListsTheConnectorsOfThePlatform()
        {
            LoginScreen login = LogIn("admin", "admin");
            Assert.Empty(Ui.Closed);
            Assert.True(login.IsDisposed);
            Assert.True(Common.LOGGED_IN);
            Assert.Equal(standIn.Url + "/api/ana/connector/", CommonVariables.TARGETURL);
            Assert.NotNull(standIn.Service.Store.Find("sessions", "username", "admin"));

            HomeScreen home = new HomeScreen();
            Ui.CloseDialogsExcept(home);
            home.Show();
            TreeView tree = Ui.Field<TreeView>(home.connectorsHome ?? (Ui.Pump(() => home.connectorsHome != null) ? home.connectorsHome : null), "treeView1");
            Assert.True(Ui.Pump(() => tree.Nodes["Connectors"].Nodes.Count > 0));
            TreeNode connector = tree.Nodes["Connectors"].Nodes[0];
            Assert.Equal("Line1 (sql)", connector.Text);
            Assert.Equal("tags - 42", connector.Nodes[0].Text);
            Assert.True(home.connectorsHome.panelConnectorsHome.Visible);

            // Each hosted screen takes the host panel; the backup import opens as a dialog.
            Ui.Field<Button>(home, "buttonDeviceManagement").PerformClick();
            Assert.True(home.deviceManagement.panelDeviceMgmtHome.Visible);
            Assert.False(home.connectorsHome.panelConnectorsHome.Visible);
            Ui.Field<Button>(home, "buttonDataSync").PerformClick();
            Assert.True(home.dataSync.panelDataSyncHome.Visible);
            Ui.Field<Button>(home, "buttonBackupImport").PerformClick();
            Assert.Contains(Ui.Closed, text => text.StartsWith("BackupImport"));
            Ui.Pump(() => false, 1000);
            Assert.DoesNotContain(Ui.Closed, text => text.Contains("Error"));
            home.Close();
        }
    }
}
