using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class ModbusRemover : Form
    {
        /// <summary>
        /// One client per dialog, shared by the delete requests and the group reload.
        /// </summary>
        private HttpClient httpClient = new HttpClient();
        /// <summary>
        /// Read once when the dialog is created, so a later change to BelmeTor.TARGETURL does not
        /// reach an open dialog. Each call appends its own route, e.g. "/modbus" + "/get-group/".
        /// </summary>
        public string TargetURL = BelmeTor.TARGETURL + "/modbus";
        /// <summary>
        /// Must be filled by the caller before the dialog loads. "gateways" is required by every
        /// list handler, and a missing key surfaces as an error box. "name" is optional. Each
        /// gateway needs "comm_name", each slave "name", each tag "name"; "slaves" and "data" may
        /// be absent.
        /// </summary>
        public Dictionary<string, object> GROUP = new Dictionary<string, object>();

        public ModbusRemover()
        {
            InitializeComponent();
            // If the icon file is missing or unreadable, the icon set by the designer is kept.
            try { Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico"); } catch { }
        }

        // Tab Index
        // 0 -> Gateway
        // 1 -> Slave
        // 2 -> Tag


        // When Modbus Remover Window is Loaded
        private void ModbusRemover_Load(object sender, EventArgs e)
        {
            // Only the gateway tab is filled here. Tab 0 is already selected at start, so
            // tabControlGroup_SelectedIndexChanged does not fire for it.
            try
            {
                if (GROUP.ContainsKey("name"))
                    textBoxGroupName.Text = GROUP["name"].ToString();

                // For Gateway
                checkedListBoxGatewaysGateways.Items.Clear();
                // The stored value is turned back into JSON text with ToString and parsed again,
                // so it works whether GROUP came from JSON or was built from plain lists.
                List<Dictionary<string, object>> gateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(GROUP["gateways"].ToString());
                foreach (Dictionary<string, object> gateway in gateways)
                {
                    // The same comm_name is listed once even if several gateways carry it.
                    if (!checkedListBoxGatewaysGateways.Items.Contains(gateway["comm_name"].ToString()))
                        checkedListBoxGatewaysGateways.Items.Add(gateway["comm_name"].ToString());
                }
            }
            catch (Exception ex)
            {
                // Any parse or key error stops the fill at that point and leaves the list partly
                // filled.
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // When Combo Box Selection Changed For Slaves
        private void comboBoxSlaves_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                checkedListBoxSlavesGateways.Items.Clear();
                // Lists the gateways that contain a slave with the chosen name. The same slave
                // name under two gateways gives both.
                List<Dictionary<string, object>> gateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(GROUP["gateways"].ToString());
                foreach (Dictionary<string, object> gateway in gateways)
                {
                    if (gateway.ContainsKey("slaves"))
                    {
                        // For Slaves
                        List<Dictionary<string, object>> slaves = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(gateway["slaves"].ToString());
                        foreach (Dictionary<string, object> slave in slaves)
                        {
                            // Part of Selected Slave
                            if (comboBoxSlaves.SelectedItem.ToString() == slave["name"].ToString())
                                if (!checkedListBoxSlavesGateways.Items.Contains(gateway["comm_name"].ToString()))
                                    checkedListBoxSlavesGateways.Items.Add(gateway["comm_name"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // When Combo Box Selection Changed For Tags
        private void comboBoxTags_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Picking a new tag resets both the slave choice and the gateway list, so a delete
                // can't mix a new tag with an old slave.
                comboBoxTagsSlaves.Items.Clear();
                checkedListBoxTagsGateways.Items.Clear();
                List<Dictionary<string, object>> gateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(GROUP["gateways"].ToString());
                foreach (Dictionary<string, object> gateway in gateways)
                {
                    if (gateway.ContainsKey("slaves"))
                    {
                        // For Slaves
                        List<Dictionary<string, object>> slaves = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(gateway["slaves"].ToString());
                        foreach (Dictionary<string, object> slave in slaves)
                        {
                            // For Data
                            if (slave.ContainsKey("data"))
                            {
                                List<Dictionary<string, object>> data = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(slave["data"].ToString());
                                foreach (Dictionary<string, object> tag in data)
                                {
                                    // A slave is listed if any of its data entries has the chosen
                                    // tag name. Several matching tags on one slave still add it
                                    // once.
                                    if (comboBoxTags.SelectedItem.ToString() == tag["name"].ToString())
                                    {
                                        if (!comboBoxTagsSlaves.Items.Contains(slave["name"].ToString()))
                                            comboBoxTagsSlaves.Items.Add(slave["name"].ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // When Combo Box Selection Changed For Tag Slaves
        private void comboBoxTagsSlaves_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clear
                checkedListBoxTagsGateways.Items.Clear();

                List<Dictionary<string, object>> gateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(GROUP["gateways"].ToString());
                foreach (Dictionary<string, object> gateway in gateways)
                {
                    if (gateway.ContainsKey("slaves"))
                    {
                        // For Slaves
                        List<Dictionary<string, object>> slaves = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(gateway["slaves"].ToString());
                        foreach (Dictionary<string, object> slave in slaves)
                        {
                            // Part of Selected Slave
                            if (comboBoxTagsSlaves.SelectedItem.ToString() == slave["name"].ToString())
                                if (!checkedListBoxTagsGateways.Items.Contains(gateway["comm_name"].ToString()))
                                    checkedListBoxTagsGateways.Items.Add(gateway["comm_name"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Fill Lists Based On Selected Tab
        private void tabControlGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // On Select Gateway Tab
                if (tabControlGroup.SelectedTab == tabControlGroup.TabPages[0])
                {
                    checkedListBoxGatewaysGateways.Items.Clear();
                    List<Dictionary<string, object>> gateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(GROUP["gateways"].ToString());
                    foreach (Dictionary<string, object> gateway in gateways)
                    {
                        // Unlike the fill on load, this adds every comm_name without skipping
                        // repeats.
                        checkedListBoxGatewaysGateways.Items.Add(gateway["comm_name"].ToString());
                    }
                }

                // On Slave Tab
                if (tabControlGroup.SelectedTab == tabControlGroup.TabPages[1])
                {
                    // Clearing the combo drops its selection, so the dependent gateway list is
                    // cleared with it.
                    comboBoxSlaves.Items.Clear();
                    checkedListBoxSlavesGateways.Items.Clear();
                    List<Dictionary<string, object>> gateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(GROUP["gateways"].ToString());
                    foreach (Dictionary<string, object> gateway in gateways)
                    {
                        if (gateway.ContainsKey("slaves"))
                        {
                            // For Slaves
                            List<Dictionary<string, object>> slaves = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(gateway["slaves"].ToString());
                            foreach (Dictionary<string, object> slave in slaves)
                            {
                                // Slave names are deduplicated across all gateways; which gateways
                                // hold the slave is worked out when one is picked.
                                if (!comboBoxSlaves.Items.Contains(slave["name"].ToString()))
                                    comboBoxSlaves.Items.Add(slave["name"].ToString());
                            }
                        }
                    }
                }

                // On Tags Tab
                if (tabControlGroup.SelectedTab == tabControlGroup.TabPages[2])
                {
                    comboBoxTags.Items.Clear();
                    comboBoxTagsSlaves.Items.Clear();
                    checkedListBoxTagsGateways.Items.Clear();
                    List<Dictionary<string, object>> gateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(GROUP["gateways"].ToString());
                    foreach (Dictionary<string, object> gateway in gateways)
                    {
                        if (gateway.ContainsKey("slaves"))
                        {
                            // For Slaves
                            List<Dictionary<string, object>> slaves = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(gateway["slaves"].ToString());
                            foreach (Dictionary<string, object> slave in slaves)
                            {
                                // For Data
                                if (slave.ContainsKey("data"))
                                {
                                    List<Dictionary<string, object>> data = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(slave["data"].ToString());
                                    foreach (Dictionary<string, object> tag in data)
                                    {
                                        if (!comboBoxTags.Items.Contains(tag["name"].ToString()))
                                            comboBoxTags.Items.Add(tag["name"].ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // When Delete Slave Button is Clicked
        private async void buttonDeleteSlave_Click(object sender, EventArgs e)
        {
            try
            {
                IDictionary<string, object> request = new Dictionary<string, object>();
                List<string> gateways = new List<string>();

                // Uses the text box, which the user can edit, not GROUP["name"].
                request["group"] = textBoxGroupName.Text;
                request["slave"] = comboBoxSlaves.SelectedItem.ToString();
                // With nothing checked, an empty "gateways" list is still sent.
                foreach (string gateway in checkedListBoxSlavesGateways.CheckedItems)
                {
                    gateways.Add(gateway);
                }
                request["gateways"] = gateways;

                string content = JsonConvert.SerializeObject(request);
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/del-slave-group/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();

                // The reply body must be a bare JSON boolean; anything else throws and is shown as
                // an error. On false nothing is shown and the group is not reloaded.
                bool status = JsonConvert.DeserializeObject<bool>(responseString);

                if (status)
                {
                    MessageBox.Show("Selected Slaves have been deleted.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Not awaited. The modal box above closes first, then the reload runs on its
                    // own and reports its own errors.
                    GetGroupData(textBoxGroupName.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // When Delete Gateway Button is Clicked
        private async void buttonDeleteGateway_Click(object sender, EventArgs e)
        {
            try
            {
                IDictionary<string, object> request = new Dictionary<string, object>();
                List<string> gateways = new List<string>();

                // Only the group and the checked comm_names are sent; the body looks like
                // {"group":"G1","gateways":["gw1","gw2"]}.
                request["group"] = textBoxGroupName.Text;
                foreach (string gateway in checkedListBoxGatewaysGateways.CheckedItems)
                {
                    gateways.Add(gateway);
                }
                request["gateways"] = gateways;

                string content = JsonConvert.SerializeObject(request);
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/del-gateway-group/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();

                bool status = JsonConvert.DeserializeObject<bool>(responseString);

                if (status)
                {
                    MessageBox.Show("Selected Gateways have been deleted.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    GetGroupData(textBoxGroupName.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Get Group Data
        public async void GetGroupData(string groupName)
        {
            try
            {
                IDictionary<string, object> request = new Dictionary<string, object>();
                request["group"] = groupName;

                string content = JsonConvert.SerializeObject(request);
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-group/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();

                Dictionary<string, object> groupDetails = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

                // The reply is accepted only if it names the group currently in the text box. A
                // reply without "name" throws into the catch.
                if (groupDetails["name"].ToString() == textBoxGroupName.Text)
                {
                    // Clear empties the old dictionary object itself, so any other holder of that
                    // reference sees it empty before GROUP points to the new one.
                    GROUP.Clear();
                    GROUP = groupDetails;
                }
                else
                    MessageBox.Show("Unable to fetch Group details", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // When Delete Tag Button is Clicked
        private async void buttonDeleteTag_Click(object sender, EventArgs e)
        {
            try
            {
                IDictionary<string, object> request = new Dictionary<string, object>();
                List<string> gateways = new List<string>();

                request["group"] = textBoxGroupName.Text;
                // A tag and a slave must both be selected, or SelectedItem is null and the catch
                // shows the error.
                request["tag"] = comboBoxTags.SelectedItem.ToString();
                request["slave"] = comboBoxTagsSlaves.SelectedItem.ToString();
                foreach (string gateway in checkedListBoxTagsGateways.CheckedItems)
                {
                    gateways.Add(gateway);
                }
                request["gateways"] = gateways;

                string content = JsonConvert.SerializeObject(request);
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/del-tag-group/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();

                // Same rule as the other deletes: only a JSON true shows the message and reloads
                // the group.
                bool status = JsonConvert.DeserializeObject<bool>(responseString);

                if (status)
                {
                    MessageBox.Show("Selected Slaves have been deleted.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    GetGroupData(textBoxGroupName.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
