using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Advantage SCADA connector (server, database and login) of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// test-scadavantage-connection route.
    /// </summary>
    public partial class SCADAvantage_ConnectionSettings : ConnectorSettingsForm
    {
        public SCADAvantage_ConnectionSettings(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = BelmeTor.TARGETURL + "/scadavantage";
            SaveRoute = "test-scadavantage-connection";
            Title = "SCADAvantage";
            Field("server_path", labelServerPath, textBoxServerPath);
            Field("database", labelDatabase, textBoxDatabase);
            Field("username", labelUsername, textBoxUsername);
            Field("password", labelPassword, textBoxPassword);
        }
    }
}
