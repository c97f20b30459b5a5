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
    /// The VTScada data-source dialog for a VTScada REST connector (connector service
    /// 127.0.0.1:60026/connector/vtscada_rest), opened from the data-source type list (NEW) and the main
    /// window's edit (UPDATE), as VTScada_DataSourceSettings does for the VTScada connector: the tables of the
    /// source, their columns, the chosen columns with type, property and format, saved as metadata with exactly
    /// one sort column.
    /// </summary>
    public partial class VTScada_DataSourceSettings_Rest : Form
    {
        private static readonly HttpClient httpClient = new HttpClient();
        BelmeTor ds = null;
        public Dictionary<string, object> DBRequest = new Dictionary<string, object>();
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        public List<string> GroupingDelete = new List<string>();
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        public string TargetURL;
        public string MetadataType;
        public string operationTypes = "";

        public VTScada_DataSourceSettings_Rest(BelmeTor d)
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
            return TargetURL = "http://127.0.0.1:60026/connector/vtscada_rest";
        }

        /// <summary>
        /// Lists the columns of the table; in UPDATE mode the table is the only, locked choice and the stored
        /// metadata fills the chosen columns first.
        /// </summary>
        public async void Table(string TableName, string operationType)
        {
            try
            {
                operationTypes = operationType;
                targetUrl();
                if (TableName == "")
                    return;
                DBRequest["db_table"] = TableName;
                // The stored metadata is loaded once, when the edited table is put in the locked list.
                if (operationType == "UPDATE" && !comboBoxTables.Items.Contains(TableName))
                {
                    comboBoxTables.Items.Add(TableName);
                    comboBoxTables.SelectedItem = TableName;
                    comboBoxTables.Enabled = false;
                    await metadata(DBRequest);
                }
                DBRequest["OperationType"] = operationType;
                var response = await httpClient.PostAsync(TargetURL + "/get-column-details/", new StringContent(JsonConvert.SerializeObject(DBRequest, Formatting.Indented), Encoding.UTF8, "application/json"));
                List<Dictionary<string, string>> column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(await response.Content.ReadAsStringAsync());
                foreach (Dictionary<string, string> columnInfo in column_list)
                    listViewSourceColumnInfoList.Items.Add(new ListViewItem(new string[] { columnInfo["name"], columnInfo["type"], columnInfo["property"], columnInfo["format"] }));
                if (column_list.Count == 0)
                    MessageBox.Show("Not able to connect VTSCADA Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The stored data source of the collection: its fields and chosen columns.
        /// </summary>
        public async Task metadata(Dictionary<string, object> DBRequest)
        {
            var response = await httpClient.PostAsync(targetUrl() + "/get-metadata/", new StringContent(JsonConvert.SerializeObject(DBRequest, Formatting.Indented), Encoding.UTF8, "application/json"));
            ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(await response.Content.ReadAsStringAsync());
            foreach (Dictionary<string, object> metadata in ConnectorList)
            {
                textBoxClientIP.Text = metadata["clientip"].ToString();
                textBoxFrequency.Text = metadata["frequency"].ToString();
                comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                JObject conf = JObject.Parse(metadata["conf"].ToString());
                textBoxCollectionName.Text = conf["collection"].ToString();
                DBRequest["old_collection"] = conf["collection"].ToString();
                if (metadata.ContainsKey("evacuation"))
                    DBRequest["evacuation"] = metadata["evacuation"];
                foreach (var columnInfo in conf["columninfo"])
                    listViewUpdatedColumnInfoList.Items.Add(new ListViewItem(new string[] { columnInfo["name"].ToString(), columnInfo["type"].ToString(), columnInfo["property"].ToString(), columnInfo["format"].ToString() }));
            }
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
                var response = await httpClient.PostAsync(TargetURL + "/get-vtscada-tables/", new StringContent(JsonConvert.SerializeObject(DBRequest, Formatting.Indented), Encoding.UTF8, "application/json"));
                List<string> table_list = JsonConvert.DeserializeObject<List<string>>(await response.Content.ReadAsStringAsync());
                foreach (string table in table_list)
                    comboBoxTables.Items.Add(table);
                comboBoxTables.DropDownStyle = ComboBoxStyle.DropDownList;
                if (table_list.Count == 0)
                    MessageBox.Show("Not able to connect VTSCADA Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            DBRequest["dstype"] = "VTSCADA_REST";
        }

        private void comboBoxTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();
                comboBoxMedatataType.SelectedIndex = -1;
                textBoxCollectionName.Text = "";
                if (comboBoxTables.SelectedIndex >= 0)
                    Table(comboBoxTables.SelectedItem.ToString(), "NEW");
            }
        }

        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                if (comboBoxTables.SelectedItem != null)
                    textBoxCollectionName.Text = MetadataType + "-" + comboBoxTables.SelectedItem.ToString();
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
            if (ds.ExportRequest.ContainsKey("dstype") && ds.ExportRequest["dstype"].ToString() == "VTSCADA_REST")
                DBRequest["evacuation"] = ds.ExportRequest["evacuation"];
            string collection = textBoxCollectionName.Text;
            DBRequest["table"] = collection.Substring(collection.IndexOf('-') + 1);
            DBRequest["column_details"] = ColumnDetails;
            DBRequest["metadata_type"] = MetadataType;
            DBRequest["client_ip"] = textBoxClientIP.Text;
            DBRequest["frequency"] = textBoxFrequency.Text;
            DBRequest["collection"] = collection;
            DBRequest["dstype"] = "VTSCADA_REST";
            if (operationTypes == "NEW")
                DBRequest["old_collection"] = collection;
            DBRequest["groupingupdate"] = GroupingUpdate;
            DBRequest["groupingdelete"] = GroupingDelete;
            await ChosenColumns.Save(TargetURL, DBRequest, ds, collection);
            buttonSave.Enabled = true;
        }
    }
}
