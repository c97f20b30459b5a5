/*
 * Collects one register tag's settings in a fixed-size dialog and saves the tag by posting JSON to
 * a service under TargetURL. On a click the handler checks the inputs and builds the shared
 * request dictionary, turning the Endian and Byteswap choices into a word order. It then calls
 * add_edit_Tag and, depending on the service's reply, tells the parent data-source form to rename
 * and reload its tag list. An edit needs fill_info to run first, because fill_info sets index and
 * the "old_name" key that the edit path reads. fill_info rebuilds the form from a stored tag,
 * including the reverse word-order mapping.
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
    /// Dialog for adding or editing one register tag. Button text "ADD" or "EDIT" selects the
    /// operation that is posted to TargetURL.
    /// </summary>
    public class Modbus_Tag_MF : Form
    {
        /// <summary>
        /// These labels turn red when their field is missing and go back to dark gray when it is
        /// filled.
        /// </summary>
        private Label labelDataTByteSwap;
        private Label labelDataTEndian;
        private Label labelDataTType;
        private Label labelDataType;
        private Label labelDataScaling;
        /// <summary>
        /// Holds the multiplication factor, which is parsed as a float on submit and is reached
        /// through strSlaveDataMultiFactor.
        /// </summary>
        private TextBox textBoxSlaveDataMulitFactor;
        private Label labelDataMultFactor;
        private Label labelDataFunctionCall;
        private TextBox textBoxSlaveDataSize;
        private Label labelDataSize;
        private TextBox textBoxSlaveDataRegisterAddress;
        private Label labelDataAddress;
        private TextBox textBoxSlaveDataName;
        private Label labelDataName;
        /// <summary>
        /// Public so that the caller can set its caption, which picks between the add and edit
        /// operations.
        /// </summary>
        public Button buttonAddTag;
        public ComboBox comboBoxSlaveDataFunctionCall;
        /// <summary>
        /// These string properties read and write the text boxes directly, so a value assigned
        /// before the dialog is shown appears in the box.
        /// </summary>
        public string strSlaveDataName
        {
            get { return textBoxSlaveDataName.Text; }
            set { textBoxSlaveDataName.Text = value; }
        }
        public string strSlaveDataRegisterAddress
        {
            get { return textBoxSlaveDataRegisterAddress.Text; }
            set { textBoxSlaveDataRegisterAddress.Text = value; }
        }
        /// <summary>
        /// All three lists use DropDownList, so SelectedItem is either null or one of the
        /// designer's fixed strings.
        /// </summary>
        public ComboBox comboBoxSlaveDataByteswap;
        public ComboBox comboBoxSlaveDataEndian;
        public ComboBox comboBoxSlaveDataType;
        public string strSlaveDataSize
        {
            get { return textBoxSlaveDataSize.Text; }
            set { textBoxSlaveDataSize.Text = value; }
        }
        /// <summary>
        /// The four boxes are sent as the scaling array in box order, 1 to 4, and fill_info reads
        /// them back in the same order.
        /// </summary>
        public TextBox textBoxSlaveDataScale4;
        public TextBox textBoxSlaveDataScale3;
        public TextBox textBoxSlaveDataScale2;
        public TextBox textBoxSlaveDataScale1;

        public string strSlaveDataMultiFactor
        {
            get { return textBoxSlaveDataMulitFactor.Text; }
            set { textBoxSlaveDataMulitFactor.Text = value; }
        }
        /// <summary>
        /// Stored as text and turned back into an int only when an edit is submitted.
        /// </summary>
        public string index = null;
        /// <summary>
        /// The two endpoints "/check-tag/" and "/add-edit-del-tag/" are appended to this base.
        /// </summary>
        public string TargetURL = BelmeTor.TARGETURL + "/modbus_custom";
        /// <summary>
        /// Shared between fill_info and the click handler, and never cleared, so each submit
        /// overwrites the keys it sets and keeps the rest.
        /// </summary>
        public Dictionary<string, object> request = new Dictionary<string, object>();

        /// <summary>
        /// The parent form that owns the tag list; it is called back after a save.
        /// </summary>
        Modbus_datasource_MF mf = null;
        /// <summary>
        /// One client per dialog, used for both the check-tag and the save requests.
        /// </summary>
        public HttpClient httpClient = new HttpClient();
        private IContainer components = null;

        /// <summary>
        /// Takes the parent form so that a save can be written back into its list.
        /// </summary>
        public Modbus_Tag_MF(Modbus_datasource_MF modbus_mf)
        {
            // Must run before the icon is replaced, since it creates the controls and sets the
            // designer icon.
            InitializeComponent();
            // A missing or unreadable icon.ico is ignored, and the icon set by the designer stays.
            try
            {
                // The path is built from the executable's folder, so the file is looked for next
                // to the program.
                Icon = new Icon(Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch
            {
            }
            // mf is used after every save to update and reload the parent's tag list, so it must
            // not be null.
            mf = modbus_mf;
        }

        /// <summary>
        /// Declared async void as an event handler, so every exception has to be caught here;
        /// otherwise it would escape to the message loop.
        /// </summary>
        private async void buttonAddTag_Click(object sender, EventArgs e)
        {
            try
            {
                // Every required field is checked at once so that all missing ones are marked in
                // red, rather than only the first.
                if (textBoxSlaveDataName.Text == "" || textBoxSlaveDataRegisterAddress.Text == "" || comboBoxSlaveDataType.SelectedIndex == -1 || comboBoxSlaveDataEndian.SelectedIndex == -1 || comboBoxSlaveDataFunctionCall.SelectedIndex == -1 || textBoxSlaveDataSize.Text == "" || textBoxSlaveDataScale1.Text == "" || textBoxSlaveDataScale2.Text == "" || textBoxSlaveDataScale3.Text == "" || textBoxSlaveDataScale4.Text == "")
                {
                    // The gray 64,64,64 is the designer's label color, so a field that is filled
                    // again looks normal after an earlier failed attempt.
                    if (textBoxSlaveDataName.Text == "") labelDataName.ForeColor = Color.Red; else labelDataName.ForeColor = Color.FromArgb(64, 64, 64);
                    if (textBoxSlaveDataRegisterAddress.Text == "") labelDataAddress.ForeColor = Color.Red; else labelDataAddress.ForeColor = Color.FromArgb(64, 64, 64);
                    // Marks the small "Type" label above the list, not the larger "Data Type" row
                    // caption.
                    if (comboBoxSlaveDataType.SelectedIndex == -1) labelDataTType.ForeColor = Color.Red; else labelDataTType.ForeColor = Color.FromArgb(64, 64, 64);
                    if (comboBoxSlaveDataEndian.SelectedIndex == -1) labelDataTEndian.ForeColor = Color.Red; else labelDataTEndian.ForeColor = Color.FromArgb(64, 64, 64);
                    if (comboBoxSlaveDataFunctionCall.SelectedIndex == -1) labelDataFunctionCall.ForeColor = Color.Red; else labelDataFunctionCall.ForeColor = Color.FromArgb(64, 64, 64);
                    if (textBoxSlaveDataSize.Text == "") labelDataSize.ForeColor = Color.Red; else labelDataSize.ForeColor = Color.FromArgb(64, 64, 64);
                    // One label stands for all four scaling boxes, so any empty box turns it red.
                    if (textBoxSlaveDataScale1.Text == "" || textBoxSlaveDataScale2.Text == "" || textBoxSlaveDataScale3.Text == "" || textBoxSlaveDataScale4.Text == "") labelDataScaling.ForeColor = Color.Red; else labelDataScaling.ForeColor = Color.FromArgb(64, 64, 64);
                }
                else
                {
                    // "null" is a string sentinel meaning that nothing was saved. It is set here,
                    // when the edit is declined, and by add_edit_Tag on any failure.
                    string output = "null";
                    // Every checked field is valid at this point, so each label is reset before
                    // anything is sent.
                    labelDataTType.ForeColor = Color.FromArgb(64, 64, 64);
                    labelDataAddress.ForeColor = Color.FromArgb(64, 64, 64);
                    labelDataName.ForeColor = Color.FromArgb(64, 64, 64);
                    labelDataScaling.ForeColor = Color.FromArgb(64, 64, 64);
                    labelDataSize.ForeColor = Color.FromArgb(64, 64, 64);
                    labelDataFunctionCall.ForeColor = Color.FromArgb(64, 64, 64);
                    labelDataTEndian.ForeColor = Color.FromArgb(64, 64, 64);
                
                    Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                    string wordorder = "big";
                    // The word order sent to the service combines Endian and Byteswap: big with
                    // "1" gives little, big with "0" gives big, small with "0" gives little, and
                    // small with "1" gives big. fill_info applies the reverse mapping, so both
                    // places must change together.
                    if (comboBoxSlaveDataEndian.SelectedItem.ToString() == "big")
                    {
                        if (comboBoxSlaveDataByteswap.SelectedItem.ToString() == "1") wordorder = "little";
                    }
                    else
                    {
                        if (comboBoxSlaveDataByteswap.SelectedItem.ToString() == "0") wordorder = "little";
                    }
                    // The name is sent exactly as typed; nothing trims it.
                    request["name"] = strSlaveDataName;
                    // int.Parse and float.Parse throw on non-numeric text. The outer catch shows
                    // the message, and nothing is posted.
                    request["register_address"] = int.Parse(strSlaveDataRegisterAddress);
                    request["size"] = int.Parse(strSlaveDataSize);
                    // The list holds only "1" to "4", so this parse cannot fail once a selection
                    // exists.
                    request["function_call"] = int.Parse(comboBoxSlaveDataFunctionCall.SelectedItem.ToString());
                    // Sent as a nested JSON object with the keys type, endian and wordorder, which
                    // fill_info later reads back.
                    request["data_type"] = new Dictionary<string, string>() { { "type", comboBoxSlaveDataType.SelectedItem.ToString() }, { "endian", comboBoxSlaveDataEndian.SelectedItem.ToString() }, { "wordorder", wordorder } };
                    // float.Parse uses the current culture, so the decimal separator the user must
                    // type depends on the system settings.
                    request["multiplication_factor"] = float.Parse(strSlaveDataMultiFactor);
                    // A scaling entry such as "0.5" parses the same way as the factor, and four
                    // values are always sent.
                    request["scaling"] = new float[] { float.Parse(textBoxSlaveDataScale1.Text), float.Parse(textBoxSlaveDataScale2.Text), float.Parse(textBoxSlaveDataScale3.Text), float.Parse(textBoxSlaveDataScale4.Text) };
                    // The operation depends on the button caption. The caller must set it to "ADD"
                    // or "EDIT"; otherwise request["ops"] is either missing or left over from an
                    // earlier click.
                    if (buttonAddTag.Text == "ADD") request["ops"] = "add";
                    // Runs after the "ADD" check, so with either caption at most one operation is
                    // written.
                    if (buttonAddTag.Text == "EDIT")
                    {
                        // index is only set by fill_info, so an edit needs fill_info to have run
                        // first.
                        request["index"] = int.Parse(index);
                        // The edit's target is chosen by the numeric index, while old_name is used
                        // only by the metadata check below.
                        request["ops"] = "edit";
                    }

                    // request is a field that is reused across clicks, so keys from an earlier
                    // submit stay in it. An edit relies on "old_name", which fill_info sets before
                    // the first edit and the success branch below refreshes.
                    if (request["ops"].ToString() == "edit")
                    {
                        // The check sends the name the tag had before editing, not the name now
                        // typed, because the service is asked about the tag as it is currently
                        // stored.
                        string check_tag_content = JsonConvert.SerializeObject(request["old_name"].ToString(), Formatting.Indented);
                        // Serializing a single string gives a quoted JSON string, so a name pump1
                        // is posted as "pump1" in quotes.
                        HttpResponseMessage check_tag_response = await httpClient.PostAsync(TargetURL + "/check-tag/", new StringContent(check_tag_content, Encoding.UTF8, "application/json"));
                        // The body must be JSON true or false; any other body makes
                        // DeserializeObject throw into the outer catch. The HTTP status code is
                        // not examined.
                        bool check_tag_responseString = JsonConvert.DeserializeObject<bool>(await check_tag_response.Content.ReadAsStringAsync());
                        // If the user answers No, output stays "null", so no message is shown and
                        // the parent list is not reloaded.
                        if (check_tag_responseString)
                        {
                            // The prompt shows the newly typed name, although the check above was
                            // made with the old one.
                            DialogResult dialogResult = MessageBox.Show(request["name"].ToString() + " is present in metadata.\nDo you really wants to delete tag?\nIf you pressed yes tag will get deleted from metadata also. ", "Status", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (dialogResult == DialogResult.Yes)
                            {
                                // Only a Yes answer sends the edit; on No, output stays at its
                                // sentinel.
                                output = await add_edit_Tag(request);
                                
                            }

                        }
                        else
                            output = await add_edit_Tag(request);
                    }
                    else
                        output = await add_edit_Tag(request);
                    // The service's reply "present" means a tag with this name already exists. Any
                    // other reply except the "null" sentinel counts as success.
                    if (output != "null" && output != "present")
                    {
                        // Only an edit has an old name to rename in the parent's list.
                        if (request["ops"].ToString() == "edit")
                            mf.update_Tag_after_edit(request);
                        // After a successful save the current name becomes the old name, so a
                        // second edit in the same dialog checks the right tag.
                        request["old_name"] = request["name"].ToString();
                        MessageBox.Show("Tag " + strSlaveDataName + " added.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    if (output == "present")
                        MessageBox.Show("Tag " + strSlaveDataName + " already present.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The parent list is reloaded after both a success and "present", but not
                    // after a failure or a declined edit.
                    if (output != "null")
                        mf.LoadTags();
                }

            }
            catch (Exception ex)
            {
                // Reached by parse errors before anything is posted and by failures of the
                // check-tag request. In both cases nothing has been saved, and the parent is not
                // reloaded.
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Posts the whole request dictionary as JSON and returns the reply string. Any exception,
        /// including a network or parse error, is shown and turned into "null" so the caller can
        /// treat it as not saved.
        /// </summary>
        public async System.Threading.Tasks.Task<string> add_edit_Tag(Dictionary<string, object> request)
        {
            try
            {
                // Every key in the dictionary is serialized, so index and old_name go to the
                // service whenever they are present.
                string content = JsonConvert.SerializeObject(request, Formatting.Indented);
                // The request is posted to one endpoint for all operations; the "ops" key in the
                // body tells the service what to do.
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/add-edit-del-tag/", new StringContent(content, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                // The reply is expected to be a JSON string, and its unquoted value is what the
                // caller compares with "present".
                string output = JsonConvert.DeserializeObject<string>(responseString.ToString());
                return output;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Matches the caller's sentinel, so a failed save produces no success message and
                // no reload.
                return "null";
            }
        }
        /// <summary>
        /// Fills the form from a stored tag for editing. data_type and scaling are read back
        /// through ToString and JSON parsing, so those values must render as JSON text. scaling
        /// must have at least four elements.
        /// </summary>
        public void fill_info(Dictionary<string, object> tag_request)
        {
            try
            {
                // Kept as text in the field and parsed again by the click handler when an edit is
                // sent.
                index = tag_request["index"].ToString();
                textBoxSlaveDataName.Text = tag_request["name"].ToString();
                // Seeds the shared request, so the first edit checks the tag under the name it was
                // loaded with.
                request["old_name"] = tag_request["name"].ToString();
                // The stored values are turned into text with ToString, so numbers appear in the
                // current culture's format.
                textBoxSlaveDataRegisterAddress.Text = tag_request["register_address"].ToString();
                // SelectedItem only matches when the string equals one of the DropDownList items.
                // A value not in the list leaves that box unselected.
                comboBoxSlaveDataFunctionCall.SelectedItem = tag_request["function_call"].ToString();
                Dictionary<string, object> data_type = JsonConvert.DeserializeObject<Dictionary<string, object>>(tag_request["data_type"].ToString());
                comboBoxSlaveDataType.SelectedItem = data_type["type"].ToString();
                // The stored size is set after the type, whose SelectedIndexChanged fills in the
                // type's default size.
                textBoxSlaveDataSize.Text = tag_request["size"].ToString();
                // Set before the word order is worked out, because the mapping below reads the
                // list's selection and not the stored value.
                comboBoxSlaveDataEndian.SelectedItem = data_type["endian"].ToString();
                // This reverses the mapping in buttonAddTag_Click. Byteswap is "0" when the stored
                // word order matches the endian ("big"/"big" or "small"/"little"), otherwise "1".
                // For example, endian "big" with wordorder "little" shows Byteswap "1".
                int wordorder = 1;
                // If the stored endian is not one of the list items, SelectedItem stays null and
                // this call throws. The catch then leaves the remaining boxes unfilled.
                if (comboBoxSlaveDataEndian.SelectedItem.ToString() == "big")
                {
                    if (data_type["wordorder"].ToString() == "big") wordorder = 0;
                }
                else
                {
                    if (data_type["wordorder"].ToString() == "little") wordorder = 0;
                }
                // The int becomes "0" or "1", the only two Byteswap items, so the assignment
                // always finds a match.
                comboBoxSlaveDataByteswap.SelectedItem = wordorder.ToString();
                textBoxSlaveDataMulitFactor.Text = tag_request["multiplication_factor"].ToString();
                // The scaling value is parsed as a JSON array of floats, and only its first four
                // entries are shown.
                List<float> scaling = JsonConvert.DeserializeObject<List<float>>(tag_request["scaling"].ToString());
                textBoxSlaveDataScale1.Text = scaling[0].ToString();
                textBoxSlaveDataScale2.Text = scaling[1].ToString();
                textBoxSlaveDataScale3.Text = scaling[2].ToString();
                textBoxSlaveDataScale4.Text = scaling[3].ToString();
            }
            catch (Exception ex)
            {
                // Fields filled before an exception keep their new values; the rest keep whatever
                // they held before.
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the size to the number of 16-bit registers the type occupies: for example, float64
        /// is 64/16 = 4 and int16 is 1. A type not listed here gives 0. The user can still
        /// overwrite the size afterwards.
        /// </summary>
        private void comboBoxSlaveDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stays 0 for a type that no case matches.
                int output = 0;
                string datatype = comboBoxSlaveDataType.SelectedItem.ToString();
                // The designer items are already lowercase, so ToLower only matters for items
                // added in another case.
                switch (datatype.ToLower())
                {
                    // float32, int32 and uint32 each take two 16-bit registers.
                    case "float32":
                        output = 2;
                        break;
                    case "float64":
                        output = 4;
                        break;
                    case "int16":
                        output = 1;
                        break;
                    case "int32":
                        output = 2;
                        break;
                    case "uint16":
                        output = 1;
                        break;
                    case "uint32":
                        output = 2;
                        break;
                    // The bits type is given a single register.
                    case "bits":
                        output = 1;
                        break;
                }
                // Assigning through the property overwrites whatever size was typed. This is why
                // fill_info sets the stored size after the type.
                strSlaveDataSize = output.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Designer

        /// <summary>
        /// Disposes the designer's component container, then lets the Form release its own
        /// controls.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Modbus_Tag_MF));
            this.comboBoxSlaveDataFunctionCall = new System.Windows.Forms.ComboBox();
            this.comboBoxSlaveDataByteswap = new System.Windows.Forms.ComboBox();
            this.labelDataTByteSwap = new System.Windows.Forms.Label();
            this.comboBoxSlaveDataEndian = new System.Windows.Forms.ComboBox();
            this.labelDataTEndian = new System.Windows.Forms.Label();
            this.comboBoxSlaveDataType = new System.Windows.Forms.ComboBox();
            this.labelDataTType = new System.Windows.Forms.Label();
            this.labelDataType = new System.Windows.Forms.Label();
            this.buttonAddTag = new System.Windows.Forms.Button();
            this.textBoxSlaveDataScale4 = new System.Windows.Forms.TextBox();
            this.textBoxSlaveDataScale3 = new System.Windows.Forms.TextBox();
            this.textBoxSlaveDataScale2 = new System.Windows.Forms.TextBox();
            this.textBoxSlaveDataScale1 = new System.Windows.Forms.TextBox();
            this.labelDataScaling = new System.Windows.Forms.Label();
            this.textBoxSlaveDataMulitFactor = new System.Windows.Forms.TextBox();
            this.labelDataMultFactor = new System.Windows.Forms.Label();
            this.labelDataFunctionCall = new System.Windows.Forms.Label();
            this.textBoxSlaveDataSize = new System.Windows.Forms.TextBox();
            this.labelDataSize = new System.Windows.Forms.Label();
            this.textBoxSlaveDataRegisterAddress = new System.Windows.Forms.TextBox();
            this.labelDataAddress = new System.Windows.Forms.Label();
            this.textBoxSlaveDataName = new System.Windows.Forms.TextBox();
            this.labelDataName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBoxSlaveDataFunctionCall
            // 
            this.comboBoxSlaveDataFunctionCall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaveDataFunctionCall.FormattingEnabled = true;
            this.comboBoxSlaveDataFunctionCall.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.comboBoxSlaveDataFunctionCall.Location = new System.Drawing.Point(142, 154);
            this.comboBoxSlaveDataFunctionCall.Name = "comboBoxSlaveDataFunctionCall";
            this.comboBoxSlaveDataFunctionCall.Size = new System.Drawing.Size(71, 25);
            this.comboBoxSlaveDataFunctionCall.TabIndex = 14;
            // 
            // comboBoxSlaveDataByteswap
            // 
            this.comboBoxSlaveDataByteswap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaveDataByteswap.FormattingEnabled = true;
            this.comboBoxSlaveDataByteswap.Items.AddRange(new object[] {
            "1",
            "0"});
            this.comboBoxSlaveDataByteswap.Location = new System.Drawing.Point(275, 92);
            this.comboBoxSlaveDataByteswap.Name = "comboBoxSlaveDataByteswap";
            this.comboBoxSlaveDataByteswap.Size = new System.Drawing.Size(54, 25);
            this.comboBoxSlaveDataByteswap.TabIndex = 12;
            // 
            // labelDataTByteSwap
            // 
            this.labelDataTByteSwap.AutoSize = true;
            this.labelDataTByteSwap.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataTByteSwap.Location = new System.Drawing.Point(272, 74);
            this.labelDataTByteSwap.Name = "labelDataTByteSwap";
            this.labelDataTByteSwap.Size = new System.Drawing.Size(57, 15);
            this.labelDataTByteSwap.TabIndex = 36;
            this.labelDataTByteSwap.Text = "Byteswap";
            // 
            // comboBoxSlaveDataEndian
            // 
            this.comboBoxSlaveDataEndian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaveDataEndian.FormattingEnabled = true;
            this.comboBoxSlaveDataEndian.Items.AddRange(new object[] {
            "big",
            "small"});
            this.comboBoxSlaveDataEndian.Location = new System.Drawing.Point(212, 92);
            this.comboBoxSlaveDataEndian.Name = "comboBoxSlaveDataEndian";
            this.comboBoxSlaveDataEndian.Size = new System.Drawing.Size(58, 25);
            this.comboBoxSlaveDataEndian.TabIndex = 11;
            // 
            // labelDataTEndian
            // 
            this.labelDataTEndian.AutoSize = true;
            this.labelDataTEndian.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataTEndian.Location = new System.Drawing.Point(212, 74);
            this.labelDataTEndian.Name = "labelDataTEndian";
            this.labelDataTEndian.Size = new System.Drawing.Size(43, 15);
            this.labelDataTEndian.TabIndex = 34;
            this.labelDataTEndian.Text = "Endian";
            // 
            // comboBoxSlaveDataType
            // 
            this.comboBoxSlaveDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaveDataType.FormattingEnabled = true;
            this.comboBoxSlaveDataType.Items.AddRange(new object[] {
            "float32",
            "float64",
            "int16",
            "int32",
            "uint16",
            "uint32",
            "bits"});
            this.comboBoxSlaveDataType.Location = new System.Drawing.Point(142, 92);
            this.comboBoxSlaveDataType.Name = "comboBoxSlaveDataType";
            this.comboBoxSlaveDataType.Size = new System.Drawing.Size(65, 25);
            this.comboBoxSlaveDataType.TabIndex = 10;
            this.comboBoxSlaveDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSlaveDataType_SelectedIndexChanged);
            // 
            // labelDataTType
            // 
            this.labelDataTType.AutoSize = true;
            this.labelDataTType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataTType.Location = new System.Drawing.Point(139, 74);
            this.labelDataTType.Name = "labelDataTType";
            this.labelDataTType.Size = new System.Drawing.Size(32, 15);
            this.labelDataTType.TabIndex = 32;
            this.labelDataTType.Text = "Type";
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataType.Location = new System.Drawing.Point(10, 81);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(67, 17);
            this.labelDataType.TabIndex = 30;
            this.labelDataType.Text = "Data Type";
            // 
            // buttonAddTag
            // 
            this.buttonAddTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddTag.BackgroundImage")));
            this.buttonAddTag.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddTag.ForeColor = System.Drawing.Color.White;
            this.buttonAddTag.Location = new System.Drawing.Point(138, 254);
            this.buttonAddTag.Margin = new System.Windows.Forms.Padding(0);
            this.buttonAddTag.Name = "buttonAddTag";
            this.buttonAddTag.Size = new System.Drawing.Size(65, 30);
            this.buttonAddTag.TabIndex = 28;
            this.buttonAddTag.Text = "ADD";
            this.buttonAddTag.UseVisualStyleBackColor = true;
            this.buttonAddTag.Click += new System.EventHandler(this.buttonAddTag_Click);
            // 
            // textBoxSlaveDataScale4
            // 
            this.textBoxSlaveDataScale4.Location = new System.Drawing.Point(272, 216);
            this.textBoxSlaveDataScale4.Name = "textBoxSlaveDataScale4";
            this.textBoxSlaveDataScale4.Size = new System.Drawing.Size(38, 25);
            this.textBoxSlaveDataScale4.TabIndex = 27;
            // 
            // textBoxSlaveDataScale3
            // 
            this.textBoxSlaveDataScale3.Location = new System.Drawing.Point(228, 216);
            this.textBoxSlaveDataScale3.Name = "textBoxSlaveDataScale3";
            this.textBoxSlaveDataScale3.Size = new System.Drawing.Size(38, 25);
            this.textBoxSlaveDataScale3.TabIndex = 26;
            // 
            // textBoxSlaveDataScale2
            // 
            this.textBoxSlaveDataScale2.Location = new System.Drawing.Point(185, 216);
            this.textBoxSlaveDataScale2.Name = "textBoxSlaveDataScale2";
            this.textBoxSlaveDataScale2.Size = new System.Drawing.Size(38, 25);
            this.textBoxSlaveDataScale2.TabIndex = 25;
            // 
            // textBoxSlaveDataScale1
            // 
            this.textBoxSlaveDataScale1.Location = new System.Drawing.Point(142, 216);
            this.textBoxSlaveDataScale1.Name = "textBoxSlaveDataScale1";
            this.textBoxSlaveDataScale1.Size = new System.Drawing.Size(38, 25);
            this.textBoxSlaveDataScale1.TabIndex = 24;
            // 
            // labelDataScaling
            // 
            this.labelDataScaling.AutoSize = true;
            this.labelDataScaling.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataScaling.Location = new System.Drawing.Point(10, 220);
            this.labelDataScaling.Name = "labelDataScaling";
            this.labelDataScaling.Size = new System.Drawing.Size(49, 17);
            this.labelDataScaling.TabIndex = 23;
            this.labelDataScaling.Text = "Scaling";
            // 
            // textBoxSlaveDataMulitFactor
            // 
            this.textBoxSlaveDataMulitFactor.CausesValidation = false;
            this.textBoxSlaveDataMulitFactor.Location = new System.Drawing.Point(142, 185);
            this.textBoxSlaveDataMulitFactor.Name = "textBoxSlaveDataMulitFactor";
            this.textBoxSlaveDataMulitFactor.Size = new System.Drawing.Size(168, 25);
            this.textBoxSlaveDataMulitFactor.TabIndex = 22;
            // 
            // labelDataMultFactor
            // 
            this.labelDataMultFactor.AutoSize = true;
            this.labelDataMultFactor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataMultFactor.Location = new System.Drawing.Point(10, 189);
            this.labelDataMultFactor.Name = "labelDataMultFactor";
            this.labelDataMultFactor.Size = new System.Drawing.Size(126, 17);
            this.labelDataMultFactor.TabIndex = 21;
            this.labelDataMultFactor.Text = "Multiplication Factor";
            // 
            // labelDataFunctionCall
            // 
            this.labelDataFunctionCall.AutoSize = true;
            this.labelDataFunctionCall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataFunctionCall.Location = new System.Drawing.Point(10, 158);
            this.labelDataFunctionCall.Name = "labelDataFunctionCall";
            this.labelDataFunctionCall.Size = new System.Drawing.Size(81, 17);
            this.labelDataFunctionCall.TabIndex = 12;
            this.labelDataFunctionCall.Text = "Function Call";
            // 
            // textBoxSlaveDataSize
            // 
            this.textBoxSlaveDataSize.Location = new System.Drawing.Point(142, 123);
            this.textBoxSlaveDataSize.Name = "textBoxSlaveDataSize";
            this.textBoxSlaveDataSize.Size = new System.Drawing.Size(71, 25);
            this.textBoxSlaveDataSize.TabIndex = 13;
            // 
            // labelDataSize
            // 
            this.labelDataSize.AutoSize = true;
            this.labelDataSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataSize.Location = new System.Drawing.Point(10, 127);
            this.labelDataSize.Name = "labelDataSize";
            this.labelDataSize.Size = new System.Drawing.Size(62, 17);
            this.labelDataSize.TabIndex = 10;
            this.labelDataSize.Text = "Data Size";
            // 
            // textBoxSlaveDataRegisterAddress
            // 
            this.textBoxSlaveDataRegisterAddress.Location = new System.Drawing.Point(142, 44);
            this.textBoxSlaveDataRegisterAddress.Name = "textBoxSlaveDataRegisterAddress";
            this.textBoxSlaveDataRegisterAddress.Size = new System.Drawing.Size(168, 25);
            this.textBoxSlaveDataRegisterAddress.TabIndex = 9;
            // 
            // labelDataAddress
            // 
            this.labelDataAddress.AutoSize = true;
            this.labelDataAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataAddress.Location = new System.Drawing.Point(10, 48);
            this.labelDataAddress.Name = "labelDataAddress";
            this.labelDataAddress.Size = new System.Drawing.Size(108, 17);
            this.labelDataAddress.TabIndex = 8;
            this.labelDataAddress.Text = "Register Address";
            // 
            // textBoxSlaveDataName
            // 
            this.textBoxSlaveDataName.Location = new System.Drawing.Point(142, 13);
            this.textBoxSlaveDataName.Name = "textBoxSlaveDataName";
            this.textBoxSlaveDataName.Size = new System.Drawing.Size(168, 25);
            this.textBoxSlaveDataName.TabIndex = 7;
            // 
            // labelDataName
            // 
            this.labelDataName.AutoSize = true;
            this.labelDataName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelDataName.Location = new System.Drawing.Point(10, 17);
            this.labelDataName.Name = "labelDataName";
            this.labelDataName.Size = new System.Drawing.Size(43, 17);
            this.labelDataName.TabIndex = 6;
            this.labelDataName.Text = "Name";
            // 
            // Modbus_Tag_MF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(340, 292);
            this.Controls.Add(this.comboBoxSlaveDataFunctionCall);
            this.Controls.Add(this.labelDataName);
            this.Controls.Add(this.comboBoxSlaveDataByteswap);
            this.Controls.Add(this.textBoxSlaveDataName);
            this.Controls.Add(this.labelDataTByteSwap);
            this.Controls.Add(this.labelDataAddress);
            this.Controls.Add(this.comboBoxSlaveDataEndian);
            this.Controls.Add(this.textBoxSlaveDataRegisterAddress);
            this.Controls.Add(this.labelDataTEndian);
            this.Controls.Add(this.labelDataSize);
            this.Controls.Add(this.comboBoxSlaveDataType);
            this.Controls.Add(this.textBoxSlaveDataSize);
            this.Controls.Add(this.labelDataTType);
            this.Controls.Add(this.labelDataFunctionCall);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.labelDataMultFactor);
            this.Controls.Add(this.textBoxSlaveDataMulitFactor);
            this.Controls.Add(this.buttonAddTag);
            this.Controls.Add(this.labelDataScaling);
            this.Controls.Add(this.textBoxSlaveDataScale4);
            this.Controls.Add(this.textBoxSlaveDataScale1);
            this.Controls.Add(this.textBoxSlaveDataScale3);
            this.Controls.Add(this.textBoxSlaveDataScale2);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(360, 335);
            this.MinimumSize = new System.Drawing.Size(360, 335);
            this.Name = "ModbusTag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tag Details";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
