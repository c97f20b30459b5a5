using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class S7_TCP_Trigger_Change_Config : Form
    {
        public System.Collections.Generic.Dictionary<string, object> Request = new System.Collections.Generic.Dictionary<string, object>();
        public System.Collections.Generic.Dictionary<string, object> UpdateRequest = new System.Collections.Generic.Dictionary<string, object>();
        public System.Collections.Generic.List<string> tag_list_number = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> tag_list_bool = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> tag_list = new System.Collections.Generic.List<string>();

        public string ConnectorName = "";
        private int index = 0;
        public string OperationType = "";
        private S7_TCP_Metadata ds = null;
        public S7_TCP_Trigger_Change_Config(S7_TCP_Metadata d)
        {
            InitializeComponent();
          
            try
            {
                Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {
            }
            ds = d;
        }
        private void Project_Load(object sender, EventArgs e)
        {
            comboBox_Trigger2.Items.Add("none");
         
          

            if (tag_list_number.Count > 0)
            {
                
                foreach (string item in tag_list_number)
                {
                    if (!comboBox_cal_tag_name.Items.Contains(item))
                        comboBox_cal_tag_name.Items.Add(item);
                }
            }


            
            if (tag_list_bool.Count > 0)
            {
                foreach (string item in tag_list_bool)
                {
                    if (!comboBox_Trigger2.Items.Contains(item))
                        comboBox_Trigger2.Items.Add(item);
                }
            }
            if (tag_list.Count > 0)
            {
                foreach (string item in tag_list)
                {
                    if (!comboBox_Trigger1.Items.Contains(item))
                        comboBox_Trigger1.Items.Add(item);
                    if (!comboBox_step_tag_name.Items.Contains(item))
                        comboBox_step_tag_name.Items.Add(item);
                }
            }


            if (ds.triggers_details.Count > 0)
            {
                if (ds.triggers_details.ContainsKey("Trigger1"))
                {
                    if (comboBox_Trigger1.Items.Contains(ds.triggers_details["Trigger1"].ToString()))
                    {
                        comboBox_Trigger1.SelectedItem= ds.triggers_details["Trigger1"].ToString();
                    }
                }
                if (ds.triggers_details.ContainsKey("Trigger2"))
                {
                    if (comboBox_Trigger2.Items.Contains(ds.triggers_details["Trigger2"].ToString()))
                    {
                        comboBox_Trigger2.SelectedItem = ds.triggers_details["Trigger2"].ToString();
                    }
                }
                if (ds.triggers_details.ContainsKey("forbidden"))
                {
                    checkBox_forbidden.Checked = true;
                    List<string> forbidden = new List<string>();
                    try
                    {
                        forbidden = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(ds.triggers_details["forbidden"].ToString());
                    }
                    catch
                    {
                        forbidden = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Newtonsoft.Json.JsonConvert.SerializeObject(ds.triggers_details["forbidden"]));
                    }
                    textBox_forbidden.Text = String.Join(",", forbidden);
                }
                if (ds.triggers_details.ContainsKey("difference_calculation"))
                {
                    checkBox_difference_calculation.Checked = true;
                    Dictionary<string, object> diff = new Dictionary<string, object>();
                    try
                    {

                        diff = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(ds.triggers_details["difference_calculation"].ToString());

                    }
                    catch
                    {
                        diff = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(Newtonsoft.Json.JsonConvert.SerializeObject(ds.triggers_details["difference_calculation"]));
                    }
                    if (!comboBox_cal_tag_name.Items.Contains(diff["calculation_tag"].ToString()))
                        comboBox_cal_tag_name.Items.Add(diff["calculation_tag"].ToString());
                    comboBox_cal_tag_name.SelectedItem = diff["calculation_tag"].ToString();

                    if (!comboBox_step_tag_name.Items.Contains(diff["step_number_tag"].ToString()))
                        comboBox_step_tag_name.Items.Add(diff["step_number_tag"].ToString());
                    comboBox_step_tag_name.SelectedItem = diff["step_number_tag"].ToString();

                    textBoxStart_Step.Text= diff["start_step"].ToString();
                    textBoxEnd_Step.Text = diff["end_step"].ToString();
                }
            }
        }

        private void buttonSave_Click_1(object sender, EventArgs e)
        {
            if (comboBox_Trigger1.SelectedIndex == -1 || comboBox_Trigger2.SelectedIndex == -1 || checkBox_forbidden.Checked && textBox_forbidden.Text == "" || checkBox_difference_calculation.Checked && (comboBox_cal_tag_name.SelectedIndex == -1 || comboBox_step_tag_name.SelectedIndex == -1 || textBoxStart_Step.Text==""|| textBoxEnd_Step.Text==""))
            {
                if (comboBox_Trigger1.SelectedIndex == -1)
                {
                    label_Trigger1.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    label_Trigger1.ForeColor = System.Drawing.Color.Black;
                }
                if (comboBox_Trigger2.SelectedIndex == -1)
                    label_Trigger2.ForeColor = System.Drawing.Color.Red;
                else
                    label_Trigger2.ForeColor = System.Drawing.Color.Black;
                if (checkBox_forbidden.Checked && textBox_forbidden.Text=="")
                {
                    checkBox_forbidden.ForeColor = System.Drawing.Color.Red;
                }
                else
                    checkBox_forbidden.ForeColor = System.Drawing.Color.Black;
                if (checkBox_difference_calculation.Checked)
                {
                    if (comboBox_cal_tag_name.SelectedIndex == -1)
                        label_cal_tag_name.ForeColor = System.Drawing.Color.Red;
                    else
                        label_cal_tag_name.ForeColor = System.Drawing.Color.Black;
                    if (comboBox_step_tag_name.SelectedIndex == -1)
                        labelstep_number_tag_name.ForeColor = System.Drawing.Color.Red;
                    else
                        labelstep_number_tag_name.ForeColor = System.Drawing.Color.Black;
                    if (textBoxStart_Step.Text == "")
                        labelStart_Step.ForeColor = System.Drawing.Color.Red;
                    else
                        labelStart_Step.ForeColor = System.Drawing.Color.Black;
                    if (textBoxEnd_Step.Text == "")
                        labelEnd_Step.ForeColor = System.Drawing.Color.Red;
                    else
                        labelEnd_Step.ForeColor = System.Drawing.Color.Black;
                }

            }
            else
            {

                ds.triggers_details.Clear();
                if (comboBox_Trigger1.SelectedIndex != -1)
                {
                    if (comboBox_Trigger1.SelectedItem.ToString()!="none")
                        ds.triggers_details["Trigger1"] = comboBox_Trigger1.SelectedItem.ToString();
                }
                if (comboBox_Trigger2.SelectedIndex != -1)
                {
                    if (comboBox_Trigger2.SelectedItem.ToString() != "none")
                        ds.triggers_details["Trigger2"] = comboBox_Trigger2.SelectedItem.ToString();
                }
                if (checkBox_forbidden.Checked)
                {
                    string[] parts = textBox_forbidden.Text.ToString().Split(',');
                    List<double> forbidden = new List<double>();
                    foreach (string part in parts)
                        forbidden.Add(double.Parse(part));
                    ds.triggers_details["forbidden"] = forbidden;
                }
                if (checkBox_difference_calculation.Checked)
                {
                    Dictionary<string, object> diff = new Dictionary<string, object>();
                    diff["step_number_tag"] = comboBox_step_tag_name.SelectedItem.ToString();
                    diff["calculation_tag"] = comboBox_cal_tag_name.SelectedItem.ToString();
                    diff["start_step"] = int.Parse(textBoxStart_Step.Text);
                    diff["end_step"] = int.Parse(textBoxEnd_Step.Text);
                    ds.triggers_details["difference_calculation"] = diff;
                }

                MessageBox.Show("Triggeres saved successfully!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }

        private void checkBox_forbidden_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_forbidden.Checked)
                textBox_forbidden.Enabled = true;
            else
                textBox_forbidden.Enabled = false;
        }

        private void checkBox_difference_calculation_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_difference_calculation.Checked)
            {
                comboBox_cal_tag_name.Enabled = true;
                comboBox_step_tag_name.Enabled = true;
                textBoxEnd_Step.Enabled = true;
                textBoxStart_Step.Enabled = true;
            }
            else
            {
                comboBox_cal_tag_name.Enabled = false;
                comboBox_step_tag_name.Enabled = false;
                textBoxEnd_Step.Enabled = false;
                textBoxStart_Step.Enabled = false;
            }
        }
    }
}
