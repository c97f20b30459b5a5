using BelmeTor.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The first screen of the Data-Source Manager: the user logs in on the platform web app
    /// (users/login, then the user-role API; only the role admin gets in). On success it sets
    /// Common.LOGGED_IN, the credentials that CommonFunctions.GetHTTPAuthClient sends, and the
    /// platform addresses, then closes so that Program.Main opens the home screen.
    /// </summary>
    public partial class LoginScreen : Form
    {
        public static string BRAND_NAME_REG = BelmeTor.BRAND_NAME_REG;
        /// <summary>
        /// The install folder, ending in "\", with the brand from the registry in place of the
        /// literal Jalvino of the setting.
        /// </summary>
        public static string INSTALLDIR = Regex.Replace(Settings.Default.INSTALLDIR, "Jalvino", BRAND_NAME_REG);

        public LoginScreen()
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            Text = Common.BRAND_NAME + " Data-Source Manager";
            labelTitle.Text = Text;
            try
            {
                // The logo named by the branding INI; without it the box stays empty.
                pictureBoxLogo.Image = Image.FromFile(Environment.ExpandEnvironmentVariables(BrandingReferences.LOGO_PATH));
            }
            catch { }
        }

        private async void buttonLogin_Click(object sender, EventArgs e)
        {
            if (textBoxUsername.Text == "" || textBoxPassword.Text == "")
            {
                MessageBox.Show("Enter Username and Password.", "Invalid Credentials", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string platformURL = Settings.Default.WebApplicationURL;
            panelLogin.Enabled = false;
            labelStatus.Text = "Verifying user credentials...";
            try
            {
                Dictionary<string, object> loginRequest = new Dictionary<string, object>();
                loginRequest["username"] = textBoxUsername.Text;
                loginRequest["password"] = textBoxPassword.Text;
                loginRequest["type"] = "BelmeTor";
                string content = JsonConvert.SerializeObject(loginRequest);
                HttpResponseMessage loginResponse = await new HttpClient().PostAsync(platformURL + "/api/ana/v1/users/login/",
                    new StringContent(content, Encoding.UTF8, "application/json"));
                if (!loginResponse.IsSuccessStatusCode)
                {
                    MessageBox.Show("Username/Password is incorrect.", "Invalid credentials", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    common.USERNAME = textBoxUsername.Text;
                    common.PASSWORD = textBoxPassword.Text;
                    JObject roleRequest = new JObject();
                    roleRequest.Add("bypass_session", true);
                    roleRequest.Add("username", textBoxUsername.Text);
                    HttpResponseMessage response = await CommonFunctions.GetHTTPAuthClient().PostAsync(platformURL + Settings.Default.UserRoleAPI,
                        new StringContent(roleRequest.ToString(), Encoding.UTF8, "application/json"));
                    string role = response.IsSuccessStatusCode ? JObject.Parse(await response.Content.ReadAsStringAsync()).GetValue("role").ToObject<string>() : "";
                    if (role.ToLower().Equals("admin"))
                    {
                        CommonVariables.WEBSERVER = platformURL;
                        CommonVariables.TARGETURL = platformURL + "/api/ana/connector/";
                        Common.LOGGED_IN = true;
                        Close();
                        return;
                    }
                    MessageBox.Show("You don't have sufficient privileges to configure the data sources.", "Not authorized", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to connect to a server. Please verify if the IA_Webserver service is running or not.", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            labelStatus.Text = "";
            panelLogin.Enabled = true;
        }

        private void checkBoxShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            textBoxPassword.UseSystemPasswordChar = !checkBoxShowPassword.Checked;
        }
    }
}
