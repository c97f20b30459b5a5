using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Dialog for the OPC DA data source's triggers: a tag of the data source (tagList), whether its
    /// quality or its value is compared, the condition and the threshold. Save writes them into the
    /// parent's Request["triggers"] as the OPC Classic client reads them (tagName, triggerType 0 quality /
    /// 1 value, condition 0-5 for !=, ==, >, >=, <, <=, thresholdValue); TagRequest["triggers"] holds
    /// the ones saved before.
    /// </summary>
    public partial class OPC_DA_Trigger : Form
    {
        OPC_DA ds = null;
        public List<string> tagList = new List<string>();
        public Dictionary<string, object> TagRequest = new Dictionary<string, object>();

        public OPC_DA_Trigger(OPC_DA d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {
            }
            ds = d;
        }

        private void OPC_DA_Trigger_Load(object sender, EventArgs e)
        {
            comboBoxTag.Items.AddRange(tagList.ToArray());
            if (TagRequest.ContainsKey("triggers"))
                foreach (JToken trigger in JArray.FromObject(TagRequest["triggers"]))
                    listViewTriggers.Items.Add(new ListViewItem(new[] { trigger["tagName"].ToString(),
                        comboBoxTriggerType.Items[(int)trigger["triggerType"]].ToString(), comboBoxCondition.Items[(int)trigger["condition"]].ToString(), trigger["thresholdValue"].ToString() }));
        }

        /// <summary>Adds the trigger to the list; it replaces a trigger of the same tag.</summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (comboBoxTag.SelectedIndex == -1 || comboBoxTriggerType.SelectedIndex == -1 || comboBoxCondition.SelectedIndex == -1 || !double.TryParse(textBoxThreshold.Text, out _))
            {
                labelTag.ForeColor = comboBoxTag.SelectedIndex == -1 ? Color.Red : Color.Black;
                labelTriggerType.ForeColor = comboBoxTriggerType.SelectedIndex == -1 ? Color.Red : Color.Black;
                labelCondition.ForeColor = comboBoxCondition.SelectedIndex == -1 ? Color.Red : Color.Black;
                labelThreshold.ForeColor = double.TryParse(textBoxThreshold.Text, out _) ? Color.Black : Color.Red;
                return;
            }
            foreach (ListViewItem same in listViewTriggers.Items.Cast<ListViewItem>().Where(item => item.Text == comboBoxTag.SelectedItem.ToString()).ToList())
                same.Remove();
            listViewTriggers.Items.Add(new ListViewItem(new[] { comboBoxTag.SelectedItem.ToString(), comboBoxTriggerType.SelectedItem.ToString(), comboBoxCondition.SelectedItem.ToString(), textBoxThreshold.Text }));
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewTriggers.SelectedItems.Cast<ListViewItem>().ToList())
                item.Remove();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            List<Dictionary<string, object>> triggers = new List<Dictionary<string, object>>();
            foreach (ListViewItem item in listViewTriggers.Items)
            {
                Dictionary<string, object> trigger = new Dictionary<string, object>();
                trigger["tagName"] = item.SubItems[0].Text;
                trigger["triggerType"] = comboBoxTriggerType.Items.IndexOf(item.SubItems[1].Text);
                trigger["condition"] = comboBoxCondition.Items.IndexOf(item.SubItems[2].Text);
                trigger["thresholdValue"] = item.SubItems[3].Text;
                triggers.Add(trigger);
            }
            ds.Request["triggers"] = triggers;
            MessageBox.Show("Triggers saved successfully!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
