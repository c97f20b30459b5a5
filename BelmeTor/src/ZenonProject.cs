using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using zenOn;

namespace BelmeTor
{
    /// <summary>
    /// The Zenon connector dialog: the projects of the running zenon are offered, and the chosen one
    /// is saved as a Zenon connector on the connector service (TARGETURL/zenon).
    /// </summary>
    public partial class ZenonProject : Form
    {
        private static readonly HttpClient Client = new HttpClient();
        BelmeTor ds = null;
        /// <summary>
        /// ConnectorName, and for an edit OperationType "UPDATE", index and zenonprojectname.
        /// </summary>
        public IDictionary<string, object> Request = new Dictionary<string, object>();

        public ZenonProject(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(System.Windows.Forms.Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch
            {
            }
            ds = d;
        }

        /// <summary>The project of that name in the running zenon, or null.</summary>
        public IProject ZenonProjectDetails(string projectName)
        {
            IApplication zenApp = ZenonHost.GetActiveObject("zenOn.Application") as zenOn.Application;
            for (int i = 0; i < zenApp.Projects().Count; i++)
            {
                if (zenApp.Projects().Item(i).Name == projectName)
                    return zenApp.Projects().Item(i);
            }
            return null;
        }

        private void ZenonProject_Load(object sender, EventArgs e)
        {
            try
            {
                IApplication zenApp = ZenonHost.GetActiveObject("zenOn.Application") as zenOn.Application;
                for (int i = 0; i < zenApp.Projects().Count; i++)
                    comboBoxProjectName.Items.Add(zenApp.Projects().Item(i).Name);
            }
            catch
            {
                MessageBox.Show("Please open project", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (Request.ContainsKey("zenonprojectname"))
                comboBoxProjectName.SelectedItem = Request["zenonprojectname"];
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            if (comboBoxProjectName.SelectedIndex == -1)
            {
                labelProjectName.ForeColor = Color.Red;
                return;
            }
            labelProjectName.ForeColor = Color.Black;
            if (!Request.ContainsKey("OperationType"))
                Request["OperationType"] = "NEW";
            Request["zenonprojectname"] = comboBoxProjectName.SelectedItem.ToString();

            string content = JsonConvert.SerializeObject(Request, Formatting.Indented);
            HttpResponseMessage response = await Client.PostAsync(BelmeTor.TARGETURL + "/zenon/save-connector/", new StringContent(content, Encoding.UTF8, "application/json"));
            // The reply is a JSON string: SUCCESS, UPDATED or EXIST.
            string output = JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
            if (output == "SUCCESS" || output == "UPDATED")
            {
                MessageBox.Show("Zenon connector details saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ds.LoadConnectors();
            }
            else if (output == "EXIST")
                MessageBox.Show("Zenon connector of this project is already saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
