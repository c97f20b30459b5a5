/*
 * Dialog that creates or edits a CSV connector by exchanging JSON with a local HTTP service. The
 * shared Request dictionary collects the form values and is posted to several endpoints:
 * get-column-headers fills the three column lists, connector-count guards updates, and
 * save-connector stores the connector. For editing, loadData fetches a stored connector, fills the
 * fields and sets OperationType, which then steers how saving behaves. Loading, and saving when no
 * name is set yet, read ConnectorName from Request, so the caller must put it there first. After a
 * save that returns a positive index, the owning BelmeTor window reloads its connector and data
 * source lists.
 */
using System;
using System.Windows.Forms;
using System.Net.Http;
using System.Text;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace BelmeTor
{
    public partial class csv_configuration : Form
    {
        public csv_configuration(BelmeTor d)
        {
            InitializeComponent();
            // A missing or unreadable icon.ico is ignored, and the designer icon stays.
            try
            {
                this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch { }
            // Owning window, kept so that a successful save can refresh its lists.
            ds = d;
        }
        /// <summary>
        /// One client shared by every instance of this form for all calls to the service.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();
        public string ProjectName
        {
            get { return textProjectName.Text; }

            set { textProjectName.Text = value; }
        }
        public string FilePath
        {
            get { return textBoxFilePath.Text; }

            set
            {
                textBoxFilePath.Text = value;
            }
        }
        /// <summary>
        /// Body of every request except get-connector; keys persist between calls, so a value
        /// written by one call (such as server_path from get_headers) is sent by the next.
        /// </summary>
        public IDictionary<string, string> Request = new Dictionary<string, string>();
        /// <summary>
        /// Body of the get-connector lookup only, holding index, OperationType, type and name.
        /// </summary>
        public IDictionary<string, object> UpdateRequest = new Dictionary<string, object>();
        public string ConnectorName = "";
        /// <summary>
        /// Base address of the local service; each call appends its endpoint path.
        /// </summary>
        public string TargetURL = "http://127.0.0.1:60020/connector/csv";
        /// <summary>
        /// Stored connector's index from loadData; it stays 0 for a new connector and is sent with
        /// each save.
        /// </summary>
        int index = 0;
        /// <summary>
        /// "UPDATE" routes saving through the count check and a PUT; any other value saves as NEW
        /// with a POST.
        /// </summary>
        public string OperationType = "";
        BelmeTor ds = null;
        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Only name and path are cleared; the delimiter, the pivot box and the column choices
            // keep their values.
            textProjectName.Text = "";
            textBoxFilePath.Text = "";
        }
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // Falls back to the name the caller put in Request; the lookup throws if that key is
            // absent.
            if (ConnectorName == "") ConnectorName = Request["ConnectorName"].ToString();
            // Column choices are only required while Pivot Data is ticked.
            if (ProjectName == "" || FilePath == "" || textBox_delimiter.Text == "" ||
                (checkbox_pivtedata.Checked && (comboBox_tagColumn.SelectedIndex == -1 || comboBox_TimeColumn.SelectedIndex == -1 || comboBox_ValueColumn.SelectedIndex == -1)))
            {
                // Each label turns red when its field is empty and back to black otherwise, so a
                // second attempt clears earlier marks.
                if (ProjectName == "") labelProjectName.ForeColor = System.Drawing.Color.Red;
                else labelProjectName.ForeColor = System.Drawing.Color.Black;
                if (FilePath == "") labelFilePath.ForeColor = System.Drawing.Color.Red;
                else labelFilePath.ForeColor = System.Drawing.Color.Black;
                if (textBox_delimiter.Text == "") label_delimiter.ForeColor = System.Drawing.Color.Red;
                else label_delimiter.ForeColor = System.Drawing.Color.Black;
                if (checkbox_pivtedata.Checked)
                {
                    if (comboBox_TimeColumn.SelectedIndex == -1) label_TimeColumn.ForeColor = System.Drawing.Color.Red;
                    else label_TimeColumn.ForeColor = System.Drawing.Color.Black;
                    if (comboBox_tagColumn.SelectedIndex == -1) label_tagColumn.ForeColor = System.Drawing.Color.Red;
                    else label_tagColumn.ForeColor = System.Drawing.Color.Black;
                    if (comboBox_ValueColumn.SelectedIndex == -1) label_ValueColumn.ForeColor = System.Drawing.Color.Red;
                    else label_ValueColumn.ForeColor = System.Drawing.Color.Black;
                }
                return;
            }
            else
            {
                Request["server_path"] = FilePath;
                Request["projectname"] = ProjectName;
                Request["ConnectorName"] = ConnectorName;
                Request["index"] = index.ToString();
                Request["delimiter"] = textBox_delimiter.Text;
                if (checkbox_pivtedata.Checked)
                {
                    Request["time_column"] = comboBox_TimeColumn.SelectedItem.ToString();
                    Request["tag_column"] = comboBox_tagColumn.SelectedItem.ToString();
                    Request["value_column"] = comboBox_ValueColumn.SelectedItem.ToString();
                }
                else
                {
                    // Pivot columns left over from an earlier load or save are removed, so an
                    // unpivoted connector is not sent with them.
                    if (Request.ContainsKey("time_column")) Request.Remove("time_column");
                    if (Request.ContainsKey("tag_column")) Request.Remove("tag_column");
                    if (Request.ContainsKey("value_column")) Request.Remove("value_column");
                }
                if (OperationType != "UPDATE")
                {
                    Request["OperationType"] = "NEW";
                    // A new connector has no earlier name, so the current one is also sent as the
                    // old name.
                    Request["old_projectname"] = ProjectName;
                }
                else Request["OperationType"] = "UPDATE";
                if (OperationType == "UPDATE")
                {
                    var contentUp = JsonConvert.SerializeObject(Request, Formatting.Indented);
                    int output;
                    try
                    {
                        // Posts the same body to connector-count; the reply is a JSON string
                        // holding a number, so "3" parses to 3.
                        var responseUp = await Client.PostAsync(TargetURL + "/connector-count/", new StringContent(contentUp, Encoding.UTF8, "application/json"));
                        var responseStringUp = await responseUp.Content.ReadAsStringAsync();
                        output = int.Parse(JsonConvert.DeserializeObject<string>(responseStringUp));
                    }
                    catch (Exception ex)
                    {
                        // A failed request or an unparsable count stops the update without saving.
                        MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // A positive count asks for confirmation first, and answering No leaves the
                    // connector unsaved; a count of 0 or less saves at once.
                    if (output > 0)
                    {
                        DialogResult dialogResult = MessageBox.Show("Information is present in metadata.\nDo you really wants to update project?\nIf you pressed yes information will get updated from metadata also. ", common.BRAND_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // save_update_connector is async void and is not awaited, so this
                            // handler returns before the save finishes.
                            save_update_connector();
                        }
                    }
                    else
                    {
                        save_update_connector();
                    }
                }
                else
                {
                    save_update_connector();
                }

            }
        }
        public async void save_update_connector()
        {
            var content = JsonConvert.SerializeObject(Request, Formatting.Indented);
            HttpMethod methods;
            // Updates are sent as PUT and new connectors as POST to the same save-connector path.
            if (OperationType == "UPDATE") methods = HttpMethod.Put;
            else methods = HttpMethod.Post;
            var request = new HttpRequestMessage
            {
                Method = methods,
                RequestUri = new Uri(TargetURL + "/save-connector/"),
                Content = new StringContent(content, Encoding.UTF8, "application/json")
            };
            try
            {
                var response = await Client.SendAsync(request);
                var responseString = await response.Content.ReadAsStringAsync();
                Dictionary<string, object> result = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                // The reply must carry success and index; a missing key or a non-boolean success
                // throws into the catch below.
                if (bool.Parse(result["success"].ToString()))
                {
                    int index = JsonConvert.DeserializeObject<int>(result["index"].ToString());
                    // An index above 0 means stored and 0 means already saved; a negative index
                    // shows no message.
                    if (index > 0)
                    {
                        MessageBox.Show("CSV Connector details saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Records the saved name as the old one, so a later update from this
                        // dialog refers to the name now stored.
                        Request["old_projectname"] = Request["projectname"].ToString();
                        ds.LoadConnectors();
                        ds.LoadDataSources();
                    }
                    else if (index == 0)
                        MessageBox.Show("csv connector are already saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
                else
                    MessageBox.Show("Error while saving csv connector", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // A local dialog is used rather than the designer's openFileDialog1 field, and it is
            // disposed after use.
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.InitialDirectory = "c:\\";
                openFileDialog1.Filter = "All CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                // FilterIndex is 1-based, so the CSV filter is preselected.
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    textBoxFilePath.Text = openFileDialog1.FileName;
                }
            }
        }
        public async void loadData(String indexs, String type, String operationtype, String name)
        {
            try
            {
                // Needs ConnectorName already in Request; a missing key lands in the catch and is
                // shown in a message box.
                ConnectorName = Request["ConnectorName"].ToString();
                index = int.Parse(indexs);
                OperationType = operationtype;
                UpdateRequest["index"] = int.Parse(indexs);
                UpdateRequest["OperationType"] = Request["OperationType"] = operationtype;
                UpdateRequest["type"] = type;
                UpdateRequest["name"] = name;
                var content = JsonConvert.SerializeObject(UpdateRequest, Formatting.Indented);
                var response = await Client.PostAsync(TargetURL + "/get-connector/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                // The reply is a list of connector rows; each row overwrites the fields, so the
                // last row wins.
                var column_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                foreach (Dictionary<string, object> data in column_list)
                {
                    // The old path and name are kept in Request so an update can still identify
                    // the stored connector after the user edits these fields.
                    textBoxFilePath.Text = Request["old_server_path"] = data["server_path"].ToString();
                    textProjectName.Text = Request["old_projectname"] = data["projectname"].ToString();
                    textBox_delimiter.Text = data["delimiter"].ToString();
                    if (data.ContainsKey("time_column"))
                    {
                        // Ticking the box fires CheckedChanged, which enables the column lists and
                        // shows the fetch button.
                        checkbox_pivtedata.Checked = true;
                        // Headers are loaded before the saved columns are selected, because a
                        // drop-down list can only select an item it holds; the lists are not
                        // cleared first.
                        bool result = await get_headers(data["server_path"].ToString(), data["delimiter"].ToString());
                        comboBox_tagColumn.SelectedItem = data["tag_column"].ToString();
                        comboBox_TimeColumn.SelectedItem = data["time_column"].ToString();
                        comboBox_ValueColumn.SelectedItem = data["value_column"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Project_Load(object sender, EventArgs e)
        {
            // Applies the initial tick state, so the column controls start disabled while Pivot
            // Data is unticked.
            checkbox();
        }
        public void checkbox()
        {
            // The column lists are usable, and the fetch button visible, only while Pivot Data is
            // ticked.
            if (checkbox_pivtedata.Checked)
            {
                button_FetchColumn.Visible = true;
                comboBox_tagColumn.Enabled = true;
                comboBox_TimeColumn.Enabled = true;
                comboBox_ValueColumn.Enabled = true;
            }
            else
            {
                button_FetchColumn.Visible = false;
                comboBox_tagColumn.Enabled = false;
                comboBox_TimeColumn.Enabled = false;
                comboBox_ValueColumn.Enabled = false;
            }
        }
        private void checkbox_pivtedata_CheckedChanged(object sender, EventArgs e)
        {
            checkbox();
        }
        public async Task<bool> get_headers(string file_path, string delimiter)
        {
            try
            {
                // Writes path and delimiter into the shared Request, where they remain for later
                // calls.
                Request["server_path"] = file_path;
                Request["delimiter"] = delimiter;
                string content = JsonConvert.SerializeObject(Request, Formatting.Indented);
                var response = await Client.PostAsync(TargetURL + "/get-column-headers/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                Dictionary<string, object> result = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                if (bool.Parse(result["success"].ToString()))
                {
                    // The result comes back as a parsed JSON value, and its text is parsed again
                    // as a list of header names.
                    var tag_list = JsonConvert.DeserializeObject<List<string>>(result["result"].ToString());
                    // Each header goes into all three lists and existing items are kept, so
                    // callers clear the lists when they want a fresh set.
                    foreach (string tag in tag_list)
                    {
                        comboBox_tagColumn.Items.Add(tag);
                        comboBox_TimeColumn.Items.Add(tag);
                        comboBox_ValueColumn.Items.Add(tag);
                    }
                    return true;
                }
                else if (!bool.Parse(result["success"].ToString()))
                {
                    MessageBox.Show(result["reason"].ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Errors are shown here, so callers only receive false.
                return false;
            }
        }
        private async void button_FetchColumn_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so that fetching again does not duplicate headers.
                comboBox_tagColumn.Items.Clear();
                comboBox_TimeColumn.Items.Clear();
                comboBox_ValueColumn.Items.Clear();
                // The result is unused because get_headers already reports failures.
                bool result = await get_headers(textBoxFilePath.Text, textBox_delimiter.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
