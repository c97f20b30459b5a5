using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The SQL Server data-source dialog (connector service 127.0.0.1:60006/connector/sql), opened from the
    /// data-source type list (NEW) and the main window's edit (UPDATE): the tables of the connector's
    /// database, their columns, the chosen columns with type, property and format, saved as metadata with
    /// exactly one sort column; a pivoted table gets its time, tag and value columns from sql_Pivot_config.
    /// </summary>
    public partial class SQLConnector : Form
    {
        private static readonly HttpClient httpClient = new HttpClient();
        BelmeTor ds = null;
        public Dictionary<string, object> SQLDBRequest = new Dictionary<string, object>();
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        public List<string> GroupingDelete = new List<string>();
        public string TargetURL;
        public string MetadataType;
        public string operationTypes = "";

        public SQLConnector(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            ds = d;
        }

        public string targetUrl()
        {
            return TargetURL = "http://127.0.0.1:60006/connector/sql";
        }

        /// <summary>
        /// Lists the columns of the table (pivoted when the pivot box is ticked); in UPDATE mode the table is
        /// the only, locked choice and the stored metadata fills the chosen columns first.
        /// </summary>
        public async void SQLTable(string SQLTableName, string operationType)
        {
            try
            {
                operationTypes = operationType;
                targetUrl();
                if (SQLTableName == "")
                    return;
                SQLDBRequest["db_table"] = SQLTableName;
                // The stored metadata is loaded once, when the edited table is put in the locked list.
                if (operationType == "UPDATE" && !comboBoxSQLTables.Items.Contains(SQLTableName))
                {
                    comboBoxSQLTables.Items.Add(SQLTableName);
                    comboBoxSQLTables.SelectedItem = SQLTableName;
                    comboBoxSQLTables.Enabled = false;
                    await metadata(SQLDBRequest);
                }
                SQLDBRequest["OperationType"] = operationType;
                string url = checkbox_pivotdata.Checked ? "get-pivoted-column-details" : "get-column-details";
                var response = await httpClient.PostAsync(TargetURL + "/" + url + "/", new StringContent(JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented), Encoding.UTF8, "application/json"));
                List<Dictionary<string, string>> column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(await response.Content.ReadAsStringAsync());
                foreach (Dictionary<string, string> columnInfo in column_list)
                    listViewSourceColumnInfoList.Items.Add(new ListViewItem(new string[] { columnInfo["name"], columnInfo["type"], columnInfo["property"], columnInfo["format"] }));
                if (column_list.Count == 0)
                    MessageBox.Show("Not able to connect SQL Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The stored data source of the collection: its fields, chosen columns and pivot columns; true when it
        /// is pivoted.
        /// </summary>
        public async Task<bool> metadata(Dictionary<string, object> SQLDBRequest)
        {
            var response = await httpClient.PostAsync(targetUrl() + "/get-metadata/", new StringContent(JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented), Encoding.UTF8, "application/json"));
            foreach (Dictionary<string, object> metadata in JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(await response.Content.ReadAsStringAsync()))
            {
                textBoxClientIP.Text = metadata["clientip"].ToString();
                textBoxFrequency.Text = metadata["frequency"].ToString();
                comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                JObject conf = JObject.Parse(metadata["conf"].ToString());
                textBoxCollectionName.Text = conf["collection"].ToString();
                SQLDBRequest["old_collection"] = conf["collection"].ToString();
                foreach (string key in new[] { "time_column", "tag_column", "value_column" })
                    if (conf.ContainsKey(key))
                        SQLDBRequest[key] = conf[key].ToString();
                if (metadata.ContainsKey("evacuation"))
                    SQLDBRequest["evacuation"] = metadata["evacuation"];
                foreach (var columnInfo in conf["columninfo"])
                    listViewUpdatedColumnInfoList.Items.Add(new ListViewItem(new string[] { columnInfo["name"].ToString(), columnInfo["type"].ToString(), columnInfo["property"].ToString(), columnInfo["format"].ToString() }));
            }
            if (SQLDBRequest.ContainsKey("time_column"))
                checkbox_pivotdata.Checked = true;
            return SQLDBRequest.ContainsKey("time_column");
        }

        private async void Connector_Load(object sender, EventArgs e)
        {
            ds.ExportRequest.Clear();
            targetUrl();
            comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
            comboBoxColumnProperty.SelectedIndex = -1;
            comboBoxColumnDataType.DataSource = common.datatype_datasource.DataSource;
            comboBoxColumnDataType.SelectedIndex = -1;
            comboBoxDateFormat.DataSource = common.dateformat_datasource.DataSource;
            comboBoxDateFormat.SelectedIndex = -1;
            comboBoxTimeFormat.DataSource = common.timeformat_datasource.DataSource;
            comboBoxTimeFormat.SelectedIndex = -1;
            if (operationTypes != "UPDATE")
            {
                List<string> table_list;
                try
                {
                    var response = await httpClient.PostAsync(TargetURL + "/get-sql-tables/", new StringContent(JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented), Encoding.UTF8, "application/json"));
                    table_list = JsonConvert.DeserializeObject<List<string>>(await response.Content.ReadAsStringAsync());
                }
                catch (Exception)
                {
                    table_list = new List<string>();
                }
                foreach (string table in table_list)
                    comboBoxSQLTables.Items.Add(table);
                comboBoxSQLTables.DropDownStyle = ComboBoxStyle.DropDownList;
                if (table_list.Count == 0)
                    MessageBox.Show("Not able to connect SQL Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            SQLDBRequest["dstype"] = "SQL";
        }

        private void linkLabelGetColumns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            listViewSourceColumnInfoList.Items.Clear();
            if (comboBoxSQLTables.SelectedIndex >= 0)
                SQLTable(comboBoxSQLTables.SelectedItem.ToString(), SQLDBRequest.ContainsKey("OperationType") ? SQLDBRequest["OperationType"].ToString() : "NEW");
        }

        private void comboBoxSQLTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();
                comboBoxMedatataType.SelectedIndex = -1;
                textBoxCollectionName.Text = "";
            }
        }

        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                if (comboBoxSQLTables.SelectedItem != null)
                    textBoxCollectionName.Text = MetadataType + "-" + comboBoxSQLTables.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Ticking the box asks for the pivot's time, tag and value columns (unless the stored metadata has
        /// them); they are written into SQLDBRequest. Unticking drops them.
        /// </summary>
        private void checkbox_pivotdata_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkbox_pivotdata.Checked)
                foreach (string key in new[] { "time_column", "tag_column", "value_column" })
                    SQLDBRequest.Remove(key);
            else if (comboBoxSQLTables.SelectedItem != null && !SQLDBRequest.ContainsKey("time_column"))
            {
                sql_Pivot_config pivot_config = new sql_Pivot_config(this);
                pivot_config.Request = SQLDBRequest;
                pivot_config.Request["table"] = comboBoxSQLTables.SelectedItem.ToString();
                pivot_config.ShowDialog();
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            ChosenColumns.Add(listViewUpdatedColumnInfoList, listViewSourceColumnInfoList.SelectedItems, GroupingDelete);
        }

        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            ChosenColumns.Add(listViewUpdatedColumnInfoList, listViewSourceColumnInfoList.Items, GroupingDelete);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            ChosenColumns.Remove(listViewUpdatedColumnInfoList, listViewUpdatedColumnInfoList.SelectedItems, GroupingDelete);
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            ChosenColumns.Remove(listViewUpdatedColumnInfoList, listViewUpdatedColumnInfoList.Items, GroupingDelete);
        }

        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            ChosenColumns.SetDetails(listViewUpdatedColumnInfoList, comboBoxColumnDataType, comboBoxColumnProperty, comboBoxDateFormat, comboBoxTimeFormat, GroupingUpdate);
        }

        /// <summary>
        /// Saves the metadata: table type, interval and client are required (their labels turn red), and
        /// exactly one chosen column must be the sort column.
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {
            labelTableType.ForeColor = comboBoxMedatataType.SelectedIndex == -1 ? Color.Red : Color.Black;
            labelFrequency.ForeColor = textBoxFrequency.Text == "" ? Color.Red : Color.Black;
            labelClientIP.ForeColor = textBoxClientIP.Text == "" ? Color.Red : Color.Black;
            if (comboBoxMedatataType.SelectedIndex == -1 || textBoxFrequency.Text == "" || textBoxClientIP.Text == "")
                return;
            List<Dictionary<string, string>> ColumnDetails = ChosenColumns.WithOneSort(listViewUpdatedColumnInfoList);
            if (ColumnDetails == null)
                return;
            buttonSave.Enabled = false;
            if (ds.ExportRequest.ContainsKey("dstype") && ds.ExportRequest["dstype"].ToString() == "SQL")
                SQLDBRequest["evacuation"] = ds.ExportRequest["evacuation"];
            string collection = textBoxCollectionName.Text;
            SQLDBRequest["table"] = collection.Substring(collection.IndexOf('-') + 1);
            SQLDBRequest["column_details"] = ColumnDetails;
            SQLDBRequest["metadata_type"] = MetadataType;
            SQLDBRequest["client_ip"] = textBoxClientIP.Text;
            SQLDBRequest["frequency"] = textBoxFrequency.Text;
            SQLDBRequest["collection"] = collection;
            SQLDBRequest["dstype"] = "SQL";
            if (operationTypes == "NEW")
                SQLDBRequest["old_collection"] = collection;
            SQLDBRequest["groupingupdate"] = GroupingUpdate;
            SQLDBRequest["groupingdelete"] = GroupingDelete;
            await ChosenColumns.Save(TargetURL, SQLDBRequest, ds, collection);
            buttonSave.Enabled = true;
        }
    }
}
