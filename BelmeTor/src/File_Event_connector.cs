using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The MS-Events connector (project name and the folder of the event log files) of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// save-connector route.
    /// </summary>
    public partial class File_Event_connector : ConnectorSettingsForm
    {
        public File_Event_connector(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = "http://127.0.0.1:60028/connector/event_connector";
            SaveRoute = "save-connector";
            Title = "MS-Events";
            Field("projectname", labelProjectName, textBoxProjectName);
            Field("server_path", labelServerPath, textBoxServerPath);
            // The events data-source dialog sends its file as file_name.
            Field("file_name", labelServerPath, textBoxServerPath);
        }
    }
}
