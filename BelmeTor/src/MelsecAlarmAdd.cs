using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BelmeTor
{
    /// <summary>
    /// Dialog for adding or editing one alarm of a Melsec Custom project: the tag, the condition on
    /// its value and the alarm text. It posts the alarm to TargetURL + "/melsec-add-alarm/" and
    /// reloads the parent's alarm list.
    /// </summary>
    public partial class MelsecAlarmAdd : Form
    {
        MelsecAlarms ds = null;
        public Dictionary<string, object> MelsecTagRequest = new Dictionary<string, object>();
        public string OperationType = "";
        public string TargetURL = BelmeTor.TARGETURL + "/melsec_MF";
        private static readonly HttpClient Client = new HttpClient();

        public MelsecAlarmAdd(MelsecAlarms d)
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
        /// Fills the fields from MelsecTagRequest (tagname, operator, value, alarmtext); the alarm
        /// keeps its index for the save.
        /// </summary>
        public void UpdateTag(string Operation)
        {
            OperationType = Operation;
            textBoxTagName.Text = MelsecTagRequest["tagname"].ToString();
            comboBoxOperator.SelectedItem = MelsecTagRequest["operator"].ToString();
            textBoxValue.Text = MelsecTagRequest["value"].ToString();
            textBoxAlarmText.Text = MelsecTagRequest["alarmtext"].ToString();
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (textBoxTagName.Text == "" || comboBoxOperator.SelectedIndex == -1 || textBoxValue.Text == "" || textBoxAlarmText.Text == "")
                {
                    labelTagName.ForeColor = textBoxTagName.Text == "" ? Color.Red : Color.Black;
                    labelOperator.ForeColor = comboBoxOperator.SelectedIndex == -1 ? Color.Red : Color.Black;
                    labelValue.ForeColor = textBoxValue.Text == "" ? Color.Red : Color.Black;
                    labelAlarmText.ForeColor = textBoxAlarmText.Text == "" ? Color.Red : Color.Black;
                    return;
                }
                Dictionary<string, object> request = new Dictionary<string, object>();
                request["projectname"] = MelsecTagRequest["projectname"];
                request["tagname"] = textBoxTagName.Text;
                request["operator"] = comboBoxOperator.SelectedItem.ToString();
                request["value"] = textBoxValue.Text;
                request["alarmtext"] = textBoxAlarmText.Text;
                if (OperationType == "UPDATE")
                    request["index"] = MelsecTagRequest["index"];
                else
                    OperationType = "NEW";
                request["OperationType"] = OperationType;
                string content = JsonConvert.SerializeObject(request, Formatting.Indented);
                HttpResponseMessage response = await Client.PostAsync(TargetURL + "/melsec-add-alarm/", new StringContent(content, Encoding.UTF8, "application/json"));
                int index = JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
                if (index > 0)
                    MessageBox.Show("Melsec alarm details saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Unable to save Melsec alarm", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ds.LoadTags();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
