using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The IADB to SQL Server connector (the SQL Server that IADB data is written to: server, database and login) of the Data-Source
    /// Manager window, opened from its connector list and its edit; saved to the connector service's
    /// test-sql-connection route.
    /// </summary>
    public partial class MongoDBToSQL_Configuration : ConnectorSettingsForm
    {
        public MongoDBToSQL_Configuration(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
            TargetURL = "http://127.0.0.1:60013/connector/mongodb-sql";
            SaveRoute = "test-sql-connection";
            Title = "IADB To SQL Server";
            Field("server_path", labelServerPath, textBoxServerPath);
            Field("database", labelDatabase, textBoxDatabase);
            Field("username", labelUsername, textBoxUsername);
            Field("password", labelPassword, textBoxPassword);
        }
    }
}
