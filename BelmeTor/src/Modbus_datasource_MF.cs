/*
 * Builds and saves a Modbus data-source metadata definition through HTTP calls to the backend
 * service. LoadTags fetches the available tags into the source list, into an unfiltered copy in
 * listView, and into TagList keyed by name. The add buttons copy rows into the column list, whose
 * number-typed rows TriggerComboBoxList offers as sequence, step and print-interval tags. On save,
 * the columns are read back, each name is looked up in TagList, a nested group/gateway/slave
 * dictionary is built into ModbusRequest, and the whole dictionary is posted. ModbusRequest is
 * shared by metadata, the tag handlers and the save; the save reads gateway_name, slave_name,
 * slave_id, index and modbusprojectname, which this file never writes.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class Modbus_datasource_MF : Form
    {
        /// <summary>
        /// One static client serves every instance of the form; every call in this file sends or
        /// reads JSON through it.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// MetadataType is the table type picked in the combo and the prefix of Collection;
        /// TargetURL is the modbus_custom base that targetUrl() assigns and returns.
        /// </summary>
        public string strDateTimeFormat, TargetURL, MetadataType, Collectonname;
        /// <summary>
        /// Passes straight through to the interval text box without parsing; the save parses it as
        /// a whole number of seconds.
        /// </summary>
        public string Frequency
        {
            get
            {
                return this.textBoxFrequency.Text;
            }
            set
            {
                this.textBoxFrequency.Text = value;
            }
        }
        /// <summary>
        /// Passes straight through to the client IP text box, which starts as "localhost".
        /// </summary>
        public string ClientIP
        {
            get
            {
                return this.textBoxClientIP.Text;
            }
            set
            {
                this.textBoxClientIP.Text = value;
            }
        }

        /// <summary>
        /// The getter joins type and name, so "Batch" and "line1" read as "Batch-line1". The setter
        /// writes only the name box, so setting "Batch-line1" with type "Batch" then reading gives
        /// "Batch-Batch-line1".
        /// </summary>
        public string Collection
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
        /// <summary>
        /// Request state shared by ModbusTag, metadata, the tag handlers and the save; keys added
        /// here persist between saves on the same form.
        /// </summary>
        public Dictionary<string, object> ModbusRequest = new Dictionary<string, object>();
        public Dictionary<string, object> ModbusDeleteRequest = new Dictionary<string, object>();
        /// <summary>
        /// Maps tag name to the raw tag dictionary from the server and is rebuilt by LoadTags. The
        /// save looks up every column except Date_Time here, so a column whose name is missing
        /// makes that lookup throw.
        /// </summary>
        public Dictionary<string, object> TagList = new Dictionary<string, object>();
        /// <summary>
        /// The last tag list deserialized by LoadTags, in server order.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Rebuilt on each save. The same list object goes into both meta_groups["data"] and the
        /// slave's "data".
        /// </summary>
        private List<Dictionary<string, object>> SELECTEDTAGS = new List<Dictionary<string, object>>();
        /// <summary>
        /// Count shown in lblcount. Adds and loaded metadata columns raise it, removals lower it,
        /// and buttonRemoveAll resets it to 0. metadata adds to it without resetting it first.
        /// </summary>
        private int cnt = 0;
        /// <summary>
        /// "UPDATE" makes the save send OperationType UPDATE; any other value sends NEW. The value
        /// is also handed to the evacuation dialog.
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// Owning instance. The save reads its ExportRequest and calls its LoadDataSources, and the
        /// evacuation dialog is built from it.
        /// </summary>
        private BelmeTor ds = null;
        /// <summary>
        /// Off-screen copy of the full source tag list, filled by LoadTags. The search handler
        /// rebuilds the visible list from it, so a filter never drops rows for good.
        /// </summary>
        public ListView listView = new ListView();
        /// <summary>
        /// Constructor to initialize the Connector form.
        /// </summary>
        /// <param name="d">The owning BelmeTor instance.</param>
        public Modbus_datasource_MF(BelmeTor d)
        {
            // Controls must exist before anything below touches them.
            InitializeComponent();
            try
            {
                // Replaces the resource icon with icon.ico from the startup folder; if that fails
                // for any reason, the resource icon set by InitializeComponent stays.
                this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {
            }
            // Kept for the save, which reads ExportRequest and reloads data sources, and for the
            // evacuation dialog.
            ds = d;
        }

        /// <summary>
        /// The filter admits '.', but the save accepts only whole numbers: "2.5" can be typed here,
        /// then gets the interval message on save.
        /// </summary>
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow digits, decimal point and control keys
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                // Marking the key handled drops the character before it reaches the box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Entry point for opening the form on a collection. An empty name loads nothing, and only
        /// "UPDATE" also fetches the stored metadata.
        /// </summary>
        public void ModbusTag(string Collectonname, string operationType)
        {
            // Kept so the save and the evacuation dialog know whether this is a new or an updated
            // definition.
            operationTypes = operationType;
            // Sets TargetURL as a side effect of the call.
            TargetURL = targetUrl();
            if (Collectonname != "")
            {
                // LoadTags is async void, so it returns at its first await. The metadata request
                // below starts alongside it, and the two may finish in either order.
                LoadTags();
                // metadata posts the whole ModbusRequest, so "table" must be set before that call.
                ModbusRequest["table"] = Collectonname;
                if (operationType == "UPDATE")
                {
                    metadata(ModbusRequest);
                }
            }
        }
        /// <summary>
        /// Posts ModbusRequest to get-metadata and expects a JSON list of dictionaries. If the
        /// first dictionary has entries, every entry refills the form. Otherwise it renames a
        /// column after a tag edit.
        /// </summary>
        public async void metadata(Dictionary<string, object> ModbusRequest)
        {
            TargetURL = targetUrl();
            List<Dictionary<string, object>> metadata_list = new List<Dictionary<string, object>>();

            var content = JsonConvert.SerializeObject(ModbusRequest, Formatting.Indented);
            // The URL becomes the modbus_custom base plus "/get-metadata/".
            var response = await httpClient.PostAsync(@TargetURL + "/get-metadata/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
            var responseString = await response.Content.ReadAsStringAsync();
            metadata_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
            // The code expects at least one element. An empty first dictionary means no stored
            // metadata and leads to the rename branch.
            if (metadata_list[0].Count > 0)
            {
                // Loaded columns replace all rows, including the Date_Time row from
                // Connector_Load, so that row comes back only if the stored columns contain it.
                listViewUpdatedTagList.Items.Clear();

                foreach (Dictionary<string, object> metadata in metadata_list)
                {
                    textBoxClientIP.Text = metadata["clientip"].ToString();
                    // When the selection changes, this raises
                    // comboBoxMedatataType_SelectedIndexChanged, which is what restores
                    // MetadataType for the Collection getter.
                    comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                    // "conf" holds a JSON text nested inside the metadata, so it is parsed on its
                    // own.
                    var conf = JObject.Parse(metadata["conf"].ToString());
                    // Keeps what follows the first hyphen: "Batch-line-1" gives "line-1". With no
                    // hyphen, IndexOf gives -1 and Substring(0) keeps the whole text.
                    textBoxCollectionName.Text = conf["collection"].ToString().Substring(conf["collection"].ToString().IndexOf("-") + 1);
                    // Each stored column becomes a row, in stored order, with name, type, property
                    // and format.
                    foreach (var columnInfo in conf["columninfo"])
                    {
                        var name = columnInfo["name"];
                        var type = columnInfo["type"];
                        var property = columnInfo["property"];
                        var format = columnInfo["format"];
                        ListViewItem item = new ListViewItem(new[] { name.ToString(), type.ToString(), property.ToString(), format.ToString() });
                        this.listViewUpdatedTagList.Items.Add(item);
                        // One per loaded column, Date_Time included if it is stored.
                        cnt = (cnt + 1);
                        this.lblcount.Text = cnt.ToString();
                        Refresh();
                    }
                    // Must run before the trigger selections below, because SelectedItem can only
                    // pick a name already in the combo's Items.
                    TriggerComboBoxList();
                    // Frequency is optional in stored metadata; without it the box keeps its
                    // current text.
                    if (metadata.ContainsKey("frequency"))
                    {
                        textBoxFrequency.Text = metadata["frequency"].ToString();
                    }
                    // Sequence and step settings are also nested JSON texts, each holding a tag
                    // name and a value.
                    var sequence = JObject.Parse(metadata["sequencenumber"].ToString());
                    comboBoxSequenceumber.SelectedItem = sequence["sequencenumbertag"].ToString();
                    textBoxSequenceNumber.Text = sequence["sequencenumbervalue"].ToString();
                    if (metadata.ContainsKey("printinterval"))
                    {
                        if (metadata["printinterval"].ToString() != "")
                        {
                            // A stored print interval that is no longer a number column is added
                            // to the items so the selection below can hold it.
                            if (!(comboBoxPrintInterval.Items.Contains(metadata["printinterval"].ToString()))) comboBoxPrintInterval.Items.Add(metadata["printinterval"].ToString());
                            comboBoxPrintInterval.SelectedItem = metadata["printinterval"].ToString();
                        }
                    }
                    // The key's presence alone checks the box. Its value is copied so the save can
                    // send it again.
                    if (metadata.ContainsKey("writeDiff"))
                    {
                        checkBoxWriteDiff.Checked = true;
                        ModbusRequest["writeDiff"] = metadata["writeDiff"];
                    }
                    // Stored evacuation settings are carried into the request; the save may
                    // replace them from ds.ExportRequest.
                    if (metadata.ContainsKey("evacuation"))
                    {
                        ModbusRequest["evacuation"] = metadata["evacuation"];
                    }
                    var step = JObject.Parse(metadata["stepnumber"].ToString());
                    comboBoxStepNumber.SelectedItem = step["stepnumbertag"].ToString();
                    textBoxStepNumber.Text = step["stepnumbervalue"].ToString();
                    // The full stored name, such as "Alarm-press". The save sends it as the
                    // group's old_name, and a later NEW save overwrites it.
                    ModbusRequest["old_collection"] = conf["collection"].ToString();
                }
            }
            else
            {
                // No metadata came back. If the last save was an UPDATE, every row named
                // old_tagname takes the name in tagname.
                if (ModbusRequest.ContainsKey("OperationType"))
                {
                    if (ModbusRequest["OperationType"].ToString() == "UPDATE")
                    {
                        for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                        {
                            if (listViewUpdatedTagList.Items[i].SubItems[0].Text == ModbusRequest["old_tagname"].ToString())
                            {
                                listViewUpdatedTagList.Items[i].SubItems[0].Text = ModbusRequest["tagname"].ToString();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Event handler for the button click. Updates the selected columns with the chosen type, property and format.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            // Selected rows are copied first, because the loop below replaces rows and replaced
            // rows drop out of SelectedItems.
            List<Dictionary<string, string>> SELECTEDITEMS = new List<Dictionary<string, string>>();
            if (this.listViewUpdatedTagList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in this.listViewUpdatedTagList.SelectedItems)
                {
                    Dictionary<string, string> data = new Dictionary<string, string>();
                    data["name"] = item.SubItems[0].Text;
                    data["type"] = item.SubItems[1].Text;
                    data["property"] = item.SubItems[2].Text;
                    data["format"] = item.SubItems[3].Text;
                    SELECTEDITEMS.Add(data);
                }
            }
            // Each row keeps its current type and property unless the matching combo has a
            // selection, which is why Connector_Load clears those selections.
            foreach (Dictionary<string, string> item in SELECTEDITEMS)
            {
                string name = item["name"], type = item["type"], property = item["property"], format = item["format"];
                if (comboBoxColumnDataType.SelectedIndex >= 0)
                {
                    type = comboBoxColumnDataType.SelectedItem.ToString();
                }
                if (comboBoxColumnProperty.SelectedIndex >= 0)
                {
                    property = comboBoxColumnProperty.SelectedItem.ToString();
                }
                // Format is set only when both a date and a time format are chosen; otherwise it
                // becomes "none", even if the row had a format before.
                if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                {
                    string[] sepValue = { " > " };
                    // Only the part before " > " is kept from each item: items "X > a" and "Y > b"
                    // give the format "X Y".
                    string[] date_format = comboBoxDateFormat.SelectedItem.ToString().Split(sepValue, StringSplitOptions.None);
                    string[] time_format = comboBoxTimeFormat.SelectedItem.ToString().Split(sepValue, StringSplitOptions.None);
                    format = date_format[0] + " " + time_format[0];
                }
                else { format = "none"; }

                ListViewItem record = new ListViewItem(new[] { name, type, property, format });
                record.Font = new Font("Ebrima", 9, FontStyle.Regular);

                // ListViewItem.Text is the first column, so rows are matched by name. A clone is
                // inserted at the same index to keep the list order.
                for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                {
                    if (listViewUpdatedTagList.Items[i].Text == record.Text)
                    {
                        listViewUpdatedTagList.Items.RemoveAt(i);
                        listViewUpdatedTagList.Items.Insert(i, (ListViewItem)record.Clone());
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for the save button click. Validates input and saves the metadata.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private async void buttonNext__Click(object sender, EventArgs e)
        {
            // All seven inputs are required; the collection name is not. If any one is missing,
            // nothing is saved and only the labels are recoloured.
            if (!(comboBoxMedatataType.SelectedIndex != -1 && textBoxClientIP.Text != "" && textBoxFrequency.Text != "" && comboBoxSequenceumber.SelectedIndex != -1 &&
                textBoxSequenceNumber.Text != "" && comboBoxStepNumber.SelectedIndex != -1 && textBoxStepNumber.Text != ""))
            {
                if (comboBoxMedatataType.SelectedIndex == -1)
                {
                    // Clears the type so that Collection reads as "-" plus the name until a type
                    // is picked.
                    this.MetadataType = "";
                    this.labelTableType.ForeColor = Color.Red;
                }
                else
                {
                    this.labelTableType.ForeColor = Color.Black;
                }
                if (textBoxFrequency.Text == "")
                    this.labelFrequnecy.ForeColor = Color.Red;
                else
                {
                    this.Frequency = textBoxFrequency.Text;
                    this.labelFrequnecy.ForeColor = Color.Black;
                }

                if (this.comboBoxSequenceumber.SelectedIndex == -1 || this.textBoxSequenceNumber.Text == "")
                    this.labelSequenceNumber.ForeColor = Color.Red;
                else
                    this.labelSequenceNumber.ForeColor = Color.Black;

                if (this.comboBoxStepNumber.SelectedIndex == -1 || this.textBoxStepNumber.Text == "")
                    this.labelStepNumber.ForeColor = Color.Red;
                else
                    this.labelStepNumber.ForeColor = Color.Black;

                if (textBoxClientIP.Text == "")
                    this.labelClientIP.ForeColor = Color.Red;
                else
                {
                    this.ClientIP = textBoxClientIP.Text;
                    this.labelClientIP.ForeColor = Color.Black;
                }
            }
            else
            {
                // The chosen sequence and step tags must still be column names. The trigger combos
                // only ever gain names, so a removed column can still be selected there.
                int FlagTrigger1 = 0;
                int FlagTrigger2 = 0;
                if (comboBoxSequenceumber.SelectedIndex != -1)
                {
                    for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                    {
                        if (listViewUpdatedTagList.Items[i].SubItems[0].Text == comboBoxSequenceumber.SelectedItem.ToString())
                        {
                            FlagTrigger1 = 1;
                        }
                    }
                }

                if (comboBoxStepNumber.SelectedIndex != -1)
                {
                    for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                    {
                        if (listViewUpdatedTagList.Items[i].SubItems[0].Text == comboBoxStepNumber.SelectedItem.ToString())
                        {
                            FlagTrigger2 = 1;
                        }
                    }
                }

                if (FlagTrigger1 == 0 || FlagTrigger2 == 0)
                {
                    MessageBox.Show("Selected tag from trigger list on available in updated column list", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // This local count hides the field. It counts rows whose property is "sort",
                    // and exactly one is required. The default Date_Time row is already "sort", so
                    // marking another column "sort" means changing Date_Time first.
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
                        // Disabled while the request is built and posted. Every path out of this
                        // block that reaches the post, or the interval check, enables it again.
                        this.buttonSave.Enabled = false;
                        List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
                        Dictionary<string, object> sequnece = new Dictionary<string, object>();
                        Dictionary<string, object> step = new Dictionary<string, object>();

                        SELECTEDTAGS.Clear();

                        foreach (ListViewItem item in this.listViewUpdatedTagList.Items)
                        {
                            Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                            columnInfo["name"] = item.SubItems[0].Text;
                            columnInfo["type"] = item.SubItems[1].Text;
                            columnInfo["property"] = item.SubItems[2].Text;
                            columnInfo["format"] = item.SubItems[3].Text;
                            ColumnDetails.Add(columnInfo);
                            // Date_Time has no entry in TagList, so it is the one column left out
                            // of the tag data.
                            if (item.SubItems[0].Text != "Date_Time")
                            {
                                SELECTEDTAGS.Add((Dictionary<string, object>)TagList[item.SubItems[0].Text]);
                            }
                        }

                        Dictionary<string, object> request = new Dictionary<string, object>();
                        List<Dictionary<string, object>> SELECTEDGATEWAYS = new List<Dictionary<string, object>>();

                        // These keys are never written in this file, so they must already be in
                        // ModbusRequest; a missing one makes the indexer throw.
                        var gatewayName = ModbusRequest["gateway_name"].ToString();
                        var slaveName = ModbusRequest["slave_name"].ToString();
                        // This group/gateway/slave summary is stored under meta_groups; the nested
                        // GROUP built below goes under "group".
                        request["group"] = Collection;
                        request["gateway"] = gatewayName;
                        request["slave"] = slaveName;
                        request["data"] = SELECTEDTAGS;
                        this.ModbusRequest["meta_groups"] = request;
                        // Only "UPDATE" from ModbusTag gives UPDATE; anything else, including an
                        // empty value, gives NEW.
                        if (operationTypes != "UPDATE")
                            this.ModbusRequest["OperationType"] = "NEW";
                        else
                            this.ModbusRequest["OperationType"] = "UPDATE";
                        // For a new definition the old and new names are the same.
                        if (ModbusRequest["OperationType"].ToString() == "NEW")
                            ModbusRequest["old_collection"] = Collection;
                        this.ModbusRequest["column_details"] = ColumnDetails;
                        ModbusRequest["database"] = ModbusRequest["modbusprojectname"].ToString();
                        // Only the name part: "Alarm-press" gives "press".
                        ModbusRequest["table"] = Collection.Substring(Collection.IndexOf("-") + 1);
                        ModbusRequest["metadata_type"] = this.MetadataType;
                        ModbusRequest["client_ip"] = this.ClientIP;
                        ModbusRequest["frequency"] = this.Frequency;
                        if (comboBoxSequenceumber.SelectedIndex != -1) sequnece["sequencenumbertag"] = comboBoxSequenceumber.SelectedItem.ToString();
                        // The sequence value must parse as an int or int.Parse throws, while the
                        // step value below is sent as text.
                        if (textBoxSequenceNumber.Text != "") sequnece["sequencenumbervalue"] = int.Parse(this.textBoxSequenceNumber.Text);
                        // An unchecked box drops any writeDiff carried over from loaded metadata
                        // or from an earlier dialog.
                        if (!checkBoxWriteDiff.Checked)
                        {
                            if (ModbusRequest.ContainsKey("writeDiff"))
                                ModbusRequest.Remove("writeDiff");
                        }
                        if (comboBoxStepNumber.SelectedIndex != -1) step["stepnumbertag"] = comboBoxStepNumber.SelectedItem.ToString();
                        if (textBoxStepNumber.Text != "") step["stepnumbervalue"] = this.textBoxStepNumber.Text;
                        this.ModbusRequest["sequencenumber"] = sequnece;
                        this.ModbusRequest["stepnumber"] = step;
                        if (comboBoxPrintInterval.SelectedIndex == -1)
                            this.ModbusRequest["printinterval"] = "";
                        else
                            this.ModbusRequest["printinterval"] = comboBoxPrintInterval.SelectedItem.ToString();
                        // When the owning export request is a Modbus one, its evacuation settings
                        // replace any loaded from metadata.
                        if (ds.ExportRequest.ContainsKey("dstype"))
                        {
                            if (ds.ExportRequest["dstype"].ToString() == "Modbus")
                            {
                                ModbusRequest["evacuation"] = ds.ExportRequest["evacuation"];
                            }
                        }

                        // Builds GROUP, then a list with one gateway, then a list with one slave
                        // whose "trigger" holds the sequence, step and interval settings.
                        Dictionary<string, object> gatewayInfo = new Dictionary<string, object>();
                        Dictionary<string, object> slaveInfo = new Dictionary<string, object>();
                        Dictionary<string, object> SlaveTriggerInfo = new Dictionary<string, object>();
                        List<Dictionary<string, object>> SlaveTriggerList = new List<Dictionary<string, object>>();
                        Dictionary<string, object> GROUP = new Dictionary<string, object>();
                        slaveInfo["sequenceNumber"] = sequnece;
                        slaveInfo["stepNumber"] = step;
                        int interval;
                        // Checked only at this point, so a bad interval stops the save after the
                        // keys above are already in ModbusRequest, but before any request is sent.
                        if (!int.TryParse(Frequency, out interval))
                        {
                            MessageBox.Show("Interval must be a whole number of seconds", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.buttonSave.Enabled = true;
                            return;
                        }
                        // The same whole-second value goes under both keys.
                        slaveInfo["polling_interval"] = interval;
                        slaveInfo["interval"] = interval;
                        slaveInfo["type"] = "machinefabrik";
                        SlaveTriggerInfo["name"] = ModbusRequest["slave_name"].ToString();
                        // The parsed slave_id fills both index and slave_id, so "3" gives 3 for
                        // each.
                        SlaveTriggerInfo["index"] = SlaveTriggerInfo["slave_id"] = int.Parse(ModbusRequest["slave_id"].ToString());
                        SlaveTriggerInfo["trigger"] = slaveInfo;
                        SlaveTriggerInfo["data"] = SELECTEDTAGS;
                        if (!checkBoxWriteDiff.Checked)
                        {
                            if (ModbusRequest.ContainsKey("writeDiff"))
                                ModbusRequest.Remove("writeDiff");
                        }
                        else if (ModbusRequest.ContainsKey("writeDiff"))
                        {
                            // writeDiff is sent only when the box is checked and the loaded
                            // metadata or the write-difference dialog has set it; a checked box
                            // whose dialog was never saved sends none.
                            SlaveTriggerInfo["writeDiff"] = ModbusRequest["writeDiff"];
                        }
                        // Exactly one slave and, below, one gateway are sent per save.
                        SlaveTriggerList.Add(SlaveTriggerInfo);
                        gatewayInfo["comm_name"] = gatewayName;
                        gatewayInfo["type"] = "modbus";
                        // Throws if "index" is missing from ModbusRequest or is not an integer.
                        gatewayInfo["comm_index"] = int.Parse(ModbusRequest["index"].ToString());
                        gatewayInfo["slaves"] = SlaveTriggerList;
                        SELECTEDGATEWAYS.Add(gatewayInfo);
                        GROUP["name"] = Collection;
                        // For an UPDATE this is the name the record was loaded under, so the
                        // backend can find the record even if the name has changed.
                        GROUP["old_name"] = ModbusRequest["old_collection"];
                        GROUP["type"] = comboBoxMedatataType.SelectedItem.ToString();
                        GROUP["gateways"] = SELECTEDGATEWAYS;

                        ModbusRequest["group"] = GROUP;
                        ModbusRequest["collection"] = Collection;
                        ModbusRequest["dstype"] = "Modbus";
                        // The whole dictionary is serialized, including meta_groups,
                        // column_details and every key left from earlier steps.
                        var content = JsonConvert.SerializeObject(ModbusRequest, Formatting.Indented);
                        string output;
                        try
                        {
                            var response = await httpClient.PostAsync(TargetURL + "/modbus-create-metadata/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
                            var responseString = await response.Content.ReadAsStringAsync();
                            // The reply is a JSON string such as "SUCCESS", "EXIST" or "UPDATED".
                            output = JsonConvert.DeserializeObject<string>(responseString);
                        }
                        catch (HttpRequestException)
                        {
                            // A failed connection gives an empty output and falls through to the
                            // generic problem message; other exceptions are not caught here.
                            output = "";
                        }
                        // Only SUCCESS and UPDATED reload the owner's data sources.
                        if (output == "SUCCESS")
                        {
                            ds.LoadDataSources();
                            MessageBox.Show("Metadata added in MongoDB. You can import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (output == "EXIST")
                        {
                            MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (output == "UPDATED")
                        {
                            ds.LoadDataSources();
                            MessageBox.Show("Metadata updated in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                            MessageBox.Show("Problem in creating metadata in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.buttonSave.Enabled = true;
                        // Equals Collection after the save, so a second save from the same form
                        // sends the name just saved as old_name.
                        ModbusRequest["old_collection"] = MetadataType + "-" + ModbusRequest["table"].ToString();
                    }
                    else
                    {
                        // This is the local sort-column count from above, not the field.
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

        /// <summary>
        /// Event handler for the selected index change of the meta data type combo box. Stores the selected metadata type.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MetadataType is the prefix of the Collection getter and the metadata_type sent on
            // save.
            MetadataType = comboBoxMedatataType.SelectedItem.ToString();
            textBoxCollectionName.Text = textBoxCollectionName.Text;
        }

        /// <summary>
        /// Exact, case-sensitive match on seven names: "int16" gives "number", while "INT16" or
        /// "string" gives "text". Only "number" columns become trigger candidates.
        /// </summary>
        public string parse_datatype(string datatype)
        {
            if (datatype == "float32" || datatype == "float64" || datatype == "int16" || datatype == "int32" || datatype == "uint16" || datatype == "uint32" || datatype == "bits")
                return "number";
            else
                return "text";
        }

        /// <summary>
        /// Event handler for the button click. Adds selected tags to the updated column list.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // With nothing selected, the user is told to pick a tag and the list stays as it is.
            int collectionCount = listViewSourceTagList.SelectedItems.Count;
            if (collectionCount > 0)
            {
                for (int i = 0; i < listViewSourceTagList.SelectedItems.Count; i++)
                {
                    // The name comes from source column 1 and the type from column 4, mapped by
                    // parse_datatype; property and format start as "none".
                    string[] records = { listViewSourceTagList.SelectedItems[i].SubItems[1].Text.ToString(), parse_datatype(listViewSourceTagList.SelectedItems[i].SubItems[4].Text.ToString()), "none", "none" };
                    ListViewItem record = new ListViewItem(records);
                    record.Font = new Font("Ebrima", 9, FontStyle.Regular);
                    // A tag whose name is already in the list is not added a second time.
                    ListViewItem istrue = listViewUpdatedTagList.FindItemWithText(listViewSourceTagList.SelectedItems[i].SubItems[1].Text.ToString(), false, 0, false);
                    if (istrue == null)
                    {
                        listViewUpdatedTagList.Items.Add(record);
                        listViewUpdatedTagList.Refresh();
                        // Counts only rows actually added, so skipped duplicates leave the count
                        // unchanged.
                        cnt = (cnt + 1);
                        this.lblcount.Text = cnt.ToString();
                        Refresh();
                    }
                }
                // Refreshed once after the loop, so every new number column can be a trigger.
                TriggerComboBoxList();
            }
            else
                MessageBox.Show("Please Select Tag to Add");
        }

        /// <summary>
        /// Event handler for the button click. Adds all tags to the updated column list.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            // Walks the list as it is currently shown, so with a search filter on, only the
            // filtered rows are added.
            for (int i = 0; i < listViewSourceTagList.Items.Count; i++)
            {
                string[] records = { listViewSourceTagList.Items[i].SubItems[1].Text.ToString(), parse_datatype(listViewSourceTagList.Items[i].SubItems[4].Text.ToString()), "none", "none" };
                ListViewItem record = new ListViewItem(records);
                record.Font = new Font("Ebrima", 9, FontStyle.Regular);
                ListViewItem istrue = listViewUpdatedTagList.FindItemWithText(listViewSourceTagList.Items[i].SubItems[1].Text.ToString(), false, 0, false);
                if (istrue == null)
                {
                    listViewUpdatedTagList.Items.Add(record);
                    listViewUpdatedTagList.Refresh();
                    cnt = (cnt + 1);
                    this.lblcount.Text = cnt.ToString();
                    Refresh();
                }
            }
            TriggerComboBoxList();
        }

        /// <summary>
        /// Event handler for the button click. Removes selected items from the updated column list.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // ListViewItem.ToString gives "ListViewItem: {name}", so rows are compared by their
            // first column through that text.
            List<string> SELECTEDITEMS = new List<string>();
            foreach (var item in this.listViewUpdatedTagList.SelectedItems)
            {
                // Any selected row whose name contains "Date_Time" is kept, so the default sort
                // row cannot be removed with this button.
                if (!item.ToString().Contains("Date_Time"))
                {
                    SELECTEDITEMS.Add(item.ToString());
                }
            }
            foreach (string item in SELECTEDITEMS)
            {
                for (int i = 0; i < this.listViewUpdatedTagList.Items.Count; i++)
                {
                    // Names are unique because the add buttons skip duplicates, so at most one row
                    // should match each selected name.
                    if (this.listViewUpdatedTagList.Items[i].ToString() == item)
                    {
                        this.listViewUpdatedTagList.Items.RemoveAt(i);
                        cnt = (cnt - 1);
                        this.lblcount.Text = cnt.ToString();
                        Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Load event of the Connector form. Initializes the form.
        /// </summary>
        /// <param name="sender">The object that triggered the event.</param>
        /// <param name="e">An EventArgs object that contains the event data.</param>
        private void Connector_Load(object sender, EventArgs e)
        {
            // TargetURL must be set before any tag or save request builds its URL.
            TargetURL = targetUrl();
            // Seeds the column list with the Date_Time sort row.
            Date_time();
            // Each combo is bound to a shared list from common. Binding selects the first item, so
            // the index is reset to -1 because the update button treats any selection as a value
            // to apply.
            comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
            comboBoxColumnProperty.DropDownHeight = 80;
            comboBoxColumnProperty.SelectedIndex = -1;
            comboBoxColumnDataType.DataSource = common.datatype_datasource.DataSource;
            comboBoxColumnDataType.DropDownHeight = 80;
            comboBoxColumnDataType.SelectedIndex = -1;
            comboBoxDateFormat.DataSource = common.dateformat_datasource.DataSource;
            comboBoxDateFormat.DropDownHeight = 80;
            comboBoxDateFormat.SelectedIndex = -1;
            comboBoxTimeFormat.DataSource = common.timeformat_datasource.DataSource;
            comboBoxTimeFormat.DropDownHeight = 80;
            comboBoxTimeFormat.SelectedIndex = -1;
            // The evacuation dialog reads this key.
            ModbusRequest["dstype"] = "Modbus";
        }

        /// <summary>
        /// Clears the updated tag list and adds a row for the "Date_Time" tag.
        /// </summary>
        public void Date_time()
        {
            // Clears every row, then adds the Date_Time row as time / sort / none. This row is why
            // a fresh list already meets the save's one-sort-column rule; it is not counted in
            // cnt.
            listViewUpdatedTagList.Items.Clear();
            string name = "";
            string type = "";
            string property = "";
            string format = "";
            name = "Date_Time";
            type = "time";
            property = "sort";
            format = "none";
            ListViewItem record = new ListViewItem(new[] { name, type, property, format });
            listViewUpdatedTagList.Items.Add(record);
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            // Date_time clears the list as well, so only the Date_Time row remains and the count
            // starts again at 0.
            listViewUpdatedTagList.Items.Clear();
            Date_time();
            cnt = 0;
            this.lblcount.Text = cnt.ToString();
            Refresh();
        }

        public string targetUrl()
        {
            // Returns TARGETURL plus "/modbus_custom" and stores it in TargetURL: base "X" gives
            // "X/modbus_custom".
            string targetUrl = $@"{BelmeTor.TARGETURL}";
            return TargetURL = targetUrl + "/modbus_custom";
        }

        public async void LoadTags()
        {
            try
            {
                // Both are emptied before the request; if the request or parsing fails, they stay
                // empty and the error is shown.
                listViewSourceTagList.Items.Clear();
                TagList.Clear();
                var content = JsonConvert.SerializeObject(ModbusRequest, Formatting.Indented);
                // A GET with no body, to the fixed modbus-get_tags path under the base.
                var response = await httpClient.GetAsync(BelmeTor.TARGETURL+ "/modbus_custom/modbus-get_tags/");
                var responseString = await response.Content.ReadAsStringAsync();
                this.ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

                // Index numbers start at 1 and follow server order.
                var i = 1;
                this.listView.Clear();
                foreach (Dictionary<string, object> tag in this.ConnectorList)
                {
                    var index = i;
                    var tagname = tag["name"].ToString();
                    var tagaddress = tag["register_address"].ToString();
                    var tagsize = tag["size"].ToString();
                    // The nested data_type is turned back into text and parsed again, to read its
                    // "type".
                    Dictionary<string, object> data_type = JsonConvert.DeserializeObject<Dictionary<string, object>>(tag["data_type"].ToString());
                    var type = data_type["type"].ToString();
                    string scaling = "";
                    // Scaling is optional. It is kept as a sixth value that has no column header,
                    // so it is not displayed.
                    if (tag.ContainsKey("scaling")) scaling = tag["scaling"].ToString();
                    ListViewItem item = new ListViewItem(new[] { index.ToString(), tagname, tagaddress, tagsize, type, scaling });
                    // Delete and edit find the tag in TagList through this Name.
                    item.Name = tagname;
                    if (!this.listViewSourceTagList.Items.Contains(item)) this.listViewSourceTagList.Items.Add(item);
                    i++;
                    // Keyed by name, so for two tags with the same name both rows show but TagList
                    // keeps the later one.
                    this.TagList[tagname] = tag;
                }
                this.listViewSourceTagList.Refresh();
                this.listViewSourceTagList.Text = "";
                AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                // Search suggestions come from the tag names collected below.
                textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                foreach (ListViewItem Newitem in this.listViewSourceTagList.Items)
                {
                    // listView mirrors the unfiltered list index for index; the search handler
                    // rebuilds the visible list from it.
                    this.listView.Items.Insert(Newitem.Index, (ListViewItem)Newitem.Clone());
                    acsc.Add(Newitem.SubItems[1].Text);
                }
                textBoxSearch.AutoCompleteCustomSource = acsc;
                // Trigger combos only gain names here, from rows already in the column list.
                TriggerComboBoxList();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonCreateMelsecTag_Click(object sender, EventArgs e)
        {
            // The tag dialog gets this form so it can act on it.
            Modbus_Tag_MF formC = new Modbus_Tag_MF(this);
            formC.ShowDialog();
        }

        private async void buttonDeleteTag_Click(object sender, EventArgs e)
        {
            // The selected tags are taken first: each delete reloads the list and TagList.
            List<object> selectedTags = listViewSourceTagList.SelectedItems.Cast<ListViewItem>().Select(item => TagList[item.Name]).ToList();
            for (int i = 0; i < selectedTags.Count; i++)
            {
                Dictionary<string, object> tag_info = (Dictionary<string, object>)selectedTags[i];
                Dictionary<string, object> deleteRequest = new Dictionary<string, object>();
                deleteRequest["ops"] = "delete";
                // The delete request carries the tag's index and name with ops "delete".
                deleteRequest["index"] = tag_info["index"].ToString();
                deleteRequest["name"] = tag_info["name"].ToString();
                // The body is only the tag name, as a JSON string.
                var check_tag_content = JsonConvert.SerializeObject(tag_info["name"].ToString(), Formatting.Indented);
                var check_tag_response = await httpClient.PostAsync(TargetURL + "/check-tag/", new StringContent(check_tag_content, System.Text.Encoding.UTF8, "application/json"));
                var check_tag_responseString = JsonConvert.DeserializeObject<bool>(await check_tag_response.Content.ReadAsStringAsync());
                // True means the tag is used in metadata, so deleting it needs the user's
                // confirmation. Otherwise it is deleted without asking.
                if (check_tag_responseString)
                {
                    DialogResult dialogResult = MessageBox.Show(deleteRequest["name"].ToString() + " is present in metadata.\nDo you really wants to delete tag?\nIf you pressed yes tag will get deleted from metadata also. ", common.BRAND_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // Deletes are awaited one at a time, in selection order.
                        await delete_tag_request(deleteRequest);
                    }
                }
                else
                {
                    await delete_tag_request(deleteRequest);
                }
            }
        }

        public async System.Threading.Tasks.Task delete_tag_request(Dictionary<string, object> deleteRequest)
        {
            // Posts the request to add-edit-del-tag; the reply is a JSON string.
            var content = JsonConvert.SerializeObject(deleteRequest, Formatting.Indented);
            var response = await httpClient.PostAsync(@TargetURL + "/add-edit-del-tag/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
            var responseString = await response.Content.ReadAsStringAsync();
            string output = JsonConvert.DeserializeObject<string>(responseString.ToString());
            // "null" and "present" are result strings, not JSON values. Any other output is parsed
            // again below as a JSON object of strings; for those two, op is left empty.
            if (output != "null" && output != "present")
            {
                MessageBox.Show("Tag " + deleteRequest["name"].ToString() + " deleted.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Dictionary<string, string> op = output != "null" && output != "present" ? JsonConvert.DeserializeObject<Dictionary<string, string>>(output) : new Dictionary<string, string>();
            // A "metadata" value of "true" means the backend also removed the tag from metadata,
            // so its column row is removed here.
            if (op.ContainsKey("metadata"))
            {
                if (bool.Parse(op["metadata"]))
                {
                    foreach (ListViewItem item in listViewUpdatedTagList.Items)
                    {
                        if (item.SubItems[0].Text == deleteRequest["name"].ToString())
                        {
                            cnt = (cnt - 1);
                            item.Remove();
                            this.lblcount.Text = cnt.ToString();
                            Refresh();
                            // Only the first matching row is removed, and the loop must stop
                            // because the collection being enumerated has changed.
                            break;
                        }
                    }
                }
            }
            if (output == "present")
                MessageBox.Show("Tag " + deleteRequest["name"].ToString() + " already present.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Every reply except "null" reloads the source list, "present" included.
            if (output != "null")
                LoadTags();
        }

        private void buttonEditTag_Click(object sender, EventArgs e)
        {
            // With nothing selected, no dialog opens. With several selected, only the first is
            // edited.
            if (listViewSourceTagList.SelectedItems.Count == 0)
                return;
            Modbus_Tag_MF modbus_Tag_MF = new Modbus_Tag_MF(this);
            modbus_Tag_MF.fill_info((Dictionary<string, object>)TagList[listViewSourceTagList.SelectedItems[0].Name]);
            // The dialog's button text is set to "EDIT" for this use.
            modbus_Tag_MF.buttonAddTag.Text = "EDIT";
            modbus_Tag_MF.ShowDialog();
        }

        /// <summary>
        /// Replaces the column row named old_name with the new name and the type mapped from the
        /// new data_type. It keeps the row's property and resets the format to "none"; a tag with
        /// no column row changes nothing.
        /// </summary>
        public void update_Tag_after_edit(Dictionary<string, object> updateRequest)
        {
            try
            {
                foreach (ListViewItem item in listViewUpdatedTagList.Items)
                {
                    if (item.SubItems[0].Text == updateRequest["old_name"].ToString())
                    {
                        var index = item.Index;
                        // Serializing and parsing again reads "type" the same way whether
                        // data_type arrives as a dictionary or as parsed JSON.
                        var data = JsonConvert.SerializeObject(updateRequest["data_type"]);
                        Dictionary<string, object> data_type = JsonConvert.DeserializeObject<Dictionary<string, object>>(data);
                        var type = data_type["type"].ToString();
                        ListViewItem record = new ListViewItem(new[] { updateRequest["name"].ToString(), parse_datatype(type), item.SubItems[2].Text, "none", });
                        listViewUpdatedTagList.Items.RemoveAt(index);
                        listViewUpdatedTagList.Items.Insert(index, (ListViewItem)record.Clone());
                        // Only the first matching row is replaced, and the loop stops after the
                        // collection has been changed.
                        break;
                    }
                }
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads from the server, which also shows every tag again.
        /// </summary>
        private void buttonRefreshTagList_Click(object sender, EventArgs e)
        {
            LoadTags();
        }

        public void TriggerComboBoxList()
        {
            // Adds each "number" column to the sequence, step and print-interval combos if not
            // already there. It never removes names, and Date_Time is a "time" row so it is never
            // offered.
            for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
            {
                if (listViewUpdatedTagList.Items[i].SubItems[1].Text == "number")
                {
                    if (!(comboBoxSequenceumber.Items.Contains(listViewUpdatedTagList.Items[i].SubItems[0].Text))) comboBoxSequenceumber.Items.Add(listViewUpdatedTagList.Items[i].SubItems[0].Text);
                    if (!(comboBoxStepNumber.Items.Contains(listViewUpdatedTagList.Items[i].SubItems[0].Text))) comboBoxStepNumber.Items.Add(listViewUpdatedTagList.Items[i].SubItems[0].Text);
                    if (!(comboBoxPrintInterval.Items.Contains(listViewUpdatedTagList.Items[i].SubItems[0].Text))) comboBoxPrintInterval.Items.Add(listViewUpdatedTagList.Items[i].SubItems[0].Text);
                }
            }
        }

        private void labelEdit_Click(object sender, EventArgs e)
        {
            // Does nothing unless write difference is checked. The dialog receives the number
            // column names under "tag_List".
            if (checkBoxWriteDiff.Checked)
            {
                List<string> number_list = new List<string>();
                Modbus_AddWriteDiff_MF modbus_AddWriteDiff_MF = new Modbus_AddWriteDiff_MF(this);
                for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                {
                    if (listViewUpdatedTagList.Items[i].SubItems[1].Text == "number")
                    {
                        number_list.Add(listViewUpdatedTagList.Items[i].SubItems[0].Text);
                    }
                }
                modbus_AddWriteDiff_MF.ModbusWriteDiffRequest["tag_List"] = number_list;
                modbus_AddWriteDiff_MF.ShowDialog();
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {
            // Header only, twelve names. buttonUploadCSV_Click reads fields by these positions, 0
            // to 11.
            var csvHeader = "name, Register Address, DataType_Type, DataType_Endian, DataType_Byteswap, Data Size, Funtion Call, Multiplication Factor,Scaling_1,Scaling_2,Scaling_3, Scaling_4";
            // A timestamp in the file name keeps repeated downloads from overwriting each other.
            var desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\tags_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            File.WriteAllText(desktopPath, csvHeader);
            FileInfo f = new FileInfo(desktopPath);
            // Makes sure the new file is not read-only.
            f.IsReadOnly = false;
            MessageBox.Show("File "+ desktopPath + " created successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private async void buttonUploadCSV_Click(object sender, EventArgs e)
        {
            try
            {
                // Stays "null" when no data row is sent, so an empty file reports an error and
                // does not reload.
                string output = "null";
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    Dictionary<string, object> Tag_Request = new Dictionary<string, object>();
                    List<Dictionary<string, object>> tag_info_list = new List<Dictionary<string, object>>();
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    openFileDialog.Filter = "All csv files (*.csv)|*.csv";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (openFileDialog.FileName != "")
                        {
                            using (var reader = new StreamReader(openFileDialog.FileName))
                            {
                                //Skip the header line.
                                String header = reader.ReadLine();
                                string line;
                                while ((line = reader.ReadLine()) != null)
                                {
                                    // A plain comma split with no quoting; a row with fewer than
                                    // twelve fields throws, and the outer catch shows the message.
                                    var values = line.Split(',');
                                    Dictionary<string, object> request = new Dictionary<string, object>();
                                    // Byteswap "1" flips the word order from the endian value:
                                    // "big","1" gives little, "big","0" gives big, "little","0"
                                    // gives little, and "little","1" gives big.
                                    var wordorder = "big";
                                    if(values[3] == "big")
                                    {
                                        if (values[4] == "1")
                                            wordorder = "little";
                                    }
                                    else
                                    {
                                        if (values[4] == "0")
                                            wordorder = "little";
                                    }
                                    request["name"] = values[0];
                                    // The comma separates the fields, so decimals are read with a
                                    // point whatever the culture. A row that does not parse stops
                                    // the import at that row, and rows already sent stay added.
                                    request["register_address"] = int.Parse(values[1]);
                                    request["size"] = int.Parse(values[5]);
                                    request["function_call"] = int.Parse(values[6]);
                                    request["data_type"] = new Dictionary<string, string>() { { "type", values[2] }, { "endian",values[3] }, { "wordorder", wordorder } };
                                    request["multiplication_factor"] = float.Parse(values[7], CultureInfo.InvariantCulture);
                                    request["scaling"] = new float[] { float.Parse(values[8], CultureInfo.InvariantCulture), float.Parse(values[9], CultureInfo.InvariantCulture), float.Parse(values[10], CultureInfo.InvariantCulture), float.Parse(values[11], CultureInfo.InvariantCulture) };
                                    request["ops"] = "add";
                                    // A tag form is made for each row only to call its
                                    // add_edit_Tag.
                                    Modbus_Tag_MF modbus_Tag_MF = new Modbus_Tag_MF(this);
                                    // Each row's result overwrites the last, so only the final row
                                    // decides the message below.
                                    output = await modbus_Tag_MF.add_edit_Tag(request);
                                }
                            }
                        }
                        if (output != "null" && output != "present")
                            MessageBox.Show("Tags added successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else MessageBox.Show("Error while adding tags", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Reloads after any result except "null", "present" included.
                        if (output != "null")
                            LoadTags();
                    }
                }
            }
            catch(Exception er)
            {
                MessageBox.Show(er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Every "time" column, Date_Time included, is passed as a time key, along with dstype,
            // the operation type and any evacuation settings already in ModbusRequest.
            ExportImport_Evacuation exportImport_Evacuation = new ExportImport_Evacuation(ds);
            foreach (ListViewItem item in listViewUpdatedTagList.Items)
            {
                if (item.SubItems[1].Text == "time")
                {
                    exportImport_Evacuation.timekey.Add(item.SubItems[0].Text);
                }
            }
            exportImport_Evacuation.Request["dstype"] = ModbusRequest["dstype"];
            exportImport_Evacuation.Request["operationtype"] = operationTypes;
            if (ModbusRequest.ContainsKey("evacuation")) exportImport_Evacuation.Request["evacuation"] = ModbusRequest["evacuation"];
            exportImport_Evacuation.ShowDialog();
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With blank text, every row from listView is shown again.
                if (textBoxSearch.Text.Trim() != "")
                {
                    
                    int i = 0;
                    listViewSourceTagList.Items.Clear();
                    foreach (ListViewItem itemRow in this.listView.Items)
                    {
                        // With "*", every part must appear in the name, in any order and at any
                        // position: "pu*1" matches both "pump_1" and "1_pump". An empty part, as
                        // in "*pu", always matches.
                        if (textBoxSearch.Text.ToLower().Contains("*"))
                        {
                            ListView listView2 = new ListView();
                            string[] s = textBoxSearch.Text.ToLower().Split('*');
                            listView2.Items.Add((ListViewItem)itemRow.Clone());
                            bool istrue = false;
                            foreach (string item in s)
                            {
                                if (listView2.Items[0].SubItems[1].Text.ToLower().Contains(item))
                                {
                                    istrue = true;
                                }
                                else
                                {
                                    istrue = false;
                                    break;
                                }
                            }
                            if (istrue)
                            {
                                this.listViewSourceTagList.Items.Insert(i, (ListViewItem)itemRow.Clone());
                                i++;
                            }

                        }
                        else
                        {
                            // Without "*", a case-insensitive substring match on the tag name.
                            if (itemRow.SubItems[1].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                            {
                                this.listViewSourceTagList.Items.Insert(i, (ListViewItem)itemRow.Clone());
                                i++;
                            }
                        }

                    }
                }
                else
                {
                    int i = 0;
                    listViewSourceTagList.Items.Clear();
                    foreach (ListViewItem itemRow in this.listView.Items)
                    {
                        this.listViewSourceTagList.Items.Insert(i, (ListViewItem)itemRow.Clone());
                        i++;
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
