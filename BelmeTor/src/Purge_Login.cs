using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelmeTor
{
    /// <summary>
    /// The purge dialog of the Data-Source Manager window's top bar: the user logs in again on the
    /// platform (as on the window's login panel) and, once confirmed, the connector service purges the
    /// data the connectors logged.
    /// </summary>
    public partial class Purge_Login : Form
    {
        private static readonly HttpClient Client = new HttpClient();
        BelmeTor ds = null;

        public Purge_Login(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
        }

        private async void buttonLogin_Click(object sender, EventArgs e)
        {
            if (textBoxUsername.Text == "" || textBoxPassword.Text == "")
            {
                MessageBox.Show("Enter Username and Password.", "Invalid Credentials", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Dictionary<string, object> loginRequest = new Dictionary<string, object>();
                loginRequest["username"] = textBoxUsername.Text;
                loginRequest["password"] = BelmeTor.EncryptUsingCertificate(textBoxPassword.Text);
                loginRequest["type"] = "BelmeTor";
                HttpResponseMessage login = await Client.PostAsync(Properties.Settings.Default.WebApplicationURL + "/api/ana/v1/users/login/",
                    new StringContent(JsonConvert.SerializeObject(loginRequest), Encoding.UTF8, "application/json"));
                if (!login.IsSuccessStatusCode)
                {
                    MessageBox.Show("Username/Password is incorrect.", "Invalid credentials", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (MessageBox.Show("All data logged by the connectors will be deleted.\nDo you want to purge the database?", common.BRAND_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                HttpResponseMessage response = await Client.PostAsync(BelmeTor.TARGETURL + "/purge-database/", new StringContent("{}", Encoding.UTF8, "application/json"));
                JObject output = JObject.Parse(await response.Content.ReadAsStringAsync());
                MessageBox.Show(output["deleted"] + " records purged.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Purge\nTask : Purging the database\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
