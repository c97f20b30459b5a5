/*
 * Lets a user build or edit one Modbus data-source record in a dialog and sends it to a local
 * collector service. On load, targetUrl sets the service addresses, the lower combos are bound,
 * device types are fetched and a fixed device_name row is added; in UPDATE mode ModbusTag calls
 * metadata, which refills the controls from the stored record. Choosing a device type calls
 * LoadTags, which fills the source list and an unfiltered copy used by the search box, and the add
 * buttons copy rows into the 21-cell target list, whose cells the update and save handlers read by
 * index. ModbusRequest is the state shared across these steps: the caller supplies keys such as
 * port, metadata adds gateway_name and evacuation, and the save handler fills the rest and uploads
 * it as POST for NEW or PUT for UPDATE. During that synchronous upload a BackgroundWorker shows a
 * loader on its own thread, which closeLoader dismisses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;

namespace BelmeTor
{
    /* Modbus Connector 
     * New / Update
     */
    public class Modbus_datasource : Form
    {
        /// <summary>
        /// One HttpClient is shared by every instance of this dialog, so all of them use the same
        /// timeout and connection pool.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// Frequency and ClientIP keep no state of their own: they read and write the text boxes,
        /// so code that sets them changes what the user sees. The save handler parses Frequency as
        /// the interval and sends ClientIP as "i".
        /// </summary>
        public string Frequency { get => textBoxFrequency.Text; set => textBoxFrequency.Text = value; }

        public string ClientIP { get => textBoxClientIP.Text; set => textBoxClientIP.Text = value; }

        public string strDateTimeFormat;

        /// <summary>
        /// Static, so every open dialog shares the last value set by targetUrl. It is the base for
        /// get-metadata, modbus-device-list and modbus-get_tags.
        /// </summary>
        public static string TargetURL;

        /// <summary>
        /// Base address of the local collector; the save handler appends /create_metadata to it.
        /// Static like TargetURL and set in the same call.
        /// </summary>
        public static string ModbusTargetURL;

        /// <summary>
        /// Read back as type-name. Example: MetadataType "Alarm" and name "line1" give
        /// "Alarm-line1". Before any type is chosen MetadataType is null, which concatenates as
        /// empty, giving "-line1". The setter writes only the name box, so assigning "Alarm-line1"
        /// and reading it back with type Alarm gives "Alarm-Alarm-line1".
        /// </summary>
        public string Collection
        {
            get { return MetadataType + "-" + textBoxCollectionName.Text; }
            set { textBoxCollectionName.Text = value; }
        }

        /// <summary>
        /// Set by the metadata-type combo's selection handler and cleared to "" when save
        /// validation finds no type. It is the prefix of Collection and is sent as "type".
        /// </summary>
        public string MetadataType;

        public string Collectonname;

        /// <summary>
        /// Request body shared by every step. It is posted as-is to get-metadata, read by
        /// Connector_Load for operationtype, ip_address and timeout, extended by metadata with
        /// gateway_name and evacuation, and finally filled and uploaded by the save handler. Keys
        /// are case-sensitive, so "operationtype" read at load and "OperationType" written at save
        /// are separate entries.
        /// </summary>
        public Dictionary<string, object> ModbusRequest = new Dictionary<string, object>();

        public Dictionary<string, object> ModbusDeleteRequest = new Dictionary<string, object>();

        /// <summary>
        /// Raw tag dictionaries from the last LoadTags, keyed by tag name; a later tag with the
        /// same name replaces the earlier one.
        /// </summary>
        public Dictionary<string, object> TagList = new Dictionary<string, object>();

        /// <summary>
        /// Deserialized reply of the last modbus-get_tags call, one dictionary per tag in the order
        /// the service returned them.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();

        List<Dictionary<string, object>> SELECTEDTAGS = new List<Dictionary<string, object>>();

        /// <summary>
        /// Replaced as a whole by the device-list reply in load_devices.
        /// </summary>
        public List<string> device_list = new List<string>();

        /// <summary>
        /// device_operation becomes "new" or "edit" through the add and edit device links; with
        /// "edit", load_devices reselects device_name once the device list has been fetched again.
        /// </summary>
        public string device_operation = "";
        public string device_name = "";

        /// <summary>
        /// Number shown in lblcount. The add paths raise it only when a row is really added, remove
        /// lowers it once per removed row, and remove-all sets it to 0.
        /// </summary>
        private int cnt = 0;

        /// <summary>
        /// One tooltip serves both trigger combos: each DrawItem handler shows it for the
        /// highlighted item and each DropDownClosed handler hides it.
        /// </summary>
        ToolTip toolTip1 = new ToolTip();

        /// <summary>
        /// Holds the operationType given to ModbusTag. Only the exact text "UPDATE" makes the save
        /// a PUT; anything else, including "", saves as NEW. It is also handed to the evacuation
        /// dialog.
        /// </summary>
        public string operationTypes = "";

        /// <summary>
        /// The owning BelmeTor: its ExportRequest may supply evacuation on save, its
        /// LoadDataSources is called after a successful save, and it is passed on to the evacuation
        /// dialog.
        /// </summary>
        BelmeTor ds = null;

        /// <summary>
        /// A ListView not placed on the form that keeps the unfiltered tag rows from LoadTags. The
        /// search handler rebuilds listViewSourceTagList from clones of these rows, so filtering
        /// never loses tags.
        /// </summary>
        public ListView listView = new ListView();

        /// <summary>
        /// Runs bw_DoWork, which only hosts the loader dialog; the upload itself runs on the UI
        /// thread.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();

        /// <summary>
        /// Replaced by each bw_DoWork run, so closeLoader acts on whichever loader was created
        /// last.
        /// </summary>
        loader loader = new loader();

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelColumnDetails;
        private System.Windows.Forms.ComboBox comboBoxColumnDataType;
        private System.Windows.Forms.ComboBox comboBoxColumnProperty;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.Label labelColumnProperty;
        private System.Windows.Forms.Button buttonUpdateColumnDetails;
        private System.Windows.Forms.Label labelDateTimeFormat;
        private System.Windows.Forms.Label labelTimeFormat;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonAddAll;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Label labelUpdatedColumnDetails;
        private System.Windows.Forms.Button buttonRemoveAll;
        private System.Windows.Forms.ListView listViewUpdatedTagList;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chProperty;
        private System.Windows.Forms.ColumnHeader chFormat;
        private System.Windows.Forms.ColumnHeader chregister_address;
        private System.Windows.Forms.ColumnHeader chdatatype;
        private System.Windows.Forms.ColumnHeader chsize;
        private System.Windows.Forms.ColumnHeader chendian;
        private System.Windows.Forms.ColumnHeader chbyteswap;
        private System.Windows.Forms.ColumnHeader chfunction_call;
        private System.Windows.Forms.ColumnHeader chmultiplication_factor;
        private System.Windows.Forms.ColumnHeader chsignal_Min;
        private System.Windows.Forms.ColumnHeader chSignal_Max;
        private System.Windows.Forms.ColumnHeader chMeasuring_Min;
        private System.Windows.Forms.ColumnHeader chMeasuring_Max;
        private System.Windows.Forms.ListView listViewSourceTagList;
        private System.Windows.Forms.ColumnHeader tagname;
        private System.Windows.Forms.ColumnHeader register_address;
        private System.Windows.Forms.ColumnHeader datatype;
        private System.Windows.Forms.ColumnHeader size;
        private System.Windows.Forms.ColumnHeader endian;
        private System.Windows.Forms.ColumnHeader byteswap;
        private System.Windows.Forms.ColumnHeader function_call;
        private System.Windows.Forms.ColumnHeader multiplication_factor;
        private System.Windows.Forms.ColumnHeader signal_Min;
        private System.Windows.Forms.ColumnHeader Signal_Max;
        private System.Windows.Forms.ColumnHeader Measuring_Min;
        private System.Windows.Forms.ColumnHeader Measuring_Max;
        private System.Windows.Forms.ComboBox comboBoxTimeFormat;
        private System.Windows.Forms.ComboBox comboBoxDateFormat;
        private System.Windows.Forms.ColumnHeader TagSize;
        private System.Windows.Forms.Label labelFrequnecy;
        private System.Windows.Forms.TextBox textBoxClientIP;
        private System.Windows.Forms.Label labelClientIP;
        private System.Windows.Forms.Label labelTableType;
        private System.Windows.Forms.Label labelCollectionName;
        private System.Windows.Forms.ComboBox comboBoxMedatataType;
        private System.Windows.Forms.TextBox textBoxCollectionName;
        private System.Windows.Forms.TextBox textBoxFrequency;
        private System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.Label lblcount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLabelEvacuate;
        private System.Windows.Forms.ComboBox textBoxSearch;
        private System.Windows.Forms.Label labelSearch;
        private System.Windows.Forms.TextBox textBoxDeviceName;
        private System.Windows.Forms.Label labelSlaveID;
        private System.Windows.Forms.ComboBox comboBoxDeviceName;
        private System.Windows.Forms.Label labelDeciveName;
        private System.Windows.Forms.Label labelAddDevice;
        private System.Windows.Forms.Label labelEditDevice;
        private System.Windows.Forms.ColumnHeader index;
        private System.Windows.Forms.NumericUpDown numericUpDownSlaveID;
        private System.Windows.Forms.Label labelTrigger2;
        private System.Windows.Forms.Label labelTrigger1;
        private System.Windows.Forms.Label labelCondition;
        private System.Windows.Forms.ComboBox comboBoxCondition;
        private System.Windows.Forms.ComboBox comboBoxTrigger2;
        private System.Windows.Forms.ComboBox comboBoxTrigger1;
        private System.Windows.Forms.RadioButton radioButtonRefreshRate;
        private System.Windows.Forms.RadioButton radioButtonTriggers;
        private System.Windows.Forms.ColumnHeader chm_t1;
        private System.Windows.Forms.ColumnHeader chm_o;
        private System.Windows.Forms.ColumnHeader chm_t2;
        private System.Windows.Forms.ColumnHeader chm_o2;
        private System.Windows.Forms.ColumnHeader m_t1;
        private System.Windows.Forms.ColumnHeader m_o1;
        private System.Windows.Forms.ColumnHeader m_t2;
        private System.Windows.Forms.ColumnHeader m_o2;
        private System.Windows.Forms.ColumnHeader mode;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.ColumnHeader chMode;
        private System.Windows.Forms.ColumnHeader chDependent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxWbTag;

        /// <summary>
        /// Builds the form, then stores the owning BelmeTor, whose ExportRequest and
        /// LoadDataSources are used when saving.
        /// </summary>
        public Modbus_datasource(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                // The designer already sets Icon from resources, so when the file next to the
                // executable is missing or unreadable the exception is ignored and that icon
                // stays.
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            ds = d;
            // HttpClient lets Timeout be set only before its first request. The comparison skips
            // the assignment when an earlier instance already set 30 minutes, so a second dialog
            // does not touch the property on a client that has already been used.
            if (httpClient.Timeout != TimeSpan.FromMinutes(30))
                httpClient.Timeout = TimeSpan.FromMinutes(30);

            // CancelAsync throws InvalidOperationException unless this is true, and both
            // closeLoader and the save handler call it.
            bw.WorkerSupportsCancellation = true;
            // Wired once here; the save handler calls RunWorkerAsync only when the worker is idle,
            // so one loader runs at a time.
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
        }
        /// <summary>
        /// Runs on the worker thread. It shows the loader as a modal dialog there, so the loader
        /// has its own message loop while the UI thread is blocked in the synchronous upload. The
        /// save handler closes it through closeLoader.
        /// </summary>
        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A fresh loader per run; the field is updated before ShowDialog so that
                // closeLoader can find this instance.
                loader = new loader();
                // Covers the case where closeLoader ran before this loader had a window handle:
                // its BeginInvoke was skipped, but CancellationPending is already set, so the
                // loader closes itself as soon as it appears.
                loader.Shown += (s, a) => { if (bw.CancellationPending) ((Form)s).Close(); };
                // ShowDialog blocks this worker thread and runs a message loop for the loader
                // until it is closed; any exception is swallowed and the worker just ends.
                loader.ShowDialog();
            }
            catch { }
        }
        /// <summary>
        /// Cancels the worker and closes the current loader on its own thread. A loader not shown
        /// yet closes itself when shown.
        /// </summary>
        private void closeLoader()
        {
            // Sets CancellationPending first, so a loader that is shown later sees it in its Shown
            // handler.
            bw.CancelAsync();
            // Copied to a local so the checks and the delegate refer to the same instance even if
            // bw_DoWork assigns a new loader meanwhile.
            loader l = loader;
            // BeginInvoke queues the close on the loader's own thread without waiting, and it
            // needs a created handle, hence the checks. A disposed or handle-less loader is
            // skipped here.
            if (l != null && !l.IsDisposed && l.IsHandleCreated) l.BeginInvoke((MethodInvoker)(delegate () { l.Close(); }));
        }
        /// <summary>
        /// Only control keys, digits and '.' reach the interval box. Pasted text is not filtered
        /// here.
        /// </summary>
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Example: typing "1.5" is accepted key by key, but the save handler needs a whole
            // number, so that value is refused later. Letters and '-' are dropped here.
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Entry point used by the caller. It sets the service URLs and records the operation type.
        /// Stored metadata is fetched only for a non-empty collection name in UPDATE mode.
        /// </summary>
        public void ModbusTag(string Collectonname, string operationType)
        {
            targetUrl();
            operationTypes = operationType;
            // Only tested for emptiness; the record requested is whatever ModbusRequest holds, not
            // this name.
            if (Collectonname != "")
            {
                if (operationType == "UPDATE")
                {
                    // metadata is async void: control returns here at its first await, so
                    // ModbusTag ends before the form is filled, and an exception inside it is not
                    // returned to this caller.
                    metadata(ModbusRequest);
                }
            }
        }

        /// <summary>
        /// Posts ModbusRequest to get-metadata and fills the whole form from each returned record.
        /// An empty first record means nothing is stored, and then only the tag rename in the else
        /// branch is applied.
        /// </summary>
        public async void metadata(Dictionary<string, object> ModbusRequest)
        {
            List<Dictionary<string, object>> metadata_list = new List<Dictionary<string, object>>();
            // The request dictionary is sent exactly as the caller filled it, so it must already
            // hold the keys that the service looks up.
            string content = JsonConvert.SerializeObject(ModbusRequest, Formatting.Indented);
            // When called on the thread that created the form, the continuation resumes on that
            // thread, which lets the code below set controls directly.
            var response = await httpClient.PostAsync(TargetURL + "/get-metadata/",
                                            new StringContent(content, Encoding.UTF8, "application/json"));
            var responseString = await response.Content.ReadAsStringAsync();
            // The reply is expected to be a JSON array of objects. A reply of [{}] takes the else
            // branch below.
            metadata_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

            // Everything below expects the first element to exist. The service's reply shape
            // decides which branch runs.
            if (metadata_list[0].Count > 0)
            {
                // The tag list is rebuilt from the stored record. The device_name row is added
                // back first by Add_DeviceNameTag inside the loop.
                listViewUpdatedTagList.Items.Clear();
                // Each record overwrites the same single-value controls, so with several records
                // the last one's IP, names, slave ID and trigger settings win, while tag rows from
                // all of them are merged by name.
                foreach (Dictionary<string, object> metadata in metadata_list)
                {
                    Add_DeviceNameTag();
                    // The IP is restored as stored and is sent again as "i" on save.
                    textBoxClientIP.Text = metadata["ip"].ToString();
                    // "coll" is stored as type-name, for example "Alarm-line1". Index 0 selects
                    // the metadata type and index 1 the collection name, so any text after a
                    // second '-' is not restored here.
                    string[] collection = metadata["coll"].ToString().Split('-');
                    // Setting SelectedItem raises the type combo's SelectedIndexChanged, which
                    // sets MetadataType, so Collection rebuilds the same prefix on save. A value
                    // without '-' has no index 1 and throws at the next line.
                    comboBoxMedatataType.SelectedItem = collection[0].ToString();
                    textBoxCollectionName.Text = collection[1].ToString();
                    // gateway_name is read back when saving, where it becomes "p". Saving in
                    // UPDATE mode needs this line to have run first.
                    ModbusRequest["gateway_name"] = metadata["project"].ToString();
                    // The slave ID must be a whole number within the control's range of 0 to
                    // 100000; NumericUpDown throws for a value outside it, for example 100001.
                    numericUpDownSlaveID.Value = int.Parse(metadata["s_id"].ToString());
                    // The stored device type is added to the combo, which is then locked, so an
                    // update cannot move the tags to another device type.
                    comboBoxDeviceName.Items.Add(metadata["d_type"].ToString());
                    // Selecting the stored type raises comboBoxDeviceName_SelectedIndexChanged,
                    // which starts LoadTags for that device type and refills the source list.
                    comboBoxDeviceName.SelectedItem = metadata["d_type"].ToString();
                    comboBoxDeviceName.Enabled = false;
                    // The device name comes back as it was typed and is sent again as "dn" on
                    // save.
                    textBoxDeviceName.Text = metadata["d_name"].ToString();
                    // trigger_data may arrive as a nested object or as JSON text; ToString
                    // followed by Parse reads both the same way.
                    JObject triggered_data = JObject.Parse(metadata["trigger_data"].ToString());
                    // "timed" restores the interval. Any other type is read as a trigger list.
                    if (triggered_data["type"].ToString() == "timed")
                    {
                        // Checking the radio raises its CheckedChanged, which enables the interval
                        // box and disables the trigger and condition combos.
                        radioButtonRefreshRate.Checked = true;
                        textBoxFrequency.Text = triggered_data["interval"].ToString();
                    }
                    else
                    {
                        // Checking this radio enables the trigger and condition combos and
                        // disables the interval box.
                        radioButtonTriggers.Checked = true;
                        // Two trigger entries mean the "main" tag goes into Trigger1 and the other
                        // tag goes into Trigger2 together with its edge condition. One entry goes
                        // into Trigger1 with its condition. This mirrors how the save handler
                        // writes them.
                        JArray trigger_list = JArray.Parse(triggered_data["tags"].ToString());
                        foreach (var tags in trigger_list)
                        {
                            // Each tag is put into both combos so that either selection can be
                            // shown without rebuilding the lists.
                            if (tags["type"].ToString() == "main" && trigger_list.Count == 2)
                            {
                                // The trigger combos are otherwise filled only when clicked, and
                                // SelectedItem can select only an item already in Items, so the
                                // tag is added first.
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
                                // Example: entries [{tag A, main}, {tag B, Rising}] give Trigger1
                                // A, Trigger2 B and condition Rising. The condition text must
                                // match an item of the condition combo, "Rising" or "Falling", to
                                // be selected.
                                comboBoxCondition.SelectedItem = tags["type"].ToString();
                            }
                            if (trigger_list.Count == 1)
                            {
                                // The single entry lands in Trigger1 whichever combo it was saved
                                // from, and Trigger2 keeps its current items.
                                comboBoxTrigger1.Items.Add(tags["tag"].ToString());
                                comboBoxTrigger1.SelectedItem = tags["tag"].ToString();
                                comboBoxCondition.SelectedItem = tags["type"].ToString();
                            }
                        }
                    }
                    // Each element is one stored tag; the loop below turns it into one 21-cell
                    // row.
                    JArray tags_list = JArray.Parse(metadata["tags"].ToString());

                    // Tags named in wb_dependent_tags get "True" in the write-back column. A
                    // record without the key leaves every tag "False".
                    List<string> wb_list = new List<string>();
                    if (metadata.ContainsKey("wb_dependent_tags"))
                        wb_list = JsonConvert.DeserializeObject<List<string>>(metadata["wb_dependent_tags"].ToString());

                    foreach (var tag in tags_list)
                    {
                        // Each stored tag carries nested JSON. data_type holds
                        // s_t/type/endian/word, "s" holds four scale numbers and "m" holds m_c and
                        // the four m_* values. A missing key throws here.
                        JObject data_type = JObject.Parse(tag["data_type"].ToString());
                        JArray scale = JArray.Parse(tag["s"].ToString());
                        JObject mf = JObject.Parse(tag["m"].ToString());
                        string mode = "r";
                        // Records saved without a per-tag mode default to read ("r").
                        try { mode = tag["mode"].ToString(); }
                        catch { mode = "r"; }
                        string wb = "False";
                        if (wb_list.Count > 0)
                        {
                            if (wb_list.Contains(tag["name"].ToString()))
                                wb = "True";
                        }
                        // The column order must match listViewUpdatedTagList: 0 name, 1 type, 2
                        // property, 3 format, 4 address, 5 datatype, 6 endian, 7 word, 8 size, 9
                        // f, 10 m_c, 11-14 scale, 15-18 m_t1/m_o/m_t2/m_o2, 19 mode, 20
                        // write-back. The update and save handlers read the cells by these
                        // indices.
                        string[] col2Value = new string[]{tag["name"].ToString(),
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
                                                        mode,
                                                        wb};

                        ListViewItem item = new ListViewItem(col2Value);
                        // Name is the tag name, which the ContainsKey checks use to keep a single
                        // row per tag.
                        item.Name = tag["name"].ToString();
                        item.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
                        // A tag already present by name, such as one kept from an earlier record
                        // in this loop, is not added again and the counter stays unchanged.
                        if (!listViewUpdatedTagList.Items.ContainsKey(item.Name))
                        {
                            listViewUpdatedTagList.Items.Add(item);
                            // Refreshing per row repaints the list and the count while the loop is
                            // still running.
                            listViewUpdatedTagList.Refresh();
                            cnt++;
                            lblcount.Text = cnt.ToString();
                            this.Refresh();
                        }
                    }
                    // An evacuation setting stored with the record is carried into the request, so
                    // it is sent again on save.
                    if (metadata.ContainsKey("evacuation"))
                    {
                        // The stored value is copied as it came from the reply, without
                        // conversion; linkLabelEvacuate passes it on to the evacuation dialog.
                        ModbusRequest["evacuation"] = metadata["evacuation"];
                    }
                }
            }
            else
            {
                // No metadata was returned. In UPDATE mode a renamed tag is relabelled in place,
                // matched on cell 0 against old_tagname.
                if (ModbusRequest.ContainsKey("OperationType"))
                {
                    // This branch reads "OperationType" with a capital O, the key the save handler
                    // writes, not the "operationtype" key read at load. Example: old_tagname "t1"
                    // and tagname "t2" turn a row showing t1 into t2; only cell 0 changes, not the
                    // row's Name.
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
        /// Applies the values chosen in the lower combos to every selected row except device_name.
        /// A combo left unselected keeps the row's current value. Format is the exception: it is
        /// reset to "none" unless both a date and a time format are chosen.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            // The scale cells are parsed with the current culture's decimal and group separators,
            // the same rules the save handler uses.
            CultureInfo customCulture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            // Example: where the current culture uses ',' as decimal separator and '.' for
            // grouping, "0,5" parses to 0.5 and "1.000,5" to 1000.5.
            customCulture.NumberFormat.NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            customCulture.NumberFormat.NumberGroupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            // Rows are first copied into these snapshots and replaced in a second pass, because
            // replacing items while iterating SelectedItems would change the collection being
            // enumerated.
            List<Dictionary<string, object>> temp = new List<Dictionary<string, object>>();
            // With no row selected nothing happens and no message is shown.
            if (listViewUpdatedTagList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem itemRow in listViewUpdatedTagList.SelectedItems)
                {
                    // The device_name row is skipped; its address and scale cells are empty, so
                    // the parses below would throw for it.
                    if (itemRow.SubItems[0].Text != "device_name")
                    {
                        Dictionary<string, object> dicttemp = new Dictionary<string, object>();
                        dicttemp["n"] = itemRow.SubItems[0].Text;
                        dicttemp["d"] = itemRow.SubItems[1].Text;
                        dicttemp["property"] = itemRow.SubItems[2].Text;
                        dicttemp["format"] = itemRow.SubItems[3].Text;
                        // The address must be an integer. A non-numeric cell throws here, and this
                        // handler does not catch it.
                        dicttemp["a"] = int.Parse(itemRow.SubItems[4].Text);
                        dicttemp["t"] = itemRow.SubItems[5].Text;
                        dicttemp["e"] = itemRow.SubItems[6].Text;
                        dicttemp["w"] = itemRow.SubItems[7].Text;
                        dicttemp["size"] = itemRow.SubItems[8].Text;
                        dicttemp["f"] = itemRow.SubItems[9].Text;
                        dicttemp["m_c"] = itemRow.SubItems[10].Text;
                        // A non-numeric scale cell throws too. The value goes back through
                        // decimal.ToString, which keeps trailing zeros, so "2.50" stays "2.50"
                        // under the same culture.
                        dicttemp["s1"] = decimal.Parse((itemRow.SubItems[11].Text), customCulture);
                        dicttemp["s2"] = decimal.Parse((itemRow.SubItems[12].Text), customCulture);
                        dicttemp["s3"] = decimal.Parse((itemRow.SubItems[13].Text), customCulture);
                        dicttemp["s4"] = decimal.Parse((itemRow.SubItems[14].Text), customCulture);

                        // The m_* cells, mode and write-back are carried over as text without any
                        // check.
                        dicttemp["m_t1"] = itemRow.SubItems[15].Text;
                        dicttemp["m_o"] = itemRow.SubItems[16].Text;
                        dicttemp["m_t2"] = itemRow.SubItems[17].Text;
                        dicttemp["m_o2"] = itemRow.SubItems[18].Text;
                        dicttemp["mode"] = itemRow.SubItems[19].Text;
                        dicttemp["wb"] = itemRow.SubItems[20].Text;
                        temp.Add(dicttemp);
                    }
                }

                // Each snapshot starts from the row's own values; only a combo with a selection
                // overrides the matching field.
                foreach (var item in temp)
                {
                    string n = item["n"].ToString();
                    string d = item["d"].ToString();
                    string property = item["property"].ToString();
                    string format = item["format"].ToString();
                    string mode = item["mode"].ToString();
                    string wb = item["wb"].ToString();

                    // Example: with the data-type combo at index -1 and the property combo on an
                    // item, d keeps the row's type and property takes the chosen item.
                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        d = comboBoxColumnDataType.SelectedItem.ToString();

                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        property = comboBoxColumnProperty.SelectedItem.ToString();

                    // Only the text before the first " > " of each selected date and time item is
                    // kept. The two parts are joined with one space.
                    if (comboBoxDateFormat.SelectedIndex >= 0 &&
                            comboBoxTimeFormat.SelectedIndex >= 0)
                    {
                        string[] species = { " > " };
                        string[] strDateFormat = comboBoxDateFormat.SelectedItem.ToString().Split(species, StringSplitOptions.None);
                        string[] strTimeFormat = comboBoxTimeFormat.SelectedItem.ToString().Split(species, StringSplitOptions.None);
                        // Example: date item "dd-MM-yyyy > sample" and time item "HH:mm:ss >
                        // sample" give "dd-MM-yyyy HH:mm:ss". An item without " > " is kept whole.
                        format = strDateFormat[0] + " " + strTimeFormat[0];
                    }
                    else
                        format = "none";

                    // The combo labels map to the codes the service stores: read→"r", write→"w",
                    // read+write→"r+w".
                    if (comboBoxMode.SelectedIndex >= 0)
                    {
                        // Any other item text leaves mode unchanged; the combo holds exactly these
                        // three labels.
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

                    // The combo offers "True" and "False", the same text the save handler compares
                    // with "True" to build wb_dependent_tags.
                    if (comboBoxWbTag.SelectedIndex >= 0)
                        wb = comboBoxWbTag.SelectedItem.ToString();


                    string[] newColumnDetails = new string[]{ n,
                                                              d,
                                                              property,
                                                              format,
                                                              item["a"].ToString(),
                                                              item["t"].ToString(),
                                                              item["e"].ToString(),
                                                              item["w"].ToString(),
                                                              item["size"].ToString(),
                                                              item["f"].ToString(),
                                                              item["m_c"].ToString(),
                                                              item["s1"].ToString(),
                                                              item["s2"].ToString(),
                                                              item["s3"].ToString(),
                                                              item["s4"].ToString(),
                                                              item["m_t1"].ToString(),
                                                              item["m_o"].ToString(),
                                                              item["m_t2"].ToString(),
                                                              item["m_o2"].ToString(),
                                                              mode,
                                                              wb};

                    // Name is set to the tag name so that the ContainsKey checks in the add paths
                    // still find the replaced row.
                    ListViewItem itList = new ListViewItem(newColumnDetails);
                    itList.Name = n;
                    itList.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
                    // Rows are matched by their first cell, the tag name. The matching row is
                    // replaced at the same index, so the list order stays the same.
                    for (int l = 0; l < listViewUpdatedTagList.Items.Count; l++)
                    {
                        if (listViewUpdatedTagList.Items[l].Text == itList.Text)
                        {
                            listViewUpdatedTagList.Items.RemoveAt(l);
                            // A clone is inserted for each match because a ListViewItem can sit in
                            // only one place; inserting the same instance twice throws.
                            listViewUpdatedTagList.Items.Insert(l, (ListViewItem)itList.Clone());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Save handler. First it validates: any missing field marks its label red and nothing is
        /// sent. Otherwise it builds ModbusRequest from the tag list and the form and posts it to
        /// the local collector.
        /// </summary>
        private void buttonNext__Click(object sender, EventArgs e)
        {
            // Trigger mode needs a condition and at least one trigger that is selected and not
            // "None".
            if (comboBoxMedatataType.SelectedIndex == -1 || textBoxClientIP.Text == "" ||
                listViewUpdatedTagList.Items.Count <= 0 || numericUpDownSlaveID.Text == "" ||
                textBoxDeviceName.Text == "" || (radioButtonRefreshRate.Checked == true && textBoxFrequency.Text == "") || (radioButtonTriggers.Checked == true &&
                (!((comboBoxTrigger1.SelectedIndex != -1 || comboBoxTrigger2.SelectedIndex != -1) && (comboBoxTrigger1.Text != "None" || comboBoxTrigger2.Text != "None")) || comboBoxCondition.SelectedIndex == -1)))
            {
                // Each check below recolours its own label, red for missing and black otherwise,
                // so labels fixed since the last attempt turn black again. Trigger labels turn red
                // only for an unselected combo, not for one set to "None"; with both triggers on
                // "None" the save is still refused but both labels stay black.
                if (comboBoxMedatataType.SelectedIndex == -1)
                {
                    MetadataType = "";
                    labelTableType.ForeColor = Color.Red;
                }
                else
                    labelTableType.ForeColor = Color.Black;
                // The interval label is checked whatever mode is selected, so it also turns red in
                // trigger mode when the box is empty.
                if (textBoxFrequency.Text == "")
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

                // In interval mode the radio text is coloured as well; in trigger mode each
                // trigger label and the condition label are checked instead.
                if (radioButtonRefreshRate.Checked == true)
                {
                    if (textBoxFrequency.Text == "")
                        radioButtonRefreshRate.ForeColor = Color.Red;
                    else
                    {
                        Frequency = textBoxFrequency.Text;
                        radioButtonRefreshRate.ForeColor = Color.Black;
                    }
                }
                else if (radioButtonTriggers.Checked == true)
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
                if (listViewUpdatedTagList.Items.Count <= 0)
                    MessageBox.Show("Please add tags to save in metadata", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // GetCultureInfo returns the named culture's standard, read-only settings without
                // the user's own overrides, so a customised decimal separator is not used here.
                var provider = CultureInfo.GetCultureInfo(CultureInfo.CurrentCulture.Name);
                int isRequestSortKey = 1;
                if (isRequestSortKey == 1)
                {
                    // Disabled before the request is built so a second click cannot start another
                    // upload; it is enabled again after the attempt or when the interval is
                    // refused.
                    buttonSave.Enabled = false;
                    List<Dictionary<string, object>> tags_list = new List<Dictionary<string, object>>();
                    SELECTEDTAGS.Clear();
                    List<string> wb_list = new List<string>();
                    // device_name is always listed as write-back dependent, whatever its row
                    // shows.
                    wb_list.Add("device_name");
                    // Rows go out in list order, so tags are sent in the order shown.
                    foreach (ListViewItem itemRow in listViewUpdatedTagList.Items)
                    {
                        // The device_name row is never sent as a tag. Its only effect is the entry
                        // added to wb_list above.
                        if (itemRow.Name != "device_name")
                        {
                            Dictionary<string, object> tag_attribute = new Dictionary<string, object>();
                            // Cell indices follow the target list's column order; the short keys
                            // n, d, a, t, e, w and f are the names the service receives.
                            tag_attribute["n"] = itemRow.SubItems[0].Text;
                            tag_attribute["d"] = itemRow.SubItems[1].Text;
                            tag_attribute["property"] = itemRow.SubItems[2].Text;
                            tag_attribute["format"] = itemRow.SubItems[3].Text;
                            // The address is sent as a JSON number, for example cell "100" becomes
                            // 100; a non-numeric cell throws here.
                            tag_attribute["a"] = int.Parse(itemRow.SubItems[4].Text);
                            tag_attribute["t"] = itemRow.SubItems[5].Text;
                            tag_attribute["e"] = itemRow.SubItems[6].Text;
                            // "w" is sent as a bool computed from the endian and word cells by
                            // get_byteswap, and is not sent as the displayed text.
                            tag_attribute["w"] = get_byteswap(itemRow.SubItems[6].Text, itemRow.SubItems[7].Text);
                            tag_attribute["size"] = itemRow.SubItems[8].Text;
                            tag_attribute["f"] = itemRow.SubItems[9].Text;
                            // At save time m_c and the scale cells are parsed with the current
                            // culture. The update handler parses the scale cells with the same
                            // separators.
                            tag_attribute["m_c"] = decimal.Parse((itemRow.SubItems[10].Text), provider);
                            // The four scale cells go out as one JSON array under "s", the shape
                            // metadata reads back as scale[0] to scale[3].
                            List<decimal> scale = new List<decimal> { decimal.Parse((itemRow.SubItems[11].Text), provider),
                                                                    decimal.Parse((itemRow.SubItems[12].Text), provider),
                                                                    decimal.Parse((itemRow.SubItems[13].Text), provider),
                                                                    decimal.Parse((itemRow.SubItems[14].Text), provider)};
                            // The m_* cells are sent as text, unlike m_c and the scale values,
                            // which go out as numbers.
                            tag_attribute["m_t1"] = itemRow.SubItems[15].Text;
                            tag_attribute["m_o"] = itemRow.SubItems[16].Text;
                            tag_attribute["m_t2"] = itemRow.SubItems[17].Text;
                            tag_attribute["m_o2"] = itemRow.SubItems[18].Text;
                            tag_attribute["s"] = scale;
                            tag_attribute["mode"] = itemRow.SubItems[19].Text;
                            // Exact match: only "True" adds the tag, so "true" or "False" leave it
                            // out.
                            if ((itemRow.SubItems[20].Text) == "True")
                                wb_list.Add(itemRow.SubItems[0].Text);

                            tags_list.Add(tag_attribute);
                        }
                    }
                    // Example: device_name plus rows A marked True and B marked False give
                    // ["device_name", "A"].
                    ModbusRequest["wb_dependent_tags"] = wb_list;
                    // Any operation type other than "UPDATE" is saved as NEW. For NEW,
                    // old_collection is set to the current type-name.
                    if (operationTypes != "UPDATE")
                        ModbusRequest["OperationType"] = "NEW";
                    else
                        ModbusRequest["OperationType"] = "UPDATE";
                    if (ModbusRequest["OperationType"].ToString() == "NEW")
                        ModbusRequest["old_collection"] = Collection;
                    ModbusRequest["tags"] = tags_list;
                    // NumericUpDown.Value is a decimal and Json.NET writes decimals with a decimal
                    // point, so slave ID 1 is sent as 1.0; m_c and the scale values are written
                    // the same way.
                    ModbusRequest["s"] = numericUpDownSlaveID.Value;
                    // gateway_name must already be in ModbusRequest (from the caller or from
                    // metadata). Otherwise this indexer throws before anything is sent.
                    ModbusRequest["p"] = ModbusRequest["gateway_name"].ToString();
                    // The table is the text after the first '-', for example "Alarm-line1" gives
                    // "line1".
                    ModbusRequest["table"] = Collection.Substring(Collection.IndexOf("-") + 1);
                    // type is MetadataType, set by the type combo; validation refuses a save
                    // without a selected type.
                    ModbusRequest["type"] = MetadataType;
                    ModbusRequest["i"] = ClientIP;
                    // port comes from ModbusRequest as supplied by the caller and must parse as an
                    // integer.
                    ModbusRequest["prt"] = int.Parse(ModbusRequest["port"].ToString());
                    // dt is the device-type combo's text and dn the device name typed by the user.
                    ModbusRequest["dt"] = comboBoxDeviceName.Text;
                    ModbusRequest["dn"] = textBoxDeviceName.Text;
                    Dictionary<string, object> trigger_details = new Dictionary<string, object>();
                    if (radioButtonRefreshRate.Checked == true)
                    {
                        trigger_details["type"] = "timed";
                        // The interval is sent as an integer number of seconds.
                        int interval;
                        // Example: "30" gives 30, while "1.5" or "30s" fails, shows the message
                        // and leaves the request unsent.
                        if (!int.TryParse(Frequency, out interval))
                        {
                            MessageBox.Show("Interval must be a whole number of seconds", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            buttonSave.Enabled = true;
                            return;
                        }
                        trigger_details["interval"] = interval;
                    }
                    else if (radioButtonTriggers.Checked == true)
                    {
                        List<Dictionary<string, string>> tags = new List<Dictionary<string, string>>();
                        Dictionary<string, string> tag1 = new Dictionary<string, string>();
                        // With both triggers set, Trigger1 is written as "main" and Trigger2
                        // carries the condition. With only one trigger set, that tag carries the
                        // condition. The metadata loader reads the two-entry form back the same
                        // way.
                        if (comboBoxTrigger1.SelectedIndex != -1 && comboBoxTrigger1.SelectedItem.ToString() != "None")
                        {
                            tag1["tag"] = comboBoxTrigger1.SelectedItem.ToString();
                            if (comboBoxTrigger2.SelectedIndex != -1 && comboBoxTrigger2.SelectedItem.ToString() != "None")
                            {
                                if (comboBoxTrigger2.SelectedItem.ToString() != "None" || comboBoxTrigger2.SelectedIndex == -1)
                                {
                                    tag1["type"] = "main";
                                }
                                else
                                {
                                    tag1["type"] = comboBoxCondition.SelectedItem.ToString();
                                }
                            }
                            else
                            {
                                tag1["type"] = comboBoxCondition.SelectedItem.ToString();
                            }
                            tags.Add(tag1);
                        }
                        // Example with condition Rising: T1 and T2 give [{T1, main}, {T2,
                        // Rising}]; T1 with Trigger2 on None gives [{T1, Rising}]; None with T2
                        // gives [{T2, Rising}], which the metadata loader later shows in Trigger1.
                        if (comboBoxTrigger2.SelectedIndex != -1 && comboBoxTrigger2.SelectedItem.ToString() != "None")
                        {
                            Dictionary<string, string> tag2 = new Dictionary<string, string>();
                            tag2["tag"] = comboBoxTrigger2.SelectedItem.ToString();
                            if (comboBoxTrigger1.SelectedIndex == -1 || comboBoxTrigger1.SelectedItem.ToString() != "None")
                            {
                                tag2["type"] = comboBoxCondition.SelectedItem.ToString();
                            }
                            else if (comboBoxTrigger1.SelectedItem.ToString() == "None" || comboBoxTrigger1.SelectedIndex == -1)
                            {
                                tag2["type"] = comboBoxCondition.SelectedItem.ToString();
                            }
                            tags.Add(tag2);
                        }
                        // Any trigger list is marked "triggered"; the metadata loader treats every
                        // type other than "timed" as a trigger list.
                        trigger_details["type"] = "triggered";
                        trigger_details["tags"] = tags;
                    }
                    // Sent as a nested object, for example {type: timed, interval: 30} or {type:
                    // triggered, tags: [...]}.
                    ModbusRequest["trigger_data"] = trigger_details;
                    // An evacuation setting from the parent's export request applies only when
                    // that request is also for Modbus.
                    if (ds.ExportRequest.ContainsKey("dstype"))
                    {
                        // Only the parent's Modbus export request is used; its evacuation value
                        // replaces one restored by metadata.
                        if (ds.ExportRequest["dstype"].ToString() == "Modbus")
                        {
                            ModbusRequest["evacuation"] = ds.ExportRequest["evacuation"];
                        }
                    }
                    // collection carries the full type-name, while table holds only the part after
                    // the first '-'.
                    ModbusRequest["collection"] = Collection;
                    ModbusRequest["dstype"] = "Modbus";
                    // WebClient is disposed when the block ends. UploadString is synchronous, so
                    // the UI thread waits here for the reply.
                    using (var client = new WebClient())
                    {
                        // The body is JSON, so the content type is set before either upload.
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        var postData = JsonConvert.SerializeObject(ModbusRequest, Formatting.Indented);
                        try
                        {
                            // The loader is shown from the worker. The one-second pause gives it
                            // time to appear before the upload blocks the UI thread.
                            if (!bw.IsBusy)
                                bw.RunWorkerAsync();
                            Thread.Sleep(1000);
                            Dictionary<string, object> Result = new Dictionary<string, object>();
                            // NEW is sent as POST and UPDATE as PUT, both to create_metadata on
                            // the local collector.
                            if (ModbusRequest["OperationType"].ToString() == "NEW")
                                Result = JsonConvert.DeserializeObject<Dictionary<string, object>>(client.UploadString(ModbusTargetURL + "/create_metadata", "POST", postData));
                            else if (ModbusRequest["OperationType"].ToString() == "UPDATE")
                                Result = JsonConvert.DeserializeObject<Dictionary<string, object>>(client.UploadString(ModbusTargetURL + "/create_metadata", "PUT", postData));

                            // The loader belongs to the worker's thread. closeLoader runs the
                            // close on that thread and skips a loader that is already gone.
                            closeLoader();
                            bw.CancelAsync();
                            // The reply must contain "s". The text "true" in any letter case
                            // counts as success, which reloads the parent's data-source list.
                            string s = Result["s"].ToString();
                            // Example: "True" and "true" both pass; "False" or any other text
                            // shows the failure message. A missing "s" key throws and is reported
                            // by the catch below.
                            if (s.ToLower() == "true")
                            {
                                string ss = "";
                                if (ModbusRequest["OperationType"].ToString() == "NEW")
                                    ss = "created";
                                else
                                    ss = "updated";
                                // The parent reloads its data-source list before the message box
                                // appears, so the new or updated record is listed once the user
                                // closes it.
                                ds.LoadDataSources();
                                MessageBox.Show("Metadata is " + ss + " successfully", "Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                                MessageBox.Show("Problem in creating metadata in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        catch (Exception es)
                        {
                            // Reached on any failure in the try: WebClient throws WebException for
                            // a network error or an error status, and an unexpected reply throws
                            // while parsing. The loader is closed before the message box so it
                            // does not sit above it.
                            closeLoader();
                            bw.CancelAsync();
                            MessageBox.Show(es.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Runs after success and failure alike.
                        buttonSave.Enabled = true;
                        // After every attempt, old_collection is set to the name just used, so a
                        // later save from this dialog refers to it.
                        ModbusRequest["old_collection"] = MetadataType + "-" + ModbusRequest["table"].ToString();
                    }
                }
                else
                {
                    if (isRequestSortKey == 0)
                    {
                        MessageBox.Show("There must be atleast one sort column present in list.",common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (isRequestSortKey > 1)
                        MessageBox.Show("There are " + isRequestSortKey.ToString() + " sort columns in list, that must be only one",common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Returns false when the word order matches the endian and true when it differs. Examples:
        /// ("big","big")→false, ("big","little")→true, ("little","little")→false,
        /// ("little","big")→true. Any endian other than "big" is treated like little.
        /// </summary>
        public bool get_byteswap(string endian_type, string byteswap_type)
        {
            bool temp = true;
            if (endian_type == "big")
            {
                if (byteswap_type == "big")
                    temp = false;
            }
            else
            {
                if (byteswap_type == "little")
                    temp = false;
            }
            return temp;
        }

        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Collection is rebuilt from MetadataType each time it is read, so this selection
            // changes the prefix of the saved name.
            MetadataType = comboBoxMedatataType.SelectedItem.ToString();
            textBoxCollectionName.Text = textBoxCollectionName.Text;
        }

        /// <summary>
        /// Maps a register data type to the column type: the listed integer and float widths give
        /// "number", "bits" gives "bool", and anything else gives "text". Only "bool" tags are
        /// offered as triggers.
        /// </summary>
        public string parse_datatype(string datatype)
        {
            // The comparison is exact and case-sensitive, so "Float32" or "uint8" give "text"; the
            // result decides which rows can serve as triggers.
            if (datatype == "float32" || datatype == "float64" || 
                datatype == "int16" || datatype == "int32" || datatype == "uint16" || 
                datatype == "uint32" || datatype == "uint64" || datatype == "int64")
                return "number";
            else if(datatype == "bits")
                return "bool";           
            else
                return "text";
        }

        /// <summary>
        /// Copies the selected source rows into the 21-column layout. Property and format start as
        /// "none", write-back starts as "False", and tags already present (by name) are skipped.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            int i = listViewSourceTagList.SelectedItems.Count;
            try
            {
                if (i > 0)
                {
                    foreach (ListViewItem itemRow in listViewSourceTagList.SelectedItems)
                    {
                        // index1 is the row's own index, so Items[index1] reads the same row being
                        // iterated.
                        int index1 = itemRow.Index;
                        // Source columns are 0 index, 1 name, 2 address, 3 datatype, 4 endian, 5
                        // byteswap, 6 size, 7 function call, 8 m_c, 9-12 scale, 13-16 m_*, 17
                        // mode. The index column is dropped.
                        string[] newColumnDetails = new string[]{  listViewSourceTagList.Items[index1].SubItems[1].Text.ToString(),
                                                                    parse_datatype(listViewSourceTagList.Items[index1].SubItems[3].Text.ToString()),
                                                                    "none",
                                                                    "none",
                                                                    listViewSourceTagList.Items[index1].SubItems[2].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[3].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[4].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[5].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[6].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[7].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[8].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[9].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[10].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[11].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[12].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[13].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[14].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[15].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[16].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[17].Text.ToString(),
                                                                    "False"};

                        ListViewItem itemNew = new ListViewItem(newColumnDetails);
                        itemNew.Name = listViewSourceTagList.Items[index1].SubItems[1].Text.ToString();
                        itemNew.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
                        // A tag already in the target list keeps its edited values; copying it
                        // again is skipped without a message.
                        if (!listViewUpdatedTagList.Items.ContainsKey(itemNew.Name))
                        {
                            listViewUpdatedTagList.Items.Add(itemNew);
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
            catch (Exception ex)
            {
                // A source row with fewer than 18 cells throws while its cells are read; rows
                // copied before it stay in the target list.
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The same copy as buttonAdd_Click, applied to every row that the search currently shows.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads listViewSourceTagList, not the unfiltered copy in listView, so after a
                // search only matching rows are copied.
                for (int i = 0; i < listViewSourceTagList.Items.Count; i++)
                {
                    int index1 = i;
                    string[] newColumnDetails = new string[]{  listViewSourceTagList.Items[index1].SubItems[1].Text.ToString(),
                                                                parse_datatype(listViewSourceTagList.Items[index1].SubItems[3].Text.ToString()),
                                                                    "none",
                                                                    "none",
                                                                    listViewSourceTagList.Items[index1].SubItems[2].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[3].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[4].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[5].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[6].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[7].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[8].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[9].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[10].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[11].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[12].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[13].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[14].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[15].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[16].Text.ToString(),
                                                                    listViewSourceTagList.Items[index1].SubItems[17].Text.ToString(),
                                                                    "False"};

                        ListViewItem itemNew = new ListViewItem(newColumnDetails);
                        itemNew.Name = listViewSourceTagList.Items[index1].SubItems[1].Text.ToString();
                        itemNew.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
                        // Names already present are skipped, so pressing Add All again adds
                        // nothing new.
                        if (!listViewUpdatedTagList.Items.ContainsKey(itemNew.Name))
                        {
                            listViewUpdatedTagList.Items.Add(itemNew);
                            listViewUpdatedTagList.Refresh();
                            cnt++;
                            lblcount.Text = cnt.ToString();
                            this.Refresh();
                        }
                }

                listViewUpdatedTagList.Refresh();
            }
            catch (Exception ex)
            {
                // Any failure stops the loop; rows already copied stay.
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the selected rows, except the device_name row and any row whose text contains
        /// "Date_Time". Rows are matched by ListViewItem.ToString(), which includes the item text.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Collect first, remove second, since removing rows while iterating SelectedItems
            // would change that collection.
            List<string> removeSelectedItems = new List<string>();
            foreach (ListViewItem itemSelected in listViewUpdatedTagList.SelectedItems)
            {
                // ListViewItem.ToString gives "ListViewItem: {text}", so the test looks at the row
                // text. Example: a row named "Date_Time_1" is kept, one named "flow" is removed.
                if (!itemSelected.ToString().Contains("Date_Time") && itemSelected.Name != "device_name")
                    removeSelectedItems.Add(itemSelected.ToString());
            }
            foreach (var item in removeSelectedItems)
            {
                for (int j = 0; j < listViewUpdatedTagList.Items.Count; j++)
                {
                    // Rows are matched by that same string form, so a row is found by its text and
                    // not by its position.
                    if (listViewUpdatedTagList.Items[j].ToString() == item)
                    {
                        listViewUpdatedTagList.Items.RemoveAt(j);
                        // The counter drops by one for each row removed.
                        cnt--;
                        lblcount.Text = cnt.ToString();
                        this.Refresh();
                    }
                }
            }
            listViewUpdatedTagList.Refresh();
        }

        /// <summary>
        /// Runs when the form is first shown, after any calls made before ShowDialog, such as
        /// ModbusTag.
        /// </summary>
        private void Connector_Load(object sender, EventArgs e)
        {
            // Called again here, so the URLs are set even when ModbusTag was not called.
            targetUrl();           
            // The key here is lower-case "operationtype". A caller opening a new source fills the
            // IP and the interval from ip_address and timeout.
            if (ModbusRequest.ContainsKey("operationtype"))
                if (ModbusRequest["operationtype"].ToString().ToLower() == "new")
                {
                    radioButtonRefreshRate.Checked = true;
                    // For a new source the caller must also supply ip_address and timeout; a
                    // missing key throws here.
                    textBoxClientIP.Text = ModbusRequest["ip_address"].ToString();
                    textBoxFrequency.Text = ModbusRequest["timeout"].ToString();
                }

            // SelectedIndex is reset after binding each list so that none is preselected. The
            // update handler treats -1 as "keep the row's value".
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

            // load_devices is async void, so Load goes on while the device list is still being
            // fetched.
            load_devices();

            // dstype is set before the evacuation dialog can read it from ModbusRequest.
            ModbusRequest["dstype"] = "Modbus";
            // A new dialog therefore starts with one row and a count of 1.
            Add_DeviceNameTag();
        }

        /// <summary>
        /// Fills the device-type combo from the service. In edit mode it reselects the device just
        /// edited, which reloads its tags through SelectedIndexChanged.
        /// </summary>
        public async void load_devices()
        {
            // Called from Load on the UI thread, so the awaits resume there and the combo can be
            // changed directly.
            var response = await httpClient.GetAsync(TargetURL + "/modbus-device-list/");
            string responseString = await response.Content.ReadAsStringAsync();
            device_list.Clear();
            // The reply is a JSON array of device-type names.
            device_list = JsonConvert.DeserializeObject<List<string>>(responseString);
            // An empty reply leaves the combo's current items in place.
            if(device_list.Count > 0)
            {
                comboBoxDeviceName.Items.Clear();
                foreach (string device in device_list)
                {
                    comboBoxDeviceName.Items.Add(device);
                }
            }

            if(device_operation == "edit")
            {
                // device_name was set by the edit link; selecting it raises SelectedIndexChanged,
                // which reloads that device's tags.
                comboBoxDeviceName.SelectedItem = device_name;
            }
        }

        /// <summary>
        /// Adds the fixed device_name row (text, read mode, write-back True) unless a row with that
        /// name already exists, so it appears only once.
        /// </summary>
        public void Add_DeviceNameTag()
        {
            // Cells 4-18 stay empty. The save handler skips this row by Name and the update
            // handler by cell 0, so its empty address and scale cells are never parsed.
            string[] newColumnDetails = new string[]{"device_name",
                                                        "text",
                                                        "none",
                                                        "none",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "r",
                                                        "True"};

            ListViewItem itemNew = new ListViewItem(newColumnDetails);
            itemNew.Name = "device_name";
            itemNew.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            if (!listViewUpdatedTagList.Items.ContainsKey(itemNew.Name))
            {
                listViewUpdatedTagList.Items.Add(itemNew);
                listViewUpdatedTagList.Refresh();
                cnt++;
                lblcount.Text = cnt.ToString();
                this.Refresh();
            }
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            // Clearing removes every row, device_name included, so it is added back straight away.
            // The counter is then zeroed, so it does not count that row.
            listViewUpdatedTagList.Items.Clear();
            Add_DeviceNameTag();
            cnt = 0;
            lblcount.Text = cnt.ToString();
            this.Refresh();
        }
        /// <summary>
        /// Both service base URLs are static. TargetURL follows BelmeTor.TARGETURL, while the
        /// collector URL points to the local machine.
        /// </summary>
        public void targetUrl()
        {
            // Example: a base of "X" gives "X/modbus"; the get-metadata, device-list and get-tags
            // paths are appended to that.
            TargetURL = BelmeTor.TARGETURL + "/modbus";
            ModbusTargetURL = "http://localhost:60024/connector/modbus";
        }

        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog gets the owning BelmeTor and a Request filled below.
            ExportImport_Evacuation evaDialog = new ExportImport_Evacuation(ds);
            // Tags whose type column is "time" are offered as evacuation time keys, plus a
            // "<type>-<name>-TIMESTAMP" key when a collection name is given.
            foreach (ListViewItem item in listViewUpdatedTagList.Items)
            {
                // Only rows whose type cell is exactly "time" qualify.
                if (item.SubItems[1].Text == "time")
                {
                    evaDialog.timekey.Add(item.SubItems[0].Text);
                }
            }
            // dstype was set to "Modbus" at load.
            evaDialog.Request["dstype"] = ModbusRequest["dstype"];
            if (textBoxCollectionName.Text != "")
                evaDialog.timekey.Add(comboBoxMedatataType.SelectedItem.ToString() + "-" + textBoxCollectionName.Text + "-TIMESTAMP");
            evaDialog.Request["operationtype"] = operationTypes;
            // An evacuation value restored by metadata or copied on save is shown in the dialog.
            if (ModbusRequest.ContainsKey("evacuation"))
                evaDialog.Request["evacuation"] = ModbusRequest["evacuation"];
            evaDialog.ShowDialog();
        }

        /// <summary>
        /// Filters the source list from the unfiltered copy held in listView, matching on the
        /// tag-name column and ignoring case. With '*', every part must occur somewhere in the name
        /// in any order, so "temp*01" matches "temp_sensor_01". An empty part, such as one from a
        /// trailing '*', matches every name. Blank search text restores the full list.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only text counts as blank and restores every row.
                if (textBoxSearch.Text.Trim() != "")
                {
                    int k = 0;
                    // The visible list is rebuilt on every keystroke from the copy in listView.
                    listViewSourceTagList.Items.Clear();
                    foreach (ListViewItem item in listView.Items)
                    {
                        if (textBoxSearch.Text.ToLower().Contains("*"))
                        {
                            ListView temp = new ListView();
                            // Example: "Temp*01" lowers to "temp*01" and splits into "temp" and
                            // "01"; "01_temp" matches as well, since order is not checked.
                            string[] parts = textBoxSearch.Text.ToLower().Split('*');
                            temp.Items.Add((ListViewItem)item.Clone());
                            bool check = false;
                            foreach (string part in parts)
                            {
                                // The first part missing from the name clears check and stops the
                                // test for this row.
                                if (temp.Items[0].SubItems[1].Text.ToLower().Contains(part))
                                {
                                    check = true;
                                }
                                else
                                {
                                    check = false;
                                    break;
                                }
                            }
                            if (check)
                            {
                                // Clones are inserted because each ListViewItem can belong to only
                                // one ListView; k keeps the rows in their original order.
                                listViewSourceTagList.Items.Insert(k, (ListViewItem)item.Clone());
                                k++;
                            }
                        }
                        else
                        {
                            ListViewItem item1 = (ListViewItem)item.Clone();
                            // Without '*' the whole text is a case-insensitive substring test on
                            // the tag name.
                            if (item1.SubItems[1].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                            {
                                listViewSourceTagList.Items.Insert(k, (ListViewItem)item.Clone());
                                k++;
                            }
                        }
                    }
                }
                else
                {
                    int r = 0;
                    listViewSourceTagList.Items.Clear();
                    foreach (ListViewItem item in listView.Items)
                    {
                        // Clones again, so listView keeps its own rows for the next search.
                        listViewSourceTagList.Items.Insert(r, (ListViewItem)item.Clone());
                        r++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads one device type's tags into the source list and keeps an unfiltered copy in
        /// listView for searching. It also refills the search autocomplete and TagList, keyed by
        /// tag name.
        /// </summary>
        public async void LoadTags(string devive_name)
        {
            try
            {
                // Both the list and TagList are cleared before the request, so a failed request
                // leaves the source list empty.
                listViewSourceTagList.Items.Clear();
                TagList.Clear();
                JObject jObject = new JObject();
                // The request body is {"device_name": <device type>}.
                jObject.Add("device_name", devive_name);
                string content = JsonConvert.SerializeObject(jObject, Formatting.Indented);
                var response = await httpClient.PostAsync(TargetURL + "/modbus-get_tags/",
                                    new StringContent(content, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();

                // Each tag dictionary must hold every key read below except mode; a missing key
                // throws, the catch shows its message, and rows already added stay.
                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                // The index column counts from 1 in the order the service returned the tags.
                int i = 1;
                foreach (Dictionary<string, object> request in ConnectorList)
                {
                    string mode = "r";
                    // Tags without a mode default to read ("r").
                    if (request.ContainsKey("mode"))
                    {
                        mode = request["mode"].ToString();
                    }
                    else
                        mode = "r";

                    // The 18 cells follow the source column order that the add handlers read by
                    // index.
                    ListViewItem item = new ListViewItem(new string[]{ i.ToString(),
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
                                                                     mode});
                    item.Name = request["name"].ToString();
                    if (!listViewSourceTagList.Items.Contains(item))
                        listViewSourceTagList.Items.Add(item);
                    i++;
                    // A later tag with the same name replaces the earlier entry here, while both
                    // rows stay in the list.
                    TagList[request["name"].ToString()] = request;
                }

                // The unfiltered copy is rebuilt only after the list is filled, so the search
                // starts from the full tag set of the current device.
                listView.Items.Clear();
                AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                foreach (ListViewItem Newitem in listViewSourceTagList.Items)
                {
                    // Inserting at each row's Index keeps the copy in the same order as the list.
                    listView.Items.Insert(Newitem.Index, (ListViewItem)Newitem.Clone());
                    // The tag names also become the search box's suggestion list.
                    acsc.Add(Newitem.SubItems[1].Text);
                }
                textBoxSearch.AutoCompleteCustomSource = acsc;

                listViewSourceTagList.Refresh();
                listViewSourceTagList.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void labelAddDevice_Click(object sender, EventArgs e)
        {
            // The configuration dialog receives this form; device_operation is set to "new" so a
            // later load_devices does not reselect a device.
            Modbus_Device_Configuration Dform = new Modbus_Device_Configuration(this);
            Dform.device_details["operation"] = device_operation = "new";
            Dform.ShowDialog();
        }

        private void labelEditDevice_Click(object sender, EventArgs e)
        {
            // Edit needs a device type in the combo; with empty text nothing happens.
            if(comboBoxDeviceName.Text != "")
            {
                Modbus_Device_Configuration Dform = new Modbus_Device_Configuration(this);
                Dform.device_details["operation"] = device_operation = "edit";
                // device_name is kept so load_devices can reselect this device after the edit.
                Dform.device_details["device_name"] = device_name = comboBoxDeviceName.Text;
                Dform.ShowDialog();
            }
        }

        private void comboBoxDeviceName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a real, non-empty selection loads tags; clearing the combo does nothing.
            if (comboBoxDeviceName.SelectedIndex != -1)
            {
                if (comboBoxDeviceName.SelectedItem.ToString() != "")
                {
                    LoadTags(comboBoxDeviceName.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Rebuilds Trigger1 on every click from the current tag list. The list holds "None" plus
        /// each "bool" tag. It is rebuilt on click so that it reflects tags added since the last
        /// opening.
        /// </summary>
        public void TriggerComboBoxList()
        {
            try
            {
                // Clearing also drops the current choice, so after a click the user picks again
                // from the fresh list.
                comboBoxTrigger1.Items.Clear();
                for (int k = 0; k < listViewUpdatedTagList.Items.Count; k++)
                {
                    // "None" is added inside the loop, so it appears only when the target list has
                    // at least one row.
                    if (!comboBoxTrigger1.Items.Contains("None"))
                        comboBoxTrigger1.Items.Add("None");
                    // Example: a source tag of data type "bits" is added with type "bool" by
                    // parse_datatype and is offered here; a "float32" tag is not.
                    if (listViewUpdatedTagList.Items[k].SubItems[1].Text == "bool")
                    {
                        if (!comboBoxTrigger1.Items.Contains(listViewUpdatedTagList.Items[k].SubItems[0].Text))
                            comboBoxTrigger1.Items.Add(listViewUpdatedTagList.Items[k].SubItems[0].Text);
                    }
                }
                // If the combo ends up empty, polling by interval is selected.
                if (comboBoxTrigger1.Items.Count <= 0)
                {
                    radioButtonRefreshRate.Checked = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same rebuild for Trigger2 from the current bool rows, but an empty list does not switch
        /// to interval mode.
        /// </summary>
        public void TriggerComboBoxList_2()
        {
            try
            {
                comboBoxTrigger2.Items.Clear();
                for (int k = 0; k < listViewUpdatedTagList.Items.Count; k++)
                {
                    if (!comboBoxTrigger2.Items.Contains("None"))
                        comboBoxTrigger2.Items.Add("None");
                    if (listViewUpdatedTagList.Items[k].SubItems[1].Text == "bool")
                    {
                        if (!comboBoxTrigger2.Items.Contains(listViewUpdatedTagList.Items[k].SubItems[0].Text))
                            comboBoxTrigger2.Items.Add(listViewUpdatedTagList.Items[k].SubItems[0].Text);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void comboBoxTrigger1_Click(object sender, EventArgs e)
        {
            TriggerComboBoxList();
        }

        /// <summary>
        /// The two radio buttons switch between the interval box and the trigger controls, so only
        /// the active mode's inputs can be edited.
        /// </summary>
        private void radioButtonRefreshRate_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons sit in the same container, so checking one unchecks the other
            // and both handlers run, each leaving the same enabled state.
            if(radioButtonRefreshRate.Checked)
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

        // code for combobox tooltip
        private void comboBoxTrigger1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The combo is owner-drawn (DrawMode OwnerDrawFixed), so this handler paints every
            // item's background, text and focus rectangle.
            if (comboBoxTrigger1.Items.Count > 0)
            {
                if (e.Index != -1)
                {
                    // The delays are reapplied on every draw with the same values each time.
                    toolTip1.AutoPopDelay = 5000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 100;
                    toolTip1.AutomaticDelay = 500;
                    Point pt = new Point(comboBoxTrigger1.Location.X + 120, comboBoxTrigger1.Location.Y + comboBoxTrigger1.Height + 30 + (e.Index * 10));
                    string text = comboBoxTrigger1.GetItemText(comboBoxTrigger1.Items[e.Index]);
                    e.DrawBackground();
                    using (SolidBrush br = new SolidBrush(e.ForeColor))
                        e.Graphics.DrawString(text, e.Font, br, e.Bounds);
                    // Only the highlighted item gets the tooltip, placed at its bottom-right
                    // corner, so a tag name wider than the 128-pixel combo can still be read in
                    // full.
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        // Aligning tooltip in bottom-right corner of item                  
                        toolTip1.Show(text, comboBoxTrigger1, e.Bounds.Right, e.Bounds.Bottom);
                    }
                    e.DrawFocusRectangle();
                }
            }
        }

        private void comboBoxTrigger1_DropDownClosed(object sender, EventArgs e)
        {
            // Hides the tooltip left from the highlighted item once the list closes.
            toolTip1.Hide(comboBoxTrigger1);
        }

        /// <summary>
        /// Rebuilt on click so Trigger2 lists the bool tags currently in the target list.
        /// </summary>
        private void comboBoxTrigger2_Click(object sender, EventArgs e)
        {
            TriggerComboBoxList_2();
        }

        /// <summary>
        /// Same drawing and tooltip logic as Trigger1, applied to Trigger2.
        /// </summary>
        private void comboBoxTrigger2_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (comboBoxTrigger2.Items.Count > 0)
            {
                if (e.Index != -1)
                {
                    toolTip1.AutoPopDelay = 5000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 100;
                    toolTip1.AutomaticDelay = 500;
                    Point pt = new Point(comboBoxTrigger2.Location.X + 120, comboBoxTrigger2.Location.Y + comboBoxTrigger2.Height + 30 + (e.Index * 10));
                    string text = comboBoxTrigger2.GetItemText(comboBoxTrigger2.Items[e.Index]);
                    e.DrawBackground();
                    using (SolidBrush br = new SolidBrush(e.ForeColor))
                        e.Graphics.DrawString(text, e.Font, br, e.Bounds);
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        // Aligning tooltip in bottom-right corner of item                  
                        toolTip1.Show(text, comboBoxTrigger2, e.Bounds.Right, e.Bounds.Bottom);
                    }
                    e.DrawFocusRectangle();
                }
            }
        }

        private void comboBoxTrigger2_DropDownClosed(object sender, EventArgs e)
        {
            // Hides the tooltip left over from the highlighted item once the list closes.
            toolTip1.Hide(comboBoxTrigger2);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists; base.Dispose then disposes the form
            // and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the event handlers used above, such as
        /// buttonSave to buttonNext__Click and both trigger combos to their Click, DrawItem and
        /// DropDownClosed handlers. The target list's 21 columns are added in the cell order the
        /// handlers index; DisplayIndex only changes where a column appears on screen, not its
        /// SubItems index. The Slave ID box accepts 0 to 100000, the metadata type combo lists
        /// Alarm, Batch, CEL and Archive, and the evacuation link starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Modbus_datasource));
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelColumnDetails = new System.Windows.Forms.Label();
            this.comboBoxColumnDataType = new System.Windows.Forms.ComboBox();
            this.comboBoxColumnProperty = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.labelColumnProperty = new System.Windows.Forms.Label();
            this.buttonUpdateColumnDetails = new System.Windows.Forms.Button();
            this.labelDateTimeFormat = new System.Windows.Forms.Label();
            this.labelTimeFormat = new System.Windows.Forms.Label();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonAddAll = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.labelUpdatedColumnDetails = new System.Windows.Forms.Label();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.listViewUpdatedTagList = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chProperty = new System.Windows.Forms.ColumnHeader();
            this.chFormat = new System.Windows.Forms.ColumnHeader();
            this.chregister_address = new System.Windows.Forms.ColumnHeader();
            this.chdatatype = new System.Windows.Forms.ColumnHeader();
            this.chendian = new System.Windows.Forms.ColumnHeader();
            this.chbyteswap = new System.Windows.Forms.ColumnHeader();
            this.chsize = new System.Windows.Forms.ColumnHeader();
            this.chfunction_call = new System.Windows.Forms.ColumnHeader();
            this.chmultiplication_factor = new System.Windows.Forms.ColumnHeader();
            this.chsignal_Min = new System.Windows.Forms.ColumnHeader();
            this.chSignal_Max = new System.Windows.Forms.ColumnHeader();
            this.chMeasuring_Min = new System.Windows.Forms.ColumnHeader();
            this.chMeasuring_Max = new System.Windows.Forms.ColumnHeader();
            this.chm_t1 = new System.Windows.Forms.ColumnHeader();
            this.chm_o = new System.Windows.Forms.ColumnHeader();
            this.chm_t2 = new System.Windows.Forms.ColumnHeader();
            this.chm_o2 = new System.Windows.Forms.ColumnHeader();
            this.listViewSourceTagList = new System.Windows.Forms.ListView();
            this.index = new System.Windows.Forms.ColumnHeader();
            this.tagname = new System.Windows.Forms.ColumnHeader();
            this.register_address = new System.Windows.Forms.ColumnHeader();
            this.datatype = new System.Windows.Forms.ColumnHeader();
            this.endian = new System.Windows.Forms.ColumnHeader();
            this.byteswap = new System.Windows.Forms.ColumnHeader();
            this.size = new System.Windows.Forms.ColumnHeader();
            this.function_call = new System.Windows.Forms.ColumnHeader();
            this.multiplication_factor = new System.Windows.Forms.ColumnHeader();
            this.signal_Min = new System.Windows.Forms.ColumnHeader();
            this.Signal_Max = new System.Windows.Forms.ColumnHeader();
            this.Measuring_Min = new System.Windows.Forms.ColumnHeader();
            this.Measuring_Max = new System.Windows.Forms.ColumnHeader();
            this.m_t1 = new System.Windows.Forms.ColumnHeader();
            this.m_o1 = new System.Windows.Forms.ColumnHeader();
            this.m_t2 = new System.Windows.Forms.ColumnHeader();
            this.m_o2 = new System.Windows.Forms.ColumnHeader();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.comboBoxDateFormat = new System.Windows.Forms.ComboBox();
            this.labelFrequnecy = new System.Windows.Forms.Label();
            this.textBoxClientIP = new System.Windows.Forms.TextBox();
            this.labelClientIP = new System.Windows.Forms.Label();
            this.labelTableType = new System.Windows.Forms.Label();
            this.labelCollectionName = new System.Windows.Forms.Label();
            this.comboBoxMedatataType = new System.Windows.Forms.ComboBox();
            this.textBoxCollectionName = new System.Windows.Forms.TextBox();
            this.textBoxFrequency = new System.Windows.Forms.TextBox();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.lblcount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabelEvacuate = new System.Windows.Forms.LinkLabel();
            this.textBoxSearch = new System.Windows.Forms.ComboBox();
            this.labelSearch = new System.Windows.Forms.Label();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.labelSlaveID = new System.Windows.Forms.Label();
            this.comboBoxDeviceName = new System.Windows.Forms.ComboBox();
            this.labelDeciveName = new System.Windows.Forms.Label();
            this.labelAddDevice = new System.Windows.Forms.Label();
            this.labelEditDevice = new System.Windows.Forms.Label();
            this.numericUpDownSlaveID = new System.Windows.Forms.NumericUpDown();
            this.labelTrigger2 = new System.Windows.Forms.Label();
            this.labelTrigger1 = new System.Windows.Forms.Label();
            this.labelCondition = new System.Windows.Forms.Label();
            this.comboBoxCondition = new System.Windows.Forms.ComboBox();
            this.comboBoxTrigger2 = new System.Windows.Forms.ComboBox();
            this.comboBoxTrigger1 = new System.Windows.Forms.ComboBox();
            this.radioButtonRefreshRate = new System.Windows.Forms.RadioButton();
            this.radioButtonTriggers = new System.Windows.Forms.RadioButton();
            this.mode = new System.Windows.Forms.ColumnHeader();
            this.labelMode = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.chMode = new System.Windows.Forms.ColumnHeader();
            this.chDependent = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxWbTag = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlaveID)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(370, 619);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(150, 30);
            this.buttonSave.TabIndex = 13;
            this.buttonSave.Text = "SAVE DATASOURCE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonNext__Click);
            // 
            // labelColumnDetails
            // 
            this.labelColumnDetails.AutoSize = true;
            this.labelColumnDetails.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnDetails.Location = new System.Drawing.Point(13, 99);
            this.labelColumnDetails.Name = "labelColumnDetails";
            this.labelColumnDetails.Size = new System.Drawing.Size(91, 15);
            this.labelColumnDetails.TabIndex = 16;
            this.labelColumnDetails.Text = "Columns Details";
            // 
            // comboBoxColumnDataType
            // 
            this.comboBoxColumnDataType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnDataType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColumnDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnDataType.FormattingEnabled = true;
            this.comboBoxColumnDataType.Location = new System.Drawing.Point(462, 471);
            this.comboBoxColumnDataType.Name = "comboBoxColumnDataType";
            this.comboBoxColumnDataType.Size = new System.Drawing.Size(130, 23);
            this.comboBoxColumnDataType.TabIndex = 20;
            // 
            // comboBoxColumnProperty
            // 
            this.comboBoxColumnProperty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnProperty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColumnProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnProperty.FormattingEnabled = true;
            this.comboBoxColumnProperty.Location = new System.Drawing.Point(609, 471);
            this.comboBoxColumnProperty.MaxDropDownItems = 5;
            this.comboBoxColumnProperty.Name = "comboBoxColumnProperty";
            this.comboBoxColumnProperty.Size = new System.Drawing.Size(130, 23);
            this.comboBoxColumnProperty.TabIndex = 21;
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataType.Location = new System.Drawing.Point(462, 449);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(103, 15);
            this.labelDataType.TabIndex = 4;
            this.labelDataType.Text = "Column Data Type";
            // 
            // labelColumnProperty
            // 
            this.labelColumnProperty.AutoSize = true;
            this.labelColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnProperty.Location = new System.Drawing.Point(606, 449);
            this.labelColumnProperty.Name = "labelColumnProperty";
            this.labelColumnProperty.Size = new System.Drawing.Size(96, 15);
            this.labelColumnProperty.TabIndex = 22;
            this.labelColumnProperty.Text = "Column Property";
            // 
            // buttonUpdateColumnDetails
            // 
            this.buttonUpdateColumnDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonUpdateColumnDetails.BackgroundImage")));
            this.buttonUpdateColumnDetails.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateColumnDetails.ForeColor = System.Drawing.Color.White;
            this.buttonUpdateColumnDetails.Location = new System.Drawing.Point(758, 518);
            this.buttonUpdateColumnDetails.Name = "buttonUpdateColumnDetails";
            this.buttonUpdateColumnDetails.Size = new System.Drawing.Size(64, 30);
            this.buttonUpdateColumnDetails.TabIndex = 23;
            this.buttonUpdateColumnDetails.Text = "UPDATE";
            this.buttonUpdateColumnDetails.UseVisualStyleBackColor = true;
            this.buttonUpdateColumnDetails.Click += new System.EventHandler(this.buttonUpdateColumnDetails_Click);
            // 
            // labelDateTimeFormat
            // 
            this.labelDateTimeFormat.AutoSize = true;
            this.labelDateTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDateTimeFormat.Location = new System.Drawing.Point(462, 500);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new System.Drawing.Size(71, 15);
            this.labelDateTimeFormat.TabIndex = 30;
            this.labelDateTimeFormat.Text = "Date Format";
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.AutoSize = true;
            this.labelTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeFormat.Location = new System.Drawing.Point(606, 500);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(72, 15);
            this.labelTimeFormat.TabIndex = 32;
            this.labelTimeFormat.Text = "Time Format";
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAdd.BackgroundImage")));
            this.buttonAdd.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new System.Drawing.Point(421, 208);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(32, 32);
            this.buttonAdd.TabIndex = 37;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddAll.BackgroundImage")));
            this.buttonAddAll.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddAll.Location = new System.Drawing.Point(421, 285);
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.Size = new System.Drawing.Size(32, 32);
            this.buttonAddAll.TabIndex = 38;
            this.buttonAddAll.UseVisualStyleBackColor = true;
            this.buttonAddAll.Click += new System.EventHandler(this.buttonAddAll_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemove.BackgroundImage")));
            this.buttonRemove.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.Location = new System.Drawing.Point(421, 246);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(32, 32);
            this.buttonRemove.TabIndex = 39;
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // labelUpdatedColumnDetails
            // 
            this.labelUpdatedColumnDetails.AutoSize = true;
            this.labelUpdatedColumnDetails.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUpdatedColumnDetails.Location = new System.Drawing.Point(459, 99);
            this.labelUpdatedColumnDetails.Name = "labelUpdatedColumnDetails";
            this.labelUpdatedColumnDetails.Size = new System.Drawing.Size(139, 15);
            this.labelUpdatedColumnDetails.TabIndex = 40;
            this.labelUpdatedColumnDetails.Text = "Updated Columns Details";
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveAll.BackgroundImage")));
            this.buttonRemoveAll.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveAll.Location = new System.Drawing.Point(421, 324);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new System.Drawing.Size(32, 32);
            this.buttonRemoveAll.TabIndex = 42;
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // listViewUpdatedTagList
            // 
            this.listViewUpdatedTagList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chType,
            this.chProperty,
            this.chFormat,
            this.chregister_address,
            this.chdatatype,
            this.chendian,
            this.chbyteswap,
            this.chsize,
            this.chfunction_call,
            this.chmultiplication_factor,
            this.chsignal_Min,
            this.chSignal_Max,
            this.chMeasuring_Min,
            this.chMeasuring_Max,
            this.chm_t1,
            this.chm_o,
            this.chm_t2,
            this.chm_o2,
            this.chMode,
            this.chDependent});
            this.listViewUpdatedTagList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUpdatedTagList.FullRowSelect = true;
            this.listViewUpdatedTagList.HideSelection = false;
            this.listViewUpdatedTagList.Location = new System.Drawing.Point(462, 117);
            this.listViewUpdatedTagList.Name = "listViewUpdatedTagList";
            this.listViewUpdatedTagList.Size = new System.Drawing.Size(360, 319);
            this.listViewUpdatedTagList.TabIndex = 44;
            this.listViewUpdatedTagList.UseCompatibleStateImageBehavior = false;
            this.listViewUpdatedTagList.View = System.Windows.Forms.View.Details;
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 138;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 65;
            // 
            // chProperty
            // 
            this.chProperty.Text = "Property";
            this.chProperty.Width = 64;
            // 
            // chFormat
            // 
            this.chFormat.DisplayIndex = 4;
            this.chFormat.Text = "Format";
            this.chFormat.Width = 110;
            // 
            // chregister_address
            // 
            this.chregister_address.DisplayIndex = 5;
            this.chregister_address.Text = "Register Address";
            this.chregister_address.Width = 100;
            // 
            // chdatatype
            // 
            this.chdatatype.DisplayIndex = 6;
            this.chdatatype.Text = "Data Type";
            this.chdatatype.Width = 77;
            // 
            // chendian
            // 
            this.chendian.DisplayIndex = 7;
            this.chendian.Text = "Endian";
            // 
            // chbyteswap
            // 
            this.chbyteswap.DisplayIndex = 8;
            this.chbyteswap.Text = "ByteSwap";
            this.chbyteswap.Width = 62;
            // 
            // chsize
            // 
            this.chsize.DisplayIndex = 9;
            this.chsize.Text = "Size";
            // 
            // chfunction_call
            // 
            this.chfunction_call.DisplayIndex = 10;
            this.chfunction_call.Text = "Function Call";
            // 
            // chmultiplication_factor
            // 
            this.chmultiplication_factor.DisplayIndex = 11;
            this.chmultiplication_factor.Text = "Multiplication Factor";
            // 
            // chsignal_Min
            // 
            this.chsignal_Min.DisplayIndex = 16;
            this.chsignal_Min.Text = "Signal Range Min";
            // 
            // chSignal_Max
            // 
            this.chSignal_Max.DisplayIndex = 17;
            this.chSignal_Max.Text = "Signal Range Max";
            // 
            // chMeasuring_Min
            // 
            this.chMeasuring_Min.DisplayIndex = 18;
            this.chMeasuring_Min.Text = "Measuring Range Max";
            // 
            // chMeasuring_Max
            // 
            this.chMeasuring_Max.DisplayIndex = 19;
            this.chMeasuring_Max.Text = "Measuring Range Max";
            // 
            // chm_t1
            // 
            this.chm_t1.DisplayIndex = 12;
            this.chm_t1.Text = "m_t1";
            // 
            // chm_o
            // 
            this.chm_o.DisplayIndex = 13;
            this.chm_o.Text = "m_o";
            // 
            // chm_t2
            // 
            this.chm_t2.DisplayIndex = 14;
            this.chm_t2.Text = "m_t2";
            // 
            // chm_o2
            // 
            this.chm_o2.DisplayIndex = 15;
            this.chm_o2.Text = "m_o2";
            // 
            // listViewSourceTagList
            // 
            this.listViewSourceTagList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.index,
            this.tagname,
            this.register_address,
            this.datatype,
            this.endian,
            this.byteswap,
            this.size,
            this.function_call,
            this.multiplication_factor,
            this.signal_Min,
            this.Signal_Max,
            this.Measuring_Min,
            this.Measuring_Max,
            this.m_t1,
            this.m_o1,
            this.m_t2,
            this.m_o2,
            this.mode});
            this.listViewSourceTagList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSourceTagList.FullRowSelect = true;
            this.listViewSourceTagList.HideSelection = false;
            this.listViewSourceTagList.Location = new System.Drawing.Point(14, 117);
            this.listViewSourceTagList.Name = "listViewSourceTagList";
            this.listViewSourceTagList.Size = new System.Drawing.Size(401, 319);
            this.listViewSourceTagList.TabIndex = 45;
            this.listViewSourceTagList.UseCompatibleStateImageBehavior = false;
            this.listViewSourceTagList.View = System.Windows.Forms.View.Details;
            // 
            // index
            // 
            this.index.Text = "Index";
            // 
            // tagname
            // 
            this.tagname.Text = "Tag Name";
            this.tagname.Width = 100;
            // 
            // register_address
            // 
            this.register_address.Text = "Register Address";
            this.register_address.Width = 100;
            // 
            // datatype
            // 
            this.datatype.Text = "Data Type";
            this.datatype.Width = 77;
            // 
            // endian
            // 
            this.endian.Text = "Endian";
            // 
            // byteswap
            // 
            this.byteswap.Text = "ByteSwap";
            this.byteswap.Width = 62;
            // 
            // size
            // 
            this.size.Text = "Size";
            // 
            // function_call
            // 
            this.function_call.Text = "Function Call";
            // 
            // multiplication_factor
            // 
            this.multiplication_factor.Text = "Multiplication Factor";
            // 
            // signal_Min
            // 
            this.signal_Min.DisplayIndex = 13;
            this.signal_Min.Text = "Signal Range Min";
            // 
            // Signal_Max
            // 
            this.Signal_Max.DisplayIndex = 14;
            this.Signal_Max.Text = "Signal Range Max";
            // 
            // Measuring_Min
            // 
            this.Measuring_Min.DisplayIndex = 15;
            this.Measuring_Min.Text = "Measuring Range Max";
            // 
            // Measuring_Max
            // 
            this.Measuring_Max.DisplayIndex = 16;
            this.Measuring_Max.Text = "Measuring Range Max";
            // 
            // m_t1
            // 
            this.m_t1.DisplayIndex = 9;
            this.m_t1.Text = "m_t1";
            // 
            // m_o1
            // 
            this.m_o1.DisplayIndex = 10;
            this.m_o1.Text = "m_o1";
            // 
            // m_t2
            // 
            this.m_t2.DisplayIndex = 11;
            this.m_t2.Text = "m_t2";
            // 
            // m_o2
            // 
            this.m_o2.DisplayIndex = 12;
            this.m_o2.Text = "m_o2";
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxTimeFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(609, 522);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new System.Drawing.Size(130, 23);
            this.comboBoxTimeFormat.TabIndex = 33;
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxDateFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxDateFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDateFormat.FormattingEnabled = true;
            this.comboBoxDateFormat.Location = new System.Drawing.Point(462, 522);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(130, 23);
            this.comboBoxDateFormat.TabIndex = 31;
            // 
            // labelFrequnecy
            // 
            this.labelFrequnecy.AutoSize = true;
            this.labelFrequnecy.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFrequnecy.Location = new System.Drawing.Point(34, 452);
            this.labelFrequnecy.Name = "labelFrequnecy";
            this.labelFrequnecy.Size = new System.Drawing.Size(78, 15);
            this.labelFrequnecy.TabIndex = 78;
            this.labelFrequnecy.Text = "Interval (Sec.)";
            // 
            // textBoxClientIP
            // 
            this.textBoxClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClientIP.Location = new System.Drawing.Point(149, 470);
            this.textBoxClientIP.Name = "textBoxClientIP";
            this.textBoxClientIP.Size = new System.Drawing.Size(128, 24);
            this.textBoxClientIP.TabIndex = 73;
            this.textBoxClientIP.Text = "localhost";
            // 
            // labelClientIP
            // 
            this.labelClientIP.AutoSize = true;
            this.labelClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClientIP.Location = new System.Drawing.Point(146, 449);
            this.labelClientIP.Name = "labelClientIP";
            this.labelClientIP.Size = new System.Drawing.Size(95, 15);
            this.labelClientIP.TabIndex = 75;
            this.labelClientIP.Text = "Client IP Address";
            // 
            // labelTableType
            // 
            this.labelTableType.AutoSize = true;
            this.labelTableType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTableType.Location = new System.Drawing.Point(13, 552);
            this.labelTableType.Name = "labelTableType";
            this.labelTableType.Size = new System.Drawing.Size(63, 15);
            this.labelTableType.TabIndex = 71;
            this.labelTableType.Text = "Table Type";
            // 
            // labelCollectionName
            // 
            this.labelCollectionName.AutoSize = true;
            this.labelCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCollectionName.Location = new System.Drawing.Point(146, 552);
            this.labelCollectionName.Name = "labelCollectionName";
            this.labelCollectionName.Size = new System.Drawing.Size(94, 15);
            this.labelCollectionName.TabIndex = 73;
            this.labelCollectionName.Text = "Collection Name";
            // 
            // comboBoxMedatataType
            // 
            this.comboBoxMedatataType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxMedatataType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxMedatataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMedatataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMedatataType.FormattingEnabled = true;
            this.comboBoxMedatataType.Items.AddRange(new object[] {
            "Alarm",
            "Batch",
            "CEL",
            "Archive"});
            this.comboBoxMedatataType.Location = new System.Drawing.Point(14, 573);
            this.comboBoxMedatataType.Name = "comboBoxMedatataType";
            this.comboBoxMedatataType.Size = new System.Drawing.Size(128, 23);
            this.comboBoxMedatataType.TabIndex = 79;
            this.comboBoxMedatataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxMedatataType_SelectedIndexChanged);
            // 
            // textBoxCollectionName
            // 
            this.textBoxCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCollectionName.Location = new System.Drawing.Point(149, 573);
            this.textBoxCollectionName.Name = "textBoxCollectionName";
            this.textBoxCollectionName.Size = new System.Drawing.Size(128, 24);
            this.textBoxCollectionName.TabIndex = 80;
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFrequency.Location = new System.Drawing.Point(14, 470);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(128, 24);
            this.textBoxFrequency.TabIndex = 72;
            this.textBoxFrequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFrequency_KeyPress);
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoSize = true;
            this.labelDeviceName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceName.Location = new System.Drawing.Point(281, 449);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(76, 15);
            this.labelDeviceName.TabIndex = 87;
            this.labelDeviceName.Text = "Device Name";
            // 
            // lblcount
            // 
            this.lblcount.AutoSize = true;
            this.lblcount.Location = new System.Drawing.Point(772, 63);
            this.lblcount.Name = "lblcount";
            this.lblcount.Size = new System.Drawing.Size(15, 17);
            this.lblcount.TabIndex = 96;
            this.lblcount.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(691, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 95;
            this.label1.Text = "Tag Count :";
            // 
            // linkLabelEvacuate
            // 
            this.linkLabelEvacuate.AutoSize = true;
            this.linkLabelEvacuate.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelEvacuate.Location = new System.Drawing.Point(691, 97);
            this.linkLabelEvacuate.Name = "linkLabelEvacuate";
            this.linkLabelEvacuate.Size = new System.Drawing.Size(131, 17);
            this.linkLabelEvacuate.TabIndex = 97;
            this.linkLabelEvacuate.TabStop = true;
            this.linkLabelEvacuate.Text = "Configure Evacuation";
            this.linkLabelEvacuate.Visible = false;
            this.linkLabelEvacuate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEvacuate_LinkClicked);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.FormattingEnabled = true;
            this.textBoxSearch.Location = new System.Drawing.Point(120, 60);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(213, 25);
            this.textBoxSearch.TabIndex = 101;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelSearch.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelSearch.Location = new System.Drawing.Point(13, 64);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(98, 17);
            this.labelSearch.TabIndex = 100;
            this.labelSearch.Text = "Search column";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Location = new System.Drawing.Point(284, 470);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.Size = new System.Drawing.Size(128, 25);
            this.textBoxDeviceName.TabIndex = 102;
            // 
            // labelSlaveID
            // 
            this.labelSlaveID.AutoSize = true;
            this.labelSlaveID.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSlaveID.Location = new System.Drawing.Point(281, 551);
            this.labelSlaveID.Name = "labelSlaveID";
            this.labelSlaveID.Size = new System.Drawing.Size(48, 15);
            this.labelSlaveID.TabIndex = 103;
            this.labelSlaveID.Text = "Slave ID";
            // 
            // comboBoxDeviceName
            // 
            this.comboBoxDeviceName.FormattingEnabled = true;
            this.comboBoxDeviceName.Location = new System.Drawing.Point(121, 17);
            this.comboBoxDeviceName.Name = "comboBoxDeviceName";
            this.comboBoxDeviceName.Size = new System.Drawing.Size(213, 25);
            this.comboBoxDeviceName.TabIndex = 106;
            this.comboBoxDeviceName.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceName_SelectedIndexChanged);
            // 
            // labelDeciveName
            // 
            this.labelDeciveName.AutoSize = true;
            this.labelDeciveName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelDeciveName.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDeciveName.Location = new System.Drawing.Point(13, 21);
            this.labelDeciveName.Name = "labelDeciveName";
            this.labelDeciveName.Size = new System.Drawing.Size(83, 17);
            this.labelDeciveName.TabIndex = 105;
            this.labelDeciveName.Text = "Device Type";
            // 
            // labelAddDevice
            // 
            this.labelAddDevice.Font = new System.Drawing.Font("Ebrima", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAddDevice.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelAddDevice.Location = new System.Drawing.Point(348, 12);
            this.labelAddDevice.Name = "labelAddDevice";
            this.labelAddDevice.Size = new System.Drawing.Size(82, 17);
            this.labelAddDevice.TabIndex = 107;
            this.labelAddDevice.Text = "Add Device";
            this.labelAddDevice.Click += new System.EventHandler(this.labelAddDevice_Click);
            // 
            // labelEditDevice
            // 
            this.labelEditDevice.Font = new System.Drawing.Font("Ebrima", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEditDevice.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelEditDevice.Location = new System.Drawing.Point(348, 39);
            this.labelEditDevice.Name = "labelEditDevice";
            this.labelEditDevice.Size = new System.Drawing.Size(82, 17);
            this.labelEditDevice.TabIndex = 108;
            this.labelEditDevice.Text = "Edit Device";
            this.labelEditDevice.Click += new System.EventHandler(this.labelEditDevice_Click);
            // 
            // numericUpDownSlaveID
            // 
            this.numericUpDownSlaveID.Location = new System.Drawing.Point(284, 572);
            this.numericUpDownSlaveID.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownSlaveID.Name = "numericUpDownSlaveID";
            this.numericUpDownSlaveID.Size = new System.Drawing.Size(128, 25);
            this.numericUpDownSlaveID.TabIndex = 109;
            this.numericUpDownSlaveID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTrigger2
            // 
            this.labelTrigger2.AutoSize = true;
            this.labelTrigger2.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrigger2.Location = new System.Drawing.Point(146, 500);
            this.labelTrigger2.Name = "labelTrigger2";
            this.labelTrigger2.Size = new System.Drawing.Size(50, 15);
            this.labelTrigger2.TabIndex = 115;
            this.labelTrigger2.Text = "Trigger2";
            // 
            // labelTrigger1
            // 
            this.labelTrigger1.AutoSize = true;
            this.labelTrigger1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrigger1.Location = new System.Drawing.Point(34, 500);
            this.labelTrigger1.Name = "labelTrigger1";
            this.labelTrigger1.Size = new System.Drawing.Size(50, 15);
            this.labelTrigger1.TabIndex = 114;
            this.labelTrigger1.Text = "Trigger1";
            // 
            // labelCondition
            // 
            this.labelCondition.AutoSize = true;
            this.labelCondition.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCondition.Location = new System.Drawing.Point(281, 501);
            this.labelCondition.Name = "labelCondition";
            this.labelCondition.Size = new System.Drawing.Size(59, 15);
            this.labelCondition.TabIndex = 113;
            this.labelCondition.Text = "Condition";
            // 
            // comboBoxCondition
            // 
            this.comboBoxCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCondition.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCondition.FormattingEnabled = true;
            this.comboBoxCondition.Items.AddRange(new object[] {
            "Rising",
            "Falling"});
            this.comboBoxCondition.Location = new System.Drawing.Point(284, 522);
            this.comboBoxCondition.Name = "comboBoxCondition";
            this.comboBoxCondition.Size = new System.Drawing.Size(128, 23);
            this.comboBoxCondition.TabIndex = 112;
            // 
            // comboBoxTrigger2
            // 
            this.comboBoxTrigger2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxTrigger2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigger2.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTrigger2.FormattingEnabled = true;
            this.comboBoxTrigger2.Items.AddRange(new object[] {
            "None"});
            this.comboBoxTrigger2.Location = new System.Drawing.Point(149, 521);
            this.comboBoxTrigger2.Name = "comboBoxTrigger2";
            this.comboBoxTrigger2.Size = new System.Drawing.Size(128, 25);
            this.comboBoxTrigger2.TabIndex = 111;
            this.comboBoxTrigger2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxTrigger2_DrawItem);
            this.comboBoxTrigger2.DropDownClosed += new System.EventHandler(this.comboBoxTrigger2_DropDownClosed);
            this.comboBoxTrigger2.Click += new System.EventHandler(this.comboBoxTrigger2_Click);
            // 
            // comboBoxTrigger1
            // 
            this.comboBoxTrigger1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxTrigger1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigger1.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTrigger1.FormattingEnabled = true;
            this.comboBoxTrigger1.Items.AddRange(new object[] {
            "None"});
            this.comboBoxTrigger1.Location = new System.Drawing.Point(14, 521);
            this.comboBoxTrigger1.Name = "comboBoxTrigger1";
            this.comboBoxTrigger1.Size = new System.Drawing.Size(128, 25);
            this.comboBoxTrigger1.TabIndex = 110;
            this.comboBoxTrigger1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxTrigger1_DrawItem);
            this.comboBoxTrigger1.DropDownClosed += new System.EventHandler(this.comboBoxTrigger1_DropDownClosed);
            this.comboBoxTrigger1.Click += new System.EventHandler(this.comboBoxTrigger1_Click);
            // 
            // radioButtonRefreshRate
            // 
            this.radioButtonRefreshRate.AutoSize = true;
            this.radioButtonRefreshRate.Location = new System.Drawing.Point(16, 452);
            this.radioButtonRefreshRate.Name = "radioButtonRefreshRate";
            this.radioButtonRefreshRate.Size = new System.Drawing.Size(14, 13);
            this.radioButtonRefreshRate.TabIndex = 116;
            this.radioButtonRefreshRate.UseVisualStyleBackColor = true;
            this.radioButtonRefreshRate.CheckedChanged += new System.EventHandler(this.radioButtonRefreshRate_CheckedChanged);
            // 
            // radioButtonTriggers
            // 
            this.radioButtonTriggers.AutoSize = true;
            this.radioButtonTriggers.Location = new System.Drawing.Point(16, 501);
            this.radioButtonTriggers.Name = "radioButtonTriggers";
            this.radioButtonTriggers.Size = new System.Drawing.Size(14, 13);
            this.radioButtonTriggers.TabIndex = 117;
            this.radioButtonTriggers.UseVisualStyleBackColor = true;
            this.radioButtonTriggers.CheckedChanged += new System.EventHandler(this.radioButtonTriggers_CheckedChanged);
            // 
            // mode
            // 
            this.mode.Text = "Mode";
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMode.Location = new System.Drawing.Point(462, 552);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(38, 15);
            this.labelMode.TabIndex = 123;
            this.labelMode.Text = "Mode";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Items.AddRange(new object[] {
            "read",
            "write",
            "read+write"});
            this.comboBoxMode.Location = new System.Drawing.Point(462, 574);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(123, 23);
            this.comboBoxMode.TabIndex = 122;
            // 
            // chMode
            // 
            this.chMode.DisplayIndex = 20;
            this.chMode.Text = "Mode";
            // 
            // chDependent
            // 
            this.chDependent.DisplayIndex = 3;
            this.chDependent.Text = "WriteBack Dependent Tags";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(606, 552);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 15);
            this.label2.TabIndex = 125;
            this.label2.Text = "WriteBack Dependent Tags";
            // 
            // comboBoxWbTag
            // 
            this.comboBoxWbTag.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxWbTag.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxWbTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWbTag.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxWbTag.FormattingEnabled = true;
            this.comboBoxWbTag.Items.AddRange(new object[] {
            "True",
            "False"});
            this.comboBoxWbTag.Location = new System.Drawing.Point(609, 574);
            this.comboBoxWbTag.Name = "comboBoxWbTag";
            this.comboBoxWbTag.Size = new System.Drawing.Size(130, 23);
            this.comboBoxWbTag.TabIndex = 124;
            // 
            // Modbus_datasource
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(834, 661);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxWbTag);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.comboBoxMode);
            this.Controls.Add(this.radioButtonTriggers);
            this.Controls.Add(this.radioButtonRefreshRate);
            this.Controls.Add(this.labelTrigger2);
            this.Controls.Add(this.labelTrigger1);
            this.Controls.Add(this.labelCondition);
            this.Controls.Add(this.comboBoxCondition);
            this.Controls.Add(this.comboBoxTrigger2);
            this.Controls.Add(this.comboBoxTrigger1);
            this.Controls.Add(this.numericUpDownSlaveID);
            this.Controls.Add(this.labelEditDevice);
            this.Controls.Add(this.labelAddDevice);
            this.Controls.Add(this.comboBoxDeviceName);
            this.Controls.Add(this.labelDeciveName);
            this.Controls.Add(this.labelSlaveID);
            this.Controls.Add(this.textBoxDeviceName);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.labelSearch);
            this.Controls.Add(this.linkLabelEvacuate);
            this.Controls.Add(this.lblcount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelDeviceName);
            this.Controls.Add(this.labelFrequnecy);
            this.Controls.Add(this.textBoxClientIP);
            this.Controls.Add(this.labelClientIP);
            this.Controls.Add(this.labelTableType);
            this.Controls.Add(this.labelCollectionName);
            this.Controls.Add(this.comboBoxMedatataType);
            this.Controls.Add(this.textBoxCollectionName);
            this.Controls.Add(this.textBoxFrequency);
            this.Controls.Add(this.listViewSourceTagList);
            this.Controls.Add(this.listViewUpdatedTagList);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonRemoveAll);
            this.Controls.Add(this.labelUpdatedColumnDetails);
            this.Controls.Add(this.labelColumnDetails);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAddAll);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.comboBoxColumnDataType);
            this.Controls.Add(this.comboBoxColumnProperty);
            this.Controls.Add(this.comboBoxTimeFormat);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.labelColumnProperty);
            this.Controls.Add(this.labelTimeFormat);
            this.Controls.Add(this.buttonUpdateColumnDetails);
            this.Controls.Add(this.comboBoxDateFormat);
            this.Controls.Add(this.labelDateTimeFormat);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(850, 700);
            this.MinimumSize = new System.Drawing.Size(850, 700);
            this.Name = "Modbus_datasource";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modbus Configuration";
            this.Load += new System.EventHandler(this.Connector_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlaveID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
