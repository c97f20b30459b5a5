using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Excel connector (project name and workbook file) of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// save-connector route.
    /// </summary>
    public partial class File_Excel : ConnectorSettingsForm
    {
        public File_Excel(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = "http://127.0.0.1:60017/connector/excel";
            SaveRoute = "save-connector";
            Title = "Excel";
            Field("projectname", labelProjectName, textBoxProjectName);
            Field("server_path", labelServerPath, textBoxServerPath);
            // The Excel data-source dialog reads the workbook from file_path.
            Field("file_path", labelServerPath, textBoxServerPath);
        }
    }
}
