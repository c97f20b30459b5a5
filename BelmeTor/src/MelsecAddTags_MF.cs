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
    /// Dialog for adding or editing one tag of a Melsec Custom project (the twin of Tags, with the
    /// tag's scaling). It posts the tag to TargetURL + "/melsec-add_tags/" and refreshes the parent.
    /// </summary>
    public partial class MelsecAddTags_MF : Form
    {
        MelsecTags_MF ds = null;
        public Dictionary<string, object> MelsecTagRequest = new Dictionary<string, object>();
        public string OperationType = "";
        public string TargetURL = BelmeTor.TARGETURL + "/melsec_MF";
        private static readonly HttpClient Client = new HttpClient();

        public MelsecAddTags_MF(MelsecTags_MF d)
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
        /// Fills the fields from MelsecTagRequest (tagname, tagaddress, tagsize, type, scaling) and
        /// keeps the name as loaded, so the save can tell the service which tag it replaces.
        /// </summary>
        public void UpdateTag(string Operation)
        {
            OperationType = Operation;
            textBoxTagName.Text = MelsecTagRequest["tagname"].ToString();
            textBoxTagAddress.Text = MelsecTagRequest["tagaddress"].ToString();
            textBoxTagSize.Text = MelsecTagRequest["tagsize"].ToString();
            comboBoxType.SelectedItem = MelsecTagRequest["type"].ToString();
            textBoxScaling.Text = MelsecTagRequest["scaling"].ToString();
            MelsecTagRequest["old_tagname"] = MelsecTagRequest["tagname"].ToString();
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (textBoxTagName.Text == "" || textBoxTagAddress.Text == "" || textBoxTagSize.Text == "" || textBoxScaling.Text == "")
                {
                    labelTagName.ForeColor = textBoxTagName.Text == "" ? Color.Red : Color.Black;
                    labelTagAddress.ForeColor = textBoxTagAddress.Text == "" ? Color.Red : Color.Black;
                    labelTagSize.ForeColor = textBoxTagSize.Text == "" ? Color.Red : Color.Black;
                    labelScaling.ForeColor = textBoxScaling.Text == "" ? Color.Red : Color.Black;
                    return;
                }
                // The project comes from the parent's request; the tag's own keys are set here.
                Dictionary<string, object> request = new Dictionary<string, object>(ds.MelsecRequest);
                request["tagname"] = textBoxTagName.Text;
                request["tagaddress"] = textBoxTagAddress.Text;
                request["type"] = comboBoxType.Text;
                request["tagsize"] = int.Parse(textBoxTagSize.Text);
                request["scaling"] = double.Parse(textBoxScaling.Text);
                if (OperationType == "UPDATE")
                {
                    request["index"] = MelsecTagRequest["index"];
                    request["old_tagname"] = MelsecTagRequest["old_tagname"];
                }
                else
                    OperationType = "NEW";
                request["OperationType"] = OperationType;
                string content = JsonConvert.SerializeObject(request, Formatting.Indented);
                HttpResponseMessage response = await Client.PostAsync(TargetURL + "/melsec-add_tags/", new StringContent(content, Encoding.UTF8, "application/json"));
                int index = JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
                if (index > 0)
                {
                    if (OperationType == "UPDATE")
                    {
                        ds.update_Tag_after_edit(request);
                        MelsecTagRequest["old_tagname"] = textBoxTagName.Text;
                    }
                    MessageBox.Show("Melsec tag details saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (index == 0)
                    MessageBox.Show("Melsec tag is already saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Not able to connect Melsec", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ds.LoadTags();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            textBoxTagName.Text = "";
            textBoxTagAddress.Text = "";
        }
    }
}
