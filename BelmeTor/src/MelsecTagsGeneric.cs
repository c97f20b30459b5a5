/*
 * Configures a Melsec FX data source in a form with two lists: the left list shows tags fetched
 * from the server, and the right list is the column set (name, type, property, format) saved as
 * metadata. A caller first invokes MelsecTag, which loads the tags and, for an update, the stored
 * metadata. The Load handler seeds the Date_Time sort row and fills the format combo boxes. Tags
 * are created, edited, deleted or bulk-uploaded through server endpoints and the Tags dialog,
 * while the save handler checks the form and posts the shared MelsecRequest dictionary, which
 * gathers keys across calls. Every HTTP call runs in an async void method that uses one static
 * HttpClient and reports exceptions in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Drawing;
using System.Management;

namespace BelmeTor
{
    public partial class MelsecTagsGeneric : Form
    {
        /// <summary>
        /// One client instance is shared by every instance of this form, so all posts to the server
        /// go through the same connection pool.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// Exposes the raw interval text. The key filter below lets digits, control keys and '.'
        /// through; the save handler later turns this text into an int.
        /// </summary>
        public String Frequency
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

        public String ClientIP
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
        /// The getter joins the metadata type and the typed name with a hyphen, but the setter
        /// writes only the name part. For example, type Alarm and name Line1 read back as
        /// Alarm-Line1. While MetadataType is still null, the same name reads back as -Line1.
        /// </summary>
        public String Collection
        {
            get
            {
                return MetadataType + "-" + textBoxCollectionName.Text;
            }
            set
            {
                textBoxCollectionName.Text = value;
            }
        }



        public String strDateTimeFormat, TargetURL;
        /// <summary>
        /// Request dictionary shared by every server call on this form and filled up bit by bit:
        /// table in MelsecTag, dstype in Load, old_collection in metadata, and everything else in
        /// save. Save and delete read projectname from it, and if that key is missing the indexer
        /// throws inside their try blocks.
        /// </summary>
        public Dictionary<String, Object> MelsecRequest = new Dictionary<string, Object>();
        /// <summary>
        /// Holds the projectname, tagname and old_projectname sent to the tag-count and tag-delete
        /// endpoints.
        /// </summary>
        public Dictionary<String, Object> MelsecDeleteRequest = new Dictionary<string, object>();
        /// <summary>
        /// Its contents depend on which call ran last. LoadTags refills it with the per-connector
        /// records from melsec-get_tags, while metadata replaces it with the metadata records from
        /// get-metadata.
        /// </summary>
        public List<Dictionary<string, object>> TagList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Records from melsec-get_tags. Each one has a tags entry holding a JSON list of tag
        /// dictionaries, which the edit handler searches by tag name.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// operationTypes holds the mode passed to MelsecTag. Only the exact text UPDATE makes save
        /// send an update; any other value sends NEW.
        /// </summary>
        public string operationTypes = "", MetadataType, Collectonname;
        /// <summary>
        /// Owning window, used to reload its data source list after a save, to read its
        /// ExportRequest evacuation settings, and to build the evacuation dialog.
        /// </summary>
        private BelmeTor ds = null;
        /// <summary>
        /// Off-screen copy of every loaded source tag. The search box filters from this copy,
        /// because it rebuilds the visible source list on each keystroke.
        /// </summary>
        public System.Windows.Forms.ListView listView = new ListView();
        private System.Windows.Forms.LinkLabel linkLabelEvacuate;
        /// <summary>
        /// A single tooltip serves both trigger combo boxes and shows the full name of the
        /// highlighted item.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();

        /// <summary>
        /// Keeps the owner for later calls. If icon.ico in the startup folder cannot be loaded, the
        /// error is swallowed and the icon from the form resources stays in place.
        /// </summary>
        public MelsecTagsGeneric(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                this.Icon = new Icon(System.Windows.Forms.Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch { }
            ds = d;
        }

        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the event handled drops the key. Backspace and other control keys still
            // work, so the user can edit the field.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Entry point used before the form is shown. With an empty collection name, only the mode
        /// and URL are set. LoadTags runs synchronously until its first await, so the tag request
        /// it sends is serialized before table is set on the next line. Metadata is fetched only
        /// for UPDATE.
        /// </summary>
        public void MelsecTag(String Collectonname, String operationType)
        {
            operationTypes = operationType;
            TargetURL = targetUrl();
            if (Collectonname != "")
            {
                LoadTags();
                MelsecRequest["table"] = Collectonname;
                if (operationType == "UPDATE")
                {
                    metadata(MelsecRequest);
                }
            }
        }

        /// <summary>
        /// Posts the request to get-metadata and fills the right list from the conf.columninfo of
        /// each returned record. It also restores the client IP, the table type, the collection
        /// name, the interval or trigger mode, and the evacuation settings. It is also called again
        /// after a tag delete, to reread the metadata that delete may have changed.
        /// </summary>
        public async void metadata(Dictionary<String, object> MelsecRequest)
        {
            try
            {
                TargetURL = targetUrl();
                String content = JsonConvert.SerializeObject(MelsecRequest, Newtonsoft.Json.Formatting.Indented);

                var response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));

                var responseString = await response.Content.ReadAsStringAsync();
                // If the response is an empty list, reading TagList[0] on the next line throws and
                // the catch shows the message.
                TagList = JsonConvert.DeserializeObject<List<Dictionary<String, Object>>>(responseString);
                // The server answers with a first record that holds the value No when no metadata
                // exists. Only the else branch below runs in that case.
                if (!TagList[0].ContainsValue("No"))
                {
                    {
                        listViewUpdatedTagList.Items.Clear();
                        foreach (Dictionary<String, Object> metadata in TagList)
                        {
                            // Every record writes over the same controls, so if several come back
                            // the last one sets the fields, while the columns of all of them are
                            // added to the list.
                            textBoxClientIP.Text = metadata["clientip"].ToString();
                            comboBoxMedatataType.SelectedItem = metadata["type"].ToString();

                            JObject conf = JObject.Parse(metadata["conf"].ToString());
                            // Drops the type prefix up to the first hyphen. For example,
                            // Batch-Oven-2 gives Oven-2, and a name with no hyphen is kept whole,
                            // because IndexOf returns -1 and -1 + 1 is 0.
                            textBoxCollectionName.Text = conf["collection"].ToString().Substring(conf["collection"].ToString().IndexOf("-") + 1);
                            foreach (JToken columnInfo in conf["columninfo"])
                            {
                                String name = columnInfo["name"].ToString();
                                String type = columnInfo["type"].ToString();
                                String property = columnInfo["property"].ToString();
                                String format = columnInfo["format"].ToString();

                                ListViewItem item = new ListViewItem(new string[] { name, type, property, format });
                                listViewUpdatedTagList.Items.Add(item);
                            }
                            if (metadata.ContainsKey("frequency"))
                            {
                                // Here the mode controls are only enabled or disabled and the
                                // radio buttons are left as they are; the interval radio button is
                                // already checked by default in the designer.
                                RefreshRateRadioButton();
                                textBoxFrequency.Text = metadata["frequency"].ToString();
                            }
                            else if (metadata.ContainsKey("Trigger"))
                            {
                                // Checking the radio button raises its CheckedChanged handler,
                                // which fills the trigger lists from the loaded bool tags. The
                                // stored trigger names can then be selected from them.
                                radioButtonTriggers.Checked = true;
                                TriggersRadioButton();
                                JObject Trigger = JObject.Parse(metadata["Trigger"].ToString());
                                if (Trigger.ContainsKey("Trigger1"))
                                {
                                    if (Trigger["Trigger1"].ToString() != "")
                                    {
                                        // Setting SelectedItem has no effect if the stored name is
                                        // not in the list yet, for example when the source tags
                                        // have not finished loading.
                                        comboBoxTrigger1.SelectedItem = Trigger["Trigger1"].ToString();
                                    }
                                    else comboBoxTrigger1.SelectedIndex = -1;
                                }
                                if (Trigger.ContainsKey("Trigger2"))
                                {
                                    if (Trigger["Trigger2"].ToString() != "")
                                    {
                                        comboBoxTrigger2.SelectedItem = Trigger["Trigger2"].ToString();
                                    }
                                    else comboBoxTrigger2.SelectedIndex = -1;
                                }
                            }
                            if (metadata.ContainsKey("evacuation"))
                            {
                                MelsecRequest["evacuation"] = metadata["evacuation"];
                            }
                            // The collection name as stored, with its prefix, is kept so that save
                            // can tell the server which record it is replacing.
                            MelsecRequest["old_collection"] = conf["collection"].ToString();
                        }
                    }
                }
                else
                {
                    // With no metadata found, a pending tag rename is applied to the right list:
                    // rows named old_tagname take the new tagname.
                    if (MelsecRequest.ContainsKey("OperationType"))
                    {
                        if (MelsecRequest["OperationType"].ToString() == "UPDATE")
                        {
                            for (int j = 0; j < listViewUpdatedTagList.Items.Count; j++)
                            {
                                if (listViewUpdatedTagList.Items[j].SubItems[0].Text == MelsecRequest["old_tagname"].ToString())
                                {
                                    listViewUpdatedTagList.Items[j].SubItems[0].Text = MelsecRequest["tagname"].ToString();
                                }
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
        /// Applies the chosen type, property and date/time format to every selected row of the
        /// right list. A combo box left at index -1 keeps the current type or property. Format is
        /// replaced in every case: it becomes none unless both a date and a time format are chosen.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            try
            {
                List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
                if (listViewUpdatedTagList.SelectedItems.Count > 0)
                {

                    // The values are copied out first, because the loop below removes and inserts
                    // list items, and that would change SelectedItems while it was being walked.
                    foreach (ListViewItem item in listViewUpdatedTagList.SelectedItems)
                    {
                        Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                        columnInfo["name"] = item.SubItems[0].Text;
                        columnInfo["type"] = item.SubItems[1].Text;
                        columnInfo["property"] = item.SubItems[2].Text;
                        columnInfo["format"] = item.SubItems[3].Text;
                        ColumnDetails.Add(columnInfo);
                    }
                    foreach (Dictionary<string, string> di in ColumnDetails)
                    {
                        string name = di["name"];
                        string type = di["type"];
                        string property = di["property"];
                        string format = di["format"];
                        if (comboBoxColumnDataType.SelectedIndex >= 0)
                            type = comboBoxColumnDataType.SelectedItem.ToString();
                        if (comboBoxColumnProperty.SelectedIndex >= 0)
                            property = comboBoxColumnProperty.SelectedItem.ToString();
                        ListViewItem item_;
                        // Each format entry is split on " > " and only its left part is kept. A
                        // date entry A > x and a time entry B > y give the format A B.
                        if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                        {
                            String[] tl1 = { " > " };
                            string[] dateformat = comboBoxDateFormat.SelectedItem.ToString().Split(tl1, StringSplitOptions.None);
                            string[] timeformat = comboBoxTimeFormat.SelectedItem.ToString().Split(tl1, StringSplitOptions.None);
                            format = dateformat[0] + " " + timeformat[0];
                        }
                        else format = "none";
                        item_ = new ListViewItem(new string[] { name, type, property, format });
                        item_.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        // Rows are matched on their first column, the name. Each match is replaced
                        // by a clone at the same index, so the list order is kept and no
                        // ListViewItem is added twice.
                        for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                        {
                            if (listViewUpdatedTagList.Items[i].Text == item_.Text)
                            {
                                listViewUpdatedTagList.Items.RemoveAt(i);
                                listViewUpdatedTagList.Items.Insert(i, (ListViewItem)item_.Clone());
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
        /// Save handler. The first branch only marks missing inputs in red and sends nothing. The
        /// second branch checks the trigger and sort-column rules, builds the full MelsecRequest,
        /// posts it to melsec-create-metadata, and reacts to the text status that comes back.
        /// </summary>
        private async void buttonNext__Click(object sender, EventArgs e)
        {
            try
            {
                // The list count must be above one because the Date_Time row is always there. With
                // only that row, nothing is sent, and no label turns red if every other field is
                // filled.
                if (comboBoxMedatataType.SelectedIndex == -1 || ClientIP == "" ||
                    ((radioButtonRefreshRate.Checked && Frequency == "")
                    || (radioButtonTriggers.Checked && (comboBoxTrigger1.SelectedIndex == -1) && (comboBoxTrigger2.SelectedIndex == -1))) || listViewUpdatedTagList.Items.Count <= 1)
                {
                    if (comboBoxMedatataType.SelectedIndex == -1)
                    {
                        MetadataType = "";
                        labelTableType.ForeColor = Color.Red;
                    }
                    else labelTableType.ForeColor = Color.Black;

                    if (radioButtonRefreshRate.Checked)
                    {
                        if (textBoxFrequency.Text == "") radioButtonRefreshRate.ForeColor = Color.Red;
                        else
                        {
                            Frequency = textBoxFrequency.Text;
                            radioButtonRefreshRate.ForeColor = Color.Black;
                        }
                    }

                    else if (radioButtonTriggers.Checked)
                    {
                        if ((comboBoxTrigger1.SelectedIndex == -1) && (comboBoxTrigger2.SelectedIndex == -1))
                        {
                            radioButtonTriggers.ForeColor = Color.Red;
                        }
                        else
                        {
                            radioButtonTriggers.ForeColor = Color.Black;
                        }
                    }

                    if (ClientIP == "") labelClientIP.ForeColor = Color.Red;
                    else
                    {
                        ClientIP = textBoxClientIP.Text;
                        labelClientIP.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // A flag becomes 1 when its trigger is unselected, is None, or names a column
                    // already in the right list. A trigger tag that was never added as a column
                    // blocks the save.
                    int FlagTrigger1 = 0;
                    int FlagTrigger2 = 0;

                    if (radioButtonTriggers.Checked)
                    {
                        if (comboBoxTrigger1.SelectedIndex != -1)
                        {
                            for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                            {
                                if (listViewUpdatedTagList.Items[i].SubItems[0].Text == comboBoxTrigger1.SelectedItem.ToString() || comboBoxTrigger1.SelectedItem.ToString() == "None")
                                {
                                    FlagTrigger1 = 1;
                                    break;
                                }
                            }
                        }
                        else FlagTrigger1 = 1;

                        if (comboBoxTrigger2.SelectedIndex != -1)
                        {
                            for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                            {
                                if (listViewUpdatedTagList.Items[i].SubItems[0].Text == comboBoxTrigger2.SelectedItem.ToString() || comboBoxTrigger2.SelectedItem.ToString() == "None")
                                {
                                    FlagTrigger2 = 1;
                                    break;
                                }
                            }
                        }
                        else FlagTrigger2 = 1;
                    }

                    if ((FlagTrigger1 == 0 || FlagTrigger2 == 0) && radioButtonTriggers.Checked)
                    {
                        MessageBox.Show("Selected tag from trigger list not available in updated column list", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Exactly one row must have the sort property. With the default Date_Time
                        // row this count is 1, so if another row is marked sort the save is
                        // refused.
                        int cnt = 0;
                        foreach (ListViewItem item in listViewUpdatedTagList.Items)
                        {
                            if (item.SubItems[2].Text == "sort")
                            {
                                cnt += 1;
                            }
                        }
                        if (cnt == 1)
                        {
                            // The button stays disabled for the whole request, which stops a
                            // second click from posting again. The catch block re-enables it if
                            // anything throws.
                            buttonSave.Enabled = false;
                            List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
                            foreach (ListViewItem item in listViewUpdatedTagList.Items)
                            {
                                Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                                columnInfo["name"] = item.SubItems[0].Text;
                                columnInfo["type"] = item.SubItems[1].Text;
                                columnInfo["property"] = item.SubItems[2].Text;
                                columnInfo["format"] = item.SubItems[3].Text;
                                ColumnDetails.Add(columnInfo);
                            }
                            if (operationTypes != "UPDATE")
                            {
                                MelsecRequest["OperationType"] = "NEW";
                            }
                            else MelsecRequest["OperationType"] = "UPDATE";
                            if (MelsecRequest["OperationType"].ToString() == "NEW")
                                MelsecRequest["old_collection"] = Collection;
                            MelsecRequest["column_details"] = ColumnDetails;
                            MelsecRequest["database"] = MelsecRequest["projectname"].ToString();
                            // Drops the type prefix up to the first hyphen. For example,
                            // Alarm-Line-1 stores table Line-1, so hyphens inside the typed name
                            // are kept.
                            MelsecRequest["table"] = Collection.Substring(Collection.IndexOf("-") + 1);
                            MelsecRequest["metadata_type"] = MetadataType;
                            MelsecRequest["client_ip"] = ClientIP;
                            if (radioButtonRefreshRate.Checked)
                            {
                                // int.Parse accepts whole numbers only. A text such as 2.5 gets
                                // past the key filter but throws here, and the catch re-enables
                                // the button and shows the message.
                                MelsecRequest["frequency"] = int.Parse(Frequency);
                                // Only the keys for the chosen mode stay in the shared dictionary.
                                // Keys left from an earlier save in the other mode are removed.
                                if (MelsecRequest.ContainsKey("Trigger1")) MelsecRequest.Remove("Trigger1");
                                if (MelsecRequest.ContainsKey("Trigger2")) MelsecRequest.Remove("Trigger2");
                            }
                            else if (radioButtonTriggers.Checked)
                            {
                                if (MelsecRequest.ContainsKey("frequency"))
                                    MelsecRequest.Remove("frequency");
                                if (comboBoxTrigger1.SelectedIndex != -1)
                                {
                                    MelsecRequest["Trigger1"] = comboBoxTrigger1.SelectedItem.ToString();
                                }
                                if (comboBoxTrigger2.SelectedIndex != -1)
                                    MelsecRequest["Trigger2"] = comboBoxTrigger2.SelectedItem.ToString();
                            }
                            MelsecRequest["collection"] = Collection;
                            MelsecRequest["dstype"] = "Melsec FX";
                            // Evacuation settings are taken from the owner only when its pending
                            // export request is for Melsec FX. If that request has no evacuation
                            // key, the indexer throws into the catch.
                            if (ds.ExportRequest.ContainsKey("dstype"))
                            {
                                if (ds.ExportRequest["dstype"].ToString() == "Melsec FX")
                                {
                                    MelsecRequest["evacuation"] = ds.ExportRequest["evacuation"];
                                }
                            }
                            String content = JsonConvert.SerializeObject(MelsecRequest, Newtonsoft.Json.Formatting.Indented);

                            var response = await httpClient.PostAsync(TargetURL + "/melsec-create-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));

                            var responseString = await response.Content.ReadAsStringAsync();
                            // The server returns a JSON string status. SUCCESS and UPDATED reload
                            // the owner's data sources, EXIST reports a clash, and any other value
                            // is treated as a failure.
                            var output = JsonConvert.DeserializeObject<string>(responseString);
                            if (output == "SUCCESS")
                            {
                                ds.LoadDataSources();
                                restart();
                                MessageBox.Show("Metadata added in MongoDB. You can import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (output == "EXIST")
                            {
                                restart();
                                MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (output == "UPDATED")
                            {
                                restart();
                                ds.LoadDataSources();
                                MessageBox.Show("Metadata updated in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else MessageBox.Show("Problem in creating metadata in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            buttonSave.Enabled = true;
                            // A later save from this same form sends the collection just written
                            // as the previous one.
                            MelsecRequest["old_collection"] = MetadataType + "-" + MelsecRequest["table"].ToString();
                        }
                        else
                        {
                            if (cnt == 0)
                            {
                                MessageBox.Show("There must be atleast one sort column present in list.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else if (cnt > 1)
                                MessageBox.Show("There are " + cnt + " sort columns in list, that must be only one", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                buttonSave.Enabled = true;
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Looks through all running node processes and stops every one whose command line contains
        /// Melsec_Driver.js, so other node processes are left running.
        /// </summary>
        public void restart()
        {
            try
            {
                string command = @"Melsec_Driver.js";

                System.Diagnostics.Process[] myProcesses = System.Diagnostics.Process.GetProcessesByName("node");
                foreach (System.Diagnostics.Process p in myProcesses)
                {
                    if (GetCommandLine(p).Contains(command))
                        p.Kill();
                }
            }
            catch (Exception ex) { MessageBox.Show("Function :Main FormClose\nTask : Stop BelmeTor flask server\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Reads the process command line through a WMI query on Win32_Process by process id. It
        /// returns null when there is no matching row or no CommandLine value.
        /// </summary>
        string GetCommandLine(System.Diagnostics.Process process)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + process.Id))
            using (ManagementObjectCollection objects = searcher.Get())
            {
                return objects.Cast<ManagementBaseObject>().SingleOrDefault()?["CommandLine"]?.ToString();
            }
        }

        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The table type chosen here becomes the prefix that the Collection getter adds in
            // front of the typed name.
            MetadataType = comboBoxMedatataType.SelectedItem.ToString();
            textBoxCollectionName.Text = textBoxCollectionName.Text;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            int noOfSelectedColumns = listViewSourceTagList.SelectedItems.Count;
            if (noOfSelectedColumns > 0)
            {
                for (int i = 0; i < listViewSourceTagList.SelectedItems.Count; i++)
                {
                    // A new column takes the tag name (column 1) and data type (column 4) from the
                    // source row, with property and format both set to none until the update
                    // button changes them.
                    String[] tl = { listViewSourceTagList.SelectedItems[i].SubItems[1].Text.ToString(), listViewSourceTagList.SelectedItems[i].SubItems[4].Text.ToString(), "none", "none" };
                    ListViewItem item1 = new ListViewItem(tl);
                    item1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    // A tag whose name is already a column is not added a second time.
                    ListViewItem exists = listViewUpdatedTagList.FindItemWithText(listViewSourceTagList.SelectedItems[i].SubItems[1].Text.ToString(), false, 0, false);
                    if (exists == null)
                    {
                        listViewUpdatedTagList.Items.Add(item1);
                        listViewUpdatedTagList.Refresh();
                    }
                }
            }
            else MessageBox.Show("Please Select Tag to Add");
        }

        /// <summary>
        /// Copies only the rows now visible in the source list, so after a search only the filtered
        /// tags are added. Names that are already columns are skipped.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listViewSourceTagList.Items.Count; i++)
            {
                String[] tl = { listViewSourceTagList.Items[i].SubItems[1].Text.ToString(), listViewSourceTagList.Items[i].SubItems[4].Text.ToString(), "none", "none" };
                ListViewItem item1 = new ListViewItem(tl);
                item1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // The lookup matches the whole text of the first column only (no subitems, no
                // prefix search), starting from index 0.
                ListViewItem exists = listViewUpdatedTagList.FindItemWithText(listViewSourceTagList.Items[i].SubItems[1].Text.ToString(), false, 0, false);
                if (exists == null)
                {
                    listViewUpdatedTagList.Items.Add(item1);
                    listViewUpdatedTagList.Refresh();
                }
            }
        }

        /// <summary>
        /// Removes the selected rows by comparing each row's ToString text. Any row whose text
        /// contains Date_Time is kept, so the default sort column cannot be removed here.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            List<String> removableItems = new List<String>();
            foreach (Object item in listViewUpdatedTagList.SelectedItems)
            {
                if (!item.ToString().Contains("Date_Time"))
                    removableItems.Add(item.ToString());
            }
            foreach (String nde in removableItems)
            {
                for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                {
                    if (listViewUpdatedTagList.Items[i].ToString() == nde)
                    {
                        listViewUpdatedTagList.Items.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the form is shown. It sets the URL, seeds the Date_Time row, and binds the
        /// four combo boxes to the shared data sources from common with nothing selected, so the
        /// update button changes nothing until the user picks a value. It then enables the controls
        /// for the current mode.
        /// </summary>
        private void Connector_Load(object sender, EventArgs e)
        {
            TargetURL = targetUrl();
            Date_time();
            comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
            comboBoxColumnProperty.DropDownHeight = 80;
            comboBoxColumnProperty.SelectedIndex = -1;

            comboBoxColumnDataType.DataSource = common.datatype_datasource.DataSource;
            comboBoxColumnDataType.DropDownHeight = 80;
            comboBoxColumnDataType.SelectedIndex = -1;

            {
                comboBoxDateFormat.DataSource = common.dateformat_datasource.DataSource;
                comboBoxDateFormat.DropDownHeight = 80;
                comboBoxDateFormat.SelectedIndex = -1;

                comboBoxTimeFormat.DataSource = common.timeformat_datasource.DataSource;
                comboBoxTimeFormat.DropDownHeight = 80;
                comboBoxTimeFormat.SelectedIndex = -1;
            }
            if (radioButtonRefreshRate.Checked)
                RefreshRateRadioButton();
            else if (radioButtonTriggers.Checked)
                TriggersRadioButton();

            // Every request from this form carries this source type. The evacuation link also
            // reads it straight from the dictionary.
            MelsecRequest["dstype"] = "Melsec FX";
        }

        /// <summary>
        /// Clears the right list and adds the Date_Time row typed time with property sort. That row
        /// is the single sort column that save expects by default.
        /// </summary>
        public void Date_time()
        {
            listViewUpdatedTagList.Items.Clear();
            String name = "";
            String type = "";
            String property = "";
            String format = "";

            name = "Date_Time";
            type = "time";
            property = "sort";
            format = "none";
            ListViewItem item = new ListViewItem(new string[] { name, type, property, format });
            listViewUpdatedTagList.Items.Add(item);
        }
        /// <summary>
        /// Also puts the Date_Time row back, so the list is never left without the sort column.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            listViewUpdatedTagList.Items.Clear();
            Date_time();
        }
        /// <summary>
        /// Sets the field as well as returning the result: the server base address with /melsec
        /// added.
        /// </summary>
        public String targetUrl()
        {
            return TargetURL = BelmeTor.TARGETURL + "/melsec";
        }

        /// <summary>
        /// Posts the current request to melsec-get_tags and fills the source list with every tag of
        /// every returned record. The Index column is a running count across all records, starting
        /// at 1. It then copies the rows into the hidden search list and the search box
        /// autocomplete, and refreshes the trigger lists when trigger mode is on.
        /// </summary>
        public async void LoadTags()
        {
            try
            {
                listViewSourceTagList.Items.Clear();
                TagList.Clear();

                String content = JsonConvert.SerializeObject(MelsecRequest, Newtonsoft.Json.Formatting.Indented);

                var response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/melsec/melsec-get_tags/", new StringContent(content, Encoding.UTF8, "application/json"));

                var responseString = await response.Content.ReadAsStringAsync();
                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                int count = 1;
                // The hidden copy is cleared together with the visible list, so a search after
                // reloading sees only the new tags.
                listView.Items.Clear();
                
                
                foreach (Dictionary<string, object> melsecInfo in ConnectorList)
                {
                    List<Dictionary<string, object>> tags = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(melsecInfo["tags"].ToString());
                    foreach (Dictionary<string, object> tag in tags)
                    {
                        String index = count.ToString();
                        String tagname = tag["tagname"].ToString();
                        String tagaddress = tag["tagaddress"].ToString();
                        String tagsize = tag["tagsize"].ToString();
                        String type = tag["type"].ToString();
                        ListViewItem item = new ListViewItem(new string[] { index, tagname, tagaddress, tagsize, type });
                        if(!listViewSourceTagList.Items.Contains(item))
                        listViewSourceTagList.Items.Add(item);
                        count++;

                    }
                    TagList.Add(melsecInfo);
                }
                listViewSourceTagList.Refresh();
                listViewSourceTagList.Text = "";
                
                AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                foreach (ListViewItem Newitem in listViewSourceTagList.Items)
                {
                    // Each clone is placed at the same index as its source row, so the search copy
                    // keeps the order of the loaded list.
                    listView.Items.Insert(Newitem.Index, (ListViewItem)Newitem.Clone());
                    acsc.Add(Newitem.SubItems[1].Text);
                }
                textBoxSearch.AutoCompleteCustomSource = acsc;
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
            // The Tags dialog is opened modally with this form as its owner and no request data,
            // which creates a new tag.
            Tags st = new Tags(this);
            st.ShowDialog();
        }

        /// <summary>
        /// Deletes the tag selected in the source list. It first asks melsec-tag-count whether the
        /// tag is used in metadata. If it is, the user must confirm, and the metadata is read again
        /// afterwards. If it is not, the delete goes ahead at once and rows with that name are
        /// taken out of the right list. In both cases the tag leaves the trigger lists and the
        /// source list is reloaded.
        /// </summary>
        private async void buttonDeleteTag_Click(object sender, EventArgs e)
        {
            try
            {
                
                String projectname = MelsecRequest["projectname"].ToString();
                // With no row selected, SelectedItems[0] throws and the catch shows the message,
                // so no request is sent.
                String tagname = listViewSourceTagList.SelectedItems[0].SubItems[1].Text;
                MelsecDeleteRequest["projectname"] = projectname;
                MelsecDeleteRequest["tagname"] = tagname;
                MelsecDeleteRequest["old_projectname"] = projectname;

                String content = JsonConvert.SerializeObject(MelsecDeleteRequest, Newtonsoft.Json.Formatting.Indented);

                var response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/melsec/melsec-tag-count/", new StringContent(content, Encoding.UTF8, "application/json"));

                var responseString = await response.Content.ReadAsStringAsync();                
                var output = int.Parse(JsonConvert.DeserializeObject<string>(responseString));

                if (output > 0)
                {                    
                    
                    var dialogResult = MessageBox.Show(tagname + " is present in metadata.\nDo you really wants to delete tag?\nIf you pressed yes tag will get deleted from metadata also. ", common.BRAND_NAME, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information);
                    if (dialogResult == DialogResult.Yes)
                    {
                        var response1 = await httpClient.PostAsync(BelmeTor.TARGETURL + "/melsec/melsec-delete-tag/", new StringContent(content, Encoding.UTF8, "application/json"));

                        var responseString1 = await response1.Content.ReadAsStringAsync();
                        var output1 = JObject.Parse(responseString1);

                        // The delete endpoint returns an update result, and an nModified count of
                        // exactly 1 is taken as success.
                        var result = int.Parse(output1["nModified"].ToString());
                        if (result == 1)
                        {
                            MessageBox.Show("Tag Deleted Successfully!!!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Unable to Delete tag", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    metadata(MelsecRequest);
                }
                else
                {
                    var response1 = await httpClient.PostAsync(BelmeTor.TARGETURL + "/melsec/melsec-delete-tag/", new StringContent(content, Encoding.UTF8, "application/json"));

                    var responseString1 = await response1.Content.ReadAsStringAsync();
                    var output1 = JObject.Parse(responseString1);

                    var result = int.Parse(output1["nModified"].ToString());
                    if (result == 1)
                    {
                        MessageBox.Show("Tag Deleted Successfully!!!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Unable to Delete tag", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                    {
                        if (listViewUpdatedTagList.Items[i].SubItems[0].Text == tagname)
                        {
                            listViewUpdatedTagList.Items.RemoveAt(i);
                        }
                    }
                }
                if (comboBoxTrigger1.Items.Contains(tagname))
                {
                    comboBoxTrigger1.Items.Remove(tagname);
                }
                if (comboBoxTrigger2.Items.Contains(tagname))
                {
                    comboBoxTrigger2.Items.Remove(tagname);
                }
                LoadTags();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the Tags dialog in update mode for the tag selected in the source list. It looks
        /// the tag up by name in ConnectorList and passes its index, name, address, size and type.
        /// If the same name appears in several records, the last match wins.
        /// </summary>
        private void buttonEditTag_Click(object sender, EventArgs e)
        {
            try
            {
                Tags st = new Tags(this);
                st.MelsecTagRequest = MelsecRequest;

                foreach (Dictionary<String, Object> melsecInfo in ConnectorList)
                {
                    List<Dictionary<string, object>> tags = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(melsecInfo["tags"].ToString());

                    foreach (Dictionary<string, object> tag in tags)
                    {
                        if (tag["tagname"].ToString() == listViewSourceTagList.SelectedItems[0].SubItems[1].Text)
                        {
                            st.MelsecTagRequest["index"] = tag["index"].ToString();
                            st.MelsecTagRequest["tagname"] = tag["tagname"].ToString();
                            st.MelsecTagRequest["tagaddress"] = tag["tagaddress"].ToString();
                            st.MelsecTagRequest["tagsize"] = tag["tagsize"].ToString();
                            st.MelsecTagRequest["type"] = tag["type"].ToString();
                        }
                    }
                }
                st.UpdateTag("UPDATE");
                st.ShowDialog();
            }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        private void buttonRefreshTagList_Click(object sender, EventArgs e)
        {
            LoadTags();
        }

        /// <summary>
        /// Runs on every change of the radio button, including when it is unchecked because the
        /// triggers option in the same panel was chosen.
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
        /// Adds every source tag whose type column reads bool to both trigger lists, skipping names
        /// already there. Trigger mode is enabled only when such a tag is found. If the first
        /// trigger list has no items, the form goes back to interval mode.
        /// </summary>
        public void TriggerComboBoxList()
        {
            for (int i = 0; i < listViewSourceTagList.Items.Count; i++)
            {
                if (listViewSourceTagList.Items[i].SubItems[4].Text == "bool")
                {
                    TriggersRadioButton();
                    if (!comboBoxTrigger1.Items.Contains(listViewSourceTagList.Items[i].SubItems[1].Text))
                        comboBoxTrigger1.Items.Add(listViewSourceTagList.Items[i].SubItems[1].Text);
                    if (!comboBoxTrigger2.Items.Contains(listViewSourceTagList.Items[i].SubItems[1].Text))
                        comboBoxTrigger2.Items.Add(listViewSourceTagList.Items[i].SubItems[1].Text);
                }
            }
            if(!(comboBoxTrigger1.Items.Count > 0))
            radioButtonRefreshRate.Checked = true;
        }
        /// <summary>
        /// Enables the interval box and disables both trigger lists.
        /// </summary>
        public void RefreshRateRadioButton()
        {
            textBoxFrequency.Enabled = true;
            comboBoxTrigger1.Enabled = false;
            comboBoxTrigger2.Enabled = false;
        }
        /// <summary>
        /// Enables both trigger lists and disables the interval box.
        /// </summary>
        public void TriggersRadioButton()
        {
            textBoxFrequency.Enabled = false;
            comboBoxTrigger1.Enabled = true;
            comboBoxTrigger2.Enabled = true;
        }
        /// <summary>
        /// Writes a CSV file holding only the header to the desktop, named tags_ plus a 14-digit
        /// local timestamp. Its column order (name, address, type, size) is the order that the
        /// upload handler reads.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            String insideData = "Tag name, Tag Address, Type,Tag Size";
            string Path = @Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + "\\" + @"tags_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            System.IO.File.WriteAllText(Path, insideData);

            FileInfo fi = new FileInfo(Path);
            fi.IsReadOnly = false;

            MessageBox.Show("File " + Path + " created successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Reads the chosen CSV file, skipping its first line, and posts each remaining line as a
        /// new tag to melsec-add_tags. It then lists the tags that were added and those already
        /// present, and reloads the source list. The catch also reloads, so tags posted before an
        /// error still appear.
        /// </summary>
        private async void buttonUploadCSV_Click(object sender, EventArgs e)
        {
            try
            {
                String output = "null";
                int index = -1;
                string error = "";
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    Dictionary<String, Object> Tag_Request = new Dictionary<string, object>();
                    List<Dictionary<string, object>> tag_info_list = new List<Dictionary<string, object>>();

                    openFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                    openFileDialog.Filter = "All csv files (*.csv)|*.csv";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;

                    List<string> tags_success = new List<string>();
                    List<string> tags_failed = new List<string>();
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {

                        if (openFileDialog.FileName != "")
                        {
                            using (var reader = new StreamReader(openFileDialog.FileName))
                            {

                                var header = reader.ReadLine();
                                while (reader.ReadLine() is var line && line != null)
                                {
                                    // Lines are split on every comma with no quote handling. Each
                                    // line needs four fields, and the fourth must parse as an int,
                                    // or an exception ends the whole upload.
                                    string[] values = line.Split(',');
                                    
                                    Dictionary<String, Object> request = new Dictionary<string, object>();
                                    request = MelsecRequest;
                                    request["tagname"] = values[0];
                                    request["tagaddress"] = values[1];
                                    request["type"] = values[2];
                                    request["tagsize"] = int.Parse(values[3]);
                                    request["OperationType"] = "NEW";
                                    String content = JsonConvert.SerializeObject(request, Newtonsoft.Json.Formatting.Indented);

                                    var response = await httpClient.PostAsync(TargetURL + "/melsec-add_tags/", new StringContent(content, Encoding.UTF8, "application/json"));

                                    var responseString = await response.Content.ReadAsStringAsync();
                                    // A numeric reply is the result index; any other reply is read
                                    // as a JSON string and kept as the error text for the final
                                    // message.
                                    try {
                                         index = JsonConvert.DeserializeObject<int>(responseString);
                                    }
                                    catch{
                                        error = JsonConvert.DeserializeObject<string >(responseString);
                                    }
                                   
                                    // A reply above 0 counts as added and 0 counts as already
                                    // present. The result goes into the summary message built
                                    // below.
                                    if (index > 0)
                                    {                                        
                                        tags_success.Add(request["tagname"].ToString());
                                    }
                                    else if (index == 0)
                                        tags_failed.Add(request["tagname"].ToString());
                                }
                            }
                        }
                        // When no line gave a numeric result, the last error text from the server
                        // is shown instead of a summary.
                        if(tags_success.Count!=0 || tags_failed.Count!=0)
                        {
                            string msg = "";
                        if (tags_success.Count != 0) {
                            if (tags_success.Count == 1)
                                msg = "Tag ";
                            else
                                msg = "Tags ";
                            foreach (string tag in tags_success)
                            {
                                msg += tag+"\n";
                            }
                            msg += "Addedd successfully\n";
                        }
                        if (tags_failed.Count != 0) {
                            if (tags_failed.Count == 1)
                                msg += "Tag ";
                            else
                                msg += "Tags ";
                            foreach (string tag in tags_failed) {
                                msg += tag+"\n";
                            }
                            msg += "Already Present";
                        }
                        if (msg != "")
                                MessageBox.Show(msg, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                            MessageBox.Show("Issue occured in "+error, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    LoadTags();
                }                    
            }
            catch (Exception ex) {
                LoadTags();
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Rebuilds the visible source list from the hidden full copy on every text change,
        /// comparing lower-cased tag names (column 1). Empty or blank text restores every tag.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxSearch.Text.Trim() != "")
                {
                    int count = 0;
                    listViewSourceTagList.Items.Clear();
                    foreach (ListViewItem Newitem in listView.Items)
                    {
                         if (textBoxSearch.Text.ToLower().Contains("*"))
                             {
                                 ListView lv = new ListView();
                                 // With asterisks, every part between them must appear somewhere
                                 // in the name, in any order. For example, tem*1 matches Temp_01
                                 // and also 01_tem. Empty parts, from a leading or trailing
                                 // asterisk, match every name.
                                 string[] asterx = textBoxSearch.Text.ToLower().Split(new char[] { '*' });
                                 lv.Items.Add((ListViewItem)Newitem.Clone());
                                 bool flag = false;
                                 foreach(string aster in asterx)
                                 {
                                     if (lv.Items[0].SubItems[1].Text.ToLower().Contains(aster))
                                     {
                                         flag = true;
                                     }
                                     else {
                                        flag = false;
                                        break;
                                     }
                                 }
                                 if (flag)
                                 {
                                     listViewSourceTagList.Items.Insert(count, (ListViewItem)Newitem.Clone());
                                     count++;
                                 }
                             }
                         else
                         {
                             if (Newitem.SubItems[1].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                             {
                                 listViewSourceTagList.Items.Insert(count, (ListViewItem)Newitem.Clone());
                                 count++;
                             }
                         }
                    }
                }
                else
                {
                    int count = 0;
                    listViewSourceTagList.Items.Clear();
                    foreach (ListViewItem Newitem in listView.Items)
                    {
                        listViewSourceTagList.Items.Insert(count, (ListViewItem)Newitem.Clone());
                        count++;
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        

        /// <summary>
        /// Opens the evacuation dialog and passes it every column typed time as a time key,
        /// together with the source type, the operation mode and any evacuation settings already
        /// loaded or copied into the shared request.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ExportImport_Evacuation en = new ExportImport_Evacuation(ds);
                foreach (ListViewItem item in listViewUpdatedTagList.Items)
                {
                    if (item.SubItems[1].Text == "time")
                    {
                        en.timekey.Add(item.SubItems[0].Text);
                    }
                }
                en.Request["dstype"] = MelsecRequest["dstype"];
                en.Request["operationtype"] = operationTypes;
                if (MelsecRequest.ContainsKey("evacuation"))
                    en.Request["evacuation"] = MelsecRequest["evacuation"];               
                en.ShowDialog();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Owner-draw handler for the narrow first trigger list. It paints each item's text itself
        /// and shows the full name as a tooltip at the bottom-right of the highlighted item.
        /// </summary>
        private void comboBoxTrigger1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (comboBoxTrigger1.Items.Count > 0)
            { 
                // Index -1 is passed when the closed box with no selection is drawn, and there is
                // nothing to paint then.
                if (e.Index == -1) return;
                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 500;
                toolTip1.ReshowDelay = 100;
                toolTip1.AutomaticDelay = 500;

                Point p = new Point(this.comboBoxTrigger1.Location.X + 120, this.comboBoxTrigger1.Location.Y + this.comboBoxTrigger1.Height + (30 + e.Index * 10));

                string text = this.comboBoxTrigger1.GetItemText(this.comboBoxTrigger1.Items[e.Index]);
                e.DrawBackground();
                using (SolidBrush br = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(text, e.Font, br, e.Bounds);
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {

                    this.toolTip1.Show(text, this.comboBoxTrigger1, e.Bounds.Right, e.Bounds.Bottom);

                }
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Hides the shared tooltip when the list closes, so a name shown for a highlighted item
        /// does not stay on screen.
        /// </summary>
        private void comboBoxTrigger1_DropDownClosed(object sender, EventArgs e)
        {
            toolTip1.Hide(this);
        }

        /// <summary>
        /// Same drawing and tooltip logic as the first trigger list, applied to the second one.
        /// </summary>
        private void comboBoxTrigger2_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (comboBoxTrigger2.Items.Count > 0)
            {
                if (e.Index == -1) return;
                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 500;
                toolTip1.ReshowDelay = 100;
                toolTip1.AutomaticDelay = 500;

                Point p = new Point(this.comboBoxTrigger2.Location.X + 120, this.comboBoxTrigger2.Location.Y + this.comboBoxTrigger2.Height + (30 + e.Index * 10));
                string text = this.comboBoxTrigger2.GetItemText(this.comboBoxTrigger2.Items[e.Index]);
                e.DrawBackground();
                using (SolidBrush br = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(text, e.Font, br, e.Bounds);
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {

                    this.toolTip1.Show(text, this.comboBoxTrigger2, e.Bounds.Right, e.Bounds.Bottom);

                }
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Hides the shared tooltip when the second list closes, the same way as for the first
        /// list.
        /// </summary>
        private void comboBoxTrigger2_DropDownClosed(object sender, EventArgs e)
        {
          toolTip1.Hide(this);
       }
    }
}
