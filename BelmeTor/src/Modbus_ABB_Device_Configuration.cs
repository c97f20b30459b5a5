/*
 * A dialog that edits the tag list of one device and sends it to a connector service over HTTP on
 * the local machine. device_details must hold its keys before the form loads. For an "edit"
 * operation, Load posts it to the get-tags endpoint and fills the list from the reply. Rows can
 * then be added by CSV import or by the tag dialog, edited or deleted. Save turns every row back
 * into typed values and posts device_details with a "tags" list to the save endpoint, then asks
 * the owning data source to reload its devices. The ListView is the only store of tags between
 * these steps. Its subitem order is shared by add_into_list, add_edit_tags and buttonSave_Click,
 * and column 0 must stay numbered 1..n because edits use it as the row position.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace BelmeTor
{
    public class Modbus_ABB_Device_Configuration : Form
    {
        /// <summary>
        /// This single static client is shared by every instance of the dialog.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        public string strDateTimeFormat;
        /// <summary>
        /// Set by targetUrl when the form loads. Every endpoint path is appended to it, so it has
        /// no trailing slash.
        /// </summary>
        public string TargetURL;
        public string MetadataType;
        /// <summary>
        /// Replaced by LoadTags with the list the service returns. The rows shown are built from it
        /// but are not linked to it afterwards.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        public string Collectonname;

        /// <summary>
        /// The "operation" ("new" or "edit") and "device_name" keys are read here. The whole
        /// dictionary, with "tags" added, is the body posted to the connector.
        /// </summary>
        public Dictionary<string, object> device_details = new Dictionary<string, object>();
        public string operationTypes = "";
        #region HANDLE EVENTS

        private Label labelColumnDetails;
        /// <summary>
        /// Holds the working copy of the device's tags. Save posts exactly the rows found here, in
        /// this order.
        /// </summary>
        private ListView listViewSourceTagList;
        private ColumnHeader tagname;
        private Label labelDownloadCSV;
        private Button buttonUploadCSV;
        private Button buttonRefreshTagList;
        private Button buttonDeleteTag;
        private Button buttonEditTag;
        private Button buttonCreateTag;
        private Label labelSelectTable;
        private TextBox textBoxDeviceName;
        private Label labelDeviceName;
        private Button buttonSave;
        /// <summary>
        /// This is the owning data source. Save reads its device_list to check for duplicate names
        /// and calls load_devices on it afterwards.
        /// </summary>
        private Modbus_ABB_datasource ds = null;

		/**
         * Creates a new Modbus ABB Device Configuration window.
         */
        public Modbus_ABB_Device_Configuration(Modbus_ABB_datasource d)
        {
            // The designer setup runs first so that the icon assigned next replaces the one set in
            // InitializeComponent.
            InitializeComponent();
            try
            {
                // Reads icon.ico from the folder the program started in. If the file is missing or
                // unreadable, the empty catch keeps the designer icon and the dialog still opens.
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {

            }
            // Kept for Save, which reads the owner's device list and triggers its reload.
            ds = d;
        }

        /// <summary>
        /// TargetURL must be set before LoadTags, because LoadTags posts to it. Tags and the name
        /// are loaded only when the operation is "edit".
        /// </summary>
        private void Connector_Load(object sender, EventArgs e)
        {

            TargetURL = targetUrl();

            try
            {
                // A missing "operation" key or a "new" operation leaves the list empty and the
                // name box blank.
                if (device_details.ContainsKey("operation"))
                {

                    if (device_details["operation"].ToString() == "edit")
                    {
                        // LoadTags is async void and is not awaited, so the name box below is
                        // filled before the tags arrive. Errors from the request are shown inside
                        // LoadTags, not by the catch here.
                        LoadTags();
                        textBoxDeviceName.Text = device_details["device_name"].ToString();

                    }

                }

            }
            catch (Exception ex)
            {
                // Reached when "device_name" is absent or null for an edit, because its ToString
                // throws.
                System.Windows.Forms.MessageBox.Show(ex.Message, common.BRAND_NAME, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public string targetUrl()
        {


            string ServerIP = "127.0.0.1";
            string ServerPort = "60005";
            // This also stores the URL in TargetURL as a side effect.
            return TargetURL = "http://" + ServerIP + ":" + ServerPort + "/connector/modbus_abb";
        }

        private void labelDownloadCSV_Click(object sender, EventArgs e)
        {

            // The template holds only this header row of 17 names, in the same order as the
            // indices 0 to 16 that the upload reads. It has no trailing newline. The upload skips
            // the first line, so the spelling of these names is never checked.
            string column_head = "name, Register Address, DataType, DataType_Endian, DataType_Byteswap, Data Size, Funtion Call, Multiplication Factor," +
                "signal_Min,signal_Max,Measuring_Min, Measuring_Max,Multiplication Factor Tag 1,Operator 1,Multiplication Factor Tag 2,Operator 2,Mode";

            // The timestamp in the file name keeps each template from overwriting an earlier one
            // written in another second.
            string fileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory)
                + "\\tags_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            File.WriteAllText(fileName, column_head);

            FileInfo info = new FileInfo(fileName);
            // Clears the read-only attribute on the new file so it can be edited and saved before
            // it is uploaded again.
            info.IsReadOnly = false;

            MessageBox.Show("File " + fileName + " created successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonUploadCSV_Click(object sender, EventArgs e)
        {
            try
            {

                // Only the exact culture name "tr-TR" changes how decimal fields are stored. Other
                // cultures keep the text as written.
                var language = System.Globalization.CultureInfo.CurrentCulture.Name;
                string filePath = "null";

                using (OpenFileDialog open_csv = new OpenFileDialog())
                {
                    Dictionary<string, object> csv_data = new Dictionary<string, object>();

                    List<Dictionary<string, object>> r_list = new List<Dictionary<string, object>>();

                    open_csv.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                    open_csv.Filter = "All csv files (*.csv)|*.csv";
                    open_csv.FilterIndex = 1;
                    open_csv.RestoreDirectory = true;

                    if (open_csv.ShowDialog() == DialogResult.OK)
                    {
                        // An empty file name opens nothing and shows no message.
                        if (open_csv.FileName != "")
                        {

                            // The reader is closed by the using block even when a row throws,
                            // because row errors are caught inside the loop.
                            using (StreamReader reader = new StreamReader(open_csv.FileName))
                            {
                                // The first line is the header and is read only to skip it.
                                string header = reader.ReadLine();

                                string line;

                                // This counter numbers the request only. add_into_list numbers the
                                // visible row from the list count instead.
                                int index = listViewSourceTagList.Items.Count;

                                bool status = true;
                                // ReadLine returns null at end of file. A file with only the
                                // header never enters the loop, so status stays true and the
                                // success message is still shown.
                                while ((line = reader.ReadLine()) != null)
                                {
                                    try
                                    {
                                        // The row is split on every comma with no quote handling,
                                        // so the column positions follow the template header
                                        // written in labelDownloadCSV_Click. Index 0 is name, 1 is
                                        // address, 2 is datatype, 3 is endian, 4 is byteswap, 5 is
                                        // size, 6 is function call, 7 is the factor, 8 to 11 are
                                        // the ranges, 12 to 15 are the tag and operator pairs, and
                                        // 16 is mode.
                                        string[] data_row = line.Split(',');

                                        Dictionary<string, object> request = new Dictionary<string, object>();


                                        // The byteswap value comes from both the Endian and the
                                        // Byteswap columns. With "big" endian, a flag of "1" gives
                                        // "little". With any other endian, a flag of "0" gives
                                        // "little". Every other combination stays "big". For
                                        // example, big/1 gives little, big/0 gives big, little/0
                                        // gives little, and little/1 gives big.
                                        string byteswap = "big";

                                        // The endian text is compared in lower case, so "BIG" and
                                        // "Big" count as big. The byteswap flag is compared
                                        // exactly, so " 1" with a space is not "1".
                                        if (data_row[3].ToString().ToLower() == "big")
                                        {
                                            if (data_row[4] == "1")
                                                byteswap = "little";

                                        }
                                        else
                                        {
                                            if (data_row[4] == "0")
                                                byteswap = "little";
                                        }



                                        // Pre-increment gives the first imported row the current
                                        // count plus one. For example, with 3 rows already listed,
                                        // the first row gets 4, the next 5.
                                        request["index"] = ++index;
                                        request["name"] = data_row[0];

                                        // int.Parse throws on a blank or non-numeric address, size
                                        // or function call. The per-row catch then reports the row
                                        // and moves on without adding it.
                                        request["register_address"] = int.Parse(data_row[1]);

                                        request["size"] = int.Parse(data_row[5]);
                                        request["function_call"] = int.Parse(data_row[6]);
                                        // Datatype and endian are stored lower-cased, but the
                                        // byteswap word computed above is always already lower
                                        // case.
                                        request["datatype"] = data_row[2].ToLower();
                                        request["endian"] = data_row[3].ToLower();

                                        request["byteswap"] = byteswap;

                                        // Under the tr-TR culture the dots in the factor and range
                                        // fields are turned into commas. Save parses these columns
                                        // with float.Parse in the current culture, so "1.5" is
                                        // stored as "1,5" to be read back as one and a half.
                                        if (language == "tr-TR")
                                        {

                                            request["m_c"] = data_row[7].ToString().Replace(".", ",");
                                            request["signal_Min"] = data_row[8].ToString().Replace(".", ",");
                                            request["signal_Max"] = data_row[9].ToString().Replace(".", ",");
                                            request["Measuring_Min"] = data_row[10].ToString().Replace(".", ",");
                                            request["Measuring_Max"] = data_row[11].ToString().Replace(".", ",");
                                        }
                                        else
                                        {
                                            // Calling ToString with a culture on a string returns
                                            // the same text, so the factor is stored unchanged
                                            // just like the four range fields.
                                            request["m_c"] = data_row[7].ToString(System.Globalization.CultureInfo.InvariantCulture);
                                            request["signal_Min"] = data_row[8];
                                            request["signal_Max"] = data_row[9];
                                            request["Measuring_Min"] = data_row[10];
                                            request["Measuring_Max"] = data_row[11];


                                        }

                                        
                                        // Files with fewer than 14 or 16 columns throw an index
                                        // error here. All four multiplication fields then fall
                                        // back to "none", even if the first pair was present.
                                        try
                                        {
                                            
                                            // Tag columns are kept as typed. Operator cells go
                                            // through operator_, so "+" is stored as "addition"
                                            // and "none" stays "none".
                                            request["m_t1"] = data_row[12];
                                            request["m_o"] = operator_(data_row[13].ToString());

                                            request["m_t2"] = data_row[14];
                                            request["m_o2"] = operator_(data_row[15].ToString());
                                        }
                                        catch
                                        {
                                            request["m_t1"] = "none";
                                            request["m_o"] = "none";
                                            request["m_t2"] = "none";
                                            request["m_o2"] = "none";

                                        }

                                        string mode = "";
                                        // A missing Mode column falls back to "r". A value that is
                                        // present but not recognised leaves mode as an empty
                                        // string.
                                        try
                                        {
                                            // Matching ignores case but not spaces, so "Read"
                                            // gives "r", while " read" or "rw" leaves mode empty.
                                            if (data_row[16].ToString().ToLower() == "r" || data_row[16].ToString().ToLower() == "read")
                                            {
                                                mode = "r";
                                            }
                                            else if (data_row[16].ToString().ToLower() == "w" || data_row[16].ToString().ToLower() == "write")
                                            {
                                                mode = "w";
                                            }
                                            else if (data_row[16].ToString().ToLower() == "w+r" ||
                                                data_row[16].ToString().ToLower() == "read+write" ||
                                                data_row[16].ToString().ToLower() == "r+w" ||
                                                data_row[16].ToString().ToLower() == "write+read")
                                            {
                                                mode = "r+w";
                                            }
                                        }
                                        catch
                                        {
                                            mode = "r";
                                        }

                                        // An empty mode is stored and shown as an empty cell.
                                        // add_into_list only defaults to "r" when the key itself
                                        // is missing.
                                        request["mode"] = mode;


                                        // Import stops at the first row that add_into_list
                                        // rejects. A row that throws while being parsed shows its
                                        // own message, marks the import as failed, and the loop
                                        // goes on to the next row.
                                        status = add_into_list(request);

                                        if (!status)
                                        {
                                            break;
                                        }
                                    }
                                    catch (Exception e1)
                                    {
                                        // The next row that add_into_list accepts sets status back
                                        // to true. The summary below therefore reflects only the
                                        // last row processed.
                                        status = false;

                                        MessageBox.Show("Error while adding tags" + "\n" + e1.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                // With a break, status is false and the error summary follows. A
                                // run that ends on a good row reports success even if an earlier
                                // row failed.
                                if (status)
                                    MessageBox.Show("Tags added successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    MessageBox.Show("Error while adding tags", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }

                }

            }
            catch (Exception e2)
            {
                // Catches failures outside the row loop, such as a file that cannot be opened for
                // reading.
                MessageBox.Show(e2.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        /// <summary>
        /// This maps the four arithmetic symbols to operator words. Any other text, including
        /// "none", is passed through lowercased.
        /// </summary>
        public string operator_(string op)
        {
            string s = "";
            // Matching is exact, so only the single characters +, -, * and / are mapped. Any other
            // text, even with spaces around it, goes to the default branch.
            switch (op)
            {
                case "+":
                    s = "addition";
                    break;
                case "-":
                    s = "subtration";
                    break;
                case "*":
                    s = "multiplication";
                    break;
                case "/":
                    s = "division";
                    break;
                default:
                    // For example, "None" becomes "none". A null argument would throw here instead
                    // of returning.
                    s = op.ToString().ToLower();
                    break;
            }

            return s;
        }
        /// <summary>
        /// This appends one tag row to the list. The subitem order must match the column order and
        /// the SubItems indices read in buttonSave_Click. A missing key makes it return false. A
        /// name already in the list is skipped, yet it still returns true.
        /// </summary>
        public bool add_into_list(Dictionary<string, object> request)
        {

            try
            {
                // The displayed index is the current count plus one, so rows stay numbered 1..n
                // whatever "index" the request holds.
                int index = listViewSourceTagList.Items.Count;
                // Read separately so that a tag without "mode" is still added, while every other
                // key is required by the array below.
                string mode = "";
                try
                {
                    // Tags without a "mode" key default to read.
                    mode = request["mode"].ToString();
                }
                catch
                {
                    mode = "r";
                }

                // Produces 18 cells, one for each column added in InitializeComponent. Cell 0 is
                // the row number and cells 1 to 17 are the request fields in Save's order. A null
                // value makes ToString throw, and the catch returns false.
                ListViewItem item = new ListViewItem(new string[] { (index + 1).ToString(),
                     request["name"].ToString(),
                    request["register_address"].ToString(),
                    request["datatype"].ToString().ToLower(),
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
                // The item Name is the tag name, which is what ContainsKey uses to detect
                // duplicates.
                item.Name = request["name"].ToString();
                // The duplicate test compares item names within this list only, so the same tag
                // can still be loaded again after the list is cleared.
                if (!listViewSourceTagList.Items.ContainsKey(item.Name))
                    listViewSourceTagList.Items.Add(item);

                return true;

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// This replaces the list with the tags the connector returns for device_details. Because
        /// it is async void, callers do not wait for it, and its errors are shown here rather than
        /// raised.
        /// </summary>
        public async void LoadTags()
        {
            try
            {

                // The list is emptied before the request is sent. If the request fails, the dialog
                // shows no tags rather than stale ones.
                listViewSourceTagList.Items.Clear();

                // The whole device_details dictionary is sent as the request body, including
                // "operation" and "device_name".
                var content = JsonConvert.SerializeObject(device_details, Formatting.Indented);
                var response = await httpClient.PostAsync(TargetURL + "/modbus-get_tags/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();

                // A reply that is not a JSON array throws here. A literal null reply leaves
                // ConnectorList null, and the loop below throws; both cases end in the message
                // box.
                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                int i = 1;
                foreach (Dictionary<string, object> request in ConnectorList)
                {
                    // This overwrites any index from the service. The row number shown still comes
                    // from add_into_list.
                    request["index"] = i.ToString();
                    // The result is not checked. A row missing a field is skipped silently, and
                    // the remaining rows still load.
                    add_into_list(request);
                    ++i;
                }

                listViewSourceTagList.Refresh();
                // Clears the list's Text property after loading.
                listViewSourceTagList.Text = "";

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }



        /// <summary>
        /// This handles results from the tag dialog. For "add", the tag is numbered count + 1. For
        /// "edit", the request's index is treated as the 1-based row position, which relies on rows
        /// being numbered contiguously.
        /// </summary>
        public void add_edit_tags(Dictionary<string, object> request)
        {

            int index = 0;
            try
            {
                // A request without "ops" throws KeyNotFoundException and is only reported in the
                // message box. Any value other than "add" is handled as an edit.
                if (request["ops"].ToString() == "add")
                {
                    index = listViewSourceTagList.Items.Count + 1;
                    request["index"] = index;
                }
                else
                {
                    // For an edit the index comes from the dialog as text or a number and is
                    // parsed back to an int.
                    index = int.Parse(request["index"].ToString());
                }
                ListViewItem item = new ListViewItem(new string[] { index.ToString(),
                     request["name"].ToString(),
                       request["register_address"].ToString(),
                    request["datatype"].ToString().ToLower(),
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
                request["mode"].ToString()});
                // Only rows made here get this explicit font. Rows from add_into_list inherit the
                // list's own font.
                item.Font = new Font("Ebrima", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                item.Name = request["name"].ToString();
                // The edit path does not check the new name against other rows, so renaming to an
                // existing name leaves two rows with that name.
                if (request["ops"].ToString() == "edit")
                {

                    // The row is removed and a clone is inserted at the same slot, so its position
                    // and number stay the same.
                    listViewSourceTagList.Items.RemoveAt(index - 1);
                    item.Name = request["name"].ToString();
                    listViewSourceTagList.Items.Insert(index - 1, (ListViewItem)item.Clone());
                    listViewSourceTagList.Items[index - 1].Name = request["name"].ToString();

                    MessageBox.Show("Tag added successfully!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    // Adding a name that already exists is refused with a warning instead of
                    // replacing the existing row.
                    if (!listViewSourceTagList.Items.ContainsKey(request["name"].ToString()))
                    {
                        listViewSourceTagList.Items.Add(item);

                        MessageBox.Show("Tag added successfully!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Tag already present.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        private void buttonCreateTag_Click(object sender, EventArgs e)
        {
            // The tag dialog receives this form. Its button caption is set before it is shown.
            Modbus_ABB_connector_Tag contool = new Modbus_ABB_connector_Tag(this);

            contool.buttonAddTag.Text = "ADD";

            // ShowDialog blocks until the tag dialog closes, so the list cannot change underneath
            // it.
            contool.ShowDialog();
        }

        private void buttonEditTag_Click(object sender, EventArgs e)
        {
            // Editing with nothing selected is ignored without a message.
            if (listViewSourceTagList.SelectedItems.Count == 0)
                return;

            Modbus_ABB_connector_Tag contool = new Modbus_ABB_connector_Tag(this);



            contool.buttonAddTag.Text = "EDIT";
            // Only the first selected row is edited, even when several are selected.
            contool.fill_info(listViewSourceTagList.SelectedItems[0]);


            contool.ShowDialog();
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // The typed name is stored before the duplicate check, so device_details holds it even
            // when the save is refused.
            device_details["device_name"] = textBoxDeviceName.Text;

            // The duplicate-name check applies only to new devices. Editing may keep the existing
            // name.
            if ((ds.device_list.Contains(textBoxDeviceName.Text)) &&
                (device_details["operation"].ToString() == "new"))
                MessageBox.Show("this Device is already present.\nPlease save with another name or edit the device details from main page.", common.BRAND_NAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                try
                {
                // Built fresh on each save, so it reflects the list exactly as it is at the moment
                // of the click.
                var tag_details = new List<Dictionary<string, object>>();
                // The rows are rebuilt into typed values. Integer and float parsing uses the
                // current culture, and a cell that fails to parse throws before anything is
                // posted.
                foreach (ListViewItem item in listViewSourceTagList.Items)
                {

                    Dictionary<string, object> request = new Dictionary<string, object>();
                    // Cell 0, the row number, is not sent. The service receives the tags in list
                    // order without it.
                    request["name"] = item.SubItems[1].Text;
                    request["register_address"] = int.Parse(item.SubItems[2].Text);
                    request["datatype"] = item.SubItems[3].Text;
                    request["endian"] = item.SubItems[4].Text;
                    request["byteswap"] = item.SubItems[5].Text;
                    request["size"] = int.Parse(item.SubItems[6].Text);
                    request["function_call"] = int.Parse(item.SubItems[7].Text);
                    request["m_c"] = float.Parse(item.SubItems[8].Text);
                    request["signal_Min"] = float.Parse(item.SubItems[9].Text);

                    request["signal_Max"] = float.Parse(item.SubItems[10].Text);
                    request["Measuring_Min"] = float.Parse(item.SubItems[11].Text);
                    request["Measuring_Max"] = float.Parse(item.SubItems[12].Text);

                    try
                    {
                        if(item.SubItems[13].Text != "none" || item.SubItems[13].Text != "")
                        {
                            request["m_t1"] = item.SubItems[13].Text;
                            request["m_o"] = item.SubItems[14].Text;
                        }
                    }
                    catch
                    {
                        request["m_t1"] = "none"; request["m_o"] = "none";
                    }
                    try
                    {
                        if (item.SubItems[15].Text != "none" || item.SubItems[15].Text != "")
                        {
                            request["m_t2"] = item.SubItems[15].Text;
                            request["m_o2"] = item.SubItems[16].Text;
                        }
                    }
                    catch
                    {
                        request["m_t2"] = "none";
                        request["m_o2"] = "none";
                    }
                    // Cell 17 is the mode column. An empty cell is sent as an empty string.
                    request["mode"] = item.SubItems[17].Text;

                    tag_details.Add(request);
                }

                // Replaces any earlier "tags" entry, so a second save does not duplicate tags.
                device_details["tags"] = tag_details;
                var content = JsonConvert.SerializeObject(device_details, Formatting.Indented);
                // The HTTP status code is not checked. Any reply body is parsed the same way.
                var response = await httpClient.PostAsync(TargetURL + "/modbus-save_tags/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();


                // A body without "s", or one that is not a JSON object, throws in or before the
                // check below. The catch then shows the error, and load_devices is not called.
                var output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                // Success is counted only when "s" is a JSON boolean true. A failure with no "m"
                // key shows nothing.
                if (output["s"] is bool && ((bool)output["s"]) == true)
                {
                    MessageBox.Show("Device details saved successfully!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (output.ContainsKey("m"))
                        MessageBox.Show("Unable to save Device details." + "\n" + "Reason " + output["m"].ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                }

                // The caller's device list is reloaded after every save attempt, whether it
                // succeeded or failed.
                ds.load_devices();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        #endregion




        #region INITIALIZE COMPONENT

        /// <summary>
        /// These fields are passed to Columns.AddRange in the order index, tagname,
        /// register_address, datatype, endian, byteswap, size, function_call,
        /// multiplication_factor, the four ranges, m_t1, m_o, m_t2, m_o2 and mode. So
        /// register_address is cell 2 and mode is cell 17.
        /// </summary>
        private ColumnHeader register_address;
        private ColumnHeader datatype;
        private ColumnHeader size;
        private ColumnHeader endian;
        private ColumnHeader byteswap;
        private ColumnHeader function_call;
        private ColumnHeader multiplication_factor;
        /// <summary>
        /// DisplayIndex changes only the on-screen column order. SubItems keep the order in which
        /// the columns were added, and the code reads and writes by that order.
        /// </summary>
        private ColumnHeader signal_Min;
        private ColumnHeader Signal_Max;
        private ColumnHeader Measuring_Min;
        private ColumnHeader Measuring_Max;

        private void buttonDeleteTag_Click(object sender, EventArgs e)
        {

            // With an empty list, nothing is removed or renumbered. Only the refresh below runs.
            if (listViewSourceTagList.Items.Count > 0)
            {
                if (listViewSourceTagList.SelectedItems.Count > 0)
                {
                    // Every selected row is removed, so a multi-select deletes several tags at
                    // once.
                    foreach (ListViewItem item in listViewSourceTagList.SelectedItems)
                    {
                        listViewSourceTagList.Items.Remove(item);
                    }

                }
                // Rows are renumbered 1..n after removal so that an edit's index still matches the
                // row's position.
                int index = 1;
                foreach (ListViewItem item in listViewSourceTagList.Items)
                {
                    // For example, deleting row 2 of 4 leaves rows numbered 1, 2 and 3. Without
                    // this step the last row would still show 4, and editing it would remove the
                    // wrong slot or throw.
                    item.SubItems[0].Text = index.ToString();
                    ++index;
                }

            }

            listViewSourceTagList.Refresh();

        }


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Modbus_ABB_Device_Configuration));
            this.labelColumnDetails = new System.Windows.Forms.Label();
            this.listViewSourceTagList = new System.Windows.Forms.ListView();
            this.index = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tagname = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.register_address = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.datatype = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.endian = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.byteswap = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.size = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.function_call = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.multiplication_factor = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.signal_Min = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Signal_Max = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Measuring_Min = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Measuring_Max = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_t1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_o = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_t2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_o2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.labelDownloadCSV = new System.Windows.Forms.Label();
            this.buttonUploadCSV = new System.Windows.Forms.Button();
            this.buttonRefreshTagList = new System.Windows.Forms.Button();
            this.buttonDeleteTag = new System.Windows.Forms.Button();
            this.buttonEditTag = new System.Windows.Forms.Button();
            this.buttonCreateTag = new System.Windows.Forms.Button();
            this.labelSelectTable = new System.Windows.Forms.Label();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.mode = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // labelColumnDetails
            // 
            this.labelColumnDetails.AutoSize = true;
            this.labelColumnDetails.Font = new System.Drawing.Font("Ebrima", 9F);
            this.labelColumnDetails.Location = new System.Drawing.Point(11, 45);
            this.labelColumnDetails.Name = "labelColumnDetails";
            this.labelColumnDetails.Size = new System.Drawing.Size(91, 15);
            this.labelColumnDetails.TabIndex = 16;
            this.labelColumnDetails.Text = "Columns Details";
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
            this.m_o,
            this.m_t2,
            this.m_o2,
            this.mode});
            this.listViewSourceTagList.Font = new System.Drawing.Font("Ebrima", 9F);
            this.listViewSourceTagList.FullRowSelect = true;
            this.listViewSourceTagList.HideSelection = false;
            this.listViewSourceTagList.Location = new System.Drawing.Point(12, 92);
            this.listViewSourceTagList.Name = "listViewSourceTagList";
            this.listViewSourceTagList.Size = new System.Drawing.Size(460, 349);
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
            // m_o
            // 
            this.m_o.DisplayIndex = 10;
            this.m_o.Text = "m_o";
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
            // labelDownloadCSV
            // 
            this.labelDownloadCSV.Font = new System.Drawing.Font("Ebrima", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDownloadCSV.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelDownloadCSV.Location = new System.Drawing.Point(12, 9);
            this.labelDownloadCSV.Name = "labelDownloadCSV";
            this.labelDownloadCSV.Size = new System.Drawing.Size(278, 17);
            this.labelDownloadCSV.TabIndex = 101;
            this.labelDownloadCSV.Text = "Click here to download sample tag csv file";
            this.labelDownloadCSV.Click += new System.EventHandler(this.labelDownloadCSV_Click);
            // 
            // buttonUploadCSV
            // 
            this.buttonUploadCSV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.buttonUploadCSV.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonUploadCSV.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUploadCSV.ForeColor = System.Drawing.Color.White;
            this.buttonUploadCSV.Location = new System.Drawing.Point(220, 41);
            this.buttonUploadCSV.Name = "buttonUploadCSV";
            this.buttonUploadCSV.Size = new System.Drawing.Size(108, 30);
            this.buttonUploadCSV.TabIndex = 100;
            this.buttonUploadCSV.Text = "Upload csv file";
            this.buttonUploadCSV.UseVisualStyleBackColor = false;
            this.buttonUploadCSV.Click += new System.EventHandler(this.buttonUploadCSV_Click);
            // 
            // buttonRefreshTagList
            // 
            this.buttonRefreshTagList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshTagList.BackgroundImage")));
            this.buttonRefreshTagList.Location = new System.Drawing.Point(442, 41);
            this.buttonRefreshTagList.Name = "buttonRefreshTagList";
            this.buttonRefreshTagList.Size = new System.Drawing.Size(30, 30);
            this.buttonRefreshTagList.TabIndex = 99;
            this.buttonRefreshTagList.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteTag
            // 
            this.buttonDeleteTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDeleteTag.BackgroundImage")));
            this.buttonDeleteTag.Location = new System.Drawing.Point(370, 41);
            this.buttonDeleteTag.Name = "buttonDeleteTag";
            this.buttonDeleteTag.Size = new System.Drawing.Size(30, 30);
            this.buttonDeleteTag.TabIndex = 97;
            this.buttonDeleteTag.UseVisualStyleBackColor = true;
            this.buttonDeleteTag.Click += new System.EventHandler(this.buttonDeleteTag_Click);
            // 
            // buttonEditTag
            // 
            this.buttonEditTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEditTag.BackgroundImage")));
            this.buttonEditTag.Location = new System.Drawing.Point(406, 41);
            this.buttonEditTag.Name = "buttonEditTag";
            this.buttonEditTag.Size = new System.Drawing.Size(30, 30);
            this.buttonEditTag.TabIndex = 98;
            this.buttonEditTag.UseVisualStyleBackColor = true;
            this.buttonEditTag.Click += new System.EventHandler(this.buttonEditTag_Click);
            // 
            // buttonCreateTag
            // 
            this.buttonCreateTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCreateTag.BackgroundImage")));
            this.buttonCreateTag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCreateTag.Location = new System.Drawing.Point(334, 41);
            this.buttonCreateTag.Name = "buttonCreateTag";
            this.buttonCreateTag.Size = new System.Drawing.Size(30, 30);
            this.buttonCreateTag.TabIndex = 96;
            this.buttonCreateTag.UseVisualStyleBackColor = true;
            this.buttonCreateTag.Click += new System.EventHandler(this.buttonCreateTag_Click);
            // 
            // labelSelectTable
            // 
            this.labelSelectTable.AutoSize = true;
            this.labelSelectTable.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectTable.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelSelectTable.Location = new System.Drawing.Point(12, 48);
            this.labelSelectTable.Name = "labelSelectTable";
            this.labelSelectTable.Size = new System.Drawing.Size(97, 17);
            this.labelSelectTable.TabIndex = 95;
            this.labelSelectTable.Text = "Add New Tags";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Location = new System.Drawing.Point(121, 460);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.Size = new System.Drawing.Size(220, 25);
            this.textBoxDeviceName.TabIndex = 102;
            this.textBoxDeviceName.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoSize = true;
            this.labelDeviceName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceName.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelDeviceName.Location = new System.Drawing.Point(12, 464);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(89, 17);
            this.labelDeviceName.TabIndex = 103;
            this.labelDeviceName.Text = "Device Name";
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.buttonSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSave.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(364, 457);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(108, 30);
            this.buttonSave.TabIndex = 104;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // mode
            // 
            this.mode.Text = "mode";
            // 
            // Modbus_ABB_Device_Configuration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(484, 511);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelDeviceName);
            this.Controls.Add(this.textBoxDeviceName);
            this.Controls.Add(this.labelDownloadCSV);
            this.Controls.Add(this.buttonUploadCSV);
            this.Controls.Add(this.buttonRefreshTagList);
            this.Controls.Add(this.buttonDeleteTag);
            this.Controls.Add(this.buttonEditTag);
            this.Controls.Add(this.buttonCreateTag);
            this.Controls.Add(this.labelSelectTable);
            this.Controls.Add(this.listViewSourceTagList);
            this.Controls.Add(this.labelColumnDetails);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 550);
            this.MinimumSize = new System.Drawing.Size(500, 550);
            this.Name = "Modbus_ABB_Device_Configuration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device Configuration";
            this.Load += new System.EventHandler(this.Connector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region COMPONENTS

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The first column. Its cell holds the 1-based row number that add_edit_tags uses as the
        /// position for edits.
        /// </summary>
        private ColumnHeader index;
        private ColumnHeader m_t1;
        private ColumnHeader m_o;
        private ColumnHeader m_t2;
        private ColumnHeader m_o2;

        /// <summary>
        /// The last column added to the list, read back as cell 17 by Save.
        /// </summary>
        private ColumnHeader mode;

        #endregion

    }
}
