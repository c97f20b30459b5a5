using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Step 2 of the data-source wizard (DataSourceConfigurationForm): when data is logged (a fixed interval or one
    /// that a tag's value sets), the advanced analytics configurations (trigger or on-change logging, each made in
    /// AdvAnalyticsConfiguration and kept in CommonVariables.ADV_CONFIG_DATA by its uuid) and the namespace table with
    /// its columns (each made in ColumnNameForm and kept in CommonVariables.NAMESPACE_COLUMN_DATA). Every change is
    /// written at once into GlobalDictionary["analytics"] and ["namespace"], which the preview shows and the save sends.
    /// </summary>
    public partial class AdvancedConfiguration : Form
    {
        bool loading = true;

        public AdvancedConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the step from what GlobalDictionary holds (a saved data source being edited, or this step seen
        /// before), with the tags of the metadata as the dynamic interval columns.
        /// </summary>
        public void InitializeControls()
        {
            loading = true;
            toolTip1.SetToolTip(labelInterval, ToolTipText.GetToolTip("interval_config"));
            toolTip1.SetToolTip(labelNamespace, ToolTipText.GetToolTip("namespace_ui"));
            Dictionary<string, object> metadata = (Dictionary<string, object>)CommonVariables.GlobalDictionary["metadata"];
            foreach (Dictionary<string, object> column in JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(JsonConvert.SerializeObject(metadata["columns"])))
                comboBoxDynamicColumn.Items.Add(column["name"].ToString());
            comboBoxNamespaceTable.Items.AddRange(CommonVariables.SAVED_NAMESPACES.Keys.ToArray());
            comboBoxLogicalOperator.SelectedItem = "and";
            if (CommonVariables.GlobalDictionary.ContainsKey("analytics"))
            {
                Dictionary<string, object> analytics = Json(CommonVariables.GlobalDictionary["analytics"]);
                if (analytics.ContainsKey("interval_config"))
                {
                    Dictionary<string, object> interval = Json(analytics["interval_config"]);
                    if (interval.ContainsKey("dynamic_interval_column"))
                    {
                        radioButtonDynamicInterval.Checked = true;
                        comboBoxDynamicColumn.SelectedItem = interval["dynamic_interval_column"].ToString();
                    }
                    if (interval.ContainsKey("interval_type"))
                    {
                        textBoxIntervalValue.Text = interval["interval_value"].ToString();
                        comboBoxIntervalType.SelectedItem = interval["interval_type"].ToString();
                    }
                }
                if (analytics.ContainsKey("config_data") && CommonVariables.ADV_CONFIG_DATA.Count == 0)
                {
                    Dictionary<string, object> configData = Json(analytics["config_data"]);
                    comboBoxLogicalOperator.SelectedItem = configData["logical_operator"].ToString();
                    foreach (Dictionary<string, object> config in JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(JsonConvert.SerializeObject(configData["configs"])))
                        CommonVariables.ADV_CONFIG_DATA[config["uuid"].ToString()] = config;
                }
            }
            if (CommonVariables.GlobalDictionary.ContainsKey("namespace"))
            {
                Dictionary<string, object> ns = Json(CommonVariables.GlobalDictionary["namespace"]);
                comboBoxNamespaceTable.Text = ns["table"].ToString();
                if (ns.ContainsKey("columns") && CommonVariables.NAMESPACE_COLUMN_DATA.Count == 0)
                    foreach (Dictionary<string, string> column in JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(JsonConvert.SerializeObject(ns["columns"])))
                        CommonVariables.NAMESPACE_COLUMN_DATA[column["name"]] = column;
            }
            loading = false;
            UpdateConfiguration();
        }

        static Dictionary<string, object> Json(object value)
        {
            return JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(value));
        }

        /// <summary>Writes the step's choices into GlobalDictionary and shows the lists.</summary>
        void UpdateConfiguration()
        {
            Dictionary<string, object> analytics = new Dictionary<string, object>();
            Dictionary<string, object> interval = new Dictionary<string, object>();
            if (radioButtonDynamicInterval.Checked && comboBoxDynamicColumn.SelectedIndex != -1)
                interval["dynamic_interval_column"] = comboBoxDynamicColumn.SelectedItem.ToString();
            if (radioButtonFixedInterval.Checked && textBoxIntervalValue.Text != "" && comboBoxIntervalType.SelectedIndex != -1)
            {
                interval["interval_value"] = Convert.ToInt32(textBoxIntervalValue.Text);
                interval["interval_type"] = comboBoxIntervalType.SelectedItem.ToString();
            }
            if (interval.Count > 0)
                analytics["interval_config"] = interval;
            if (CommonVariables.ADV_CONFIG_DATA.Count > 0)
                analytics["config_data"] = new Dictionary<string, object>
                {
                    { "logical_operator", comboBoxLogicalOperator.SelectedItem ?? "and" },
                    { "configs", CommonVariables.ADV_CONFIG_DATA.Values.ToList() },
                };
            CommonVariables.GlobalDictionary["analytics"] = analytics;
            if (comboBoxNamespaceTable.Text.Trim() != "")
                CommonVariables.GlobalDictionary["namespace"] = new Dictionary<string, object>
                {
                    { "table", comboBoxNamespaceTable.Text.Trim() },
                    { "columns", CommonVariables.NAMESPACE_COLUMN_DATA.Values.ToList() },
                };
            else
                CommonVariables.GlobalDictionary.Remove("namespace");

            listBoxAdvConfigs.Items.Clear();
            foreach (Dictionary<string, object> config in CommonVariables.ADV_CONFIG_DATA.Values)
            {
                Dictionary<string, object> data = Json(config["config_data"]);
                listBoxAdvConfigs.Items.Add(config["config_type"].ToString() == "trigger"
                    ? "Trigger: " + data["trigger_column"] + " " + data["trigger_condition"] + " " + string.Join(", ", JsonConvert.DeserializeObject<List<object>>(JsonConvert.SerializeObject(data["values"])))
                    : "On change: " + data["on_change_column"]);
            }
            listBoxNamespaceColumns.Items.Clear();
            foreach (Dictionary<string, string> column in CommonVariables.NAMESPACE_COLUMN_DATA.Values)
                listBoxNamespaceColumns.Items.Add(column["name"] + " (" + column["type"] + ", " + column["property"] + ")");
        }

        private void Interval_Changed(object sender, EventArgs e)
        {
            if (!loading)
                UpdateConfiguration();
        }

        private void textBoxIntervalValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>Opens AdvAnalyticsConfiguration for a new configuration, or for the saved one given.</summary>
        void OpenAdvAnalytics(Dictionary<string, object> config)
        {
            ConditionBuilder.op = "new";
            ConditionBuilder.conditionBuilder.Clear();
            AdvAnalyticsConfiguration analytics = new AdvAnalyticsConfiguration();
            if (config != null)
                analytics.analytics_config = config;
            analytics.ShowDialog();
            UpdateConfiguration();
        }

        private void buttonAddAdvConfig_Click(object sender, EventArgs e)
        {
            OpenAdvAnalytics(null);
        }

        private void buttonEditAdvConfig_Click(object sender, EventArgs e)
        {
            if (listBoxAdvConfigs.SelectedIndex != -1)
                OpenAdvAnalytics(Json(CommonVariables.ADV_CONFIG_DATA.Values.ElementAt(listBoxAdvConfigs.SelectedIndex)));
        }

        private void buttonRemoveAdvConfig_Click(object sender, EventArgs e)
        {
            if (listBoxAdvConfigs.SelectedIndex == -1)
                return;
            CommonVariables.ADV_CONFIG_DATA.Remove(CommonVariables.ADV_CONFIG_DATA.Keys.ElementAt(listBoxAdvConfigs.SelectedIndex));
            UpdateConfiguration();
        }

        private void buttonAddColumn_Click(object sender, EventArgs e)
        {
            new ColumnNameForm().ShowDialog();
            UpdateConfiguration();
        }

        private void buttonRemoveColumn_Click(object sender, EventArgs e)
        {
            if (listBoxNamespaceColumns.SelectedIndex == -1)
                return;
            CommonVariables.NAMESPACE_COLUMN_DATA.Remove(CommonVariables.NAMESPACE_COLUMN_DATA.Keys.ElementAt(listBoxNamespaceColumns.SelectedIndex));
            UpdateConfiguration();
        }
    }
}
