using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The conditions of an analytics configuration: a list of "column operator value(s)" lines joined by one logical
    /// operator (and / or). Its panelConditions is hosted by the screen that opens it (AdvAnalyticsConfiguration),
    /// which sets conditionType first; Save stores {logical_operator, conditions} under
    /// conditionBuilder[conditionType + "_condition_info"] and hides the panel, Cancel only hides it. While the panel
    /// is open the lines are kept in CommonVariables.trigger_condition_list (trigger) or onchnage_condition_list
    /// (on-change), which the opening screen clears when it saves or closes.
    /// </summary>
    public partial class ConditionBuilder : Form
    {
        /// <summary>"new" or "edit": set by the opening screen when it loads a saved configuration.</summary>
        public static string op = "new";
        public static string conditionType = "";
        public static Dictionary<string, object> conditionBuilder = new Dictionary<string, object>();

        readonly Dictionary<string, string> columnTypes = new Dictionary<string, string>();

        public ConditionBuilder()
        {
            InitializeComponent();
        }

        List<Dictionary<string, object>> Conditions
        {
            get { return conditionType == "trigger" ? CommonVariables.trigger_condition_list : CommonVariables.onchnage_condition_list; }
        }

        string Key
        {
            get { return conditionType + "_condition_info"; }
        }

        /// <summary>
        /// When the opening screen takes the panel: the columns of the data source's metadata, and the conditions
        /// saved before (in edit mode, or from an earlier Save in this dialog).
        /// </summary>
        private void panelConditions_ParentChanged(object sender, EventArgs e)
        {
            if (panelConditions.Parent == this || panelConditions.Parent == null || comboBoxColumn.Items.Count > 0)
                return;
            if (CommonVariables.GlobalDictionary.ContainsKey("metadata"))
            {
                Dictionary<string, object> metadata = (Dictionary<string, object>)CommonVariables.GlobalDictionary["metadata"];
                foreach (Dictionary<string, object> column in JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(JsonConvert.SerializeObject(metadata["columns"])))
                {
                    columnTypes[column["name"].ToString()] = column["type"].ToString();
                    comboBoxColumn.Items.Add(column["name"].ToString());
                }
            }
            if (Conditions.Count == 0 && conditionBuilder.ContainsKey(Key))
            {
                Dictionary<string, object> saved = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(conditionBuilder[Key]));
                radioButtonOR.Checked = saved["logical_operator"].ToString() != "and";
                Conditions.AddRange(JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(JsonConvert.SerializeObject(saved["conditions"])));
            }
            ShowConditions();
        }

        void ShowConditions()
        {
            listBoxConditions.Items.Clear();
            foreach (Dictionary<string, object> condition in Conditions)
                listBoxConditions.Items.Add(condition["column"] + " " + condition["operator"] + " " + string.Join(", ", JsonConvert.DeserializeObject<List<string>>(JsonConvert.SerializeObject(condition["values"]))));
        }

        /// <summary>The operators that fit the chosen column's data type.</summary>
        private void comboBoxColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxOperator.Items.Clear();
            string type = columnTypes[comboBoxColumn.SelectedItem.ToString()];
            List<string> operators = type == "bool" ? CommonVariables.BOOL_OPERATORS : type == "number" ? CommonVariables.NUMBER_OPERATORS : CommonVariables.TEXT_OPERATORS;
            comboBoxOperator.Items.AddRange(operators.ToArray());
        }

        /// <summary>Adds a line; the value box may hold several values separated by commas.</summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            List<string> values = textBoxValue.Text.Split(',').Select(v => v.Trim()).Where(v => v != "").ToList();
            if (comboBoxColumn.SelectedIndex == -1 || comboBoxOperator.SelectedIndex == -1 || values.Count == 0)
            {
                MessageBox.Show("Select a column and an operator, and enter a value.", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Conditions.Add(new Dictionary<string, object>
            {
                { "column", comboBoxColumn.SelectedItem.ToString() },
                { "operator", comboBoxOperator.SelectedItem.ToString() },
                { "values", values },
            });
            textBoxValue.Text = "";
            ShowConditions();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxConditions.SelectedIndex == -1)
                return;
            Conditions.RemoveAt(listBoxConditions.SelectedIndex);
            ShowConditions();
        }

        /// <summary>Stores the lines (none removes the saved conditions) and closes the panel.</summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (Conditions.Count > 0)
                conditionBuilder[Key] = new Dictionary<string, object>
                {
                    { "logical_operator", radioButtonAND.Checked ? "and" : "or" },
                    { "conditions", new List<Dictionary<string, object>>(Conditions) },
                };
            else
                conditionBuilder.Remove(Key);
            panelConditions.Hide();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            panelConditions.Hide();
        }
    }
}
