using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BelmeTor
{
    /// <summary>
    /// The write-difference rule of a Modbus Custom data source (the twin of MelsecAddWriteDiff_MF):
    /// the value tag, its scaling, the step range, the tag written and the acknowledge bit. Save
    /// keeps the rule in the owning dialog's ModbusRequest["writeDiff"]; the data source's save
    /// sends it.
    /// </summary>
    public partial class Modbus_AddWriteDiff_MF : Form
    {
        Modbus_datasource_MF ds = null;
        public Dictionary<string, object> ModbusWriteDiffRequest = new Dictionary<string, object>();

        public Modbus_AddWriteDiff_MF(Modbus_datasource_MF d)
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

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (textBoxStart_Step.Text == "" || comboBoxValueTag.Text == "" || textBoxEnd_Step.Text == "" || textBoxScaling.Text == "")
            {
                labelValueTag.ForeColor = comboBoxValueTag.Text == "" ? Color.Red : Color.Black;
                labelStart_Step.ForeColor = textBoxStart_Step.Text == "" ? Color.Red : Color.Black;
                labelEnd_Step.ForeColor = textBoxEnd_Step.Text == "" ? Color.Red : Color.Black;
                labelScaling.ForeColor = textBoxScaling.Text == "" ? Color.Red : Color.Black;
                return;
            }
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary["val_tag"] = comboBoxValueTag.Text;
                dictionary["scaling"] = double.Parse(textBoxScaling.Text);
                dictionary["start_step"] = int.Parse(textBoxStart_Step.Text);
                dictionary["end_step"] = int.Parse(textBoxEnd_Step.Text);
                dictionary["write_tag"] = textBoxWriteTag.Text;
                dictionary["acknowledge_bit"] = comboBoxAcknowledgeBit.Text;
                ds.ModbusRequest["writeDiff"] = dictionary;
                MessageBox.Show("Modbus tag details saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Tags_Load(object sender, EventArgs e)
        {
            if (ModbusWriteDiffRequest.ContainsKey("tag_List"))
            {
                foreach (string item in (List<string>)ModbusWriteDiffRequest["tag_List"])
                {
                    if (!comboBoxValueTag.Items.Contains(item))
                        comboBoxValueTag.Items.Add(item);
                    if (!comboBoxAcknowledgeBit.Items.Contains(item))
                        comboBoxAcknowledgeBit.Items.Add(item);
                }
            }
            if (!ds.ModbusRequest.ContainsKey("writeDiff"))
                return;
            // A rule loaded from the stored metadata is JSON; one saved here is a dictionary.
            Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(ds.ModbusRequest["writeDiff"]));
            comboBoxValueTag.Text = dictionary["val_tag"].ToString();
            textBoxScaling.Text = dictionary["scaling"].ToString();
            textBoxStart_Step.Text = dictionary["start_step"].ToString();
            textBoxEnd_Step.Text = dictionary["end_step"].ToString();
            textBoxWriteTag.Text = dictionary["write_tag"].ToString();
            comboBoxAcknowledgeBit.Text = dictionary["acknowledge_bit"].ToString();
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            comboBoxValueTag.SelectedIndex = -1;
            textBoxStart_Step.Text = "";
        }
    }
}
