/*
 * Adds or edits one Melsec tag through a dialog that checks its fields and posts them as JSON to
 * the backend. The caller may call UpdateTag to load an existing entry, which switches Save from
 * sending a new tag with index 1 to sending the stored index under "UPDATE". Save builds its
 * request on the parent's MelsecRequest dictionary and posts it. It then reads a bare integer
 * reply, has the parent reload its list and hands the sent dictionary to the parent's metadata.
 * Load sets the shared target URL, so a save posts to this form's address only once the form has
 * loaded.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace BelmeTor
{
    /// <summary>
    /// Dialog for adding or editing one PLC tag. It posts the entry to TargetURL +
    /// "/melsec-add_tags/" and refreshes the parent tag list.
    /// </summary>
    public class Tags : Form
    {
        /// <summary>
        /// Only UpdateTag and Save set this. Save rewrites any value other than "UPDATE" to "NEW",
        /// so after one new save the field stays "NEW".
        /// </summary>
        public string OperationType = "";
        /// <summary>
        /// Save replaces this with the parent's dictionary object, so values written during a save
        /// also appear in the parent's MelsecRequest.
        /// </summary>
        public Dictionary<string, Object> MelsecTagRequest = new Dictionary<string, Object>();
        /// <summary>
        /// This field is static, so all Tags dialogs share it. Tags_Load overwrites it each time a
        /// dialog loads.
        /// </summary>
        public static string TargetURL;
        MelsecTagsGeneric melsecTags = null;
        private static readonly HttpClient Client = new HttpClient();
        /// <summary>
        /// Only UpdateTag sets this, and Save sends it only for "UPDATE".
        /// </summary>
        public int tagindex = 0;

        private Label labelTagAddress;
        private TextBox textBoxTagAddress;
        private Label labelTagName;
        private TextBox textBoxTagName;
        private Button buttonReset;
        private Button buttonSave;
        private Label labelType;
        private ComboBox comboBoxType;
        private Label labelTagSize;
        private TextBox textBoxTagSize;
        private IContainer components = null;

        public Tags(MelsecTagsGeneric mel)
        {
            InitializeComponent();
            try
            {
                // If icon.ico is missing or unreadable, the exception is swallowed and the icon
                // from resources stays.
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {

            }
            melsecTags = mel;
        }

        private async void buttonSave_Click(object sender, EventArgs e) {
            // Only emptiness is checked here. Empty fields turn red and filled ones go back to
            // black. A non-numeric size is reported in a message box below.
            if (textBoxTagAddress.Text == "" || textBoxTagName.Text == "" || textBoxTagSize.Text == "")
            {
                if (textBoxTagName.Text == "")
                    textBoxTagName.ForeColor = Color.Red;
                else
                    textBoxTagName.ForeColor = Color.Black;
                if (textBoxTagAddress.Text == "")
                    textBoxTagAddress.ForeColor = Color.Red;
                else
                    textBoxTagAddress.ForeColor = Color.Black;
                if (textBoxTagSize.Text == "")
                    textBoxTagSize.ForeColor = Color.Red;
                else
                    textBoxTagSize.ForeColor = Color.Black;
            } else {
                // Starts from the parent's MelsecRequest, so any keys it already holds are posted
                // along with the fields set here.
                MelsecTagRequest = melsecTags.MelsecRequest;
                // Entries placed in the previous dictionary, such as old_tagname from UpdateTag,
                // are posted only if the parent's dictionary is that same object or already holds
                // them.
                MelsecTagRequest["tagname"] = textBoxTagName.Text;
                MelsecTagRequest["tagaddress"] = textBoxTagAddress.Text;
                MelsecTagRequest["type"] = comboBoxType.Text;
                try
                {
                // The default text "2" becomes 2. Letters, or a value beyond int range, throw
                // before anything is posted and land in the catch below.
                MelsecTagRequest["tagsize"] = int.Parse(textBoxTagSize.Text);
                // Anything other than "UPDATE", including the initial "", is sent as a new tag
                // with index 1.
                if (OperationType != "UPDATE")
                {
                    OperationType = "NEW";
                    MelsecTagRequest["index"] = 1;
                }
                else
                {
                    MelsecTagRequest["index"] = tagindex;
                }
                MelsecTagRequest["OperationType"] = OperationType;
                // tagsize and index are serialized as JSON numbers, while the text box values go
                // out as strings.
                string content = JsonConvert.SerializeObject(MelsecTagRequest, Newtonsoft.Json.Formatting.Indented);
                // The status code is not checked here, so whatever body comes back is parsed as
                // the integer below. If the server cannot be reached, the post throws and the
                // catch shows its message, with no reload or clearing.
                HttpResponseMessage response = await Client.PostAsync(TargetURL + "/melsec-add_tags/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                // The response body must be a bare integer. Above 0 means saved, 0 means it
                // already exists, and below 0 means the backend could not reach the PLC.
                var index = JsonConvert.DeserializeObject<int>(responseString);
                if (index > 0)
                {
                    MessageBox.Show("Melsec tag details saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (index == 0)
                    MessageBox.Show("Melsec tag is already saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Not able to connect Melsec", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // This blocks the UI thread for 100 ms before the list is reloaded.
                Thread.Sleep(100);
                // Reloads after every integer reply, including 0 and negative ones.
                melsecTags.LoadTags();
                // Only the name is cleared, so the address, size and type carry over to the next
                // entry.
                textBoxTagName.Text = "";
                // Receives the same dictionary that was just posted, which still holds the name
                // that was just cleared from the box.
                melsecTags.metadata(MelsecTagRequest);
                }
                catch (Exception ex)
                {
                    // Catches failures from parsing the size, the post, the reply, LoadTags and
                    // metadata alike, and shows only the exception message.
                    MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public string targetUrl()
        {
            // Also assigns the static field. Example: base "B" makes the save post to
            // "B/melsec/melsec-add_tags/".
            return TargetURL = BelmeTor.TARGETURL+ "/melsec" ;
        }

        private void Tags_Load(object sender, System.EventArgs e)
        {
            // Runs when the form is first shown. A save before that posts to whatever the static
            // field already holds.
            TargetURL = targetUrl();
        }

        /// <summary>
        /// MelsecTagRequest must already hold tagname, tagaddress, tagsize, type and an
        /// integer-parsable index, or this throws.
        /// </summary>
        public void UpdateTag(string Operation)
        {
            // The caller must fill MelsecTagRequest first. The text boxes take its values as
            // strings.
            OperationType= Operation;
            textBoxTagName.Text = MelsecTagRequest["tagname"].ToString();
            textBoxTagAddress.Text = MelsecTagRequest["tagaddress"].ToString();
            textBoxTagSize.Text = MelsecTagRequest["tagsize"].ToString();
            comboBoxType.SelectedItem = MelsecTagRequest["type"].ToString();
            // A stored index such as 7, given either as an int or as the string "7", becomes
            // tagindex 7, which Save then sends for "UPDATE".
            tagindex = int.Parse(MelsecTagRequest["index"].ToString());
            // Keeps the name as loaded, before the operator edits it.
            MelsecTagRequest["old_tagname"] = MelsecTagRequest["tagname"].ToString();
        }

        /// <summary>
        /// Size and data type are left as they are.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            textBoxTagName.Text = "";
            textBoxTagAddress.Text = "";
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
        /// Sets the default type "number", the default size "2", and the tab order name, address,
        /// size, type, then Save.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Tags));
            labelTagAddress = new Label();
            textBoxTagAddress = new TextBox();
            labelTagName = new Label();
            textBoxTagName = new TextBox();
            buttonReset = new Button();
            buttonSave = new Button();
            labelType = new Label();
            comboBoxType = new ComboBox();
            labelTagSize = new Label();
            textBoxTagSize = new TextBox();
            SuspendLayout();
            // 
            // labelTagAddress
            // 
            labelTagAddress.AutoSize = true;
            labelTagAddress.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelTagAddress.Location = new Point(10, 65);
            labelTagAddress.Name = "labelTagAddress";
            labelTagAddress.Size = new Size(71, 15);
            labelTagAddress.TabIndex = 30;
            labelTagAddress.Text = "Tag Address";
            // 
            // textBoxTagAddress
            // 
            textBoxTagAddress.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxTagAddress.Location = new Point(13, 85);
            textBoxTagAddress.Name = "textBoxTagAddress";
            textBoxTagAddress.Size = new Size(235, 24);
            textBoxTagAddress.TabIndex = 2;
            // 
            // labelTagName
            // 
            labelTagName.AutoSize = true;
            labelTagName.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelTagName.Location = new Point(10, 15);
            labelTagName.Name = "labelTagName";
            labelTagName.Size = new Size(60, 15);
            labelTagName.TabIndex = 32;
            labelTagName.Text = "Tag Name";
            // 
            // textBoxTagName
            // 
            textBoxTagName.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxTagName.Location = new Point(13, 35);
            textBoxTagName.Name = "textBoxTagName";
            textBoxTagName.Size = new Size(235, 24);
            textBoxTagName.TabIndex = 1;
            // 
            // buttonReset
            // 
            buttonReset.BackgroundImage = (Image)resources.GetObject("buttonReset.BackgroundImage");
            buttonReset.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonReset.ForeColor = Color.White;
            buttonReset.Location = new Point(155, 221);
            buttonReset.Name = "buttonReset";
            buttonReset.Size = new Size(70, 35);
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
            buttonSave.Location = new Point(35, 221);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(70, 35);
            buttonSave.TabIndex = 5;
            buttonSave.Text = "&SAVE";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += new EventHandler(buttonSave_Click);
            // 
            // labelType
            // 
            labelType.AutoSize = true;
            labelType.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelType.Location = new Point(10, 165);
            labelType.Name = "labelType";
            labelType.Size = new Size(59, 15);
            labelType.TabIndex = 37;
            labelType.Text = "Data Type";
            // 
            // comboBoxType
            // 
            comboBoxType.FormattingEnabled = true;
            comboBoxType.Items.AddRange(new object[] { "number", "text", "bool", "time" });
            comboBoxType.Location = new Point(13, 185);
            comboBoxType.Name = "comboBoxType";
            comboBoxType.Size = new Size(235, 25);
            comboBoxType.TabIndex = 4;
            comboBoxType.Text = "number";
            // 
            // labelTagSize
            // 
            labelTagSize.AutoSize = true;
            labelTagSize.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelTagSize.Location = new Point(10, 115);
            labelTagSize.Name = "labelTagSize";
            labelTagSize.Size = new Size(49, 15);
            labelTagSize.TabIndex = 39;
            labelTagSize.Text = "Tag Size";
            // 
            // textBoxTagSize
            // 
            textBoxTagSize.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxTagSize.Location = new Point(13, 135);
            textBoxTagSize.Name = "textBoxTagSize";
            textBoxTagSize.Size = new Size(235, 24);
            textBoxTagSize.TabIndex = 3;
            textBoxTagSize.Text = "2";
            // 
            // Tags
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(264, 266);
            Controls.Add(labelTagSize);
            Controls.Add(textBoxTagSize);
            Controls.Add(comboBoxType);
            Controls.Add(labelType);
            Controls.Add(buttonReset);
            Controls.Add(buttonSave);
            Controls.Add(labelTagAddress);
            Controls.Add(textBoxTagAddress);
            Controls.Add(labelTagName);
            Controls.Add(textBoxTagName);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(280, 305);
            MinimumSize = new Size(280, 305);
            Name = "Tags";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Tags";
            Load += new EventHandler(Tags_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
