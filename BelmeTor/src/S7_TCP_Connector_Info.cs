using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Simatic S7-TCP connector (project name, IP address, rack and slot) of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// save-connector route.
    /// </summary>
    public partial class S7_TCP_Connector_Info : ConnectorSettingsForm
    {
        public S7_TCP_Connector_Info(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = "http://127.0.0.1:60023/connector/s7-tcp";
            SaveRoute = "save-connector";
            Title = "S7-TCP";
            Field("projectname", labelProjectName, textBoxProjectName);
            Field("ipaddress", labelIPAddress, textBoxIPAddress);
            Field("rack", labelRack, textBoxRack);
            Field("slot", labelSlot, textBoxSlot);
        }

        public void loadData(string connectorName, string index, string type, string operationtype, string name)
        {
            loadData(index, type, operationtype, name);
        }
    }
}
