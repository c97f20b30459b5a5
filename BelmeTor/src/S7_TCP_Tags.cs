using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Dialog for adding a tag to the S7 project's tag list by hand, or for editing one (modify_tag): the
    /// fields of the CSV import (name, address, database, tag_address, data_type, rack, slot, port, size).
    /// The tag goes to the service through the parent's tag_info, which reloads the parent's tag list.
    /// </summary>
    public partial class S7_TCP_Tags : Form
    {
        S7_TCP_Metadata ds = null;
        /// <summary>The name of the tag being edited; null for a new tag.</summary>
        string old_tagname = null;
        string property = "none";
        string format = "none";

        public S7_TCP_Tags(S7_TCP_Metadata d)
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
        /// Fills the fields from a row of the tag list (name, type, data_type, address, database,
        /// tag_address, rack, slot, port, size, property, format) to edit that tag.
        /// </summary>
        public void modify_tag(ListViewItem item)
        {
            old_tagname = item.SubItems[0].Text;
            textBoxName.Text = item.SubItems[0].Text;
            textBoxDataType.Text = item.SubItems[2].Text;
            textBoxAddress.Text = item.SubItems[3].Text;
            textBoxDatabase.Text = item.SubItems[4].Text;
            textBoxTagAddress.Text = item.SubItems[5].Text;
            textBoxRack.Text = item.SubItems[6].Text;
            textBoxSlot.Text = item.SubItems[7].Text;
            textBoxPort.Text = item.SubItems[8].Text;
            textBoxSize.Text = item.SubItems[9].Text;
            property = item.SubItems[10].Text;
            format = item.SubItems[11].Text;
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // Every field is needed; the tag address is a number, the database, rack, slot, port and size whole numbers.
            TextBox[] integers = { textBoxDatabase, textBoxRack, textBoxSlot, textBoxPort, textBoxSize };
            bool valid = true;
            foreach (TextBox field in Controls.OfType<TextBox>())
            {
                bool wrong = field.Text == "" || (integers.Contains(field) ? !int.TryParse(field.Text, out _) : field == textBoxTagAddress && !decimal.TryParse(field.Text, out _));
                Controls["label" + field.Name.Substring("textBox".Length)].ForeColor = wrong ? Color.Red : Color.Black;
                valid &= !wrong;
            }
            if (!valid)
                return;
            Dictionary<string, object> tag = new Dictionary<string, object>();
            tag["name"] = textBoxName.Text;
            tag["data_type"] = textBoxDataType.Text;
            tag["address"] = textBoxAddress.Text;
            tag["database"] = int.Parse(textBoxDatabase.Text);
            tag["tag_address"] = textBoxTagAddress.Text;
            tag["rack"] = int.Parse(textBoxRack.Text);
            tag["slot"] = int.Parse(textBoxSlot.Text);
            tag["port"] = int.Parse(textBoxPort.Text);
            tag["size"] = int.Parse(textBoxSize.Text);
            tag["property"] = property;
            tag["format"] = format;
            Dictionary<string, object> TagRequest = new Dictionary<string, object>();
            TagRequest["projectname"] = ds.Request["projectname"];
            TagRequest["tags"] = new List<Dictionary<string, object>> { tag };
            if (old_tagname != null)
                TagRequest["old_tagname"] = old_tagname;
            if (await ds.tag_info(TagRequest))
            {
                MessageBox.Show("Tag " + tag["name"] + " saved successfully", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
                MessageBox.Show("Error while saving tag", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
