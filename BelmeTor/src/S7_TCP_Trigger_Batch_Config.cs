using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Trigger settings of an S7-TCP data source in Batch mode: the default interval, the bool tag that
    /// tells a batch is running (from tag_list_bool) and the number tag that holds the interval (from
    /// tag_list_number). Save writes them into the parent's triggers_details (default_interval,
    /// running_tag, interval_tag), as its sibling S7_TCP_Trigger_Change_Config does for Changed mode.
    /// </summary>
    public partial class S7_TCP_Trigger_Batch_Config : Form
    {
        S7_TCP_Metadata ds = null;
        public List<string> tag_list_bool = new List<string>();
        public List<string> tag_list_number = new List<string>();

        public S7_TCP_Trigger_Batch_Config(S7_TCP_Metadata d)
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

        private void S7_TCP_Trigger_Batch_Config_Load(object sender, EventArgs e)
        {
            comboBoxRunningTag.Items.AddRange(tag_list_bool.ToArray());
            comboBoxIntervalTag.Items.AddRange(tag_list_number.ToArray());
            if (ds.triggers_details.ContainsKey("default_interval"))
                textBoxDefaultInterval.Text = ds.triggers_details["default_interval"].ToString();
            if (ds.triggers_details.ContainsKey("running_tag"))
                comboBoxRunningTag.SelectedItem = ds.triggers_details["running_tag"].ToString();
            if (ds.triggers_details.ContainsKey("interval_tag"))
                comboBoxIntervalTag.SelectedItem = ds.triggers_details["interval_tag"].ToString();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(textBoxDefaultInterval.Text, out int interval) || comboBoxRunningTag.SelectedIndex == -1 || comboBoxIntervalTag.SelectedIndex == -1)
            {
                labelDefaultInterval.ForeColor = int.TryParse(textBoxDefaultInterval.Text, out _) ? Color.Black : Color.Red;
                labelRunningTag.ForeColor = comboBoxRunningTag.SelectedIndex == -1 ? Color.Red : Color.Black;
                labelIntervalTag.ForeColor = comboBoxIntervalTag.SelectedIndex == -1 ? Color.Red : Color.Black;
                return;
            }
            ds.triggers_details.Clear();
            ds.triggers_details["default_interval"] = interval;
            ds.triggers_details["running_tag"] = comboBoxRunningTag.SelectedItem.ToString();
            ds.triggers_details["interval_tag"] = comboBoxIntervalTag.SelectedItem.ToString();
            MessageBox.Show("Triggeres saved successfully!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
