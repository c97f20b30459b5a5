/*
 * Lets a user pick OPC UA tags returned by a connector service and build a column list for a
 * metadata collection, choosing either a polling interval or trigger tags. LoadTags posts
 * OPCUARequest to the service, fills the source list view and TagList, and writes TagList back
 * into OPCUARequest under "taglist". The add and remove handlers copy name and type pairs from the
 * source list into the updated list, which Date_time seeds with a fixed Date_Time row on load and
 * after Remove All. The two radio buttons choose between the interval text box and the two trigger
 * combo boxes, and TriggerComboBoxList fills those combo boxes with tags whose type is "bool".
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class OPC_UA_Metadata : Form
    {
        public string strDateTimeFormat = "";
        /// <summary>
        /// Returns the raw text box contents with no parsing, so it may be empty or hold more than
        /// one dot; the KeyPress filter only limits typed characters.
        /// </summary>
        public string Frequency
        {
            get
            {
                return textBoxFrequency.Text;
            }
            set
            {
                textBoxFrequency.Text = value;
            }
        }
        public string ClientIP
        {
            get
            {
                return textBoxClientIP.Text;
            }
            set
            {
                textBoxClientIP.Text = value;
            }
        }
        /// <summary>
        /// Reading prepends MetadataType and a hyphen, for example "Alarm" and "Line1" give
        /// "Alarm-Line1", or "-Line1" before any type is chosen. Setting writes only the text box,
        /// so a value read here and assigned back would carry the prefix twice on the next read.
        /// </summary>
        public string Collection
        {
            get
            {
                return MetadataType+ "-" + textBoxCollectionName.Text;
            }
            set
            {
                textBoxCollectionName.Text = value;
            }
        }

        /// <summary>
        /// Overwritten by targetUrl when the form loads.
        /// </summary>
        public string TargetURL = "";
        /// <summary>
        /// Set from the metadata type combo box and empty until an item is chosen; the Collection
        /// getter uses it as the prefix.
        /// </summary>
        public string MetadataType = "";
        public string Collectonname="";
        /// <summary>
        /// Body posted by LoadTags. It must contain "opc_servername" before the connect button is
        /// clicked, because that lookup sits outside the try block there and a missing key throws.
        /// </summary>
        public Dictionary<string, object> OPCUARequest = new Dictionary<string, object>();
        public Dictionary<string, object> OPCUADeleteRequest = new Dictionary<string, object>();
        /// <summary>
        /// Raw tag dictionaries from the latest LoadTags call; cleared at the start of each call.
        /// </summary>
        public List<Dictionary<string, object>> TagList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Each entry must have a "Tags" value whose string form is a JSON list of tag objects.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        public string operationTypes = "";
        BelmeTor ds = null;

        /// <summary>
        /// Static, so every instance of this form sends through the same client.
        /// </summary>
        static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// Keeps the given BelmeTor in ds. An icon.ico in the startup folder replaces the designer
        /// icon, and any failure to load it is ignored.
        /// </summary>
        public OPC_UA_Metadata(BelmeTor d)
        {
  
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            this.ds = d;
        }

        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, '.' and control keys such as Backspace pass; any other typed character is
            // dropped by marking the event handled.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen type for the Collection getter to use as its prefix.
            MetadataType = comboBoxMedatataType.SelectedItem.ToString();
            MetadataType = comboBoxMedatataType.SelectedItem.ToString();
            textBoxCollectionName.Text = textBoxCollectionName.Text;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Each selected source row supplies its name (column 1) and type (column 3); the index
            // and node id columns are not copied, and Property and Format start as "none".
            int count = listViewSourceTagList.SelectedItems.Count;
            if (count > 0)
            {
                for (int i = 0; i < listViewSourceTagList.SelectedItems.Count; i++)
                {
                    string[] addingNewEottRow = {listViewSourceTagList.SelectedItems[i].SubItems[1].Text.ToString(),
                    listViewSourceTagList.SelectedItems[i].SubItems[3].Text.ToString(),"none","none"};

                    ListViewItem items = new ListViewItem(addingNewEottRow);
                    items.Font = new Font("Ebrima", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    // A tag is treated as a duplicate and skipped only when its name equals the
                    // first-column text of an existing row.
                    ListViewItem lstViewexistItem = listViewUpdatedTagList.Items.Cast<ListViewItem>().FirstOrDefault(x => x.Text == listViewSourceTagList.SelectedItems[i].SubItems[1].Text.ToString());
                    if (lstViewexistItem == null)
                    {
                        listViewUpdatedTagList.Items.Add(items);
                        listViewUpdatedTagList.Refresh();
                    }

                }
            }
            else
                MessageBox.Show("Please Select Tag to Add");
        }

        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            // Same copy as the single add, but over every source row whatever the selection; an
            // empty source list does nothing and shows no message.
            for (int i = 0; i < listViewSourceTagList.Items.Count; i++)
            {
                string[] addingNewEottRow = {listViewSourceTagList.Items[i].SubItems[1].Text.ToString(),
                    listViewSourceTagList.Items[i].SubItems[3].Text.ToString(),"none","none"};

                ListViewItem items = new ListViewItem(addingNewEottRow);
                items.Font = new Font("Ebrima", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                ListViewItem lstViewexistItem = listViewUpdatedTagList.Items.Cast<ListViewItem>().FirstOrDefault(x => x.Text == listViewSourceTagList.Items[i].SubItems[1].Text.ToString());
                if (lstViewexistItem == null)
                {
                    listViewUpdatedTagList.Items.Add(items);
                    listViewUpdatedTagList.Refresh();
                }

            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            List<string> removeItems = new List<string>();

            // ListViewItem.ToString includes the first-column text, so rows are matched by name.
            // Any selected row whose text contains "Date_Time" is kept, not only the fixed row.
            foreach (var item in listViewUpdatedTagList.SelectedItems)
            {
                if (!item.ToString().Contains("Date_Time"))
                    removeItems.Add(item.ToString());
            }
            foreach (string selecteditem in removeItems)
            {
                for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                {
                    if (listViewUpdatedTagList.Items[i].ToString() == selecteditem)
                    {
                        listViewUpdatedTagList.Items.RemoveAt(i);
                    }

                }
            }
        }
        private void Connector_Load(object sender, EventArgs e)
        {
            // Order matters here: the URL is set first, then the list is seeded with the Date_Time
            // row, then inputs are enabled to match whichever radio is checked. The designer
            // checks the interval radio, so that branch runs unless it has been changed.
            TargetURL = targetUrl();
            Date_time();
            if (radioButtonRefreshRate.Checked)
                RefreshRateRadioButton();
            else if (radioButtonTriggers.Checked)
                TriggersRadioButton();
        }

        public void Date_time()
        {
            // Clearing first means a call drops every row the user added, leaving only the
            // Date_Time row.
            listViewUpdatedTagList.Items.Clear();
            string tagName = "";
            string type = "";
            string property = "";
            string dateTimeFormat = "";
            tagName = "Date_Time";
            type = "time";
            property = "sort";
            dateTimeFormat = "none";
            ListViewItem item = new ListViewItem(new string[] { tagName, type, property, dateTimeFormat });
            listViewUpdatedTagList.Items.Add(item);
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            listViewUpdatedTagList.Items.Clear();
            Date_time();
        }

        public string targetUrl()
        {
            // Both stores the address in TargetURL and returns it.
            return TargetURL = BelmeTor.TARGETURL + "/opcua";
        }

        /// <summary>
        /// Being async void, callers cannot await it; failures from the post, the parse or missing
        /// "name", "nodeId" or "type" keys are caught below and shown in a message box. The index
        /// counter runs across all connectors, so two connectors with 3 and 2 tags get indexes 1 to
        /// 5.
        /// </summary>
        public async void LoadTags()
        {
            try
            {
                listViewSourceTagList.Items.Clear();
                TagList.Clear();
                string content = JsonConvert.SerializeObject(OPCUARequest, Formatting.Indented);
                var response = await httpClient.PostAsync(BelmeTor.TARGETURL+"/opcua/opcua-get_tags/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                this.ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                int i = 1;
                foreach (Dictionary<string, object> opcuaInfo in ConnectorList)
                {
                    List<Dictionary<string, object>> tags = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(opcuaInfo["Tags"].ToString());
                    foreach (Dictionary<string, object> tag in tags)
                    {
                        //Add items in the listview
                        string index1 = i.ToString();
                        string tagname = tag["name"].ToString();
                        string tagaddress = tag["nodeId"].ToString();
                        string type = tag["type"].ToString();
                        ListViewItem item = new ListViewItem(new string[] { index1, tagname, tagaddress,type});
                        if(!listViewSourceTagList.Items.Contains(item))
                            listViewSourceTagList.Items.Add(item);
                        i++;
                        this.TagList.Add(tag);
                    }
                }
                // Stores the freshly loaded tags in the request so later posts carry them.
                OPCUARequest["taglist"] = this.TagList;
                listViewSourceTagList.Refresh();
                listViewSourceTagList.Text = "";
                // When trigger mode is already selected, the trigger choices are refreshed from
                // the new tag list.
                if (radioButtonTriggers.Checked)
                {
                    TriggerComboBoxList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonCreateMelsecTag_Click(object sender, EventArgs e)
        {
            // Runs in two steps: a POST carrying the server name from OPCUARequest, then a GET of
            // the root node only if the first reply reports success. Any exception in the first
            // step shows a message and sets success to "false", so the second step is skipped.
            string success;

            using (var client = new WebClient())
            {
                client.Headers["Content-type"] = "application/json";
                var connectData = "{\"url\":\"" + OPCUARequest["opc_servername"]?.ToString() + "\"}";
                try
                {
                    // The connector service is addressed at a fixed local port, unlike LoadTags,
                    // which uses BelmeTor.TARGETURL.
                    var connectResponse = client.UploadString("http://127.0.0.1:60015/connector/opcua/connect_server", "POST", connectData);
                    Dictionary<string, object> connectResult = JsonConvert.DeserializeObject<Dictionary<string, object>>(connectResponse);
                    success = connectResult["success"].ToString();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    success = "false";
                }
            }

            // The comparison is case-insensitive because a JSON true converts to the string
            // "True".
            if (success.ToLower() == "true")
            {
                using (var client = new WebClient())
                {
                    try
                    {
                        var response = client.DownloadString("http://127.0.0.1:60015/connector/opcua/get_root_node");
                        var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(response);
                        if (result["success"].ToString().ToLower() == "true")
                        {
                            string root_node_id = result["root_node_id"].ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

        }
        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so this runs whenever either radio
        /// button changes state.
        /// </summary>
        private void radioButtonRefreshRate_CheckedChanged(object sender, EventArgs e)
        {
            RefreshRateRadioButton();
        }

        private void radioButtonTriggers_CheckedChanged(object sender, EventArgs e)
        {
            TriggerComboBoxList();
        }

        /// <summary>
        /// Every source row whose type column is "bool" adds its name to both combo boxes once; the
        /// Contains checks stop duplicates when this runs again, and existing entries, including
        /// the designer's "None", are kept. Finding such a row also switches the inputs to trigger
        /// mode.
        /// </summary>
        public void TriggerComboBoxList()
        {
            for (int i = 0; i < listViewSourceTagList.Items.Count; i++)
            {
                if (listViewSourceTagList.Items[i].SubItems[3].Text == "bool")
                {
                    TriggersRadioButton();
                    if (!comboBoxTrigger1.Items.Contains(listViewSourceTagList.Items[i].SubItems[1].Text))
                        comboBoxTrigger1.Items.Add(listViewSourceTagList.Items[i].SubItems[1].Text);
                    if (!comboBoxTrigger2.Items.Contains(listViewSourceTagList.Items[i].SubItems[1].Text))
                        comboBoxTrigger2.Items.Add(listViewSourceTagList.Items[i].SubItems[1].Text);
                }
            }
            if (!(comboBoxTrigger1.Items.Count > 0))
            {
                radioButtonRefreshRate.Checked = true;
            }
        }

        /// <summary>
        /// Interval mode: the frequency box is enabled and both trigger boxes are disabled;
        /// TriggersRadioButton sets the opposite state.
        /// </summary>
        public void RefreshRateRadioButton()
        {
            textBoxFrequency.Enabled = true;
            comboBoxTrigger1.Enabled = false;
            comboBoxTrigger2.Enabled = false;
        }
        public void TriggersRadioButton()
        {
            textBoxFrequency.Enabled = false;
            comboBoxTrigger1.Enabled = true;
            comboBoxTrigger2.Enabled = true;
        }
    }
}
