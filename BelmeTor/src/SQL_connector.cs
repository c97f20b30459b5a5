using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The SQL connection screen of the connectors home (SQL, WINCC-SQL, TIA-SQL, ABB-SQL), hosted
    /// through panelSQLConnector: the server, the database and the authentication of one
    /// connection, saved by POST (new) or PUT (update) to TARGETURL connections/&lt;name&gt;/.
    /// </summary>
    public partial class SQL_connector : Form
    {
        BelmeTor ds = null;
        /// <summary>
        /// The host's input (connectorname, connector_type, OperationType, name ...) and the body
        /// sent to the service.
        /// </summary>
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public string TargetURL = CommonVariables.TARGETURL + "connections";
        public string OperationType = "NEW";
        bool loaded = false;

        public SQL_connector(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }

        /// <summary>
        /// Centres panel1 in the docked panel, moved up by 50 pixels, as the other connector screens do.
        /// </summary>
        public void ResizeUIComponents()
        {
            panelSQLConnector.Dock = DockStyle.Fill;
            int x = (panelSQLConnector.Width / 2) - (panel1.Width / 2);
            int y = ((panelSQLConnector.Height - 100) / 2) - (panel1.Height / 2);
            panel1.Location = new Point(x, y);
        }

        /// <summary>
        /// On the panel's first paint: an update shows the stored connection (read by its name
        /// when the host handed over only the name), a new one gets a random name.
        /// </summary>
        private async void panelSQLConnector_Paint(object sender, PaintEventArgs e)
        {
            if (loaded) return;
            loaded = true;
            try
            {
                if (Request.ContainsKey("OperationType") && Request["OperationType"].ToString() == "UPDATE")
                {
                    OperationType = "UPDATE";
                    if (!Request.ContainsKey("server_path"))
                    {
                        HttpResponseMessage response = await CommonFunctions.GetHTTPAuthClient().GetAsync(TargetURL + "/" + Request["name"] + "/");
                        foreach (var item in JsonConvert.DeserializeObject<Dictionary<string, object>>(await response.Content.ReadAsStringAsync()))
                            if (!Request.ContainsKey(item.Key)) Request[item.Key] = item.Value;
                    }
                    textBoxProjectName.Text = Request["name"].ToString();
                    textBoxProjectName.Enabled = false;
                    textBoxServerPath.Text = Request["server_path"].ToString();
                    textBoxDatabase.Text = Request["database"].ToString();
                    checkBoxSQLAuth.Checked = Request.ContainsKey("username") && Request["username"].ToString() != "";
                    if (checkBoxSQLAuth.Checked)
                    {
                        textBoxUsername.Text = Request["username"].ToString();
                        textBoxPassword.Text = Request["password"].ToString();
                    }
                }
                else
                    textBoxProjectName.Text = CommonFunctions.GetRandomString("SQL_CN");
                checkBoxSQLAuth_CheckedChanged(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Not able to load connection details.\n" + ex.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Windows authentication needs no username and password.
        /// </summary>
        private void checkBoxSQLAuth_CheckedChanged(object sender, EventArgs e)
        {
            textBoxUsername.Enabled = textBoxPassword.Enabled = checkBoxSQLAuth.Checked;
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // Each empty required field's label turns red, a filled one black.
            bool sqlAuth = checkBoxSQLAuth.Checked;
            labelProjectName.ForeColor = textBoxProjectName.Text == "" ? Color.Red : Color.Black;
            labelServerPath.ForeColor = textBoxServerPath.Text == "" ? Color.Red : Color.Black;
            labelDatabase.ForeColor = textBoxDatabase.Text == "" ? Color.Red : Color.Black;
            labelUsername.ForeColor = sqlAuth && textBoxUsername.Text == "" ? Color.Red : Color.Black;
            labelPassword.ForeColor = sqlAuth && textBoxPassword.Text == "" ? Color.Red : Color.Black;
            if (textBoxProjectName.Text == "" || textBoxServerPath.Text == "" || textBoxDatabase.Text == "" ||
                (sqlAuth && (textBoxUsername.Text == "" || textBoxPassword.Text == "")))
                return;

            Request["name"] = textBoxProjectName.Text;
            Request["server_path"] = textBoxServerPath.Text;
            Request["database"] = textBoxDatabase.Text;
            Request["username"] = sqlAuth ? textBoxUsername.Text : "";
            Request["password"] = sqlAuth ? textBoxPassword.Text : "";
            // The TIA-SQL and ABB-SQL cases hand the type over as "ConnectorType".
            if (!Request.ContainsKey("connector_type")) Request["connector_type"] = Request["ConnectorType"];
            // The vendor group chosen in the connector list, e.g. "CCP", which the data-source
            // wizard reads back as parent_name.
            if (!Request.ContainsKey("parent_name") && CommonVariables.CONNECTOR_PARENT != "") Request["parent_name"] = CommonVariables.CONNECTOR_PARENT;
            Request["bypass_session"] = true;
            await save_update_connector();
        }

        /// <summary>
        /// POST for a new connection, PUT for an update. Only a reply with "success" true ends the
        /// screen; otherwise its "reason" is shown and the screen stays open for another try.
        /// </summary>
        public async Task save_update_connector()
        {
            string action = OperationType == "UPDATE" ? "update" : "save";
            panel1.Enabled = false;
            try
            {
                HttpClient httpAuthClient = CommonFunctions.GetHTTPAuthClient();
                StringContent content = new StringContent(JsonConvert.SerializeObject(Request, Formatting.Indented), Encoding.UTF8, "application/json");
                string url = TargetURL + "/" + Request["name"] + "/";
                HttpResponseMessage response = OperationType == "UPDATE" ? await httpAuthClient.PutAsync(url, content) : await httpAuthClient.PostAsync(url, content);
                Dictionary<string, object> respObj = JsonConvert.DeserializeObject<Dictionary<string, object>>(await response.Content.ReadAsStringAsync()) ?? new Dictionary<string, object>();
                panel1.Enabled = true;
                if (response.IsSuccessStatusCode && respObj.ContainsKey("success") && (bool)respObj["success"])
                {
                    MessageBox.Show("Connection details " + action + "d successfully.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CommonVariables.IS_EDIT_MODE_ON = false;
                    CommonVariables.ACTION_COMPLETED = true;
                }
                else
                    MessageBox.Show("Not able to " + action + " connection details." + (respObj.ContainsKey("reason") ? "\n" + respObj["reason"] : ""), "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                panel1.Enabled = true;
                MessageBox.Show("Not able to " + action + " connection details.\n" + ex.Message, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cancel only sets the shared flags; the host acts on them.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;
        }

        private void textBoxProjectName_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonFunctions.RestrictChars(sender, e);
        }
    }
}
