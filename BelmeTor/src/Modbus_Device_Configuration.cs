/*
 * Edits the Modbus tag list of one device and sends it to a local HTTP service. The caller fills
 * device_details before showing the form; on load in edit mode the tags are fetched from the
 * service, and the user can then add rows from a CSV file, from the tag dialog, or delete them.
 * Each path fills the ListView through add_into_list or add_edit_tags with 18 cells per row, in
 * the same order as the column headers. buttonSave_Click reads those cells back by position,
 * parses the numbers, and posts device_details with a "tags" list. After every parsed save
 * response it asks the data source to reload its devices.
 */
using System;
using System.IO;
using System.Text;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;

namespace BelmeTor
{
    public partial class Modbus_Device_Configuration : Form
    {
        /// <summary>
        /// One static client is shared by every instance of this form, so the fetch and the save
        /// reuse it rather than creating a new connection object per click.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        public string strDateTimeFormat;
        public string TargetURL, MetadataType, Collectonname;
        /// <summary>
        /// The owning data source; buttonSave_Click reads its device_list to reject duplicate names
        /// and calls its load_devices after a save.
        /// </summary>
        private Modbus_datasource ds = null;
      
        /// <summary>
        /// Holds the tag dictionaries returned by the last LoadTags call; it is replaced, not
        /// merged, on each fetch.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        public string operationTypes = "";
        /// <summary>
        /// Filled by the caller before the form loads; this code reads "operation" and
        /// "device_name" from it, writes "device_name" and "tags" into it, and posts the whole
        /// dictionary as the JSON body of both requests.
        /// </summary>
        public Dictionary<string, Object> device_details = new Dictionary<string, Object>();
        public Modbus_Device_Configuration(Modbus_datasource d)
        {
            InitializeComponent();
            try
            {
                // Replaces the designer icon with icon.ico from the startup folder; if that file
                // is missing or unreadable the exception is swallowed and the designer icon stays.
                this.Icon = new Icon(System.Windows.Forms.Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch { }

            ds = d;
        }

        private void Connector_Load(object sender, EventArgs e)
        {
            // TargetURL must be set here, before LoadTags or a save builds request URLs from it.
            TargetURL = targetUrl();
            try
            {
                if (device_details.ContainsKey("operation"))
                {
                    if (device_details["operation"].ToString() == "edit")
                    {
                        // LoadTags is async void and is not awaited, so the device name below is
                        // set while the request is still in flight; LoadTags reports its own
                        // errors, so this catch only sees errors from reading device_details.
                        LoadTags();
                        textBoxDeviceName.Text = device_details["device_name"].ToString();

                    }
                }
         
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public string targetUrl()
        {
            string host = "127.0.0.1";

            string port = "60005";

            return TargetURL = "http://" + host + ":" + port + "/connector/modbus";
        }

        private void labelDownloadCSV_Click(object sender, EventArgs e)
        {

            // These 17 headings are in the column order buttonUploadCSV_Click reads back,
            // positions 0 through 16, so a user can fill rows under them and upload the file. Only
            // this header line is written, with no line ending.
            string header = "name, Register Address, DataType, DataType_Endian, DataType_Byteswap, Data Size, Funtion Call, Multiplication Factor,signal_Min,signal_Max,Measuring_Min, Measuring_Max,Multiplication Factor Tag 1,Operator 1,Multiplication Factor Tag 2,Operator 2,Mode";
            // The file name carries the current local time down to the second, so a second click
            // within the same second overwrites the earlier file.
            string filepath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\tags_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            File.WriteAllText(filepath, header);
            FileInfo f = new FileInfo(filepath);
            // Clears the read-only attribute on the new file.
            f.IsReadOnly = false;


            MessageBox.Show("File "+filepath+" created successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void buttonUploadCSV_Click(object sender, EventArgs e)
        {

            try
            {




                string csvdelimiter = "null";

                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    Dictionary<string, object> tag_sample = new Dictionary<string, object>();
                    List<Dictionary<string, object>> table_details = new List<Dictionary<string, object>>();
                    ofd.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                    ofd.Filter = "All csv files (*.csv)|*.csv";
                    ofd.FilterIndex = 1;
                    ofd.RestoreDirectory = true;
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {

                        if (ofd.FileName != "")
                        {
                            using (StreamReader sr = new StreamReader(ofd.FileName))
                            {
                                // The first line is read and discarded as the header. An empty
                                // file leaves the loop unentered with af still true, so the
                                // success message is shown.
                                string headline = sr.ReadLine();
                                string line;
                                // Numbering continues after the rows already in the list, so
                                // uploaded tags are appended below them.
                                int index = listViewSourceTagList.Items.Count;
                                bool af = true;
                                // A row that throws shows its own error, sets af to false, and the
                                // loop moves on to the next row; a later row that adds cleanly
                                // sets af back to true. Only a false return from add_into_list
                                // stops the loop.
                                while ((line = sr.ReadLine()) != null)
                                {
                                    try
                                    {

                                        // A plain comma split with no quote handling: a cell
                                        // holding a comma shifts every later field, and a row with
                                        // fewer than 12 fields throws IndexOutOfRangeException,
                                        // which the per-row catch reports.
                                        string[] readcsv = line.Split(',');
                                        Dictionary<string, object> request = new Dictionary<string, object>();
                                        // The byteswap value comes from endian column 3 and flag
                                        // column 4. For endian "big", a flag of "1" gives
                                        // "little". For any other endian, a flag of "0" gives
                                        // "little". Every other combination stays "big": for
                                        // example "little" with flag "1" gives "big".
                                        string byteswap = "big";
                                        if (readcsv[3].ToString().ToLower() == "big")
                                        {
                                            if (readcsv[4] == "1")
                                                byteswap = "little";
                                        }
                                        else
                                        {
                                            if (readcsv[4] == "0")
                                                byteswap = "little";
                                        }


                                        // Advances the local counter and stores it, though
                                        // add_into_list numbers rows by the list count instead of
                                        // reading this key.
                                        request["index"] = index = index + 1;
                                        request["name"] = readcsv[0];
                                        // int.Parse throws on a blank or non-numeric address, size
                                        // or function code, and the whole row is then skipped
                                        // through the per-row catch.
                                        request["register_address"] = int.Parse(readcsv[1]);
                                        request["size"] = int.Parse(readcsv[5]);
                                        request["function_call"] = int.Parse(readcsv[6]);
                                        request["datatype"] = readcsv[2].ToLower();
                                        request["endian"] = readcsv[3].ToLower();
                                        request["byteswap"] = byteswap;

                                        // Cultures such as Turkish use a comma as their decimal
                                        // separator. Swapping the dots lets the float.Parse calls
                                        // in buttonSave_Click read the values in the current
                                        // culture: "1.5" is stored as "1,5". Other cultures keep
                                        // the text exactly as it was written.
                                        if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                                        {
                                            request["m_c"] = readcsv[7].ToString().Replace(".", ",");
                                            request["signal_Min"] = readcsv[8].ToString().Replace(".", ",");
                                            request["signal_Max"] = readcsv[9].ToString().Replace(".", ",");
                                            request["Measuring_Min"] = readcsv[10].ToString().Replace(".", ",");
                                            request["Measuring_Max"] = readcsv[11].ToString().Replace(".", ",");

                                        }
                                        else
                                        {
                                            // Calling ToString on a string returns the same text,
                                            // so here the factor is kept exactly as written, like
                                            // the four range values.
                                            request["m_c"] = readcsv[7].ToString(CultureInfo.InvariantCulture);
                                            request["signal_Min"] = readcsv[8];
                                            request["signal_Max"] = readcsv[9];
                                            request["Measuring_Min"] = readcsv[10];
                                            request["Measuring_Max"] = readcsv[11];

                                        }

                                        // Files with fewer than 16 columns throw on the first
                                        // missing index, and all four modifier fields become
                                        // "none". A row with column 12 present but not 15 still
                                        // ends with all four set to "none", because the catch
                                        // overwrites the fields already assigned.
                                        try
                                        {
                                            request["m_t1"] = readcsv[12];
                                            request["m_o"] = operator_(readcsv[13].ToString());
                                            request["m_t2"] = readcsv[14];
                                            request["m_o2"] = operator_(readcsv[15].ToString());
                                        }
                                        catch
                                        {
                                            request["m_t1"] = "none";
                                            request["m_o"] = "none";
                                            request["m_t2"] = "none";
                                            request["m_o2"] = "none";
                                        }

                                        // A mode text outside the listed spellings leaves md
                                        // empty; only a missing column 16 falls back to "r". The
                                        // comparisons ignore case, so "READ" and "Read+Write" are
                                        // both accepted.
                                        string md = "";
                                        try
                                        {
                                            if (readcsv[16].ToString().ToLower() == "r" || readcsv[16].ToString().ToLower() == "read")
                                            {
                                                md = "r";
                                            }
                                            else if (readcsv[16].ToString().ToLower() == "w" || readcsv[16].ToString().ToLower() == "write")
                                            {
                                                md = "w";
                                            }
                                            else if (readcsv[16].ToString().ToLower() == "w+r" || readcsv[16].ToString().ToLower() == "read+write" || readcsv[16].ToString().ToLower() == "r+w" || readcsv[16].ToString().ToLower() == "write+read")
                                            {
                                                md = "r+w";
                                            }
                                        }
                                        catch
                                        {
                                            md = "r";
                                        }
                                        request["mode"] = md;

                                        // A tag whose name is already in the list is skipped, but
                                        // add_into_list still returns true, so the upload goes on
                                        // and reports success.
                                        af = add_into_list(request);

                                        if (!af)
                                            break;


                                    }
                                    catch (Exception ee)
                                    {
                                        af = false;
                                        MessageBox.Show("Error while adding tags\n" + ee.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    }
                                }

                                if (af)
                                    MessageBox.Show("Tags added successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    MessageBox.Show("Error while adding tags", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);








                            }
                        }
                    }
                }
            }
            catch (Exception eee)
            {

                MessageBox.Show(eee.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Turns an operator symbol into its word form: "+" gives "addition" and "*" gives
        /// "multiplication". Any other text is only lowercased, so "Division" gives "division" and
        /// an empty cell stays empty.
        /// </summary>
        public string operator_(string op)
        {
            string operr = "";
            switch (op)
            {
                case "+":
                    operr = "addition";
                    break;
                case "-":
                    operr = "subtration";
                    break;
                case "*":
                    operr = "multiplication";
                    break;
                case "/":
                    operr = "division";
                    break;
                default:
                    operr = op.ToString().ToLower();
                    break;

            }
            return operr;
        }
        /// <summary>
        /// Appends one row built from a tag dictionary. The Index cell is the current row count
        /// plus one, whatever request["index"] holds. It returns false only when building the row
        /// throws, for example when a key other than "mode" is missing or null.
        /// </summary>
        public bool add_into_list(Dictionary<string, object> request)
        {

            try
            {

                int index = listViewSourceTagList.Items.Count;

                string modee = "";
                try
                {
                    // A tag without "mode", such as one from a service response that lacks the
                    // key, is shown as "r".
                    modee = request["mode"].ToString();
                }
                catch
                {
                    modee = "r";
                }

                ListViewItem item1 = new ListViewItem(new[] {(index+1).ToString(),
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
                                                    modee});

                // The tag name is the item key, so ContainsKey rejects a second tag with the same
                // name and the first one is kept.
                item1.Name = request["name"].ToString();
                if (!listViewSourceTagList.Items.ContainsKey(item1.Name))
                    listViewSourceTagList.Items.Add(item1);

                return true;
           

            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// Clears the list, posts device_details to the get-tags endpoint, and expects a JSON array
        /// of tag objects whose keys match what add_into_list reads. A body that is not such an
        /// array throws, and the error is shown in a message box.
        /// </summary>
        public async void LoadTags()
        {
            try
            {
                listViewSourceTagList.Items.Clear();
                string content = JsonConvert.SerializeObject(device_details, Formatting.Indented);
                var response = await httpClient.PostAsync(this.TargetURL + "/modbus-get_tags/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                this.ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                int j = 1;
                foreach (Dictionary<string, object> request in this.ConnectorList)
                {
                    // This string index is overwritten in effect, since add_into_list numbers by
                    // row count; the list was cleared above, so the two numberings agree here.
                    request["index"] = j.ToString();
                    add_into_list(request);
                    j += 1;
                }
                listViewSourceTagList.Refresh();
                listViewSourceTagList.Text = "";

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Adds or replaces one row from a tag dictionary that also carries "ops". For "add", the
        /// row goes at the end and its index is the count plus one. For any other ops value,
        /// "index" is read as the 1-based row position to replace.
        /// </summary>
        public void add_edit_tags(Dictionary<string, object> request)
        {
            int index = 0;
            try
            {
                

                if (request["ops"].ToString() == "add")
                {
                    index = listViewSourceTagList.Items.Count + 1;
                    request["index"] = index;
                }
                else
                {
                    // With an index of 0 or beyond the row count, RemoveAt below throws
                    // ArgumentOutOfRangeException and the catch shows it, leaving the list
                    // unchanged.
                    index = int.Parse(request["index"].ToString()); ;

                }
           


                ListViewItem item1 = new ListViewItem(new[] {index.ToString(),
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
                item1.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
                item1.Name = request["name"].ToString();
                if (request["ops"].ToString() == "edit")
                {
                    // Replacing in place keeps the row at the same position. Unlike the add path,
                    // no duplicate-name check is made, so an edit can give two rows the same key.
                    listViewSourceTagList.Items.RemoveAt(index - 1);
                    item1.Name = request["name"].ToString();
                    listViewSourceTagList.Items.Insert(index - 1, (ListViewItem)item1.Clone());
                    listViewSourceTagList.Items[index - 1].Name = request["name"].ToString();
                    MessageBox.Show("Tag added successfully!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Names are compared through the item keys set in add_into_list and here, so
                    // adding a name already listed only shows a warning.
                    if (!listViewSourceTagList.Items.ContainsKey(request["name"].ToString()))
                    {
                        listViewSourceTagList.Items.Add(item1);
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
            // The dialog receives this form as a constructor argument and is shown modally; the
            // button text is set before ShowDialog so the dialog opens with it.
            Modbus_connector_Tag monitor_dt = new Modbus_connector_Tag(this);
            monitor_dt.buttonAddTag.Text = "ADD";
            monitor_dt.ShowDialog();
        }

        private void buttonEditTag_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection; with several selected rows, only the first is
            // passed to fill_info.
            if (listViewSourceTagList.SelectedItems.Count == 0)
                return;
            Modbus_connector_Tag monitor_dt = new Modbus_connector_Tag(this);
            monitor_dt.buttonAddTag.Text = "EDIT";
            monitor_dt.fill_info(listViewSourceTagList.SelectedItems[0]);
            monitor_dt.ShowDialog();
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {

            // The name is written into device_details before the duplicate check, so a rejected
            // name still stays in the dictionary until the next save.
            device_details["device_name"] = textBoxDeviceName.Text;

            // Requires device_details to hold "operation"; the duplicate-name check applies only
            // when it is "new", so editing an existing device may keep its name.
            if (ds.device_list.Contains(textBoxDeviceName.Text) && device_details["operation"].ToString() == "new")
                MessageBox.Show("this Device is already present.\nPlease save with another name or edit the device details from main page.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
              try
              {
                List<Dictionary<string, Object>> tag_details = new List<Dictionary<string, Object>>();
                // Cells are read by position, 1 through 17, matching the order in which
                // add_into_list and add_edit_tags build rows; reordering the columns in either
                // place must be mirrored here.
                foreach (ListViewItem item in listViewSourceTagList.Items)
                {
                    Dictionary<string, Object> request = new Dictionary<string, Object>();

                    request["name"] = item.SubItems[1].Text;
                    // These parses use the current culture. Any row whose cell is not numeric
                    // throws, the error is shown, and nothing is sent.
                    request["register_address"] = int.Parse(item.SubItems[2].Text);
                    request["datatype"] = item.SubItems[3].Text;
                    request["endian"] = item.SubItems[4].Text;
                    request["byteswap"] = item.SubItems[5].Text;
                    request["size"] = int.Parse(item.SubItems[6].Text);
                    request["function_call"] = int.Parse(item.SubItems[7].Text);
                    // When a CSV was uploaded under a comma-decimal culture, "1.5" was stored as
                    // "1,5", which parses here as 1.5.
                    request["m_c"] = float.Parse(item.SubItems[8].Text);
                    request["signal_Min"] = float.Parse(item.SubItems[9].Text);
                    request["signal_Max"] = float.Parse(item.SubItems[10].Text);
                    request["Measuring_Min"] = float.Parse(item.SubItems[11].Text);
                    request["Measuring_Max"] = float.Parse(item.SubItems[12].Text);

                    // Rows built by this form always have 18 cells, so these catches only take
                    // effect for a row with fewer cells, which then gets "none" for the modifier
                    // tag and its operator.
                    try
                    {
                        if (item.SubItems[13].Text != "none" || item.SubItems[13].Text != "")
                        {
                            request["m_t1"] = item.SubItems[13].Text;
                            request["m_o"] = item.SubItems[14].Text;
                        }
                    }
                    catch
                    {
                        request["m_t1"] = "none";
                        request["m_o"] = "none";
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

                    try
                    {
                        // A row without an 18th cell is saved with mode "r", the same default that
                        // add_into_list uses.
                        request["mode"] = item.SubItems[17].Text;
                    }
                    catch
                    {
                        request["mode"] = "r";
                    }
                    tag_details.Add(request);
                }

                // The complete tag list replaces any "tags" entry, so the service receives every
                // row now in the list, not only changed ones.
                device_details["tags"] = tag_details;
             

                string content = JsonConvert.SerializeObject(device_details, Formatting.Indented);
                var response = await httpClient.PostAsync(this.TargetURL + "/modbus-save_tags/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();

                Dictionary<string, Object> output = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                // The service is expected to reply with a JSON object whose "s" member is a
                // boolean. A missing "s" throws KeyNotFoundException, which the catch below shows.
                // A false "s" without an "m" reason shows no message at all.
                if (output["s"] is bool && (bool)output["s"])
                {
                    MessageBox.Show("Device details saved successfully!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    if (output.ContainsKey("m"))
                        MessageBox.Show("Unable to save Device details.\nReason " + output["m"].ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                }


                // The device list of the data source is reloaded after every parsed response,
                // whether or not the save succeeded.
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

        /// <summary>
        /// Removes every selected row, then renumbers the remaining rows 1 to n.
        /// </summary>
        private void buttonDeleteTag_Click(object sender, EventArgs e)
        {
            if (listViewSourceTagList.Items.Count > 0)
            {
                // Remove the selected item from the list
                if (listViewSourceTagList.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem item in listViewSourceTagList.SelectedItems)
                    {
                        listViewSourceTagList.Items.Remove(item);
                    }
                }
                // Reset the Index
                int i = 1;
                // Renumbering keeps each Index cell equal to the row's 1-based position, which
                // add_edit_tags assumes when it uses index - 1 as the row to replace.
                foreach (ListViewItem item in listViewSourceTagList.Items)
                {
                    item.SubItems[0].Text = i.ToString();
                    i++;
                }
            }

            listViewSourceTagList.Refresh();
        }
    }
}
