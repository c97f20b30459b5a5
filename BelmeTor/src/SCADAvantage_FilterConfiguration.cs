/*
 * Runs a filter setup dialog. On load it posts DBRequest to the server to list source columns. The
 * user picks a filter column, checks delimited filter values (from LoadConfig or an uploaded text
 * file) and names levels, with the level count capped by the segment count of those values.
 * Generate Tags trims the leading segments off each value to make target tags, and the Add buttons
 * map tags to source columns and add rows to the preview list. FILTERS_CONFIG gathers every choice
 * for the caller, and the panels are enabled step by step: Generate Tags unlocks the mapping
 * panel, and either Add button unlocks the preview panel, whose Save button fills
 * lstAdditionalColumns and closes the form.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class SCADAvantage_FilterConfiguration : Form
    {
        /// <summary>
        /// One static client is shared by every instance of this form.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// Keys written here are name, delimiter, values, index_mapping, additional_levels and
        /// value_col_mapping; each is overwritten by the handler that owns it.
        /// </summary>
        public Dictionary<string, object> FILTERS_CONFIG;
        /// <summary>
        /// Rows collected from the preview list by GetAdditionalColumns, kept unique by
        /// first-column text across calls.
        /// </summary>
        public List<ListViewItem> lstAdditionalColumns;
        /// <summary>
        /// Maps a target tag to a source column name; the extra key "default" holds the column that
        /// Add All Columns applies to every tag.
        /// </summary>
        private Dictionary<string, string> valueColMapping;
        /// <summary>
        /// Column records from the server; the name, type and format entries are read when preview
        /// rows are built.
        /// </summary>
        public List<Dictionary<string, string>> COLUMN_INFO_LIST;
        private SCADAvantage_DataSourceSettings objScadavantage;
        /// <summary>
        /// Serialized as the JSON request body; an empty dictionary is sent as "{}".
        /// </summary>
        public Dictionary<string, object> DBRequest;

        public SCADAvantage_FilterConfiguration()
        {
            FILTERS_CONFIG = new Dictionary<string, object>();
            COLUMN_INFO_LIST = new List<Dictionary<string, string>>();
            valueColMapping = new Dictionary<string, string>();
            objScadavantage = new SCADAvantage_DataSourceSettings();
            DBRequest = new Dictionary<string, object>();
            lstAdditionalColumns = new List<ListViewItem>();
            InitializeComponent();
        }

        private void SCADAvantage_FilterConfiguration_Load(object sender, EventArgs e)
        {
            // GetSrcColumnList is async void, so the panel and button states below are set before
            // the server has answered.
            GetSrcColumnList();
            panelSecondarySelection.Enabled = false;
            panelPreview.Enabled = false;
            buttonAddLevel.Enabled = false;
            buttonRemoveLevel.Enabled = false;
        }

        /// <summary>
        /// Restores a saved configuration. When "name" is present, the keys "values", "delimiter",
        /// "index_mapping" and "additional_levels" must also be present, or the indexer throws.
        /// </summary>
        public void LoadConfig(Dictionary<string, object> connector_config)
        {
            if (connector_config.ContainsKey("name"))
            {
                // GetSrcColumnList clears this combo box, so this entry survives the form's Load
                // only if the server lists the same name. Setting SelectedItem raises
                // SelectedIndexChanged, which records the name in FILTERS_CONFIG.
                comboBoxFilterColumns.Items.Add(connector_config["name"]);
                comboBoxFilterColumns.SelectedItem = connector_config["name"];

                // The stored object's ToString must give a JSON array of strings.
                List<string> valuesList = JsonConvert.DeserializeObject<List<string>>(connector_config["values"].ToString());
                foreach (string val in valuesList)
                {
                    if (!checkedListBoxFilterValues.Items.Contains(val))
                        checkedListBoxFilterValues.Items.Add(val);
                }

                // Checks every entry, including ones that were already in the list before this
                // call.
                for (int i = 0; i < checkedListBoxFilterValues.Items.Count; i++)
                {
                    checkedListBoxFilterValues.SetItemChecked(i, true);
                }

                // The cast throws if the stored value is not a string. Setting Text raises
                // textBoxDelimiter_TextChanged, which recomputes the level cap and rewrites
                // FILTERS_CONFIG delimiter and values.
                textBoxDelimiter.Text = (string)connector_config["delimiter"];

                List<string> listOfLevels = JsonConvert.DeserializeObject<List<string>>(connector_config["index_mapping"].ToString());
                foreach (string lvl in listOfLevels)
                {
                    if (!listBoxLevels.Items.Contains(lvl))
                        listBoxLevels.Items.Add(lvl);
                }

                List<string> listOfAdditionalColumns = JsonConvert.DeserializeObject<List<string>>(connector_config["additional_levels"].ToString());
                foreach (string lvl in listOfAdditionalColumns)
                {
                    if (!listBoxAdditional.Items.Contains(lvl))
                        listBoxAdditional.Items.Add(lvl);
                }

                // Levels restored here bypass the cap that buttonAddLevel_Click enforces.
                buttonGetTags.Enabled = true;
            }
        }

        /// <summary>
        /// Fetches column records and refills all three column combo boxes from them.
        /// </summary>
        public async void GetSrcColumnList()
        {
            comboBoxFilterColumns.Items.Clear();
            comboBoxSourceColumn.Items.Clear();
            comboBoxDefaultSourceColumn.Items.Clear();

            string content = JsonConvert.SerializeObject(DBRequest, Newtonsoft.Json.Formatting.Indented);

            List<Dictionary<string, string>> column_list = null;
            try
            {
                // The endpoint path is appended to the base URL returned by
                // objScadavantage.targetUrl().
                var response = await httpClient.PostAsync(objScadavantage.targetUrl() + "/get-column-details/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
                // A non-success status throws here, so it is handled by the same message and early
                // return as network or parse errors.
                response.EnsureSuccessStatusCode();
                var responseString = await response.Content.ReadAsStringAsync();
                // Each record must contain "name"; the save handlers later read "type" and
                // "format" too.
                column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(responseString);
            }
            catch (Exception)
            {
                MessageBox.Show("Error while fetching the column details.");
                return;
            }
            if (column_list != null && column_list.Count > 0)
            {
                foreach (var columnInfo in column_list)
                {
                    // Dictionary does not override Equals, so this compares references; a record
                    // from a new response is never found, and only the combo boxes below
                    // deduplicate by name.
                    if (!COLUMN_INFO_LIST.Contains(columnInfo))
                        COLUMN_INFO_LIST.Add(columnInfo);

                    if (!comboBoxFilterColumns.Items.Contains(columnInfo["name"]))
                        comboBoxFilterColumns.Items.Add(columnInfo["name"]);

                    if (!comboBoxSourceColumn.Items.Contains(columnInfo["name"]))
                        comboBoxSourceColumn.Items.Add(columnInfo["name"]);

                    if (!comboBoxDefaultSourceColumn.Items.Contains(columnInfo["name"]))
                        comboBoxDefaultSourceColumn.Items.Add(columnInfo["name"]);
                }
            }
        }

        /// <summary>
        /// Adds each line of a chosen .txt file as a filter value, then checks every value in the
        /// list.
        /// </summary>
        private void linkLabelUpload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string filepath = null;

            #region open file dialog to select the avail tags config file
            openFileDialog1.InitialDirectory = "C://Desktop";
            openFileDialog1.Title = "Select file to be upload.";
            openFileDialog1.Filter = "Select Valid Document(*.txt)|*.txt";
            openFileDialog1.FilterIndex = 1;
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //Get the path of specified file
                    if (openFileDialog1.CheckFileExists)
                    {
                        filepath = System.IO.Path.GetFullPath(openFileDialog1.FileName);
                    }
                }
                else
                {
                    // A cancelled dialog leaves filepath null, so nothing is read.
                    MessageBox.Show("Please Upload document.");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error while uploading the file.");
            }
            #endregion

            if (filepath != null)
            {
                using (StreamReader sr = new StreamReader(filepath))
                {
                    string txt;
                    while ((txt = sr.ReadLine()) != null)
                    {
                        // Duplicates are skipped by exact, case-sensitive text, and blank lines
                        // are added as values.
                        if (!checkedListBoxFilterValues.Items.Contains(txt))
                            checkedListBoxFilterValues.Items.Add(txt);
                    }

                    for (int i = 0; i < checkedListBoxFilterValues.Items.Count; i++)
                    {
                        checkedListBoxFilterValues.SetItemChecked(i, true);
                    }

                    sr.Close();
                }
            }
        }

        /// <summary>
        /// Turns every level and additional level into a preview row typed text, derived-indexed,
        /// format none, skipping names already in the preview. It also stores both lists in
        /// FILTERS_CONFIG before GenerateTags builds the target tags.
        /// </summary>
        private void buttonGetTags_Click(object sender, EventArgs e)
        {
            List<string> arrFilterLevels = new List<string>();
            List<string> additionalFilterLevels = new List<string>();

            foreach (var item in listBoxLevels.Items)
            {
                string name = item.ToString();
                string type = "text";
                string property = "derived-indexed";
                string format = "none";
                ListViewItem lvi = new ListViewItem(new string[] { name, type, property, format });

                bool listViewItemExists = false;

                foreach (ListViewItem existingItem in listViewAdditionalColumnInfoList.Items)
                {
                    if (existingItem.Text == lvi.Text)
                    {
                        listViewItemExists = true;
                        break;
                    }
                }

                if (!listViewItemExists)
                    listViewAdditionalColumnInfoList.Items.Add(lvi);

                if (!arrFilterLevels.Contains(item))
                    arrFilterLevels.Add(item.ToString());
            }

            foreach (var item in listBoxAdditional.Items)
            {
                string name = item.ToString();
                string type = "text";
                string property = "derived-indexed";
                string format = "none";
                ListViewItem lvi = new ListViewItem(new string[] { name, type, property, format });
                bool listViewItemExists = false;

                foreach (ListViewItem existingItem in listViewAdditionalColumnInfoList.Items)
                {
                    if (existingItem.Text == lvi.Text)
                    {
                        listViewItemExists = true;
                        break;
                    }
                }

                if (!listViewItemExists)
                    listViewAdditionalColumnInfoList.Items.Add(lvi);

                if (!additionalFilterLevels.Contains(item))
                    additionalFilterLevels.Add(item.ToString());
            }

            FILTERS_CONFIG["additional_levels"] = additionalFilterLevels;
            // Written before GenerateTags runs, so the config holds the level names even if no
            // tags result.
            FILTERS_CONFIG["index_mapping"] = arrFilterLevels;

            GenerateTags();
            // Unlocks the mapping panel, which Load disabled.
            panelSecondarySelection.Enabled = true;
        }

        /// <summary>
        /// For each checked value, drops as many leading segments as there are levels minus one and
        /// keeps the rest as a tag. With three levels and delimiter ".", "A.B.C.D" splits into four
        /// parts, two are removed, and "C.D" is added; "A.B" has only two parts and is skipped.
        /// </summary>
        private void GenerateTags()
        {
            foreach (string item in checkedListBoxFilterValues.CheckedItems)
            {
                // Only the first character of the delimiter text is used to split; the box allows
                // one character.
                List<string> arrFilterValues = item.ToString().Split(textBoxDelimiter.Text.ToCharArray()[0]).ToList();
                int removeCount = Math.Max(0, listBoxLevels.Items.Count - 1);
                if (removeCount >= arrFilterValues.Count)
                    continue;
                arrFilterValues.RemoveRange(0, removeCount);
                string tempValue = String.Join(textBoxDelimiter.Text, arrFilterValues);
                if (!checkedListBoxTargetColumns.Items.Contains(tempValue))
                    checkedListBoxTargetColumns.Items.Add(tempValue);
            }
        }

        /// <summary>
        /// Add All Columns: for every target tag, checked or not, adds a preview row whose type and
        /// format come from the server record named by the default source column. With no default
        /// chosen in this or an earlier click, no rows are added.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            string defaultCol = null;
            if (comboBoxDefaultSourceColumn.SelectedIndex > -1)
                defaultCol = comboBoxDefaultSourceColumn.SelectedItem.ToString();

            if (defaultCol != null)
                valueColMapping["default"] = defaultCol;

            // The same dictionary instance is stored, so later mappings show up in FILTERS_CONFIG
            // without being written again.
            FILTERS_CONFIG["value_col_mapping"] = valueColMapping;

            //UPDATE ADDITIONAL COLUMN INFO

            foreach (var item in checkedListBoxTargetColumns.Items)
            {
                foreach (Dictionary<string, string> columnInfo in COLUMN_INFO_LIST)
                {
                    if (valueColMapping.ContainsKey("default") && valueColMapping["default"] == columnInfo["name"])
                    {

                        //{ "name", "type", "property", "format" }
                        bool listViewItemExists = false;

                        string name = item.ToString();
                        string type = columnInfo["type"];
                        // The first column holds the tag name, while type and format are taken
                        // from the source column record.
                        string property = "derived";
                        string format = columnInfo["format"];
                        ListViewItem lvi = new ListViewItem(new string[] { name, type, property, format });

                        foreach (ListViewItem existingItem in listViewAdditionalColumnInfoList.Items)
                        {
                            if (lvi.Text == existingItem.Text)
                            {
                                listViewItemExists = true;
                                break;
                            }
                        }

                        if (!listViewItemExists)
                            listViewAdditionalColumnInfoList.Items.Add(lvi);
                    }
                }
            }

            panelPreview.Enabled = true;
        }

        /// <summary>
        /// Repeats the steps of textBoxDelimiter_TextChanged.
        /// </summary>
        private void linkLabelSetLevelCount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (textBoxDelimiter.Text != "")
            {
                List<string> arrFilterKeys = new List<string>();
                labelDelimiter.ForeColor = Color.Black;
                buttonAddLevel.Enabled = true;
                labelLevelCount.Text = "= " + GetMaxLevelCount().ToString();
                FILTERS_CONFIG["delimiter"] = textBoxDelimiter.Text;
                foreach (object item in checkedListBoxFilterValues.CheckedItems)
                {
                    if (!arrFilterKeys.Contains(item))
                        arrFilterKeys.Add(item.ToString());
                }
                FILTERS_CONFIG["values"] = arrFilterKeys;
            }
            else
            {
                labelDelimiter.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Returns the smallest segment count among checked values, starting from the first value
        /// with more than one segment. For "F", "A.B.C", "D.E" it gives 2, since "F" is passed over
        /// while the result is still 0. For "A.B.C", "D.E", "F" it gives 1. It returns 0 for an
        /// empty delimiter or no checked values.
        /// </summary>
        public int GetMaxLevelCount()
        {
            int maxMatchedCount = 0;
            if (textBoxDelimiter.Text == "")
                return maxMatchedCount;

            foreach (object item in checkedListBoxFilterValues.CheckedItems)
            {
                List<string> filter_keys = item.ToString().Split(textBoxDelimiter.Text.ToCharArray()[0]).ToList();
                if (maxMatchedCount == 0 && filter_keys.Count > 1)
                    maxMatchedCount = filter_keys.Count;
                else if (filter_keys.Count < maxMatchedCount)
                    maxMatchedCount = filter_keys.Count;
            }

            return maxMatchedCount;
        }

        /// <summary>
        /// Adds the typed name as a level while the level count is below GetMaxLevelCount. When
        /// Additional is checked it is also added to the additional list, which has no cap.
        /// </summary>
        private void buttonAddLevel_Click(object sender, EventArgs e)
        {
            if (textBoxNewLevel.Text != "")
            {
                if (checkBoxAdditional.Checked)
                {
                    if (!listBoxAdditional.Items.Contains(textBoxNewLevel.Text))
                        listBoxAdditional.Items.Add(textBoxNewLevel.Text);
                }

                if (listBoxLevels.Items.Count < GetMaxLevelCount())
                    if (!listBoxLevels.Items.Contains(textBoxNewLevel.Text))
                        listBoxLevels.Items.Add(textBoxNewLevel.Text);

                // Remove and Generate Tags are enabled once any level exists, even below the cap.
                if (listBoxLevels.Items.Count > 0)
                {
                    buttonRemoveLevel.Enabled = true;
                    buttonGetTags.Enabled = true;
                }
                // The box is cleared whether or not the name was added anywhere.
                textBoxNewLevel.Text = "";
            }
        }

        private void buttonEditLevel_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// Removes the selected level. If that leaves fewer levels than the cap, Generate Tags is
        /// disabled until buttonAddLevel_Click enables it again.
        /// </summary>
        private void buttonRemoveLevel_Click(object sender, EventArgs e)
        {
            listBoxLevels.Items.Remove(listBoxLevels.SelectedItem);
            if (listBoxLevels.Items.Count < GetMaxLevelCount())
            {
                //button dispaly change
                buttonGetTags.Enabled = false;
                buttonAddLevel.Enabled = true;
            }
        }

        /// <summary>
        /// Records the chosen filter column name; a cleared selection leaves the previous name in
        /// FILTERS_CONFIG.
        /// </summary>
        private void comboBoxFilterColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxFilterColumns.SelectedIndex > -1)
                FILTERS_CONFIG["name"] = comboBoxFilterColumns.SelectedItem.ToString();
        }

        /// <summary>
        /// The caller can read the public lstAdditionalColumns once the form has closed.
        /// </summary>
        private void buttonAddToMetadata_Click(object sender, EventArgs e)
        {
            this.GetAdditionalColumns();
            this.Close();
        }

        /// <summary>
        /// Appends preview rows whose first-column text is not yet in lstAdditionalColumns and
        /// returns that same list, so repeated calls never drop earlier rows.
        /// </summary>
        public List<ListViewItem> GetAdditionalColumns()
        {
            foreach (ListViewItem lvi in listViewAdditionalColumnInfoList.Items)
            {
                bool listViewItemExists = false;
                foreach (ListViewItem existingItem in lstAdditionalColumns)
                {
                    if (lvi.Text == existingItem.Text)
                    {
                        listViewItemExists = true;
                        break;
                    }
                }

                if (!listViewItemExists)
                    lstAdditionalColumns.Add(lvi);
            }
            return lstAdditionalColumns;
        }

        /// <summary>
        /// Add Selected maps each checked tag to the chosen source column, overwriting any earlier
        /// mapping for that tag. It then adds a preview row for each checked tag whose mapped
        /// column matches a server record. For example, tag "C.D" mapped to "v2" gets v2's type and
        /// format.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBoxSourceColumn.SelectedIndex > -1)
            {
                foreach (var item in checkedListBoxTargetColumns.CheckedItems)
                {
                    valueColMapping[item.ToString()] = comboBoxSourceColumn.SelectedItem.ToString();
                }
            }


            // With no source column selected, the loop below still uses mappings from earlier
            // clicks.
            FILTERS_CONFIG["value_col_mapping"] = valueColMapping;
            //UPDATE ADDITIONAL COLUMN INFO
            foreach (var item in checkedListBoxTargetColumns.CheckedItems)
            {
                foreach (Dictionary<string, string> columnInfo in COLUMN_INFO_LIST)
                {
                    if (valueColMapping.ContainsKey(item.ToString()))
                    {
                        if (valueColMapping[item.ToString()] == columnInfo["name"])
                        {
                            //{ "name", "type", "property", "format" }

                            string name = item.ToString();
                            string type = columnInfo["type"];
                            string property = "derived";
                            string format = columnInfo["format"];
                            bool listViewItemExists = false;

                            ListViewItem lvi = new ListViewItem(new string[] { name, type, property, format });
                            foreach (ListViewItem existingItem in listViewAdditionalColumnInfoList.Items)
                            {
                                if (lvi.Text == existingItem.Text)
                                {
                                    listViewItemExists = true;
                                    break;
                                }
                            }

                            // A tag already in the preview, for example one added earlier by Add
                            // All Columns, keeps its first row.
                            if (!listViewItemExists)
                                listViewAdditionalColumnInfoList.Items.Add(lvi);
                        }
                    }
                }
            }
            panelPreview.Enabled = true;
        }

        /// <summary>
        /// A non-empty delimiter refreshes the level cap shown in labelLevelCount and stores the
        /// delimiter and a snapshot of the checked values. Values checked later are not stored
        /// unless the delimiter changes again.
        /// </summary>
        private void textBoxDelimiter_TextChanged(object sender, EventArgs e)
        {
            if (textBoxDelimiter.Text != "")
            {
                List<string> arrFilterKeys = new List<string>();
                labelDelimiter.ForeColor = Color.Black;
                buttonAddLevel.Enabled = true;
                labelLevelCount.Text = "= " + GetMaxLevelCount().ToString();
                FILTERS_CONFIG["delimiter"] = textBoxDelimiter.Text;
                foreach (object item in checkedListBoxFilterValues.CheckedItems)
                {
                    if (!arrFilterKeys.Contains(item))
                        arrFilterKeys.Add(item.ToString());
                }
                FILTERS_CONFIG["values"] = arrFilterKeys;
            }
            else
            {
                // An empty delimiter only turns the label red; the stored delimiter and the Add
                // Level button keep their current state.
                labelDelimiter.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Copies the double-clicked level into the new-level box, joining it with the delimiter if
        /// text is already there. For example, "Area" plus "Unit" with "." gives "Area.Unit".
        /// </summary>
        private void listBoxLevels_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listBoxLevels.SelectedItem == null)
                return;
            if (textBoxNewLevel.Text.Length == 0)
                textBoxNewLevel.Text = listBoxLevels.SelectedItem.ToString();
            else
                textBoxNewLevel.Text = textBoxNewLevel.Text + textBoxDelimiter.Text + listBoxLevels.SelectedItem.ToString();
        }
    }
}
