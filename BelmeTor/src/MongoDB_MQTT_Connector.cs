/*
 * Lets a user pick a MongoDB collection, fetch its column details from a local connector service
 * over HTTP, select columns and save an export record that pairs them with an MQTT topic. The
 * caller fills MONGOMQTTDBRequest, and optionally sets operationTypes to "UPDATE" and topic_name,
 * before the form loads. Load then reshapes that dictionary. The Get Columns link or an UPDATE
 * caller runs Get_Column_Info to fill the list. In UPDATE mode it also calls metadata to highlight
 * columns that were already saved. Save posts the same dictionary, extended with the selected
 * columns, once exactly one selected row is a sort column.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class MongoDB_MQTT_Connector : Form
    {
        /// <summary>
        /// Static, so every open form shares one client and its connection pool.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        BelmeTor ds = null;
        public string TargetURL;
        /// <summary>
        /// "UPDATE" set from outside before Load switches the form into edit mode. Get_Column_Info
        /// never overwrites that value, so edit mode persists for the form's life.
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// Shared request state: Load, Get_Column_Info, metadata and save each add or replace keys,
        /// and the whole dictionary is serialized into every POST.
        /// </summary>
        public Dictionary<string, object> MONGOMQTTDBRequest = new Dictionary<string, object>();
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        public string MongoCollection;
        public string topic_name;
        public string Collection;
        /// <summary>
        /// Off-screen copy of the fetched rows, rebuilt by Get_Column_Info.
        /// </summary>
        public ListView listView = new ListView();
        public MongoDB_MQTT_Connector(BelmeTor d)
        {
            InitializeComponent();
            
            
            ds = d;
        }
        public string targetUrl()
        {
            string host = "127.0.0.1";
            string connectorPort = "60027";
            return TargetURL = "http://" + host + ":" + connectorPort + "/connector/mongodb_mqtt";
        }
        /// <summary>
        /// async void, so callers cannot await it and its failures surface only as a message box.
        /// It expects a JSON array of objects, each with a "conf" value holding "collection" and
        /// "columninfo".
        /// </summary>
        public async void metadata(Dictionary<string, object> DBRequest)
        {
            try
            {
            TargetURL = targetUrl();
            string postMetadata = JsonConvert.SerializeObject(DBRequest, Newtonsoft.Json.Formatting.Indented);
            var response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(postMetadata, System.Text.Encoding.UTF8, "application/json"));
            var responseString = await response.Content.ReadAsStringAsync();
            ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
            foreach (Dictionary<string, object> metadata in ConnectorList)
            {
                // Whether "conf" arrives as a JSON string or as a nested JObject, ToString yields
                // JSON text that Parse accepts.
                JObject conf = JObject.Parse(metadata["conf"].ToString());
                // When called from Get_Column_Info, DBRequest is MONGOMQTTDBRequest itself, so
                // this saved collection name is what a later save sends as old_collection.
                DBRequest["old_collection"] = conf["collection"].ToString();
                foreach (JToken columnInfo in conf["columninfo"])
                {
                    string name = columnInfo["name"].ToString();
                    string type = columnInfo["type"].ToString();
                    string property = columnInfo["property"].ToString();
                    string format = columnInfo["format"].ToString();
                   
                    ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                    foreach (ListViewItem list_item in listViewSourceColumnInfoList.Items)
                    {
                        // Substring match, so a saved column "id" also highlights rows such as
                        // "user_id".
                        if (list_item.SubItems[0].Text.ToString().Contains(name))
                        {
                            list_item.BackColor = System.Drawing.Color.GreenYellow;
                        }
                    }
                }
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Posts the request to get-column-details and appends one row per returned column to the
        /// visible list. It then mirrors those rows into listView.
        /// </summary>
        public async void Get_Column_Info(string CollName,string operationType)
        {
            try
            {
                if (operationTypes!="UPDATE")
                    operationTypes = operationType;
                TargetURL = targetUrl();
                // A null MongoCollection, as in UPDATE mode before any selection, still passes.
                // Only the empty string set by the link handler stops the request.
                if (MongoCollection != "")
                {
                    MONGOMQTTDBRequest["db_table"] = CollName;
                    MONGOMQTTDBRequest["database"] = CollName;

                    MONGOMQTTDBRequest["OperationType"] = operationTypes;


                    string postColumnRequest = JsonConvert.SerializeObject(MONGOMQTTDBRequest, Newtonsoft.Json.Formatting.Indented);
                    var response = await httpClient.PostAsync(TargetURL + "/get-column-details/", new StringContent(postColumnRequest, System.Text.Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();
                    ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                    // Only the mirror is cleared here; the link handler clears the visible list
                    // before calling, otherwise rows would accumulate.
                    listView.Items.Clear();
                    if (ConnectorList.Count > 0)
                    {

                        foreach (Dictionary<string, object> metadata in ConnectorList)
                        {
                            JObject conf = JObject.Parse(metadata["conf"].ToString());
                            foreach (JToken columnInfo in conf["columninfo"])
                            {
                                string name = columnInfo["name"].ToString();
                                string type = columnInfo["type"].ToString();
                                string property = columnInfo["property"].ToString();
                                string format = columnInfo["format"].ToString();

                                ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                                listViewSourceColumnInfoList.Items.Add(item);

                            }
                           
                        }
                        // In UPDATE mode Load never filled the combo box, so the collection is
                        // added here. Selecting it fires SelectedIndexChanged, which sets the
                        // Collection value that save needs. The metadata call is not awaited, so
                        // highlighting lands after this method continues.
                        if (operationTypes == "UPDATE")
                        {
                            comboBoxmMongoCollections.Items.Add(CollName);
                            comboBoxmMongoCollections.SelectedItem = CollName;
                            textBoxTopic.Text = topic_name;
                            textBoxTopic.Enabled = false;
                            comboBoxmMongoCollections.Enabled = false;
                            metadata(MONGOMQTTDBRequest);
                        }
                        AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                        if (comboBoxmMongoCollections.SelectedIndex >= 0)
                        {
                            // Runs only with a selection, which UPDATE mode has just made. Clones
                            // are needed because a ListViewItem can belong to only one ListView at
                            // a time.
                            foreach (ListViewItem i in listViewSourceColumnInfoList.Items)
                            {
                                listView.Items.Insert(i.Index, (ListViewItem)i.Clone());
                                acsc.Add(i.SubItems[0].Text);
                            }
                        }
                
                    }
                    else
                        MessageBox.Show("Not able to get metadata", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void linkLabelGetColumns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           
                
            // Emptied before refetching so repeated clicks do not duplicate rows.
            listViewSourceColumnInfoList.Items.Clear();
            
            // With no selection, MongoCollection becomes "", so a later Get_Column_Info call skips
            // the request.
            if (comboBoxmMongoCollections.SelectedIndex >= 0)
            {
                Get_Column_Info(comboBoxmMongoCollections.SelectedItem.ToString(), "NEW");
            }
            else
                MongoCollection = "";
       
        }
        /// <summary>
        /// Outside UPDATE mode, the dictionary must already hold "collection_list", "connectorname"
        /// and "mqtt_details", or this throws KeyNotFoundException.
        /// </summary>
        private void MongoDB_MQTT_Connector_Load(object sender, EventArgs e)
        {
            TargetURL = targetUrl();
            if (operationTypes != "UPDATE")
            {
                // Cast to dynamic so any enumerable whose elements convert to string can be
                // iterated.
                foreach (string i in (dynamic)MONGOMQTTDBRequest["collection_list"])
                {
                    comboBoxmMongoCollections.Items.Add(i);
                }
                comboBoxmMongoCollections.DropDownStyle = ComboBoxStyle.DropDownList;
                object connectorname = MONGOMQTTDBRequest["connectorname"];
                // The JSON round trip turns mqtt_details, whatever its runtime type, into a fresh
                // dictionary. Outer keys such as collection_list are dropped, and only
                // connectorname is carried across.
                MONGOMQTTDBRequest = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(MONGOMQTTDBRequest["mqtt_details"]));
                MONGOMQTTDBRequest["connectorname"] = connectorname;
            }
            MONGOMQTTDBRequest["dstype"] = "MONGODB-MQTT";
        }

        /// <summary>
        /// Sends only the selected rows, so the sort-column rule applies to the selection, not the
        /// whole list.
        /// </summary>
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // An empty topic only turns the text red; no message is shown and nothing is sent.
            if (textBoxTopic.Text == "")
            {
                textBoxTopic.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                int cnt = 0;
                // Example: selecting three rows with properties sort, key and sort gives cnt 2,
                // which leads to the "There are 2 sort columns" warning.
                foreach (ListViewItem item in listViewSourceColumnInfoList.SelectedItems)
                {
                    if (item.SubItems[2].Text == "sort")
                    {
                        cnt++;
                    }
                }
                if (cnt == 1)
                {
                    // Disabled for the duration of the await so a second click cannot post twice.
                    // The finally block re-enables it on every outcome.
                    buttonSave.Enabled = false;
                    try
                    {
                    List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
                    foreach (ListViewItem item in listViewSourceColumnInfoList.SelectedItems)
                    {
                        Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                        columnInfo["name"] = item.SubItems[0].Text;
                        columnInfo["type"] = item.SubItems[1].Text;
                        columnInfo["property"] = item.SubItems[2].Text;
                        columnInfo["format"] = item.SubItems[3].Text;
                        ColumnDetails.Add(columnInfo);
                    }
                    // "projectname" and "server_path" must have come through mqtt_details. A
                    // missing key throws, and the catch shows it.
                    MONGOMQTTDBRequest["database"] = MONGOMQTTDBRequest["projectname"];
                    // Takes the text after the first '-': "plant-sensors" gives "sensors". With no
                    // '-', IndexOf returns -1 and the whole name is kept. A null Collection,
                    // before any selection, throws and is reported by the catch.
                    MONGOMQTTDBRequest["table"] = Collection.Substring(Collection.IndexOf('-')+1);
                    MONGOMQTTDBRequest["column_details"] = ColumnDetails;
                    MONGOMQTTDBRequest["client_ip"] = MONGOMQTTDBRequest["server_path"];
                    MONGOMQTTDBRequest["collection"] = Collection;
                    MONGOMQTTDBRequest["frequency"] = 10;
                    MONGOMQTTDBRequest["dstype"] = "MONGODB-MQTT";
                    MONGOMQTTDBRequest["connector_type"] = "EXPORT";
                    MONGOMQTTDBRequest["topic"] = textBoxTopic.Text;
                    // For UPDATE, old_collection keeps the value metadata read from the saved
                    // record, letting the service find the record being replaced.
                    if (operationTypes == "NEW")
                        MONGOMQTTDBRequest["old_collection"] = Collection;
                    string postMetadata = JsonConvert.SerializeObject(MONGOMQTTDBRequest, Newtonsoft.Json.Formatting.Indented);
                    var response = await httpClient.PostAsync(TargetURL + "/metadata/", new StringContent(postMetadata, System.Text.Encoding.UTF8,"application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();
                    // The body must be a JSON string literal such as "SUCCESS". Any other string
                    // matches no branch and shows nothing.
                    var output = JsonConvert.DeserializeObject<string>(responseString);
                    if (output == "SUCCESS")
                    {
                        MessageBox.Show("Metadata added in MongoDB. You can import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "EXIST")
                    {
                        MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                   
                    else if (output == "UPDATED")
                    {
                        // After an update the new collection becomes the reference, so a later
                        // save in the same session targets the record just written.
                        MONGOMQTTDBRequest["old_collection"] = Collection;
                        MessageBox.Show("Metadata updated in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "FAILED")
                    {
                        MessageBox.Show("Error while creating metadata!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        buttonSave.Enabled = true;
                    }
                }
                else
                {
                    if (cnt == 0)
                    {
                        MessageBox.Show("There must be atleast one sort column present in list.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (cnt > 1)
                        MessageBox.Show("There are " +cnt.ToString()+ " sort columns in list, that must be only one", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
            }
        }

        /// <summary>
        /// Keeps Collection and MongoCollection in step with the combo text. In UPDATE mode this
        /// fires from the programmatic selection too.
        /// </summary>
        private void comboBoxmMongoCollections_SelectedIndexChanged(object sender, EventArgs e)
        {
            Collection = comboBoxmMongoCollections.Text;
            MongoCollection = Collection;
        }

        /// <summary>
        /// Lets the user re-enable the topic box that UPDATE mode disabled, or lock it again.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                textBoxTopic.Enabled = true;
            }
            else
            {
                textBoxTopic.Enabled = false;
            }
        }
    }
}
