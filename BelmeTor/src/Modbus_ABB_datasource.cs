/*
 * Lets a user pick a Modbus device type, choose which of its tags to keep, set each tag's type,
 * property, date-time format and access mode, and save the result as a metadata collection over
 * HTTP. Connector_Load resolves the service URLs, binds the option lists and starts load_devices.
 * Choosing a device calls LoadTags, which fills the source list and a hidden copy in listView that
 * the search box filters from. The add buttons copy source rows into listViewUpdatedTagList as
 * 20-column rows, buttonUpdateColumnDetails edits them in place, and buttonNext__Click turns every
 * row into a dictionary inside ModbusRequest and sends it while a loader runs on the
 * BackgroundWorker. For an existing collection, ModbusTag with "UPDATE" calls metadata, which
 * refills the form so the same save path sends a PUT; ModbusRequest carries state between all
 * these steps and must already hold "gateway_name" and "port" when save runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;


namespace BelmeTor
{
    public partial class Modbus_ABB_datasource : Form
    {
        public string strDateTimeFormat;
        /// <summary>
        /// Static, so every instance of this form shares one value; targetUrl rewrites it before
        /// each use in ModbusTag and Connector_Load, and metadata, load_devices and LoadTags append
        /// their paths to it.
        /// </summary>
        public static string TargetURL;
        /// <summary>
        /// Base for the save request only; buttonNext__Click appends "/create_metadata" and picks
        /// POST or PUT from the operation type.
        /// </summary>
        public static string ModbusTargetURL;
        /// <summary>
        /// Set from the table type combo and used as the prefix of Collection and as the "type"
        /// field on save; failed validation with no type selected resets it to "".
        /// </summary>
        public string MetadataType;
        /// <summary>
        /// Passes straight through to the interval text box, so reading it always gives the current
        /// text; save turns it into the "interval" number with int.TryParse.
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
        /// <summary>
        /// Passes straight through to the client IP text box; save sends its value as "i".
        /// </summary>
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
        public string Collectonname;
        /// <summary>
        /// The getter joins the type and the typed name, e.g. MetadataType "Alarm" and text "Line1"
        /// give "Alarm-Line1", but the setter writes only the name box, so setting "Alarm-Line1"
        /// and reading back gives "Alarm-Alarm-Line1". Save strips everything up to the first '-'
        /// to get "table".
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
        /// One client shared by every instance; its timeout is set in the constructor, and the
        /// metadata, device-list and tag-list calls all go through it.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// Both the body posted to get-metadata when loading and the body sent on save. Callers may
        /// preload keys such as "operationtype", "ip_address", "timeout", "gateway_name" and
        /// "port", which Connector_Load and save read.
        /// </summary>
        public Dictionary<string, object> ModbusRequest = new Dictionary<string, object>();
        public Dictionary<string, object> ModbusDeleteRequest = new Dictionary<string, object>();
        /// <summary>
        /// Maps tag name to the raw tag dictionary from the last LoadTags call; a later tag with
        /// the same name replaces the earlier one.
        /// </summary>
        public Dictionary<string,object> TagList = new Dictionary<string, object>();
        /// <summary>
        /// Holds the deserialized response of the last LoadTags call, one dictionary per tag.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        private List<Dictionary<string, object>> SELECTEDTAGS = new List<Dictionary<string, object>>();

        /// <summary>
        /// Replaced on every load_devices call with the names returned by the service.
        /// </summary>
        public List<string> device_list = new List<string>();
        /// <summary>
        /// Set to "new" or "edit" by the add and edit device links; after load_devices refills the
        /// device combo, "edit" reselects device_name.
        /// </summary>
        public string device_operation = "";
        public string device_name = "";
        /// <summary>
        /// Number shown in lblcount: raised by each row the add buttons and metadata insert,
        /// lowered by each removed row and reset to 0 by remove all.
        /// </summary>
        private int cnt = 0;
        /// <summary>
        /// One tooltip shared by both trigger combos, shown from their DrawItem handlers and hidden
        /// when their drop-downs close.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();

        /// <summary>
        /// Set by ModbusTag; only "UPDATE" makes save send a PUT, and any other value, including
        /// the initial "", makes it a NEW save sent as POST.
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// Parent window: save reads its ExportRequest and calls LoadDataSources, and the
        /// evacuation dialog is built with it.
        /// </summary>
        private BelmeTor ds = null;
        /// <summary>
        /// Never shown; keeps the full, unfiltered source tag list so the search handler can
        /// rebuild listViewSourceTagList from it after each keystroke.
        /// </summary>
        public ListView listView = new ListView();
        /// <summary>
        /// Used only to run the loader dialog off the UI thread during the blocking save upload.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Replaced by bw_DoWork on each run; closeLoader reads whichever instance is current.
        /// </summary>
        private loader loader = new loader();

        /// <summary>
        /// The BelmeTor passed in is kept so that saving can read its ExportRequest and refresh
        /// its data source list.
        /// </summary>
        public Modbus_ABB_datasource(BelmeTor d)
        {
            // Must run first, since every line below and every handler reads controls created
            // here.
            this.InitializeComponent();
            // A missing or unreadable icon file is ignored and the icon from the form's resources
            // stays.
            try
            {
                this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }

            
            this.ds = d;
            // HttpClient throws if a property is changed after it has sent its first request; the
            // comparison keeps a second instance of this form from assigning the timeout again
            // once the shared client is in use.
            if (httpClient.Timeout != TimeSpan.FromMinutes(30))
                httpClient.Timeout = TimeSpan.FromMinutes(30);

            // BackgroundWorker.CancelAsync throws InvalidOperationException unless this is true,
            // and closeLoader and save both call it.
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            
        }

        /// <summary>
        /// Runs on the worker thread and shows the loader as a modal dialog. The call blocks until
        /// the loader is closed from the save path through closeLoader.
        /// </summary>
        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A fresh loader per run, so a dialog closed by an earlier save is never shown
                // again.
                loader = new loader();
                // Covers the case where closeLoader ran before this dialog had a handle:
                // closeLoader could not reach it, so the dialog closes itself as soon as it
                // appears.
                loader.Shown += (s, a) => { if (bw.CancellationPending) ((Form)s).Close(); };
                // ShowDialog runs its own message loop on the worker thread and returns only when
                // the loader closes.
                loader.ShowDialog();
            }
            catch(Exception ex)
            {

            }
        }

        /// <summary>
        /// Cancels the worker and closes the current loader on its own thread. A loader not shown
        /// yet closes itself when shown.
        /// </summary>
        private void closeLoader()
        {
            bw.CancelAsync();
            loader l = loader;
            if (l != null && !l.IsDisposed && l.IsHandleCreated) l.BeginInvoke((MethodInvoker)(() => l.Close()));
        }

        /// <summary>
        /// Only digits, '.' and control keys such as backspace can be typed. On save the interval
        /// must still parse as an int, so the text must hold a whole number.
        /// </summary>
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass, and that includes Ctrl+V, so pasted text is not filtered
            // here; the int.TryParse on save is the final check.
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// Entry point for editing an existing collection: only a non-empty name with "UPDATE"
        /// starts the fetch; any other call just records the operation type for save.
        /// </summary>
        public void ModbusTag(string Collectonname, string operationType)
        {
            // URLs must be resolved before metadata posts to TargetURL.
            targetUrl();
            operationTypes = operationType;
            if (Collectonname != "")
            {
                if (operationType == "UPDATE")
                {
                    //POST metadata
                    metadata(ModbusRequest);
                }
            }
        }

        /// <summary>
        /// Posts ModbusRequest to get-metadata and copies the returned configuration into the form.
        /// It is async void, so the caller is not made to wait; each exception is caught and shown
        /// below instead of reaching the caller.
        /// </summary>
        public async void metadata(Dictionary<string, object> ModbusRequest)
        {
            List<Dictionary<string, object>> metadata_list = new List<Dictionary<string, object>>();
            try
            {
            // The whole ModbusRequest is sent, so whatever keys the caller put in it select the
            // collection to load.
            var content = JsonConvert.SerializeObject(ModbusRequest, Formatting.Indented);
            var response = await httpClient.PostAsync(TargetURL + "/get-metadata/",
                                           new StringContent(content, Encoding.UTF8, "application/json"));
            var responseString = await response.Content.ReadAsStringAsync();
            // A JSON "null" response gives a null list and an empty array gives no element at [0];
            // both throw on the next line and end in the message box.
            metadata_list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
            // A first dictionary with keys means a stored configuration came back; an empty one
            // switches to the rename path below.
            if(metadata_list[0].Count>0)
            {
                // Rows are cleared so the stored tags replace whatever was in the list; cnt is not
                // reset here.
                listViewUpdatedTagList.Items.Clear();
                foreach (Dictionary<string, object> metadata in metadata_list)
                {
                    textBoxClientIP.Text = metadata["ip"].ToString();
                    // Splits only at the first '-', so "Alarm-Line-1" gives type "Alarm" and name
                    // "Line-1"; a value with no '-' leaves no second element and collection[1]
                    // throws.
                    string[] collection = metadata["coll"].ToString().Split(new char[] { '-' }, 2);
                    // Selecting the type fires comboBoxMedatataType_SelectedIndexChanged, which
                    // sets MetadataType, so Collection is right on the next save; a value not
                    // among the four designer items selects nothing.
                    comboBoxMedatataType.SelectedItem = collection[0].ToString();
                    textBoxCollectionName.Text = collection[1].ToString();
                    // Saved into the request because buttonNext__Click reads "gateway_name" to
                    // fill "p".
                    ModbusRequest["gateway_name"] = metadata["project"].ToString();
                    // NumericUpDown.Value throws when the number is outside its 0 to 100000 range
                    // set in the designer.
                    numericUpDownSlaveID.Value = int.Parse(metadata["s_id"].ToString());
                    // Selecting the device type fires comboBoxDeviceName_SelectedIndexChanged,
                    // which loads that device's tags into the source list; disabling the combo
                    // afterwards keeps the type fixed during an update.
                    comboBoxDeviceName.Items.Add(metadata["d_type"].ToString());
                    comboBoxDeviceName.SelectedItem = metadata["d_type"].ToString();
                    comboBoxDeviceName.Enabled = false;
                    textBoxDeviceName.Text = metadata["d_name"].ToString();
                    // Older records may lack a start address, in which case the box keeps its
                    // current text.
                    if(metadata.ContainsKey("st_a"))
                        {
                            textBoxStart_address.Text = metadata["st_a"].ToString();
                        }

                    // The stored value is reparsed as a JSON object whose "type" is "timed" or
                    // something else.
                    JObject triggered_data = JObject.Parse(metadata["trigger_data"].ToString());
                    // "timed" restores refresh-rate mode with its interval; any other type
                    // restores trigger mode from the "tags" array.
                    if (triggered_data["type"].ToString() == "timed")
                    {
                        radioButtonRefreshRate.Checked = true;
                        textBoxFrequency.Text = triggered_data["interval"].ToString();
                    }
                    else
                    {
                        radioButtonTriggers.Checked = true;
                        JArray trigger_list = JArray.Parse(triggered_data["tags"].ToString());
                        foreach (JToken tags in trigger_list)
                        {
                            // Reverses the layout save writes: with two entries, the one typed
                            // "main" goes to Trigger1 and the other to Trigger2 with its type as
                            // the condition. E.g. [{A, main}, {B, Rising}] gives Trigger1 A,
                            // Trigger2 B, condition Rising. Both names go into both combos so
                            // either stays selectable.
                            if (tags["type"].ToString() == "main" && trigger_list.Count == 2)
                            {
                                if (!comboBoxTrigger1.Items.Contains(tags["tag"].ToString()))
                                    comboBoxTrigger1.Items.Add(tags["tag"].ToString());
                                if (!comboBoxTrigger2.Items.Contains(tags["tag"].ToString()))
                                    comboBoxTrigger2.Items.Add(tags["tag"].ToString());
                                comboBoxTrigger1.SelectedItem = tags["tag"].ToString();
                            }
                            else if (tags["type"].ToString() != "main" && trigger_list.Count == 2)
                            {
                                if (!comboBoxTrigger1.Items.Contains(tags["tag"].ToString()))
                                    comboBoxTrigger1.Items.Add(tags["tag"].ToString());
                                if (!comboBoxTrigger2.Items.Contains(tags["tag"].ToString()))
                                    comboBoxTrigger2.Items.Add(tags["tag"].ToString());
                                comboBoxTrigger2.SelectedItem = tags["tag"].ToString();
                                comboBoxCondition.SelectedItem = tags["type"].ToString();
                            }
                            // A single entry always goes to Trigger1 with its type as the
                            // condition, even if it was saved from Trigger2.
                            if (trigger_list.Count == 1)
                            {
                                comboBoxTrigger1.Items.Add(tags["tag"].ToString());
                                comboBoxTrigger1.SelectedItem = tags["tag"].ToString();
                                comboBoxCondition.SelectedItem = tags["type"].ToString();
                            }
                        }
                    }

                    // Each stored tag carries "data_type" and "m" objects and a four-element "s"
                    // scale array; all three are reparsed from their JSON text.
                    JArray tags_list = JArray.Parse(metadata["tags"].ToString());
                    foreach (JToken tag in tags_list)
                    {
                        JObject data_type = JObject.Parse(tag["data_type"].ToString());
                        JArray scale = JArray.Parse(tag["s"].ToString());
                        JObject mf = JObject.Parse(tag["m"].ToString());
                        // Builds the same 20-column order as listViewUpdatedTagList and as save
                        // reads it back: name, column type, property, format, address, Modbus
                        // type, endian, word order, size, function, multiplication factor, four
                        // scale values, m_t1, m_o, m_t2, m_o2, mode.
                        string[] col1Value = new string[] { tag["name"].ToString(),
                                                            data_type["s_t"].ToString(),
                                                            tag["property"].ToString(),
                                                            tag["format"].ToString(),
                                                            tag["address"].ToString(),
                                                            data_type["type"].ToString(),
                                                            data_type["endian"].ToString(),
                                                            data_type["word"].ToString(),
                                                            tag["size"].ToString(),
                                                            tag["f"].ToString(),
                                                            mf["m_c"].ToString(),
                                                            scale[0].ToString(),
                                                            scale[1].ToString(),
                                                            scale[2].ToString(),
                                                            scale[3].ToString(),
                                                            mf["m_t1"].ToString(),
                                                            mf["m_o"].ToString(),
                                                            mf["m_t2"].ToString(),
                                                            mf["m_o2"].ToString(),
                                                            tag["mode"].ToString()
                                                            };

                        ListViewItem item = new ListViewItem(col1Value);
                        // The item key is the tag name, so the ContainsKey check below drops a
                        // second tag with the same name.
                        item.Name = tag["name"].ToString();
                        item.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, 0);

                        if (!listViewUpdatedTagList.Items.ContainsKey(item.Name))
                        {
                            listViewUpdatedTagList.Items.Add(item);
                            listViewUpdatedTagList.Refresh();

                            cnt++;
                            lblcount.Text = cnt.ToString();
                            this.Refresh();

                        }
                    }
                }
            }
            else
            {
                // With an empty first dictionary and an UPDATE request, renames every row whose
                // first column equals "old_tagname" to "tagname"; both keys must already be in
                // ModbusRequest.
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        

        /// <summary>
        /// Applies the option combos to every selected row: each row is read into a dictionary,
        /// changed, rebuilt as a new 20-column item and swapped in at the position of each row with
        /// the same first-column text. A combo left at index -1 keeps that row's value, except the
        /// format, which becomes "none" unless both date and time formats are chosen.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            string name, stype, property, datatype, mode;
            // The scale columns are parsed with the current culture's decimal and group marks,
            // the same marks used on save and when the values are shown in the list.
            CultureInfo customCulture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            // With a culture using ',' as decimal mark, "0,5" parses to 0.5 and decimal.ToString
            // writes "0,5" back; decimal keeps its scale, so "1.50" stays "1.50" through the round
            // trip.
            customCulture.NumberFormat.NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            customCulture.NumberFormat.NumberGroupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            List<Dictionary<string, object>> TAGS = new List<Dictionary<string, object>>();
            if (listViewUpdatedTagList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem lvi in listViewUpdatedTagList.SelectedItems)
                {
                    Dictionary<string, object> tags = new Dictionary<string, object>();
                    tags["n"] = lvi.SubItems[0].Text;//name
                    tags["d"] = lvi.SubItems[1].Text;//stype
                    tags["property"] = lvi.SubItems[2].Text;
                    tags["format"] = lvi.SubItems[3].Text;
                    // The address column must hold an integer; the value is written back as the
                    // int's text.
                    tags["a"] = int.Parse(lvi.SubItems[4].Text);
                    tags["t"] = lvi.SubItems[5].Text;//datatype
                    tags["e"] = lvi.SubItems[6].Text;
                    tags["w"] = lvi.SubItems[7].Text;
                    tags["size"] = lvi.SubItems[8].Text;
                    tags["f"] = lvi.SubItems[9].Text;
                    tags["m_c"] = lvi.SubItems[10].Text;
                    // The scale columns must parse as numbers in these marks; any other text makes
                    // decimal.Parse throw.
                    tags["s1"] = decimal.Parse(lvi.SubItems[11].Text, customCulture);
                    tags["s2"] = decimal.Parse(lvi.SubItems[12].Text, customCulture);
                    tags["s3"] = decimal.Parse(lvi.SubItems[13].Text, customCulture);
                    tags["s4"] = decimal.Parse(lvi.SubItems[14].Text, customCulture);
                    tags["m_t1"] = lvi.SubItems[15].Text;
                    tags["m_o"] = lvi.SubItems[16].Text;
                    tags["m_t2"] = lvi.SubItems[17].Text;
                    tags["m_o2"] = lvi.SubItems[18].Text;
                    tags["mode"] = lvi.SubItems[19].Text;

                    // All selected rows are read first, so the list is not changed while
                    // SelectedItems is being enumerated.
                    TAGS.Add(tags);
                }
                foreach (Dictionary<string, object> tags in TAGS)
                {
                    //Updates List
                    name = tags["n"].ToString();
                    stype = tags["d"].ToString();
                    property = tags["property"].ToString();
                    datatype = tags["format"].ToString();
                    mode = tags["mode"].ToString();

                    // Only a chosen entry overrides; the combos are reset to -1 on load so nothing
                    // is applied until the user picks.
                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        stype = comboBoxColumnDataType.SelectedItem.ToString();

                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        property = comboBoxColumnProperty.SelectedItem.ToString();

                    // Each format entry is split at " > " and only the part before it is kept, so
                    // entries "A > x" and "B > y" give the format "A B".
                    if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                    {
                        string[] splitter = { " > " };
                        string[] valueDate = comboBoxDateFormat.SelectedItem.ToString().Split(splitter, StringSplitOptions.None);
                        string[] valueTime = comboBoxTimeFormat.SelectedItem.ToString().Split(splitter, StringSplitOptions.None);
                        datatype = valueDate[0] + " " + valueTime[0];
                    }
                    else
                        datatype = "none";

                    // Maps the combo text to the short codes LoadTags reads from the service: read
                    // to "r", write to "w", read+write to "r+w".
                    if (comboBoxMode.SelectedIndex >= 0)
                    {
                        if (comboBoxMode.SelectedItem.ToString() == "read")
                        {
                            mode = "r";
                        }
                        else if (comboBoxMode.SelectedItem.ToString() == "write")
                        {
                            mode = "w";
                        }
                        else if (comboBoxMode.SelectedItem.ToString() == "read+write")
                        {
                            mode = "r+w";
                        }
                    }

                    // Address and scale values come back through ToString, so they return to the
                    // text forms parsed above.
                    ListViewItem lvi = new ListViewItem(new string[] { name, stype, property, datatype, tags["a"].ToString(),
                                                                        tags["t"].ToString(),
                                                                        tags["e"].ToString(),
                                                                        tags["w"].ToString(),
                                                                        tags["size"].ToString(),
                                                                        tags["f"].ToString(),
                                                                        tags["m_c"].ToString(),
                                                                        tags["s1"].ToString(),
                                                                        tags["s2"].ToString(),
                                                                        tags["s3"].ToString(),
                                                                        tags["s4"].ToString(),
                                                                        tags["m_t1"].ToString(),
                                                                        tags["m_o"].ToString(),
                                                                        tags["m_t2"].ToString(),
                                                                        tags["m_o2"].ToString(),
                                                                        mode });
                    // Keeps the name key, so later ContainsKey checks in the add paths still find
                    // this row.
                    lvi.Name = name;
                    lvi.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, 0);

                    // Every row with the same first-column text is replaced, each by its own
                    // clone, at its old index, so the row order is unchanged.
                    for (int f = 0; f < listViewUpdatedTagList.Items.Count; f++)
                    {
                        if (listViewUpdatedTagList.Items[f].Text == lvi.Text)
                        {
                            listViewUpdatedTagList.Items.RemoveAt(f);
                            listViewUpdatedTagList.Items.Insert(f, (ListViewItem)lvi.Clone());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Saves the configuration. A failed check only marks the fields in red and stops.
        /// Otherwise every row becomes a tag dictionary, ModbusRequest gets the global fields and
        /// trigger data, and the JSON is uploaded synchronously while the loader runs on the
        /// worker.
        /// </summary>
        private void buttonNext__Click(object sender, EventArgs e)
        {
            // Trigger mode needs a condition and at least one trigger that is neither unselected
            // nor "None"; refresh-rate mode needs an interval. The tag list, table type, IP, slave
            // ID, device name and start address are needed in both modes.
            if (this.comboBoxMedatataType.SelectedIndex == -1 || this.textBoxClientIP.Text=="" || this.listViewUpdatedTagList.Items.Count <= 0 ||
                this.numericUpDownSlaveID.Text=="" || this.textBoxDeviceName.Text =="" || this.textBoxStart_address.Text == "" || (radioButtonRefreshRate.Checked && this.textBoxFrequency.Text=="") ||
                (radioButtonTriggers.Checked && ((this.comboBoxTrigger1.SelectedIndex == -1 && this.comboBoxTrigger2.SelectedIndex == -1) || (this.comboBoxTrigger1.Text=="None" && this.comboBoxTrigger2.Text == "None")|| this.comboBoxCondition.SelectedIndex == -1)))
            {
                //[effect] [screen] to mark individualy
                if (comboBoxMedatataType.SelectedIndex == -1)
                {
                    MetadataType = "";
                    labelTableType.ForeColor = Color.Red;
                }
                else
                    labelTableType.ForeColor = Color.Black;
                // Marked red whenever the interval is empty, even in trigger mode, although it
                // only blocks saving in refresh-rate mode.
                if(textBoxFrequency.Text=="")
                        labelFrequnecy.ForeColor = Color.Red;
                else
                    {
                        Frequency = textBoxFrequency.Text;
                        labelFrequnecy.ForeColor = Color.Black;
                }
                if (textBoxClientIP.Text == "")
                    labelClientIP.ForeColor = Color.Red;
                else
                {
                    ClientIP = textBoxClientIP.Text;
                    labelClientIP.ForeColor = Color.Black;
                }
                // NumericUpDown.Text is empty only when the user has cleared the box.
                if (numericUpDownSlaveID.Text == "")
                    labelSlaveID.ForeColor = Color.Red;
                else
                {
                    labelSlaveID.ForeColor = Color.Black;
                }
                if (textBoxDeviceName.Text == "")
                    labelDeviceName.ForeColor = Color.Red;
                else
                {
                    labelDeviceName.ForeColor = Color.Black;
                }
                if (radioButtonRefreshRate.Checked)
                {
                    if (textBoxFrequency.Text == "")
                        radioButtonRefreshRate.ForeColor = Color.Red;
                    else
                    {
                        Frequency = textBoxFrequency.Text;
                        radioButtonRefreshRate.ForeColor = Color.Black;
                    }
                }
                else if (radioButtonTriggers.Checked)
                {
                    if (comboBoxTrigger1.SelectedIndex == -1)
                    {
                        labelTrigger1.ForeColor = Color.Red;
                    }
                    else
                    {
                        labelTrigger1.ForeColor = Color.Black;
                    }
                    if (comboBoxTrigger2.SelectedIndex == -1)
                    {
                        labelTrigger2.ForeColor = Color.Red;
                    }
                    else
                    {
                        labelTrigger2.ForeColor = Color.Black;
                    }
                    if (comboBoxCondition.SelectedIndex == -1)
                    {
                        labelCondition.ForeColor = Color.Red;
                    }
                    else
                    {
                        labelCondition.ForeColor = Color.Black;
                    }
                }
                if (textBoxStart_address.Text != "")
                {
                    labelStart_address.ForeColor = Color.Black;
                }
                else
                {
                    labelStart_address.ForeColor = Color.Red;
                }
                
                // Only an empty tag list gets a message; the other failures are shown by the red
                // labels alone.
                if (listViewUpdatedTagList.Items.Count <= 0)
                    MessageBox.Show("Please add tags to save in metadata", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                 }
            else
            {
                // On save, numbers are parsed with the user's current culture. Editing in
                // buttonUpdateColumnDetails_Click uses the same decimal and group marks.
                CultureInfo culture = CultureInfo.GetCultureInfo(CultureInfo.CurrentCulture.Name);
                int errorLines = 1;
                if (errorLines == 1)
                {
                    // Disabled so the blocking request cannot be started twice; both the interval
                    // error return and the end of the request path enable it again.
                    buttonSave.Enabled = false;
                    List<Dictionary<string, object>> TAGS = new List<Dictionary<string, object>>();
                    SELECTEDTAGS.Clear();
                    // Every row in the list is sent, whether selected or not, in its current
                    // column order.
                    foreach (ListViewItem lvi in listViewUpdatedTagList.Items)
                    {
                        Dictionary<string, object> tags = new Dictionary<string, object>();
                        tags["n"] = lvi.SubItems[0].Text;//name
                        tags["d"] = lvi.SubItems[1].Text;//stype
                        tags["property"] = lvi.SubItems[2].Text;
                        tags["format"] = lvi.SubItems[3].Text;
                        tags["a"] = int.Parse(lvi.SubItems[4].Text);
                        tags["t"] = lvi.SubItems[5].Text;//datatype
                        tags["e"] = lvi.SubItems[6].Text;
                        // The word flag is derived from the endian and byte-swap columns, e.g.
                        // "big" and "little" give true.
                        tags["w"] = get_byteswap(lvi.SubItems[6].Text,lvi.SubItems[7].Text);
                        tags["size"] = lvi.SubItems[8].Text;
                        tags["f"] = lvi.SubItems[9].Text;
                        // Parsed with the current culture, so on a culture with ',' as decimal
                        // mark "0,5" gives 0.5.
                        tags["m_c"] = decimal.Parse(lvi.SubItems[10].Text, culture);
                        // Sent as the four-number "s" array that metadata reads back into the four
                        // scale columns.
                        List<decimal> scale = new List<decimal>()
                        {
                            decimal.Parse(lvi.SubItems[11].Text, culture),
                            decimal.Parse(lvi.SubItems[12].Text, culture),
                            decimal.Parse(lvi.SubItems[13].Text, culture),
                            decimal.Parse(lvi.SubItems[14].Text, culture)
                        };
                        tags["m_t1"] = lvi.SubItems[15].Text;
                        tags["m_o"] = lvi.SubItems[16].Text;
                        tags["m_t2"] = lvi.SubItems[17].Text;
                        tags["m_o2"] = lvi.SubItems[18].Text;
                        tags["s"] = scale;
                        tags["mode"] = lvi.SubItems[19].Text;
                        TAGS.Add(tags);
                    }
                    // global parameters used while saving

                    if (operationTypes == "UPDATE")
                    {
                        ModbusRequest["OperationType"] = operationTypes;
                    }
                    else
                        ModbusRequest["OperationType"] = "NEW";

                    
                    // A new save records the collection being created as "old_collection"; an
                    // update keeps whatever value the caller or the previous save left.
                    if (ModbusRequest["OperationType"].ToString() == "NEW")
                        ModbusRequest["old_collection"] = Collection;
                    ModbusRequest["tags"] = TAGS;
                    ModbusRequest["s"] = numericUpDownSlaveID.Value;
                    // Requires "gateway_name" in ModbusRequest, filled by metadata or the caller;
                    // a missing key throws before the request is sent.
                    ModbusRequest["p"] = ModbusRequest["gateway_name"].ToString();// project name
                    // Keeps the part after the first '-', e.g. "Alarm-Line-1" gives "Line-1".
                    ModbusRequest["table"] = Collection.Substring(Collection.IndexOf("-") + 1);
                    ModbusRequest["type"] = MetadataType;
                    ModbusRequest["i"] = ClientIP;
                    // Requires a "port" key whose value parses as an int; it is never set in this
                    // form.
                    ModbusRequest["prt"] = int.Parse(ModbusRequest["port"].ToString());
                    // The start address must be an integer; text such as "40001" becomes 40001.
                    ModbusRequest["st_a"] = int.Parse(textBoxStart_address.Text);
                    ModbusRequest["dt"] = comboBoxDeviceName.Text;
                    ModbusRequest["dn"] = textBoxDeviceName.Text;

                    //add trigger_data parameter
                    Dictionary<string, object> trigger_data = new Dictionary<string, object>();
                    // Refresh-rate mode sends {"type": "timed", "interval": n}.
                    if (radioButtonRefreshRate.Checked)
                    {
                        trigger_data["type"] = "timed";
                        // The interval must be a whole number. A value such as "2.5", which the
                        // key filter allows, is refused with a message.
                        int interval;
                        // "30" gives 30; "2.5" or "" fails and the save stops before anything is
                        // sent.
                        if (!int.TryParse(Frequency, out interval))
                        {
                            MessageBox.Show("Please enter a whole number as interval", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            buttonSave.Enabled = true;
                            return;
                        }
                        trigger_data["interval"] = interval;
                    }
                    else if (radioButtonTriggers.Checked)
                    {
                        // Builds the trigger list. Trigger1 A and Trigger2 B with condition Rising
                        // give [{A, main}, {B, Rising}]; only Trigger1 A gives [{A, Rising}]; only
                        // Trigger2 B gives [{B, Rising}].
                        List<Dictionary<string, object>> trigger_tags = new List<Dictionary<string, object>>();
                        Dictionary<string, object> tags = new Dictionary<string, object>();
                        // Trigger1 is used only when something is selected and it is not "None".
                        if (comboBoxTrigger1.SelectedIndex!= -1 && comboBoxTrigger1.SelectedItem.ToString() != "None")
                        {
                            tags["tag"] = comboBoxTrigger1.SelectedItem.ToString();
                            if (comboBoxTrigger2.SelectedIndex != -1 && comboBoxTrigger2.SelectedItem.ToString() != "None")
                            {
                                if (comboBoxTrigger2.SelectedItem.ToString() != "None" || comboBoxTrigger2.SelectedIndex == -1)
                                {
                                    tags["type"] = "main";
                                }
                                else
                                {
                                    tags["type"] = comboBoxCondition.SelectedItem.ToString();
                                }
                            }
                            else {tags["type"] = comboBoxCondition.SelectedItem.ToString(); }
                            trigger_tags.Add(tags);
                        }

                        // Trigger2 always gets the chosen condition as its type.
                        if (comboBoxTrigger2.SelectedIndex != -1 && comboBoxTrigger2.SelectedItem.ToString() != "None")
                        {
                            Dictionary<string, object> tags1 = new Dictionary<string, object>();
                            tags1["tag"] = comboBoxTrigger2.SelectedItem.ToString();
                            if (comboBoxTrigger1.SelectedIndex == -1 || comboBoxTrigger1.SelectedItem.ToString() != "None")
                            {
                                tags1["type"] = comboBoxCondition.SelectedItem.ToString();
                            }
                            else if(comboBoxTrigger1.SelectedItem.ToString() == "None" || comboBoxTrigger1.SelectedIndex == -1)
                            {
                                tags1["type"] = comboBoxCondition.SelectedItem.ToString();
                            }
                            trigger_tags.Add(tags1);
                        }
                        trigger_data["type"] = "triggered";
                        trigger_data["tags"] = trigger_tags;
                    }
                    ModbusRequest["trigger_data"] = trigger_data;

                    // The evacuation settings are copied only when the parent's ExportRequest has
                    // "dstype" equal to "Modbus"; that request must then also hold "evacuation".
                    if (ds.ExportRequest.ContainsKey("dstype"))
                    {
                        if (ds.ExportRequest["dstype"].ToString() == "Modbus")
                        {
                            ModbusRequest["evacuation"] = ds.ExportRequest["evacuation"];
                        }

                    }

                    // The full "type-name" value goes here, while "table" above holds the name
                    // alone.
                    ModbusRequest["collection"] = Collection;
                    ModbusRequest["dstype"] = "ABB-Modbus";

                    // WebClient.UploadString blocks the UI thread until the service answers; the
                    // loader on the worker thread is what stays responsive meanwhile.
                    using (var wb = new WebClient())
                    {
                        wb.Headers[HttpRequestHeader.ContentType] = "application/json";
                        var data = JsonConvert.SerializeObject(ModbusRequest, Formatting.Indented);
                        try
                        {

                            // A worker still busy from an earlier save is not restarted, and its
                            // loader stays in use.
                            if (!bw.IsBusy)
                                bw.RunWorkerAsync();
                            // Blocks the UI thread for one second, so the worker usually has the
                            // loader shown before the upload starts; if it has not, the Shown
                            // check in bw_DoWork closes it.
                            Thread.Sleep(1000);

                            Dictionary<string, object> jobject = new Dictionary<string, object>();
                            //POST request to create metadata.json of given Modbus Server
                            if (ModbusRequest["OperationType"].ToString() == "NEW")
                                jobject = JsonConvert.DeserializeObject<Dictionary<string, object>>(wb.UploadString(ModbusTargetURL + "/create_metadata", "POST", data));
                            else if (ModbusRequest["OperationType"].ToString() == "UPDATE")
                                jobject = JsonConvert.DeserializeObject<Dictionary<string, object>>(wb.UploadString(ModbusTargetURL + "/create_metadata", "PUT", data));

                            // The loader is closed on its own thread through closeLoader, which
                            // skips one that is already closed.
                            closeLoader();

                            bw.CancelAsync();
                            // The reply's "s" is compared case-insensitively, so a JSON true,
                            // which becomes "True" through ToString, counts as success.
                            string txt = jobject["s"].ToString();
                            if (txt.ToLower() == "true")
                            {
                                // On success the parent reloads its data source list so the new or
                                // changed collection appears there.
                                ds.LoadDataSources();
                                MessageBox.Show("Metadata are created successfully", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                                MessageBox.Show("Problem in creating metadata in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);


                        }
                        catch (Exception ex)
                        {
                            // Any failure during the request or while reading its reply also
                            // closes the loader before the message is shown.
                            closeLoader();

                            bw.CancelAsync();
                            MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        buttonSave.Enabled = true;
                        // Records the collection just sent as "old_collection", so a later update
                        // from this form refers to it.
                        ModbusRequest["old_collection"] = MetadataType+"-"+ModbusRequest["table"].ToString();
                        

                    }

                }
                else
                {
                    if (errorLines == 0)
                    {
                        MessageBox.Show("There must be atleast one sort column present in list.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (errorLines > 1)
                        MessageBox.Show("There are " + errorLines.ToString() + " sort columns in list, that must be only one", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Returns false only when the byte-swap column names the same order as the endian column:
        /// big/big and little/little give false, big/little and little/big give true. Any endian
        /// other than "big" is treated as little, so an empty endian with "little" also gives
        /// false.
        /// </summary>
        public bool get_byteswap(string endian_type, string byteswap_type)
        {
            bool byteswap = true;
            if (endian_type == "big")
            {
                if (byteswap_type == "big")
                    byteswap = false;
            }
            else
            {
                if (byteswap_type == "little")
                    byteswap = false;
            }
            return byteswap;
        }

        /// <summary>
        /// Keeps MetadataType in step with the table type combo, which Collection and the save
        /// request read.
        /// </summary>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            MetadataType = comboBoxMedatataType.SelectedItem.ToString();
            textBoxCollectionName.Text = textBoxCollectionName.Text;
        }

        /// <summary>
        /// Maps a Modbus data type to the column type shown in the list: the listed numeric types
        /// give "number", "bits" gives "bool" and anything else, matched case-sensitively, gives
        /// "text", so "Float32" is "text". Only "bool" rows are offered as triggers.
        /// </summary>
        public string parse_datatype(string datatype)
        {
            //['float32','float64','int16','int32','uint16','uint32',hex,int64,uint64,bits]
            if (datatype == "float32" || datatype == "float64" || datatype == "int16" || datatype == "int32" ||
                datatype == "uint16" || datatype == "uint32" || datatype == "uint64" || datatype == "int64" ||
                datatype == "hex")
                return "number";
            else if (datatype == "bits")
                return "bool";
            else
                return "text";
        }
        /// <summary>
        /// Copies the selected source rows into the updated list. The source has 18 columns with
        /// the index first; the new row drops the index, puts the name first, inserts the column
        /// type from parse_datatype and "none" for property and format, then appends source columns
        /// 2 to 17, giving the 20 columns save reads.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            int selectedItems = this.listViewSourceTagList.SelectedItems.Count;
            try
            {
                if (selectedItems > 0)
                {
                        foreach (ListViewItem l in this.listViewSourceTagList.SelectedItems)
                        {
                            int selectedIndex = l.Index;

                                string[] col1Value = new string[] { listViewSourceTagList.Items[selectedIndex].SubItems[1].Text.ToString(),
                                                                    parse_datatype(listViewSourceTagList.Items[selectedIndex].SubItems[3].Text.ToString()),
                                                                    "none",
                                                                    "none",
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[2].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[3].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[4].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[5].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[6].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[7].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[8].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[9].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[10].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[11].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[12].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[13].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[14].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[15].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[16].Text.ToString(),
                                                                    listViewSourceTagList.Items[selectedIndex].SubItems[17].Text.ToString()
                                                                };

                                ListViewItem item = new ListViewItem(col1Value);
                                // The tag name is the key used by ContainsKey, so adding the same
                                // tag twice keeps one row and raises cnt once.
                                item.Name = listViewSourceTagList.Items[selectedIndex].SubItems[1].Text.ToString();
                                item.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, 0);

                                if (!listViewUpdatedTagList.Items.ContainsKey(item.Name))
                                    {
                                        listViewUpdatedTagList.Items.Add(item);
                                        listViewUpdatedTagList.Refresh();

                                        cnt++;
                                        lblcount.Text = cnt.ToString();
                                        this.Refresh();
                                }

                            }
                    
                    listViewUpdatedTagList.Refresh();
                }
                else
                    MessageBox.Show("Please Select Tag to Add");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds every row now shown in the source list with the same mapping as buttonAdd_Click;
        /// when a search filter is active, only the matching rows are added.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            try{
                for (int i = 0; i < listViewSourceTagList.Items.Count; i++)
                {

                        string[] col1Value = new string[] { listViewSourceTagList.Items[i].SubItems[1].Text.ToString(),
                                                                    parse_datatype(listViewSourceTagList.Items[i].SubItems[3].Text.ToString()),
                                                                    "none",
                                                                    "none",
                                                                    listViewSourceTagList.Items[i].SubItems[2].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[3].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[4].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[5].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[6].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[7].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[8].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[9].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[10].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[11].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[12].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[13].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[14].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[15].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[16].Text.ToString(),
                                                                    listViewSourceTagList.Items[i].SubItems[17].Text.ToString()
                                                                };

                        ListViewItem item = new ListViewItem(col1Value);
                        item.Name = listViewSourceTagList.Items[i].SubItems[1].Text.ToString();
                        item.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, 0);

                    // Rows whose name is already present are skipped, so pressing Add All twice
                    // adds nothing new.
                    if (!listViewUpdatedTagList.Items.ContainsKey(item.Name))
                        {
                            listViewUpdatedTagList.Items.Add(item);
                            listViewUpdatedTagList.Refresh();

                        cnt++;
                        lblcount.Text = cnt.ToString();
                        this.Refresh();

                    }
                    }
                    listViewUpdatedTagList.Refresh();
            }
            catch (Exception ExceptionObj)
                {
                    MessageBox.Show(ExceptionObj.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }

        /// <summary>
        /// Collects the ToString text of each selected row, which for a ListViewItem is
        /// "ListViewItem: " followed by its first-column text, then scans the list and removes rows
        /// with equal text, lowering cnt once per removed row.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            List<string> itemsToRemove = new List<string>();
            foreach (Object obj in listViewUpdatedTagList.SelectedItems)
            {
                // Rows whose text holds "Date_Time", such as the one Date_time adds, are left in
                // place.
                if (!obj.ToString().Contains("Date_Time"))
                {
                    itemsToRemove.Add(obj.ToString());
                }
            }

            foreach (string itr in itemsToRemove)
            {
                for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                {
                    if (listViewUpdatedTagList.Items[i].ToString() == itr)
                    {
                        listViewUpdatedTagList.Items.RemoveAt(i);

                            cnt--;
                            lblcount.Text = cnt.ToString();
                            this.Refresh();

                    }
                    
                }
            }

            listViewUpdatedTagList.Refresh();

        }
        
        
        /// <summary>
        /// Resolves the URLs and, when the caller marked the request "new" under the lowercase key
        /// "operationtype", starts in refresh-rate mode with the IP and interval taken from
        /// "ip_address" and "timeout". It then binds the option combos and starts loading the
        /// device list.
        /// </summary>
        private void Connector_Load(object sender, EventArgs e)
        {

            targetUrl();
            if (ModbusRequest.ContainsKey("operationtype"))
            if (ModbusRequest["operationtype"].ToString().ToLower() == "new")
            {
                radioButtonRefreshRate.Checked = true;
                //set default client_ip address
                textBoxClientIP.Text = ModbusRequest["ip_address"].ToString();
                textBoxFrequency.Text = ModbusRequest["timeout"].ToString();
            }

            // Binding a DataSource selects its first item, so each combo is set back to -1;
            // otherwise buttonUpdateColumnDetails would apply that first item to every row it
            // touches.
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

            // Starts the async load without waiting; the handler returns at its first await and
            // the combo fills later.
            load_devices();
            // Set here so the evacuation link can read "dstype" before any save.
            ModbusRequest["dstype"] = "ABB-Modbus";
        }

        /// <summary>
        /// Gets the device type names and refills the device combo; an empty list leaves the
        /// existing items. In edit mode it reselects device_name, which in turn loads that device's
        /// tags.
        /// </summary>
        public async void load_devices()
        {
            try
            {
            var response = await httpClient.GetAsync(TargetURL + "/modbus-device-list/");
            var responseString = await response.Content.ReadAsStringAsync();
            device_list.Clear();
            device_list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(responseString);
            if(device_list.Count > 0)
            {
                comboBoxDeviceName.Items.Clear();
                foreach(string device in device_list)
                {
                    comboBoxDeviceName.Items.Add(device);
                }
            }
            // Reselecting fires comboBoxDeviceName_SelectedIndexChanged, so the source list is
            // reloaded for the edited device.
            if (device_operation == "edit")
            {
                comboBoxDeviceName.SelectedItem = device_name;
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the whole updated list with one row: "Date_Time", type "time", property "sort",
        /// format "none". The row has four columns and no name key, and cnt is not changed.
        /// </summary>
        public void Date_time()
        {
            listViewUpdatedTagList.Items.Clear();
            //Date-Time
            string stype, pty, df, tf;
            stype = "Date_Time";
            df = "time";
            pty = "sort";
            tf = "none";
            

            ListViewItem item = new ListViewItem(new string[] { stype, df, pty, tf});
        
            listViewUpdatedTagList.Items.Add(item);
        }

              /// <summary>
              /// Clears every row, including one added by Date_time, and resets the counter to 0.
              /// </summary>
              private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
              this.listViewUpdatedTagList.Items.Clear();
            cnt = 0;
            lblcount.Text = cnt.ToString();
            this.Refresh();
        }
        
        #region Export Data Code
        /// <summary>
        /// TargetURL is rebuilt from the parent's static BelmeTor.TARGETURL on each call, so it
        /// follows any change made there.
        /// </summary>
        public void targetUrl()
        {
            TargetURL = BelmeTor.TARGETURL +"/modbus_abb";
            // The save service is always at this fixed local address, whatever the parent's URL
            // is.
            ModbusTargetURL = "http://localhost:60030/connector/modbus";
        }
        #endregion

        #region Search and Double Click Event
        /// <summary>
        /// Opens the evacuation dialog, passing the names of all rows whose column type is "time",
        /// the data source type, the operation type and any evacuation settings already in
        /// ModbusRequest.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
          
                ExportImport_Evacuation d = new ExportImport_Evacuation(ds);
                foreach (ListViewItem item in listViewUpdatedTagList.Items)
                {
                    if (item.SubItems[1].Text == "time")
                    {
                        d.timekey.Add(item.SubItems[0].Text);
                    }
                }
                d.Request["dstype"] = ModbusRequest["dstype"];
                d.Request["operationtype"] = operationTypes;
                if (ModbusRequest.ContainsKey("evacuation")) d.Request["evacuation"] = ModbusRequest["evacuation"];
                d.ShowDialog();
            
        }

        /// <summary>
        /// Rebuilds the source list from the hidden full copy, keeping rows whose name column
        /// contains the search text, case-insensitively. With '*' each piece must appear somewhere
        /// in any order, so "temp*1" matches both "Temp_Zone1" and "Zone1_Temp"; an empty piece
        /// such as the one after a trailing '*' always matches. Blank text restores all rows.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxSearch.Text.Trim() != "")
                {
                    
                    // A local counter that hides the cnt field, so filtering never changes the tag
                    // count label.
                    int cnt = 0;
                    
                    listViewSourceTagList.Items.Clear();
                    foreach (ListViewItem ld in listView.Items)
                    {
                    if (textBoxSearch.Text.ToLower().Contains("*"))
                    {
                        ListView tempView = new ListView();
                        string[] arr = textBoxSearch.Text.ToLower().Split('*');
                        // The clone goes into a throwaway ListView only to read its name column;
                        // the row itself is cloned again when it is inserted.
                        tempView.Items.Add((ListViewItem)ld.Clone());
                        bool match = false;
                        foreach (string s in arr)
                        {
                            if (tempView.Items[0].SubItems[1].Text.ToLower().Contains(s))
                            {
                                match = true;
                            }
                            else
                            {
                                match = false;
                                break;
                            }
                        }
                        if (match)
                        {
                            // Inserting at the running count keeps the original order; clones are
                            // needed because a ListViewItem can belong to only one ListView.
                            listViewSourceTagList.Items.Insert(cnt, (ListViewItem)ld.Clone());
                            cnt++;
                        }
                    }
                    else
                    {
                        if (ld.SubItems[1].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                        {
                            listViewSourceTagList.Items.Insert(cnt, (ListViewItem)ld.Clone());
                            cnt++;
                        }
                    }
                }
                
            }
                else
                {
                    int cnt = 0;
                    
                    listViewSourceTagList.Items.Clear();
                    foreach (ListViewItem ld in listView.Items)
                    {
                        listViewSourceTagList.Items.Insert(cnt, (ListViewItem)ld.Clone());
                        cnt++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Posts the device name to modbus-get_tags and fills the source list with one 18-column
        /// row per tag, numbered from 1. It then records each tag in TagList, copies every row into
        /// the hidden listView for searching and loads the tag names as autocomplete entries.
        /// </summary>
        public async void LoadTags(string devive_name)
        {
            try
            {
                // Both the visible list and TagList start empty, so tags from a previously
                // selected device do not remain.
                listViewSourceTagList.Items.Clear();
                TagList.Clear();
                JObject o = new JObject();
                o.Add("device_name", devive_name);
                var content = JsonConvert.SerializeObject(o, Formatting.Indented);
                var response = await httpClient.PostAsync(TargetURL + "/modbus-get_tags/",
                                              new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                this.ConnectorList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                int i = 1;
                foreach (Dictionary<string, object> request in this.ConnectorList)
                {
                    // Tags without a "mode" key are shown as read-only, "r".
                    string mode = "r";
                    if(request.ContainsKey("mode"))
                    {
                        mode = request["mode"].ToString();
                    }
                    else
                        mode = "r";
                    // Column order matches the source list header: index, name, register address,
                    // data type, endian, byte swap, size, function call, multiplication factor,
                    // four scale values, m_t1, m_o, m_t2, m_o2, mode.
                    ListViewItem item = new ListViewItem(new string[]
                    {
                        i.ToString(),
                        request["name"].ToString(),
                        request["register_address"].ToString(),
                        request["datatype"].ToString(),
                        request["endian"].ToString(),
                        request["byteswap"].ToString(),
                        request["size"].ToString(),
                        request["function_call"].ToString(),
                        request["m_c"].ToString(),
                        request["signal_Min"].ToString(),
                        request["signal_Max"].ToString(),
                        request["Measuring_Min"].ToString(),
                        request["Measuring_Max"].ToString(),
                        request["m_t1"].ToString(),
                        request["m_o"].ToString(),
                        request["m_t2"].ToString(),
                        request["m_o2"].ToString(),
                        mode
                    });

                    item.Name = request["name"].ToString();
                    if (!listViewSourceTagList.Items.Contains(item))
                        listViewSourceTagList.Items.Add(item);
                    i++;

                    // Tags with the same name keep only the last dictionary.
                    TagList[request["name"].ToString()] = request;
                }
                // The hidden copy is rebuilt from the visible rows, each a clone, because a
                // ListViewItem cannot sit in two ListViews at once.
                listView.Items.Clear();
                AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                foreach (ListViewItem Newitem in listViewSourceTagList.Items)
                {
                    listView.Items.Insert(Newitem.Index, (ListViewItem)Newitem.Clone());
                    acsc.Add(Newitem.SubItems[1].Text);
                }
                textBoxSearch.AutoCompleteCustomSource = acsc;
                listViewSourceTagList.Refresh();
                listViewSourceTagList.Text = "";
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the device dialog modally for a new device; device_operation is set to "new" so
        /// load_devices does not reselect a device afterwards.
        /// </summary>
        private void labelAddDevice_Click(object sender, EventArgs e)
        {
            Modbus_ABB_Device_Configuration frm = new Modbus_ABB_Device_Configuration(this);
            frm.device_details["operation"] = device_operation = "new";
            frm.ShowDialog();
        }

        /// <summary>
        /// Editing needs a device type in the combo; its name is stored so load_devices can
        /// reselect it once the list is reloaded.
        /// </summary>
        private void labelEditDevice_Click(object sender, EventArgs e)
        {
            if(comboBoxDeviceName.Text!="")
            {
                Modbus_ABB_Device_Configuration frm = new Modbus_ABB_Device_Configuration(this);
                frm.device_details["operation"] = device_operation = "edit";
                frm.device_details["device_name"] = device_name = comboBoxDeviceName.Text;
                frm.ShowDialog();
            }
            
        }

        /// <summary>
        /// Index -1 and empty names are ignored; any other selection reloads the source list for
        /// that device.
        /// </summary>
        private void comboBoxDeviceName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(comboBoxDeviceName.SelectedIndex == -1)
            {
            }
            else if(comboBoxDeviceName.SelectedItem.ToString()!="")
            {
                LoadTags(comboBoxDeviceName.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Rebuilds Trigger1 from the updated list: "None" first, then the name of each row whose
        /// column type is "bool", each once. Clearing the items drops the current selection, so the
        /// user picks again after each rebuild.
        /// </summary>
        public void TriggerComboBoxList()
        {
            //Tags whose data_type is bool will be added as trigger condition
            try{
                comboBoxTrigger1.Items.Clear();
                for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                {
                    if(!comboBoxTrigger1.Items.Contains("None"))
                        comboBoxTrigger1.Items.Add("None");
                    if (listViewUpdatedTagList.Items[i].SubItems[1].Text == "bool")
                    {
                        if (!comboBoxTrigger1.Items.Contains(listViewUpdatedTagList.Items[i].SubItems[0].Text))
                            comboBoxTrigger1.Items.Add(listViewUpdatedTagList.Items[i].SubItems[0].Text);
                    }
                }
                    // The combo is empty only when the updated list has no rows, because "None" is
                    // added as soon as one row exists; the form then falls back to refresh-rate
                    // mode.
                    if (comboBoxTrigger1.Items.Count <= 0)
                    {
                        radioButtonRefreshRate.Checked = true;
                    }
                }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same rebuild as TriggerComboBoxList for Trigger2, without the fallback to refresh-rate
        /// mode.
        /// </summary>
        public void TriggerComboBoxList_2()
        {
            //Tags whose data_type is bool will be added as trigger condition
            try
            {
                comboBoxTrigger2.Items.Clear();
                for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                {
                    if (!comboBoxTrigger2.Items.Contains("None"))
                        comboBoxTrigger2.Items.Add("None");

                    if (listViewUpdatedTagList.Items[i].SubItems[1].Text == "bool")
                    {
                        if (!comboBoxTrigger2.Items.Contains(listViewUpdatedTagList.Items[i].SubItems[0].Text))
                            comboBoxTrigger2.Items.Add(listViewUpdatedTagList.Items[i].SubItems[0].Text);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The choices are rebuilt on every click, so they follow rows added or removed since the
        /// last click.
        /// </summary>
        private void comboBoxTrigger1_Click(object sender, EventArgs e)
        {
            TriggerComboBoxList();
        }

        /// <summary>
        /// Switching modes enables the interval box in refresh-rate mode, or the two trigger combos
        /// and the condition combo in trigger mode. The two radio handlers set the same states, so
        /// the result is the same whichever of them fires first.
        /// </summary>
        private void radioButtonRefreshRate_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRefreshRate.Checked)
            {
                textBoxFrequency.Enabled = true;
                comboBoxTrigger1.Enabled = false;
                comboBoxTrigger2.Enabled = false;
                comboBoxCondition.Enabled = false;
            }
            else
            {
                textBoxFrequency.Enabled = false;
                comboBoxTrigger1.Enabled = true;
                comboBoxTrigger2.Enabled = true;
                comboBoxCondition.Enabled = true;
            }
        }

        private void radioButtonTriggers_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonTriggers.Checked)
            {
                textBoxFrequency.Enabled = false;
                comboBoxTrigger1.Enabled = true;
                comboBoxTrigger2.Enabled = true;
                comboBoxCondition.Enabled = true;
            }
            else
            {
                textBoxFrequency.Enabled = true;
                comboBoxTrigger1.Enabled = false;
                comboBoxTrigger2.Enabled = false;
                comboBoxCondition.Enabled = false;
            }
        }
        /// <summary>
        /// The designer sets OwnerDrawFixed, so every entry must be drawn here: background, text
        /// and focus box. The highlighted entry also shows its full text in a tooltip, which helps
        /// with names too long for the 128-pixel-wide combo.
        /// </summary>
        private void comboBoxTrigger1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if(comboBoxTrigger1.Items.Count>0)
            {
                if (e.Index != -1)
                {
                    // tool tip popup displaying automatically
                    toolTip1.AutoPopDelay = 5000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 100;
                    toolTip1.AutomaticDelay = 500;

                    //ToolTip1 [X location, Y Location ]
                    Point point = new Point(comboBoxTrigger1.Location.X + 120, comboBoxTrigger1.Location.Y + comboBoxTrigger1.Height + (30 + (e.Index * 10)));

                    string text = comboBoxTrigger1.GetItemText(comboBoxTrigger1.Items[e.Index]);
                    e.DrawBackground();
                    using (SolidBrush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(text, e.Font, br, e.Bounds);
                    }

                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        // Shown at the bottom-right corner of the entry being drawn, measured from
                        // the combo's own client area.
                        toolTip1.Show(text, comboBoxTrigger1, e.Bounds.Right, e.Bounds.Bottom);
                    }
                    e.DrawFocusRectangle();
                }
            }
        }

        /// <summary>
        /// Without this the tooltip for the last highlighted entry stays visible after the
        /// drop-down closes.
        /// </summary>
        private void comboBoxTrigger1_DropDownClosed(object sender, EventArgs e)
        {
            //close the tool tip box
            toolTip1.Hide(comboBoxTrigger1);
        }

        private void comboBoxTrigger2_Click(object sender, EventArgs e)
        {
            TriggerComboBoxList_2();
        }

        /// <summary>
        /// Same drawing and tooltip as comboBoxTrigger1_DrawItem, for Trigger2.
        /// </summary>
        private void comboBoxTrigger2_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (comboBoxTrigger2.Items.Count > 0)
            {
                if (e.Index != -1)
                {
                    // tool tip popup displaying automatically
                    toolTip1.AutoPopDelay = 5000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 100;
                    toolTip1.AutomaticDelay = 500;

                    //ToolTip1 [X location, Y Location ]
                    Point point = new Point(comboBoxTrigger2.Location.X + 120, comboBoxTrigger2.Location.Y + comboBoxTrigger2.Height + (30 + (e.Index * 10)));

                    string text = comboBoxTrigger2.GetItemText(comboBoxTrigger2.Items[e.Index]);
                    e.DrawBackground();
                    using (SolidBrush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(text, e.Font, br, e.Bounds);
                    }

                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        toolTip1.Show(text, comboBoxTrigger2, e.Bounds.Right, e.Bounds.Bottom);
                    }
                    e.DrawFocusRectangle();
                }
            }
        }

        private void comboBoxTrigger2_DropDownClosed(object sender, EventArgs e)
        {
            toolTip1.Hide(comboBoxTrigger2);
        }
    }
}
