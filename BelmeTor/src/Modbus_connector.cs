using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Modbus connector (a gateway: name, IP address, port and timeout) of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// modbus-connection route.
    /// </summary>
    public partial class Modbus_connector : ConnectorSettingsForm
    {
        public Modbus_connector(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = BelmeTor.TARGETURL + "/modbus";
            SaveRoute = "modbus-connection";
            Title = "Modbus";
            Field("gateway_name", labelGatewayName, textBoxGatewayName);
            Field("ip_address", labelIPAddress, textBoxIPAddress);
            Field("port", labelPort, textBoxPort);
            Field("timeout", labelTimeout, textBoxTimeout);
        }

        /// <summary>
        /// The Modbus driver's gateways (these connectors), slaves, tags and the groups made of them.
        /// </summary>
        private void linkLabelGroups_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new Modbus().ShowDialog();
        }
    }
}
