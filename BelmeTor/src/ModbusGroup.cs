/*
 * Builds a Modbus collection group on a server in stages, from gateway, slave and tag lists that
 * the caller puts in ALLGATEWAYS, ALLSLAVES and ALLTAGS before showing the dialog. Creating the
 * group posts the checked gateways and reloads the group's gateways into ADDEDGATEWAYS. Adding
 * slaves posts the checked slaves for one gateway, and adding tags posts the checked tags for one
 * gateway and slave. Each step sends JSON to an endpoint under TargetURL and reads back a JSON
 * bool or list; finishing one stage enables the next group box, so the stages run in that order.
 * The tree view mirrors what was added as group, gateway, slave and tag levels. Closing with a
 * non-empty name posts the group metadata and ends python processes running the driver script.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;

namespace BelmeTor
{
    public partial class ModbusGroup : Form
    {
        /// <summary>
        /// Every request below takes the group name from this property, which reads and writes the
        /// name text box directly, so the control is the only store of the name.
        /// </summary>
        public string strGroupName
        {
            get { return textBoxGroupName.Text; }
            set { textBoxGroupName.Text = value; }
        }

        public Dictionary<string, object> GroupInfo = new Dictionary<string, object>();

        /// <summary>
        /// Each entry must have a "name" key, because Load shows entry["name"] in the check lists.
        /// Gateways also need "index" when a group is created, and every slave needs "trigger" when
        /// slaves are added.
        /// </summary>
        public List<Dictionary<string, object>> ALLGATEWAYS = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> ALLSLAVES = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> ALLTAGS = new List<Dictionary<string, object>>();

        /// <summary>
        /// Set once when the dialog is built from BelmeTor.TARGETURL. A later change to that value
        /// does not reach an open dialog.
        /// </summary>
        public string TargetURL = BelmeTor.TARGETURL + "/modbus";

        /// <summary>
        /// These working lists are rebuilt by the stage handlers: gateways by create group, slaves
        /// by add slaves and tags by add tags. ADDEDGATEWAYS is replaced only by the create group
        /// handler, so it holds the server's gateway list as it stood at that moment.
        /// </summary>
        List<Dictionary<string, object>> SELECTEDGATEWAYS = new List<Dictionary<string, object>>();
        List<Dictionary<string, object>> SELECTEDSLAVES = new List<Dictionary<string, object>>();
        List<Dictionary<string, object>> SELECTEDTAGS = new List<Dictionary<string, object>>();
        List<Dictionary<string, object>> ADDEDGATEWAYS = new List<Dictionary<string, object>>();

        /// <summary>
        /// If the caller fills GROUP with "name", "type" and "gateways" before loading, Load
        /// restores those values for editing. The create handler later writes name, type and
        /// gateways back into it.
        /// </summary>
        public Dictionary<string, object> GROUP = new Dictionary<string, object>();

        /// <summary>
        /// One client serves every request this dialog makes.
        /// </summary>
        HttpClient httpClient = new HttpClient();

        public ModbusGroup()
        {
            InitializeComponent();
            try
            {
                // Loads icon.ico from the start-up folder. A missing or unreadable file is
                // ignored, and the icon that InitializeComponent set from resources stays.
                this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
        }

        /// <summary>
        /// Load disables the slave and tag stages and refills the three check lists from the
        /// caller's lists. For an existing group it also restores the name and type and checks the
        /// gateways the group already has. Any failure, such as a list entry without "name", is
        /// shown in a message box and leaves the form partly filled.
        /// </summary>
        private void ModbusGroup_Load(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < checkedListBoxGatewaysList.Items.Count; i++)
                    checkedListBoxGatewaysList.SetItemChecked(i, false);

                this.groupBox3.Enabled = false;
                this.groupBox2.Enabled = false;
                // Index 3 is "Archive", the fourth of the designer's items (Alarm, Batch, CEL,
                // Archive). It is only the default; a restored group's type replaces it below.
                this.comboBoxCollectionType.SelectedIndex = 3;

                checkedListBoxGatewaysList.Items.Clear();
                foreach (var gateway in ALLGATEWAYS)
                {
                    checkedListBoxGatewaysList.Items.Add(gateway["name"].ToString());
                }

                checkedListBoxSlavesList.Items.Clear();
                foreach (var slave in ALLSLAVES)
                {
                    checkedListBoxSlavesList.Items.Add(slave["name"].ToString());
                }

                checkedListBoxTagsList.Items.Clear();
                foreach (var tag in ALLTAGS)
                {
                    checkedListBoxTagsList.Items.Add(tag["name"].ToString());
                }

                // In edit mode GROUP must also hold "type" and "gateways". A missing key throws
                // KeyNotFoundException, which lands in the catch.
                if (GROUP.ContainsKey("name"))
                {
                    textBoxGroupName.Text = GROUP["name"].ToString();
                    // IndexOf gives -1 for a type missing from the list, and SelectedIndex -1
                    // leaves nothing selected.
                    comboBoxCollectionType.SelectedIndex = comboBoxCollectionType.Items.IndexOf(GROUP["type"].ToString());

                    // The text form of the stored gateways is parsed as a JSON array. Each entry's
                    // "comm_name" is compared with the list text, so a stored {"comm_name":"GW1"}
                    // checks the item "GW1".
                    var GroupGateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(GROUP["gateways"].ToString());

                    foreach (var gateway in GroupGateways)
                    {
                        for (int i = 0; i < checkedListBoxGatewaysList.Items.Count; i++)
                        {
                            if (checkedListBoxGatewaysList.Items[i].ToString() == gateway["comm_name"].ToString())
                            {
                                checkedListBoxGatewaysList.SetItemChecked(i, true);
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
        
        /// <summary>
        /// Adds to the tree every combination of the current checks: each checked gateway under the
        /// group, each checked slave under every gateway, and each checked tag under every slave.
        /// With 2 gateways, 3 slaves and 1 tag this gives 2, 6 and 6 nodes on those levels. Each
        /// path is passed after its parent's path, so the parent exists before the child is looked
        /// up.
        /// </summary>
        private void buttonView_Click(object sender, EventArgs e)
        {
            try
            {
                
                AddTreeNodes(new string[] { strGroupName});
                foreach (string gateway in checkedListBoxGatewaysList.CheckedItems)
                {
                    AddTreeNodes(new string[] { strGroupName, gateway });
                    foreach(string slave in checkedListBoxSlavesList.CheckedItems)
                    {
                        AddTreeNodes(new string[] { strGroupName, gateway, slave });
                        foreach (string tag in checkedListBoxTagsList.CheckedItems)
                        {
                            AddTreeNodes(new string[] { strGroupName, gateway, slave , tag });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Walks each root node of the tree depth first through TraverseNodes.
        /// </summary>
        public void CreateModbusGroup()
        {
            try
            {
                TreeNodeCollection nodes = treeViewCurrentSelection.Nodes;
                foreach (TreeNode n in nodes)
                    TraverseNodes(n);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Visits the tree in pre-order and shows each node's text and Level (0 group, 1 gateway, 2
        /// slave, 3 tag) before its children. Each call has its own try block, so an error in one
        /// subtree is reported and its siblings are still visited.
        /// </summary>
        public void TraverseNodes(TreeNode node)
        {
            try
            {
                MessageBox.Show(node.Text + " " + node.Level.ToString());

                foreach (TreeNode childNode in node.Nodes)
                {
                    TraverseNodes(childNode);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// The path lists names from the group down, with 1 to 4 elements. Only the last element is
        /// added, using its name as both key and text, and only when that key is not already there,
        /// so repeated calls add no duplicates. The key lookups return null for a missing parent,
        /// which raises a NullReferenceException that this method's catch shows. Any other path
        /// length does nothing. For example, {"G","GW1","S1"} adds S1 under G and then GW1.
        /// </summary>
        public void AddTreeNodes(string[] nodes)
        {
            try
            {
                if (nodes.Count() == 1)
                {
                    if(!treeViewCurrentSelection.Nodes.ContainsKey(nodes[0]))
                        treeViewCurrentSelection.Nodes.Add(nodes[0], nodes[0]);
                }
                else if (nodes.Count() == 2)
                {
                    if (!treeViewCurrentSelection.Nodes[nodes[0]].Nodes.ContainsKey(nodes[1]))
                        treeViewCurrentSelection.Nodes[nodes[0]].Nodes.Add(nodes[1], nodes[1]);
                }
                else if (nodes.Count() == 3)
                {
                    if (!treeViewCurrentSelection.Nodes[nodes[0]].Nodes[nodes[1]].Nodes.ContainsKey(nodes[2]))
                        treeViewCurrentSelection.Nodes[nodes[0]].Nodes[nodes[1]].Nodes.Add(nodes[2], nodes[2]);
                }
                else if (nodes.Count() == 4)
                {
                    if (!treeViewCurrentSelection.Nodes[nodes[0]].Nodes[nodes[1]].Nodes[nodes[2]].Nodes.ContainsKey(nodes[3]))
                        treeViewCurrentSelection.Nodes[nodes[0]].Nodes[nodes[1]].Nodes[nodes[2]].Nodes.Add(nodes[3], nodes[3]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns the checked gateways into request entries and asks the server whether the name
        /// exists. Unless the user declines, it posts the group, then reloads the group's gateways
        /// into the slave stage combo box and the tree.
        /// </summary>
        private async void linkLabelCreateGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                bool CreateGroup = true;

                SELECTEDGATEWAYS.Clear();
                foreach (string gateway in checkedListBoxGatewaysList.CheckedItems)
                {
                    Dictionary<string, object> gatewayInfo = new Dictionary<string, object>();

                    gatewayInfo["comm_name"] = gateway;
                    gatewayInfo["type"] = "modbus";

                    // comm_index comes from the ALLGATEWAYS entry with the same name. With
                    // duplicate names the last match wins; with no match the key is left out. A
                    // non-integer "index" throws FormatException and stops the handler.
                    foreach (Dictionary<string, object> gatewayDetail in ALLGATEWAYS)
                    {
                        if (gatewayInfo["comm_name"].ToString() == gatewayDetail["name"].ToString())
                        {
                            gatewayInfo["comm_index"] = int.Parse(gatewayDetail["index"].ToString());
                        }
                    }

                    SELECTEDGATEWAYS.Add(gatewayInfo);
                }

                strGroupName = textBoxGroupName.Text;

                GROUP["name"] = strGroupName;

                // This first request sends GROUP as it stands. For a new group that is only the
                // name; for a restored group it also carries the earlier type and gateways. The
                // response must be a JSON true or false, otherwise deserialization throws and the
                // handler stops.
                string content = JsonConvert.SerializeObject(GROUP, Formatting.Indented);
                var response = await httpClient.PostAsync(TargetURL + "/if-group-exists/", new StringContent(content, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                bool status = JsonConvert.DeserializeObject<bool>(responseString);

                // true means the name exists. "Yes" keeps CreateGroup set, so the checked gateways
                // are posted to that same group; "No" ends the handler without changes.
                if (status)
                {
                    string message = "The group already exists in database,\n";
                    message += "Click on \"Yes\" button, if you want to add the elements to same group;\n";
                    message += "Clcik on \"No\" button, to go back and to change the group name.";

                    DialogResult result = MessageBox.Show(message, "Group Already Exists.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (result == DialogResult.No)
                    {
                        CreateGroup = false;
                    }
                }


                if (CreateGroup)
                {
                    // With no type selected, SelectedItem is null and the NullReferenceException
                    // ends the handler before create-group is posted.
                    GROUP["type"] = comboBoxCollectionType.SelectedItem.ToString();
                    GROUP["gateways"] = SELECTEDGATEWAYS;

                    content = JsonConvert.SerializeObject(GROUP, Formatting.Indented);

                    response = await httpClient.PostAsync(TargetURL + "/create-group/", new StringContent(content, Encoding.UTF8, "application/json"));
                    responseString = await response.Content.ReadAsStringAsync();
                    status = JsonConvert.DeserializeObject<bool>(responseString);

                    // The root node is added only when the server answers true. If it answers
                    // false and no root exists yet, each gateway path below is reported as an
                    // error by AddTreeNodes.
                    if (status)
                        AddTreeNodes(new string[] { strGroupName });

                    // The combo box is cleared first, so after the refill it lists exactly the
                    // gateways the server returns.
                    comboBoxSelectedGateways.Items.Clear();

                    Dictionary<string, string> group = new Dictionary<string, string>
                    {
                        { "group", strGroupName}
                    };

                    content = JsonConvert.SerializeObject(group, Formatting.Indented);

                    response = await httpClient.PostAsync(TargetURL + "/get-gateway/", new StringContent(content, Encoding.UTF8, "application/json"));
                    responseString = await response.Content.ReadAsStringAsync();
                    // get-gateway returns the group's gateways as objects with "comm_name" and
                    // possibly "slaves". The selection handlers later read this snapshot. A JSON
                    // null body yields null, and the loop below then throws.
                    ADDEDGATEWAYS = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

                    foreach (var gateway in ADDEDGATEWAYS)
                    {
                        if (!comboBoxSelectedGateways.Items.Contains(gateway["comm_name"].ToString()))
                            comboBoxSelectedGateways.Items.Add(gateway["comm_name"].ToString());

                        AddTreeNodes(new string[] { strGroupName, gateway["comm_name"].ToString() });
                    }
                   
                    // The slave stage is enabled whatever the create-group answer was.
                    this.groupBox2.Enabled = true;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Collects the checked slaves for the gateway chosen in the slave stage, asks for a
        /// polling interval where one is needed, and posts them. The slaves are then removed from
        /// the check list, placed under the gateway in the tree, and the tag stage's gateway list
        /// is reloaded from the server.
        /// </summary>
        private async void linkLabelAddSlaves_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // SelectedItem is null when no gateway is chosen. The NullReferenceException ends
                // the handler through the catch, before any checked slave is removed from the list.
                string gatewayName = comboBoxSelectedGateways.SelectedItem.ToString();
                List<string> SlavesToDelete = new List<string>();
                SELECTEDSLAVES.Clear();

                foreach (string strSlave in checkedListBoxSlavesList.CheckedItems)
                {
                    foreach(Dictionary<string, object> dictSlave in ALLSLAVES)
                    {
                        // The trigger is converted through JSON into a new dictionary, whatever
                        // type it held before. This runs for every ALLSLAVES entry, matching or
                        // not, so one entry without "trigger" ends the handler.
                        string json = JsonConvert.SerializeObject(dictSlave["trigger"]);
                        Dictionary<string, object> dictTrigger = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);

                        if (strSlave == dictSlave["name"].ToString())
                        {
                            bool AddInterval = true;

                            // AddInterval becomes false when the selected gateway's stored
                            // "slaves" already list this slave name, so no interval prompt appears
                            // for a slave the gateway already has.
                            foreach(Dictionary<string, object> gateway in ADDEDGATEWAYS)
                            {
                                if(gateway.ContainsKey("slaves"))
                                {
                                    if(gateway["comm_name"].ToString() == comboBoxSelectedGateways.SelectedItem.ToString())
                                    {
                                        List<Dictionary<string, object>> SlavesList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(gateway["slaves"].ToString());
                                        foreach (Dictionary<string, object> slave in SlavesList)
                                        {
                                            if (strSlave == slave["name"].ToString())
                                            {
                                                AddInterval = false;
                                            }
                                        }
                                    }
                                }
                            }

                            // A trigger that already has "interval" is kept as it is. Otherwise
                            // the user is asked, unless the slave is already on the gateway, in
                            // which case the trigger is sent without an interval.
                            if (dictTrigger.ContainsKey("interval"))
                            {
                            }
                            else
                            {
                                if (AddInterval)
                                {
                                    ModbusSlaveInterval slaveInterval = new ModbusSlaveInterval();
                                    slaveInterval.labelSlaveName.Text = "Interval for slave : " + dictSlave["name"].ToString();
                                    slaveInterval.ShowDialog();

                                    // The interval dialog's text must parse as an integer.
                                    // Otherwise FormatException stops the handler after the dialog
                                    // and before anything is posted.
                                    dictTrigger.Add("interval", int.Parse(slaveInterval.strSlaveInterval));
                                }
                            }

                            // This writes into the shared ALLSLAVES entry, so a later run finds
                            // "interval" and does not ask again. "data" refers to the SELECTEDTAGS
                            // list object itself, not a copy.
                            dictSlave["trigger"] = dictTrigger;
                            dictSlave["data"] = SELECTEDTAGS;
                            SELECTEDSLAVES.Add(dictSlave);
                        }
                    }

                    // The name is queued for removal even when no ALLSLAVES entry matched it.
                    SlavesToDelete.Add(strSlave);
                }

                // Removal waits until the loop over CheckedItems has finished, so the list is not
                // changed while it is being walked. Items are matched by their text.
                foreach (string item in SlavesToDelete)
                {
                    for (int i = 0; i < checkedListBoxSlavesList.Items.Count; i++)
                    {
                        if (checkedListBoxSlavesList.Items[i].ToString() == item)
                        {
                            checkedListBoxSlavesList.Items.RemoveAt(i);
                        }
                    }
                }

                Dictionary<string, object> request = new Dictionary<string, object>();

                request["group"] = strGroupName;
                request["gateway"] = gatewayName;
                request["slaves"] = SELECTEDSLAVES;
                string content = JsonConvert.SerializeObject(request, Formatting.Indented);

                // The body carries the group, the gateway and the full slave objects. A false
                // answer only skips the confirmation; the tree is updated either way.
                var response = await httpClient.PostAsync(TargetURL + "/add-slaves/", new StringContent(content, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                bool status = JsonConvert.DeserializeObject<bool>(responseString);

                if (status)
                {
                    MessageBox.Show("Slaves Added!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                foreach (Dictionary<string, object> slave in SELECTEDSLAVES)
                {
                    AddTreeNodes(new string[] { strGroupName, gatewayName, slave["name"].ToString() });
                }

                // Cleared so the next run starts empty. The request built above has already been
                // serialized, so clearing does not change what was sent.
                SELECTEDSLAVES.Clear();

                // The tag stage's gateway list is rebuilt from the server. Duplicate comm_name
                // values are added once.
                comboBoxSelectGateway.Items.Clear();

                Dictionary<string, string> group = new Dictionary<string, string>
                {
                    { "group", strGroupName}
                };

                content = JsonConvert.SerializeObject(group, Formatting.Indented);

                response = await httpClient.PostAsync(TargetURL + "/get-gateway/", new StringContent(content, Encoding.UTF8, "application/json"));
                responseString = await response.Content.ReadAsStringAsync();
                List<Dictionary<string, object>> gateways = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

                foreach (var gateway in gateways)
                {
                    if(!comboBoxSelectGateway.Items.Contains(gateway["comm_name"].ToString()))
                       comboBoxSelectGateway.Items.Add(gateway["comm_name"].ToString());
                }

                this.groupBox3.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the checked tags for the gateway and slave chosen in the tag stage and adds them
        /// to the tree under that path. If either combo box has no selection, the
        /// NullReferenceException ends the handler before the request.
        /// </summary>
        private async void linkLabelAddTags_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                SELECTEDTAGS.Clear();
                foreach (string strTag in checkedListBoxTagsList.CheckedItems)
                {
                    foreach (Dictionary<string, object> dictTag in ALLTAGS)
                    {
                        // Matching is by name, so duplicate names in ALLTAGS put every matching
                        // entry into the request.
                        if (strTag == dictTag["name"].ToString())
                        {
                            SELECTEDTAGS.Add(dictTag);
                        }
                    }
                }

                Dictionary<string, object> request = new Dictionary<string, object>();
                string gatewayName = comboBoxSelectGateway.SelectedItem.ToString();
                string slaveName = comboBoxSelectedSlaves.SelectedItem.ToString();

                request["group"] = strGroupName;
                request["gateway"] = gatewayName;
                request["slave"] = slaveName;
                request["data"] = SELECTEDTAGS;
                string content = JsonConvert.SerializeObject(request, Formatting.Indented);

                var response = await httpClient.PostAsync(TargetURL + "/add-tags/", new StringContent(content, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                bool status = JsonConvert.DeserializeObject<bool>(responseString);

                if (status)
                {
                    MessageBox.Show("Tags Added!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                foreach (Dictionary<string, object> data in SELECTEDTAGS)
                {
                    AddTreeNodes(new string[] { strGroupName, gatewayName, slaveName, data["name"].ToString()});
                }

                // Clearing also empties the "data" of slave entries that the add slaves handler
                // linked to this same list.
                SELECTEDTAGS.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// Choosing a gateway in the tag stage reloads that gateway's slaves from get-slaves as
        /// plain names. The combo box is cleared first and repeated names are skipped. An empty
        /// answer shows a warning and leaves the combo box empty.
        /// </summary>
        private async void comboBoxSelectGateway_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                comboBoxSelectedSlaves.Items.Clear();
                Dictionary<string, string> query = new Dictionary<string, string>
                {
                    { "group", strGroupName},
                    { "gateway", comboBoxSelectGateway.SelectedItem.ToString()}
                };

                string content = JsonConvert.SerializeObject(query, Formatting.Indented);

                var response = await httpClient.PostAsync(TargetURL + "/get-slaves/", new StringContent(content, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                List<string> availableSlaves = JsonConvert.DeserializeObject<List<string>>(responseString);

                if (availableSlaves.Count != 0)
                {
                    foreach (string slave in availableSlaves)
                    {
                        if (comboBoxSelectedSlaves.Items.Contains(slave))
                            continue;
                        else
                            comboBoxSelectedSlaves.Items.Add(slave);
                    }
                }
                else
                    MessageBox.Show("No Slaves Added","Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unchecks every slave, then checks those that ADDEDGATEWAYS stores under the chosen
        /// gateway. Its "slaves" value is parsed from its text form as a JSON array, so the checks
        /// follow the snapshot taken by the last create group run.
        /// </summary>
        private void comboBoxSelectedGateways_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxSlavesList.Items.Count; i++)
                checkedListBoxSlavesList.SetItemChecked(i, false);

            foreach (var gateway in ADDEDGATEWAYS)
            {
                if (gateway.ContainsKey("slaves"))
                {
                    if (gateway["comm_name"].ToString() == comboBoxSelectedGateways.SelectedItem.ToString())
                    {
                        var slaves = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(gateway["slaves"].ToString());
                        foreach (var slave in slaves)
                        {
                            for (int i = 0; i < checkedListBoxSlavesList.Items.Count; i++)
                            {
                                if (checkedListBoxSlavesList.Items[i].ToString() == slave["name"].ToString())
                                {
                                    checkedListBoxSlavesList.SetItemChecked(i, true);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unchecks every tag, then checks the tags stored under the chosen slave. The gateway is
        /// looked up by the slave stage combo box comboBoxSelectedGateways, and the slave by its
        /// "name" among entries that have "data".
        /// </summary>
        private void comboBoxSelectedSlaves_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxTagsList.Items.Count; i++)
                checkedListBoxTagsList.SetItemChecked(i, false);

            foreach (var gateway in ADDEDGATEWAYS)
            {
                if (gateway.ContainsKey("slaves"))
                {
                    if (gateway["comm_name"].ToString() == comboBoxSelectedGateways.SelectedItem.ToString())
                    {
                        var slaves = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(gateway["slaves"].ToString());

                        foreach (var slave in slaves)
                        {
                            if (slave.ContainsKey("data"))
                            {
                                if (slave["name"].ToString() == comboBoxSelectedSlaves.SelectedItem.ToString())
                                {
                                    var tags = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(slave["data"].ToString());
                                    foreach (var tag in tags)
                                    {
                                        for (int i = 0; i < checkedListBoxTagsList.Items.Count; i++)
                                        {
                                            if (checkedListBoxTagsList.Items[i].ToString() == tag["name"].ToString())
                                            {
                                                checkedListBoxTagsList.SetItemChecked(i, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts the given file with the given arguments, hidden and without a console window, and
        /// returns without waiting for it. A failure to start is shown in a message box.
        /// </summary>
        public void RunExecutable(string strFilePath, string strArgs)
        {
            try
            {
                System.Diagnostics.Process classProcess = new System.Diagnostics.Process();
                classProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                classProcess.StartInfo.CreateNoWindow = true;
                classProcess.StartInfo.FileName = strFilePath;
                classProcess.StartInfo.Arguments = strArgs;
                classProcess.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An empty name skips everything. Otherwise it posts the group metadata (name, type, the
        /// fixed "Modbus" source type and the sort column) and then ends python processes whose
        /// command line names the driver script. Because the handler is async void, the form does
        /// not wait for these requests before its close goes on.
        /// </summary>
        private async void ModbusGroup_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (textBoxGroupName.Text == "")
                {
                }
                else
                {
                    strGroupName = textBoxGroupName.Text;

                    Dictionary<string, string> metadata = new Dictionary<string, string>()
                {
                    { "name", textBoxGroupName.Text},
                    { "type", comboBoxCollectionType.SelectedItem.ToString()},
                    { "dstype", "Modbus" },
                    { "sortcolumn", textBoxSortColumn.Text }
                };

                    string content = JsonConvert.SerializeObject(metadata, Formatting.Indented);
                    var response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();
                    bool status = JsonConvert.DeserializeObject<bool>(responseString);

                    // A false answer is reported as a warning that the group may already be set
                    // up, not as an error.
                    if (status)
                        MessageBox.Show("Group " + strGroupName + " has been configured!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Group " + strGroupName + " may have been already configured!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // The inner try keeps a failure in ending processes separate from the metadata
                    // result, which has already been shown.
                    try
                    {
                        string pyScript = "Modbus_Driver.py";
                        var processes = System.Diagnostics.Process.GetProcessesByName("python");
                        foreach (var process in processes)
                        {
                            // Comparing with true treats a null command line, from a process that
                            // has ended or cannot be read, as no match.
                            if (GetCommandLine(process)?.Contains(pyScript) == true) { process.Kill(); };
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads a process's command line through a WMI query on Win32_Process by its numeric id.
        /// SingleOrDefault gives null when no row comes back, and the null-conditional steps then
        /// return null instead of throwing.
        /// </summary>
        private string GetCommandLine(System.Diagnostics.Process process)
        {
            using (var searcher = new System.Management.ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + process.Id))
            using (var objects = searcher.Get())
            {
                return objects.Cast<System.Management.ManagementBaseObject>().SingleOrDefault()?["CommandLine"]?.ToString();
            }
        }
    };
}
