using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Trigger settings of an S7-TCP data source in Triggers mode: the first and an optional second bool
    /// tag (from tag_list) and the edge condition. Save writes them into the parent's triggers_details
    /// (Trigger1, Trigger2, condition), as its sibling S7_TCP_Trigger_Change_Config does for Changed mode.
    /// </summary>
    public partial class S7_TCP_Trigger_Config : Form
    {
        S7_TCP_Metadata ds = null;
        public List<string> tag_list = new List<string>();

        public S7_TCP_Trigger_Config(S7_TCP_Metadata d)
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

        private void S7_TCP_Trigger_Config_Load(object sender, EventArgs e)
        {
            comboBox_Trigger2.Items.Add("none");
            foreach (string item in tag_list)
            {
                comboBox_Trigger1.Items.Add(item);
                comboBox_Trigger2.Items.Add(item);
            }
            if (ds.triggers_details.ContainsKey("Trigger1"))
                comboBox_Trigger1.SelectedItem = ds.triggers_details["Trigger1"].ToString();
            if (ds.triggers_details.ContainsKey("Trigger2"))
                comboBox_Trigger2.SelectedItem = ds.triggers_details["Trigger2"].ToString();
            if (ds.triggers_details.ContainsKey("condition"))
                comboBoxCondition.SelectedItem = ds.triggers_details["condition"].ToString();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (comboBox_Trigger1.SelectedIndex == -1 || comboBoxCondition.SelectedIndex == -1)
            {
                label_Trigger1.ForeColor = comboBox_Trigger1.SelectedIndex == -1 ? Color.Red : Color.Black;
                labelCondition.ForeColor = comboBoxCondition.SelectedIndex == -1 ? Color.Red : Color.Black;
                return;
            }
            ds.triggers_details.Clear();
            ds.triggers_details["Trigger1"] = comboBox_Trigger1.SelectedItem.ToString();
            if (comboBox_Trigger2.SelectedIndex != -1 && comboBox_Trigger2.SelectedItem.ToString() != "none")
                ds.triggers_details["Trigger2"] = comboBox_Trigger2.SelectedItem.ToString();
            ds.triggers_details["condition"] = comboBoxCondition.SelectedItem.ToString();
            MessageBox.Show("Triggeres saved successfully!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
