/*
 * A fixed-size WinForms dialog edits one "writeDiff" rule for the MelsecTags_MF passed to its
 * constructor. The rule has six parts: value tag, scaling, start step, end step, write tag and
 * acknowledge bit. When the form loads, it fills both tag pickers from
 * MelsecWriteDiffRequest["tag_List"] and then shows any rule already held in the owner's
 * MelsecRequest, whether stored as JSON text or as an object. Saving checks and parses the fields,
 * then writes a new dictionary straight into the owner's MelsecRequest, so the owner sees it while
 * the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BelmeTor
{
	public class MelsecAddWriteDiff_MF : Form
	{
		public static string TargetURL;

		private global::System.Windows.Forms.Label labelStart_Step;

		private global::System.Windows.Forms.TextBox textBoxStart_Step;

		private global::System.Windows.Forms.Label labelValueTag;

		private global::System.Windows.Forms.Button buttonReset;

		private global::System.Windows.Forms.Button buttonSave;

		private global::System.Windows.Forms.Label labelAcknowledge_Bit;

		private global::System.Windows.Forms.ComboBox comboBoxAcknowledgeBit;

		private global::System.Windows.Forms.Label labelEnd_Step;

		private global::System.Windows.Forms.TextBox textBoxEnd_Step;

		private global::System.Windows.Forms.Label labelScaling;

		private global::System.Windows.Forms.TextBox textBoxScaling;

		private global::System.Windows.Forms.ComboBox comboBoxValueTag;

		private global::System.Windows.Forms.Label labelwrite_tag;

		private global::System.Windows.Forms.TextBox textBoxWriteTag;

		/// <summary>
		/// The owner whose MelsecRequest is read in Tags_Load and written in buttonSave_Click; if
		/// the constructor receives null, both handlers throw NullReferenceException.
		/// </summary>
		private MelsecTags_MF melsec = null;

		public string OperationType = "";

		/// <summary>
		/// Only the "tag_List" key is read, and its value is enumerated dynamically, so any
		/// enumerable of tag entries works; it must be set before the form is shown, because Load
		/// reads it once.
		/// </summary>
		public Dictionary<string, object> MelsecWriteDiffRequest = new Dictionary<string, object>();

		public int tagindex = 0;

		private global::System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The icon file is optional; a missing or unreadable icon leaves the designer icon in
		/// place.
		/// </summary>
		public MelsecAddWriteDiff_MF(MelsecTags_MF mel)
		{
			// InitializeComponent must run first, because it creates the controls and sets the
			// resource icon that the next step may replace.
			InitializeComponent();
			try
			{
				base.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
			}
			catch
			{
			}
			melsec = mel;
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			// Write tag and acknowledge bit are not checked here, so they may be saved empty.
			// Every required label is recoloured on each failed save, so fields fixed since the
			// last attempt turn black again.
			if (textBoxStart_Step.Text == "" || comboBoxValueTag.Text == "" || textBoxEnd_Step.Text == "" || textBoxScaling.Text == "")
			{
				if (comboBoxValueTag.Text == "")
				{
					labelValueTag.ForeColor = Color.Red;
				}
				else
				{
					labelValueTag.ForeColor = Color.Black;
				}
				if (textBoxStart_Step.Text == "")
				{
					labelStart_Step.ForeColor = Color.Red;
				}
				else
				{
					labelStart_Step.ForeColor = Color.Black;
				}
				if (textBoxEnd_Step.Text == "")
				{
					labelEnd_Step.ForeColor = Color.Red;
				}
				else
				{
					labelEnd_Step.ForeColor = Color.Black;
				}
				if (textBoxScaling.Text == "")
				{
					labelScaling.ForeColor = Color.Red;
				}
				else
				{
					labelScaling.ForeColor = Color.Black;
				}
				return;
			}
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			dictionary["val_tag"] = comboBoxValueTag.Text;
			// Non-numeric scaling or step input is flagged on its label and the save is abandoned.
			double scaling;
			int startStep;
			int endStep;
			// double.TryParse follows the current culture, while int.TryParse accepts only whole
			// numbers; for example, a start step of "3.0" fails, and only labelStart_Step turns
			// red.
			bool scalingOk = double.TryParse(textBoxScaling.Text, out scaling);
			bool startOk = int.TryParse(textBoxStart_Step.Text, out startStep);
			bool endOk = int.TryParse(textBoxEnd_Step.Text, out endStep);
			if (!scalingOk || !startOk || !endOk)
			{
				// Reaching this point means the value tag was non-empty, so a red mark left from
				// an earlier empty-field attempt is cleared.
				labelValueTag.ForeColor = Color.Black;
				labelScaling.ForeColor = scalingOk ? Color.Black : Color.Red;
				labelStart_Step.ForeColor = startOk ? Color.Black : Color.Red;
				labelEnd_Step.ForeColor = endOk ? Color.Black : Color.Red;
				return;
			}
			// Numbers are stored as double and int rather than text, and Tags_Load turns them back
			// into text with ToString after the JSON round trip.
			dictionary["scaling"] = scaling;
			dictionary["start_step"] = startStep;
			dictionary["end_step"] = endStep;
			// An empty write tag or acknowledge bit is stored as an empty string, not left out, so
			// Tags_Load still finds all six keys.
			dictionary["write_tag"] = textBoxWriteTag.Text;
			dictionary["acknowledge_bit"] = comboBoxAcknowledgeBit.Text;
			// Saving overwrites any previous writeDiff entry on the owning MelsecTags_MF; nothing
			// is persisted by this dialog itself.
			melsec.MelsecRequest["writeDiff"] = dictionary;
			// The dialog stays open after saving, so further edits can be saved again and will
			// replace this entry.
			MessageBox.Show("Melsec tag details saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void Tags_Load(object sender, EventArgs e)
		{
			if (MelsecWriteDiffRequest.ContainsKey("tag_List"))
			{
				// Each known tag is added to both pickers once; the Contains check keeps repeated
				// loads from duplicating entries.
				foreach (dynamic item in (dynamic)MelsecWriteDiffRequest["tag_List"])
				{
					if (!comboBoxValueTag.Items.Contains(item))
					{
						comboBoxValueTag.Items.Add(item);
					}
					if (!comboBoxAcknowledgeBit.Items.Contains(item))
					{
						comboBoxAcknowledgeBit.Items.Add(item);
					}
				}
			}
			// With no saved rule the fields keep their designer defaults, such as scaling "1".
			if (!melsec.MelsecRequest.ContainsKey("writeDiff"))
			{
				return;
			}
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			try
			{
				object value = melsec.MelsecRequest["writeDiff"];
				dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(value.ToString());
			}
			catch
			{
				// If the stored value's ToString() is not JSON (for example, the dictionary saved
				// by buttonSave_Click), it is round-tripped through JsonConvert instead, so both a
				// JSON string and an in-memory object load.
				string value2 = JsonConvert.SerializeObject(melsec.MelsecRequest["writeDiff"]);
				dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(value2);
			}
			// Assumes all six keys exist; a saved rule missing any of them throws
			// KeyNotFoundException.
			comboBoxValueTag.Text = dictionary["val_tag"].ToString();
			textBoxScaling.Text = dictionary["scaling"].ToString();
			textBoxStart_Step.Text = dictionary["start_step"].ToString();
			textBoxEnd_Step.Text = dictionary["end_step"].ToString();
			textBoxWriteTag.Text = dictionary["write_tag"].ToString();
			comboBoxAcknowledgeBit.Text = dictionary["acknowledge_bit"].ToString();
		}

		/// <summary>
		/// Only a click on the Reset button runs this; Tags_Load does not call it.
		/// </summary>
		private void buttonReset_Click(object sender, EventArgs e)
		{
			// Reset clears only the value tag and start step; the other fields keep their text.
			comboBoxValueTag.SelectedIndex = -1;
			textBoxStart_Step.Text = "";
		}

		protected override void Dispose(bool disposing)
		{
			// components stays null in this form, because InitializeComponent never creates it, so
			// only base.Dispose releases the controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Equal MinimumSize and MaximumSize of 280 by 420, with FixedDialog borders and no
		/// maximize box, stop any resizing. TabIndex values order keyboard focus as value tag 0,
		/// scaling 1, start step 2, end step 3 and write tag 4, with Save and the acknowledge
		/// picker both at 5. Tags_Load is attached to Load at the end.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(MelsecAddWriteDiff_MF));
			this.labelStart_Step = new global::System.Windows.Forms.Label();
			this.textBoxStart_Step = new global::System.Windows.Forms.TextBox();
			this.labelValueTag = new global::System.Windows.Forms.Label();
			this.buttonReset = new global::System.Windows.Forms.Button();
			this.buttonSave = new global::System.Windows.Forms.Button();
			this.labelAcknowledge_Bit = new global::System.Windows.Forms.Label();
			this.comboBoxAcknowledgeBit = new global::System.Windows.Forms.ComboBox();
			this.labelEnd_Step = new global::System.Windows.Forms.Label();
			this.textBoxEnd_Step = new global::System.Windows.Forms.TextBox();
			this.labelScaling = new global::System.Windows.Forms.Label();
			this.textBoxScaling = new global::System.Windows.Forms.TextBox();
			this.comboBoxValueTag = new global::System.Windows.Forms.ComboBox();
			this.labelwrite_tag = new global::System.Windows.Forms.Label();
			this.textBoxWriteTag = new global::System.Windows.Forms.TextBox();
			base.SuspendLayout();
			this.labelStart_Step.AutoSize = true;
			this.labelStart_Step.Font = new global::System.Drawing.Font("Ebrima", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.labelStart_Step.Location = new global::System.Drawing.Point(10, 118);
			this.labelStart_Step.Name = "labelStart_Step";
			this.labelStart_Step.Size = new global::System.Drawing.Size(57, 15);
			this.labelStart_Step.TabIndex = 30;
			this.labelStart_Step.Text = "Start Step";
			this.textBoxStart_Step.Font = new global::System.Drawing.Font("Ebrima", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.textBoxStart_Step.Location = new global::System.Drawing.Point(13, 139);
			this.textBoxStart_Step.Name = "textBoxStart_Step";
			this.textBoxStart_Step.Size = new global::System.Drawing.Size(235, 24);
			this.textBoxStart_Step.TabIndex = 2;
			this.labelValueTag.AutoSize = true;
			this.labelValueTag.Font = new global::System.Drawing.Font("Ebrima", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.labelValueTag.Location = new global::System.Drawing.Point(10, 15);
			this.labelValueTag.Name = "labelValueTag";
			this.labelValueTag.Size = new global::System.Drawing.Size(58, 15);
			this.labelValueTag.TabIndex = 32;
			this.labelValueTag.Text = "Value Tag";
			this.buttonReset.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("buttonReset.BackgroundImage");
			this.buttonReset.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9.75f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.buttonReset.ForeColor = global::System.Drawing.Color.White;
			this.buttonReset.Location = new global::System.Drawing.Point(178, 334);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new global::System.Drawing.Size(70, 35);
			this.buttonReset.TabIndex = 35;
			this.buttonReset.Text = "&RESET";
			this.buttonReset.UseVisualStyleBackColor = true;
			this.buttonReset.Click += new global::System.EventHandler(buttonReset_Click);
			this.buttonSave.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("buttonSave.BackgroundImage");
			this.buttonSave.Font = new global::System.Drawing.Font("Segoe UI Semibold", 9.75f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.buttonSave.ForeColor = global::System.Drawing.Color.White;
			this.buttonSave.Location = new global::System.Drawing.Point(13, 334);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new global::System.Drawing.Size(70, 35);
			this.buttonSave.TabIndex = 5;
			this.buttonSave.Text = "&SAVE";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new global::System.EventHandler(buttonSave_Click);
			this.labelAcknowledge_Bit.AutoSize = true;
			this.labelAcknowledge_Bit.Font = new global::System.Drawing.Font("Ebrima", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.labelAcknowledge_Bit.Location = new global::System.Drawing.Point(10, 271);
			this.labelAcknowledge_Bit.Name = "labelAcknowledge_Bit";
			this.labelAcknowledge_Bit.Size = new global::System.Drawing.Size(96, 15);
			this.labelAcknowledge_Bit.TabIndex = 37;
			this.labelAcknowledge_Bit.Text = "Acknowledge Bit";
			this.comboBoxAcknowledgeBit.FormattingEnabled = true;
			this.comboBoxAcknowledgeBit.Location = new global::System.Drawing.Point(13, 292);
			this.comboBoxAcknowledgeBit.Name = "comboBoxAcknowledgeBit";
			this.comboBoxAcknowledgeBit.Size = new global::System.Drawing.Size(235, 25);
			this.comboBoxAcknowledgeBit.TabIndex = 5;
			this.labelEnd_Step.AutoSize = true;
			this.labelEnd_Step.Font = new global::System.Drawing.Font("Ebrima", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.labelEnd_Step.Location = new global::System.Drawing.Point(10, 169);
			this.labelEnd_Step.Name = "labelEnd_Step";
			this.labelEnd_Step.Size = new global::System.Drawing.Size(53, 15);
			this.labelEnd_Step.TabIndex = 39;
			this.labelEnd_Step.Text = "End Step";
			this.textBoxEnd_Step.Font = new global::System.Drawing.Font("Ebrima", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.textBoxEnd_Step.Location = new global::System.Drawing.Point(13, 190);
			this.textBoxEnd_Step.Name = "textBoxEnd_Step";
			this.textBoxEnd_Step.Size = new global::System.Drawing.Size(235, 24);
			this.textBoxEnd_Step.TabIndex = 3;
			this.labelScaling.AutoSize = true;
			this.labelScaling.Font = new global::System.Drawing.Font("Ebrima", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.labelScaling.Location = new global::System.Drawing.Point(10, 67);
			this.labelScaling.Name = "labelScaling";
			this.labelScaling.Size = new global::System.Drawing.Size(45, 15);
			this.labelScaling.TabIndex = 41;
			this.labelScaling.Text = "Scaling";
			this.textBoxScaling.Font = new global::System.Drawing.Font("Ebrima", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.textBoxScaling.Location = new global::System.Drawing.Point(13, 88);
			this.textBoxScaling.Name = "textBoxScaling";
			this.textBoxScaling.Size = new global::System.Drawing.Size(235, 24);
			this.textBoxScaling.TabIndex = 1;
			this.textBoxScaling.Text = "1";
			this.comboBoxValueTag.FormattingEnabled = true;
			this.comboBoxValueTag.Location = new global::System.Drawing.Point(13, 36);
			this.comboBoxValueTag.Name = "comboBoxValueTag";
			this.comboBoxValueTag.Size = new global::System.Drawing.Size(235, 25);
			this.comboBoxValueTag.TabIndex = 0;
			this.labelwrite_tag.AutoSize = true;
			this.labelwrite_tag.Font = new global::System.Drawing.Font("Ebrima", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.labelwrite_tag.Location = new global::System.Drawing.Point(10, 220);
			this.labelwrite_tag.Name = "labelwrite_tag";
			this.labelwrite_tag.Size = new global::System.Drawing.Size(57, 15);
			this.labelwrite_tag.TabIndex = 44;
			this.labelwrite_tag.Text = "Write Tag";
			this.textBoxWriteTag.Font = new global::System.Drawing.Font("Ebrima", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.textBoxWriteTag.Location = new global::System.Drawing.Point(13, 241);
			this.textBoxWriteTag.Name = "textBoxWriteTag";
			this.textBoxWriteTag.Size = new global::System.Drawing.Size(235, 24);
			this.textBoxWriteTag.TabIndex = 4;
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
			base.BackColor = global::System.Drawing.Color.White;
			base.ClientSize = new global::System.Drawing.Size(264, 381);
			base.Controls.Add(this.labelwrite_tag);
			base.Controls.Add(this.textBoxWriteTag);
			base.Controls.Add(this.comboBoxValueTag);
			base.Controls.Add(this.labelScaling);
			base.Controls.Add(this.textBoxScaling);
			base.Controls.Add(this.labelEnd_Step);
			base.Controls.Add(this.textBoxEnd_Step);
			base.Controls.Add(this.comboBoxAcknowledgeBit);
			base.Controls.Add(this.labelAcknowledge_Bit);
			base.Controls.Add(this.buttonReset);
			base.Controls.Add(this.buttonSave);
			base.Controls.Add(this.labelStart_Step);
			base.Controls.Add(this.textBoxStart_Step);
			base.Controls.Add(this.labelValueTag);
			base.Font = new global::System.Drawing.Font("Segoe UI", 9.75f);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MaximumSize = new global::System.Drawing.Size(280, 420);
			base.MinimumSize = new global::System.Drawing.Size(280, 420);
			base.Name = "MelsecAddWriteDiff_MF";
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Tags";
			base.Load += new global::System.EventHandler(Tags_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
