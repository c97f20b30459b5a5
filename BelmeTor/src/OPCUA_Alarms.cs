/*
 * Loads the saved alarm configuration of an OPC UA connector from a local HTTP service when the
 * form opens, and shows each alarm as a five-column row: tag name, operator, value, alarm text and
 * node ID. The user can add, edit or delete rows locally; nothing reaches the service until Save.
 * Save rebuilds the tag list from the rows and sends it with PUT when the load found existing
 * metadata, or with POST otherwise, then asks the owning BelmeTor form to reload its data sources.
 * OPCAlarmRequest is the shared state: it is the body of both requests, and the add/edit dialog
 * receives the same dictionary instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing;


namespace BelmeTor
{
    public partial class OPCUA_Alarms : Form
    {
        /// <summary>
        /// A single static client is reused by every instance of this form and for every request.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        public string strDateTimeFormat;
        /// <summary>
        /// Starts empty. Load sets "operation" and "url" on it, and Save adds "tags" and
        /// "collection_name". The create and edit dialogs get this same dictionary by reference, so
        /// keys they write are visible here.
        /// </summary>
        public Dictionary<string, object> OPCAlarmRequest = new Dictionary<string, object>();
        public Dictionary<string, object> OPCAlarmDeleteRequest = new Dictionary<string, object>();
        public string TargetURL;
        public List<Dictionary<string, object>> TagList = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        public string MetadataType;
        public string Collectonname;
        public string operationTypes = "";
        /// <summary>
        /// Owning form, kept so a successful save can refresh its data source list.
        /// </summary>
        private BelmeTor ds = null;

        public OPCUA_Alarms(BelmeTor d)
        {
            InitializeComponent();            
            // Replaces the designer icon with icon.ico next to the executable; if the file is
            // missing or unreadable, the error is swallowed and the designer icon stays.
            try { Icon = new Icon(System.Windows.Forms.Application.StartupPath.ToString() + "\\icon.ico"); }
            catch (Exception) { }
            ds = d;
        }

        /// <summary>
        /// Posts OPCAlarmRequest as it stands at load time, which is an empty JSON object unless a
        /// caller filled it first, and fills the list from the returned metadata.
        /// </summary>
        private async void Connector_Load(object sender, EventArgs e)
        {
            TargetURL = targetUrl();
            string url_adding = TargetURL + "/get_alarm_list";
            string content = JsonConvert.SerializeObject(OPCAlarmRequest, Formatting.Indented);

            try
            {
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(url_adding),
                    Content = new StringContent(content, System.Text.Encoding.UTF8, "application/json"),
                };
                var response = await httpClient.SendAsync(request);
                var responseString = await response.Content.ReadAsStringAsync();
                Dictionary<string, object> success = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                // A response without a "success" key throws here; the catch below shows that as an
                // error message.
                string result = success["success"].ToString();

            // Newtonsoft reads a JSON true as a bool whose ToString gives "True", so the lowercase
            // comparison is what lets it match.
            if (result.ToLower() == "true")
                {
                    OPCAlarmRequest["operation"] = "UPDATE";
                    // "metadata" arrives as nested JSON and is re-parsed from its string form. Its
                    // "conf" supplies the database name and the collection name, and its
                    // "alarm_conf" supplies the alarm list.
                    Dictionary<string, object> metadata = JsonConvert.DeserializeObject<Dictionary<string, object>>(success["metadata"].ToString());
                    JObject conf = JObject.Parse(metadata["conf"].ToString());
                    OPCAlarmRequest["url"] = (conf["dbname"]).ToString();
                    textBoxCollectionName.Text = (conf["table"]).ToString(); 
                    List<Dictionary<string, object>> alarm_conf = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(metadata["alarm_conf"].ToString());

                    foreach (var alarms in alarm_conf)
                    {
                        // Server keys name, type, value, text and node_id map to the list columns
                        // in display order; Save writes them back under the same keys.
                        string tagname = alarms["name"].ToString();
                        string operators = alarms["type"].ToString();
                        string value = alarms["value"].ToString();
                        string alarmtext = alarms["text"].ToString();
                        string node_id= alarms["node_id"].ToString();

                        ListViewItem item = new ListViewItem(new[] { tagname, operators, value, alarmtext, node_id});
                        if (!listViewAlarmList.Items.Contains(item))
                        listViewAlarmList.Items.Add(item);
                    }
                }
                else
                {
                    // Any reply whose success is not true counts as a fresh configuration, so Save
                    // will use POST.
                    OPCAlarmRequest["operation"] = "NEW";
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public string targetUrl()
        {
            string source_host = "127.0.0.1";
            string source_port = "60015"; 
            return TargetURL = "http://" + source_host + ":" + source_port + "/connector/opcua";
        }


        /// <summary>
        /// Expects the keys tagname, operator, value, alarmtext, node_id and OperationType, plus
        /// index when OperationType is "UPDATE". A missing key or an unparsable index throws and is
        /// reported by the catch below.
        /// </summary>
        public void LoadTags(Dictionary<string, object> tag)
        {
            try
            {
                string tagname = tag["tagname"].ToString();
                string operators = tag["operator"].ToString();
                string value = tag["value"].ToString();
                string alarmtext = tag["alarmtext"].ToString();
                string node_id = tag["node_id"].ToString();

                ListViewItem item = new ListViewItem(new[] { tagname, operators, value, alarmtext, node_id });
                item.Font = new Font("Ebrima", 9,FontStyle.Regular,GraphicsUnit.Point, ((byte)(0)));

                // An update keeps the row at its original position. For example, index 2 removes
                // the third row and inserts the new row at the same slot, so the rows after it do
                // not shift.
                if(tag["OperationType"].ToString() == "UPDATE")
                {
                    listViewAlarmList.Items.RemoveAt(int.Parse(tag["index"].ToString()));
                    listViewAlarmList.Items.Insert(int.Parse(tag["index"].ToString()), (ListViewItem)item.Clone());
                }
                else
                {
                    if (!listViewAlarmList.Items.Contains(item))
                    listViewAlarmList.Items.Add(item);
                }
                   
                listViewAlarmList.Refresh();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the selected rows from the list only; the service keeps the old alarms until the
        /// next save.
        /// </summary>
        private void buttonDeleteTag_Click(object sender, EventArgs e)
        {
            if (listViewAlarmList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem lists in listViewAlarmList.SelectedItems)
                {
                    listViewAlarmList.Items.Remove(lists);
                }
                listViewAlarmList.Refresh();
            }
        }

        /// <summary>
        /// With no row selected, SelectedItems[0] throws; the catch shows that as an error message
        /// instead of opening the dialog.
        /// </summary>
        private void buttonEditTag_Click(object sender, EventArgs e)
        {
            try
            {                
                OPCUA_Alarm_Add OPCUATags = new OPCUA_Alarm_Add(this);
                OPCUATags.OPCUATagRequest = OPCAlarmRequest;

                // The row index is stored so that an "UPDATE" passed back through LoadTags
                // replaces this same row.
                OPCUATags.OPCUATagRequest["index"] = listViewAlarmList.SelectedItems[0].Index;
                OPCUATags.OPCUATagRequest["tagname"] = listViewAlarmList.SelectedItems[0].SubItems[0].Text;
                OPCUATags.OPCUATagRequest["operator"] = listViewAlarmList.SelectedItems[0].SubItems[1].Text;
                OPCUATags.OPCUATagRequest["value"] = listViewAlarmList.SelectedItems[0].SubItems[2].Text;
                OPCUATags.OPCUATagRequest["alarmtext"] = listViewAlarmList.SelectedItems[0].SubItems[3].Text;
                OPCUATags.OPCUATagRequest["node_id"] = listViewAlarmList.SelectedItems[0].SubItems[4].Text;

                OPCUATags.UpdateTag("UPDATE");
                // ShowDialog blocks until the dialog closes.
                OPCUATags.ShowDialog();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // Both checks run independently, so an empty list and an empty collection name are
            // flagged at the same time. The label colour is reset to black once a name is present.
            if (listViewAlarmList.Items.Count <= 0 || textBoxCollectionName.Text == "")
            {
                if (listViewAlarmList.Items.Count <= 0)
                    MessageBox.Show("There must be atleast one alarm to save metadata", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (textBoxCollectionName.Text == "")
                    labelCollectionName.ForeColor = Color.Red;
                else
                    labelCollectionName.ForeColor = Color.Black;
            }
            else
            {
                List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();

                foreach (ListViewItem listItem in listViewAlarmList.Items)
                {
                    Dictionary<string, string> columnInfo = new Dictionary<string, string>();

                    // This sub-item-to-key mapping mirrors the one used at load, so saved rows
                    // read back into the same columns.
                    columnInfo["node_id"] = listItem.SubItems[4].Text;
                    columnInfo["text"] = listItem.SubItems[3].Text;
                    columnInfo["type"] = listItem.SubItems[1].Text;
                    columnInfo["value"] = listItem.SubItems[2].Text;
                    columnInfo["name"] = listItem.SubItems[0].Text;

                    ColumnDetails.Add(columnInfo);
                }
                OPCAlarmRequest["tags"] = ColumnDetails;
                OPCAlarmRequest["collection_name"] = textBoxCollectionName.Text;

                string content = JsonConvert.SerializeObject(OPCAlarmRequest, Formatting.Indented);

                HttpMethod Methods;

                // "UPDATE" is set only when the load found existing metadata. A missing key or
                // "NEW" falls through to POST.
                if (OPCAlarmRequest.ContainsKey("operation") && OPCAlarmRequest["operation"].ToString() == "UPDATE")
                    Methods = HttpMethod.Put;
                else
                    Methods = HttpMethod.Post;

                try
                {
                    var request = new HttpRequestMessage
                    {
                        Method = Methods,
                        RequestUri = new Uri(TargetURL + "/create_alarm_metadata"),
                        Content = new StringContent(content, System.Text.Encoding.UTF8, "application/json"),
                    };
                    var response = await httpClient.SendAsync(request);
                    var responseString = await response.Content.ReadAsStringAsync();
                    Dictionary<string, object> success = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                    string result = success["success"].ToString();

                    if (result.ToLower() == "true")
                    {
                        MessageBox.Show("Metadata saved successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The owning form reloads only after a confirmed save; failed saves leave
                        // it unchanged.
                        ds.LoadDataSources();
                    }
                    else
                    {
                        MessageBox.Show("Error while saving metadata", common.BRAND_NAME, MessageBoxButtons.OK,  MessageBoxIcon.Error);
                    }

                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opens the alarm dialog without an index. It shares the same request dictionary, so the
        /// dialog sees the current "operation" and "url" values.
        /// </summary>
        private void buttonCreateAlarmTag_Click(object sender, EventArgs e)
        {
           
            try
            {
                OPCUA_Alarm_Add OPCUATags = new OPCUA_Alarm_Add(this);
                OPCUATags.OPCUATagRequest = OPCAlarmRequest;
                OPCUATags.ShowDialog();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
