/*
 * A dialog that lets the user pick a step tag and a log tag, enter a start and an end step, and
 * store them under "extra_logging" in the Request dictionary of the EthernetIP_CompactLogix object
 * passed to the constructor. On load, it fills both combo boxes from the "tag_List" entry of
 * ExtraLogRequest, then restores any existing "extra_logging" entry into the inputs. Save writes a
 * new entry only when all four inputs are valid. Reset clears only the inputs. Both combo boxes
 * are owner-drawn and share one tooltip that shows the highlighted item's text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    public class EthenetIP_ExtraLogging : Form
    {
        private Label labelStart_Step;
        private TextBox textBoxStart_Step;
        private Label labelstep_tag_name;
        private Button buttonReset;
        private Button buttonSave;
        private Label labellog_tag_name;
        private ComboBox comboBoxlog_tag_name;
        private Label labelEnd_Step;
        private TextBox textBoxEnd_Step;
        private ComboBox comboBoxstep_tag_name;
        /// <summary>
        /// Load and Save both go through this object's Request dictionary, so saved settings
        /// outlive this form and reappear the next time it is opened with the same object.
        /// </summary>
        private EthernetIP_CompactLogix eip = null;
        public string OperationType = "";
        /// <summary>
        /// Load reads only the "tag_List" entry, so the caller must fill this before the form is
        /// shown.
        /// </summary>
        public Dictionary<string, object> ExtraLogRequest = new Dictionary<string, object>();
        public int tagindex = 0;
        private ToolTip toolTip1 = new ToolTip();
        private IContainer components = null;
        public static string TargetURL;
        public EthenetIP_ExtraLogging(EthernetIP_CompactLogix e)
        {
            InitializeComponent();
            try
            {
                // If the file is missing or unreadable, the empty catch keeps the icon already set
                // from resources in InitializeComponent.
                Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {
            }
            eip = e;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            int startStep;
            int endStep;
            // Only whole numbers in int range parse, so "12" passes while "12.5", "" or "abc"
            // leave the flag false and turn the matching label red.
            bool startValid = int.TryParse(textBoxStart_Step.Text, out startStep);
            bool endValid = int.TryParse(textBoxEnd_Step.Text, out endStep);

            if (!startValid || comboBoxstep_tag_name.Text == "" || !endValid || comboBoxlog_tag_name.Text == "")
            {
                // Every label is recoloured on each failed attempt, so a field the user has fixed
                // since the last try goes back to black.
                if (comboBoxstep_tag_name.Text == "")
                    labelstep_tag_name.ForeColor = Color.Red;
                else
                    labelstep_tag_name.ForeColor = Color.Black;

                if (!startValid)
                    labelStart_Step.ForeColor = Color.Red;
                else
                    labelStart_Step.ForeColor = Color.Black;

                if (!endValid)
                    labelEnd_Step.ForeColor = Color.Red;
                else
                    labelEnd_Step.ForeColor = Color.Black;

                if (comboBoxlog_tag_name.Text == "")
                    labellog_tag_name.ForeColor = Color.Red;
                else
                    labellog_tag_name.ForeColor = Color.Black;
            }
            else 
            {
                Dictionary<string, object> extra_logging = new Dictionary<string, object>();
                extra_logging["step_tag_name"] = comboBoxstep_tag_name.Text;
                extra_logging["start_step"] = startStep;
                extra_logging["end_step"] = endStep;
                extra_logging["log_tag_name"] = comboBoxlog_tag_name.Text;
                // The whole entry is replaced by a live dictionary rather than JSON text; Load
                // below handles both shapes.
                eip.Request["extra_logging"] = extra_logging;

                MessageBox.Show("Tag details saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Tags_Load(object sender, EventArgs e)
        {
            if (ExtraLogRequest.ContainsKey("tag_List"))
            {
                // The dynamic cast lets any enumerable list be iterated, and the Contains checks
                // skip names that appear more than once in it.
                foreach (var tag in (dynamic)ExtraLogRequest["tag_List"])
                {
                    if (!comboBoxstep_tag_name.Items.Contains(tag))
                        comboBoxstep_tag_name.Items.Add(tag);
                    if (!comboBoxlog_tag_name.Items.Contains(tag))
                        comboBoxlog_tag_name.Items.Add(tag);
                }
            }                
            if (eip.Request.ContainsKey("extra_logging"))
            {
                var v = eip.Request["extra_logging"];
                Dictionary<string, object> d = new Dictionary<string, object>();
                try
                {                    
                    // This works when the stored value's ToString yields JSON, such as a parsed
                    // JSON object. A dictionary written by Save prints its type name instead,
                    // parsing throws, and the catch serialises the object to JSON first and then
                    // reads the same four keys.
                    d = JsonConvert.DeserializeObject<Dictionary<string, object>>(v.ToString());                    
                    // Numbers read back by Json.NET come out as integers, so a saved start step of
                    // 5 returns to the box as "5".
                    comboBoxstep_tag_name.Text = d["step_tag_name"].ToString();
                    textBoxStart_Step.Text = d["start_step"].ToString();
                    textBoxEnd_Step.Text = d["end_step"].ToString();
                    comboBoxlog_tag_name.Text = d["log_tag_name"].ToString();
                }
                catch
                {
                    var p = JsonConvert.SerializeObject(eip.Request["extra_logging"]);
                    d = JsonConvert.DeserializeObject<Dictionary<string, object>>(p);                    
                    comboBoxstep_tag_name.Text = d["step_tag_name"].ToString();
                    textBoxStart_Step.Text = d["start_step"].ToString();
                    textBoxEnd_Step.Text = d["end_step"].ToString();
                    comboBoxlog_tag_name.Text = d["log_tag_name"].ToString();
                }

            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // An index of -1 clears the selection. The entry in eip.Request stays as it is until
            // the next successful Save.
            comboBoxstep_tag_name.SelectedIndex = -1;
            textBoxStart_Step.Text = "";
            textBoxEnd_Step.Text = "";
            comboBoxlog_tag_name.SelectedIndex = -1;
        }

        /// <summary>
        /// With DrawMode set to OwnerDrawFixed, the control paints nothing itself, so this handler
        /// must draw each item's background, text and focus box or the list shows blank rows.
        /// </summary>
        private void comboBoxstep_tag_name_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (comboBoxstep_tag_name.Items.Count > 0)
            {
                if (e.Index != -1)
                {
                    // These delays are set again on every item draw; the tooltip disappears on its
                    // own after 5000 ms if the drop-down stays open.
                    toolTip1.AutoPopDelay = 5000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 100;
                    toolTip1.AutomaticDelay = 500;
                    Point p = new Point(comboBoxstep_tag_name.Location.X + 120, comboBoxstep_tag_name.Location.Y + comboBoxstep_tag_name.Height + (30 + e.Index * 10));
                    string toolTipString = comboBoxstep_tag_name.GetItemText(comboBoxstep_tag_name.Items[e.Index]);
                    e.DrawBackground();
                    using (SolidBrush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(toolTipString, e.Font, br, e.Bounds);
                    }
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        // Coordinates are relative to the combo box, placing the tip at the
                        // bottom-right corner of the highlighted row, so it moves with the
                        // highlight.
                        toolTip1.Show(toolTipString, comboBoxstep_tag_name, e.Bounds.Right, e.Bounds.Bottom);
                    }
                    e.DrawFocusRectangle();
                }
            }
        }

        /// <summary>
        /// Without this, the last tooltip could stay visible after the list closes, until its pop
        /// delay runs out.
        /// </summary>
        private void comboBoxstep_tag_name_DropDownClosed(object sender, EventArgs e)
        {
            toolTip1.Hide(comboBoxstep_tag_name);
        }

        private void comboBoxlog_tag_name_DropDownClosed(object sender, EventArgs e)
        {
            toolTip1.Hide(comboBoxlog_tag_name);
        }

        /// <summary>
        /// Works in the same way as the step combo box handler, using the same tooltip.
        /// </summary>
        private void comboBoxlog_tag_name_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (comboBoxlog_tag_name.Items.Count > 0)
            {
                if (e.Index != -1)
                {
                    toolTip1.AutoPopDelay = 5000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 100;
                    toolTip1.AutomaticDelay = 500;
                    Point p = new Point(comboBoxlog_tag_name.Location.X + 120, comboBoxlog_tag_name.Location.Y + comboBoxlog_tag_name.Height + (30 + e.Index * 10));
                    string toolTipString = comboBoxlog_tag_name.GetItemText(comboBoxlog_tag_name.Items[e.Index]);
                    e.DrawBackground();
                    using (SolidBrush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(toolTipString, e.Font, br, e.Bounds);
                    }
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        toolTip1.Show(toolTipString, comboBoxlog_tag_name, e.Bounds.Right, e.Bounds.Bottom);
                    }
                    e.DrawFocusRectangle();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the click, draw, drop-down-closed and Load handlers;
        /// Load runs Tags_Load once when the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EthenetIP_ExtraLogging));
            labelStart_Step = new Label();
            textBoxStart_Step = new TextBox();
            labelstep_tag_name = new Label();
            buttonReset = new Button();
            buttonSave = new Button();
            labellog_tag_name = new Label();
            comboBoxlog_tag_name = new ComboBox();
            labelEnd_Step = new Label();
            textBoxEnd_Step = new TextBox();
            comboBoxstep_tag_name = new ComboBox();
            SuspendLayout();
            // 
            // labelStart_Step
            // 
            labelStart_Step.AutoSize = true;
            labelStart_Step.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelStart_Step.Location = new Point(10, 64);
            labelStart_Step.Name = "labelStart_Step";
            labelStart_Step.Size = new Size(57, 15);
            labelStart_Step.TabIndex = 30;
            labelStart_Step.Text = "Start Step";
            // 
            // textBoxStart_Step
            // 
            textBoxStart_Step.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            textBoxStart_Step.Location = new Point(13, 82);
            textBoxStart_Step.Name = "textBoxStart_Step";
            textBoxStart_Step.Size = new Size(235, 24);
            textBoxStart_Step.TabIndex = 2;
            // 
            // labelstep_tag_name
            // 
            labelstep_tag_name.AutoSize = true;
            labelstep_tag_name.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelstep_tag_name.Location = new Point(10, 18);
            labelstep_tag_name.Name = "labelstep_tag_name";
            labelstep_tag_name.Size = new Size(86, 15);
            labelstep_tag_name.TabIndex = 32;
            labelstep_tag_name.Text = "Step Tag Name";
            // 
            // buttonReset
            // 
            buttonReset.BackgroundImage = ((Image)(resources.GetObject("buttonReset.BackgroundImage")));
            buttonReset.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            buttonReset.ForeColor = Color.White;
            buttonReset.Location = new Point(178, 214);
            buttonReset.Name = "buttonReset";
            buttonReset.Size = new Size(70, 35);
            buttonReset.TabIndex = 35;
            buttonReset.Text = "&RESET";
            buttonReset.UseVisualStyleBackColor = true;
            buttonReset.Click += new EventHandler(buttonReset_Click);
            // 
            // buttonSave
            // 
            buttonSave.BackgroundImage = ((Image)(resources.GetObject("buttonSave.BackgroundImage")));
            buttonSave.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            buttonSave.ForeColor = Color.White;
            buttonSave.Location = new Point(13, 214);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(70, 35);
            buttonSave.TabIndex = 5;
            buttonSave.Text = "&SAVE";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += new EventHandler(buttonSave_Click);
            // 
            // labellog_tag_name
            // 
            labellog_tag_name.AutoSize = true;
            labellog_tag_name.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labellog_tag_name.Location = new Point(10, 154);
            labellog_tag_name.Name = "labellog_tag_name";
            labellog_tag_name.Size = new Size(83, 15);
            labellog_tag_name.TabIndex = 37;
            labellog_tag_name.Text = "Log Tag Name";
            // 
            // comboBoxlog_tag_name
            // 
            comboBoxlog_tag_name.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxlog_tag_name.FormattingEnabled = true;
            comboBoxlog_tag_name.Location = new Point(13, 172);
            comboBoxlog_tag_name.Name = "comboBoxlog_tag_name";
            comboBoxlog_tag_name.Size = new Size(235, 26);
            comboBoxlog_tag_name.TabIndex = 5;
            comboBoxlog_tag_name.DrawItem += new DrawItemEventHandler(comboBoxlog_tag_name_DrawItem);
            comboBoxlog_tag_name.DropDownClosed += new EventHandler(comboBoxlog_tag_name_DropDownClosed);
            // 
            // labelEnd_Step
            // 
            labelEnd_Step.AutoSize = true;
            labelEnd_Step.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelEnd_Step.Location = new Point(10, 109);
            labelEnd_Step.Name = "labelEnd_Step";
            labelEnd_Step.Size = new Size(53, 15);
            labelEnd_Step.TabIndex = 39;
            labelEnd_Step.Text = "End Step";
            // 
            // textBoxEnd_Step
            // 
            textBoxEnd_Step.Font = new Font("Ebrima", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            textBoxEnd_Step.Location = new Point(13, 127);
            textBoxEnd_Step.Name = "textBoxEnd_Step";
            textBoxEnd_Step.Size = new Size(235, 24);
            textBoxEnd_Step.TabIndex = 3;
            // 
            // comboBoxstep_tag_name
            // 
            comboBoxstep_tag_name.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxstep_tag_name.FormattingEnabled = true;
            comboBoxstep_tag_name.Location = new Point(13, 36);
            comboBoxstep_tag_name.Name = "comboBoxstep_tag_name";
            comboBoxstep_tag_name.Size = new Size(235, 26);
            comboBoxstep_tag_name.TabIndex = 0;
            comboBoxstep_tag_name.DrawItem += new DrawItemEventHandler(comboBoxstep_tag_name_DrawItem);
            comboBoxstep_tag_name.DropDownClosed += new EventHandler(comboBoxstep_tag_name_DropDownClosed);
            // 
            // EthenetIP_ExtraLogging
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(264, 261);
            Controls.Add(comboBoxstep_tag_name);
            Controls.Add(labelEnd_Step);
            Controls.Add(textBoxEnd_Step);
            Controls.Add(comboBoxlog_tag_name);
            Controls.Add(labellog_tag_name);
            Controls.Add(buttonReset);
            Controls.Add(buttonSave);
            Controls.Add(labelStart_Step);
            Controls.Add(textBoxStart_Step);
            Controls.Add(labelstep_tag_name);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MaximumSize = new Size(280, 420);
            MinimumSize = new Size(280, 300);
            Name = "EthenetIP_ExtraLogging";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Extra Logging";
            Load += new EventHandler(Tags_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
