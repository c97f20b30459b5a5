/*
 * Edits one Modbus collection group held in GROUPINFO, a nested dictionary of gateways, their
 * slaves and each slave's tags. PageLoad fills the gateway dropdown. Choosing a gateway, then a
 * slave, then a tag re-parses GROUPINFO at each step to fill the next dropdown and the edit
 * fields, so selections must be made in that order. The two update buttons post a slave interval
 * or a tag's settings to the service under TargetURL, and a reply naming the same group replaces
 * GROUPINFO. The link labels open separate add and remove dialogs with freshly fetched data, and
 * closing the form posts the group's metadata.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BelmeTor
{
    /// <summary>
    /// The control fields are declared here and built in InitializeComponent. Among the controls,
    /// only buttonUpdateSlave and buttonUpdateTag are public.
    /// </summary>
    public class ModbusEditor : Form
    {
        private Label label3;
        private ComboBox comboBoxTags;
        private Label label2;
        private ComboBox comboBoxSlaves;
        private Label label1;
        /// <summary>
        /// The first of three cascading dropdowns. Every handler finds the gateway, slave and tag
        /// being edited by matching the selected text against names in GROUPINFO.
        /// </summary>
        private ComboBox comboBoxGateways;
        private Label labelGroupName;
        private Label labelCollectionType;
        private TextBox textBoxGroupName;
        /// <summary>
        /// Starts as "Time". It is read only in ModbusEditor_FormClosing, where it is sent as
        /// "sortcolumn".
        /// </summary>
        private TextBox textBoxSortColumn;
        private Label label27;
        /// <summary>
        /// Offers "Alarm", "Batch", "CEL" and "Archive". PageLoad selects the stored type, and the
        /// close handler sends the selected item back as "type".
        /// </summary>
        private ComboBox comboBoxCollectionType;
        private GroupBox groupBoxEditableFields;
        private Label label4;
        /// <summary>
        /// Filled from the selected slave's trigger interval, and sent back as a whole number by
        /// buttonUpdateSlave_Click.
        /// </summary>
        private TextBox textBoxSlaveInterval;
        private Label label5;
        public Button buttonUpdateSlave;
        /// <summary>
        /// Offers "1" and "0". This value does not come from the stored tag. It is derived from
        /// endian and wordorder when a tag is chosen, and it is turned back into a wordorder when
        /// the tag is saved.
        /// </summary>
        private ComboBox comboBoxSlaveDataFunctionCall;
        private ComboBox comboBoxSlaveDataByteswap;
        private Label labelDataTByteSwap;
        private Label labelDataAddress;
        /// <summary>
        /// Offers "big" and "small", and the byteswap derivation and the wordorder rebuild both
        /// compare against these two strings.
        /// </summary>
        private ComboBox comboBoxSlaveDataEndian;
        private TextBox textBoxSlaveDataRegisterAddress;
        private Label labelDataTEndian;
        private Label labelDataSize;
        /// <summary>
        /// Changing the selection fires comboBoxSlaveDataType_SelectedIndexChanged, which rewrites
        /// the data size box.
        /// </summary>
        private ComboBox comboBoxSlaveDataType;
        private TextBox textBoxSlaveDataSize;
        private Label labelDataTType;
        private Label labelDataFunctionCall;
        private Label labelDataType;
        private Label labelDataMultFactor;
        private TextBox textBoxSlaveDataMulitFactor;
        private Label labelDataScaling;
        private TextBox textBoxSlaveDataScale4;
        private TextBox textBoxSlaveDataScale1;
        private TextBox textBoxSlaveDataScale3;
        private TextBox textBoxSlaveDataScale2;
        private Label label6;
        public Button buttonUpdateTag;
        private LinkLabel linkLabelAddNode;
        private Label label7;
        private LinkLabel linkLabelDeleteNode;
        private Label label8;

        /// <summary>
        /// If icon.ico cannot be loaded from the startup folder, the error is ignored and the icon
        /// set in InitializeComponent stays.
        /// </summary>
        public ModbusEditor()
        {
            // Builds the controls and the designer's resource icon first, so the file icon below
            // can only replace an icon that already exists.
            InitializeComponent();
            try
            {
                // The path is the startup folder joined with a backslash and "icon.ico". A missing
                // or unreadable file throws, and the empty catch swallows it.
                this.Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
        }

        /// <summary>
        /// These properties read and write the text boxes directly. An empty string means the field
        /// is blank to the validation in buttonUpdateTag_Click.
        /// </summary>
        public string strSlaveDataRegisterAddress
        {
            get { return this.textBoxSlaveDataRegisterAddress.Text; }
            set { this.textBoxSlaveDataRegisterAddress.Text = value; }
        }

        /// <summary>
        /// Holds the register count that the type dropdown handler writes, not a size read from the
        /// stored tag.
        /// </summary>
        public string strSlaveDataSize
        {
            get { return this.textBoxSlaveDataSize.Text; }
            set { this.textBoxSlaveDataSize.Text = value; }
        }

        /// <summary>
        /// buttonUpdateTag_Click parses this text with float.Parse, which follows the current
        /// culture's number format.
        /// </summary>
        public string strSlaveDataMultiFactor
        {
            get { return this.textBoxSlaveDataMulitFactor.Text; }
            set { this.textBoxSlaveDataMulitFactor.Text = value; }
        }

        /// <summary>
        /// Read back by the close handler, for the metadata name and for the status message text.
        /// </summary>
        public string strGroupName
        {
            get { return this.textBoxGroupName.Text; }
            set { this.textBoxGroupName.Text = value; }
        }


        /* 
         *  EVENT SECTION 
         */
        private void ModbusEditor_Load(object sender, EventArgs e)
        {
            // Load fires once, before the form is first shown, so GROUPINFO has to be assigned
            // after construction and before the form is shown.
            PageLoad();
        }

        /* 
        *  GLOBAL SECTION 
        */
        public Dictionary<string, object> GROUPINFO = new Dictionary<string, object>();
        /// <summary>
        /// One client serves the slave and tag updates, the remove-dialog lookup and the close
        /// request. The add-dialog handler creates its own client instead.
        /// </summary>
        private HttpClient httpClient = new HttpClient();
        /// <summary>
        /// Every request path below is appended to this base address, which comes from
        /// BelmeTor.TARGETURL.
        /// </summary>
        public string TargetURL = BelmeTor.TARGETURL + "/modbus";
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose only reaches
        /// base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fills the form from GROUPINFO. GROUPINFO must be set before the form loads, and it must
        /// hold "name", "type" and "gateways". A missing key raises an exception that is shown to
        /// the user, and the gateway list is left partly filled.
        /// </summary>
        public void PageLoad()
        {
            try
            {

                // The name box is filled from GROUPINFO, and the later requests and reply checks
                // read the group name back from this box.
                this.strGroupName = GROUPINFO["name"].ToString();
                // If the stored type is not one of the four fixed items, IndexOf gives -1 and no
                // collection type is selected. On close, SelectedItem is then null, so saving the
                // metadata fails with an error message.
                this.comboBoxCollectionType.SelectedIndex = comboBoxCollectionType.Items.IndexOf(GROUPINFO["type"].ToString());

                // Nested values in GROUPINFO come back from Json.NET as tokens, so ToString yields
                // their JSON text. The handlers below parse that text again at each level instead
                // of walking typed objects.
                List<Dictionary<string, object>> gateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(GROUPINFO["gateways"].ToString());
                // Every gateway entry must carry "comm_name", or the loop throws and the catch
                // below shows the error.
                foreach (Dictionary<string, object> gateway in gateways)
                {
                    // PageLoad runs again after each update without clearing this list. The
                    // Contains check is what keeps gateway names from being added twice.
                    if (!comboBoxGateways.Items.Contains(gateway["comm_name"].ToString()))
                        comboBoxGateways.Items.Add(gateway["comm_name"].ToString());
                }
            }
            catch (Exception e1)
            {
                // Every handler in this form reports failures the same way, with the exception
                // message in a box captioned with common.BRAND_NAME.
                MessageBox.Show(e1.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Choosing a gateway rebuilds the slave list from GROUPINFO and blanks the edit fields. A
        /// gateway with no "slaves" key simply yields an empty slave list.
        /// </summary>
        private void comboBoxGateways_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While no gateway is selected, the handler does nothing and leaves the existing
                // lists as they are.
                if (comboBoxGateways.SelectedIndex != -1)
                {
                    // Only the slave list is emptied here. The tag list is rebuilt when a slave is
                    // chosen.
                    comboBoxSlaves.Items.Clear();
                    // Blanks the text fields so that values from the previous tag are not shown
                    // under a different gateway.
                    ClearFields();
                    // GROUPINFO is parsed again on every selection, so after an update replaces
                    // GROUPINFO, the next selection reads the new data.
                    List<Dictionary<string, object>> gateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(GROUPINFO["gateways"].ToString());
                    foreach (Dictionary<string, object> gateway in gateways)
                    {
                        // Gateways are matched by display name, so two gateways with the same
                        // comm_name both contribute their slaves to one list.
                        if (comboBoxGateways.SelectedItem.ToString() == gateway["comm_name"].ToString())
                        {
                            if (gateway.ContainsKey("slaves"))
                            {
                                // Each slave entry must have a "name" key. Slaves with the same
                                // name show up once, because of the Contains check below.
                                List<Dictionary<string, object>> slaves = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(gateway["slaves"].ToString());
                                foreach (Dictionary<string, object> slave in slaves)
                                {
                                    if (!comboBoxSlaves.Items.Contains(slave["name"].ToString()))
                                        comboBoxSlaves.Items.Add(slave["name"].ToString());
                                }
                            }

                        }
                    }
                }

            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Choosing a slave reloads its polling interval and its tag names. This needs a gateway to
        /// be selected, because the lookup goes through the selected gateway again.
        /// </summary>
        private void comboBoxSlaves_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens while no slave is selected. A selected gateway is assumed,
                // because SelectedItem of comboBoxGateways is dereferenced below.
                if (comboBoxSlaves.SelectedIndex != -1)
                {
                    // Empties the tag list so that only the tags of the newly chosen slave are
                    // offered.
                    comboBoxTags.Items.Clear();
                    ClearFields();
                    List<Dictionary<string, object>> gateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(GROUPINFO["gateways"].ToString());
                    foreach (Dictionary<string, object> gateway in gateways)
                    {
                        if (comboBoxGateways.SelectedItem.ToString() == gateway["comm_name"].ToString())
                        {
                            // Unlike the gateway handler, this lookup needs a "slaves" key on the
                            // matching gateway, and it throws without one.
                            List<Dictionary<string, object>> slaves = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(gateway["slaves"].ToString());
                            foreach (Dictionary<string, object> slave in slaves)
                            {
                                if (comboBoxSlaves.SelectedItem.ToString() == slave["name"].ToString())
                                {
                                    // Every slave must carry a "trigger" object with an
                                    // "interval". Without it, the lookup throws and the error is
                                    // shown before any tags are listed.
                                    Dictionary<string, object> trigger = JsonConvert.DeserializeObject<Dictionary<string, object>>(slave["trigger"].ToString());
                                    // The interval is shown as text. buttonUpdateSlave_Click later
                                    // parses it with int.Parse.
                                    this.textBoxSlaveInterval.Text = trigger["interval"].ToString();

                                    // A slave without "data" gets its interval shown and an empty
                                    // tag list.
                                    if (slave.ContainsKey("data"))
                                    {
                                        List<Dictionary<string, object>> tags = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(slave["data"].ToString());
                                        foreach (Dictionary<string, object> tag in tags)
                                        {
                                            // Tags with duplicate names appear once in the list.
                                            // The tag handler then fills the fields from each
                                            // match in turn, so the last matching entry's values
                                            // are the ones left showing.
                                            if (!comboBoxTags.Items.Contains(tag["name"].ToString()))
                                                comboBoxTags.Items.Add(tag["name"].ToString());
                                        }
                                    }
                                    
                                }
                            }

                        }
                    }
                }

            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Choosing a tag fills the tag fields. The stored tag must have register_address,
        /// function_call, multiplication_factor, a data_type holding type, endian and wordorder,
        /// and a scaling list.
        /// </summary>
        private void comboBoxTags_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxTags.SelectedIndex != -1)
                {
                    // ClearFields also blanks the slave interval, so after a tag is picked the
                    // interval box stays empty until the slave is chosen again.
                    ClearFields();
                    // Walks gateway, then slave, then tag by the three selected names, re-parsing
                    // each nested level from its JSON text.
                    List<Dictionary<string, object>> gateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(GROUPINFO["gateways"].ToString());
                    foreach (Dictionary<string, object> gateway in gateways)
                    {
                        if (comboBoxGateways.SelectedItem.ToString() == gateway["comm_name"].ToString())
                        {
                            List<Dictionary<string, object>> slaves = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(gateway["slaves"].ToString());
                            foreach (Dictionary<string, object> slave in slaves)
                            {
                                if (comboBoxSlaves.SelectedItem.ToString() == slave["name"].ToString())
                                {
                                    // Here the slave must carry "data", which holds the tag
                                    // entries searched below.
                                    List<Dictionary<string, object>> tags = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(slave["data"].ToString());

                                    foreach (Dictionary<string, object> tag in tags)
                                    {
                                        if (comboBoxTags.SelectedItem.ToString() == tag["name"].ToString())
                                        {
                                            // The address is copied as text. It is only parsed as
                                            // an int when the tag is saved.
                                            this.textBoxSlaveDataRegisterAddress.Text = tag["register_address"].ToString();
                                            // Function call items are "1" through "4", so a stored
                                            // 3 gives IndexOf("3") = 2. A value outside that range
                                            // gives -1, and no function call is selected.
                                            this.comboBoxSlaveDataFunctionCall.SelectedIndex = this.comboBoxSlaveDataFunctionCall.Items.IndexOf(tag["function_call"].ToString());
                                            // The multiplication factor is shown as the text form
                                            // of the stored value.
                                            this.textBoxSlaveDataMulitFactor.Text = tag["multiplication_factor"].ToString();

                                            // data_type is a nested object, so it is parsed again
                                            // from its JSON text to reach type, endian and
                                            // wordorder.
                                            Dictionary<string, object> data_type = JsonConvert.DeserializeObject<Dictionary<string, object>>(tag["data_type"].ToString());
                                            // Setting this index fires the type handler, which
                                            // writes the data size. For example, "int32" is at
                                            // index 3 and gives a size of "2". The tag's own
                                            // stored size is not read.
                                            this.comboBoxSlaveDataType.SelectedIndex = this.comboBoxSlaveDataType.Items.IndexOf(data_type["type"].ToString());
                                            // A stored endian other than "big" or "small" gives -1
                                            // here, and the endian dropdown is left empty.
                                            this.comboBoxSlaveDataEndian.SelectedIndex = this.comboBoxSlaveDataEndian.Items.IndexOf(data_type["endian"].ToString());

                                            // The byteswap flag is derived rather than stored. It
                                            // is "1" when the byte order and the word order
                                            // disagree. For example, endian "big" with wordorder
                                            // "little" gives "1", and "big" with "big" gives "0".
                                            // Any other pairing falls through to "0".
                                            string byteswap = "0";
                                            if (data_type["endian"].ToString() == "big" && data_type["wordorder"].ToString() == "little") byteswap = "1";
                                            // Endian is compared against "small", not "little",
                                            // because the endian dropdown only offers "big" and
                                            // "small". Wordorder uses "big" and "little".
                                            if (data_type["endian"].ToString() == "small" && data_type["wordorder"].ToString() == "big") byteswap = "1";

                                            // IndexOf returns -1 when the derived flag is missing
                                            // from the dropdown's items. Setting SelectedIndex to
                                            // -1 leaves the dropdown with nothing selected.
                                            this.comboBoxSlaveDataByteswap.SelectedIndex = this.comboBoxSlaveDataByteswap.Items.IndexOf(byteswap);

                                            // Scaling must hold at least four values. A shorter
                                            // list throws part way through, leaving some scale
                                            // boxes filled and the rest empty.
                                            List<object> scalings = JsonConvert.DeserializeObject<List<object>>(tag["scaling"].ToString());
                                            // Only the first four scaling values are read, and
                                            // buttonUpdateTag_Click always sends back exactly
                                            // four.
                                            this.textBoxSlaveDataScale1.Text = scalings[0].ToString();
                                            this.textBoxSlaveDataScale2.Text = scalings[1].ToString();
                                            this.textBoxSlaveDataScale3.Text = scalings[2].ToString();
                                            this.textBoxSlaveDataScale4.Text = scalings[3].ToString();

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when the user picks a type and also when the tag handler sets the type index, so
        /// the size box follows the chosen type.
        /// </summary>
        private void comboBoxSlaveDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Size counts Modbus registers, which are 16 bits each. So float32, int32 and
                // uint32 take 2, float64 takes 4, and int16, uint16 and bits take 1. A type not
                // listed here leaves the size at 0.
                int size = 0;
                // With no item selected, SelectedItem is null, so this line throws and the catch
                // below shows the message.
                string strType = comboBoxSlaveDataType.SelectedItem.ToString();
                // The match is case-insensitive. The dropdown items are already lower case, so
                // every item shown has a case here.
                switch (strType.ToLower())
                {
                    case "float32":
                        size = 2;
                        break;

                    case "float64":
                        size = 4;
                        break;

                    case "int16":
                        size = 1;
                        break;

                    case "int32":
                        size = 2;
                        break;

                    case "uint16":
                        size = 1;
                        break;

                    case "uint32":
                        size = 2;
                        break;

                    case "bits":
                        size = 1;
                        break;
                }
                // The size is written as text and is later parsed by buttonUpdateTag_Click. The
                // user can still overwrite it by hand before saving.
                textBoxSlaveDataSize.Text = size.ToString();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the new polling interval for the selected slave. The service answers with the
        /// whole group, and a successful answer naming the same group replaces GROUPINFO.
        /// </summary>
        private async void buttonUpdateSlave_Click(object sender, EventArgs e)
        {
            try
            {
                // The request names the slave by its group, gateway and slave names, and carries
                // the new interval.
                IDictionary<string, Object> request = new Dictionary<string, Object>();
                request["group"] = textBoxGroupName.Text;
                // With no gateway or slave selected, SelectedItem is null and the call throws
                // before any request is made.
                request["gateway"] = comboBoxGateways.SelectedItem.ToString();
                request["slave"] = comboBoxSlaves.SelectedItem.ToString();
                // The interval is parsed as a whole number of seconds. Empty or non-numeric text
                // throws before any request is sent.
                request["interval"] = int.Parse(textBoxSlaveInterval.Text);
                // Produces compact JSON such as
                // {"group":"G1","gateway":"GW1","slave":"S1","interval":10}.
                string serializedSlaveEditor = JsonConvert.SerializeObject(request, Formatting.None);

                // The await resumes on the UI thread, which is what lets the code after it touch
                // controls and show message boxes.
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/edit-slave-in-group/", new StringContent(serializedSlaveEditor, Encoding.UTF8, "application/json"));
                // The body is read whatever the status code, but it is only parsed when the status
                // is a success.
                string responseString = await response.Content.ReadAsStringAsync();

                // A non-success status gives null, so an error body is never taken for a group,
                // and neither GROUPINFO nor the success message changes.
                Dictionary<string, object> updatedGroup = response.IsSuccessStatusCode ? JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString) : null;

                // The reply is treated as a success only when it names the same group, and only
                // then does it replace GROUPINFO. Either way, PageLoad then re-reads GROUPINFO.
                if (updatedGroup != null && updatedGroup.ContainsKey("name") && Convert.ToString(updatedGroup["name"]) == textBoxGroupName.Text)
                {
                    GROUPINFO = updatedGroup;
                    MessageBox.Show("Slave has been updated", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // PageLoad adds only gateway names that are not already listed and leaves the
                // slave and tag lists alone. Those lists read the new GROUPINFO only when a
                // different selection is made.
                PageLoad();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the selected tag's settings. The required fields are checked first; on failure
        /// each empty field's label turns red and nothing is sent.
        /// </summary>
        private async void buttonUpdateTag_Click(object sender, EventArgs e)
        {
            try
            {
                // The request is filled in only on the valid path. The else branch sends nothing.
                IDictionary<string, Object> request = new Dictionary<string, Object>();
                // The single & evaluates every condition. Each one only reads control state, so
                // the result matches a short-circuit check. The multiplication factor is not in
                // this check, so an empty factor fails later in float.Parse.
                if (strSlaveDataRegisterAddress != "" & comboBoxSlaveDataType.SelectedIndex != -1 & comboBoxSlaveDataEndian.SelectedIndex != -1 & comboBoxSlaveDataFunctionCall.SelectedIndex != -1 & strSlaveDataSize != "" &
                    textBoxSlaveDataScale1.Text != "" & textBoxSlaveDataScale2.Text != "" & textBoxSlaveDataScale3.Text != "" & textBoxSlaveDataScale4.Text != "")
                {


                    // On a valid submit, all labels are reset to the normal grey so red marks from
                    // an earlier failed attempt do not linger.
                    labelDataTType.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    labelDataAddress.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    labelDataScaling.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    labelDataSize.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    labelDataFunctionCall.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    labelDataTEndian.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);

                    // This rebuilds the wordorder that the tag loader split into endian and
                    // byteswap. For endian "big", byteswap "1" gives wordorder "little" and
                    // byteswap "0" keeps "big". For endian "small", byteswap "0" gives "little"
                    // and "1" gives "big". Keep this mapping in step with the derivation in
                    // comboBoxTags_SelectedIndexChanged.
                    string wordorder = "big";
                    // Validation has already made sure an endian is selected, so SelectedItem is
                    // not null here.
                    if (comboBoxSlaveDataEndian.SelectedItem.ToString() == "big")
                    {
                        if (comboBoxSlaveDataByteswap.SelectedItem.ToString() == "1")
                            wordorder = "little";
                    }
                    else
                    {
                        if (comboBoxSlaveDataByteswap.SelectedItem.ToString() == "0")
                            wordorder = "little";
                    }

                    // tagInfo uses the same keys the tag loader reads, and adds "size", which the
                    // loader never reads back.
                    Dictionary<string, Object> tagInfo = new Dictionary<string, Object>();
                    // The tag's name is taken from the tag dropdown, and the request below repeats
                    // it under "tag".
                    tagInfo["name"] = comboBoxTags.SelectedItem.ToString();
                    // Numeric fields are parsed here. A malformed number throws, and the request
                    // is abandoned with an error message.
                    tagInfo["register_address"] = int.Parse(strSlaveDataRegisterAddress);
                    // The size text from the type handler is parsed. For example, "2" becomes 2,
                    // and a value too large for an int throws.
                    tagInfo["size"] = int.Parse(strSlaveDataSize);
                    // The function call item is parsed as an int, so "3" is sent as the number 3.
                    tagInfo["function_call"] = int.Parse(comboBoxSlaveDataFunctionCall.SelectedItem.ToString());
                    // The tag is sent back as a type with endian and wordorder, the same shape the
                    // tag loader reads. The byteswap choice itself is never sent.
                    tagInfo["data_type"] = new Dictionary<string, string>() { { "type", comboBoxSlaveDataType.SelectedItem.ToString() }, { "endian", comboBoxSlaveDataEndian.SelectedItem.ToString() }, { "wordorder", wordorder } };
                    // float.Parse uses the current culture, so the decimal separator the user
                    // types must match the system settings.
                    tagInfo["multiplication_factor"] = float.Parse(strSlaveDataMultiFactor);
                    // The four scale boxes are sent as one JSON array of four numbers, in box
                    // order 1 to 4.
                    tagInfo["scaling"] = new float[] { float.Parse(textBoxSlaveDataScale1.Text), float.Parse(textBoxSlaveDataScale2.Text), float.Parse(textBoxSlaveDataScale3.Text), float.Parse(textBoxSlaveDataScale4.Text) };

                    // The request names the target by group, gateway, slave and tag, and carries
                    // the full new tag settings under "taginfo".
                    request["group"] = textBoxGroupName.Text;
                    request["gateway"] = comboBoxGateways.SelectedItem.ToString();
                    request["slave"] = comboBoxSlaves.SelectedItem.ToString();
                    request["tag"] = comboBoxTags.SelectedItem.ToString();
                    request["taginfo"] = tagInfo;

                    // The whole group returned by the service becomes the new GROUPINFO, as in the
                    // slave update.
                    string serializedSlaveEditor = JsonConvert.SerializeObject(request, Formatting.Indented);

                    // Indented formatting only adds whitespace, and the body is sent as UTF-8 JSON
                    // like the slave update.
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/edit-tag-in-group/", new StringContent(serializedSlaveEditor, Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();
                    // As in the slave update, only a success status is parsed, and any other
                    // status leaves updatedGroup null.
                    Dictionary<string, object> updatedGroup = response.IsSuccessStatusCode ? JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString) : null;

                    // Only a reply whose "name" equals the name box replaces GROUPINFO. Any other
                    // reply shows no message at all.
                    if (updatedGroup != null && updatedGroup.ContainsKey("name") && Convert.ToString(updatedGroup["name"]) == textBoxGroupName.Text)
                    {
                        GROUPINFO = updatedGroup;
                        MessageBox.Show("Tag has been updated.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Each required field is checked on its own, so every missing field is marked
                    // at once, and fields that are now filled go back to grey.
                    if (this.strSlaveDataRegisterAddress == "") labelDataAddress.ForeColor = System.Drawing.Color.Red;
                    else labelDataAddress.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);

                    if (comboBoxSlaveDataType.SelectedIndex == -1) labelDataTType.ForeColor = System.Drawing.Color.Red;
                    else labelDataTType.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);

                    if (comboBoxSlaveDataEndian.SelectedIndex == -1) labelDataTEndian.ForeColor = System.Drawing.Color.Red;
                    else labelDataTEndian.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);

                    if (comboBoxSlaveDataFunctionCall.SelectedIndex == -1) labelDataFunctionCall.ForeColor = System.Drawing.Color.Red;
                    else labelDataFunctionCall.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);

                    if (strSlaveDataSize == "") labelDataSize.ForeColor = System.Drawing.Color.Red;
                    else labelDataSize.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);

                    // The four scale boxes share one label, which turns red if any one of them is
                    // empty.
                    if (textBoxSlaveDataScale1.Text == "" | textBoxSlaveDataScale2.Text == "" | textBoxSlaveDataScale3.Text == "" |
                       textBoxSlaveDataScale4.Text == "") labelDataScaling.ForeColor = System.Drawing.Color.Red;
                    else labelDataScaling.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                }
                // PageLoad runs on both the valid and the invalid path.
                PageLoad();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Blanks only the text boxes; the dropdown selections are kept.
        /// </summary>
        public void ClearFields()
        {
            try
            {
                // The interval box is blanked along with the tag fields, so it is cleared on every
                // gateway, slave or tag change.
                this.textBoxSlaveInterval.Text = "";
                this.textBoxSlaveDataRegisterAddress.Text = "";
                // Once blanked, the size box is filled again only by the type dropdown handler.
                this.textBoxSlaveDataSize.Text = "";
                this.textBoxSlaveDataMulitFactor.Text = "";
                this.textBoxSlaveDataScale1.Text = "";
                this.textBoxSlaveDataScale2.Text = "";
                this.textBoxSlaveDataScale3.Text = "";
                this.textBoxSlaveDataScale4.Text = "";
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the add dialog with every known gateway, slave and tag, plus the group's current
        /// details. The three lists are fetched one after another before the dialog is shown.
        /// </summary>
        private async void linkLabelAddNode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                IDictionary<string, Object> request = new Dictionary<string, Object>();

                // The dialog object is created first, but it is shown only after all four requests
                // succeed. An exception on the way means it never appears.
                ModbusGroup ModbusGroupForm = new ModbusGroup();

                // This local client hides the form's shared httpClient field for the rest of the
                // method.
                HttpClient httpClient = new HttpClient();
                // The gateway, slave and tag lists are global, not limited to this group. Status
                // codes are not checked, and each body is deserialized whatever it holds.
                HttpResponseMessage response = await httpClient.GetAsync(TargetURL + "/get-gateway-list/");
                string responseString = await response.Content.ReadAsStringAsync();
                ModbusGroupForm.ALLGATEWAYS = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

                response = await httpClient.GetAsync(TargetURL + "/get-slave-list/");
                responseString = await response.Content.ReadAsStringAsync();
                ModbusGroupForm.ALLSLAVES = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

                response = await httpClient.GetAsync(TargetURL + "/get-tag-list/");
                responseString = await response.Content.ReadAsStringAsync();
                ModbusGroupForm.ALLTAGS = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

                // The group is looked up by the name box's current text, not by the name in
                // GROUPINFO.
                request["group"] = textBoxGroupName.Text;
                string serializedSlaveEditor = JsonConvert.SerializeObject(request, Formatting.None);

                response = await httpClient.PostAsync(TargetURL + "/get-group/", new StringContent(serializedSlaveEditor, Encoding.UTF8, "application/json"));
                responseString = await response.Content.ReadAsStringAsync();
                // The fetched details go straight to the dialog and do not replace GROUPINFO.
                Dictionary<string, object> groupDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

                // The dialog opens only if the service returns the group under the same name as
                // the name box.
                if (groupDetails["name"].ToString() == textBoxGroupName.Text)
                {
                    ModbusGroupForm.GROUP = groupDetails;
                    // ShowDialog blocks this handler until the dialog closes. Nothing in this form
                    // is reloaded afterwards.
                    ModbusGroupForm.ShowDialog();
                }
                else
                    MessageBox.Show("Unable to fetch Group details", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the remove dialog with the group's current details. The same name check as the add
        /// dialog applies.
        /// </summary>
        private async void linkLabelDeleteNode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                IDictionary<string, Object> request = new Dictionary<string, Object>();

                ModbusRemover ModbusRemoverForm = new ModbusRemover();

                request["group"] = textBoxGroupName.Text;
                string serializedSlaveEditor = JsonConvert.SerializeObject(request, Formatting.None);

                // Unlike the add handler, this one uses the form's shared client and fetches only
                // the group details.
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-group/", new StringContent(serializedSlaveEditor, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                Dictionary<string, object> groupDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

                if (groupDetails["name"].ToString() == textBoxGroupName.Text)
                {
                    ModbusRemoverForm.GROUP = groupDetails;
                    // After the remove dialog closes, neither GROUPINFO nor the dropdowns are
                    // refreshed here.
                    ModbusRemoverForm.ShowDialog();
                }
                else
                    MessageBox.Show("Unable to fetch Group details", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every close of the form and posts the group's metadata, with dstype fixed to
        /// "Modbus". The service's boolean reply selects the message: true means configured, false
        /// means it may already exist.
        /// </summary>
        private async void ModbusEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // strGroupName wraps textBoxGroupName, so this assignment writes the box's own
                // text back into it.
                this.strGroupName = textBoxGroupName.Text;

                // The metadata holds the name, the selected collection type, the sort column and
                // "Modbus". With no collection type selected, SelectedItem is null and this line
                // throws.
                Dictionary<string, string> metadata = new Dictionary<string, string>() { { "name", textBoxGroupName.Text }, { "type", comboBoxCollectionType.SelectedItem.ToString() }, { "sortcolumn", textBoxSortColumn.Text }, { "dstype", "Modbus" } };

                string serializedMetaData = JsonConvert.SerializeObject(metadata, Formatting.Indented);
                // The request goes to the create-metadata path under TargetURL, with the body sent
                // as UTF-8 JSON.
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(serializedMetaData, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                // The body must be the JSON literal true or false. Anything else makes the
                // deserialization throw, and the catch shows the error.
                bool status = JsonConvert.DeserializeObject<bool>(responseString);

                if (status)
                    MessageBox.Show("Group " + this.strGroupName + " has been configured!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Group " + this.strGroupName + " may have been already configured!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so this branch is skipped and only the base form's
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(ModbusEditor));


            label3 = new Label();
            comboBoxTags = new ComboBox();
            label2 = new Label();
            comboBoxSlaves = new ComboBox();
            label1 = new Label();
            comboBoxGateways = new ComboBox();
            labelGroupName = new Label();
            labelCollectionType = new Label();
            textBoxGroupName = new TextBox();
            textBoxSortColumn = new TextBox();
            label27 = new Label();
            comboBoxCollectionType = new ComboBox();
            groupBoxEditableFields = new GroupBox();
            buttonUpdateTag = new Button();
            comboBoxSlaveDataFunctionCall = new ComboBox();
            comboBoxSlaveDataByteswap = new ComboBox();
            labelDataTByteSwap = new Label();
            labelDataAddress = new Label();
            comboBoxSlaveDataEndian = new ComboBox();
            textBoxSlaveDataRegisterAddress = new TextBox();
            labelDataTEndian = new Label();
            labelDataSize = new Label();
            comboBoxSlaveDataType = new ComboBox();
            textBoxSlaveDataSize = new TextBox();
            labelDataTType = new Label();
            labelDataFunctionCall = new Label();
            labelDataType = new Label();
            labelDataMultFactor = new Label();
            textBoxSlaveDataMulitFactor = new TextBox();
            labelDataScaling = new Label();
            textBoxSlaveDataScale4 = new TextBox();
            textBoxSlaveDataScale1 = new TextBox();
            textBoxSlaveDataScale3 = new TextBox();
            textBoxSlaveDataScale2 = new TextBox();
            buttonUpdateSlave = new Button();
            label5 = new Label();
            label4 = new Label();
            textBoxSlaveInterval = new TextBox();
            label6 = new Label();
            linkLabelAddNode = new LinkLabel();
            label7 = new Label();
            linkLabelDeleteNode = new LinkLabel();
            label8 = new Label();
            groupBoxEditableFields.SuspendLayout();
            SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = Color.FromArgb(64, 64, 64);
            label3.Location = new Point(23, 172);
            label3.Name = "label3";
            label3.Size = new Size(36, 17);
            label3.TabIndex = 35;
            label3.Text = "Tags";
            // 
            // comboBoxTags
            // 
            comboBoxTags.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxTags.FormattingEnabled = true;
            comboBoxTags.Location = new Point(150, 169);
            comboBoxTags.Name = "comboBoxTags";
            comboBoxTags.Size = new Size(170, 25);
            comboBoxTags.TabIndex = 36;
            comboBoxTags.SelectedIndexChanged += new EventHandler(comboBoxTags_SelectedIndexChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = Color.FromArgb(64, 64, 64);
            label2.Location = new Point(23, 140);
            label2.Name = "label2";
            label2.Size = new Size(44, 17);
            label2.TabIndex = 33;
            label2.Text = "Slaves";
            // 
            // comboBoxSlaves
            // 
            comboBoxSlaves.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSlaves.FormattingEnabled = true;
            comboBoxSlaves.Location = new Point(150, 137);
            comboBoxSlaves.Name = "comboBoxSlaves";
            comboBoxSlaves.Size = new Size(170, 25);
            comboBoxSlaves.TabIndex = 34;
            comboBoxSlaves.SelectedIndexChanged += new EventHandler(comboBoxSlaves_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = Color.FromArgb(64, 64, 64);
            label1.Location = new Point(23, 108);
            label1.Name = "label1";
            label1.Size = new Size(63, 17);
            label1.TabIndex = 31;
            label1.Text = "Gateways";
            // 
            // comboBoxGateways
            // 
            comboBoxGateways.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxGateways.FormattingEnabled = true;
            comboBoxGateways.Location = new Point(150, 105);
            comboBoxGateways.Name = "comboBoxGateways";
            comboBoxGateways.Size = new Size(170, 25);
            comboBoxGateways.TabIndex = 32;
            comboBoxGateways.SelectedIndexChanged += new EventHandler(comboBoxGateways_SelectedIndexChanged);
            // 
            // labelGroupName
            // 
            labelGroupName.AutoSize = true;
            labelGroupName.ForeColor = Color.FromArgb(64, 64, 64);
            labelGroupName.Location = new Point(21, 14);
            labelGroupName.Name = "labelGroupName";
            labelGroupName.Size = new Size(43, 17);
            labelGroupName.TabIndex = 30;
            labelGroupName.Text = "Name";
            // 
            // labelCollectionType
            // 
            labelCollectionType.AutoSize = true;
            labelCollectionType.ForeColor = Color.FromArgb(64, 64, 64);
            labelCollectionType.Location = new Point(23, 76);
            labelCollectionType.Name = "labelCollectionType";
            labelCollectionType.Size = new Size(97, 17);
            labelCollectionType.TabIndex = 28;
            labelCollectionType.Text = "Collection Type";
            // 
            // textBoxGroupName
            // 
            textBoxGroupName.Location = new Point(150, 11);
            textBoxGroupName.Name = "textBoxGroupName";
            textBoxGroupName.Size = new Size(169, 25);
            textBoxGroupName.TabIndex = 25;
            // 
            // textBoxSortColumn
            // 
            textBoxSortColumn.Location = new Point(150, 42);
            textBoxSortColumn.Name = "textBoxSortColumn";
            textBoxSortColumn.Size = new Size(170, 25);
            textBoxSortColumn.TabIndex = 27;
            textBoxSortColumn.Text = "Time";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.ForeColor = Color.FromArgb(64, 64, 64);
            label27.Location = new Point(22, 45);
            label27.Name = "label27";
            label27.Size = new Size(97, 17);
            label27.TabIndex = 26;
            label27.Text = "Unique Column";
            // 
            // comboBoxCollectionType
            // 
            comboBoxCollectionType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCollectionType.FormattingEnabled = true;
            comboBoxCollectionType.Items.AddRange(new object[] { "Alarm", "Batch", "CEL", "Archive" });
            comboBoxCollectionType.Location = new Point(150, 73);
            comboBoxCollectionType.Name = "comboBoxCollectionType";
            comboBoxCollectionType.Size = new Size(170, 25);
            comboBoxCollectionType.TabIndex = 29;
            // 
            // groupBoxEditableFields
            // 
            groupBoxEditableFields.Controls.Add(buttonUpdateTag);
            groupBoxEditableFields.Controls.Add(comboBoxSlaveDataFunctionCall);
            groupBoxEditableFields.Controls.Add(comboBoxSlaveDataByteswap);
            groupBoxEditableFields.Controls.Add(labelDataTByteSwap);
            groupBoxEditableFields.Controls.Add(labelDataAddress);
            groupBoxEditableFields.Controls.Add(comboBoxSlaveDataEndian);
            groupBoxEditableFields.Controls.Add(textBoxSlaveDataRegisterAddress);
            groupBoxEditableFields.Controls.Add(labelDataTEndian);
            groupBoxEditableFields.Controls.Add(labelDataSize);
            groupBoxEditableFields.Controls.Add(comboBoxSlaveDataType);
            groupBoxEditableFields.Controls.Add(textBoxSlaveDataSize);
            groupBoxEditableFields.Controls.Add(labelDataTType);
            groupBoxEditableFields.Controls.Add(labelDataFunctionCall);
            groupBoxEditableFields.Controls.Add(labelDataType);
            groupBoxEditableFields.Controls.Add(labelDataMultFactor);
            groupBoxEditableFields.Controls.Add(textBoxSlaveDataMulitFactor);
            groupBoxEditableFields.Controls.Add(labelDataScaling);
            groupBoxEditableFields.Controls.Add(textBoxSlaveDataScale4);
            groupBoxEditableFields.Controls.Add(textBoxSlaveDataScale1);
            groupBoxEditableFields.Controls.Add(textBoxSlaveDataScale3);
            groupBoxEditableFields.Controls.Add(textBoxSlaveDataScale2);
            groupBoxEditableFields.Controls.Add(buttonUpdateSlave);
            groupBoxEditableFields.Controls.Add(label5);
            groupBoxEditableFields.Controls.Add(label4);
            groupBoxEditableFields.Controls.Add(textBoxSlaveInterval);
            groupBoxEditableFields.Controls.Add(label6);
            groupBoxEditableFields.Location = new Point(12, 199);
            groupBoxEditableFields.Name = "groupBoxEditableFields";
            groupBoxEditableFields.Size = new Size(338, 359);
            groupBoxEditableFields.TabIndex = 37;
            groupBoxEditableFields.TabStop = false;
            groupBoxEditableFields.Text = "Editable Fields";
            // 
            // buttonUpdateTag
            // 
            buttonUpdateTag.BackgroundImage = (Image)resources.GetObject("buttonUpdateTag.BackgroundImage");
            buttonUpdateTag.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonUpdateTag.ForeColor = Color.White;
            buttonUpdateTag.Location = new Point(114, 321);
            buttonUpdateTag.Margin = new Padding(0);
            buttonUpdateTag.Name = "buttonUpdateTag";
            buttonUpdateTag.Size = new Size(110, 28);
            buttonUpdateTag.TabIndex = 58;
            buttonUpdateTag.Text = "UPDATE TAG";
            buttonUpdateTag.UseVisualStyleBackColor = true;
            buttonUpdateTag.Click += new EventHandler(buttonUpdateTag_Click);
            // 
            // comboBoxSlaveDataFunctionCall
            // 
            comboBoxSlaveDataFunctionCall.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSlaveDataFunctionCall.FormattingEnabled = true;
            comboBoxSlaveDataFunctionCall.Items.AddRange(new object[] { "1", "2", "3", "4" });
            comboBoxSlaveDataFunctionCall.Location = new Point(138, 225);
            comboBoxSlaveDataFunctionCall.Name = "comboBoxSlaveDataFunctionCall";
            comboBoxSlaveDataFunctionCall.Size = new Size(71, 25);
            comboBoxSlaveDataFunctionCall.TabIndex = 45;
            // 
            // comboBoxSlaveDataByteswap
            // 
            comboBoxSlaveDataByteswap.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSlaveDataByteswap.FormattingEnabled = true;
            comboBoxSlaveDataByteswap.Items.AddRange(new object[] { "1", "0" });
            comboBoxSlaveDataByteswap.Location = new Point(271, 163);
            comboBoxSlaveDataByteswap.Name = "comboBoxSlaveDataByteswap";
            comboBoxSlaveDataByteswap.Size = new Size(54, 25);
            comboBoxSlaveDataByteswap.TabIndex = 42;
            // 
            // labelDataTByteSwap
            // 
            labelDataTByteSwap.AutoSize = true;
            labelDataTByteSwap.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelDataTByteSwap.Location = new Point(268, 145);
            labelDataTByteSwap.Name = "labelDataTByteSwap";
            labelDataTByteSwap.Size = new Size(57, 15);
            labelDataTByteSwap.TabIndex = 56;
            labelDataTByteSwap.Text = "Byteswap";
            // 
            // labelDataAddress
            // 
            labelDataAddress.AutoSize = true;
            labelDataAddress.ForeColor = Color.FromArgb(64, 64, 64);
            labelDataAddress.Location = new Point(6, 119);
            labelDataAddress.Name = "labelDataAddress";
            labelDataAddress.Size = new Size(82, 17);
            labelDataAddress.TabIndex = 37;
            labelDataAddress.Text = "Tag Address";
            // 
            // comboBoxSlaveDataEndian
            // 
            comboBoxSlaveDataEndian.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSlaveDataEndian.FormattingEnabled = true;
            comboBoxSlaveDataEndian.Items.AddRange(new object[] { "big", "small" });
            comboBoxSlaveDataEndian.Location = new Point(208, 163);
            comboBoxSlaveDataEndian.Name = "comboBoxSlaveDataEndian";
            comboBoxSlaveDataEndian.Size = new Size(58, 25);
            comboBoxSlaveDataEndian.TabIndex = 41;
            // 
            // textBoxSlaveDataRegisterAddress
            // 
            textBoxSlaveDataRegisterAddress.Location = new Point(138, 115);
            textBoxSlaveDataRegisterAddress.Name = "textBoxSlaveDataRegisterAddress";
            textBoxSlaveDataRegisterAddress.Size = new Size(168, 25);
            textBoxSlaveDataRegisterAddress.TabIndex = 38;
            // 
            // labelDataTEndian
            // 
            labelDataTEndian.AutoSize = true;
            labelDataTEndian.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelDataTEndian.Location = new Point(208, 145);
            labelDataTEndian.Name = "labelDataTEndian";
            labelDataTEndian.Size = new Size(43, 15);
            labelDataTEndian.TabIndex = 55;
            labelDataTEndian.Text = "Endian";
            // 
            // labelDataSize
            // 
            labelDataSize.AutoSize = true;
            labelDataSize.ForeColor = Color.FromArgb(64, 64, 64);
            labelDataSize.Location = new Point(6, 198);
            labelDataSize.Name = "labelDataSize";
            labelDataSize.Size = new Size(88, 17);
            labelDataSize.TabIndex = 40;
            labelDataSize.Text = "Tag Data Size";
            // 
            // comboBoxSlaveDataType
            // 
            comboBoxSlaveDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSlaveDataType.FormattingEnabled = true;
            comboBoxSlaveDataType.Items.AddRange(new object[] { "float32", "float64", "int16", "int32", "uint16", "uint32", "bits" });
            comboBoxSlaveDataType.Location = new Point(138, 163);
            comboBoxSlaveDataType.Name = "comboBoxSlaveDataType";
            comboBoxSlaveDataType.Size = new Size(65, 25);
            comboBoxSlaveDataType.TabIndex = 39;
            comboBoxSlaveDataType.SelectedIndexChanged += new EventHandler(comboBoxSlaveDataType_SelectedIndexChanged);
            // 
            // textBoxSlaveDataSize
            // 
            textBoxSlaveDataSize.Location = new Point(138, 194);
            textBoxSlaveDataSize.Name = "textBoxSlaveDataSize";
            textBoxSlaveDataSize.Size = new Size(71, 25);
            textBoxSlaveDataSize.TabIndex = 44;
            // 
            // labelDataTType
            // 
            labelDataTType.AutoSize = true;
            labelDataTType.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelDataTType.Location = new Point(135, 145);
            labelDataTType.Name = "labelDataTType";
            labelDataTType.Size = new Size(32, 15);
            labelDataTType.TabIndex = 54;
            labelDataTType.Text = "Type";
            // 
            // labelDataFunctionCall
            // 
            labelDataFunctionCall.AutoSize = true;
            labelDataFunctionCall.ForeColor = Color.FromArgb(64, 64, 64);
            labelDataFunctionCall.Location = new Point(6, 229);
            labelDataFunctionCall.Name = "labelDataFunctionCall";
            labelDataFunctionCall.Size = new Size(107, 17);
            labelDataFunctionCall.TabIndex = 43;
            labelDataFunctionCall.Text = "Tag Function Call";
            // 
            // labelDataType
            // 
            labelDataType.AutoSize = true;
            labelDataType.ForeColor = Color.FromArgb(64, 64, 64);
            labelDataType.Location = new Point(6, 152);
            labelDataType.Name = "labelDataType";
            labelDataType.Size = new Size(93, 17);
            labelDataType.TabIndex = 53;
            labelDataType.Text = "Tag Data Type";
            // 
            // labelDataMultFactor
            // 
            labelDataMultFactor.AutoSize = true;
            labelDataMultFactor.ForeColor = Color.FromArgb(64, 64, 64);
            labelDataMultFactor.Location = new Point(6, 260);
            labelDataMultFactor.Name = "labelDataMultFactor";
            labelDataMultFactor.Size = new Size(126, 17);
            labelDataMultFactor.TabIndex = 46;
            labelDataMultFactor.Text = "Multiplication Factor";
            // 
            // textBoxSlaveDataMulitFactor
            // 
            textBoxSlaveDataMulitFactor.CausesValidation = false;
            textBoxSlaveDataMulitFactor.Location = new Point(138, 256);
            textBoxSlaveDataMulitFactor.Name = "textBoxSlaveDataMulitFactor";
            textBoxSlaveDataMulitFactor.Size = new Size(168, 25);
            textBoxSlaveDataMulitFactor.TabIndex = 47;
            // 
            // labelDataScaling
            // 
            labelDataScaling.AutoSize = true;
            labelDataScaling.ForeColor = Color.FromArgb(64, 64, 64);
            labelDataScaling.Location = new Point(6, 291);
            labelDataScaling.Name = "labelDataScaling";
            labelDataScaling.Size = new Size(49, 17);
            labelDataScaling.TabIndex = 48;
            labelDataScaling.Text = "Scaling";
            // 
            // textBoxSlaveDataScale4
            // 
            textBoxSlaveDataScale4.Location = new Point(268, 287);
            textBoxSlaveDataScale4.Name = "textBoxSlaveDataScale4";
            textBoxSlaveDataScale4.Size = new Size(38, 25);
            textBoxSlaveDataScale4.TabIndex = 52;
            // 
            // textBoxSlaveDataScale1
            // 
            textBoxSlaveDataScale1.Location = new Point(138, 287);
            textBoxSlaveDataScale1.Name = "textBoxSlaveDataScale1";
            textBoxSlaveDataScale1.Size = new Size(38, 25);
            textBoxSlaveDataScale1.TabIndex = 49;
            // 
            // textBoxSlaveDataScale3
            // 
            textBoxSlaveDataScale3.Location = new Point(224, 287);
            textBoxSlaveDataScale3.Name = "textBoxSlaveDataScale3";
            textBoxSlaveDataScale3.Size = new Size(38, 25);
            textBoxSlaveDataScale3.TabIndex = 51;
            // 
            // textBoxSlaveDataScale2
            // 
            textBoxSlaveDataScale2.Location = new Point(181, 287);
            textBoxSlaveDataScale2.Name = "textBoxSlaveDataScale2";
            textBoxSlaveDataScale2.Size = new Size(38, 25);
            textBoxSlaveDataScale2.TabIndex = 50;
            // 
            // buttonUpdateSlave
            // 
            buttonUpdateSlave.BackgroundImage = (Image)resources.GetObject("buttonUpdateSlave.BackgroundImage");
            buttonUpdateSlave.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonUpdateSlave.ForeColor = Color.White;
            buttonUpdateSlave.Location = new Point(114, 64);
            buttonUpdateSlave.Margin = new Padding(0);
            buttonUpdateSlave.Name = "buttonUpdateSlave";
            buttonUpdateSlave.Size = new Size(110, 28);
            buttonUpdateSlave.TabIndex = 34;
            buttonUpdateSlave.Text = "UPDATE SLAVE";
            buttonUpdateSlave.UseVisualStyleBackColor = true;
            buttonUpdateSlave.Click += new EventHandler(buttonUpdateSlave_Click);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.FromArgb(64, 64, 64);
            label5.Location = new Point(252, 36);
            label5.Name = "label5";
            label5.Size = new Size(71, 15);
            label5.TabIndex = 33;
            label5.Text = "(in seconds)";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = Color.FromArgb(64, 64, 64);
            label4.Location = new Point(9, 35);
            label4.Name = "label4";
            label4.Size = new Size(84, 17);
            label4.TabIndex = 32;
            label4.Text = "Slave Interval";
            // 
            // textBoxSlaveInterval
            // 
            textBoxSlaveInterval.Location = new Point(111, 31);
            textBoxSlaveInterval.Name = "textBoxSlaveInterval";
            textBoxSlaveInterval.Size = new Size(135, 25);
            textBoxSlaveInterval.TabIndex = 31;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = Color.FromArgb(84, 84, 84);
            label6.Location = new Point(4, 85);
            label6.Name = "label6";
            label6.Size = new Size(333, 17);
            label6.TabIndex = 57;
            label6.Text = "_________________________________________________________________";
            // 
            // linkLabelAddNode
            // 
            linkLabelAddNode.AutoSize = true;
            linkLabelAddNode.Location = new Point(12, 567);
            linkLabelAddNode.Name = "linkLabelAddNode";
            linkLabelAddNode.Size = new Size(64, 17);
            linkLabelAddNode.TabIndex = 38;
            linkLabelAddNode.TabStop = true;
            linkLabelAddNode.Text = "Click here";
            linkLabelAddNode.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelAddNode_LinkClicked);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(72, 567);
            label7.Name = "label7";
            label7.Size = new Size(246, 17);
            label7.TabIndex = 39;
            label7.Text = ", to add more Gateways, Slaves, or Tags.";
            // 
            // linkLabelDeleteNode
            // 
            linkLabelDeleteNode.AutoSize = true;
            linkLabelDeleteNode.Location = new Point(12, 598);
            linkLabelDeleteNode.Name = "linkLabelDeleteNode";
            linkLabelDeleteNode.Size = new Size(64, 17);
            linkLabelDeleteNode.TabIndex = 40;
            linkLabelDeleteNode.TabStop = true;
            linkLabelDeleteNode.Text = "Click here";
            linkLabelDeleteNode.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelDeleteNode_LinkClicked);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(72, 598);
            label8.Name = "label8";
            label8.Size = new Size(230, 17);
            label8.TabIndex = 41;
            label8.Text = ", to delete any Gateway, Slave, or Tag.";
            // 
            // ModbusEditor
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(360, 627);
            Controls.Add(linkLabelDeleteNode);
            Controls.Add(label8);
            Controls.Add(linkLabelAddNode);
            Controls.Add(groupBoxEditableFields);
            Controls.Add(label3);
            Controls.Add(comboBoxTags);
            Controls.Add(label2);
            Controls.Add(comboBoxSlaves);
            Controls.Add(label1);
            Controls.Add(comboBoxGateways);
            Controls.Add(labelGroupName);
            Controls.Add(labelCollectionType);
            Controls.Add(textBoxGroupName);
            Controls.Add(textBoxSortColumn);
            Controls.Add(label27);
            Controls.Add(comboBoxCollectionType);
            Controls.Add(label7);
            Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.FromArgb(64, 64, 64);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MaximumSize = new Size(380, 670);
            MinimumSize = new Size(380, 670);
            Name = "ModbusEditor";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Group Editor";
            FormClosing += new FormClosingEventHandler(ModbusEditor_FormClosing);
            Load += new EventHandler(ModbusEditor_Load);
            groupBoxEditableFields.ResumeLayout(false);
            groupBoxEditableFields.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
