/*
 * Sends one tag's name and data type to the server as a JSON POST. With OperationType empty the
 * tag is added. After modify_tag has filled the form and set OperationType to "UPDATE", the post
 * also names the existing tag it replaces. The project and OPC server names come from
 * CommonVariables.SELECTED_CONNECTION_OBJ and the URL from CommonVariables.TARGETURL, and the Add
 * button closes the dialog only when the server answers with a success status.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BelmeTor
{
    /// <summary>
    /// Dialog for adding or editing a tag's name and data type (text, number or bool).
    /// </summary>
    public class OPC_DA_Tag : Form
    {
        Panel panel31;
        Panel panel1;
        Label label1;
        TextBox textBoxTagName;
        Button button1;
        ToolTip toolTip1;
        Label labelDataType;
        ComboBox comboBoxType;
        /// <summary>
        /// Empty for an add. modify_tag sets it to "UPDATE", and nothing shown resets it, so a
        /// reused instance keeps sending updates.
        /// </summary>
        public string OperationType = "";
        public int tagindex = 0;
        public int flag = 0;
        /// <summary>
        /// Sent as old_itemName only when OperationType is "UPDATE"; it holds the node's name from
        /// before editing.
        /// </summary>
        public string old_tagname = "";
        private IContainer components = null;
        public OPC_DA_Tag()
        {
            InitializeComponent();
        }

        #region Event Handler
        /// <summary>
        /// Posts {projectname, opc_servername, tags: [tag]} as UTF-8 JSON and returns whether the
        /// response status is a success code. The type comes from the combo's Text, so typed text
        /// outside the list is sent as typed. Reading .Result blocks the UI thread until the
        /// request ends, and a failed request surfaces as an exception rather than as false.
        /// </summary>
        private bool AddColumn()
        {
            bool retval = false;
            // The tag goes into the imported tags of the connection's OPC server; an edit names the tag it replaces.
            Dictionary<string, object> tag = new Dictionary<string, object> { { "itemName", textBoxTagName.Text }, { "type", comboBoxType.Text } };
            if (OperationType == "UPDATE")
                tag["old_itemName"] = old_tagname;
            Dictionary<string, object> request = new Dictionary<string, object> { { "projectname", CommonVariables.SELECTED_CONNECTION_OBJ["projectname"] },
                { "opc_servername", CommonVariables.SELECTED_CONNECTION_OBJ["opc_servername"] }, { "tags", new List<object> { tag } } };
            retval = CommonFunctions.GetHTTPAuthClient().PostAsync(CommonVariables.TARGETURL + "opc_da/tag_info/",
                new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(request), System.Text.Encoding.UTF8, "application/json")).Result.IsSuccessStatusCode;
            return retval;
        }

        /// <summary>
        /// An empty name closes the dialog without adding anything.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // A non-success response leaves the dialog open with no message shown, so the user can
            // retry.
            if(textBoxTagName.Text.Length == 0) Close();
            else if (AddColumn()) Close();
        }

        private void ColumnNameForm_Load(System.Object sender, System.EventArgs e)
        {
            textBoxTagName.Visible = true;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion

        # region Methods
        public static string TargetURL;
        #endregion

        /// <summary>
        /// Fills the form from a tree node, whose Text holds the tag name and Name the data type.
        /// The name before editing is kept in old_tagname. ShowDialog blocks until the dialog
        /// closes, and any exception is shown in a message box instead of being thrown.
        /// </summary>
        public void modify_tag(TreeNode node)
        {
            try
            {
                flag = 1;
                textBoxTagName.Text = node.Text;
                comboBoxType.SelectedItem = node.Name;
                old_tagname = node.Text;
                // Marks this dialog run as an edit of an existing tag.
                OperationType = "UPDATE";
                // Runs modally with the fields already filled, so pressing Add posts an update
                // that carries old_itemName.
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message,"",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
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
        /// Builds the name box, the type list (text, number, bool) and the Add button, and wires
        /// Add to button1_Click and Load to ColumnNameForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OPC_DA_Tag));
            this.panel31 = new Panel();
            this.button1 = new Button();
            this.panel1 = new Panel();
            this.labelDataType = new Label();
            this.comboBoxType = new ComboBox();
            this.label1 = new Label();
            this.textBoxTagName = new TextBox();
            this.toolTip1 = new ToolTip(this.components);
            this.panel31.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel31
            // 
            this.panel31.BackColor = Color.WhiteSmoke;
            this.panel31.Controls.Add(this.button1);
            this.panel31.Dock = DockStyle.Bottom;
            this.panel31.Location = new Point(0, 110);
            this.panel31.Name = "panel31";
            this.panel31.Size = new Size(498, 56);
            this.panel31.TabIndex = 152;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button1.BackColor = Color.WhiteSmoke;
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Font = new Font("Ebrima", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.Black;
            this.button1.Location = new Point(213, 14);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 30);
            this.button1.TabIndex = 8;
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelDataType);
            this.panel1.Controls.Add(this.comboBoxType);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBoxTagName);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(498, 110);
            this.panel1.TabIndex = 153;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDataType.Location = new Point(26, 66);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new Size(67, 17);
            this.labelDataType.TabIndex = 104;
            this.labelDataType.Text = "Data Type";
            // 
            // comboBoxType
            // 
            this.comboBoxType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxType.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange(new object[] {
            "text",
            "number",
            "bool"});
            this.comboBoxType.Location = new Point(133, 63);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new Size(100, 25);
            this.comboBoxType.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(26, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // textBoxTagName
            // 
            this.textBoxTagName.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxTagName.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTagName.Location = new Point(133, 20);
            this.textBoxTagName.Name = "textBoxTagName";
            this.textBoxTagName.Size = new Size(337, 25);
            this.textBoxTagName.TabIndex = 5;
            // 
            // OPC_DA_Tag
            // 
            this.AutoScaleDimensions = new SizeF(9F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(498, 166);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel31);
            this.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "OPC_DA_Tag";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Tag";
            this.Load += new EventHandler(this.ColumnNameForm_Load);
            this.panel31.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
