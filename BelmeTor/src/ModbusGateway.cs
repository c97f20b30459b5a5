using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BelmeTor
{
    /// <summary>
    /// Dialog for adding or editing one gateway of the Modbus driver; button text "ADD" or "EDIT"
    /// selects the operation posted to TargetURL + "/add-edit-del-gateway/".
    /// </summary>
    public partial class ModbusGateway : Form
    {
        public string strGateWayName
        {
            get { return textBoxGateWayName.Text; }
            set { textBoxGateWayName.Text = value; }
        }
        public string strGateWayIP
        {
            get { return textBoxGateWayIP.Text; }
            set { textBoxGateWayIP.Text = value; }
        }
        public string strGateWayPortNumber
        {
            get { return textBoxGateWayPortNumber.Text; }
            set { textBoxGateWayPortNumber.Text = value; }
        }

        public string index = null;
        public string TargetURL = BelmeTor.TARGETURL + @"/modbus";

        public ModbusGateway()
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
        }

        private async void buttonAddGateway_Click(object sender, EventArgs e)
        {
            try
            {
                if (strGateWayName == "" || strGateWayIP == "" || strGateWayPortNumber == "")
                {
                    labelGateWayName.ForeColor = strGateWayName == "" ? Color.Red : Color.FromArgb(64, 64, 64);
                    labelGateWayIP.ForeColor = strGateWayIP == "" ? Color.Red : Color.FromArgb(64, 64, 64);
                    labelGateWayPortNumber.ForeColor = strGateWayPortNumber == "" ? Color.Red : Color.FromArgb(64, 64, 64);
                    return;
                }
                Dictionary<string, object> request = new Dictionary<string, object>();
                request["name"] = strGateWayName;
                request["ip_address"] = strGateWayIP;
                request["port"] = int.Parse(strGateWayPortNumber);
                if (buttonAddGateway.Text == "ADD") request["ops"] = "add";
                if (buttonAddGateway.Text == "EDIT")
                {
                    request["index"] = int.Parse(index);
                    request["ops"] = "edit";
                }
                string json = JsonConvert.SerializeObject(request, Formatting.None);
                HttpResponseMessage response = await new HttpClient().PostAsync(TargetURL + "/add-edit-del-gateway/", new StringContent(json, Encoding.UTF8, "application/json"));
                string output = JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
                if (output == "present")
                    MessageBox.Show("Gateway " + strGateWayName + " already present.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Gateway " + strGateWayName + " saved.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
