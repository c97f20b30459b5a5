/*
 * Lets the user choose which returned columns hold the time, tag and value of a pivot, for either
 * an SQL connector or a TIA SQLite connector. The constructor used sets the connector kind and the
 * service URL. On load, get_headers posts Request as JSON to that service's column-details
 * endpoint and fills all three dropdowns with the returned column names, then any names already
 * stored in Request are selected. Save requires all three choices and writes them into the
 * matching connector's request dictionary. The caller must fill Request before the form loads,
 * because it is read there.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Definition;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Linq;

namespace BelmeTor
{
    public partial class sql_Pivot_config : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares one client.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public IDictionary<string, object> UpdateRequest = new Dictionary<string, object>();
        public string ConnectorName = "";
        /// <summary>
        /// Default endpoint for the SQL connector; the TIA SQLite constructor replaces it.
        /// </summary>
        public string TargetURL = "http://127.0.0.1:60006/connector/sql";
        int index = 0 ;
        public string OperationType = "";
        private SQLConnector ds = null;
        private TiaSQLiteConnector ds_tiasqlite = null;
        /// <summary>
        /// Either "sql" or "tiasqlite"; it decides which of ds or ds_tiasqlite Save writes to, and
        /// only that one is set.
        /// </summary>
        private string connector = "";

        public sql_Pivot_config(SQLConnector d)
        {
            InitializeComponent();

            // Update main windows icon
            try
            {
                // Loads the icon from the startup folder; any failure is ignored and the designer
                // icon stays.
                this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }

            connector = "sql";
            this.ds = d;
        }

        public sql_Pivot_config(TiaSQLiteConnector d)
        {

            InitializeComponent();

            // Update main windows icon
            try
            {
                this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }

            connector = "tiasqlite";
            TargetURL = "http://127.0.0.1:60009/connector/tia-sqlite";

            this.ds_tiasqlite = d;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // SelectedIndex -1 means nothing is chosen; the DropDownList style allows only listed
            // items.
            if (comboBox_tagColumn.SelectedIndex == -1 || comboBox_TimeColumn.SelectedIndex == -1 || comboBox_ValueColumn.SelectedIndex == -1)
            {
                // Each label is set red or black, so a later attempt clears marks left by an
                // earlier one.
                if (comboBox_TimeColumn.SelectedIndex == -1) label_TimeColumn.ForeColor = System.Drawing.Color.Red;
                else label_TimeColumn.ForeColor = System.Drawing.Color.Black;
                if (comboBox_tagColumn.SelectedIndex == -1) label_tagColumn.ForeColor = System.Drawing.Color.Red;
                else label_tagColumn.ForeColor = System.Drawing.Color.Black;
                if (comboBox_ValueColumn.SelectedIndex == -1) label_ValueColumn.ForeColor = System.Drawing.Color.Red;
                else label_ValueColumn.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                // Only the sql case closes the form after storing the choices.
                switch (connector)
                {
                    case "sql":
                        ds.SQLDBRequest["time_column"] = comboBox_TimeColumn.SelectedItem.ToString();
                        ds.SQLDBRequest["tag_column"] = comboBox_tagColumn.SelectedItem.ToString();
                        ds.SQLDBRequest["value_column"] = comboBox_ValueColumn.SelectedItem.ToString();
                        this.Close();
                        break;
                    case "tiasqlite":
                        ds_tiasqlite.SQLiteDBRequest["time_column"] = comboBox_TimeColumn.SelectedItem.ToString();
                        ds_tiasqlite.SQLiteDBRequest["tag_column"] = comboBox_tagColumn.SelectedItem.ToString();
                        ds_tiasqlite.SQLiteDBRequest["value_column"] = comboBox_ValueColumn.SelectedItem.ToString();
                        break;
                }

            }

        }

        private async void Project_Load(object sender, EventArgs e)
        {
            try
            {
                // The result is unused; get_headers already shows its own errors and returns
                // false, so this catch handles anything else.
                var response = await get_headers();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // A stored time_column is taken as a sign of earlier settings; tag_column and
            // value_column are then read without a check and must also exist. Adding each missing
            // name first lets SelectedItem take it even when the lookup failed and the lists are
            // empty.
            if (Request.ContainsKey("time_column"))
            {
                if (!comboBox_tagColumn.Items.Contains(Request["tag_column"].ToString())) comboBox_tagColumn.Items.Add(Request["tag_column"].ToString()); 
                if (!comboBox_TimeColumn.Items.Contains(Request["time_column"].ToString())) comboBox_TimeColumn.Items.Add(Request["time_column"].ToString());
                if (!comboBox_ValueColumn.Items.Contains(Request["value_column"].ToString())) comboBox_ValueColumn.Items.Add(Request["value_column"].ToString());
                comboBox_tagColumn.SelectedItem = Request["tag_column"].ToString();
                comboBox_TimeColumn.SelectedItem = Request["time_column"].ToString();
                comboBox_ValueColumn.SelectedItem = Request["value_column"].ToString();
            }
        }

        public async Task<bool> get_headers()
        {
            try
            {
                // Cleared before the request, so a failed call leaves all three lists empty.
                comboBox_tagColumn.Items.Clear();
                comboBox_TimeColumn.Items.Clear();
                comboBox_ValueColumn.Items.Clear();

                var content = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
                var response = await Client.PostAsync(TargetURL + "/get-column-details/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                // Expects a JSON array of objects with a "name" key; a missing key, or a body of
                // null, throws into the catch below.
                List<Dictionary<string, string>> column_list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Dictionary <string, string>>>(responseString);
                if (column_list.Count > 0)
                {
                    foreach (Dictionary<string, string> columnInfo in column_list)
                    {
                        // The same name goes into all three lists, so one column can be picked for
                        // more than one role.
                        comboBox_tagColumn.Items.Add(columnInfo["name"].ToString());
                        comboBox_TimeColumn.Items.Add(columnInfo["name"].ToString());
                        comboBox_ValueColumn.Items.Add(columnInfo["name"].ToString());
                    }
                    return true;
                }
                // An empty column list is reported as a connection failure.
                MessageBox.Show("Not able to connect SQL Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
