using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The MQTT connector (a broker: project name, host, port and optional login) of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// save-connector route.
    /// </summary>
    public partial class MQTT_Configuration_Crones : ConnectorSettingsForm
    {
        public MQTT_Configuration_Crones(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = "http://127.0.0.1:60014/connector/mqtt";
            SaveRoute = "save-connector";
            Title = "MQTT";
            Field("projectname", labelProjectName, textBoxProjectName);
            Field("host", labelHost, textBoxHost);
            Field("port", labelPort, textBoxPort);
            Field("username", labelUsername, textBoxUsername, false);
            Field("password", labelPassword, textBoxPassword, false);
        }
    }
}
