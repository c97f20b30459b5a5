/*
 * A Windows Forms dialog collects a Modbus gateway's name, IP address, port, timeout and
 * connection type, and sends them as JSON to a backend over HTTP. The caller fills Request with
 * "ConnectorName", "ConnectorType" and optionally "OperationType" (plus "gateway_name" for an
 * update) before showing the dialog. When the dialog loads, an UPDATE request fetches the stored
 * values into the fields. Save validates the fields and merges them into the same Request
 * dictionary. modbusdata then posts that dictionary, reports the outcome and asks the owning
 * BelmeTor window to reload its connectors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Win32;
using System.Drawing;
using System.Threading;

namespace BelmeTor
{
    public class Modbus_ABB_connector : Form
    {

        /// <summary>
        /// One HttpClient is shared by every instance of this dialog, to reuse connections.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        private TextBox textGatewayName;
        private Button buttonReset;
        private Button buttonSave;
        private Label labelGatewayName;
        private TextBox textBoxIPAddress;
        private Label labelIPAddress;
        private TextBox textBoxPort;
        private Label labelPort;
        private TextBox textBoxTimeout;
        private Label labelTimeOut;
        private Label labelConnection;
        private ComboBox comboBoxftype;

        private IContainer components = null;

        /// <summary>
        /// Shared with the caller and changed in place. Load, Save and modbusdata all read and add
        /// keys to this one dictionary, and every key, including the caller's own, is serialized
        /// into each request body.
        /// </summary>
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        /// <summary>
        /// Built once per instance from the static BelmeTor.TARGETURL. Load appends
        /// "/get-connector/" and modbusdata appends "/modbus-connection/".
        /// </summary>
        public string TargetURL = BelmeTor.TARGETURL + "/modbus_abb";

        /// <summary>
        /// Sent as "index" for new connectors. It is a different variable from the local index in
        /// modbusdata, which holds the backend's reply code.
        /// </summary>
        int index = 0;

        /// <summary>
        /// The owning window passed to the constructor, whose LoadConnectors is called after each
        /// post attempt.
        /// </summary>
        BelmeTor ds = null;

        /// <summary>
        /// Each of these properties reads and writes its text box directly, with no trimming or
        /// parsing, so setting one before the dialog is shown pre-fills that field.
        /// </summary>
        public String gateway
        {
            get { return textGatewayName.Text; }
            set { textGatewayName.Text = value; }           
        }

        public String ip_address
        {
            get { return textBoxIPAddress.Text; }
            set { textBoxIPAddress.Text= value; }
        }

        public String port
        {
            get { return textBoxPort.Text; }
            set { textBoxPort.Text = value; }
        }

        public String timeout
        {
            get { return textBoxTimeout.Text; }
            set { textBoxTimeout.Text = value; }
        }

        public Modbus_ABB_connector(BelmeTor d)
        {
            InitializeComponent();
            // If icon.ico beside the executable is missing or unreadable, the error is swallowed
            // and the icon InitializeComponent loaded from resources stays.
            try { Icon = new Icon(Application.StartupPath.ToString() + @"\icon.ico"); } catch { }
            ds = d;
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Clears the gateway name only; the other fields and the connection choice keep their
            // values.
            textGatewayName.Text = "";
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Read before validation, so a caller must set "ConnectorName" (and "ConnectorType",
            // used below) in Request before Save is clicked, or the lookup throws
            // KeyNotFoundException.
            string old_data = Request["ConnectorName"].ToString();
            // Text is compared to "" only, so whitespace passes; each label turns red when its
            // field is empty and back to black when filled, so a retry clears earlier marks.
            if (gateway == "" || ip_address == "" || port == "" || timeout == "" || comboBoxftype.SelectedIndex == -1)
            {
                if (gateway == "") { labelGatewayName.ForeColor = System.Drawing.Color.Red; } else { labelGatewayName.ForeColor = System.Drawing.Color.Black; }
                if (ip_address == "") { labelIPAddress.ForeColor = System.Drawing.Color.Red; } else { labelIPAddress.ForeColor = System.Drawing.Color.Black; }
                if (port == "") { labelPort.ForeColor = System.Drawing.Color.Red; } else { labelPort.ForeColor = System.Drawing.Color.Black; }
                if (timeout == "") { labelTimeOut.ForeColor = System.Drawing.Color.Red; } else { labelTimeOut.ForeColor = System.Drawing.Color.Black; }
                if (comboBoxftype.SelectedIndex == -1) { labelConnection.ForeColor = System.Drawing.Color.Red; } else { labelConnection.ForeColor = System.Drawing.Color.Black; }
            }                
            else
            {
                Request["ConnectorName"] = old_data;
                // The connector type is passed on under "type"; port and IP are read straight from
                // the text boxes, which hold the same values the properties return.
                Request["type"] = Request["ConnectorType"].ToString();
                Request["gateway_name"] = gateway;
                Request["port"] = textBoxPort.Text;
                Request["ip_address"] = textBoxIPAddress.Text;
                Request["timeout"] = timeout;
                // SelectedItem cannot be null here because validation required SelectedIndex to be
                // set, so the value is either "tcp" or "rtu over tcp".
                Request["f_type"] = comboBoxftype.SelectedItem.ToString();
                // Any OperationType other than "NEW", not just "UPDATE", is posted unchanged; a
                // missing key is treated as a new connector.
                if (Request.ContainsKey("OperationType"))
                {
                    if (Request["OperationType"].ToString() != "NEW")
                    {
                        // Save does not wait for this call: an async void method hands control
                        // back at its first await, so the click handler returns while the post is
                        // still in flight.
                        modbusdata(Request);
                    }
                    else
                    {
                        // index is never changed in this class, so every new connector is sent
                        // with index "0".
                        Request["index"] = index.ToString();
                        Request["OperationType"] = "NEW";
                        modbusdata(Request);
                    }
                }
                else
                {                    
                    Request["index"] = index.ToString();
                    Request["OperationType"] = "NEW";
                    modbusdata(Request);
                }
            }
        }

        /// <summary>
        /// Exceptions raised after the try block, such as from LoadConnectors, have no awaiting
        /// caller to catch them.
        /// </summary>
        public async void modbusdata(IDictionary<string, object> Request)
        {
            // For a new connector the stored old name equals the new name, so the backend always
            // receives an "old_gateway_name" key.
            if (Request["OperationType"].ToString() == "NEW")
            {
                Request["old_gateway_name"] = Request["gateway_name"].ToString();
            }

            // Indented formatting only adds whitespace. The body carries every key in Request,
            // such as ConnectorName, OperationType and old_gateway_name.
            string jsonObj = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
            // Runs on the shared static client; a failed request or an unreadable reply is
            // reported as a failed connection.
            int index;
            try
            {
                var response = await Client.PostAsync(TargetURL + "/modbus-connection/", new StringContent(jsonObj, System.Text.Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                // The reply body must be a bare JSON integer: above 0 means saved, 0 means the
                // connection already exists, and a negative value means the backend could not connect.
                index = JsonConvert.DeserializeObject<int>(responseString);
            }
            catch (Exception)
            {
                index = -1;
            }
            // For example, a reply body of 3 shows the saved message, 0 shows the warning, and -1
            // or a thrown exception shows the error.
            if (index > 0)
            {
                if (Request.ContainsKey("OperationType"))
                {
                    // After a successful update the new name becomes the old name, so saving again
                    // from the same open dialog matches the renamed record.
                    if (Request["OperationType"].ToString() == "UPDATE")
                    {
                        Request["old_gateway_name"] = Request["gateway_name"].ToString();
                    }
                }
                MessageBox.Show("Modbus connection details saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);                
            }
            else if (index == 0)
                MessageBox.Show("Modbus connection are already saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("Not able to connect Modbus", "status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Blocks the UI thread for 100 ms before the main list reloads.
            Thread.Sleep(100);
            // Runs after every outcome, including failure, so the owner's list reloads even when
            // nothing was saved.
            ds.LoadConnectors();
        }

        /// <summary>
        /// Only an UPDATE dialog loads stored values; a NEW dialog opens with empty fields.
        /// </summary>
        private async void ModbusProjectName_Load(object sender, EventArgs e)
        {
            if (Request.ContainsKey("OperationType"))
            {
                if (Request["OperationType"].ToString() == "UPDATE")
                {
                    // The lookup sends "type" and "name", where the name is copied from the
                    // caller's "gateway_name" key. If that key is missing, the indexer throws
                    // KeyNotFoundException.
                    Request["type"] = Request["ConnectorType"].ToString();
                    Request["name"] = Request["gateway_name"];
                    var jsonObj = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
                    // These awaits sit outside any try block, so a failed request or a reply that
                    // is not a JSON array of objects raises an exception out of this async void
                    // handler.
                    var response = await Client.PostAsync(TargetURL + "/get-connector/", new StringContent(jsonObj, System.Text.Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();
                    List<Dictionary<string, object>> column_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);                    
                    // Each returned row overwrites the fields, so with several rows the last one
                    // wins, and with an empty list the fields stay blank.
                    foreach (var data in column_list)
                    {
                        // Each row must contain gateway_name, ip_address, port, timeout and
                        // f_type, or the dictionary lookup throws KeyNotFoundException.
                        textGatewayName.Text = data["gateway_name"].ToString();
                        // Keeps the stored name, so a later update posts both this name and any
                        // edited gateway name.
                        Request["old_gateway_name"] = data["gateway_name"].ToString();
                        textBoxIPAddress.Text = data["ip_address"].ToString();
                        textBoxPort.Text = data["port"].ToString();
                        textBoxTimeout.Text = data["timeout"].ToString();
                        // Selection succeeds only for an exact "tcp" or "rtu over tcp" match; any
                        // other stored value leaves SelectedIndex at -1, and Save then flags the
                        // Connection label.
                        comboBoxftype.SelectedItem = data["f_type"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Disposes designer components when present, then lets Form release the controls and the
        /// window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed 310 by 340 dialog with one column of label and field pairs and Save and
        /// Reset at the bottom. The DropDownList style limits the combo box to its two items. Load
        /// is wired here, so the stored values are fetched only when the form is first shown, after
        /// the caller has filled Request.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Modbus_ABB_connector));
            textGatewayName = new TextBox();
            labelGatewayName = new Label();
            buttonReset = new Button();
            buttonSave = new Button();
            textBoxIPAddress = new TextBox();
            labelIPAddress = new Label();
            textBoxPort = new TextBox();
            labelPort = new Label();
            textBoxTimeout = new TextBox();
            labelTimeOut = new Label();
            labelConnection = new Label();
            comboBoxftype = new ComboBox();
            SuspendLayout();

            textGatewayName.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textGatewayName.Location = new Point(15, 31);
            textGatewayName.Name = "textGatewayName";
            textGatewayName.Size = new Size(266, 25);
            textGatewayName.TabIndex = 38;

            labelGatewayName.AutoSize = true;
            labelGatewayName.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelGatewayName.Location = new Point(12, 14);
            labelGatewayName.Name = "labelGatewayName";
            labelGatewayName.Size = new Size(86, 15);
            labelGatewayName.TabIndex = 37;
            labelGatewayName.Text = "Gateway Name";

            buttonReset.BackgroundImage = (Image)resources.GetObject("buttonReset.BackgroundImage");
            buttonReset.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonReset.ForeColor = Color.White;
            buttonReset.Location = new Point(221, 259);
            buttonReset.Name = "buttonReset";
            buttonReset.Size = new Size(60, 30);
            buttonReset.TabIndex = 35;
            buttonReset.Text = "&RESET";
            buttonReset.UseVisualStyleBackColor = true;
            buttonReset.Click += new EventHandler(buttonReset_Click);

            buttonSave.BackgroundImage = (Image)resources.GetObject("buttonSave.BackgroundImage");
            buttonSave.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonSave.ForeColor = Color.White;
            buttonSave.Location = new Point(15, 259);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(60, 30);
            buttonSave.TabIndex = 34;
            buttonSave.Text = "&SAVE";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += new EventHandler(buttonSave_Click);

            textBoxIPAddress.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxIPAddress.Location = new Point(15, 79);
            textBoxIPAddress.Name = "textBoxIPAddress";
            textBoxIPAddress.Size = new Size(266, 25);
            textBoxIPAddress.TabIndex = 43;

            labelIPAddress.AutoSize = true;
            labelIPAddress.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelIPAddress.Location = new Point(12, 62);
            labelIPAddress.Name = "labelIPAddress";
            labelIPAddress.Size = new Size(62, 15);
            labelIPAddress.TabIndex = 42;
            labelIPAddress.Text = "IP Address";

            textBoxPort.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxPort.Location = new Point(15, 127);
            textBoxPort.Name = "textBoxPort";
            textBoxPort.Size = new Size(266, 25);
            textBoxPort.TabIndex = 45;

            labelPort.AutoSize = true;
            labelPort.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelPort.Location = new Point(12, 110);
            labelPort.Name = "labelPort";
            labelPort.Size = new Size(29, 15);
            labelPort.TabIndex = 44;
            labelPort.Text = "Port";

            textBoxTimeout.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxTimeout.Location = new Point(15, 175);
            textBoxTimeout.Name = "textBoxTimeout";
            textBoxTimeout.Size = new Size(266, 25);
            textBoxTimeout.TabIndex = 47;

            labelTimeOut.AutoSize = true;
            labelTimeOut.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelTimeOut.Location = new Point(12, 158);
            labelTimeOut.Name = "labelTimeOut";
            labelTimeOut.Size = new Size(50, 15);
            labelTimeOut.TabIndex = 46;
            labelTimeOut.Text = "Timeout";

            labelConnection.AutoSize = true;
            labelConnection.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelConnection.Location = new Point(12, 203);
            labelConnection.Name = "labelConnection";
            labelConnection.Size = new Size(68, 15);
            labelConnection.TabIndex = 48;
            labelConnection.Text = "Connection";

            comboBoxftype.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxftype.Font = new Font("Ebrima", 9.75F);
            comboBoxftype.FormattingEnabled = true;
            comboBoxftype.Items.AddRange(new object[] { "tcp", "rtu over tcp" });
            comboBoxftype.Location = new Point(15, 221);
            comboBoxftype.Name = "comboBoxftype";
            comboBoxftype.Size = new Size(266, 25);
            comboBoxftype.TabIndex = 49;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(294, 301);
            Controls.Add(comboBoxftype);
            Controls.Add(labelConnection);
            Controls.Add(textBoxTimeout);
            Controls.Add(labelTimeOut);
            Controls.Add(textBoxPort);
            Controls.Add(labelPort);
            Controls.Add(textBoxIPAddress);
            Controls.Add(labelIPAddress);
            Controls.Add(textGatewayName);
            Controls.Add(labelGatewayName);
            Controls.Add(buttonReset);
            Controls.Add(buttonSave);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(310, 340);
            MinimumSize = new Size(310, 340);
            Name = "Modbus_connector";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Modbus Project";
            Load += new EventHandler(ModbusProjectName_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
