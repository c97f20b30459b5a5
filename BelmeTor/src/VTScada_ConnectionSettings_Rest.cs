using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The VTScada REST connector (server, realm and login), like VTScada_ConnectionSettings of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// test-vtscada-connection route.
    /// </summary>
    public partial class VTScada_ConnectionSettings_Rest : ConnectorSettingsForm
    {
        public VTScada_ConnectionSettings_Rest(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = "http://127.0.0.1:60026/connector/vtscada_rest";
            SaveRoute = "test-vtscada-connection";
            Title = "VTScada";
            Field("server_path", labelServerPath, textBoxServerPath);
            Field("database", labelDatabase, textBoxDatabase);
            Field("username", labelUsername, textBoxUsername);
            Field("password", labelPassword, textBoxPassword);
        }
    }
}
