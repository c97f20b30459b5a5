using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Dialog for adding or editing one tag of a Modbus device type. Button text "ADD" or "EDIT"
    /// selects the operation; the tag goes into the device dialog's list through add_edit_tags,
    /// which the device dialog saves with the device.
    /// </summary>
    public partial class Modbus_connector_Tag : Form
    {
        readonly Action<Dictionary<string, object>> add_edit_tags;
        string index = null;

        public Modbus_connector_Tag(Modbus_Device_Configuration d) : this(d.add_edit_tags)
        {
        }

        protected Modbus_connector_Tag(Action<Dictionary<string, object>> addEditTags)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch
            {
            }
            add_edit_tags = addEditTags;
            comboBoxOperator1.SelectedItem = comboBoxOperator2.SelectedItem = "none";
            comboBoxMode.SelectedItem = "r";
        }

        /// <summary>
        /// Fills the fields from a row of the device's tag list: index, name, address, data type,
        /// endian, word order, size, function call, factor, signal and measuring ranges, factor tags
        /// and operators, mode. Byteswap is "0" when the word order follows the endian.
        /// </summary>
        public void fill_info(ListViewItem item)
        {
            index = item.SubItems[0].Text;
            textBoxName.Text = item.SubItems[1].Text;
            textBoxRegisterAddress.Text = item.SubItems[2].Text;
            comboBoxDataType.SelectedItem = item.SubItems[3].Text;
            comboBoxEndian.SelectedItem = item.SubItems[4].Text;
            comboBoxByteswap.SelectedItem = (item.SubItems[4].Text == "big") == (item.SubItems[5].Text == "big") ? "0" : "1";
            textBoxSize.Text = item.SubItems[6].Text;
            comboBoxFunctionCall.SelectedItem = item.SubItems[7].Text;
            textBoxMultiplicationFactor.Text = item.SubItems[8].Text;
            textBoxSignalMin.Text = item.SubItems[9].Text;
            textBoxSignalMax.Text = item.SubItems[10].Text;
            textBoxMeasuringMin.Text = item.SubItems[11].Text;
            textBoxMeasuringMax.Text = item.SubItems[12].Text;
            textBoxFactorTag1.Text = item.SubItems[13].Text;
            comboBoxOperator1.SelectedItem = item.SubItems[14].Text;
            textBoxFactorTag2.Text = item.SubItems[15].Text;
            comboBoxOperator2.SelectedItem = item.SubItems[16].Text;
            comboBoxMode.SelectedItem = item.SubItems[17].Text;
        }

        private void buttonAddTag_Click(object sender, EventArgs e)
        {
            Control[] required = { textBoxName, textBoxRegisterAddress, comboBoxDataType, comboBoxEndian, comboBoxByteswap, textBoxSize, comboBoxFunctionCall, textBoxMultiplicationFactor };
            Label[] labels = { labelName, labelRegisterAddress, labelDataType, labelEndian, labelByteswap, labelSize, labelFunctionCall, labelMultiplicationFactor };
            bool complete = true;
            for (int i = 0; i < required.Length; i++)
            {
                labels[i].ForeColor = required[i].Text == "" ? Color.Red : Color.FromArgb(64, 64, 64);
                complete &= required[i].Text != "";
            }
            if (!complete)
                return;
            Dictionary<string, object> request = new Dictionary<string, object>();
            request["ops"] = buttonAddTag.Text == "EDIT" ? "edit" : "add";
            if (index != null)
                request["index"] = index;
            request["name"] = textBoxName.Text;
            request["register_address"] = textBoxRegisterAddress.Text;
            request["datatype"] = comboBoxDataType.Text;
            request["endian"] = comboBoxEndian.Text;
            // The word order follows the endian unless Byteswap is "1".
            request["byteswap"] = (comboBoxEndian.Text == "big") == (comboBoxByteswap.Text == "0") ? "big" : "little";
            request["size"] = textBoxSize.Text;
            request["function_call"] = comboBoxFunctionCall.Text;
            request["m_c"] = textBoxMultiplicationFactor.Text;
            request["signal_Min"] = textBoxSignalMin.Text;
            request["signal_Max"] = textBoxSignalMax.Text;
            request["Measuring_Min"] = textBoxMeasuringMin.Text;
            request["Measuring_Max"] = textBoxMeasuringMax.Text;
            request["m_t1"] = textBoxFactorTag1.Text;
            request["m_o"] = comboBoxOperator1.Text;
            request["m_t2"] = textBoxFactorTag2.Text;
            request["m_o2"] = comboBoxOperator2.Text;
            request["mode"] = comboBoxMode.Text;
            add_edit_tags(request);
            Close();
        }
    }
}
