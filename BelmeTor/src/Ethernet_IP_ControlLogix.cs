using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Ethernet-IP connector of a ControlLogix PLC (project name and IP address) of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// save-connector route.
    /// </summary>
    public partial class Ethernet_IP_ControlLogix : ConnectorSettingsForm
    {
        public Ethernet_IP_ControlLogix(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = "http://127.0.0.1:60021/connector/ethernet_ip";
            SaveRoute = "save-connector";
            Title = "Ethernet-IP";
            Field("projectname", labelProjectName, textBoxProjectName);
            Field("ipaddress", labelIPAddress, textBoxIPAddress);
        }
    }
}
