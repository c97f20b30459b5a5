using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Melsec connector (a Mitsubishi FX or custom PLC: project name, IP address and port) of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// save-connector route.
    /// </summary>
    public partial class Melsec : ConnectorSettingsForm
    {
        public Melsec(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = BelmeTor.TARGETURL + "/melsec";
            SaveRoute = "save-connector";
            Title = "Melsec";
            Field("projectname", labelProjectName, textBoxProjectName);
            Field("ipaddress", labelIPAddress, textBoxIPAddress);
            Field("port", labelPort, textBoxPort);
        }
    }
}
