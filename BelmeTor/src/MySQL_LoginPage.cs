using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The MySQL connector (server, port, database and login), like SQLLoginPage of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// test-mysql-connection route.
    /// </summary>
    public partial class MySQL_LoginPage : ConnectorSettingsForm
    {
        public MySQL_LoginPage(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = "http://127.0.0.1:60069/connector/mysql";
            SaveRoute = "test-mysql-connection";
            Title = "MySQL";
            Field("server_path", labelServerPath, textBoxServerPath);
            Field("port", labelPort, textBoxPort);
            Field("database", labelDatabase, textBoxDatabase);
            Field("username", labelUsername, textBoxUsername);
            Field("password", labelPassword, textBoxPassword);
        }
    }
}
