using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The custom Modbus connector (a project: name, IP address, port, timeout, and the gateway and slave of its group) of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// modbus-connection route.
    /// </summary>
    public partial class Modbus_connector_MF : ConnectorSettingsForm
    {
        public Modbus_connector_MF(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = BelmeTor.TARGETURL + "/modbus_custom";
            SaveRoute = "modbus-connection";
            Title = "Modbus Custom";
            Field("modbusprojectname", labelProjectName, textBoxProjectName);
            Field("ip_address", labelIPAddress, textBoxIPAddress);
            Field("port", labelPort, textBoxPort);
            Field("timeout", labelTimeout, textBoxTimeout);
            // The custom data source's group takes its gateway and slave from the connector.
            Field("gateway_name", labelGatewayName, textBoxGatewayName);
            Field("slave_name", labelSlaveName, textBoxSlaveName);
            Field("slave_id", labelSlaveID, textBoxSlaveID);
        }
    }
}
