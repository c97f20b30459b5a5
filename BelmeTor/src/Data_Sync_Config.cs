using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The data-sync configuration of one gateway (IP_ADDRESS; GATEWAY_NAME, if given, names it): which
    /// of the data sources offered by TARGETURL data_sync/get_datasources/ are synced from it, and how
    /// often. Save posts them to data_sync/save_config/ as rows keyed like Data_Sync's grid columns.
    /// </summary>
    public partial class Data_Sync_Config : Form
    {
        public string IP_ADDRESS = "";
        public string GATEWAY_NAME = "";

        public Data_Sync_Config()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the gateway and lists the data sources, ticking those already synced from it, with
        /// their interval.
        /// </summary>
        public async void InitializeControls()
        {
            labelGateway.Text = "Gateway: " + (GATEWAY_NAME != "" ? GATEWAY_NAME : IP_ADDRESS);
            textBoxIPAddress.Text = IP_ADDRESS;
            comboBoxIntervalType.SelectedIndex = 0;
            try
            {
                HttpResponseMessage response = await CommonFunctions.GetHTTPAuthClient().GetAsync(CommonVariables.TARGETURL + "data_sync/get_datasources/");
                JObject data = (JObject)JObject.Parse(await response.Content.ReadAsStringAsync())["data"];
                List<JObject> configured = data["config"].OfType<JObject>().Where(c => (string)c["ip_address"] == IP_ADDRESS).ToList();
                foreach (JObject datasource in data["datasources"].OfType<JObject>())
                {
                    string collection = (string)datasource["coll_name"];
                    if (!checkedListBoxDataSources.Items.Contains(collection))
                        checkedListBoxDataSources.Items.Add(collection, configured.Any(c => (string)c["coll_name"] == collection));
                }
                if (configured.Count > 0)
                {
                    numericUpDownInterval.Value = Math.Max(numericUpDownInterval.Minimum, Math.Min(numericUpDownInterval.Maximum, (int)configured[0]["interval"]));
                    if (comboBoxIntervalType.Items.Contains((string)configured[0]["interval_type"]))
                        comboBoxIntervalType.SelectedItem = (string)configured[0]["interval_type"];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to read datasource names.\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            if (textBoxIPAddress.Text == "")
            {
                MessageBox.Show("Input field IP Address cannot be empty. Please enter the gateway's IP Address.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (checkedListBoxDataSources.CheckedItems.Count == 0)
            {
                MessageBox.Show("Select at least one datasource to sync.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            foreach (object collection in checkedListBoxDataSources.CheckedItems)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                row["col_name"] = collection.ToString();
                row["ip_address"] = textBoxIPAddress.Text;
                row["Interval"] = (int)numericUpDownInterval.Value;
                row["interval_type"] = comboBoxIntervalType.Text;
                rows.Add(row);
            }
            JObject jsonObject = new JObject();
            jsonObject.Add("bypass_session", true);
            jsonObject.Add("method", "POST");
            jsonObject.Add("data", JToken.FromObject(rows));
            try
            {
                HttpResponseMessage response = await CommonFunctions.GetHTTPAuthClient().PostAsync(CommonVariables.TARGETURL + "data_sync/save_config/", new StringContent(jsonObject.ToString(), Encoding.UTF8, "application/json"));
                Dictionary<string, object> reply = JsonConvert.DeserializeObject<Dictionary<string, object>>(await response.Content.ReadAsStringAsync()) ?? new Dictionary<string, object>();
                if (response.IsSuccessStatusCode)
                {
                    MessageBox.Show("Data sync configuration saved successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
                else
                    MessageBox.Show("Unable to save the data sync configuration." + (reply.ContainsKey("reason") ? "\n" + reply["reason"] : ""), "Configuration Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save the data sync configuration.\n" + ex.Message, "Configuration Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
