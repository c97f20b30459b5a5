/*
 * Shows a fixed-size dialog that lists a zenon project's equipment model groups as a tree and
 * passes the chosen group name to a ZenonVariables object. GetEquipmentModelStructure must fill
 * the tree first: it walks the top-level models and hands deeper levels to
 * recursiveGetEquipmentModelGroup, while filling the static Guid-to-name map. NEXT then writes the
 * selected node's text into the ZenonVariables instance and calls its ZenonVariableNames.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelmeTor
{
    public class ZenonOnlineVariables : Form
    {
        /// <summary>
        /// Static, so every instance shares it, and each GetEquipmentModelStructure call replaces
        /// it with a new dictionary.
        /// </summary>
        public static Dictionary<Guid, string> _EquipmentModelGroups;
        private TreeView EquipmentModels;
        private Button buttonBack;
        private Button buttonSave;
        private Label label1;

        private ZenonVariables ds = null;
        /// <summary>
        /// Passed unchanged as the third argument of ZenonVariableNames when NEXT is clicked.
        /// </summary>
        public string OperationType = "";
        private IContainer components = null;

        public ZenonOnlineVariables(ZenonVariables d)
        {
            this.ds = d;
            this.InitializeComponent();
            // Replaces the resource icon set in InitializeComponent with icon.ico from the startup
            // folder; any exception keeps the resource icon.
            try
            {
                this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {

            }
        }
        /// <summary>
        /// On an exception the message is shown in a box, and the partly filled dictionary is still
        /// returned, with the root nodes added so far left in the tree.
        /// </summary>
        public Dictionary<Guid, string> GetEquipmentModelStructure(zenOn.IProject pProject)
        {
            _EquipmentModelGroups = new Dictionary<Guid, string>();
            try
            {
                zenOn.ISystemModelManager manageGroup = pProject.SystemModelManager();
                TreeNode node1 = new TreeNode();
                TreeNode node2 = new TreeNode();
                TreeNode node3 = new TreeNode();
                TreeNode node4 = new TreeNode();
                for (int i = 0; i < manageGroup.Count; i++)
                {
                    string group3Name = "";
                    Guid groupGuid = new Guid(manageGroup.Item(i)["Guid"].ToString());
                    string groupName = manageGroup.Item(i)["Name"].ToString();

                    // A Guid already seen adds no entry and creates no node, so node1 still refers
                    // to the node from an earlier pass.
                    if (!_EquipmentModelGroups.ContainsKey(groupGuid))
                    {
                        _EquipmentModelGroups.Add(groupGuid, groupName);
                        node1 = new TreeNode(groupName);
                    }

                    zenOn.ISystemModel pCurrentModel = manageGroup.Item(i);
                    if (pCurrentModel.Count > 0)
                    {
                        for (int j = 0; j < pCurrentModel.Count; j++)
                        {
                            Guid group2Guid = new Guid(pCurrentModel.Item(j)["Guid"].ToString());
                            // Second-level names are stored without the top-level name, so for
                            // Plant, child Line1 and grandchild Pump the map holds Plant, Line1
                            // and Line1.Pump.
                            group3Name = pCurrentModel.Item(j)["Name"].ToString();

                            if (!_EquipmentModelGroups.ContainsKey(group2Guid))
                            {
                                _EquipmentModelGroups.Add(group2Guid, group3Name);
                                node2 = new TreeNode(group3Name);
                            }
                            // The recursion fills node2 with the child's descendants and returns
                            // it as a child of node1.
                            node1.Nodes.Add(recursiveGetEquipmentModelGroup(pCurrentModel.Item(j), ref _EquipmentModelGroups, group3Name, node2));
                        }
                    }
                    EquipmentModels.Nodes.Add(node1);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (_EquipmentModelGroups);
        }

        /// <summary>
        /// Labels each new node with the child's plain name, while the dictionary gets the dotted
        /// path; node3 is always returned, unchanged when pGroup has no children.
        /// </summary>
        public TreeNode recursiveGetEquipmentModelGroup(zenOn.ISystemModelGroup pGroup, ref Dictionary<Guid, string> pModelDict, string pParentName, TreeNode node3)
        {
            if (pGroup.Count > 0)
            {
                for (int i = 0; i < pGroup.Count; i++)
                {

                    TreeNode node4 = new TreeNode(pGroup.Item(i)["Name"].ToString());
                    Guid subGroupGuid = new Guid(pGroup.Item(i)["Guid"].ToString());
                    string subGroupName = pParentName + "." + pGroup.Item(i)["Name"].ToString();


                    // Only unseen Guids are descended into, but the node is added to node3 either
                    // way.
                    if (!pModelDict.ContainsKey(subGroupGuid))
                    {
                        pModelDict.Add(subGroupGuid, subGroupName);
                        recursiveGetEquipmentModelGroup(pGroup.Item(i), ref pModelDict, subGroupName, node4);
                    }
                    node3.Nodes.Add(node4);
                }
                return node3;
            }
            else
            {
                return node3;
            }
        }


        private void buttonBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // The node's plain Text, not its dotted path, is what reaches ZenonVariables.
            if (EquipmentModels.SelectedNode == null)
                return;
            this.ds.equimentModelName = EquipmentModels.SelectedNode.Text;
            this.ds.ZenonVariableNames("Online Variables", "Online Variables", OperationType);
        }

        private void treeViewConnectorList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            String v = EquipmentModels.SelectedNode.Text;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Equal minimum and maximum sizes fix the dialog at 400 by 600 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ZenonOnlineVariables));
            this.EquipmentModels = new TreeView();
            this.buttonBack = new Button();
            this.buttonSave = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // EquipmentModels
            // 
            this.EquipmentModels.BorderStyle = BorderStyle.FixedSingle;
            this.EquipmentModels.Location = new Point(12, 41);
            this.EquipmentModels.Name = "EquipmentModels";
            this.EquipmentModels.Size = new Size(360, 475);
            this.EquipmentModels.TabIndex = 0;
            this.EquipmentModels.AfterSelect += new TreeViewEventHandler(this.treeViewConnectorList_AfterSelect);

            //
            //buttonBack 
            //
            this.buttonBack.BackgroundImage = ((Image)(resources.GetObject("buttonBack.BackgroundImage")));
            this.buttonBack.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.ForeColor = Color.White;
            this.buttonBack.Location = new Point(66, 522);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new Size(75, 30);
            this.buttonBack.TabIndex = 2;
            this.buttonBack.Text = "&BACK";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new EventHandler(this.buttonBack_Click);

            //
            //buttonSave 
            //
            this.buttonSave.BackgroundImage = ((Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = Color.White;
            this.buttonSave.Location = new Point(234, 522);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(75, 30);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "&NEXT";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonNext_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(241, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "Select Equipment Model from below list";
            // 
            // ZenonOnlineVariables
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(384, 561);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.EquipmentModels);
            this.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(400, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 600);
            this.Name = "ZenonOnlineVariables";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Equipment Model List";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
