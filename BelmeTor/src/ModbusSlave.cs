/*
 * A fixed-size dialog collects a slave's name, ID and trigger type and posts them as JSON to a
 * gateway endpoint that adds or edits that slave. A caller can prefill the fields through the two
 * string properties and switch to edit mode by setting the button text to "EDIT" and setting index
 * before showing the form. The click handler first checks that all three fields are filled,
 * marking the labels of empty ones red. It then builds a dictionary, serializes it with
 * Newtonsoft.Json and posts it. The result is reported in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BelmeTor
{
    public class ModbusSlave : Form
    {
        #region Get
        /// <summary>
        /// Reads and writes the text box directly, so a value set before the form is shown appears
        /// in the field, and a read returns whatever is typed now.
        /// </summary>
        public string strSlaveName
        {
            get { return textBoxSlaveName.Text; }
            set { textBoxSlaveName.Text = value; }
        }
        public string strSlaveID
        {
            get { return textBoxSlaveID.Text; }
            set { textBoxSlaveID.Text = value; }
        }
        #endregion Get

        /// <summary>
        /// Text form of the slave's position, read only when the button says "EDIT"; it stays a
        /// string until the click parses it.
        /// </summary>
        public string index = null;

        /// <summary>
        /// add/edit slave to gateway
        /// </summary>
        private async void buttonSlaveToGateway_Click(object sender, EventArgs e)
        {
            try
            {
                // Keys are added in the order name, slave_id, trigger, then index and ops, and are
                // serialized in that order.
                IDictionary<string, object> request = new Dictionary<string, object>();
                HttpClient httpClient = new HttpClient();

                // Only emptiness is checked here; a filled field's label is set back to the
                // default grey, so red marks from an earlier attempt clear once it is filled.
                if (textBoxSlaveName.Text == "" || textBoxSlaveID.Text == "" ||
                    comboBoxSlaveTriggerType.SelectedIndex == -1)
                {
                    if (textBoxSlaveName.Text == "") labelSlaveName.ForeColor = Color.Red;
                    else labelSlaveName.ForeColor = Color.FromArgb(64, 64, 64);

                    if (textBoxSlaveID.Text == "") labelSlaveID.ForeColor = Color.Red;
                    else labelSlaveID.ForeColor = Color.FromArgb(64, 64, 64);

                    if (comboBoxSlaveTriggerType.SelectedIndex == -1) labelSlaveTriggerType.ForeColor = Color.Red;
                    else labelSlaveTriggerType.ForeColor = Color.FromArgb(64, 64, 64);
                }
                else
                {
                    labelSlaveName.ForeColor = Color.FromArgb(64, 64, 64);
                    labelSlaveID.ForeColor = Color.FromArgb(64, 64, 64);
                    labelSlaveTriggerType.ForeColor = Color.FromArgb(64, 64, 64);

                    request["name"] = strSlaveName;
                    // int.Parse throws on a non-numeric or out-of-range ID; the catch below shows
                    // that message instead.
                    request["slave_id"] = int.Parse(strSlaveID);

                    IDictionary<string, object> __trigger = new Dictionary<string, object>();
                    // The trigger goes as a nested object, e.g.
                    // {"name":"pump","slave_id":3,"trigger":{"type":"Timed"},"ops":"add"}.
                    __trigger["type"] = comboBoxSlaveTriggerType.SelectedItem.ToString();

                    request["trigger"] = __trigger;

                    // The mode follows the button text, which the caller may set to "EDIT" through
                    // the public button; any other text sends no "ops" key.
                    if (buttonAddSlave.Text == "ADD") request["ops"] = "add";
                    if (buttonAddSlave.Text == "EDIT")
                    {
                        // In edit mode the caller must set index first; a null index makes
                        // int.Parse throw, which the catch below reports.
                        request["index"] = int.Parse(index);
                        request["ops"] = "edit";
                    }

                    // Formatting.None writes the JSON on one line with no added whitespace.
                    string json = JsonConvert.SerializeObject(request, Newtonsoft.Json.Formatting.None);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");

                    // The posted URL is BelmeTor.TARGETURL + "/modbus/add-edit-del-slave/".
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + @"/add-edit-del-slave/", content);
                    string responseString = await response.Content.ReadAsStringAsync();
                    // EnsureSuccessStatusCode throws on a non-2xx status, so the information box
                    // below appears only after a successful status and a failure goes to the
                    // catch.
                    response.EnsureSuccessStatusCode();

                    MessageBox.Show("Slave " + strSlaveName + " added.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // This handler is async void, so every exception from parsing or the request has
                // to be caught here.
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private IContainer components = null;
        /// <summary>
        /// Built once per form from BelmeTor.TARGETURL when the field is initialized. It is public,
        /// so a caller can replace it before the first click.
        /// </summary>
        public string TargetURL = BelmeTor.TARGETURL + @"/modbus";

        #region Dispose
        /// <summary>
        /// Disposes the designer container, if one was created, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region InitializeComponent
        /// <summary>
        /// The trigger combo is a DropDownList with the single item "Timed" and no default
        /// selection, so SelectedIndex stays -1 until the user picks it. The button's Click event
        /// is wired to the handler here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusSlave));
            this.comboBoxSlaveTriggerType = new System.Windows.Forms.ComboBox();
            this.buttonAddSlave = new System.Windows.Forms.Button();
            this.labelSlaveTriggerType = new System.Windows.Forms.Label();
            this.textBoxSlaveID = new System.Windows.Forms.TextBox();
            this.labelSlaveID = new System.Windows.Forms.Label();
            this.textBoxSlaveName = new System.Windows.Forms.TextBox();
            this.labelSlaveName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBoxSlaveTriggerType
            // 
            this.comboBoxSlaveTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaveTriggerType.FormattingEnabled = true;
            this.comboBoxSlaveTriggerType.Items.AddRange(new object[] {
            "Timed"});
            this.comboBoxSlaveTriggerType.Location = new System.Drawing.Point(110, 79);
            this.comboBoxSlaveTriggerType.Name = "comboBoxSlaveTriggerType";
            this.comboBoxSlaveTriggerType.Size = new System.Drawing.Size(156, 25);
            this.comboBoxSlaveTriggerType.TabIndex = 10;
            // 
            // buttonAddSlave
            // 
            this.buttonAddSlave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddSlave.BackgroundImage")));
            this.buttonAddSlave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddSlave.ForeColor = System.Drawing.Color.White;
            this.buttonAddSlave.Location = new System.Drawing.Point(108, 113);
            this.buttonAddSlave.Margin = new System.Windows.Forms.Padding(0);
            this.buttonAddSlave.Name = "buttonAddSlave";
            this.buttonAddSlave.Size = new System.Drawing.Size(65, 30);
            this.buttonAddSlave.TabIndex = 32;
            this.buttonAddSlave.Text = "ADD";
            this.buttonAddSlave.UseVisualStyleBackColor = true;
            this.buttonAddSlave.Click += new System.EventHandler(this.buttonSlaveToGateway_Click);
            // 
            // labelSlaveTriggerType
            // 
            this.labelSlaveTriggerType.AutoSize = true;
            this.labelSlaveTriggerType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelSlaveTriggerType.Location = new System.Drawing.Point(15, 84);
            this.labelSlaveTriggerType.Name = "labelSlaveTriggerType";
            this.labelSlaveTriggerType.Size = new System.Drawing.Size(83, 17);
            this.labelSlaveTriggerType.TabIndex = 10;
            this.labelSlaveTriggerType.Text = "Trigger Type";
            // 
            // textBoxSlaveID
            // 
            this.textBoxSlaveID.Location = new System.Drawing.Point(110, 46);
            this.textBoxSlaveID.Name = "textBoxSlaveID";
            this.textBoxSlaveID.Size = new System.Drawing.Size(156, 25);
            this.textBoxSlaveID.TabIndex = 9;
            // 
            // labelSlaveID
            // 
            this.labelSlaveID.AutoSize = true;
            this.labelSlaveID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelSlaveID.Location = new System.Drawing.Point(15, 50);
            this.labelSlaveID.Name = "labelSlaveID";
            this.labelSlaveID.Size = new System.Drawing.Size(20, 17);
            this.labelSlaveID.TabIndex = 8;
            this.labelSlaveID.Text = "ID";
            // 
            // textBoxSlaveName
            // 
            this.textBoxSlaveName.Location = new System.Drawing.Point(110, 13);
            this.textBoxSlaveName.Name = "textBoxSlaveName";
            this.textBoxSlaveName.Size = new System.Drawing.Size(156, 25);
            this.textBoxSlaveName.TabIndex = 7;
            // 
            // labelSlaveName
            // 
            this.labelSlaveName.AutoSize = true;
            this.labelSlaveName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelSlaveName.Location = new System.Drawing.Point(15, 17);
            this.labelSlaveName.Name = "labelSlaveName";
            this.labelSlaveName.Size = new System.Drawing.Size(43, 17);
            this.labelSlaveName.TabIndex = 6;
            this.labelSlaveName.Text = "Name";
            // 
            // ModbusSlave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(280, 147);
            this.Controls.Add(this.comboBoxSlaveTriggerType);
            this.Controls.Add(this.labelSlaveName);
            this.Controls.Add(this.buttonAddSlave);
            this.Controls.Add(this.textBoxSlaveName);
            this.Controls.Add(this.labelSlaveID);
            this.Controls.Add(this.textBoxSlaveID);
            this.Controls.Add(this.labelSlaveTriggerType);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 190);
            this.MinimumSize = new System.Drawing.Size(300, 190);
            this.Name = "ModbusSlave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Slave Details";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion InitializeComponent

        private Label labelSlaveTriggerType;
        private TextBox textBoxSlaveID;
        private Label labelSlaveID;
        private TextBox textBoxSlaveName;
        private Label labelSlaveName;
        /// <summary>
        /// Public so the caller can change its Text to "EDIT", which the click handler reads to
        /// choose the mode.
        /// </summary>
        public Button buttonAddSlave;
        public ComboBox comboBoxSlaveTriggerType;

        /// <summary>
        /// InitializeComponent must run first, because the properties and the handler use the
        /// controls it creates.
        /// </summary>
        public ModbusSlave()
        {
            InitializeComponent();
            // A file icon.ico beside the executable replaces the resource icon; if it is missing
            // or unreadable, the resource icon stays.
            try { Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath.ToString() + "\\icon.ico"); } catch (Exception) { }
        }
    }
}
