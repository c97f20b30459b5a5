/*
 * Shows a dialog for picking a connector from a tree of vendor groups and their connector entries,
 * and passes the choice to the rest of the program through CommonVariables. The constructor builds
 * the designer tree, may prune Modbus entries, and sorts it. The Next button accepts only a node
 * below the top level, then stores its Name, Text and parent Name and closes the form. Selecting a
 * node fills the description box from a fixed table keyed on the node's display text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace BelmeTor
{
    public partial class ConnectorList : Form
    {
        List<Dictionary<string, object>> SUPPORTED_CONNECTORS = new List<Dictionary<string, object>>();
        BelmeTor ds = null;
        public ConnectorList(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
            if (CommonVariables.MODBUS_CONNECTOR_TYPE == "device_management")
            {
                ProcessTreeNodes(treeViewConnectorList.Nodes);
            }
            // Sorting runs after pruning, so the tree is ordered alphabetically by Text without
            // the removed nodes.
            treeViewConnectorList.Sort();
        }
        /// <summary>
        /// Removes Modbus entries from the tree. A node is dropped when its only child is named
        /// modbus (for example the Tense and Klemsan groups), or when it is itself named modbus.
        /// Otherwise its children are checked recursively. Schneider has two children, so it stays
        /// and only its Modbus child is removed.
        /// </summary>
        private void ProcessTreeNodes(TreeNodeCollection nodes)
        {
            // The loop runs backwards so that removing a node does not shift the indices still to
            // be visited.
            for (int x = nodes.Count - 1; x >= 0; x--)
            {
                TreeNode node = nodes[x];
                if (node.Nodes.Count == 1 && node.Nodes[0].Name.ToLower() == "modbus")
                {
                    nodes.Remove(node);
                }
                else
                {
                    if (node.Name.ToLower() == "modbus")
                    {
                        nodes.Remove(node);
                    }
                    else
                    {
                        ProcessTreeNodes(node.Nodes);
                    }
                }
            }
        }
        private void buttonBack_Click(object sender, EventArgs e)
        {
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;
            this.Close();
        }
        private void buttonNext_Click(object sender, EventArgs e)
        {
            try
            {
                // A null Parent marks a top-level vendor group, which cannot be chosen. Any deeper
                // node passes, including intermediate groups such as OPC.
                if(treeViewConnectorList.SelectedNode != null && treeViewConnectorList.SelectedNode.Parent != null)
                {
                    // Name holds the connector type, and several entries share it (for example
                    // "SQL"). Text is the label the user sees.
                    CommonVariables.SELETCED_CONNECTOR_TYPE = treeViewConnectorList.SelectedNode.Name;
                    CommonVariables.SELETCED_CONNECTOR_NAME = treeViewConnectorList.SelectedNode.Text;
                    CommonVariables.CONNECTOR_PARENT = treeViewConnectorList.SelectedNode.Parent.Name;
                    this.Close();
                }
                else
                {
                    CommonFunctions.DisplayMessage("", "Select_Connection_Type", "Select_Connection_Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Add Connector\nTask : Open connector Configuration File \nError: " + ex.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void treeViewConnectorList_AfterSelect(object sender, TreeViewEventArgs e)
        {


        }

        private void ConnectorList_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Parse JSON And Load it into TreeNode Structure.
        /// </summary>
        private TreeNode ParseNode(JToken jToken)
        {
            TreeNode nd = new TreeNode((string)jToken["node_name"]);
            nd.Name = (string)jToken["name"];
            nd.Text = (string)jToken["text"];
            if (jToken["children"] != null)
            {
                foreach (var item in jToken["children"])
                {
                    nd.Nodes.Add(ParseNode(item));
                }
            }
            return nd;
        }

        private void ConnectorList_FormClosed(object sender, FormClosedEventArgs e)
        {

            this.Close();
        }

        private void treeViewConnectorList_AfterSelect_1(object sender, TreeViewEventArgs e)
        {
            string connName;
            connName = treeViewConnectorList.SelectedNode.Text;
            // The match is on the display text, not on Name. Any text not listed clears the box.
            switch (connName)
            {
                case "SQL": textBoxConnectorInfo.Text = "Driver for read data from local or remote Microsoft SQL Server database.";
                    break;
                case "Zenon": textBoxConnectorInfo.Text = "Driver for read data from local or remote Zenon Runtime.";
                    break;
                case "Melsec FX": textBoxConnectorInfo.Text = "Driver for Mitsubishi FX series.";
                    break;
                case "Modbus": textBoxConnectorInfo.Text = "Connector to read data from Modbus Gateways.";
                    break;
                case "OPC-UA": textBoxConnectorInfo.Text = "Connector to read data using OPC-UA open communication protocol.";
                    break;

                default:
                    textBoxConnectorInfo.Text = "";
                    break;
            }

        }

        private bool IsLicensed(string connectorName)
        {
            return true;
        }
        private void GetSupportedConnectors()
        {
        }
    }
}
