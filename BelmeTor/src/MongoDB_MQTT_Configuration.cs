using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The IADB to MQTT connector (the broker that IADB data is published to: project name, broker, port and optional login) of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// save-connector route.
    /// </summary>
    public partial class MongoDB_MQTT_Configuration : ConnectorSettingsForm
    {
        public MongoDB_MQTT_Configuration(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = "http://127.0.0.1:60027/connector/mongodb_mqtt";
            SaveRoute = "save-connector";
            Title = "IADB To MQTT";
            Field("projectname", labelProjectName, textBoxProjectName);
            Field("server_path", labelServerPath, textBoxServerPath);
            Field("port", labelPort, textBoxPort);
            Field("username", labelUsername, textBoxUsername, false);
            Field("password", labelPassword, textBoxPassword, false);
        }
    }
}
