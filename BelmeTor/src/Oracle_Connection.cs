using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Oracle connector (host, port, service name and login) of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// test-oracle-connection route.
    /// </summary>
    public partial class Oracle_Connection : ConnectorSettingsForm
    {
        public Oracle_Connection(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = "http://127.0.0.1:60007/connector/oracle";
            SaveRoute = "test-oracle-connection";
            Title = "Oracle";
            Field("server_path", labelServerPath, textBoxServerPath);
            Field("port", labelPort, textBoxPort);
            Field("database", labelDatabase, textBoxDatabase);
            Field("username", labelUsername, textBoxUsername);
            Field("password", labelPassword, textBoxPassword);
        }
    }
}
