/*
 * Shows the Melsec alarms fetched from the REST service in a list, opens MelsecAlarmAdd to create
 * or edit one, deletes one by its server-side index, and on closing posts alarm metadata with a
 * fixed set of column details. MelsecRequest is the shared payload: LoadTags sends it, the add
 * dialog receives the same dictionary reference, edits write row values into it, and closing adds
 * column_details to it. The Load event fetches the list, and both Refresh and Delete fetch it
 * again. All server calls go through one static HttpClient.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using System.Text;

namespace BelmeTor
{
    public partial class MelsecAlarms : Form
    {
        public string strDateTimeFormat;

        /// <summary>
        /// Static, so every instance of this form reuses one client instead of opening a new one
        /// per request.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        // dictionary to sent rest api payload
        public Dictionary<string, object> MelsecRequest = new Dictionary<string, object>();

        /// <summary>
        /// Rebuilt on each delete from the project name in MelsecRequest and the hidden server
        /// index of the selected row.
        /// </summary>
        public Dictionary<string, object> MelsecDeleteRequest = new Dictionary<string, object>();
        
        // fetched tag list to be displayed
        public List<Dictionary<string, object>> TagList = new List<Dictionary<string, object>>();

        /// <summary>
        /// Last deserialized server response; each entry holds an "alarms" field listing that
        /// entry's alarms. If a request fails, the earlier contents remain and the list is rebuilt
        /// from them.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();

        public string operationTypes = "";

        private BelmeTor ds = null;

        /// <summary>
        /// Holds TARGETURL followed by "/melsec_MF", assigned through targetUrl().
        /// </summary>
        public string TargetURL;

        public string MetadataType;

        public string Collectonname;

        /// <summary>
        /// The BelmeTor passed in is kept so the data source list can be reloaded after metadata
        /// registration succeeds.
        /// </summary>
        public MelsecAlarms(BelmeTor d)
        {
            InitializeComponent();

            try
            {
                // Loads icon.ico from the startup folder; any failure is ignored and the icon from
                // the resources stays.
                Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {

            }

            ds = d;
        }

        private void Connector_Load(object sender, EventArgs e)
        {
            // The URL is set before the fetch, though LoadTags builds its own address from
            // TARGETURL.
            TargetURL = targetUrl();
            LoadTags();

        }

        /// <summary>
        /// Assigns the field and returns the same value, so callers can use either.
        /// </summary>
        public string targetUrl()
        {
            return TargetURL = BelmeTor.TARGETURL + "/melsec_MF";
        }


        /// <summary>
        /// Being async void, it returns to the caller at the first await; the list is cleared at
        /// once and filled later on the UI thread.
        /// </summary>
        public async void LoadTags()
        {
            listViewAlarmList.Items.Clear();
            TagList.Clear();
            try
            {
                //appending the content (data received) to JSON format (key-value pair)
                string content = JsonConvert.SerializeObject(MelsecRequest, Formatting.Indented);

                // sending post request for getting details
                HttpResponseMessage response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/melsec_MF/get-alarms/", new StringContent(content, Encoding.UTF8, "application/json"));

                // getting response content (list) from the rest api
                String responseString = await response.Content.ReadAsStringAsync();

                // deserializing the json content recieved from server (key-value form)
                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString); 
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Display numbering starts at 1 and continues across all connector entries, e.g. two
            // entries with 3 and 2 alarms give rows 1 to 5.
            int i = 1;
            // display the result in listview
            if (ConnectorList.Count > 0)
            {
                foreach (Dictionary<string, object> melsecInfo in ConnectorList)
                {
                    // Json.NET leaves nested values as JSON tokens, so the field is turned back
                    // into text and parsed again into a list of dictionaries.
                    List<Dictionary<string, object>> tags = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(melsecInfo["alarms"].ToString());

                    foreach (var tag in tags)
                    {
                        // The Index column shows the display position; the server's own index is
                        // stored as a sixth value with no column header, read later through
                        // SubItems[5].
                        string index = i.ToString();

                        string tagname = tag["tagname"].ToString();
                        string operators = tag["operator"].ToString();
                        string value = tag["value"].ToString();
                        string alarmtext = tag["alarmtext"].ToString();

                        // create a row of tag config to be added      
                        ListViewItem item = new ListViewItem(new string[] { index, tagname, operators, value, alarmtext, tag["index"].ToString() });

                        // add the row to listview if it already doesn't exist
                        if (!listViewAlarmList.Items.Contains(item))
                            listViewAlarmList.Items.Add(item);

                        i++;
                    }

                    // TagList gains each connector entry after its alarms have been added to the
                    // list.
                    TagList.Add(melsecInfo);
                }
                listViewAlarmList.Refresh();
            }
        }

        private void buttonCreateMelsecTag_Click(object sender, EventArgs e)
        {
            // The dialog gets the same dictionary, so anything it writes is seen here; keys left
            // by an earlier edit are still present.
            MelsecAlarmAdd MelsecTagAdd = new MelsecAlarmAdd(this);
            MelsecTagAdd.MelsecTagRequest = MelsecRequest;     // add new tag, will not have initial values for tag
            MelsecTagAdd.ShowDialog();
        }

        private async void buttonDeleteTag_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection; only the first selected row is used.
            if (listViewAlarmList.SelectedItems.Count == 0)
                return;

            try
            {
            //get selected items values
            string projectname = MelsecRequest["projectname"].ToString();
            string index = listViewAlarmList.SelectedItems[0].SubItems[5].Text;

            // assign to dictionary
            MelsecDeleteRequest["projectname"] = projectname;
            MelsecDeleteRequest["index"] = index;

            //change dict to json
            string content = JsonConvert.SerializeObject(MelsecDeleteRequest, Formatting.Indented);
            HttpResponseMessage response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/melsec_MF/melsec-delete-alarm/", new StringContent(content, Encoding.UTF8, "application/json"));
            String responseString = await response.Content.ReadAsStringAsync();
            JObject output = JObject.Parse(responseString);

            // nModified is the count the server reports as changed; 0 means nothing was removed. A
            // missing field makes parsing throw, which the catch reports.
            int result = int.Parse(output["nModified"].ToString());

            // if modified
            if (result > 0)
            {
                MessageBox.Show("Alarm Deleted Successfully!!!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Unable to Delete Alarm", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reloads after the request completes whether the delete succeeded, failed or threw.
            LoadTags();
        }




        private void buttonEditTag_Click(object sender, EventArgs e)
        {
            if (listViewAlarmList.SelectedItems.Count == 0)
                return;

            // updating the tag object
            MelsecAlarmAdd MelsecTagAdd = new MelsecAlarmAdd(this);
            // Row values are written into the shared MelsecRequest itself, so they stay in it for
            // later loads, creates and the closing payload.
            MelsecTagAdd.MelsecTagRequest = MelsecRequest;
            MelsecTagAdd.MelsecTagRequest["tagname"] = listViewAlarmList.SelectedItems[0].SubItems[1].Text;
            MelsecTagAdd.MelsecTagRequest["operator"] = listViewAlarmList.SelectedItems[0].SubItems[2].Text; 
            MelsecTagAdd.MelsecTagRequest["value"] = listViewAlarmList.SelectedItems[0].SubItems[3].Text;
            MelsecTagAdd.MelsecTagRequest["alarmtext"] = listViewAlarmList.SelectedItems[0].SubItems[4].Text;
            // The hidden server index identifies which alarm the dialog works on.
            MelsecTagAdd.MelsecTagRequest["index"] = listViewAlarmList.SelectedItems[0].SubItems[5].Text;

            // Called before ShowDialog, which blocks until the dialog closes; the list is not
            // reloaded afterwards here.
            MelsecTagAdd.UpdateTag("UPDATE");
            MelsecTagAdd.ShowDialog();
        }

        private void buttonRefreshTagList_Click(object sender, EventArgs e)
        {
            LoadTags();
        }
        
        /// <summary>
        /// Async void, so the close is neither awaited nor cancelled: the form closes while the
        /// request runs and the message boxes appear afterwards.
        /// </summary>
        private async void MelsecAlarms_FormClosing(object sender, FormClosingEventArgs e)
        {
            List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
            Dictionary<string, string> columnInfo = new Dictionary<string, string>();
            ColumnDetails.Clear();
            columnInfo.Clear();

            // Four column descriptors are sent: Message, START_TIME (the only one marked sort),
            // tag and END_TIME.
            columnInfo["name"] = "Message";
            columnInfo["type"] = "text";
            columnInfo["property"] = "none";
            columnInfo["format"] = "none";
            ColumnDetails.Add(columnInfo);

            // A fresh dictionary for each column; reusing the same object would leave every list
            // entry pointing at one dictionary holding the last values.
            columnInfo = new Dictionary<string, string>();
            columnInfo["name"] = "START_TIME";
            columnInfo["type"] = "time";
            columnInfo["property"] = "sort";
            columnInfo["format"] = "none";
            ColumnDetails.Add(columnInfo);

            columnInfo = new Dictionary<string, string>();
            columnInfo["name"] = "tag";
            columnInfo["type"] = "text";
            columnInfo["property"] = "none";
            columnInfo["format"] = "none";
            ColumnDetails.Add(columnInfo);

            columnInfo = new Dictionary<string, string>();
            columnInfo["name"] = "END_TIME";
            columnInfo["type"] = "time";
            columnInfo["property"] = "none";
            columnInfo["format"] = "none";
            ColumnDetails.Add(columnInfo);

            // Stored on the shared payload, so the key stays in MelsecRequest for later requests
            // from this instance.
            MelsecRequest["column_details"] = ColumnDetails;

            TargetURL = targetUrl();

            //change dict to json
            string content = JsonConvert.SerializeObject(MelsecRequest, Formatting.Indented);

            try
            {
            // Posts to TARGETURL followed by "/melsec_MF/melsec-alarm-metadata/".
            HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/melsec-alarm-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));

            // getting response content (list) from the rest api
            String responseString = await response.Content.ReadAsStringAsync();

            // deserializing the json content recieved from server (key-value form)
            string output = JsonConvert.DeserializeObject<string>(responseString); 

            // The reply is a JSON string: "SUCCESS" reloads the data sources in the BelmeTor,
            // "EXIST" reports existing metadata, and anything else reports a problem.
            if (output == "SUCCESS")
            {
                ds.LoadDataSources();
                MessageBox.Show("Metadata added in MongoDB. You can import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (output == "EXIST")
            {
                MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("Problem in creating metadata in MongoDB!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        
    }
}
