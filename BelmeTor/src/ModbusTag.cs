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
    /// Dialog for adding or editing one register tag of the Modbus driver; button text "ADD" or
    /// "EDIT" selects the operation posted to TargetURL + "/add-edit-del-tag/".
    /// </summary>
    public partial class ModbusTag : Form
    {
        public string strSlaveDataName
        {
            get { return textBoxSlaveDataName.Text; }
            set { textBoxSlaveDataName.Text = value; }
        }
        public string strSlaveDataRegisterAddress
        {
            get { return textBoxSlaveDataRegisterAddress.Text; }
            set { textBoxSlaveDataRegisterAddress.Text = value; }
        }
        public string strSlaveDataSize
        {
            get { return textBoxSlaveDataSize.Text; }
            set { textBoxSlaveDataSize.Text = value; }
        }
        public string strSlaveDataMultiFactor
        {
            get { return textBoxSlaveDataMulitFactor.Text; }
            set { textBoxSlaveDataMulitFactor.Text = value; }
        }
        public string index = null;
        public string TargetURL = BelmeTor.TARGETURL + "/modbus";

        public ModbusTag()
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch
            {
            }
        }

        private async void buttonAddTag_Click(object sender, EventArgs e)
        {
            try
            {
                if (strSlaveDataName == "" || strSlaveDataRegisterAddress == "" || comboBoxSlaveDataType.SelectedIndex == -1 || comboBoxSlaveDataEndian.SelectedIndex == -1 || comboBoxSlaveDataByteswap.SelectedIndex == -1
                    || comboBoxSlaveDataFunctionCall.SelectedIndex == -1 || strSlaveDataSize == "" || strSlaveDataMultiFactor == ""
                    || textBoxSlaveDataScale1.Text == "" || textBoxSlaveDataScale2.Text == "" || textBoxSlaveDataScale3.Text == "" || textBoxSlaveDataScale4.Text == "")
                {
                    labelDataName.ForeColor = strSlaveDataName == "" ? Color.Red : Color.FromArgb(64, 64, 64);
                    labelDataAddress.ForeColor = strSlaveDataRegisterAddress == "" ? Color.Red : Color.FromArgb(64, 64, 64);
                    labelDataTType.ForeColor = comboBoxSlaveDataType.SelectedIndex == -1 ? Color.Red : Color.FromArgb(64, 64, 64);
                    labelDataTEndian.ForeColor = comboBoxSlaveDataEndian.SelectedIndex == -1 ? Color.Red : Color.FromArgb(64, 64, 64);
                    labelDataTByteSwap.ForeColor = comboBoxSlaveDataByteswap.SelectedIndex == -1 ? Color.Red : Color.FromArgb(64, 64, 64);
                    labelDataFunctionCall.ForeColor = comboBoxSlaveDataFunctionCall.SelectedIndex == -1 ? Color.Red : Color.FromArgb(64, 64, 64);
                    labelDataSize.ForeColor = strSlaveDataSize == "" ? Color.Red : Color.FromArgb(64, 64, 64);
                    labelDataMultFactor.ForeColor = strSlaveDataMultiFactor == "" ? Color.Red : Color.FromArgb(64, 64, 64);
                    labelDataScaling.ForeColor = textBoxSlaveDataScale1.Text == "" || textBoxSlaveDataScale2.Text == "" || textBoxSlaveDataScale3.Text == "" || textBoxSlaveDataScale4.Text == "" ? Color.Red : Color.FromArgb(64, 64, 64);
                    return;
                }
                // Byteswap "1" turns the word order against the endian, as the editor reads it back.
                string wordorder = (comboBoxSlaveDataEndian.SelectedItem.ToString() == "big") == (comboBoxSlaveDataByteswap.SelectedItem.ToString() == "0") ? "big" : "little";
                Dictionary<string, object> request = new Dictionary<string, object>();
                request["name"] = strSlaveDataName;
                request["register_address"] = int.Parse(strSlaveDataRegisterAddress);
                request["size"] = int.Parse(strSlaveDataSize);
                request["function_call"] = int.Parse(comboBoxSlaveDataFunctionCall.SelectedItem.ToString());
                request["data_type"] = new Dictionary<string, string>() { { "type", comboBoxSlaveDataType.SelectedItem.ToString() }, { "endian", comboBoxSlaveDataEndian.SelectedItem.ToString() }, { "wordorder", wordorder } };
                request["multiplication_factor"] = float.Parse(strSlaveDataMultiFactor);
                request["scaling"] = new float[] { float.Parse(textBoxSlaveDataScale1.Text), float.Parse(textBoxSlaveDataScale2.Text), float.Parse(textBoxSlaveDataScale3.Text), float.Parse(textBoxSlaveDataScale4.Text) };
                if (buttonAddTag.Text == "ADD") request["ops"] = "add";
                if (buttonAddTag.Text == "EDIT")
                {
                    request["index"] = int.Parse(index);
                    request["ops"] = "edit";
                }
                string json = JsonConvert.SerializeObject(request, Formatting.None);
                HttpResponseMessage response = await new HttpClient().PostAsync(TargetURL + "/add-edit-del-tag/", new StringContent(json, Encoding.UTF8, "application/json"));
                string output = JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
                if (output == "present")
                    MessageBox.Show("Tag " + strSlaveDataName + " already present.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Tag " + strSlaveDataName + " saved.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The size is the number of 16-bit registers the type takes, as the group editor sets it.
        /// </summary>
        private void comboBoxSlaveDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxSlaveDataType.SelectedItem.ToString())
            {
                case "float64": strSlaveDataSize = "4"; break;
                case "float32": case "int32": case "uint32": strSlaveDataSize = "2"; break;
                default: strSlaveDataSize = "1"; break;
            }
        }
    }
}
