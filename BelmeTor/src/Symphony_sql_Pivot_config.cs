/*
 * Lets the user choose the time, tag and value columns for a pivot over a SQL source, and writes
 * the choice into the SQLDBRequest dictionary of a SymphonySQLConnector. On Load, Request is
 * posted as JSON to the column-details endpoint under TargetURL. The returned names fill all three
 * drop-down lists, and selections already in Request are then restored. The request is awaited on
 * the UI thread with no loader shown. Save checks that all three lists have a selection before
 * writing.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections;

namespace BelmeTor
{
    public class Symphony_sql_Pivot_config : Form
    {
        private Button buttonReset;
        private Button buttonSave;
        OpenFileDialog openFileDialog1;
        /// <summary>
        /// Set by the caller before the form loads. It is both the JSON body of the column request
        /// and the source of saved selections under time_column, tag_column and value_column.
        /// </summary>
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public IDictionary<string, object> UpdateRequest = new Dictionary<string, object>();
        public String ConnectorName = "";
        /// <summary>
        /// Base address; get_headers appends the endpoint path to it.
        /// </summary>
        public String TargetURL = "http://127.0.0.1:60070/connector/abb";
        private Label label_TimeColumn;
        private ComboBox comboBox_TimeColumn;
        private ComboBox comboBox_tagColumn;
        private Label label_tagColumn;
        int index = 0;
        public string OperationType = "";
        /// <summary>
        /// Connector passed to the constructor; Save writes the chosen column names into its
        /// SQLDBRequest dictionary.
        /// </summary>
        SymphonySQLConnector ds = null;
        /// <summary>
        /// Static, so every instance of this form shares one client and its connections.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();
        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBox_ValueColumn;
        private Label label_ValueColumn;

        public Symphony_sql_Pivot_config(SymphonySQLConnector d)
        {
            InitializeComponent();
            try
            {
                // Loads the icon file beside the executable; if it is missing or unreadable, the
                // exception is swallowed and the designer icon stays.
                Icon = new Icon(System.Windows.Forms.Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            { }
            ds = d;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Each label is recoloured on every failed save, so a list the user has since filled
            // turns back to black. For example, with only the value list empty, just the value
            // label goes red and nothing is written.
            if (comboBox_tagColumn.SelectedIndex == -1 || comboBox_TimeColumn.SelectedIndex == -1 || comboBox_ValueColumn.SelectedIndex == -1)
            {
                if (comboBox_TimeColumn.SelectedIndex == -1)
                    label_TimeColumn.ForeColor = Color.Red;
                else
                    label_TimeColumn.ForeColor = Color.Black;

                if (comboBox_tagColumn.SelectedIndex == -1)
                    label_tagColumn.ForeColor = Color.Red;
                else
                    label_tagColumn.ForeColor = Color.Black;

                if (comboBox_ValueColumn.SelectedIndex == -1)
                    label_ValueColumn.ForeColor = Color.Red;
                else
                    label_ValueColumn.ForeColor = Color.Black;
            }
            else
            {
                // A successful save writes all three names with no confirmation shown; only a
                // failed save gives visible feedback, through the label colours.
                ds.SQLDBRequest["time_column"] = comboBox_TimeColumn.SelectedItem.ToString();
                ds.SQLDBRequest["tag_column"] = comboBox_tagColumn.SelectedItem.ToString();
                ds.SQLDBRequest["value_column"] = comboBox_ValueColumn.SelectedItem.ToString();
            }
        }
        private async void Project_Load(object sender, EventArgs e)
        {
            try
            {
                // Whatever get_headers returns, the saved selections below are still restored.
                bool a = await get_headers();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //SET SELECTED VALUES
            if (Request.ContainsKey("time_column"))
            {
                // A saved name missing from the fetched columns is appended, because a
                // DropDownList combo only selects an item it contains; the saved column then
                // appears at the end of the list, selected.
                if (!comboBox_tagColumn.Items.Contains(Request["tag_column"].ToString()))
                    comboBox_tagColumn.Items.Add(Request["tag_column"].ToString());
                if (!comboBox_TimeColumn.Items.Contains(Request["time_column"].ToString()))
                    comboBox_TimeColumn.Items.Add(Request["time_column"].ToString());
                if (!comboBox_ValueColumn.Items.Contains(Request["value_column"].ToString()))
                    comboBox_ValueColumn.Items.Add(Request["value_column"].ToString());

                comboBox_tagColumn.SelectedItem = Request["tag_column"].ToString();
                comboBox_TimeColumn.SelectedItem = Request["time_column"].ToString();
                comboBox_ValueColumn.SelectedItem = Request["value_column"].ToString();
            }
        }

        /// <summary>
        /// Returns true when the endpoint reported at least one column. It shows a message and
        /// returns false on an empty list or on an exception.
        /// </summary>
        public async Task<bool> get_headers()
        {
            try
            {
                // Clearing first makes a repeated call replace the column lists rather than append
                // to them.
                comboBox_tagColumn.Items.Clear();
                comboBox_TimeColumn.Items.Clear();
                comboBox_ValueColumn.Items.Clear();
                String content = JsonConvert.SerializeObject(Request, Formatting.Indented);
                var requestContent = new StringContent(content, Encoding.UTF8, "application/json");
                HttpResponseMessage response = await Client.PostAsync(TargetURL + "/get-column-details/", requestContent);
                var responseString = await response.Content.ReadAsStringAsync();
                // Each element is expected to carry a name key; its value goes into all three
                // lists in response order.
                var column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(responseString);

                if (column_list.Count > 0)
                {
                    foreach (Dictionary<string, string> columnInfo in column_list)
                    {
                        comboBox_tagColumn.Items.Add(columnInfo["name"].ToString());
                        comboBox_TimeColumn.Items.Add(columnInfo["name"].ToString());
                        comboBox_ValueColumn.Items.Add(columnInfo["name"].ToString());

                    }
                    return true;
                }
                else
                {
                    // An empty column list is reported as a connection warning rather than an
                    // error.
                    MessageBox.Show("Not able to connect SQL Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base.Dispose disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Symphony_sql_Pivot_config));
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label_TimeColumn = new System.Windows.Forms.Label();
            this.comboBox_TimeColumn = new System.Windows.Forms.ComboBox();
            this.comboBox_tagColumn = new System.Windows.Forms.ComboBox();
            this.label_tagColumn = new System.Windows.Forms.Label();
            this.comboBox_ValueColumn = new System.Windows.Forms.ComboBox();
            this.label_ValueColumn = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonReset
            // 
            this.buttonReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonReset.BackgroundImage")));
            this.buttonReset.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonReset.ForeColor = System.Drawing.Color.White;
            this.buttonReset.Location = new System.Drawing.Point(176, 163);
            this.buttonReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(70, 35);
            this.buttonReset.TabIndex = 35;
            this.buttonReset.Text = "&RESET";
            this.buttonReset.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(16, 163);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 35);
            this.buttonSave.TabIndex = 34;
            this.buttonSave.Text = "&SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // label_TimeColumn
            // 
            this.label_TimeColumn.AutoSize = true;
            this.label_TimeColumn.Font = new System.Drawing.Font("Ebrima", 9F);
            this.label_TimeColumn.Location = new System.Drawing.Point(12, 9);
            this.label_TimeColumn.Name = "label_TimeColumn";
            this.label_TimeColumn.Size = new System.Drawing.Size(76, 15);
            this.label_TimeColumn.TabIndex = 43;
            this.label_TimeColumn.Text = "Time Column";
            // 
            // comboBox_TimeColumn
            // 
            this.comboBox_TimeColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TimeColumn.FormattingEnabled = true;
            this.comboBox_TimeColumn.Location = new System.Drawing.Point(16, 27);
            this.comboBox_TimeColumn.Name = "comboBox_TimeColumn";
            this.comboBox_TimeColumn.Size = new System.Drawing.Size(230, 25);
            this.comboBox_TimeColumn.TabIndex = 44;
            // 
            // comboBox_tagColumn
            // 
            this.comboBox_tagColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_tagColumn.FormattingEnabled = true;
            this.comboBox_tagColumn.Location = new System.Drawing.Point(16, 73);
            this.comboBox_tagColumn.Name = "comboBox_tagColumn";
            this.comboBox_tagColumn.Size = new System.Drawing.Size(230, 25);
            this.comboBox_tagColumn.TabIndex = 46;
            // 
            // label_tagColumn
            // 
            this.label_tagColumn.AutoSize = true;
            this.label_tagColumn.Font = new System.Drawing.Font("Ebrima", 9F);
            this.label_tagColumn.Location = new System.Drawing.Point(12, 55);
            this.label_tagColumn.Name = "label_tagColumn";
            this.label_tagColumn.Size = new System.Drawing.Size(70, 15);
            this.label_tagColumn.TabIndex = 45;
            this.label_tagColumn.Text = "Tag Column";
            // 
            // comboBox_ValueColumn
            // 
            this.comboBox_ValueColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ValueColumn.FormattingEnabled = true;
            this.comboBox_ValueColumn.Location = new System.Drawing.Point(16, 119);
            this.comboBox_ValueColumn.Name = "comboBox_ValueColumn";
            this.comboBox_ValueColumn.Size = new System.Drawing.Size(230, 25);
            this.comboBox_ValueColumn.TabIndex = 48;
            // 
            // label_ValueColumn
            // 
            this.label_ValueColumn.AutoSize = true;
            this.label_ValueColumn.Font = new System.Drawing.Font("Ebrima", 9F);
            this.label_ValueColumn.Location = new System.Drawing.Point(12, 101);
            this.label_ValueColumn.Name = "label_ValueColumn";
            this.label_ValueColumn.Size = new System.Drawing.Size(80, 15);
            this.label_ValueColumn.TabIndex = 47;
            this.label_ValueColumn.Text = "Value Column";
            // 
            // Symphony_sql_Pivot_config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(264, 211);
            this.Controls.Add(this.comboBox_ValueColumn);
            this.Controls.Add(this.label_ValueColumn);
            this.Controls.Add(this.comboBox_tagColumn);
            this.Controls.Add(this.label_tagColumn);
            this.Controls.Add(this.comboBox_TimeColumn);
            this.Controls.Add(this.label_TimeColumn);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(280, 250);
            this.MinimumSize = new System.Drawing.Size(280, 250);
            this.Name = "sql_Pivot_config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL Pivot Config";
            this.Load += new System.EventHandler(this.Project_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
