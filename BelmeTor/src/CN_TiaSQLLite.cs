/*
 * A WinForms form that collects a database file path, a project name and a database name, checks
 * them and sends them as JSON to a REST endpoint under "connections", using PUT when updating an
 * existing entry and POST otherwise. The public Request dictionary is the shared state. A caller
 * may preload it with "OperationType" and existing values, the panel's first paint reads it to
 * fill the boxes, and Save writes the box values back into it before serializing the whole
 * dictionary. Both Save and Cancel end by setting the edit-mode and action-completed flags on
 * CommonVariables. A static ToolTipText helper returns fixed help text by key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BelmeTor
{
    public class CN_TiaSQLLite : Form
    {
        public Panel panelTiaSQLLiteConnector;
        private Panel panel1;
        private TextBox textBoxProjectName;
        private Label labelProjectName;
        private Panel panel4;
        private Button button1;
        private Panel panel6;
        private Button buttonSave;
        private Button buttonReset;
        private Label labelSelectedConnector;
        private TextBox TextBoxdatabase;
        private Label labelDatabase;
        private Button buttonBrowse;
        private TextBox textBoxFilePath;
        private Label labelFilePath;
        /// <summary>
        /// Save overwrites "server_path", "projectname", "database" and "ConnectorName" and then
        /// serializes the whole dictionary, so any other keys a caller placed here, including
        /// "OperationType", are sent to the server as well.
        /// </summary>
        public IDictionary<string, Object> Request = new Dictionary<string, Object>();
        /// <summary>
        /// Each request goes to TargetURL + "/" + projectname + "/"; for a project named plant1
        /// that is TARGETURL + "connections/plant1/".
        /// </summary>
        public string TargetURL = CommonVariables.TARGETURL + "connections";
        /// <summary>
        /// Only the exact value "UPDATE" selects PUT; the default empty string or any other value
        /// selects POST. Only the first-paint handler sets it.
        /// </summary>
        public string OperationType = "";
        public string ConnectorName = "TIA-RDB";
        public string ConnectorType = "TIA-RDB";
        /// <summary>
        /// Set on the first paint so the boxes are filled once and later repaints do not overwrite
        /// what the user typed.
        /// </summary>
        bool loaded = false;
        /// <summary>
        /// These three properties read and write the text boxes directly, so Save validates the
        /// text exactly as it is shown.
        /// </summary>
        public string SQLServerPath
        {
            get
            { return textBoxFilePath.Text; }
            set { this.textBoxFilePath.Text = value; }
        }

        public string SQLProjectName
        {
            get
            { return textBoxProjectName.Text; }
            set { this.textBoxProjectName.Text = value; }
        }
        public string SQLDatabase
        {
            get
            { return TextBoxdatabase.Text; }
            set { this.TextBoxdatabase.Text = value; }
        }
        Spinner spinner = new Spinner();
        /// <summary>
        /// Only IsBusy and CancelAsync are used here; the spinner is created and shown only while
        /// this worker is not busy.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        private IContainer components = null;
        public CN_TiaSQLLite()
        {
            InitializeComponent();
            // Without this, the CancelAsync call made after every request would throw
            // InvalidOperationException.
            bw.WorkerSupportsCancellation = true;
        }
        /// <summary>
        /// Docks the outer panel to fill the form, then centers panel1 horizontally and centers it
        /// vertically in the height minus 100. For example, an 800x500 panel gives x = 400 - 235 =
        /// 165 and y = 200 - 144 = 56 for the 470x288 panel1.
        /// </summary>
        public void ResizeUIComponents()
        {
            panelTiaSQLLiteConnector.Dock = DockStyle.Fill;
            int x = (panelTiaSQLLiteConnector.Width / 2) - (panel1.Width / 2);
            int y = ((panelTiaSQLLiteConnector.Height - 100) / 2) - (panel1.Height / 2);
            panel1.Location = new Point(x, y);
        }

        private void SetDefaults()
        {
            // Create mode proposes a name from CommonFunctions.GetRandomString; the user can still
            // edit it before saving.
            this.textBoxProjectName.Text = CommonFunctions.GetRandomString("TIA-RDB");
        }
        /// <summary>
        /// Nothing is sent if any of the three fields is exactly empty. Each empty field's label
        /// turns red and each filled one turns black. Whitespace counts as filled.
        /// </summary>
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            if ((SQLServerPath == "") || (SQLProjectName == "" || SQLDatabase == ""))
            {
                if (SQLServerPath == "") this.labelFilePath.ForeColor = Color.Red;
                else this.labelFilePath.ForeColor = Color.Black;

                if (SQLProjectName == "") this.labelProjectName.ForeColor = Color.Red;
                else this.labelProjectName.ForeColor = Color.Black;

                if (SQLDatabase == "") this.labelDatabase.ForeColor = Color.Red;
                else this.labelDatabase.ForeColor = Color.Black;
            }
            else
            {
                // Copies the current box values into Request so the serialized body and the URL's
                // project segment reflect the user's edits.
                Request["server_path"] = SQLServerPath;
                Request["projectname"] = SQLProjectName;
                Request["database"] = SQLDatabase;
                Request["ConnectorName"] = ConnectorName;
                await save_update_connector();
            }
        }

        /// <summary>
        /// Serializes Request once, then sends it by PUT in update mode or by POST otherwise to the
        /// same URL. While the request is in flight, panel1 is disabled and a spinner is shown.
        /// Afterwards the form is restored and a message box reports the outcome. Request must
        /// already contain "projectname", because the URL is built from it.
        /// </summary>
        public async Task save_update_connector()
        {
            var httpAuthClient = CommonFunctions.GetHTTPAuthClient();
            // The body is indented JSON of every key currently in Request.
            string jsonPostData = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response;
            if (OperationType == "UPDATE")
            {
                // Disabling the panel keeps the fields and the Save button from being used again
                // while the await is pending.
                this.panel1.Enabled = false;
                if (this.bw.IsBusy == false)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    spinner = new Spinner();
                    spinner.Show();
                }

                string responseString;
                try
                {
                    // The project name forms the path segment, so the record being updated is the
                    // one named in the locked project-name box.
                    response = await httpAuthClient.PutAsync(TargetURL + "/" + Request["projectname"].ToString() + "/", new StringContent(jsonPostData, Encoding.UTF8, "application/json"));
                    responseString = await response.Content.ReadAsStringAsync();
                }
                // An unreachable service or a timeout takes the failure path below, with its message as the reason.
                catch (Exception ex)
                {
                    // A synthetic 503 response sends network failures down the same non-success
                    // branch as HTTP errors. Wrapping the message as a JSON "reason" lets that
                    // branch parse it like a server body.
                    response = new HttpResponseMessage(System.Net.HttpStatusCode.ServiceUnavailable);
                    responseString = JsonConvert.SerializeObject(new Dictionary<string, Object> { { "reason", ex.Message } });
                }
                try
                {
                    // Invoke runs the cursor reset and spinner close on the form's UI thread. If
                    // Invoke throws, for instance when the form has no window handle, the catch
                    // does the same work directly.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed)
                        {
                            spinner.Close();
                        }
                    }));
                }
                catch (Exception e1)
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                        spinner.Close();
                }
                // Requests cancellation of the worker; this relies on WorkerSupportsCancellation
                // having been set in the constructor.
                this.bw.CancelAsync();
                this.panel1.Enabled = true;

                if (response.IsSuccessStatusCode)
                {
                    // On a 2xx response the body is read as a JSON object. The cast below expects
                    // "success" to be a JSON boolean; a missing or false value gives the failure
                    // message.
                    var respObj = JsonConvert.DeserializeObject<Dictionary<string, Object>>(responseString);
                    if (respObj.ContainsKey("success") && (bool)respObj["success"])
                    {
                        MessageBox.Show("Connection details updated successfully.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // These are the same two flags Cancel sets, so the rest of the program
                        // sees the edit as finished either way.
                        CommonVariables.IS_EDIT_MODE_ON = false;
                        CommonVariables.ACTION_COMPLETED = true;
                    }
                    else
                    {
                        string reason = "";
                        // A server reason is appended on a new line, for example "Not able to
                        // update connection details.\nfile locked". The cast expects "reason" to
                        // be a JSON string.
                        if (respObj.ContainsKey("reason")) reason = "\n" + (string)respObj["reason"];
                        MessageBox.Show("Not able to update connection details." + reason, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Error responses are still parsed as a JSON object to pull out "reason"; a
                    // non-JSON error body (e.g. a server's error page) gives no reason.
                    var respObj = new Dictionary<string, Object>();
                    try
                    {
                        // When deserialization yields null, the empty dictionary is kept so the
                        // ContainsKey check below still works.
                        respObj = JsonConvert.DeserializeObject<Dictionary<string, Object>>(responseString) ?? respObj;
                    }
                    catch (JsonException)
                    {
                    }
                    string reason = "";
                    if (respObj.ContainsKey("reason")) reason = "\n" + (string)respObj["reason"];
                    MessageBox.Show("Not able to update connection details." + reason, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            else
            {
                // Create path: the same sequence as the update path, but using POST and "save"
                // wording in the messages.
                if (this.bw.IsBusy == false)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    spinner = new Spinner();
                    spinner.Show();
                }
                this.panel1.Enabled = false;
                string responseString;
                try
                {
                    // POST goes to the same project-named URL as PUT; only the HTTP verb differs.
                    response = await httpAuthClient.PostAsync(TargetURL + "/" + Request["projectname"].ToString() + "/", new StringContent(jsonPostData, Encoding.UTF8, "application/json"));
                    responseString = await response.Content.ReadAsStringAsync();
                }
                // An unreachable service or a timeout takes the failure path below, with its message as the reason.
                catch (Exception ex)
                {
                    response = new HttpResponseMessage(System.Net.HttpStatusCode.ServiceUnavailable);
                    responseString = JsonConvert.SerializeObject(new Dictionary<string, Object> { { "reason", ex.Message } });
                }
                try
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed)
                        {
                            spinner.Close();
                        }
                    }));
                }
                catch (Exception e1)
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                        spinner.Close();
                }
                this.bw.CancelAsync();
                this.panel1.Enabled = true;

                if (response.IsSuccessStatusCode)
                {
                    var respObj = JsonConvert.DeserializeObject<Dictionary<string, Object>>(responseString);
                    // On success the same flags as a successful update are set.
                    if (respObj.ContainsKey("success") && (bool)respObj["success"])
                    {
                        MessageBox.Show("Connection details saved successfully.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        CommonVariables.IS_EDIT_MODE_ON = false;
                        CommonVariables.ACTION_COMPLETED = true;
                    }
                    else
                    {
                        string reason = "";
                        if (respObj.ContainsKey("reason")) reason = "\n" + (string)respObj["reason"];
                        MessageBox.Show("Not able to save connection details." + reason, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    var respObj = new Dictionary<string, Object>();
                    try
                    {
                        // As in the update path, an unparsable or null error body leaves the
                        // reason empty.
                        respObj = JsonConvert.DeserializeObject<Dictionary<string, Object>>(responseString) ?? respObj;
                    }
                    catch (JsonException)
                    {
                    }
                    string reason = "";
                    if (respObj.ContainsKey("reason")) reason = "\n" + (string)respObj["reason"];
                    MessageBox.Show("Not able to save connection details." + reason, "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs on the panel's first paint only (loaded): create mode gets a random project name,
        /// update mode fills the three boxes from Request; later repaints keep the user's edits.
        /// </summary>
        private void panelTiaSQLLiteConnector_Paint(object sender, PaintEventArgs e)
        {
            if (loaded) return;
            loaded = true;
            if (Request.ContainsKey("OperationType"))
            {
                if (Request["OperationType"].ToString() == "UPDATE")
                {
                    OperationType = "UPDATE";
                    // Update mode expects Request to hold "projectname", "server_path" and
                    // "database"; if any of them is missing, the indexer throws
                    // KeyNotFoundException.
                    textBoxProjectName.Text = Request["projectname"].ToString();
                    textBoxFilePath.Text = Request["server_path"].ToString();
                    TextBoxdatabase.Text = Request["database"].ToString();
                    // The project name is locked in update mode because it is the URL segment the
                    // PUT is sent to.
                    textBoxProjectName.Enabled = false;
                }
                else
                {
                    this.SetDefaults();
                }
            }
            else
            {
                this.SetDefaults();
            }
        }

        /// <summary>
        /// The database box is disabled in the layout, so this handler and the update-mode load are
        /// the only ways it gets a value. When the path contains ".rdb" or ".db" anywhere
        /// (case-insensitive), the text after the last backslash is used; C:\data\plant.rdb gives
        /// plant.rdb. Forward slashes are not split. A path with neither substring leaves the
        /// previous database name in place.
        /// </summary>
        private void textBoxFilePath_TextChanged(object sender, EventArgs e)
        {
            if (textBoxFilePath.Text.ToLower().Contains(".rdb"))
            {
                string[] temp = textBoxFilePath.Text.ToString().Split('\\');
                TextBoxdatabase.Text = temp[temp.Length - 1];
            }
            else if (textBoxFilePath.Text.ToLower().Contains(".db"))
            {
                string[] temp = textBoxFilePath.Text.ToString().Split('\\');
                TextBoxdatabase.Text = temp[temp.Length - 1];
            }
        }

        /// <summary>
        /// Opens a file picker limited to .rdb and .db files. It starts at the Desktop when that
        /// folder exists and falls back to MyComputer if looking it up throws.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                try
                {
                    string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    if (Directory.Exists(desktopPath))
                        openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }
                catch (Exception ex)
                {
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                }


                openFileDialog.Filter = "All database files (*.rdb;*.db)|*.rdb;*.db";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (openFileDialog.FileName != "")
                    {
                        // Setting the path raises TextChanged, which fills the database name from
                        // the chosen file.
                        textBoxFilePath.Text = openFileDialog.FileName.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Cancel sends nothing; it only sets the same two flags a successful save sets.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container, if one was created, before the base Form
            // disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Paint, Browse, file-path TextChanged, Cancel and Save
        /// handlers. The Reset button is hidden and has no Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTiaSQLLiteConnector = new Panel();
            this.panel1 = new Panel();
            this.TextBoxdatabase = new TextBox();
            this.labelDatabase = new Label();
            this.buttonBrowse = new Button();
            this.textBoxFilePath = new TextBox();
            this.labelFilePath = new Label();
            this.textBoxProjectName = new TextBox();
            this.labelProjectName = new Label();
            this.panel4 = new Panel();
            this.button1 = new Button();
            this.panel6 = new Panel();
            this.buttonSave = new Button();
            this.buttonReset = new Button();
            this.labelSelectedConnector = new Label();
            this.panelTiaSQLLiteConnector.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTiaSQLLiteConnector
            // 
            this.panelTiaSQLLiteConnector.Controls.Add(this.panel1);
            this.panelTiaSQLLiteConnector.Location = new Point(178, 77);
            this.panelTiaSQLLiteConnector.Name = "panelTiaSQLLiteConnector";
            this.panelTiaSQLLiteConnector.Size = new Size(476, 295);
            this.panelTiaSQLLiteConnector.TabIndex = 54;
            this.panelTiaSQLLiteConnector.Paint += new PaintEventHandler(this.panelTiaSQLLiteConnector_Paint);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.TextBoxdatabase);
            this.panel1.Controls.Add(this.labelDatabase);
            this.panel1.Controls.Add(this.buttonBrowse);
            this.panel1.Controls.Add(this.textBoxFilePath);
            this.panel1.Controls.Add(this.labelFilePath);
            this.panel1.Controls.Add(this.textBoxProjectName);
            this.panel1.Controls.Add(this.labelProjectName);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.labelSelectedConnector);
            this.panel1.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(470, 288);
            this.panel1.TabIndex = 50;
            // 
            // TextBoxdatabase
            // 
            this.TextBoxdatabase.BorderStyle = BorderStyle.FixedSingle;
            this.TextBoxdatabase.Enabled = false;
            this.TextBoxdatabase.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxdatabase.Location = new Point(19, 188);
            this.TextBoxdatabase.Name = "TextBoxdatabase";
            this.TextBoxdatabase.Size = new Size(269, 25);
            this.TextBoxdatabase.TabIndex = 67;
            // 
            // labelDatabase
            // 
            this.labelDatabase.AutoSize = true;
            this.labelDatabase.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDatabase.Location = new Point(17, 168);
            this.labelDatabase.Name = "labelDatabase";
            this.labelDatabase.Size = new Size(102, 17);
            this.labelDatabase.TabIndex = 68;
            this.labelDatabase.Text = "Database Name";
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.FlatStyle = FlatStyle.System;
            this.buttonBrowse.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowse.Location = new Point(348, 134);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new Size(100, 30);
            this.buttonBrowse.TabIndex = 66;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            // 
            // textBoxFilePath
            // 
            this.textBoxFilePath.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxFilePath.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFilePath.Location = new Point(19, 137);
            this.textBoxFilePath.Margin = new Padding(3, 4, 3, 4);
            this.textBoxFilePath.Name = "textBoxFilePath";
            this.textBoxFilePath.Size = new Size(322, 25);
            this.textBoxFilePath.TabIndex = 65;
            this.textBoxFilePath.TextChanged += new EventHandler(this.textBoxFilePath_TextChanged);
            // 
            // labelFilePath
            // 
            this.labelFilePath.AutoSize = true;
            this.labelFilePath.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelFilePath.Location = new Point(16, 116);
            this.labelFilePath.Name = "labelFilePath";
            this.labelFilePath.Size = new Size(56, 17);
            this.labelFilePath.TabIndex = 64;
            this.labelFilePath.Text = "File Path";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxProjectName.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProjectName.Location = new Point(19, 84);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new Size(269, 25);
            this.textBoxProjectName.TabIndex = 52;
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectName.Location = new Point(16, 64);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new Size(87, 17);
            this.labelProjectName.TabIndex = 63;
            this.labelProjectName.Text = "Project Name";
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.WhiteSmoke;
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.buttonReset);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(0, 226);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(468, 60);
            this.panel4.TabIndex = 51;
            // 
            // button1
            // 
            this.button1.BackColor = Color.White;
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.Black;
            this.button1.Location = new Point(19, 12);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 35);
            this.button1.TabIndex = 10;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.WhiteSmoke;
            this.panel6.Controls.Add(this.buttonSave);
            this.panel6.Dock = DockStyle.Right;
            this.panel6.Location = new Point(330, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(138, 60);
            this.panel6.TabIndex = 2;
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = Color.White;
            this.buttonSave.FlatStyle = FlatStyle.System;
            this.buttonSave.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = Color.Black;
            this.buttonSave.Location = new Point(17, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(100, 35);
            this.buttonSave.TabIndex = 9;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.BackColor = Color.White;
            this.buttonReset.FlatStyle = FlatStyle.System;
            this.buttonReset.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonReset.ForeColor = Color.Black;
            this.buttonReset.Location = new Point(136, 12);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new Size(100, 35);
            this.buttonReset.TabIndex = 11;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = false;
            this.buttonReset.Visible = false;
            // 
            // labelSelectedConnector
            // 
            this.labelSelectedConnector.BackColor = Color.WhiteSmoke;
            this.labelSelectedConnector.Dock = DockStyle.Top;
            this.labelSelectedConnector.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectedConnector.ForeColor = Color.Black;
            this.labelSelectedConnector.Location = new Point(0, 0);
            this.labelSelectedConnector.Name = "labelSelectedConnector";
            this.labelSelectedConnector.Size = new Size(468, 50);
            this.labelSelectedConnector.TabIndex = 0;
            this.labelSelectedConnector.Text = "Tia SQLLite Connection Configurations";
            this.labelSelectedConnector.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // CN_TiaSQLLite
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(833, 448);
            this.Controls.Add(this.panelTiaSQLLiteConnector);
            this.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "CN_TiaSQLLite";
            this.panelTiaSQLLiteConnector.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Returns multi-line help text for the keys "namespace_ui", "interval_config" and
    /// "tag_config1". The match is case-sensitive, and any other key, including null, returns an
    /// empty string.
    /// </summary>
    static class ToolTipText
    {
        public static string GetToolTip(string component)
        {
            string toolTip = "";
            switch (component)
            {
                case "namespace_ui":
                    toolTip = "Enter the Namespace Table name.";
                    toolTip += "\nRight click on the empty table control to add Namespace entries.";
                    toolTip += "\n\nInsert Column: to add new column;";
                    toolTip += "\nDelete Column: to delete selected column;";
                    toolTip += "\nInsert Row: to add row at required position;";
                    toolTip += "\nDelete Row: to delete selected row;";
                    toolTip += "\nClick and type in any cell to edit the text;";
                    toolTip += "\nClick and type in the last row to append new entry;";
                    toolTip += "\n\nPlease note headers are not editable.";
                    break;

                case "interval_config":
                    toolTip = "Interval configuration decides the data logging interval.";
                    toolTip += "\nThere are two types of intervals:";
                    toolTip += "\n1. Fixed Interval: ";
                    toolTip += "\n\tFixed intervals can be defined as per 1 seconds, 10 seconds,";
                    toolTip += "\n\t1 hours, 10 hours. etc.";
                    toolTip += "\n2. Dynamic Interval:";
                    toolTip += "\n\tSelect the tag name if the data logging interval is ";
                    toolTip += "\n\tdepended on the value of the tag coming from the source.";
                    toolTip += "\n\nThere are two types of conditions for interval data logging:";
                    toolTip += "\n1. Data Logging Condition: ";
                    toolTip += "\n\tData will be logged only if the configured conditions are satisfied.";
                    toolTip += "\n2. Data Logging Start Conditions: ";
                    toolTip += "\n\tData will be logged started only if the configured conditions are satisfied.";
                    // Tab characters in these strings indent the continuation lines under each
                    // numbered item when the text is displayed.
                    toolTip += "\nClick on Save button after configuration is done and proceed to next.";
                    break;

                case "tag_config1":
                    toolTip = "Configure the tags required for data source configuration.";
                    toolTip += "\n1. Browse/Add Tags: ";
                    toolTip += "\n\tBrowse tags in source PLC/Historian and add.";
                    toolTip += "\n2. Add Manual Tags: ";
                    toolTip += "\n\tAdd tags required for manual data entry.";
                    break;
            }
            return toolTip;
        }

    }

}
