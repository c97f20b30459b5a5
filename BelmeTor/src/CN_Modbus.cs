using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Modbus gateway screen: hosted through panelModbusConnector by the connectors home, or
    /// shown as a dialog by device management and data sync (CLOSE_AFTER_COMPLETION). It saves the
    /// gateway's address by POST (new) or PUT (update) to TARGETURL connections/&lt;gateway_name&gt;/.
    /// </summary>
    public partial class CN_Modbus : Form
    {
        /// <summary>
        /// The dialog closes itself once saved or cancelled.
        /// </summary>
        public bool CLOSE_AFTER_COMPLETION = false;
        /// <summary>
        /// The host's input (connectorname, connector_type, source, OperationType, gateway_name)
        /// and the body sent to the service.
        /// </summary>
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public string TargetURL = CommonVariables.TARGETURL + "connections";
        public string OperationType = "NEW";
        bool loaded = false;

        public CN_Modbus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Centres panel1 in the docked panel, moved up by 50 pixels, as the other connector screens do.
        /// </summary>
        public void ResizeUIComponents()
        {
            panelModbusConnector.Dock = DockStyle.Fill;
            int x = (panelModbusConnector.Width / 2) - (panel1.Width / 2);
            int y = ((panelModbusConnector.Height - 100) / 2) - (panel1.Height / 2);
            panel1.Location = new Point(x, y);
        }

        /// <summary>
        /// On the panel's first paint: an update reads the stored gateway by its name and shows it,
        /// a new one gets a random name and the Modbus TCP defaults.
        /// </summary>
        private async void panelModbusConnector_Paint(object sender, PaintEventArgs e)
        {
            if (loaded) return;
            loaded = true;
            try
            {
                if (Request.ContainsKey("OperationType") && Request["OperationType"].ToString() == "UPDATE")
                {
                    OperationType = "UPDATE";
                    HttpResponseMessage response = await CommonFunctions.GetHTTPAuthClient().GetAsync(TargetURL + "/" + Request["gateway_name"] + "/");
                    foreach (var item in JsonConvert.DeserializeObject<Dictionary<string, object>>(await response.Content.ReadAsStringAsync()))
                        if (!Request.ContainsKey(item.Key)) Request[item.Key] = item.Value;
                    textBoxGatewayName.Text = Request["gateway_name"].ToString();
                    textBoxGatewayName.Enabled = false;
                    textBoxIPAddress.Text = Request["ip_address"].ToString();
                    textBoxPort.Text = Request["port"].ToString();
                    textBoxTimeout.Text = Request["timeout"].ToString();
                }
                else
                {
                    textBoxGatewayName.Text = CommonFunctions.GetRandomString("MODBUS_GW");
                    textBoxPort.Text = "502";
                    textBoxTimeout.Text = "1";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Not able to load gateway details.\n" + ex.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // Each empty or non-numeric field's label turns red, a valid one black.
            int port, timeout;
            bool portValid = int.TryParse(textBoxPort.Text, out port), timeoutValid = int.TryParse(textBoxTimeout.Text, out timeout);
            labelGatewayName.ForeColor = textBoxGatewayName.Text == "" ? Color.Red : Color.Black;
            labelIPAddress.ForeColor = textBoxIPAddress.Text == "" ? Color.Red : Color.Black;
            labelPort.ForeColor = portValid ? Color.Black : Color.Red;
            labelTimeout.ForeColor = timeoutValid ? Color.Black : Color.Red;
            if (textBoxGatewayName.Text == "" || textBoxIPAddress.Text == "" || !portValid || !timeoutValid)
                return;

            Request["gateway_name"] = textBoxGatewayName.Text;
            Request["ip_address"] = textBoxIPAddress.Text;
            Request["port"] = port;
            Request["timeout"] = timeout;
            Request["bypass_session"] = true;
            await save_update_connector();
        }

        /// <summary>
        /// POST for a new gateway, PUT for an update. Only a reply with "success" true ends the
        /// screen; otherwise its "reason" is shown and the screen stays open for another try.
        /// </summary>
        public async Task save_update_connector()
        {
            string action = OperationType == "UPDATE" ? "update" : "save";
            panel1.Enabled = false;
            try
            {
                HttpClient httpAuthClient = CommonFunctions.GetHTTPAuthClient();
                StringContent content = new StringContent(JsonConvert.SerializeObject(Request, Formatting.Indented), Encoding.UTF8, "application/json");
                string url = TargetURL + "/" + Request["gateway_name"] + "/";
                HttpResponseMessage response = OperationType == "UPDATE" ? await httpAuthClient.PutAsync(url, content) : await httpAuthClient.PostAsync(url, content);
                Dictionary<string, object> respObj = JsonConvert.DeserializeObject<Dictionary<string, object>>(await response.Content.ReadAsStringAsync()) ?? new Dictionary<string, object>();
                panel1.Enabled = true;
                if (response.IsSuccessStatusCode && respObj.ContainsKey("success") && (bool)respObj["success"])
                {
                    MessageBox.Show("Gateway details " + action + "d successfully.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    button1_Click(this, EventArgs.Empty);
                }
                else
                    MessageBox.Show("Not able to " + action + " gateway details." + (respObj.ContainsKey("reason") ? "\n" + respObj["reason"] : ""), "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                panel1.Enabled = true;
                MessageBox.Show("Not able to " + action + " gateway details.\n" + ex.Message, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cancel (and a save) sets the shared flags the host waits for, and closes the dialog.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;
            if (CLOSE_AFTER_COMPLETION) Close();
        }

        private void textBoxGatewayName_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonFunctions.RestrictChars(sender, e);
        }
    }
}
