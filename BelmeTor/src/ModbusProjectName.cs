/*
 * Collects a Modbus project name in a small fixed-size dialog and posts it as a JSON object to the
 * backend, together with the keys the caller placed in Request. Save checks the name. It then
 * either sends a new entry with OperationType "NEW" and the index field, or, when Request already
 * carries OperationType, resends it under that type if the name changed. modbusdata turns the
 * integer reply into a message box and then asks the parent form to reload its connectors,
 * whatever the reply was. Request must be filled before the form is shown, since Load reads it to
 * prefill the name for "UPDATE".
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Dialog that names a Modbus connection project and posts it to TargetURL +
    /// "/modbus-connection/".
    /// </summary>
    public class ModbusProjectName : Form
    {
        /// <summary>
        /// Reads and writes the text box directly with no trimming, so a name made only of spaces
        /// passes the empty check in Save.
        /// </summary>
        public string ModbusProject
        {
            get { return textProjectName.Text; }
            set { textProjectName.Text = value; }
        }
        /// <summary>
        /// One client is shared by every instance of this dialog.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();
        /// <summary>
        /// The caller fills this. The keys read or written here are ConnectorName, OperationType,
        /// modbusprojectname and index, all held as strings.
        /// </summary>
        public IDictionary<string, string> Request = new Dictionary<string, string>();
        /// <summary>
        /// Built once per instance from BelmeTor.TARGETURL at construction.
        /// </summary>
        public string TargetURL = BelmeTor.TARGETURL+ "/modbus";
        /// <summary>
        /// Nothing shown changes this, so new entries send index "0".
        /// </summary>
        int index = 0;
        /// <summary>
        /// Parent form whose LoadConnectors runs after every post, whatever the reply.
        /// </summary>
        BelmeTor ds = null;

        private TextBox textProjectName;
        private Label labelProjectName;
        private Button buttonReset;
        private Button buttonSave;
        private IContainer components = null;

        public ModbusProjectName(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                // A missing or unreadable icon.ico is ignored, and the icon from resources stays.
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch 
            {

            }
            ds = d;
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            textProjectName.Text = "";
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Request must contain "ConnectorName" before Save is clicked. It is read even when
            // validation fails.
            string con = Request["ConnectorName"].ToString();
            // An empty name marks the label red, not the text box.
            if (ModbusProject == "")
            {
                if (ModbusProject == "")
                    labelProjectName.ForeColor = Color.Red;
                else
                    labelProjectName.ForeColor = Color.Black;
            }
            else
            {
                Request["ConnectorName"] = con;
                // The key is present only when the caller preloaded an entry to edit. An unchanged
                // name is rejected without posting.
                if (Request.ContainsKey("OperationType"))
                {
                    // In this branch Request must also hold "modbusprojectname".
                    if (Request["modbusprojectname"] == ModbusProject)
                    {
                        MessageBox.Show("Modbus connection are already saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        Request["modbusprojectname"] = ModbusProject;
                        modbusdata(Request);
                    }
                }
                else
                {
                    Request["modbusprojectname"] = ModbusProject;
                    Request["index"] = index.ToString();
                    // After the first save from this dialog, the dictionary holds OperationType
                    // "NEW", so a second click takes the edit branch above. The same name then
                    // shows the warning without posting, and a new name is resent as "NEW" with
                    // index "0" kept.
                    Request["OperationType"] = "NEW";
                    modbusdata(Request);
                }
            }  
        }

        /// <summary>
        /// The response body must be a bare integer. Above 0 means saved, 0 means it already
        /// exists, and below 0 means a connection failure.
        /// </summary>
        public async void modbusdata(IDictionary<string, string> Request)
        {
            // Every value is a string, so the body looks like {"ConnectorName": ...,
            // "modbusprojectname": ..., "index": "0", "OperationType": "NEW"}.
            string content = JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
            int index;
            try
            {
                // With base "B", the post goes to "B/modbus/modbus-connection/".
                HttpResponseMessage response = await Client.PostAsync(TargetURL + "/modbus-connection/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                // A non-success status gives -1 without parsing the body. A body of "5" gives 5
                // and the saved message.
                index = response.IsSuccessStatusCode ? JsonConvert.DeserializeObject<int>(responseString) : -1;
            }
            catch (HttpRequestException)
            {
                index = -1;
            }
            catch (TaskCanceledException)
            {
                index = -1;
            }
            catch (JsonException)
            {
                index = -1;
            }
            if (index > 0)
                MessageBox.Show("Modbus connection details saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (index == 0)
                MessageBox.Show("Modbus connection are already saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("Not able to connect Modbus", "status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // This blocks the UI thread for 100 ms before the parent reloads its connectors.
            Thread.Sleep(100);
            // Runs after all three outcomes, including a failed connection.
            ds.LoadConnectors();
        }

        private void ModbusProjectName_Load(object sender, System.EventArgs e)
        {
            if (Request.ContainsKey("OperationType"))
            {
                // The box is prefilled only for "UPDATE". Other operation types start empty.
                if (Request["OperationType"] == "UPDATE")
                {
                    // Only reached when the caller set OperationType to "UPDATE", and that case
                    // requires modbusprojectname to be present.
                    textProjectName.Text = Request["modbusprojectname"].ToString();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 310 by 150 layout and wires Save, Reset and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModbusProjectName));
            textProjectName = new TextBox();
            labelProjectName = new Label();
            buttonReset = new Button();
            buttonSave = new Button();
            SuspendLayout();
            // 
            // textProjectName
            // 
            textProjectName.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textProjectName.Location = new Point(12, 32);
            textProjectName.Name = "textProjectName";
            textProjectName.Size = new Size(269, 25);
            textProjectName.TabIndex = 38;
            // 
            // labelProjectName
            // 
            labelProjectName.AutoSize = true;
            labelProjectName.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelProjectName.Location = new Point(12, 14);
            labelProjectName.Name = "labelProjectName";
            labelProjectName.Size = new Size(125, 15);
            labelProjectName.TabIndex = 37;
            labelProjectName.Text = "Modbus Project Name";
            // 
            // buttonReset
            // 
            buttonReset.BackgroundImage = (Image)resources.GetObject("buttonReset.BackgroundImage");
            buttonReset.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonReset.ForeColor = Color.White;
            buttonReset.Location = new Point(174, 70);
            buttonReset.Name = "buttonReset";
            buttonReset.Size = new Size(60, 30);
            buttonReset.TabIndex = 35;
            buttonReset.Text = "&RESET";
            buttonReset.UseVisualStyleBackColor = true;
            buttonReset.Click += new EventHandler(buttonReset_Click);
            // 
            // buttonSave
            // 
            buttonSave.BackgroundImage = (Image)resources.GetObject("buttonSave.BackgroundImage");
            buttonSave.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonSave.ForeColor = Color.White;
            buttonSave.Location = new Point(58, 70);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(60, 30);
            buttonSave.TabIndex = 34;
            buttonSave.Text = "&SAVE";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += new EventHandler(buttonSave_Click);
            // 
            // ModbusProjectName
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(294, 111);
            Controls.Add(textProjectName);
            Controls.Add(labelProjectName);
            Controls.Add(buttonReset);
            Controls.Add(buttonSave);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(310, 150);
            MinimumSize = new Size(310, 150);
            Name = "ModbusProjectName";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Modbus Project";
            Load += new EventHandler(ModbusProjectName_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
