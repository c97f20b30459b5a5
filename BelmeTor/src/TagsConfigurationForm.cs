using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Step 1 of the data-source wizard (DataSourceConfigurationForm): the data source's name and type, and its tags.
    /// Browse/Add Tags opens the tag-selection screen of the connection's type (TC_OPCUA, TC_OPCDA, TC_WINCC, TC_MQTT,
    /// TC_Modbus), which adds to CommonVariables.SELECTED_TAGS; the grid shows those tags and sets each one's type and
    /// property (e.g. the sort column). Everything is kept in CommonVariables at once, where the wizard reads it.
    /// </summary>
    public partial class TagsConfigurationForm : Form
    {
        bool loading;

        public TagsConfigurationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the step from the wizard's state: the connection of the chosen connector, and when a saved data
        /// source is edited its name, type and source details (the first time only; Back keeps what was changed).
        /// </summary>
        public void InitializeTagsHomeScreen()
        {
            loading = true;
            toolTip1.SetToolTip(buttonBrowseTags, ToolTipText.GetToolTip("tag_config1"));
            foreach (Dictionary<string, dynamic> connection in CommonVariables.CONNECTOR_DETAILS)
            {
                if (connection["name"].ToString() == CommonVariables.SELETCED_CONNECTOR_NAME)
                {
                    CommonVariables.SELECTED_CONNECTION_OBJ = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(connection));
                    CommonVariables.SELECTED_CONNECTION_OBJ.Remove("metadata");
                }
            }
            if (CommonVariables.IS_EDIT_OPERATION && CommonVariables.DATASOURCE_NAME == "")
            {
                Dictionary<string, object> saved = CommonVariables.EditGlobalDictionary;
                CommonVariables.DATASOURCE_NAME = saved["table"].ToString();
                CommonVariables.DATASOURCE_TYPE = saved["type"].ToString();
                if (saved.ContainsKey("topic_list"))
                    CommonVariables.MQTT_INFO["TOPIC_LIST"] = JsonConvert.DeserializeObject<List<string>>(JsonConvert.SerializeObject(saved["topic_list"]));
                if (saved.ContainsKey("db_table"))
                    CommonVariables.SELECTED_TABLE_NAME = saved["db_table"].ToString();
                if (saved.ContainsKey("server_path"))
                    CommonVariables.SQL_SERVER_PATH = saved["server_path"].ToString();
                if (saved.ContainsKey("topic"))
                    CommonVariables.TOPIC_NAME = saved["topic"].ToString();
            }
            labelTitle.Text = "Tags Configuration : " + CommonVariables.SELETCED_CONNECTOR_NAME + " (" + CommonVariables.SELETCED_CONNECTOR_TYPE + ")";
            textBoxDataSourceName.Text = CommonVariables.DATASOURCE_NAME;
            textBoxDataSourceName.Enabled = !CommonVariables.IS_EDIT_OPERATION;
            comboBoxDataSourceType.SelectedItem = CommonVariables.DATASOURCE_TYPE;
            labelTopic.Visible = textBoxTopicName.Visible = CommonVariables.EXPORT_CONNECTOR_LIST.Contains(CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower());
            textBoxTopicName.Text = CommonVariables.TOPIC_NAME;
            if (Common.properties_datasource.DataSource == null)
                common.read_properties(CommonVariables.SELETCED_CONNECTOR_TYPE);
            loading = false;
            ShowTags();
        }

        /// <summary>The selected tags, one row each; the property list offers the known properties and those in use.</summary>
        void ShowTags()
        {
            loading = true;
            columnProperty.Items.Clear();
            foreach (string property in ((IEnumerable<string>)Common.properties_datasource.DataSource).Concat(CommonVariables.SELECTED_TAGS.Values.Select(tag => tag["property"])).Distinct())
                columnProperty.Items.Add(property);
            dataGridViewTags.Rows.Clear();
            foreach (KeyValuePair<string, Dictionary<string, string>> tag in CommonVariables.SELECTED_TAGS)
                dataGridViewTags.Rows.Add(tag.Key, tag.Value["type"], tag.Value["property"]);
            labelTagCount.Text = "Tags added : " + CommonVariables.SELECTED_TAGS.Count;
            loading = false;
        }

        private void textBoxDataSourceName_TextChanged(object sender, EventArgs e)
        {
            if (!loading)
                CommonVariables.DATASOURCE_NAME = textBoxDataSourceName.Text;
        }

        private void textBoxDataSourceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonFunctions.RestrictChars(sender, e);
        }

        private void comboBoxDataSourceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading && comboBoxDataSourceType.SelectedIndex != -1)
                CommonVariables.DATASOURCE_TYPE = comboBoxDataSourceType.SelectedItem.ToString();
        }

        private void textBoxTopicName_TextChanged(object sender, EventArgs e)
        {
            if (!loading)
                CommonVariables.TOPIC_NAME = textBoxTopicName.Text;
        }

        /// <summary>Opens the tag-selection screen of the connection's type as a dialog, then shows the tags.</summary>
        private void buttonBrowseTags_Click(object sender, EventArgs e)
        {
            Form tagSelection;
            switch (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower())
            {
                case "opc_ua":
                    tagSelection = new TC_OPCUA { OPCUARequest = CommonVariables.SELECTED_CONNECTION_OBJ };
                    break;
                case "opc-da-new":
                    tagSelection = new TC_OPCDA { ConnectionObj = CommonVariables.SELECTED_CONNECTION_OBJ };
                    break;
                case "wincc-sql":
                    tagSelection = new TC_WINCC { SQLRequest = CommonVariables.SELECTED_CONNECTION_OBJ };
                    break;
                case "mqtt":
                    tagSelection = new TC_MQTT { ConnectionObj = CommonVariables.SELECTED_CONNECTION_OBJ };
                    break;
                case "modbus":
                    tagSelection = new TC_Modbus();
                    break;
                default:
                    CommonFunctions.DisplayMessage("", "Coming_Soon", "Coming_Soon", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
            }
            tagSelection.ShowDialog();
            ShowTags();
        }

        private void buttonRemoveTags_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewTags.SelectedRows)
                CommonVariables.SELECTED_TAGS.Remove(row.Cells[columnName.Index].Value.ToString());
            ShowTags();
        }

        /// <summary>A changed type or property goes straight into the tag's entry in SELECTED_TAGS.</summary>
        private void dataGridViewTags_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (loading || e.RowIndex < 0)
                return;
            DataGridViewRow row = dataGridViewTags.Rows[e.RowIndex];
            Dictionary<string, string> tag = CommonVariables.SELECTED_TAGS[row.Cells[columnName.Index].Value.ToString()];
            tag[e.ColumnIndex == columnType.Index ? "type" : "property"] = Convert.ToString(row.Cells[e.ColumnIndex].Value);
        }

        private void dataGridViewTags_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewTags.IsCurrentCellDirty)
                dataGridViewTags.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
