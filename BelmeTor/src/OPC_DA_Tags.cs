using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Dialog for adding a tag to the OPC DA server's imported tags by hand (name and data type), or for
    /// editing an imported tag (modify_tag). The tag goes to the service through the parent's tag_info; the
    /// parent's tree of imported tags is then reloaded.
    /// </summary>
    public partial class OPC_DA_Tags : Form
    {
        OPC_DA ds = null;
        public string OperationType = "NEW";
        public string old_tagname = "";

        public OPC_DA_Tags(OPC_DA d)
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
        /// Opens the dialog on an imported tag's node (Text the tag name, Name its data type) to edit it; the
        /// name before editing is kept in old_tagname.
        /// </summary>
        public void modify_tag(TreeNode node)
        {
            OperationType = "UPDATE";
            old_tagname = node.Text;
            textBoxTagName.Text = node.Text;
            comboBoxType.SelectedItem = node.Name;
            ShowDialog();
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            if (textBoxTagName.Text == "" || comboBoxType.SelectedIndex == -1)
            {
                labelTagName.ForeColor = textBoxTagName.Text == "" ? Color.Red : Color.Black;
                labelDataType.ForeColor = comboBoxType.SelectedIndex == -1 ? Color.Red : Color.Black;
                return;
            }
            Dictionary<string, object> tag = new Dictionary<string, object>();
            tag["itemName"] = textBoxTagName.Text;
            tag["type"] = comboBoxType.SelectedItem.ToString();
            Dictionary<string, object> Tag_Request = new Dictionary<string, object>();
            Tag_Request["projectname"] = ds.Request["projectname"];
            Tag_Request["opc_servername"] = ds.Request["opc_servername"];
            Tag_Request["tags"] = new List<Dictionary<string, object>> { tag };
            Tag_Request["op"] = OperationType == "UPDATE" ? "update" : "add";
            if (OperationType == "UPDATE")
                Tag_Request["old_tagname"] = old_tagname;
            if (await ds.tag_info(Tag_Request))
            {
                if (OperationType == "UPDATE")
                    ds.update_Tag_after_edit(Tag_Request);
                ds.load_tags();
                MessageBox.Show("Tag " + tag["itemName"] + " saved successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
                MessageBox.Show("Error while saving tag", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
