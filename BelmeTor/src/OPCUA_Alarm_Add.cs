using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Dialog for adding or editing one alarm of an OPC UA server: a tag of the data source (from
    /// OPCUATagRequest["tag_info"], name and node_id), the condition on its value and the alarm text. The
    /// alarm is written into OPCUATagRequest (tagname, operator, value, alarmtext, node_id, OperationType)
    /// and handed to the parent's list with LoadTags; an edit replaces the row at OPCUATagRequest["index"].
    /// </summary>
    public partial class OPCUA_Alarm_Add : Form
    {
        OPCUA_Alarms ds = null;
        public Dictionary<string, object> OPCUATagRequest = new Dictionary<string, object>();
        public string OperationType = "NEW";

        public OPCUA_Alarm_Add(OPCUA_Alarms d)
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

        /// <summary>
        /// Fills the fields from OPCUATagRequest (operator, value, alarmtext; the tag at load) to edit that alarm.
        /// </summary>
        public void UpdateTag(string Operation)
        {
            OperationType = Operation;
            comboBoxOperator.SelectedItem = OPCUATagRequest["operator"].ToString();
            textBoxValue.Text = OPCUATagRequest["value"].ToString();
            textBoxAlarmText.Text = OPCUATagRequest["alarmtext"].ToString();
        }

        JArray Tags()
        {
            return OPCUATagRequest.ContainsKey("tag_info") ? JArray.FromObject(OPCUATagRequest["tag_info"]) : new JArray();
        }

        private void OPCUA_Alarm_Add_Load(object sender, EventArgs e)
        {
            foreach (JToken tag in Tags())
                comboBoxTagName.Items.Add(tag["name"].ToString());
            if (OperationType == "UPDATE")
                comboBoxTagName.SelectedItem = OPCUATagRequest["tagname"].ToString();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (comboBoxTagName.SelectedIndex == -1 || comboBoxOperator.SelectedIndex == -1 || textBoxValue.Text == "" || textBoxAlarmText.Text == "")
            {
                labelTagName.ForeColor = comboBoxTagName.SelectedIndex == -1 ? Color.Red : Color.Black;
                labelOperator.ForeColor = comboBoxOperator.SelectedIndex == -1 ? Color.Red : Color.Black;
                labelValue.ForeColor = textBoxValue.Text == "" ? Color.Red : Color.Black;
                labelAlarmText.ForeColor = textBoxAlarmText.Text == "" ? Color.Red : Color.Black;
                return;
            }
            string tagname = comboBoxTagName.SelectedItem.ToString();
            OPCUATagRequest["tagname"] = tagname;
            OPCUATagRequest["operator"] = comboBoxOperator.SelectedItem.ToString();
            OPCUATagRequest["value"] = textBoxValue.Text;
            OPCUATagRequest["alarmtext"] = textBoxAlarmText.Text;
            OPCUATagRequest["node_id"] = Tags().First(tag => tag["name"].ToString() == tagname)["node_id"].ToString();
            OPCUATagRequest["OperationType"] = OperationType;
            ds.LoadTags(OPCUATagRequest);
            Close();
        }
    }
}
