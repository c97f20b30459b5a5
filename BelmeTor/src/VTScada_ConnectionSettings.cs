/*
 * Shows a Windows Forms dialog where the user edits the server path, realm, username and password
 * of a VTScada connector, and sends them as JSON to a local connector service. loadData fetches an
 * existing connector into the fields and records the mode and index. Save checks the fields and
 * fills Request. For an update, it first asks how many metadata entries use the connector.
 * save_update_connector then posts Request and, on success, refreshes the owning BelmeTor window.
 * For an update, loadData must run before Save so that OperationType, indexs and the old_* keys
 * are set.
 */
using BelmeTor.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Holds the form's state in public fields that the owning window sets before showing the
    /// dialog and that the save path reads back.
    /// </summary>
    public class VTScada_ConnectionSettings : Form
    {
        /// <summary>
        /// One HttpClient is shared by every instance of this dialog.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        private Button buttonReset;
        private Button buttonSave;
        private TextBox textBoxPassword;
        private Label labelPassword;
        private TextBox textBoxUsername;
        private Label labelUsername;
        private TextBox textBoxServerPath;
        private Label DSNName;
        private TextBox textBoxRealm;
        private Label labelRealm;
        private IContainer components = null;

        /// <summary>
        /// These four properties read and write the text boxes directly, so setting one changes
        /// what the user sees, and the save check reads the current on-screen text.
        /// </summary>
        public string ServerPath
        {
            get { return textBoxServerPath.Text; }
            set { textBoxServerPath.Text = value; }
        }

        public string ServerUsername
        {
            get { return textBoxUsername.Text; }
            set { textBoxUsername.Text = value; }
        }

        public string ServerPassword
        {
            get { return textBoxPassword.Text; }
            set { textBoxPassword.Text = value; }
        }

        public string Realm
        {
            get { return textBoxRealm.Text; }
            set { textBoxRealm.Text = value; }
        }

        /// <summary>
        /// Set by targetUrl before each request, so it always holds the same base address whichever
        /// path assigned it last.
        /// </summary>
        public string TargetURL;
        /// <summary>
        /// Body of the count and save requests. Keys build up across saves and nothing in this
        /// class removes them, so the old_* values from a load or an earlier save are sent with
        /// every later request.
        /// </summary>
        public IDictionary<string, string> Request = new Dictionary<string, string>();
        /// <summary>
        /// Used only for the get-connector lookup in loadData, so the lookup body stays separate
        /// from the save body.
        /// </summary>
        public IDictionary<string, string> ORequest = new Dictionary<string, string>();
        /// <summary>
        /// Only the exact text "UPDATE" selects the update path; any other value, including this
        /// empty default, saves as a new connector.
        /// </summary>
        public string OperationType = "";
        public string ConnectorName = "";

        int indexs = 0;

        /// <summary>
        /// If the icon file is missing or unreadable, the exception is swallowed and the icon set
        /// from resources in InitializeComponent stays.
        /// </summary>
        public VTScada_ConnectionSettings(BelmeTor d)
        {
            InitializeComponent();
            try { this.Icon = Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico"); }
            catch { }
            ds = d;
        }

        /// <summary>
        /// The connector service is always addressed at a fixed local host and port.
        /// </summary>
        public string targetUrl()
        {
            string server = "127.0.0.1";
            string port = "60025";
            return TargetURL = "http://" + server + ":" + port + "/connector/vtscada";
        }
        /// <summary>
        /// The owning window, kept so that its connector and data source lists can be reloaded
        /// after a successful save.
        /// </summary>
        BelmeTor ds = null;

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // On a new connector the name comes from Request, so the caller must have set
            // Request["ConnectorName"] before Save is clicked or this lookup throws.
            if (ConnectorName == "") 
                ConnectorName = Request["ConnectorName"].ToString(); 
            // Any one empty field blocks the save; each label turns red when its field is empty
            // and back to black when it is filled, so re-clicking clears earlier marks.
            if (ServerPath == "" || ServerUsername == "" || ServerPassword == "" || Realm == "")
            {
                // Each label is checked on its own so that all empty fields are marked in one
                // click, not only the first one.
                if (ServerPath == "")
                    DSNName.ForeColor = Color.Red;
                else
                    DSNName.ForeColor = Color.Black;
                if (Realm == "")
                    labelRealm.ForeColor = Color.Red;
                else
                    labelRealm.ForeColor = Color.Black;
                if (ServerUsername == "")
                    labelUsername.ForeColor = Color.Red;
                else
                    labelUsername.ForeColor = Color.Black;
                if (ServerPassword == "")
                    labelPassword.ForeColor = Color.Red;
                else
                    labelPassword.ForeColor = Color.Black;
            }
            else
            {
                // The realm is sent under the "database" key, the same key loadData reads it back
                // from.
                Request["server_path"] = ServerPath;
                Request["username"] = ServerUsername;
                Request["password"] = ServerPassword;
                Request["database"] = Realm;
                // An empty or any other OperationType is sent as "NEW", so the service receives
                // only the two values "NEW" and "UPDATE".
                if (OperationType != "UPDATE")
                {
                    Request["OperationType"] = "NEW";
                }
                else
                    Request["OperationType"] = "UPDATE";
                Request["ConnectorName"] = ConnectorName;
                // indexs holds the value given to loadData and stays 0 when nothing was loaded.
                Request["index"] = indexs.ToString();
                // Resetting TargetURL here means a save works even when loadData was never called.
                TargetURL = targetUrl();
                if(OperationType == "UPDATE")
                {
                    string content1 = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
                    string responseString1;
                    try
                    {
                        // Sends the whole Request, new values and old_* keys alike, so the service
                        // can count the entries tied to this connector.
                        var responseq = await Client.PostAsync(TargetURL + "/connector-count/", new StringContent(content1, Encoding.UTF8, "application/json"));
                        responseString1 = await responseq.Content.ReadAsStringAsync();
                    }
                    catch (HttpRequestException)
                    {
                        // On a failed connection the handler stops here and nothing is saved.
                        MessageBox.Show("Not able to connect VTScada Server", "status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The count endpoint's body is a JSON string, not a number, so it is
                    // deserialized to string first and then parsed; a non-numeric body throws
                    // here.
                    int TableDataCountq = int.Parse(JsonConvert.DeserializeObject<string>(responseString1));
                    // A positive count means metadata already refers to this connector, so the
                    // user must confirm before the update is sent; answering No leaves everything
                    // unchanged.
                    if (TableDataCountq > 0)
                    {
                        DialogResult dialogResult = MessageBox.Show("Information is present in metadata.\nDo you really wants to update project?\nIf you pressed yes information will get updated from metadata also. ",
                               "Status", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // Only a Yes answer reaches the save; any other answer leaves the
                            // fields and Request as they are.
                            save_update_connector();
                        }
                    }
                    else {
                        save_update_connector();
                        }
                }
                else
                {
                    // New connectors skip the metadata count and are saved at once.
                    save_update_connector();
                }
            }
        }

        /// <summary>
        /// async void, so callers cannot await it; the button handler returns before this finishes,
        /// and an exception here is not caught by the caller.
        /// </summary>
        public async void save_update_connector()
        {
            
            // Request is serialized again here because this method can be called directly, not
            // only from the Save handler.
            string content = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
            string responseString;
            try
            {
                // The same endpoint both tests the connection and stores the details; its integer
                // reply decides which message follows.
                var response = await Client.PostAsync(TargetURL + "/test-vtscada-connection/", new StringContent(content, Encoding.UTF8, "application/json"));
                responseString = await response.Content.ReadAsStringAsync();
            }
            catch (HttpRequestException)
            {
                MessageBox.Show("Not able to connect VTScada Server", "status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The reply is read as an integer: above 0 means saved, 0 means the details already
            // exist, below 0 means the server could not be reached.
            int index = JsonConvert.DeserializeObject<int>(responseString);

            if (index > 0)
            {
                MessageBox.Show("VTScada connection details saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After a save the current path and realm become the "old" values, so a later
                // update from this dialog is matched against what was just stored.
                Request["old_server_path"] = Request["server_path"].ToString();
                Request["old_database"] = Request["database"].ToString();
                // The owning window reloads both lists so the saved connector shows there without
                // reopening this dialog.
                ds.LoadConnectors();
                ds.LoadDataSources();
            }
            else if (index == 0)
                MessageBox.Show("VTScada connection are already saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("Not able to connect VTScada Server", "status", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Records the index and mode used by the next save, then posts ORequest and copies the
        /// reply into the fields. Because it is async void, the fields fill in after the caller has
        /// already moved on.
        /// </summary>
        public async void loadData(string index, string type, string operationtype, string name)
        {
            // Throws if index is not an integer string.
            indexs = int.Parse(index);
            OperationType = operationtype;
            ORequest["index"] = index;
            ORequest["OperationType"] = operationtype;
            ORequest["type"] = type;
            ORequest["name"] = name;
            TargetURL = targetUrl();
            var content = JsonConvert.SerializeObject(ORequest, Newtonsoft.Json.Formatting.Indented);
            // The lookup carries index, OperationType, type and name, so the service can identify
            // which stored connector to return.
            var response = await Client.PostAsync(TargetURL + "/get-connector/", new StringContent(content, Encoding.UTF8, "application/json"));
            var responseString = await response.Content.ReadAsStringAsync();
            // Each row is a dictionary of column name to value, and it must hold the keys
            // server_path, username, password and database for the loop below to read it.
            List<Dictionary<string, Object>> column_list = JsonConvert.DeserializeObject<List<Dictionary<string, Object>>>(responseString);
            // Every row overwrites the fields, so with several rows only the last one stays on
            // screen; an empty list leaves the fields and the old_* keys as they were.
            foreach (var data in column_list)
            {
                // The loaded path and realm are also kept as old_server_path and old_database, and
                // they go out with the next save together with the edited values.
                textBoxServerPath.Text = Request["old_server_path"] = data["server_path"].ToString();
                // Username and password are shown but not kept as old values; only path and realm
                // are matched on update.
                textBoxUsername.Text = data["username"].ToString();
                textBoxPassword.Text = data["password"].ToString();
                textBoxRealm.Text = Request["old_database"]= data["database"].ToString();
            }

        }

        /// <summary>
        /// Only the four fields are cleared; Request and the old_* values are kept.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            ServerPath = "";
            ServerUsername = "";
            ServerPassword = "";
            Realm = "";
        }

        /// <summary>
        /// Disposes only the designer's components; the static HttpClient is shared with other
        /// instances and is left open.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog with its controls in this tab order: server path, realm,
        /// username, password, Save, Reset. The password box masks its text. The label named
        /// DSNName, shown as "DSN Name", is the one the save check turns red when the server path
        /// is empty.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VTScada_ConnectionSettings));
            this.textBoxPassword = new TextBox();
            this.labelPassword = new Label();
            this.textBoxUsername = new TextBox();
            this.labelUsername = new Label();
            this.textBoxServerPath = new TextBox();
            this.DSNName = new Label();
            this.buttonReset = new Button();
            this.buttonSave = new Button();
            this.textBoxRealm = new TextBox();
            this.labelRealm = new Label();
            this.SuspendLayout();
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPassword.Location = new Point(13, 171);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(269, 25);
            this.textBoxPassword.TabIndex = 4;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPassword.Location = new Point(10, 154);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new Size(57, 15);
            this.labelPassword.TabIndex = 23;
            this.labelPassword.Text = "Password";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUsername.Location = new Point(13, 124);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new Size(269, 25);
            this.textBoxUsername.TabIndex = 3;
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelUsername.Location = new Point(10, 107);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new Size(59, 15);
            this.labelUsername.TabIndex = 21;
            this.labelUsername.Text = "Username";
            // 
            // textBoxServerPath
            // 
            this.textBoxServerPath.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxServerPath.Location = new Point(12, 29);
            this.textBoxServerPath.Name = "textBoxServerPath";
            this.textBoxServerPath.Size = new Size(269, 25);
            this.textBoxServerPath.TabIndex = 1;
            // 
            // DSNName
            // 
            this.DSNName.AutoSize = true;
            this.DSNName.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DSNName.Location = new Point(9, 11);
            this.DSNName.Name = "DSNName";
            this.DSNName.Size = new Size(64, 15);
            this.DSNName.TabIndex = 17;
            this.DSNName.Text = "DSN Name";
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = ((Image)(resources.GetObject("buttonReset.BackgroundImage")));
            this.buttonReset.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonReset.ForeColor = Color.White;
            this.buttonReset.Location = new Point(177, 210);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new Size(60, 30);
            this.buttonReset.TabIndex = 6;
            this.buttonReset.Text = "&RESET";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new EventHandler(this.buttonReset_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = Color.White;
            this.buttonSave.Location = new Point(34, 210);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(60, 30);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // textBoxRealm
            // 
            this.textBoxRealm.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRealm.Location = new Point(12, 77);
            this.textBoxRealm.Name = "textBoxRealm";
            this.textBoxRealm.Size = new Size(269, 25);
            this.textBoxRealm.TabIndex = 2;
            // 
            // labelRealm
            // 
            this.labelRealm.AutoSize = true;
            this.labelRealm.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelRealm.Location = new Point(9, 59);
            this.labelRealm.Name = "labelRealm";
            this.labelRealm.Size = new Size(86, 15);
            this.labelRealm.TabIndex = 27;
            this.labelRealm.Text = "VTScada Realm";
            // 
            // VTScada_ConnectionSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(294, 265);
            this.Controls.Add(this.textBoxRealm);
            this.Controls.Add(this.labelRealm);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.textBoxServerPath);
            this.Controls.Add(this.DSNName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(300, 250);
            this.Name = "VTScada_ConnectionSettings";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VTScada Connection Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
