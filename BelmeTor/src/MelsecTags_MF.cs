/*
 * Lets an operator choose which PLC tags a Melsec FX collection records and how, then saves that
 * definition to a backend over HTTP. Tags come from the backend's get-tags post into the source
 * list. Chosen tags become rows of the column list with a type, property and format, and the row
 * order is the column order that is saved. The shared MelsecRequest dictionary carries project,
 * table and tag fields between loading, saving, CSV import and the child forms, so keys left by
 * one step are read by later ones. Saving checks the required fields, the triggers and the single
 * sort column, posts the metadata and, on success, stops the running collector process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.Linq;
using System.Management;

namespace BelmeTor
{
    /// <summary>
    /// Configuration form for one Melsec FX collection. It manages backend tags, builds the list of
    /// columns to record with their types, properties and formats, sets the triggers, and saves the
    /// metadata.
    /// </summary>
    public class MelsecTags_MF : Form
    {

        public string strDateTimeFormat;
        /// <summary>
        /// Base address for this form's posts, rebuilt by targetUrl() from BelmeTor.TARGETURL.
        /// Endpoint paths such as /get-metadata/ are appended to it.
        /// </summary>
        public string TargetURL;
        /// <summary>
        /// Set from the type combo's selection and used as the prefix of Collection and of
        /// old_collection after a save. Until a type is chosen it is null, and Collection then
        /// begins with the bare hyphen.
        /// </summary>
        public string MetadataType;
        /// <summary>
        /// The MelsecTag parameter of the same name hides this field, so that method does not write
        /// it.
        /// </summary>
        public string Collectonname;
        private Label labelSelectTable;
        private Button buttonSave;
        private Label labelColumnDetails;
        private ComboBox comboBoxColumnDataType;
        private ComboBox comboBoxColumnProperty;
        private Label labelDataType;
        private Label labelColumnProperty;
        private Button buttonUpdateColumnDetails;
        private Label labelDateTimeFormat;
        private Label labelTimeFormat;
        private Button buttonAdd;
        private Button buttonAddAll;
        private Button buttonRemove;
        private Label labelUpdatedColumnDetails;
        private Button buttonRemoveAll;
        private ListView listViewUpdatedTagList;
        private ColumnHeader chName;
        private ColumnHeader chType;
        private ColumnHeader chProperty;
        private ColumnHeader chFormat;
        private ListView listViewSourceTagList;
        private Button buttonRefreshTagList;
        private Button buttonDeleteTag;
        private Button buttonEditTag;
        private Button buttonCreateMelsecTag;
        private ColumnHeader index;
        private ColumnHeader TagName;
        private ColumnHeader TagAddress;
        private ColumnHeader Type;
        private ComboBox comboBoxTimeFormat;
        private ComboBox comboBoxDateFormat;
        private ColumnHeader TagSize;
        private Label labelStepNumber;
        private TextBox textBoxStepNumber;
        private ComboBox comboBoxStepNumber;
        private TextBox textBoxSequenceNumber;
        private Label labelSequenceNumber;
        private Label labelFrequnecy;
        private TextBox textBoxClientIP;
        private ComboBox comboBoxSequenceumber;
        private Label labelClientIP;
        private Label labelTableType;
        private Label labelCollectionName;
        private ComboBox comboBoxMedatataType;
        private TextBox textBoxCollectionName;
        private TextBox textBoxFrequency;
        private Button buttonAlarm;
        private Label labelServerStatus;
        private Label Print_Interval;
        private ComboBox comboBoxPrintInterval;
        private CheckBox checkBoxWriteDiff;
        private Label labelEdit;
        /// <summary>
        /// One client shared by every instance of the form. Every post sends indented JSON as UTF-8
        /// and reads the whole reply back as a string.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// Save parses this text with int.Parse, so only whole numbers get through. Text such as
        /// "2.5" passes the key filter but throws at save, and the catch shows the error.
        /// </summary>
        public string Frequency
        {
            get { return textBoxFrequency.Text; }
            set { textBoxFrequency.Text = value; }
        }
        /// <summary>
        /// Backed by the client IP box, which the designer fills with "localhost". Save sends it as
        /// client_ip.
        /// </summary>
        public string ClientIP
        {
            get { return textBoxClientIP.Text; }
            set { textBoxClientIP.Text = value; }
        }
        public string Collection
        {
            // The stored collection name is the metadata type, a hyphen, then the typed name: type
            // "Batch" with text "Line1" gives "Batch-Line1". The setter writes only the text box,
            // so reading back after a set adds the type prefix again.
            get { return MetadataType +"-"+ textBoxCollectionName.Text; }
            set { textBoxCollectionName.Text = value; }
        }
        private LinkLabel linkLabelEvacuate;
        private Label lblcount;
        private Label label1;
        /// <summary>
        /// One request dictionary is shared by loading, saving, import and the child forms. Keys
        /// set by one step stay in it for the next.
        /// </summary>
        public Dictionary<string, object> MelsecRequest = new Dictionary<string, object>();
        /// <summary>
        /// Reused for every delete: each selected tag overwrites projectname, tagname and
        /// old_projectname before the tag-count and delete posts.
        /// </summary>
        public Dictionary<string, object> MelsecDeleteRequest = new Dictionary<string, object>();
        /// <summary>
        /// Connector entries as last loaded. buttonEditTag_Click looks up the tag data in
        /// ConnectorList.
        /// </summary>
        public List<Dictionary<string, object>> TagList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Replaced whole on each LoadTags by the reply of the get-tags post. Each entry's "tags"
        /// value is a JSON array string of tag objects.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Holds the mode passed to MelsecTag. Save sends OperationType UPDATE only when this
        /// equals "UPDATE", and every other value, including the empty default, counts as NEW.
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// The owning manager form. Save reads its ExportRequest and reloads its data sources, and
        /// the alarm and evacuation forms are given it too.
        /// </summary>
        private BelmeTor ds = null;
        /// <summary>
        /// Mirrors the number of rows in the column list and is what lblcount shows. Every add and
        /// remove has to update it.
        /// </summary>
        private int cnt = 1; 
        /// <summary>
        /// Shared by both owner-drawn trigger combos to show the highlighted item's full name.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// Not added to the form's controls here. It holds clones of every source row as loaded,
        /// and the search copies matching clones from it into listViewSourceTagList.
        /// </summary>
        public ListView listView = new ListView();
        private Label label2;
        private Button buttonUploadCSV;
        private ComboBox textBoxSearch;
        private Label labelSearch;
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Keeps the manager form for save, alarms and evacuation. Nothing is loaded here:
        /// MelsecTag and the Load event fill the lists.
        /// </summary>
        public MelsecTags_MF(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                // Without the icon file, the icon set by the designer stays.
                this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
                }
            catch { }
            ds = d;
        }

        /// <summary>
        /// Lets only digits, '.' and control keys such as backspace into the interval box.
        /// </summary>
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled discards the character. Text pasted into the box does not pass
            // through KeyPress.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == '.')))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Stores the mode and rebuilds TargetURL. With a non-empty collection name it starts
        /// loading tags and records the name as MelsecRequest["table"], and with an empty name
        /// nothing is loaded. LoadTags is async void and serializes MelsecRequest before its first
        /// await. The get-tags post is therefore built before "table" is set on the next line, and
        /// carries whatever keys the dictionary held when this was called.
        /// </summary>
        public void MelsecTag(string Collectonname, string operationType)
        {
            operationTypes = operationType;
            TargetURL = targetUrl();
            if (Collectonname != "")
            {
                LoadTags();
                MelsecRequest["table"] = Collectonname;
                // Stored metadata is loaded only for UPDATE. A new collection starts from the
                // Date_Time row alone.
                if (operationType == "UPDATE") {
                    metadata(MelsecRequest);
                }
            }
        }


        /// <summary>
        /// async void, so callers cannot await it. Every failure, including a missing key in the
        /// reply, has to be caught here and is shown in a message box.
        /// </summary>
        public async void metadata(Dictionary<string, object> MelsecRequest)
        {
            try
            {
                // Rebuilt here as well, so this method posts to the Melsec FX base even when it is
                // called before MelsecTag or the Load event.
                TargetURL = targetUrl();
                // The whole shared dictionary is sent, not just the table name.
                string json = JsonConvert.SerializeObject(MelsecRequest, Formatting.Indented);
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(json, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();

                // TagList is replaced by the metadata reply. After this it no longer holds the
                // connector entries that LoadTags put there.
                TagList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

                // The backend answers with a list whose first entry holds the value "No" when no
                // metadata exists for the table. An empty list throws here, and the catch below
                // shows the message.
                if (TagList[0].ContainsValue("No") != true)
                {
                    listViewUpdatedTagList.Items.Clear();

                    // Every entry returned overwrites the same controls, so with more than one
                    // entry the last one decides what is shown. Its columns are added on top of
                    // those already listed.
                    foreach (var metadata in TagList)
                    {


                        textBoxClientIP.Text = metadata["clientip"].ToString();
                        comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                        // conf arrives as a JSON string inside the entry and is parsed a second
                        // time to reach collection and columninfo.
                        JObject conf = JObject.Parse(metadata["conf"].ToString());

                        // Strips the type prefix from the stored collection to get back the typed
                        // name: "Alarm-Press" gives "Press". The type itself is restored from
                        // metadata["type"] above.
                        textBoxCollectionName.Text = conf["collection"].ToString().Substring(conf["collection"].ToString().IndexOf("-") + 1);


                        // Each columninfo object needs name, type, property and format. A missing
                        // one throws, and the catch stops the load with only the rows added so far
                        // shown.
                        foreach (var columnInfo in conf["columninfo"])
                        {
                            string name = columnInfo["name"].ToString();
                            string type = columnInfo["type"].ToString();
                            string property = columnInfo["property"].ToString();
                            string format = columnInfo["format"].ToString();
                            ListViewItem item = new ListViewItem(new string[] {
                        name, type, property, format });
                            listViewUpdatedTagList.Items.Add(item);
                            // Taken from the list's count rather than incremented, so the label
                            // matches the rows left after the Clear above.
                            cnt = listViewUpdatedTagList.Items.Count;
                            lblcount.Text = cnt.ToString();
                            this.Refresh();
                        }
                        // frequency is optional in stored metadata. Without it the interval box
                        // keeps whatever it held.
                        if (metadata.ContainsKey("frequency"))
                        {
                            textBoxFrequency.Text = metadata["frequency"].ToString();
                        }


                        // sequencenumber is a JSON string of the object that save builds. Both its
                        // keys must be present, or the load throws into the catch below.
                        JObject sequence = JObject.Parse(metadata["sequencenumber"].ToString());
                        // Unlike the print interval below, the name is not added to the combo
                        // first. A tag missing from the combo therefore leaves no selection, and
                        // the next save marks the sequence label red.
                        comboBoxSequenceumber.SelectedItem = sequence["sequencenumbertag"].ToString();
                     
                        textBoxSequenceNumber.Text = sequence["sequencenumbervalue"].ToString();


                        // An absent or empty printinterval leaves the print-interval combo as it
                        // was.
                        if (metadata.ContainsKey("printinterval"))
                        {

                            if (metadata["printinterval"].ToString() != "")
                            {
                                // A stored interval tag missing from the combo is added first,
                                // because SelectedItem ignores values that are not in the list.
                                if (!comboBoxPrintInterval.Items.Contains(metadata["printinterval"].ToString())) comboBoxPrintInterval.Items.Add(metadata["printinterval"].ToString());
                                comboBoxPrintInterval.SelectedItem = metadata["printinterval"].ToString();
                            }


                        }
                        if (metadata.ContainsKey("evacuation"))
                        {
                            // Kept in the shared request so that the evacuation form and a later
                            // save see the stored settings. Save replaces it only when the
                            // manager's export request is for Melsec FX.
                            MelsecRequest["evacuation"] = metadata["evacuation"];
                        }
                        // The key being present is enough to tick the box. Its value is carried
                        // back to the backend unchanged on save.
                        if (metadata.ContainsKey("writeDiff"))
                        {
                            checkBoxWriteDiff.Checked = true;
                            MelsecRequest["writeDiff"] = metadata["writeDiff"];
                        }
                        // The step trigger is stored and parsed the same way as the sequence
                        // trigger. Its value is shown as stored.
                        JObject step = JObject.Parse(metadata["stepnumber"].ToString());
                        comboBoxStepNumber.SelectedItem = step["stepnumbertag"].ToString();
                        

                        textBoxStepNumber.Text = step["stepnumbervalue"].ToString();

                        // Remembers the collection name as it is stored now, so a later save can
                        // tell the backend which existing entry to replace even if the type or
                        // name was changed.
                        MelsecRequest["old_collection"] = conf["collection"].ToString();


                    }
                }
                else
                {

                    // No stored metadata but a tag rename is under way: rename the matching row of
                    // the column list from old_tagname to tagname so the list follows the edited
                    // tag.
                    if (MelsecRequest.ContainsKey("OperationType"))
                    {


                        if (MelsecRequest["OperationType"].ToString() == "UPDATE")
                        {
                            for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                            {
                                // old_tagname and tagname must both be in the shared request
                                // whenever OperationType is UPDATE. A missing key throws into the
                                // catch.
                                if (listViewUpdatedTagList.Items[i].SubItems[0].Text == MelsecRequest["old_tagname"].ToString())
                                {

                                    listViewUpdatedTagList.Items[i].SubItems[0].Text = MelsecRequest["tagname"].ToString();
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Network errors, bad JSON and missing keys all end here. Controls filled before
                // the failure keep their values.
                MessageBox.Show(e.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }



        /// <summary>
        /// Applies the chosen type, property and date-time format to every selected row of the
        /// column list, replacing each row in place. Without a selection nothing changes.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {

            try
            {

                string name = "";
                string type = "";
                string property = "";
                string format = "";
                // The selected rows are copied out first because rows are removed and inserted
                // below, and that changes SelectedItems.
                var itemsToProcess = new List<Dictionary<string, string>>();
                if (listViewUpdatedTagList.SelectedItems.Count > 0)
                {

                    foreach (ListViewItem item in listViewUpdatedTagList.SelectedItems)
                    {
                        var resource = new Dictionary<string, string>();
                        resource["name"] = item.SubItems[0].Text;
                        resource["type"] = item.SubItems[1].Text;
                        resource["property"] = item.SubItems[2].Text;
                        resource["format"] = item.SubItems[3].Text;
                        itemsToProcess.Add(resource);
                    }
                    foreach (var resource in itemsToProcess)
                    {
                        name = resource["name"];
                        type = resource["type"];
                        property = resource["property"];
                        format = resource["format"];

                        // An empty data type or property combo keeps the row's current value
                        // instead of clearing it.
                        if (comboBoxColumnDataType.SelectedIndex >= 0)
                            type = comboBoxColumnDataType.SelectedItem.ToString();
                        if (comboBoxColumnProperty.SelectedIndex >= 0)
                            property = comboBoxColumnProperty.SelectedItem.ToString();

                        ListViewItem item1;
                        // A format is set only when both a date and a time are chosen. Otherwise
                        // the format is reset to "none", even if the row had one before.
                        if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                        {
                            string[] datetimeStringAnalytics = comboBoxDateFormat.SelectedItem.ToString().Split(new string[] { " > " }, StringSplitOptions.None);
                            string[] datetimeStringAnalytics1 = comboBoxTimeFormat.SelectedItem.ToString().Split(new string[] { " > " }, StringSplitOptions.None);
                            // Each combo entry is "<format> > <description>", and only the part
                            // before " > " is kept. Date "dd/MM/yyyy > day first" with time
                            // "HH:mm:ss > 24 hour" gives "dd/MM/yyyy HH:mm:ss".
                            format = datetimeStringAnalytics[0] + " " + datetimeStringAnalytics1[0];

                        }
                        else
                            format = "none";
                        item1 = new ListViewItem(new string[] {
                        name, type, property, format
                         });
                        item1.Font = new System.Drawing.Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        // The replacement goes in at the same index so the column order, which is
                        // the order saved, is kept.
                        for (int j = 0; j < listViewUpdatedTagList.Items.Count; j++)
                        {
                            // Rows are matched by name, and every row carrying that name is
                            // replaced with the same values.
                            if (listViewUpdatedTagList.Items[j].Text == item1.Text)
                            {


                                listViewUpdatedTagList.Items.RemoveAt(j);
                                listViewUpdatedTagList.Items.Insert(j, (ListViewItem)item1.Clone());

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
        /// Checks the form, builds the metadata request from the column list and the controls,
        /// posts it to melsec-create-metadata and reports the reply. The save button stays disabled
        /// from just before the post until the reply is handled or an exception is caught.
        /// </summary>
        private async void buttonNext__Click(object sender, EventArgs e)
        {
            try
            {


                // If any required field is empty, nothing is sent. The required fields are the
                // type, client IP, interval, both trigger tags and both trigger values. This
                // branch only turns the labels of the missing fields red and black.
                if (comboBoxMedatataType.SelectedIndex == -1 || textBoxClientIP.Text == "" || textBoxFrequency.Text == "" || comboBoxSequenceumber.SelectedIndex == -1
                    || textBoxSequenceNumber.Text == "" || comboBoxStepNumber.SelectedIndex == -1 || textBoxStepNumber.Text == "")
                {


                    if (comboBoxMedatataType.SelectedIndex == -1)
                    {
                        // With no type chosen, MetadataType is cleared so a stale type cannot end
                        // up in the Collection prefix.
                        MetadataType = "";
                        labelTableType.ForeColor = Color.Red;
                    }
                    else
                        labelTableType.ForeColor = Color.Black;
                    if (textBoxFrequency.Text == "")
                        labelFrequnecy.ForeColor = Color.Red;
                    else
                    {
                        Frequency = textBoxFrequency.Text;
                        labelFrequnecy.ForeColor = Color.Black;
                    }
                    if (comboBoxSequenceumber.SelectedIndex == -1)
                    {
                        labelSequenceNumber.ForeColor = Color.Red;
                    }
                    else
                    {
                        labelSequenceNumber.ForeColor = Color.Black;
                    }
                    if (textBoxSequenceNumber.Text == "")
                    {
                        labelSequenceNumber.ForeColor = Color.Red;
                    }
                    else
                    {
                        labelSequenceNumber.ForeColor = Color.Black;
                    }
                    if (comboBoxStepNumber.SelectedIndex == -1)
                    {
                        labelStepNumber.ForeColor = Color.Red;
                    }
                    else
                    {
                        labelStepNumber.ForeColor = Color.Black;
                    }
                    if (textBoxStepNumber.Text == "")
                    {
                        labelStepNumber.ForeColor = Color.Red;
                    }
                    else
                    {
                        labelStepNumber.ForeColor = Color.Black;
                    }




                 
                    if (textBoxClientIP.Text == "")
                        labelClientIP.ForeColor = Color.Red;
                    else
                    {
                        ClientIP = textBoxClientIP.Text;
                        labelClientIP.ForeColor = Color.Black;
                    }

                }
                else
                {
                    // Each flag is set to 1 when its trigger tag is found among the column names.
                    int FlagTrigger1 = 0;
                    int FlagTrigger2 = 0;

                    if (comboBoxSequenceumber.SelectedIndex != -1)
                    {
                        // This loop's cnt hides the field cnt, so lblcount and the stored count
                        // are not touched.
                        for (int cnt = 0; cnt < listViewUpdatedTagList.Items.Count; cnt++)
                        {
                            if (listViewUpdatedTagList.Items[cnt].SubItems[0].Text == comboBoxSequenceumber.SelectedItem.ToString())
                            {
                                FlagTrigger1 = 1;
                            }

                        }
                    }



                    if (comboBoxStepNumber.SelectedIndex != -1)
                    {
                        for (int cnt = 0; cnt < listViewUpdatedTagList.Items.Count; cnt++)
                        {
                            if (listViewUpdatedTagList.Items[cnt].SubItems[0].Text == comboBoxStepNumber.SelectedItem.ToString())
                            {
                                FlagTrigger2 = 1;
                            }

                        }
                    }



                    // Both trigger tags must also be rows of the column list. The combos hold
                    // every number tag, not only those that were added to it.
                    if (FlagTrigger1 == 0 || FlagTrigger2 == 0)
                    {
                        MessageBox.Show("Selected tag from trigger list on available in updated column list", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {

                        // Another local cnt, this time counting rows whose property is exactly
                        // "sort".
                        int cnt = 0;
                        foreach (ListViewItem item in listViewUpdatedTagList.Items)
                        {
                            if (item.SubItems[2].Text == "sort")
                                cnt++;
                        }
                        // Exactly one column must have the property "sort". Date_time() seeds the
                        // Date_Time row with "sort", so adding a second sort column, or changing
                        // that row's property, is what trips this check.
                        if (cnt == 1)
                        {
                            // Disabled while the request is in flight so a second click cannot
                            // send a duplicate save. It is enabled again after the reply has been
                            // handled.
                            buttonSave.Enabled = false;

                            // Column details are copied from the list in display order, which is
                            // the order the backend receives.
                            List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();

                            Dictionary<string, object> sequnece = new Dictionary<string, object>();
                            Dictionary<string, object> step = new Dictionary<string, object>();

                            foreach (ListViewItem item in listViewUpdatedTagList.Items)
                            {
                                var columnInfo = new Dictionary<string, string>();
                                columnInfo["name"] = item.SubItems[0].Text;
                                columnInfo["type"] = item.SubItems[1].Text;
                                columnInfo["property"] = item.SubItems[2].Text;
                                columnInfo["format"] = item.SubItems[3].Text;
                                ColumnDetails.Add(columnInfo);
                            }

                            // The mode comes from operationTypes, which MelsecTag set. It does not
                            // come from any OperationType already in the request, which an edit or
                            // an import may have left there.
                            if (operationTypes != "UPDATE")
                            {
                                MelsecRequest["OperationType"] = "NEW";

                            }
                            else
                                MelsecRequest["OperationType"] = "UPDATE";
                            // For a new entry there is no earlier name, so old_collection is set
                            // to the new one.
                            if (MelsecRequest["OperationType"].ToString() == "NEW")
                                MelsecRequest["old_collection"] = Collection;



                            MelsecRequest["column_details"] = ColumnDetails;
                            // projectname must already be in the shared request. A missing key
                            // throws, and the catch enables the button again.
                            MelsecRequest["database"] = MelsecRequest["projectname"].ToString();
                            // The table name is everything after the first hyphen of Collection.
                            // The type names in the combo contain no hyphen, so "Batch-Line-1"
                            // gives "Line-1".
                            MelsecRequest["table"] = Collection.Substring(Collection.IndexOf("-") + 1);
                            MelsecRequest["metadata_type"] = MetadataType;
                            MelsecRequest["client_ip"] = ClientIP;
                            // Frequency and the sequence value are sent as integers. The step
                            // value is sent as the raw text.
                            MelsecRequest["frequency"] = int.Parse(Frequency);
                            if (comboBoxSequenceumber.SelectedIndex != -1)
                            {
                                sequnece["sequencenumbertag"] = comboBoxSequenceumber.SelectedItem.ToString();
                            }
                            if (textBoxSequenceNumber.Text != "")
                            {
                                // A non-numeric sequence value throws here after the button has
                                // been disabled, and the catch enables it again.
                                sequnece["sequencenumbervalue"] = int.Parse(textBoxSequenceNumber.Text);
                            }
                            // writeDiff may still be in the request from loaded metadata.
                            // Unchecking the box drops it so the saved metadata no longer carries
                            // it.
                            if (checkBoxWriteDiff.Checked == false)
                            {
                                if (MelsecRequest.ContainsKey("writeDiff"))
                                    MelsecRequest.Remove("writeDiff");
                            }
                            if (comboBoxStepNumber.SelectedIndex != -1)
                            {
                                step["stepnumbertag"] = comboBoxStepNumber.SelectedItem.ToString();
                            }

                            if (textBoxStepNumber.Text != "")
                            {
                                step["stepnumbervalue"] = textBoxStepNumber.Text;
                            }
                            // The trigger objects are always written, with only the keys whose
                            // controls are filled in.
                            MelsecRequest["sequencenumber"] = sequnece;
                            MelsecRequest["stepnumber"] = step;
                            if (comboBoxPrintInterval.SelectedIndex == -1)
                            {
                                // An empty string, not a missing key, means no print interval.
                                MelsecRequest["printinterval"] = "";
                            }
                            else
                                MelsecRequest["printinterval"] = comboBoxPrintInterval.SelectedItem.ToString();

                            // Evacuation settings come from the manager's export request, but only
                            // when that request is for the same dstype.
                            if (ds.ExportRequest.ContainsKey("dstype"))
                            {
                                // When the dstype matches, evacuation must also be in the export
                                // request, or the lookup throws into the catch.
                                if (ds.ExportRequest["dstype"].ToString() == "Melsec FX")
                                {
                                    MelsecRequest["evacuation"] = ds.ExportRequest["evacuation"];
                                }
                            }
                            // collection carries the type prefix and table does not: type "CEL"
                            // with name "Oven" sends collection "CEL-Oven" and table "Oven".
                            MelsecRequest["collection"] = Collection;
                            MelsecRequest["dstype"] = "Melsec FX";
                            // The full shared dictionary goes out. Keys left by earlier steps,
                            // such as tag fields written by the edit dialog or the CSV import, are
                            // sent with it.
                            string json = JsonConvert.SerializeObject(MelsecRequest, Formatting.Indented);
                            HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/melsec-create-metadata/", new StringContent(json, Encoding.UTF8, "application/json"));
                            string responseString = await response.Content.ReadAsStringAsync();

                            // The backend replies with a JSON-encoded string: SUCCESS, EXIST,
                            // UPDATED or anything else, which counts as failure.
                            string output = JsonConvert.DeserializeObject<string>(responseString);

                            if (output == "SUCCESS")
                            {
                                // Only a successful create or update stops the collector process
                                // and reloads the data source list. EXIST and failure leave the
                                // running collector alone.
                                restart();
                                ds.LoadDataSources();
                                MessageBox.Show("Metadata added in MongoDB. You can import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);


                            }
                            else if (output == "EXIST")
                            {
                                MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (output == "UPDATED")
                            {
                                // UPDATED takes the same path as SUCCESS: stop the collector,
                                // reload the manager's list, then report.
                                restart();
                                ds.LoadDataSources();
                                MessageBox.Show("Metadata updated in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                                MessageBox.Show("Problem in creating metadata in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // Reached after every reply, EXIST and failure included, so the button
                            // is usable again.
                            buttonSave.Enabled = true;



                            // After a save, the name just written becomes the "old" one. A second
                            // save from the same screen then refers to the entry the first save
                            // created.
                            MelsecRequest["old_collection"] = MetadataType + "-" + MelsecRequest["table"].ToString();





                        }
                        else
                        {
                            // cnt here is the sort count, so zero sort columns and more than one
                            // get separate warnings.
                            if (cnt == 0)
                            {
                                MessageBox.Show("There must be atleast one sort column present in list.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            }
                            else if (cnt > 1)
                                MessageBox.Show("There are " + cnt.ToString() + " sort columns in list, that must be only one", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        }


                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The normal path that re-enables the button was skipped by the exception, so it
                // is enabled here.
                buttonSave.Enabled = true;
            }

        }

        /// <summary>
        /// Finds every node process whose command line mentions the collector script and kills it,
        /// so the collector no longer runs with the old metadata. Any error stops the loop and is
        /// reported in a message box.
        /// </summary>
        public void restart()
        {
            try
            {


                // Matched as a substring of the whole command line, so a node process started with
                // this script from any folder is stopped.
                string exeName = "Melsec_MF.js";
                Process[] p = Process.GetProcessesByName("node");
                foreach (Process process in p)
                {

                    // With ?. and == true, a null command line counts as no match instead of
                    // throwing.
                    if (GetCommandLine(process)?.Contains(exeName) == true)
                        process.Kill();
                }
            }


            catch (Exception ex)
            {
                MessageBox.Show("Function :Restart Service" + "\n" + "Task : Stop Melsec Custom service" + "\n" + "Error: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Process does not expose another process's command line, so it is read through WMI by
        /// process id. Returns null when WMI has no row, for example when the process has already
        /// exited.
        /// </summary>
        private string GetCommandLine(Process process)
        {
            // A process id matches at most one Win32_Process row. SingleOrDefault then returns
            // that row, or null when there is none.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + process.Id))
            using (ManagementObjectCollection objects = searcher.Get())
            {
                return objects.Cast<ManagementBaseObject>().SingleOrDefault()?["CommandLine"]?.ToString();
            }
        }

        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MetadataType follows the combo straight away, so Collection and the next save use
            // the new type.
            MetadataType = comboBoxMedatataType.SelectedItem.ToString();

            textBoxCollectionName.Text = textBoxCollectionName.Text;
        }

        /// <summary>
        /// Copies the selected source tags into the column list as new rows, skipping names that
        /// are already listed. With no selection it asks the operator to pick a tag.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // This local cnt hides the field: it starts as the selection size and later holds the
            // row count shown in lblcount.
            int cnt = listViewSourceTagList.SelectedItems.Count;

            if (cnt > 0)
            {


                for (int j = 0; j < listViewSourceTagList.SelectedItems.Count; j++)
                {


                    // Source columns are index, name, address, size, type. The new row takes the
                    // name and type, with property and format set to "none".
                    string[] columnInfo = { listViewSourceTagList.SelectedItems[j].SubItems[1].Text.ToString(), listViewSourceTagList.SelectedItems[j].SubItems[4].Text.ToString(), "none", "none" };
                    ListViewItem item = new ListViewItem(columnInfo);

                    item.Font = new System.Drawing.Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    // A tag whose name is already found in the column list is not added a second
                    // time.
                    ListViewItem item1 = listViewUpdatedTagList.FindItemWithText(listViewSourceTagList.SelectedItems[j].SubItems[1].Text.ToString(), false, 0, false);
                    if (item1 == null)
                    {
                        listViewUpdatedTagList.Items.Add(item);
                        cnt = listViewUpdatedTagList.Items.Count;
                        lblcount.Text = cnt.ToString();
                        this.Refresh();
                        listViewUpdatedTagList.Refresh();
                    }

                }
            }
            else
                MessageBox.Show("Please Select Tag to Add");
        }

        /// <summary>
        /// Adds every row currently in the source list, in its order. After a search, only the tags
        /// that match are added.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {

            for (int j = 0; j < listViewSourceTagList.Items.Count; j++)
            {

                string[] columnInfo = { listViewSourceTagList.Items[j].SubItems[1].Text.ToString(), listViewSourceTagList.Items[j].SubItems[4].Text.ToString(), "none", "none" };
                ListViewItem item = new ListViewItem(columnInfo);

                item.Font = new System.Drawing.Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                ListViewItem item1 = listViewUpdatedTagList.FindItemWithText(listViewSourceTagList.Items[j].SubItems[1].Text.ToString(), false, 0, false);
                if (item1 == null)
                {
                    listViewUpdatedTagList.Items.Add(item);
                    listViewUpdatedTagList.Refresh();
                    // Here cnt is the field, so the count that other methods read stays in step.
                    cnt = listViewUpdatedTagList.Items.Count;
                    lblcount.Text = cnt.ToString();
                    this.Refresh();
                }
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Row strings are collected first, because removing rows while walking SelectedItems
            // would change that collection.
            List<string> selectedTags = new List<string>();
            foreach (var item in listViewUpdatedTagList.SelectedItems)
            {
                // ListViewItem.ToString() includes the item text, so the Date_Time row is never
                // removed here, and rows are matched by their text.
                if (!item.ToString().Contains("Date_Time"))
                    selectedTags.Add(item.ToString());
            }
            foreach (string tag in selectedTags)
            {

                for (int i = 0; i < listViewUpdatedTagList.Items.Count; i++)
                {


                    // ListViewItem.ToString() gives "ListViewItem: {" plus the item text plus "}",
                    // so rows with the same name compare equal.
                    if (listViewUpdatedTagList.Items[i].ToString() == tag)
                    {
                        listViewUpdatedTagList.Items.RemoveAt(i);
                        cnt = listViewUpdatedTagList.Items.Count;
                        lblcount.Text = cnt.ToString();
                        this.Refresh();
                    }
                }

            }
        }

        /// <summary>
        /// Runs when the form loads. It seeds the column list, binds the four column combos to
        /// shared lists from common and clears their selection.
        /// </summary>
        private void Connector_Load(object sender, EventArgs e)
        {
            TargetURL = targetUrl();
            Date_time();
            // Binding a data source selects its first item. SelectedIndex = -1 undoes that, so
            // Update leaves type and property alone until the operator picks one.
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

            // Every request from this form is marked as Melsec FX, and save sets it again before
            // sending.
            MelsecRequest["dstype"] = "Melsec FX";
        }



        /// <summary>
        /// Clears the column list and seeds it with the Date_Time row: type time, property sort,
        /// format none. Every new column list starts from this row.
        /// </summary>
        public void Date_time()
        {
            // Clearing comes first, so any rows already listed, loaded metadata included, are
            // dropped.
            listViewUpdatedTagList.Items.Clear();
            string column_Name_DateTime = "";
            string column_Type_DateTime = "";
            string column_Property_DateTime = "";
            string column_Format_DateTime = "";

            column_Name_DateTime = "Date_Time";
            column_Type_DateTime = "time";
            column_Property_DateTime = "sort";
            column_Format_DateTime = "none";
            ListViewItem item1 = new ListViewItem(new string[] {
                    column_Name_DateTime, column_Type_DateTime, column_Property_DateTime,column_Format_DateTime});
            listViewUpdatedTagList.Items.Add(item1);
            // After the seed row is added, cnt becomes 1.
            cnt = listViewUpdatedTagList.Items.Count;
            lblcount.Text = cnt.ToString();
            this.Refresh();

        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            // The count is zeroed here, and Date_time below sets it back to 1.
            listViewUpdatedTagList.Items.Clear();
            cnt = 0;
            lblcount.Text = cnt.ToString();
            this.Refresh();

            // Remove all always leaves the Date_Time sort row in place, keeping the
            // one-sort-column rule true.
            Date_time();
        }

        /// <summary>
        /// Assigns and returns the Melsec FX base address: a TARGETURL of "X" gives "X/melsec_MF".
        /// </summary>
        public string targetUrl()
        {
            return TargetURL = BelmeTor.TARGETURL + "/melsec_MF";
        }

        /// <summary>
        /// Rebuilds the source tag list from every connector's tags and numbers the rows from 1. It
        /// also fills the unfiltered copy used by search, the search suggestions and the trigger
        /// combos.
        /// </summary>
        public async void LoadTags()
        {
            try
            {
                // Both lists are cleared before the await. Until the reply arrives, the source
                // list is empty and TagList holds nothing.
                listViewSourceTagList.Items.Clear();
                TagList.Clear();



                string json = JsonConvert.SerializeObject(MelsecRequest, Formatting.Indented);
                // Built from BelmeTor.TARGETURL directly, so it does not depend on TargetURL
                // having been set.
                HttpResponseMessage response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/melsec_MF/melsec-get_tags/", new StringContent(json, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                // Numbering runs across all connectors: two connectors with 3 and 2 tags give
                // indexes 1 to 5.
                int index = 1;
                listView.Items.Clear();

                foreach (var melsecInfo in ConnectorList)
                {
                    // Each connector's "tags" value is itself a JSON array, so it is deserialized
                    // a second time.
                    var tags = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(melsecInfo["tags"].ToString());
                    foreach (var tag in tags)
                    {
                        string index1 = index.ToString();
                        string tagname = tag["tagname"].ToString();
                        string tagaddress = tag["tagaddress"].ToString();
                        string tagsize = tag["tagsize"].ToString();
                        string type = tag["type"].ToString();
                        // Tags without scaling get an empty sixth cell. The source list defines
                        // five columns, so the scaling cell is stored on the item but not
                        // displayed.
                        string scaling = "";
                        if (tag.ContainsKey("scaling"))
                             scaling = tag["scaling"].ToString();

                        ListViewItem item = new ListViewItem(new string[] {
                        index1,tagname, tagaddress, tagsize, type, scaling });
                        if (!listViewSourceTagList.Items.Contains(item))
                            listViewSourceTagList.Items.Add(item);
                        index++;




                    }
                    // TagList collects the connector entries alongside ConnectorList until
                    // metadata replaces it.
                    TagList.Add(melsecInfo);
                }
                AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                // The custom source mode is set first. The finished suggestion collection is
                // attached after the loop.
                textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                foreach (ListViewItem Newitem in listViewSourceTagList.Items)
                {
                    // listView keeps the full list so a search can filter it and then restore it.
                    // Clones are needed because an item can belong to only one ListView.
                    listView.Items.Insert(Newitem.Index, (ListViewItem)Newitem.Clone());
                    acsc.Add(Newitem.SubItems[1].Text);
                }
                textBoxSearch.AutoCompleteCustomSource = acsc;
                listViewSourceTagList.Refresh();
                listViewSourceTagList.Text = "";

                // The trigger combos are filled only after the source list is complete, because
                // TriggerComboBoxList reads its rows.
                TriggerComboBoxList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }




        /// <summary>
        /// The dialog gets this form so it can call back into it. Nothing here reloads the list
        /// after ShowDialog returns.
        /// </summary>
        private void buttonCreateMelsecTag_Click(object sender, EventArgs e)
        {


            MelsecAddTags_MF newform = new MelsecAddTags_MF(this);

            newform.ShowDialog();
        }

        /// <summary>
        /// For each selected source tag, asks the backend how often the tag is used, asks the
        /// operator to confirm when it is in use, and requests the delete. The source list is
        /// reloaded afterwards.
        /// </summary>
        private async void buttonDeleteTag_Click(object sender, EventArgs e)
        {
            try
            {

                // delete_tags is async void and not awaited. It serializes the dictionary before
                // its first await, then the loop moves on and the next tag overwrites the shared
                // keys.
                for (int i = 0; i < listViewSourceTagList.SelectedItems.Count; i++)
                {
                    // The project name must already be in MelsecRequest. Without it this throws,
                    // and the catch shows the error.
                    string projectname = MelsecRequest["projectname"].ToString();
                    string tagname = listViewSourceTagList.SelectedItems[i].SubItems[1].Text;
                    MelsecDeleteRequest["projectname"] = projectname;
                    MelsecDeleteRequest["tagname"] = tagname;
                    MelsecDeleteRequest["old_projectname"] = projectname;

                    string json = JsonConvert.SerializeObject(MelsecDeleteRequest, Formatting.Indented);
                    HttpResponseMessage response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/melsec_MF/melsec-tag-count/", new StringContent(json, Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();
                    // The tag-count reply is a JSON string holding an integer. Above zero means
                    // the tag is used in saved metadata, so the operator must confirm, because
                    // deleting also removes it there.
                    int output = int.Parse(JsonConvert.DeserializeObject<string>(responseString));
                    if (output > 0)
                    {
                        DialogResult dialogResult = MessageBox.Show(tagname + " is present in metadata.\nDo you really wants to delete tag?\nIf you pressed yes tag will get deleted from metadata also. ",
                                                                    common.BRAND_NAME,
                                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (dialogResult == DialogResult.Yes)
                        {
                            delete_tags(MelsecDeleteRequest);
                        }
                    }
                    else
                    {
                        delete_tags(MelsecDeleteRequest);

                    }
                    // Only the sequence combo drops the deleted name here. TriggerComboBoxList
                    // only ever adds names.
                    if (comboBoxSequenceumber.Items.Contains(tagname))
                    {
                        comboBoxSequenceumber.Items.Remove(tagname);
                    }

                  
                }
                // Runs once after the loop and may start before the delete posts have been
                // answered.
                LoadTags();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        public async void delete_tags(Dictionary<string, object> MelsecDeleteRequest)
        {
            try
            {
                string json = JsonConvert.SerializeObject(MelsecDeleteRequest, Formatting.Indented);
                HttpResponseMessage response = await httpClient.PostAsync(BelmeTor.TARGETURL + "/melsec_MF/melsec-delete-tag/", new StringContent(json, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                // The reply must be a JSON object with nModified. Anything else throws into the
                // catch.
                JObject output = JObject.Parse(responseString);
                int result = int.Parse(output["nModified"].ToString());


                // Only nModified equal to 1 counts as deleted. Any other count is reported as
                // failure.
                if (result == 1)
                {
                    // break stops after the first match, so only one row with the deleted name is
                    // removed.
                    foreach (ListViewItem item in listViewUpdatedTagList.Items)
                    {
                        if (item.SubItems[0].Text == MelsecDeleteRequest["tagname"].ToString())
                        {
                            // A successful delete also drops the tag's row from the column list
                            // and keeps the count in step.
                            cnt--;
                            item.Remove();
                            lblcount.Text = cnt.ToString();
                            this.Refresh();
                            break;
                        }
                    }
                    MessageBox.Show("Tag Deleted Successfully!!!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Unable to Delete tag", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Finds the selected tag among the loaded connectors, copies its fields into the shared
        /// request used by the edit dialog, puts the dialog in UPDATE mode and shows it.
        /// </summary>
        private void buttonEditTag_Click(object sender, EventArgs e)
        {
            if (listViewSourceTagList.SelectedItems.Count == 0)
                return;
            MelsecAddTags_MF newform = new MelsecAddTags_MF(this);

            // MelsecTagRequest is given the same dictionary as MelsecRequest, so the tag fields
            // written below also land in this form's request.
            newform.MelsecTagRequest = MelsecRequest;
            foreach (var melsecInfo in ConnectorList)
            {
                var tags = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(melsecInfo["tags"].ToString());
                foreach (var tag in tags)
                {
                    // Only the first selected row is edited. Every connector is searched, and a
                    // later match overwrites an earlier one.
                    if (tag["tagname"].ToString() == listViewSourceTagList.SelectedItems[0].SubItems[1].Text)
                    {
                        newform.MelsecTagRequest["index"] = tag["index"].ToString();
                        newform.MelsecTagRequest["tagname"] = tag["tagname"].ToString();
                        newform.MelsecTagRequest["tagaddress"] = tag["tagaddress"].ToString();
                        newform.MelsecTagRequest["tagsize"] = tag["tagsize"].ToString();
                        newform.MelsecTagRequest["type"] = tag["type"].ToString();
                        if (tag.ContainsKey("scaling"))
                            newform.MelsecTagRequest["scaling"] = tag["scaling"].ToString();
                        else
                            newform.MelsecTagRequest["scaling"] = 1;
                    }
                }
            }
            // UpdateTag("UPDATE") runs before ShowDialog, so whatever it sets up is in place when
            // the dialog opens.
            newform.UpdateTag("UPDATE");
            newform.ShowDialog();
        }

        /// <summary>
        /// Renames the first column-list row named old_tagname and takes the new type. It keeps the
        /// row's property and resets its format to "none". Row "P1, number, sort, dd/MM/yyyy
        /// HH:mm:ss" with old_tagname P1, tagname P2 and type string becomes "P2, string, sort,
        /// none". When no row matches, the list is unchanged.
        /// </summary>
        public void update_Tag_after_edit(Dictionary<string, object> updateRequest)
        {
            try
            {


                foreach (ListViewItem item in listViewUpdatedTagList.Items)
                {

                    if (item.SubItems[0].Text == updateRequest["old_tagname"].ToString())
                    {
                        int index = item.Index;
                        ListViewItem item1 = new ListViewItem(new string[] {
                    updateRequest["tagname"].ToString(), updateRequest["type"].ToString(), item.SubItems[2].Text, "none" });
                        listViewUpdatedTagList.Items.RemoveAt(index);
                        listViewUpdatedTagList.Items.Insert(index, (ListViewItem)item1.Clone());
                        break;

                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonRefreshTagList_Click(object sender, EventArgs e)
        {
            // Refetches every tag. LoadTags rebuilds the list unfiltered, so search text still in
            // the box is not applied again.
            LoadTags();
        }



        /// <summary>
        /// Only tags of type "number" can be sequence, step or print-interval triggers. Names are
        /// added once and are not removed when a tag goes away.
        /// </summary>
        public void TriggerComboBoxList()
        {
            for (int i = 0; i < listViewSourceTagList.Items.Count; i++)
            {
                // Column 4 is the type cell and column 1 the name. Only rows currently in the
                // source list are considered.
                if (listViewSourceTagList.Items[i].SubItems[4].Text == "number")
                {
                    if (!comboBoxSequenceumber.Items.Contains(listViewSourceTagList.Items[i].SubItems[1].Text))
                        comboBoxSequenceumber.Items.Add(listViewSourceTagList.Items[i].SubItems[1].Text);
                    if (!comboBoxStepNumber.Items.Contains(listViewSourceTagList.Items[i].SubItems[1].Text))
                        comboBoxStepNumber.Items.Add(listViewSourceTagList.Items[i].SubItems[1].Text);
                    if (!comboBoxPrintInterval.Items.Contains(listViewSourceTagList.Items[i].SubItems[1].Text))
                        comboBoxPrintInterval.Items.Add(listViewSourceTagList.Items[i].SubItems[1].Text);

                }
            }
        }

        /// <summary>
        /// The alarm form gets the manager and the same request dictionary. Anything it writes into
        /// its MelsecRequest lands in this form's request and goes out with the next save.
        /// </summary>
        private void buttonAlarm_Click(object sender, EventArgs e)
        {
            MelsecAlarms newform = new MelsecAlarms(ds);
            newform.MelsecRequest = MelsecRequest;
            newform.ShowDialog();

        }

        /// <summary>
        /// Opens the write-difference form only while the box is ticked. When it is unticked the
        /// click does nothing.
        /// </summary>
        private void labelEdit_Click(object sender, EventArgs e)
        {
            if (checkBoxWriteDiff.Checked)
            {
                List<string> numbertags = new List<string>();
                // The form gets this form as its owner reference and, under tag_List, the names of
                // the number tags.
                MelsecAddWriteDiff_MF newform = new MelsecAddWriteDiff_MF(this);
                for (int i = 0; i < listViewSourceTagList.Items.Count; i++)
                {
                    if (listViewSourceTagList.Items[i].SubItems[4].Text == "number")
                    {
                        numbertags.Add(listViewSourceTagList.Items[i].SubItems[1].Text);
                    }
                }
                // The write-difference form gets every number tag from the source list, not only
                // the columns chosen.
                newform.MelsecWriteDiffRequest["tag_List"] = numbertags;
                newform.ShowDialog();
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {
            // The sample file holds only the header line, in the column order the CSV import
            // expects.
            string file_data = "Tag name, Tag Address, Type,Tag Size, Scaling";
            // The timestamp in the name, as in tags_yyyyMMddHHmmss.csv, keeps a second download
            // from overwriting the first.
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\tags_" + System.DateTime.Now.ToString("yyyyMMddHHmmss")+".csv";
            // WriteAllText creates the file, or replaces one with the same name written in the
            // same second.
            File.WriteAllText(path, file_data);
            FileInfo fi = new FileInfo(path);
            fi.IsReadOnly = false;
            MessageBox.Show("File " + path + " created successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Lets the operator pick a CSV file and posts each data row as a new tag through the
        /// shared request. Names are sorted into added and already present, reported, and the tag
        /// list is reloaded.
        /// </summary>
        private async void buttonUploadCSV_Click(object sender, EventArgs e)
        {
           try
            {
                string output = "null";
                int index = -1;
                // error keeps this default unless a reply cannot be read as an integer. A file
                // holding only the header shows "Issue occured in  Adding tags.".
                string error = " Adding tags.";
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    Dictionary<string, object> Tag_Request = new Dictionary<string, object>();
                    List<Dictionary<string, object>> tag_info_list = new List<Dictionary<string, object>>();
                    openFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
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
                                // The first line is the header and is skipped. Each later line
                                // must hold name, address, type, size and scaling in that order,
                                // matching the sample file. A short line or an unparsable number
                                // throws, the import stops, and the rows sent so far stay added.
                                string header = reader.ReadLine();
                                string line;
                                while ((line = reader.ReadLine()) != null)
                                {
                                    // Values are split on every comma with no quote handling, and
                                    // cells are used as they are, spaces included: "T1, D100"
                                    // gives the address " D100".
                                    string[] values = line.Split(',');

                                    Dictionary<string, object> request = new Dictionary<string, object>();
                                    // request is the same dictionary as MelsecRequest, not a copy.
                                    // Each CSV row overwrites the shared tagname, tagaddress,
                                    // type, tagsize, scaling and OperationType keys, and the last
                                    // row's values stay in MelsecRequest after the import.
                                    request = MelsecRequest;
                                    request["tagname"] = values[0];
                                    request["tagaddress"] = values[1];
                                    request["type"] = values[2];
                                    request["tagsize"] = int.Parse(values[3]);
                                    // Parsed with the invariant culture, so the decimal separator
                                    // is '.' on any machine: "0.5" gives 0.5.
                                    request["scaling"] = double.Parse(values[4], System.Globalization.CultureInfo.InvariantCulture);
                                    request["OperationType"] = "NEW";
                                    string json = JsonConvert.SerializeObject(request, Formatting.Indented);
                                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/melsec-add_tags/", new StringContent(json, Encoding.UTF8, "application/json"));
                                    string responseString = await response.Content.ReadAsStringAsync();
                                    try
                                    {
                                         // An integer reply above 0 means the tag was added and 0
                                         // means it already exists. A non-integer reply is read as
                                         // an error text for the final message.
                                         index = JsonConvert.DeserializeObject<int>(responseString);
                                    }
                                    catch
                                    {
                                        index = -1;
                                        error = JsonConvert.DeserializeObject<string>(responseString);
                                    }
                                   

                                    // A negative reply, like the -1 set for an unreadable reply,
                                    // goes into neither list.
                                    if (index > 0)
                                    {
                                        tags_success.Add(request["tagname"].ToString());
                                    }
                                    else if(index==0)
                                        tags_failed.Add(request["tagname"].ToString());
                                }

                            }
                        }

                        // If no row ended in success or "already present", only the error text is
                        // shown.
                        if (tags_success.Count!=0 || tags_failed.Count != 0)
                        {
                            string msg = "";
                            if (tags_success.Count != 0)
                            {
                                // The singular or plural word depends on the count. Two added tags
                                // A and B give "Tags A\nB\nAddedd successfully\n".
                                if (tags_success.Count == 1)
                                    msg = "Tag ";
                                else
                                    msg = "Tags ";
                                foreach (var tag in tags_success)
                                {
                                    msg += tag+"\n";
                                }
                                msg += "Addedd successfully\n";
                            }
                            if (tags_failed.Count != 0)
                            {
                                if (tags_failed.Count == 1)
                                    msg += "Tag ";
                                else
                                    msg += "Tags ";
                                foreach (var tag in tags_failed)
                                {
                                    msg += tag + "\n";
                                }
                                msg += "Already Present";

                            }
                            if (msg != "")
                                MessageBox.Show(msg, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        
                        else
                            MessageBox.Show("Issue occured in " + error, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                      
                    }
                    // Reloaded after every import, and also when it fails, so the list shows the
                    // rows that reached the backend.
                    LoadTags();
                }
            }
            catch (Exception ex)
            {
                // LoadTags has already cleared the list and sent its request by the time the error
                // box appears.
                LoadTags();
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    

        /// <summary>
        /// Opens the evacuation form with this form's time columns, dstype, mode and any evacuation
        /// settings already in the request.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ExportImport_Evacuation newform = new ExportImport_Evacuation(ds);


                // Only columns of type "time" are offered to the evacuation form as time keys.
                foreach (ListViewItem i in listViewUpdatedTagList.Items)
                {
                    if (i.SubItems[1].Text == "time")
                    {
                        newform.timekey.Add(i.SubItems[0].Text);


                    }
                }
                // dstype is read from the request, where the Load event put "Melsec FX".
                newform.Request["dstype"] = MelsecRequest["dstype"];
                newform.Request["operationtype"] = operationTypes;
                if (MelsecRequest.ContainsKey("evacuation"))
                    newform.Request["evacuation"] = MelsecRequest["evacuation"];


                newform.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Trim only decides which branch runs. Matching below uses the untrimmed text, so
                // a leading space must also appear in the name.
                if (textBoxSearch.Text.Trim() != "")
                {
                    int index = 0;
                    // Each keystroke rebuilds the visible list from clones in listView, so
                    // selections in the visible list are lost.
                    listViewSourceTagList.Items.Clear();
                    foreach (ListViewItem item in listView.Items)
                    {
                        // With '*', the text is split into pieces and every piece must appear
                        // somewhere in the tag name, in any order, ignoring case. "ab*cd" matches
                        // "cd_ab". A trailing '*' leaves an empty piece, which matches every name.
                        if (textBoxSearch.Text.ToLower().Contains("*"))
                        {
                            ListView newview = new ListView();
                            
                            string[] splittedtext = textBoxSearch.Text.ToLower().Split('*');
                            newview.Items.Add((ListViewItem)item.Clone());
                            bool flag = false;
                            foreach (string text in splittedtext)
                            {
                                if (newview.Items[0].SubItems[1].Text.ToLower().Contains(text))
                                {
                                    flag = true;
                                }
                                else {
                                    flag = false;
                                    break; }
                            }
                            if (flag)
                            {
                                listViewSourceTagList.Items.Insert(index, (ListViewItem)item.Clone());
                                index++;

                            }
                        }
                        else
                        {
                            // Without '*', the whole text must appear as one piece anywhere in the
                            // name, ignoring case: "mp" matches "Temp1".
                            if (item.SubItems[1].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                            {
                                listViewSourceTagList.Items.Insert(index, (ListViewItem)item.Clone());
                                index++;

                            }
                        }
                    }
                }
                else
                {
                    // Empty or blank search text restores the full unfiltered list.
                    int index = 0;
                    listViewSourceTagList.Items.Clear();
                    foreach (ListViewItem item in listView.Items)
                    {
                        listViewSourceTagList.Items.Insert(index, (ListViewItem)item.Clone());
                        index++;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxStepNumber_DropDownClosed(object sender, EventArgs e)
        {
            // The tooltip is shown while items are drawn and would stay up after the list closes,
            // so it is hidden here.
            toolTip1.Hide(comboBoxStepNumber);
        }

        /// <summary>
        /// The combo is OwnerDrawFixed, so this handler paints each item itself: background, then
        /// the text in the item's colour, then the focus rectangle.
        /// </summary>
        private void comboBoxStepNumber_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (comboBoxStepNumber.Items.Count > 0)
            {
                if (e.Index != -1)
                {
                    toolTip1.AutoPopDelay = 5000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 100;
                    toolTip1.AutomaticDelay = 500;

                    // The combos are 87 pixels wide, so the highlighted item's full name is also
                    // shown in a tooltip next to it.
                    Point mouse = new Point(this.comboBoxStepNumber.Location.X + 120, this.comboBoxStepNumber.Location.Y + this.comboBoxStepNumber.Height + (30 + e.Index * 10));
                    string text = comboBoxStepNumber.GetItemText(this.comboBoxStepNumber.Items[e.Index]);

                    e.DrawBackground();

                    using (SolidBrush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(text, e.Font, br, e.Bounds);
                    }

                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        // The tooltip is placed at the bottom-right corner of the item being
                        // drawn, in the combo's coordinates.
                        toolTip1.Show(text, comboBoxStepNumber, e.Bounds.Right, e.Bounds.Bottom);
                    }
                    e.DrawFocusRectangle();
                }
            }
        }

        /// <summary>
        /// Draws the sequence trigger combo's items and shows the same tooltip as the step combo's
        /// handler.
        /// </summary>
        private void comboBoxSequenceumber_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (comboBoxSequenceumber.Items.Count > 0)
            {
                if (e.Index != -1)
                {
                    toolTip1.AutoPopDelay = 5000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 100;
                    toolTip1.AutomaticDelay = 500;

                    Point mouse = new Point(this.comboBoxSequenceumber.Location.X + 120, this.comboBoxSequenceumber.Location.Y + this.comboBoxSequenceumber.Height + (30 + e.Index * 10));
                    string text = comboBoxSequenceumber.GetItemText(this.comboBoxSequenceumber.Items[e.Index]);

                    e.DrawBackground();

                    using (SolidBrush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(text, e.Font, br, e.Bounds);
                    }

                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        toolTip1.Show(text, comboBoxSequenceumber, e.Bounds.Right, e.Bounds.Bottom);
                    }
                    e.DrawFocusRectangle();
                }
            }
        }

        /// <summary>
        /// Hides the tooltip left by DrawItem once the sequence list closes.
        /// </summary>
        private void comboBoxSequenceumber_DropDownClosed(object sender, EventArgs e)
        {
            toolTip1.Hide(comboBoxSequenceumber);
        }

        /// <summary>
        /// Disposes the designer container with the form. The static HttpClient is shared and is
        /// not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and sets its layout and fonts. It wires the handlers: SAVE
        /// DATASOURCE calls buttonNext__Click, and the form's Load event calls Connector_Load. It
        /// fixes the metadata types to Alarm, Batch, CEL and Archive, makes the two trigger combos
        /// owner-drawn drop-down lists, starts the evacuation link hidden, and gives the source
        /// list five visible columns: index, name, address, size and type.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MelsecTags_MF));
            this.labelSelectTable = new System.Windows.Forms.Label();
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
            this.listViewSourceTagList = new System.Windows.Forms.ListView();
            this.index = new System.Windows.Forms.ColumnHeader();
            this.TagName = new System.Windows.Forms.ColumnHeader();
            this.TagAddress = new System.Windows.Forms.ColumnHeader();
            this.TagSize = new System.Windows.Forms.ColumnHeader();
            this.Type = new System.Windows.Forms.ColumnHeader();
            this.buttonRefreshTagList = new System.Windows.Forms.Button();
            this.buttonDeleteTag = new System.Windows.Forms.Button();
            this.buttonEditTag = new System.Windows.Forms.Button();
            this.buttonCreateMelsecTag = new System.Windows.Forms.Button();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.comboBoxDateFormat = new System.Windows.Forms.ComboBox();
            this.labelStepNumber = new System.Windows.Forms.Label();
            this.textBoxStepNumber = new System.Windows.Forms.TextBox();
            this.comboBoxStepNumber = new System.Windows.Forms.ComboBox();
            this.textBoxSequenceNumber = new System.Windows.Forms.TextBox();
            this.labelSequenceNumber = new System.Windows.Forms.Label();
            this.labelFrequnecy = new System.Windows.Forms.Label();
            this.textBoxClientIP = new System.Windows.Forms.TextBox();
            this.comboBoxSequenceumber = new System.Windows.Forms.ComboBox();
            this.labelClientIP = new System.Windows.Forms.Label();
            this.labelTableType = new System.Windows.Forms.Label();
            this.labelCollectionName = new System.Windows.Forms.Label();
            this.comboBoxMedatataType = new System.Windows.Forms.ComboBox();
            this.textBoxCollectionName = new System.Windows.Forms.TextBox();
            this.textBoxFrequency = new System.Windows.Forms.TextBox();
            this.buttonAlarm = new System.Windows.Forms.Button();
            this.labelServerStatus = new System.Windows.Forms.Label();
            this.Print_Interval = new System.Windows.Forms.Label();
            this.comboBoxPrintInterval = new System.Windows.Forms.ComboBox();
            this.checkBoxWriteDiff = new System.Windows.Forms.CheckBox();
            this.labelEdit = new System.Windows.Forms.Label();
            this.linkLabelEvacuate = new System.Windows.Forms.LinkLabel();
            this.lblcount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonUploadCSV = new System.Windows.Forms.Button();
            this.textBoxSearch = new System.Windows.Forms.ComboBox();
            this.labelSearch = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSelectTable
            // 
            this.labelSelectTable.AutoSize = true;
            this.labelSelectTable.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectTable.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelSelectTable.Location = new System.Drawing.Point(23, 57);
            this.labelSelectTable.Name = "labelSelectTable";
            this.labelSelectTable.Size = new System.Drawing.Size(97, 17);
            this.labelSelectTable.TabIndex = 2;
            this.labelSelectTable.Text = "Add New Tags";
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(681, 576);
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
            this.labelColumnDetails.Location = new System.Drawing.Point(21, 115);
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
            this.comboBoxColumnDataType.Location = new System.Drawing.Point(471, 480);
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
            this.comboBoxColumnProperty.Location = new System.Drawing.Point(618, 480);
            this.comboBoxColumnProperty.Name = "comboBoxColumnProperty";
            this.comboBoxColumnProperty.Size = new System.Drawing.Size(130, 23);
            this.comboBoxColumnProperty.TabIndex = 21;
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataType.Location = new System.Drawing.Point(471, 461);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(103, 15);
            this.labelDataType.TabIndex = 4;
            this.labelDataType.Text = "Column Data Type";
            // 
            // labelColumnProperty
            // 
            this.labelColumnProperty.AutoSize = true;
            this.labelColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnProperty.Location = new System.Drawing.Point(618, 461);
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
            this.buttonUpdateColumnDetails.Location = new System.Drawing.Point(767, 503);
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
            this.labelDateTimeFormat.Location = new System.Drawing.Point(471, 512);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new System.Drawing.Size(71, 15);
            this.labelDateTimeFormat.TabIndex = 30;
            this.labelDateTimeFormat.Text = "Date Format";
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.AutoSize = true;
            this.labelTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeFormat.Location = new System.Drawing.Point(618, 512);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(72, 15);
            this.labelTimeFormat.TabIndex = 32;
            this.labelTimeFormat.Text = "Time Format";
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAdd.BackgroundImage")));
            this.buttonAdd.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new System.Drawing.Point(430, 224);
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
            this.buttonAddAll.Location = new System.Drawing.Point(429, 301);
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
            this.buttonRemove.Location = new System.Drawing.Point(429, 262);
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
            this.labelUpdatedColumnDetails.Location = new System.Drawing.Point(468, 115);
            this.labelUpdatedColumnDetails.Name = "labelUpdatedColumnDetails";
            this.labelUpdatedColumnDetails.Size = new System.Drawing.Size(139, 15);
            this.labelUpdatedColumnDetails.TabIndex = 40;
            this.labelUpdatedColumnDetails.Text = "Updated Columns Details";
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveAll.BackgroundImage")));
            this.buttonRemoveAll.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveAll.Location = new System.Drawing.Point(429, 340);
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
            this.chFormat});
            this.listViewUpdatedTagList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUpdatedTagList.FullRowSelect = true;
            this.listViewUpdatedTagList.HideSelection = false;
            this.listViewUpdatedTagList.Location = new System.Drawing.Point(471, 134);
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
            this.chFormat.Text = "Format";
            this.chFormat.Width = 110;
            // 
            // listViewSourceTagList
            // 
            this.listViewSourceTagList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.index,
            this.TagName,
            this.TagAddress,
            this.TagSize,
            this.Type});
            this.listViewSourceTagList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSourceTagList.FullRowSelect = true;
            this.listViewSourceTagList.HideSelection = false;
            this.listViewSourceTagList.Location = new System.Drawing.Point(23, 134);
            this.listViewSourceTagList.Name = "listViewSourceTagList";
            this.listViewSourceTagList.Size = new System.Drawing.Size(400, 320);
            this.listViewSourceTagList.TabIndex = 45;
            this.listViewSourceTagList.UseCompatibleStateImageBehavior = false;
            this.listViewSourceTagList.View = System.Windows.Forms.View.Details;
            // 
            // index
            // 
            this.index.Text = "Index";
            this.index.Width = 40;
            // 
            // TagName
            // 
            this.TagName.Text = "Tag Name";
            this.TagName.Width = 80;
            // 
            // TagAddress
            // 
            this.TagAddress.Text = "Tag Address";
            this.TagAddress.Width = 100;
            // 
            // TagSize
            // 
            this.TagSize.Text = "Tag Size";
            this.TagSize.Width = 66;
            // 
            // Type
            // 
            this.Type.Text = "Type";
            this.Type.Width = 67;
            // 
            // buttonRefreshTagList
            // 
            this.buttonRefreshTagList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshTagList.BackgroundImage")));
            this.buttonRefreshTagList.Location = new System.Drawing.Point(365, 50);
            this.buttonRefreshTagList.Name = "buttonRefreshTagList";
            this.buttonRefreshTagList.Size = new System.Drawing.Size(30, 30);
            this.buttonRefreshTagList.TabIndex = 49;
            this.buttonRefreshTagList.UseVisualStyleBackColor = true;
            this.buttonRefreshTagList.Click += new System.EventHandler(this.buttonRefreshTagList_Click);
            // 
            // buttonDeleteTag
            // 
            this.buttonDeleteTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDeleteTag.BackgroundImage")));
            this.buttonDeleteTag.Location = new System.Drawing.Point(293, 50);
            this.buttonDeleteTag.Name = "buttonDeleteTag";
            this.buttonDeleteTag.Size = new System.Drawing.Size(30, 30);
            this.buttonDeleteTag.TabIndex = 47;
            this.buttonDeleteTag.UseVisualStyleBackColor = true;
            this.buttonDeleteTag.Click += new System.EventHandler(this.buttonDeleteTag_Click);
            // 
            // buttonEditTag
            // 
            this.buttonEditTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditTag.BackgroundImage")));
            this.buttonEditTag.Location = new System.Drawing.Point(329, 50);
            this.buttonEditTag.Name = "buttonEditTag";
            this.buttonEditTag.Size = new System.Drawing.Size(30, 30);
            this.buttonEditTag.TabIndex = 48;
            this.buttonEditTag.UseVisualStyleBackColor = true;
            this.buttonEditTag.Click += new System.EventHandler(this.buttonEditTag_Click);
            // 
            // buttonCreateMelsecTag
            // 
            this.buttonCreateMelsecTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCreateMelsecTag.BackgroundImage")));
            this.buttonCreateMelsecTag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCreateMelsecTag.Location = new System.Drawing.Point(257, 50);
            this.buttonCreateMelsecTag.Name = "buttonCreateMelsecTag";
            this.buttonCreateMelsecTag.Size = new System.Drawing.Size(30, 30);
            this.buttonCreateMelsecTag.TabIndex = 46;
            this.buttonCreateMelsecTag.UseVisualStyleBackColor = true;
            this.buttonCreateMelsecTag.Click += new System.EventHandler(this.buttonCreateMelsecTag_Click);
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxTimeFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(618, 531);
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
            this.comboBoxDateFormat.Location = new System.Drawing.Point(471, 531);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(130, 23);
            this.comboBoxDateFormat.TabIndex = 31;
            // 
            // labelStepNumber
            // 
            this.labelStepNumber.AutoSize = true;
            this.labelStepNumber.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStepNumber.Location = new System.Drawing.Point(234, 511);
            this.labelStepNumber.Name = "labelStepNumber";
            this.labelStepNumber.Size = new System.Drawing.Size(125, 15);
            this.labelStepNumber.TabIndex = 83;
            this.labelStepNumber.Text = "Step number Selection";
            // 
            // textBoxStepNumber
            // 
            this.textBoxStepNumber.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStepNumber.Location = new System.Drawing.Point(330, 530);
            this.textBoxStepNumber.Name = "textBoxStepNumber";
            this.textBoxStepNumber.Size = new System.Drawing.Size(93, 24);
            this.textBoxStepNumber.TabIndex = 82;
            // 
            // comboBoxStepNumber
            // 
            this.comboBoxStepNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxStepNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStepNumber.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxStepNumber.FormattingEnabled = true;
            this.comboBoxStepNumber.Location = new System.Drawing.Point(237, 530);
            this.comboBoxStepNumber.Name = "comboBoxStepNumber";
            this.comboBoxStepNumber.Size = new System.Drawing.Size(87, 25);
            this.comboBoxStepNumber.TabIndex = 81;
            this.comboBoxStepNumber.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxStepNumber_DrawItem);
            this.comboBoxStepNumber.DropDownClosed += new System.EventHandler(this.comboBoxStepNumber_DropDownClosed);
            // 
            // textBoxSequenceNumber
            // 
            this.textBoxSequenceNumber.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSequenceNumber.Location = new System.Drawing.Point(117, 530);
            this.textBoxSequenceNumber.Name = "textBoxSequenceNumber";
            this.textBoxSequenceNumber.Size = new System.Drawing.Size(104, 24);
            this.textBoxSequenceNumber.TabIndex = 80;
            // 
            // labelSequenceNumber
            // 
            this.labelSequenceNumber.AutoSize = true;
            this.labelSequenceNumber.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSequenceNumber.Location = new System.Drawing.Point(21, 511);
            this.labelSequenceNumber.Name = "labelSequenceNumber";
            this.labelSequenceNumber.Size = new System.Drawing.Size(153, 15);
            this.labelSequenceNumber.TabIndex = 79;
            this.labelSequenceNumber.Text = "Sequence number Selection";
            // 
            // labelFrequnecy
            // 
            this.labelFrequnecy.AutoSize = true;
            this.labelFrequnecy.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFrequnecy.Location = new System.Drawing.Point(21, 460);
            this.labelFrequnecy.Name = "labelFrequnecy";
            this.labelFrequnecy.Size = new System.Drawing.Size(78, 15);
            this.labelFrequnecy.TabIndex = 78;
            this.labelFrequnecy.Text = "Interval (Sec.)";
            // 
            // textBoxClientIP
            // 
            this.textBoxClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClientIP.Location = new System.Drawing.Point(117, 479);
            this.textBoxClientIP.Name = "textBoxClientIP";
            this.textBoxClientIP.Size = new System.Drawing.Size(104, 24);
            this.textBoxClientIP.TabIndex = 76;
            this.textBoxClientIP.Text = "localhost";
            // 
            // comboBoxSequenceumber
            // 
            this.comboBoxSequenceumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSequenceumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSequenceumber.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSequenceumber.FormattingEnabled = true;
            this.comboBoxSequenceumber.Location = new System.Drawing.Point(21, 530);
            this.comboBoxSequenceumber.Name = "comboBoxSequenceumber";
            this.comboBoxSequenceumber.Size = new System.Drawing.Size(87, 25);
            this.comboBoxSequenceumber.TabIndex = 77;
            this.comboBoxSequenceumber.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSequenceumber_DrawItem);
            this.comboBoxSequenceumber.DropDownClosed += new System.EventHandler(this.comboBoxSequenceumber_DropDownClosed);
            // 
            // labelClientIP
            // 
            this.labelClientIP.AutoSize = true;
            this.labelClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClientIP.Location = new System.Drawing.Point(120, 460);
            this.labelClientIP.Name = "labelClientIP";
            this.labelClientIP.Size = new System.Drawing.Size(95, 15);
            this.labelClientIP.TabIndex = 75;
            this.labelClientIP.Text = "Client IP Address";
            // 
            // labelTableType
            // 
            this.labelTableType.AutoSize = true;
            this.labelTableType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTableType.Location = new System.Drawing.Point(21, 560);
            this.labelTableType.Name = "labelTableType";
            this.labelTableType.Size = new System.Drawing.Size(63, 15);
            this.labelTableType.TabIndex = 71;
            this.labelTableType.Text = "Table Type";
            // 
            // labelCollectionName
            // 
            this.labelCollectionName.AutoSize = true;
            this.labelCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCollectionName.Location = new System.Drawing.Point(114, 560);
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
            this.comboBoxMedatataType.Location = new System.Drawing.Point(21, 579);
            this.comboBoxMedatataType.Name = "comboBoxMedatataType";
            this.comboBoxMedatataType.Size = new System.Drawing.Size(87, 23);
            this.comboBoxMedatataType.TabIndex = 70;
            this.comboBoxMedatataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxMedatataType_SelectedIndexChanged);
            // 
            // textBoxCollectionName
            // 
            this.textBoxCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCollectionName.Location = new System.Drawing.Point(117, 578);
            this.textBoxCollectionName.Name = "textBoxCollectionName";
            this.textBoxCollectionName.Size = new System.Drawing.Size(143, 24);
            this.textBoxCollectionName.TabIndex = 74;
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFrequency.Location = new System.Drawing.Point(21, 479);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(87, 24);
            this.textBoxFrequency.TabIndex = 72;
            this.textBoxFrequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFrequency_KeyPress);
            // 
            // buttonAlarm
            // 
            this.buttonAlarm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAlarm.BackgroundImage")));
            this.buttonAlarm.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAlarm.ForeColor = System.Drawing.Color.White;
            this.buttonAlarm.Location = new System.Drawing.Point(767, 19);
            this.buttonAlarm.Name = "buttonAlarm";
            this.buttonAlarm.Size = new System.Drawing.Size(64, 30);
            this.buttonAlarm.TabIndex = 84;
            this.buttonAlarm.Text = "Alarm";
            this.buttonAlarm.UseVisualStyleBackColor = true;
            this.buttonAlarm.Click += new System.EventHandler(this.buttonAlarm_Click);
            // 
            // labelServerStatus
            // 
            this.labelServerStatus.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServerStatus.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelServerStatus.Location = new System.Drawing.Point(526, 26);
            this.labelServerStatus.Name = "labelServerStatus";
            this.labelServerStatus.Size = new System.Drawing.Size(239, 17);
            this.labelServerStatus.TabIndex = 85;
            this.labelServerStatus.Text = "Click here to configure alarms. ---->";
            // 
            // Print_Interval
            // 
            this.Print_Interval.AutoSize = true;
            this.Print_Interval.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Print_Interval.Location = new System.Drawing.Point(234, 460);
            this.Print_Interval.Name = "Print_Interval";
            this.Print_Interval.Size = new System.Drawing.Size(74, 15);
            this.Print_Interval.TabIndex = 87;
            this.Print_Interval.Text = "Print Interval";
            // 
            // comboBoxPrintInterval
            // 
            this.comboBoxPrintInterval.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxPrintInterval.FormattingEnabled = true;
            this.comboBoxPrintInterval.Location = new System.Drawing.Point(237, 479);
            this.comboBoxPrintInterval.Name = "comboBoxPrintInterval";
            this.comboBoxPrintInterval.Size = new System.Drawing.Size(186, 23);
            this.comboBoxPrintInterval.TabIndex = 86;
            // 
            // checkBoxWriteDiff
            // 
            this.checkBoxWriteDiff.AutoSize = true;
            this.checkBoxWriteDiff.Location = new System.Drawing.Point(274, 580);
            this.checkBoxWriteDiff.Name = "checkBoxWriteDiff";
            this.checkBoxWriteDiff.Size = new System.Drawing.Size(121, 21);
            this.checkBoxWriteDiff.TabIndex = 88;
            this.checkBoxWriteDiff.Text = "Write Difference";
            this.checkBoxWriteDiff.UseVisualStyleBackColor = true;
            // 
            // labelEdit
            // 
            this.labelEdit.AutoSize = true;
            this.labelEdit.Font = new System.Drawing.Font("Ebrima", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEdit.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelEdit.Location = new System.Drawing.Point(391, 582);
            this.labelEdit.Name = "labelEdit";
            this.labelEdit.Size = new System.Drawing.Size(32, 17);
            this.labelEdit.TabIndex = 89;
            this.labelEdit.Text = "Edit";
            this.labelEdit.Click += new System.EventHandler(this.labelEdit_Click);
            // 
            // linkLabelEvacuate
            // 
            this.linkLabelEvacuate.AutoSize = true;
            this.linkLabelEvacuate.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelEvacuate.Location = new System.Drawing.Point(700, 113);
            this.linkLabelEvacuate.Name = "linkLabelEvacuate";
            this.linkLabelEvacuate.Size = new System.Drawing.Size(131, 17);
            this.linkLabelEvacuate.TabIndex = 102;
            this.linkLabelEvacuate.TabStop = true;
            this.linkLabelEvacuate.Text = "Configure Evacuation";
            this.linkLabelEvacuate.Visible = false;
            this.linkLabelEvacuate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEvacuate_LinkClicked);
            // 
            // lblcount
            // 
            this.lblcount.AutoSize = true;
            this.lblcount.Location = new System.Drawing.Point(548, 90);
            this.lblcount.Name = "lblcount";
            this.lblcount.Size = new System.Drawing.Size(15, 17);
            this.lblcount.TabIndex = 101;
            this.lblcount.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(467, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 100;
            this.label1.Text = "Tag Count :";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Ebrima", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label2.Location = new System.Drawing.Point(23, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(278, 17);
            this.label2.TabIndex = 99;
            this.label2.Text = "Click here to download sample tag csv file";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // buttonUploadCSV
            // 
            this.buttonUploadCSV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.buttonUploadCSV.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonUploadCSV.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUploadCSV.ForeColor = System.Drawing.Color.White;
            this.buttonUploadCSV.Location = new System.Drawing.Point(144, 50);
            this.buttonUploadCSV.Name = "buttonUploadCSV";
            this.buttonUploadCSV.Size = new System.Drawing.Size(108, 30);
            this.buttonUploadCSV.TabIndex = 98;
            this.buttonUploadCSV.Text = "Upload csv file";
            this.buttonUploadCSV.UseVisualStyleBackColor = false;
            this.buttonUploadCSV.Click += new System.EventHandler(this.buttonUploadCSV_Click);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.FormattingEnabled = true;
            this.textBoxSearch.Location = new System.Drawing.Point(144, 85);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(213, 25);
            this.textBoxSearch.TabIndex = 104;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelSearch.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelSearch.Location = new System.Drawing.Point(23, 89);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(98, 17);
            this.labelSearch.TabIndex = 103;
            this.labelSearch.Text = "Search column";
            // 
            // MelsecTags_MF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(854, 631);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.labelSearch);
            this.Controls.Add(this.linkLabelEvacuate);
            this.Controls.Add(this.lblcount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonUploadCSV);
            this.Controls.Add(this.labelEdit);
            this.Controls.Add(this.checkBoxWriteDiff);
            this.Controls.Add(this.Print_Interval);
            this.Controls.Add(this.comboBoxPrintInterval);
            this.Controls.Add(this.labelServerStatus);
            this.Controls.Add(this.buttonAlarm);
            this.Controls.Add(this.labelStepNumber);
            this.Controls.Add(this.textBoxStepNumber);
            this.Controls.Add(this.comboBoxStepNumber);
            this.Controls.Add(this.textBoxSequenceNumber);
            this.Controls.Add(this.labelSequenceNumber);
            this.Controls.Add(this.labelFrequnecy);
            this.Controls.Add(this.textBoxClientIP);
            this.Controls.Add(this.comboBoxSequenceumber);
            this.Controls.Add(this.labelClientIP);
            this.Controls.Add(this.labelTableType);
            this.Controls.Add(this.labelCollectionName);
            this.Controls.Add(this.comboBoxMedatataType);
            this.Controls.Add(this.textBoxCollectionName);
            this.Controls.Add(this.textBoxFrequency);
            this.Controls.Add(this.buttonRefreshTagList);
            this.Controls.Add(this.buttonDeleteTag);
            this.Controls.Add(this.buttonEditTag);
            this.Controls.Add(this.buttonCreateMelsecTag);
            this.Controls.Add(this.listViewSourceTagList);
            this.Controls.Add(this.labelSelectTable);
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
            this.MaximumSize = new System.Drawing.Size(870, 670);
            this.MinimumSize = new System.Drawing.Size(870, 670);
            this.Name = "MelsecTags_MF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Melsec Configuration";
            this.Load += new System.EventHandler(this.Connector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
