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
    /// The EtherNet/IP (CompactLogix, ControlLogix) connection screen of the connectors home, hosted
    /// through panelEthernetIPConnector: the PLC's address, saved by POST (new) or PUT (update) to
    /// TARGETURL connections/&lt;projectname&gt;/.
    /// </summary>
    public partial class CN_EthernetIP : Form
    {
        /// <summary>
        /// The host's input (connectorname, connector_type; for an update the stored connection
        /// with OperationType) and the body sent to the service.
        /// </summary>
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public string TargetURL = CommonVariables.TARGETURL + "connections";
        public string OperationType = "NEW";
        bool loaded = false;

        public CN_EthernetIP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Centres panel1 in the docked panel, moved up by 50 pixels, as the other connector screens do.
        /// </summary>
        public void ResizeUIComponents()
        {
            panelEthernetIPConnector.Dock = DockStyle.Fill;
            int x = (panelEthernetIPConnector.Width / 2) - (panel1.Width / 2);
            int y = ((panelEthernetIPConnector.Height - 100) / 2) - (panel1.Height / 2);
            panel1.Location = new Point(x, y);
        }

        /// <summary>
        /// On the panel's first paint: an update shows the stored connection, a new one gets a
        /// random name.
        /// </summary>
        private void panelEthernetIPConnector_Paint(object sender, PaintEventArgs e)
        {
            if (loaded) return;
            loaded = true;
            if (Request.ContainsKey("OperationType") && Request["OperationType"].ToString() == "UPDATE")
            {
                OperationType = "UPDATE";
                textBoxProjectName.Text = Request["projectname"].ToString();
                textBoxProjectName.Enabled = false;
                textBoxServerPath.Text = Request["server_path"].ToString();
            }
            else
                textBoxProjectName.Text = CommonFunctions.GetRandomString("ETHERNET_IP_CN");
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // Each empty required field's label turns red, a valid one black.
            labelProjectName.ForeColor = textBoxProjectName.Text == "" ? Color.Red : Color.Black;
            labelServerPath.ForeColor = textBoxServerPath.Text == "" ? Color.Red : Color.Black;
            if (textBoxProjectName.Text == "" || textBoxServerPath.Text == "")
                return;

            Request["projectname"] = textBoxProjectName.Text;
            Request["server_path"] = textBoxServerPath.Text;
            Request["bypass_session"] = true;
            await save_update_connector();
        }

        /// <summary>
        /// POST for a new connection, PUT for an update. Only a reply with "success" true ends the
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
                string url = TargetURL + "/" + Request["projectname"] + "/";
                HttpResponseMessage response = OperationType == "UPDATE" ? await httpAuthClient.PutAsync(url, content) : await httpAuthClient.PostAsync(url, content);
                Dictionary<string, object> respObj = JsonConvert.DeserializeObject<Dictionary<string, object>>(await response.Content.ReadAsStringAsync()) ?? new Dictionary<string, object>();
                panel1.Enabled = true;
                if (response.IsSuccessStatusCode && respObj.ContainsKey("success") && (bool)respObj["success"])
                {
                    MessageBox.Show("Connection details " + action + "d successfully.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CommonVariables.IS_EDIT_MODE_ON = false;
                    CommonVariables.ACTION_COMPLETED = true;
                }
                else
                    MessageBox.Show("Not able to " + action + " connection details." + (respObj.ContainsKey("reason") ? "\n" + respObj["reason"] : ""), "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                panel1.Enabled = true;
                MessageBox.Show("Not able to " + action + " connection details.\n" + ex.Message, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cancel only sets the shared flags; the host acts on them.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;
        }

        private void textBoxProjectName_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonFunctions.RestrictChars(sender, e);
        }
    }
}
