/*
 * Lets the user create or edit one advanced analytics configuration of type "trigger" or "on
 * change". On load it fills the column combo boxes and tag check lists from the "columns" list in
 * CommonVariables.GlobalDictionary["metadata"]. If the caller put a config_type into
 * analytics_config before showing the form, the saved fields are restored and the type selector is
 * locked. The Conditions buttons hand panel1 over to a ConditionBuilder panel until that panel is
 * hidden, and condition data passes through ConditionBuilder's static conditionBuilder dictionary.
 * Saving writes a dictionary with config_type, config_data and uuid into
 * CommonVariables.ADV_CONFIG_DATA under its uuid and closes the form; closing clears the shared
 * condition lists.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class AdvAnalyticsConfiguration : Form
    {
        /// <summary>
        /// Load shows the spinner only when this worker is not busy, and requests cancellation at
        /// the end of Load; the constructor enables cancellation so that call is allowed.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        public string op = "new";
        /// <summary>
        /// An empty value means a new configuration. Load copies the uuid from analytics_config,
        /// and save generates one only while this is empty, so an edited configuration is written
        /// back under the same key in ADV_CONFIG_DATA.
        /// </summary>
        public string current_uuid = "";
        /// <summary>
        /// Snapshot of the names in checkedListBoxOnChange, taken at the end of Load. Both search
        /// boxes filter this same array.
        /// </summary>
        string[] cboxAr;

        private Spinner spinner = new Spinner();

        private Panel CURRENT_PANEL = new Panel();


        /// <summary>
        /// Type string of the column chosen in comboBoxTriggerColumn. The values "bool", "number"
        /// and "text" decide the operator list, which value input is shown, keypress filtering and,
        /// through buttonAddTriggerValue_Click, where new values come from.
        /// </summary>
        string selectedTagDataType = "";

        /// <summary>
        /// Filled by the caller before the form loads, to edit an existing entry; Load expects the
        /// keys config_type, uuid and config_data, the same shape that buttonSaveTrigger_Click
        /// writes.
        /// </summary>
        public Dictionary<string, object> analytics_config = new Dictionary<string, object>();

        public AdvAnalyticsConfiguration()
        {
            InitializeComponent();
            bw.WorkerSupportsCancellation = true;
        }

        private void button3_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Disables the type selector, sets the static conditionType to "trigger" and shows the
        /// ConditionBuilder panel inside panel1. A thread-pool task then polls the panel's Visible
        /// flag every 500 ms, so the await finishes only after the panel is hidden; after that the
        /// trigger panel is shown again and the selector re-enabled.
        /// </summary>
        private async void button3_Click_1(object sender, EventArgs e)
        {
            panel10.Enabled = false;
            ConditionBuilder analytics = new ConditionBuilder();
            ConditionBuilder.conditionType = "trigger";
            if (!panel1.Controls.Contains(analytics.panelConditions))
                panel1.Controls.Add(analytics.panelConditions);
            CommonFunctions.ShowPanel(analytics.panelConditions, panel1);
            await Task.Run(() =>
            {
                while (analytics.panelConditions.Visible)
                {
                    System.Threading.Thread.Sleep(500);
                }
            });
            CommonFunctions.ShowPanel(panelTrigger, panel1);
            panel10.Enabled = true;
        }

        private void AdvAnalyticsConfiguration_Load(object sender, EventArgs e)
        {
            if (!bw.IsBusy)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                spinner = new Spinner();
                spinner.Show();
            }
            //Center panels
            int x;
            int y;

            // Centres both panels inside panel1. With the designer sizes, panelOnChange at 590x386
            // in a 784x478 panel1 lands at ((784-590)/2, (478-386)/2) = (97, 46).
            x = (panel1.Width - panelOnChange.Width) / 2;
            y = (panel1.Height - panelOnChange.Height) / 2;
            panelOnChange.Location = new Point(x, y);
            x = (panel1.Width - panelTrigger.Width) / 2;
            y = (panel1.Height - panelTrigger.Height) / 2;
            panelTrigger.Location = new Point(x, y);

            if (CommonVariables.GlobalDictionary.ContainsKey("metadata"))
            {
                Dictionary<string, object> metadataConfig = (Dictionary<string, object>)CommonVariables.GlobalDictionary["metadata"];
                foreach (KeyValuePair<string, object> item in metadataConfig)
                {
                    if (item.Key == "columns")
                    {
                        List<Dictionary<string, object>> tagsMeta = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(JsonConvert.SerializeObject(item.Value));
                        foreach (Dictionary<string, object> tagMeta in tagsMeta)
                        {
                            // Columns of type "time" cannot be chosen as the trigger or on-change
                            // column, but they are still offered as tags to log.
                            if (!tagMeta["type"].ToString().ToLower().Equals("time"))
                            {
                                comboBoxOnChangeTag.Items.Add(tagMeta["name"].ToString());
                                comboBoxTriggerColumn.Items.Add(tagMeta["name"].ToString());
                            }
                            checkedListBoxOnChange.Items.Add(tagMeta["name"].ToString());
                            checkedListBoxTrigger.Items.Add(tagMeta["name"].ToString());

                        }
                    }
                }
            }
            // Edit mode starts only when the caller supplied a config_type; otherwise the form
            // starts empty with On Change checked by the designer.
            if (analytics_config.ContainsKey("config_type"))
            {
                //load from analytics_config
                panel10.Enabled = false;
                current_uuid = analytics_config["uuid"].ToString();
                if (analytics_config["config_type"].ToString().ToLower().Equals("trigger"))
                {
                    radioButtonTrigger.Checked = true;
                    // The serialize/deserialize round trip turns config_data into a plain
                    // Dictionary whatever object type it currently holds.
                    string ConfigData = JsonConvert.SerializeObject(analytics_config["config_data"]);
                    Dictionary<string, object> triggerConfig = JsonConvert.DeserializeObject<Dictionary<string, object>>(ConfigData);
                    // Setting the column raises comboBoxTriggerColumn_SelectedIndexChanged, which
                    // clears the values and replaces the operator list. The operator and values
                    // must therefore be restored after this line, or they would be wiped.
                    comboBoxTriggerColumn.SelectedItem = triggerConfig["trigger_column"].ToString();
                    comboBoxTriggerOp.SelectedItem = triggerConfig["trigger_condition"].ToString();
                    ConfigData = JsonConvert.SerializeObject(triggerConfig["values"]);
                    List<string> tagsMeta = JsonConvert.DeserializeObject<List<string>>(ConfigData);
                    foreach (string item in tagsMeta)
                        listBoxTriggerValue.Items.Add(item);
                    ConfigData = JsonConvert.SerializeObject(triggerConfig["log_tags"]);
                    tagsMeta = JsonConvert.DeserializeObject<List<string>>(ConfigData);
                    foreach (string item in tagsMeta)
                    {
                        // Saved tags that no longer appear in the current metadata are skipped
                        // instead of being checked.
                        if(checkedListBoxTrigger.Items.Contains(item))
                        checkedListBoxTrigger.SetItemChecked(checkedListBoxTrigger.Items.IndexOf(item), true);
                    }
                    // These static ConditionBuilder members are shared state: marking "edit" and
                    // seeding trigger_condition_info lets the condition builder show the saved
                    // conditions and lets save write them back unchanged.
                    ConditionBuilder.op = "edit";
                    if(triggerConfig.ContainsKey("condition_info"))
                        ConditionBuilder.conditionBuilder["trigger_condition_info"]= triggerConfig["condition_info"];
                }
                else
                {
                    radioButtonOnchange.Checked = true;
                    string ConfigData = JsonConvert.SerializeObject(analytics_config["config_data"]);
                    Dictionary<string, object> onchangeConfig = JsonConvert.DeserializeObject<Dictionary<string, object>>(ConfigData);
                    comboBoxOnChangeTag.SelectedItem = onchangeConfig["on_change_column"].ToString();
                    ConfigData = JsonConvert.SerializeObject(onchangeConfig["on_change_tags"]);
                    List<string> tagsMeta = JsonConvert.DeserializeObject<List<string>>(ConfigData);
                    foreach (string item in tagsMeta)
                    {
                        if(checkedListBoxOnChange.Items.Contains(item))
                        checkedListBoxOnChange.SetItemChecked(checkedListBoxOnChange.Items.IndexOf(item), true);
                    }
                    ConditionBuilder.op = "edit";
                    if (onchangeConfig.ContainsKey("condition_info"))
                        ConditionBuilder.conditionBuilder["onchange_condition_info"] = onchangeConfig["condition_info"];
                }
            }
            // Shows the panel that matches the radio button, whether it was set by the designer
            // default or by the edit-mode restore above.
            if (radioButtonOnchange.Checked)
            {
                CommonFunctions.ShowPanel(panelOnChange, panel1);
            }
            else
            {
                CommonFunctions.ShowPanel(panelTrigger, panel1);
            }
            // The snapshot holds every column name, time columns included, and is taken after the
            // edit-mode check states were applied.
            cboxAr = checkedListBoxOnChange.Items.OfType<String>().ToArray();
            try
            {
                // Invoke runs the spinner shutdown on the form's own thread. If Invoke throws, the
                // catch resets the cursor and closes the spinner directly.
                this.Invoke((MethodInvoker)(() =>
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    if (!spinner.IsDisposed)
                    {
                        spinner.Close();
                    }
                }));
            }
            catch (Exception)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                if (!spinner.IsDisposed)
                    spinner.Close();
            }
            bw.CancelAsync();
        }

        /// <summary>
        /// Same flow as button3_Click_1, but with conditionType "onchange"; the on-change panel is
        /// shown again once the condition panel is hidden.
        /// </summary>
        private async void button7_Click(object sender, EventArgs e)
        {
            panel10.Enabled = false;
            ConditionBuilder analytics = new ConditionBuilder();
            ConditionBuilder.conditionType = "onchange";
            if (!panel1.Controls.Contains(analytics.panelConditions))
                panel1.Controls.Add(analytics.panelConditions);
            CommonFunctions.ShowPanel(analytics.panelConditions, panel1);
            await Task.Run(() =>
            {
                while (analytics.panelConditions.Visible)
                {
                    System.Threading.Thread.Sleep(500);
                }
            });
            CommonFunctions.ShowPanel(panelOnChange, panel1);
            panel10.Enabled = true;

        }

        /// <summary>
        /// Both radio handlers run the same check. A switch raises CheckedChanged on both buttons,
        /// and each one shows the panel for the current state, so the result does not depend on
        /// which event arrives first.
        /// </summary>
        private void radioButtonAND_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonOnchange.Checked)
            {
                CommonFunctions.ShowPanel(panelOnChange, panel1);
            }
            else
            {
                CommonFunctions.ShowPanel(panelTrigger, panel1);
            }
        }

        private void radioButtonOR_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonOnchange.Checked)
            {
                CommonFunctions.ShowPanel(panelOnChange, panel1);
            }
            else
            {
                CommonFunctions.ShowPanel(panelTrigger, panel1);
            }
        }

        /// <summary>
        /// For a trigger, a column, an operator and at least one value are required; for on change,
        /// only the column is. When input is missing, the matching labels turn red and the form
        /// stays open; labels for fields that are filled are reset to black.
        /// </summary>
        private void buttonSaveTrigger_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> config = new Dictionary<string, object>();
            if (radioButtonTrigger.Checked)
            {
                Dictionary<string, object> triggerConfig = new Dictionary<string, object>();
                if (comboBoxTriggerColumn.SelectedIndex != -1 && comboBoxTriggerOp.SelectedIndex != -1 && listBoxTriggerValue.Items.Count > 0)
                {
                    triggerConfig["trigger_column"] = comboBoxTriggerColumn.SelectedItem.ToString();
                    triggerConfig["trigger_condition"] = comboBoxTriggerOp.SelectedItem.ToString();
                    Dictionary<string, object> metadataConfig = (Dictionary<string, object>)CommonVariables.GlobalDictionary["metadata"];
                    // If the selected column is not found in the metadata, type stays empty and
                    // every value is saved as a string.
                    string type = "";
                    foreach (KeyValuePair<string, object> item in metadataConfig)
                    {
                        if (item.Key == "columns")
                        {
                            List<Dictionary<string, object>> tagsMeta = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(JsonConvert.SerializeObject(item.Value));
                            foreach (Dictionary<string, object> tagMeta in tagsMeta)
                            {
                                if (tagMeta["name"].ToString() == comboBoxTriggerColumn.SelectedItem.ToString())
                                {
                                    type = tagMeta["type"].ToString();
                                    break;
                                }
                            }
                        }
                    }
                    List<object> values = new List<object>();
                    // Values are converted to the column's declared type so they serialize as JSON
                    // numbers or booleans. For example, "12.5" on a "number" column becomes the
                    // float 12.5f. A comma is read as the decimal point and the invariant culture
                    // is used, so a second separator in the text can throw here. Unknown types are
                    // kept as strings.
                    foreach (object value in listBoxTriggerValue.Items.Cast<object>().ToList())
                    {
                        if (type == "number")
                            values.Add(Convert.ToSingle(value.ToString().Replace(',', '.'), CultureInfo.InvariantCulture));
                        else if (type == "text")
                            values.Add(value.ToString());
                        else if (type == "bool")
                            values.Add(Convert.ToBoolean(value));
                        else
                            values.Add(value.ToString());
                    }

                    triggerConfig["values"] = values;
                    triggerConfig["log_tags"] = checkedListBoxTrigger.CheckedItems.Cast<string>().ToList();
                    // Condition info comes only from the static ConditionBuilder dictionary; if
                    // that has no entry, the saved configuration carries no condition_info key.
                    if (ConditionBuilder.conditionBuilder.ContainsKey("trigger_condition_info"))
                        triggerConfig["condition_info"] = ConditionBuilder.conditionBuilder["trigger_condition_info"];
                    else
                    if (triggerConfig.ContainsKey("condition_info"))
                        triggerConfig.Remove("condition_info");
                    config["config_type"] = "trigger";
                    config["config_data"] = triggerConfig;
                    if (current_uuid == "")
                        current_uuid = CommonFunctions.GetUUID();
                    config["uuid"] = current_uuid;
                    // Because the key is the uuid, editing replaces the earlier entry instead of
                    // adding a second one.
                    CommonVariables.ADV_CONFIG_DATA[config["uuid"].ToString()] = config;
                    Close();
                }
                else
                {
                    if (comboBoxTriggerColumn.SelectedIndex == -1)
                        label14.ForeColor = Color.Red;
                    else
                        label14.ForeColor = Color.Black;
                    if (comboBoxTriggerOp.SelectedIndex == -1)
                        label12.ForeColor = Color.Red;
                    else
                        label12.ForeColor = Color.Black;
                    if (listBoxTriggerValue.Items.Count == 0)
                        label13.ForeColor = Color.Red;
                    else
                        label13.ForeColor = Color.Black;
                }
            }
            else
            {
                if (comboBoxOnChangeTag.SelectedIndex != -1)
                {
                    label11.ForeColor = Color.Black;
                    Dictionary<string, object> onchangeConfig = new Dictionary<string, object>();
                    onchangeConfig["on_change_column"] = comboBoxOnChangeTag.SelectedItem.ToString();
                    onchangeConfig["on_change_tags"] = checkedListBoxOnChange.CheckedItems.Cast<string>().ToList();
                    if (ConditionBuilder.conditionBuilder.ContainsKey("onchange_condition_info"))
                        onchangeConfig["condition_info"] = ConditionBuilder.conditionBuilder["onchange_condition_info"];
                    else
                    if (onchangeConfig.ContainsKey("condition_info"))
                        onchangeConfig.Remove("condition_info");
                    // This stores "on_change". Load treats any config_type other than "trigger" as
                    // on-change.
                    config["config_type"] = "On_Change".ToLower();
                    config["config_data"] = onchangeConfig;
                    if (current_uuid == "")
                        current_uuid = CommonFunctions.GetUUID();
                    config["uuid"] = current_uuid;
                    CommonVariables.ADV_CONFIG_DATA[config["uuid"].ToString()] = config;
                    Close();
                }
                else
                {
                    label11.ForeColor = Color.Red;
                }

            }
            // The shared condition lists are cleared on every click, including when validation
            // fails and the form stays open.
            CommonVariables.trigger_condition_list.Clear();
            CommonVariables.onchnage_condition_list.Clear();
        }

        /// <summary>
        /// For bool columns the value is taken from the true/false combo, which sits where the text
        /// box is; for other types it comes from the text box. Duplicates are ignored, and the text
        /// box is cleared in every case.
        /// </summary>
        private void buttonAddTriggerValue_Click(object sender, EventArgs e)
        {
            if (selectedTagDataType == "bool")
            {
                if (comboBoxTrueFalse.SelectedIndex >= 0)
                {
                    if (!listBoxTriggerValue.Items.Contains(comboBoxTrueFalse.SelectedItem.ToString()))
                    {
                        listBoxTriggerValue.Items.Add(comboBoxTrueFalse.SelectedItem.ToString());
                    }
                }
            }
            else
            if (textBoxTriggerValue.Text.Length > 0)
            {
                if (!listBoxTriggerValue.Items.Contains(textBoxTriggerValue.Text))
                {
                    listBoxTriggerValue.Items.Add(textBoxTriggerValue.Text);
                }
            }
            textBoxTriggerValue.Text = "";
        }

        private void buttonRemoveTriggerValue_Click(object sender, EventArgs e)
        {
            ListBox.SelectedObjectCollection selectedItems =
                new ListBox.SelectedObjectCollection(listBoxTriggerValue);
            selectedItems = listBoxTriggerValue.SelectedItems;

            // Removing an item also removes it from SelectedItems, so walking from the last index
            // down keeps the remaining indices valid.
            for (int i = selectedItems.Count - 1; i >= 0; i--)
                listBoxTriggerValue.Items.Remove(selectedItems[i]);
        }

        private void button9_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets the operator selection, the value text and the value list. It is called on every
        /// trigger column change, so values never carry over to a column of a different type.
        /// </summary>
        public void clear_panel()
        {
            comboBoxTriggerOp.SelectedIndex = -1;
            comboBoxTriggerOp.SelectedItem = "";
            textBoxTriggerValue.Text = "";
            listBoxTriggerValue.Items.Clear();
        }

        /// <summary>
        /// selectedTagDataType is not reset before the lookup, so a column missing from the
        /// metadata keeps the type of the previous column.
        /// </summary>
        private void comboBoxTriggerColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            clear_panel();
            Dictionary<string, object> metadataConfig = (Dictionary<string, object>)CommonVariables.GlobalDictionary["metadata"];
            foreach (KeyValuePair<string, object> item in metadataConfig)
            {
                if (item.Key == "columns")
                {
                    List<Dictionary<string, object>> tagsMeta = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(JsonConvert.SerializeObject(item.Value));
                    foreach (Dictionary<string, object> tagMeta in tagsMeta)
                    {
                        if (tagMeta["name"].ToString() == comboBoxTriggerColumn.SelectedItem.ToString())
                        {
                            selectedTagDataType = tagMeta["type"].ToString();
                            break;
                        }
                    }
                }
            }
            // For bool, the first bool operator is preselected and the true/false combo replaces
            // the text box. For number and text, the operator list is replaced but nothing is
            // selected. For any other type, the existing operator items are kept.
            if (selectedTagDataType == "bool")
            {
                comboBoxTriggerOp.Items.Clear();
                foreach (string item in CommonVariables.BOOL_OPERATORS)
                {
                    comboBoxTriggerOp.Items.Add(item);
                }
                comboBoxTriggerOp.SelectedIndex = 0;
                comboBoxTrueFalse.Visible = true;
                textBoxTriggerValue.Visible = false;
            }
            else
            {
                comboBoxTrueFalse.Visible = false;
                textBoxTriggerValue.Visible = true;
            }
            if (selectedTagDataType == "number")
            {
                comboBoxTriggerOp.Items.Clear();
                foreach (string item in CommonVariables.NUMBER_OPERATORS)
                {
                    comboBoxTriggerOp.Items.Add(item);
                }
            }
            if (selectedTagDataType == "text")
            {
                comboBoxTriggerOp.Items.Clear();
                foreach (string item in CommonVariables.TEXT_OPERATORS)
                {
                    comboBoxTriggerOp.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Filtering applies only to number columns: digits, backspace (code 8), '.' and ',' are
        /// allowed, and a second '.' is rejected. For example, after "12.5" another '.' is
        /// swallowed, while other keys are dropped.
        /// </summary>
        private void textBoxTriggerValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (selectedTagDataType == "number")
            {
                char number = e.KeyChar;
                if (number == '.' && (sender as TextBox).Text.IndexOf('.') != -1)
                {
                    e.Handled = true;
                }
                else if (!Char.IsDigit(number) && number != 8 && number != '.' && number != ',')
                {
                    e.Handled = true;
                }
            }
        }

        private void textBoxTriggerValue_TextChanged(object sender, EventArgs e)
        {
        }

        private void comboBoxOnChangeSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// From three characters on, the on-change list is bound to the names in cboxAr that
        /// contain the text, ignoring case; for example "tem" keeps "Temp1". Emptying the box
        /// rebinds the full array, while one or two characters leave the current list as it is.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (textBox1.TextLength > 2)
            {
                List<string> crete = cboxAr.AsEnumerable().Where(x => x.ToUpper().Contains(textBox1.Text.ToUpper())).ToList();
                checkedListBoxOnChange.DataSource = crete;
                if (String.IsNullOrWhiteSpace(textBox1.Text) || textBox1.Text.Length == 0)
                {
                    checkedListBoxOnChange.DataSource = cboxAr;
                }
            }
            else
            {
                if (String.IsNullOrWhiteSpace(textBox1.Text) || textBox1.Text.Length == 0)
                {
                    checkedListBoxOnChange.DataSource = cboxAr;
                }
            }
        }

        /// <summary>
        /// Applies the select-all box's state to every item in the list as currently bound, so
        /// after a search only the filtered names are affected.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxOnChange.Items.Count; i++)
            {
                checkedListBoxOnChange.SetItemCheckState(i, checkBox1.CheckState);
            }
        }

        /// <summary>
        /// Same search as textBox1_TextChanged, applied to the trigger tag list and also drawing on
        /// the cboxAr snapshot.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            if (textBox2.TextLength > 2)
            {
                List<string> crete = cboxAr.AsEnumerable().Where(x => x.ToUpper().Contains(textBox2.Text.ToUpper())).ToList();
                checkedListBoxTrigger.DataSource = crete;
                if (String.IsNullOrWhiteSpace(textBox2.Text) || textBox2.Text.Length == 0)
                {
                    checkedListBoxTrigger.DataSource = cboxAr;
                }
            }
            else
            {
                if (String.IsNullOrWhiteSpace(textBox2.Text) || textBox2.Text.Length == 0)
                {
                    checkedListBoxTrigger.DataSource = cboxAr;
                }
            }
        }

        /// <summary>
        /// Checks or unchecks every item currently bound to the trigger tag list.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxTrigger.Items.Count; i++)
            {
                checkedListBoxTrigger.SetItemCheckState(i, checkBox2.CheckState);
            }
        }

        /// <summary>
        /// The hint states the three-character minimum that the search handlers enforce.
        /// </summary>
        private void textBox2_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("type here to search, minimum 3 characters required", textBox2);
        }

        private void textBox1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("type here to search, minimum 3 characters required", textBox1);
        }

        /// <summary>
        /// Runs whether the form was saved or cancelled, so condition lists left from this session
        /// never reach the next one.
        /// </summary>
        private void AdvAnalyticsConfiguration_FormClosed(object sender, FormClosedEventArgs e)
        {
            CommonVariables.trigger_condition_list.Clear();
            CommonVariables.onchnage_condition_list.Clear();
        }
    }

}
