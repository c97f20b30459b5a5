using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Modbus device screen of device management ("Device as Datasource"): a device of the gateway
    /// GATEWAY_NAME (its name, device type, slave id, polling interval, which names are appended to its
    /// tags, and its tag mapping). A new device is saved by POST to TARGETURL
    /// modbus/device-datasources/, an update (operationtype "update") by PUT to
    /// .../device-datasources/&lt;DS_ID&gt;/. The saved device, with the id the service gave it, is left
    /// in CommonVariables.DEVICE_REQUEST; closing the screen sets ACTION_COMPLETED, which the host waits for.
    /// </summary>
    public partial class ModbusSlaveMinimum : Form
    {
        public string GATEWAY_NAME = "";
        public string operationtype = "";
        public string DS_ID = "";
        public string SELECTED_DEVICE = "";
        public int SLAVE_ID = 1;
        public bool APPEND_SLAVE_ID;
        public bool APPEND_GATEWAY;
        public bool APPEND_BOTH;
        public string DEVICE_NAME = "";
        public int INTERVAL = 1;
        public Dictionary<string, string> TAG_MAPPING = new Dictionary<string, string>();

        public ModbusSlaveMinimum()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts a new device: nothing saved yet in DEVICE_REQUEST.
        /// </summary>
        public void InitializeControls()
        {
            CommonVariables.DEVICE_REQUEST = new Dictionary<string, object>();
        }

        /// <summary>
        /// Shows the fields (an update's device, or a new one's defaults) and offers the device types
        /// of the smart templates the service holds.
        /// </summary>
        private async void ModbusSlaveMinimum_Load(object sender, EventArgs e)
        {
            labelGateway.Text = "Gateway: " + GATEWAY_NAME;
            textBoxDeviceName.Text = DEVICE_NAME;
            comboBoxDeviceType.Text = SELECTED_DEVICE;
            numericUpDownSlaveId.Value = Math.Max(numericUpDownSlaveId.Minimum, Math.Min(numericUpDownSlaveId.Maximum, SLAVE_ID));
            numericUpDownInterval.Value = Math.Max(numericUpDownInterval.Minimum, Math.Min(numericUpDownInterval.Maximum, INTERVAL));
            checkBoxAppendSlaveId.Checked = APPEND_SLAVE_ID;
            checkBoxAppendGateway.Checked = APPEND_GATEWAY;
            checkBoxAppendBoth.Checked = APPEND_BOTH;
            foreach (KeyValuePair<string, string> mapping in TAG_MAPPING)
                dataGridViewTagMapping.Rows.Add(mapping.Key, mapping.Value);
            try
            {
                HttpResponseMessage response = await CommonFunctions.GetHTTPAuthClient().GetAsync(CommonVariables.TARGETURL + "smart/device_type/");
                if (response.IsSuccessStatusCode)
                    foreach (string deviceType in JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(await response.Content.ReadAsStringAsync())["device_list"])
                        comboBoxDeviceType.Items.Add(deviceType);
            }
            catch (Exception)
            {
                // Without the list the device type is typed in.
            }
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            if (textBoxDeviceName.Text == "")
            {
                MessageBox.Show("Input field Device Name cannot be empty. Please enter Device Name.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (comboBoxDeviceType.Text == "")
            {
                MessageBox.Show("Input field Device Type cannot be empty. Please select or enter the Device Type.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Dictionary<string, string> tagMapping = new Dictionary<string, string>();
            foreach (DataGridViewRow row in dataGridViewTagMapping.Rows)
                if (!row.IsNewRow && row.Cells[0].Value != null && row.Cells[0].Value.ToString() != "")
                    tagMapping[row.Cells[0].Value.ToString()] = row.Cells[1].Value?.ToString() ?? "";

            Dictionary<string, object> request = new Dictionary<string, object>();
            request["bypass_session"] = true;
            request["connection_name"] = GATEWAY_NAME;
            request["device_name"] = textBoxDeviceName.Text;
            request["device_type"] = comboBoxDeviceType.Text;
            request["slave_id"] = (int)numericUpDownSlaveId.Value;
            request["interval"] = (int)numericUpDownInterval.Value;
            request["append_slave_id"] = checkBoxAppendSlaveId.Checked;
            request["append_gateway"] = checkBoxAppendGateway.Checked;
            request["append_both"] = checkBoxAppendBoth.Checked;
            request["tag_mapping"] = tagMapping;

            panelDevice.Enabled = false;
            try
            {
                StringContent content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                string url = CommonVariables.TARGETURL + "modbus/device-datasources/";
                HttpResponseMessage response = operationtype == "update"
                    ? await CommonFunctions.GetHTTPAuthClient().PutAsync(url + DS_ID + "/", content)
                    : await CommonFunctions.GetHTTPAuthClient().PostAsync(url, content);
                Dictionary<string, object> reply = JsonConvert.DeserializeObject<Dictionary<string, object>>(await response.Content.ReadAsStringAsync()) ?? new Dictionary<string, object>();
                panelDevice.Enabled = true;
                if (response.IsSuccessStatusCode)
                {
                    request["id"] = reply.ContainsKey("id") ? reply["id"] : DS_ID;
                    CommonVariables.DEVICE_REQUEST = request;
                    MessageBox.Show("Device " + (operationtype == "update" ? "updated" : "saved") + " successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
                else
                    MessageBox.Show("Couldn't save the device." + (reply.ContainsKey("reason") ? "\n" + reply["reason"] : ""), "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                panelDevice.Enabled = true;
                MessageBox.Show("Couldn't save the device.\n" + ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// However the screen closes, the host waiting on ACTION_COMPLETED goes on.
        /// </summary>
        private void ModbusSlaveMinimum_FormClosed(object sender, FormClosedEventArgs e)
        {
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;
        }
    }
}
