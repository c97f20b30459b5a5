/*
 * Collects column definitions and stores each one in the shared
 * CommonVariables.NAMESPACE_COLUMN_DATA dictionary as a string-to-string map. The radio buttons
 * pick the kind of column. Copy and name columns take their name from the text box. Value columns
 * take it from the tag keys read from CommonVariables.SELECTED_TAGS at load. Apply and Save both
 * go through AddColumn, which refuses a duplicate name or a missing tag pick with a tooltip, and
 * the radio handlers swap which name control is shown and whether a data type can be chosen.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace BelmeTor
{
    /// <summary>
    /// Dialog that adds column definitions to CommonVariables.NAMESPACE_COLUMN_DATA, keyed by
    /// column name.
    /// </summary>
    public class ColumnNameForm : Form
    {
        Panel panel31;
        Button buttonSaveTrigger;
        Panel panel1;
        Label label1;
        TextBox textBox1;
        /// <summary>
        /// The three radio buttons sit in panel2, so they act as one group and exactly one mode is
        /// checked at a time; Copy Column starts checked.
        /// </summary>
        RadioButton radioButtonCopyColumn;
        RadioButton radioButtonValue;
        RadioButton radioButtonName;
        Label label5;
        Panel panel2;
        Button button1;
        /// <summary>
        /// Shows AddColumn's refusal messages next to the offending control; it is created with
        /// components and disposed with it.
        /// </summary>
        ToolTip toolTip1;
        Label labelTagCount;
        Label labelDataType;
        ComboBox comboBoxColumnDataType;
        /// <summary>
        /// Filled from the keys of CommonVariables.SELECTED_TAGS and used as the name source only
        /// in Match Value mode.
        /// </summary>
        ComboBox comboBoxColumn;
        Label label2;
        ComboBox comboBoxProperty;
        private IContainer components = null;

        public ColumnNameForm()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Returns true only when a new entry was written; each refusal shows a tooltip and returns
        /// false without touching the dictionary. The duplicate check runs first, so in Match Value
        /// mode with no tag picked it evaluates to false (SelectedIndex is -1) and the next check
        /// reports the missing pick.
        /// </summary>
        private bool AddColumn()
        {
            bool retval = false;
            // Column names are unique keys, so a name already present is refused and the tooltip
            // points at the name box.
            if (radioButtonValue.Checked
                ? (comboBoxColumn.SelectedIndex > -1 && CommonVariables.NAMESPACE_COLUMN_DATA.Keys.Contains(comboBoxColumn.SelectedItem.ToString()))
                : CommonVariables.NAMESPACE_COLUMN_DATA.Keys.Contains(textBox1.Text))
            {
                // The tooltip is anchored to whichever control supplied the rejected name; the
                // cast to Control gives both branches of the conditional one type.
                toolTip1.Show("Column already exists.", radioButtonValue.Checked ? (Control)comboBoxColumn : textBox1);
                retval = false;
            }
            else
            {
                // Match Value needs a tag picked from the list. Typed text that matches no item
                // leaves SelectedIndex at -1.
                if (radioButtonValue.Checked == true && comboBoxColumn.SelectedIndex == -1)
                {
                    toolTip1.Show("Please select column from drop down list.", comboBoxColumn);
                    retval = false;
                }
                else
                {
                    // Example: Copy Column with name "Flow" and nothing picked in either list
                    // gives {name: Flow, type: copy, data_type: text, property: none}. Match Value
                    // with tag "T1" and property "batch" gives {name: T1, type: value, property:
                    // batch}.
                    Dictionary<String, String> column_dict = new Dictionary<string, string>();
                    if (radioButtonCopyColumn.Checked == true)
                    {
                        column_dict["name"] = textBox1.Text;
                        column_dict["type"] = "copy";
                        // Only copy columns carry a data type, and it defaults to "text" when none
                        // is picked.
                        if (comboBoxColumnDataType.SelectedIndex > -1) column_dict["data_type"] = comboBoxColumnDataType.SelectedItem.ToString();
                        else column_dict["data_type"] = "text";
                    }
                    else if (radioButtonValue.Checked == true)
                    {
                        // Value columns are named after the selected tag, not the text box.
                        column_dict["name"] = comboBoxColumn.SelectedItem.ToString();
                        column_dict["type"] = "value";
                    }
                    else if (radioButtonName.Checked == true)
                    {
                        column_dict["name"] = textBox1.Text;
                        column_dict["type"] = "name";
                    }
                    // Every entry gets a property, and "none" is the default when nothing is
                    // selected.
                    if (comboBoxProperty.SelectedIndex > -1)
                    {
                        column_dict["property"] = comboBoxProperty.SelectedItem.ToString();
                    }
                    else
                    {
                        column_dict["property"] = "none";
                    }
                    // The duplicate check above tested this same name, so this indexer adds a new
                    // key instead of overwriting one.
                    CommonVariables.NAMESPACE_COLUMN_DATA[column_dict["name"]] = column_dict;
                    retval = true;
                }
            }
            return retval;
        }

        /// <summary>
        /// Apply keeps the dialog open for further columns. The count covers the whole shared
        /// dictionary, not just this dialog's additions.
        /// </summary>
        private void buttonSaveTrigger_Click(object sender, EventArgs e)
        {
            if (AddColumn())
            {
                labelTagCount.Text = "Tags added : "+CommonVariables.NAMESPACE_COLUMN_DATA.Keys.Count().ToString();
                // Only the name inputs are cleared; the data type and property choices carry over
                // to the next column.
                textBox1.Text = "";
                comboBoxColumn.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Save with an empty name, or in Match Value mode with no tag picked, closes without
        /// adding. Otherwise it closes only after a successful add, so a refused entry stays open
        /// with its tooltip.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if(radioButtonValue.Checked ? comboBoxColumn.SelectedIndex == -1 : textBox1.Text.Length == 0) Close();
            else if (AddColumn()) Close();
        }

        /// <summary>
        /// Sets the Copy Column layout by hand, because the designer checks that button before its
        /// CheckedChanged handler is attached, so the handler does not run for the initial state.
        /// </summary>
        private void ColumnNameForm_Load(System.Object sender, System.EventArgs e)
        {
            // The tag list is read once, when the form loads.
            comboBoxColumn.DataSource = CommonVariables.SELECTED_TAGS.Keys.Cast<string>().ToList();
            comboBoxColumn.Visible = false;
            comboBoxColumnDataType.Enabled = true;
            textBox1.Visible = true;
        }

        /// <summary>
        /// These handlers don't test Checked, so they also run when their button is being cleared.
        /// Each one resets the data type choice. The tag list and the text box share one position,
        /// and only one of them is shown at a time.
        /// </summary>
        private void radioButtonCopyColumn_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxColumn.Visible = false;
            comboBoxColumnDataType.SelectedIndex = -1;
            comboBoxColumnDataType.Enabled = true;
            textBox1.Visible = true;
        }

        private void radioButtonValue_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxColumn.Visible = true;
            comboBoxColumnDataType.SelectedIndex = -1;
            // Disabled because AddColumn stores no data_type for value columns, so any type picked
            // here would be ignored.
            comboBoxColumnDataType.Enabled = false;
            textBox1.Visible = false;
        }

        private void radioButtonName_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxColumn.Visible = false;
            comboBoxColumnDataType.SelectedIndex = -1;
            comboBoxColumnDataType.Enabled = false;
            textBox1.Visible = true;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// In the shown setup components holds only toolTip1, so the tooltip is disposed together
        /// with the form.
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
        /// Builds and wires the controls. The data type list offers text, number and bool, and the
        /// property list offers none, batch and sub1 through sub5. AddColumn reads both lists
        /// through SelectedIndex and SelectedItem, so a value counts only when an item is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ColumnNameForm));
            this.panel31 = new Panel();
            this.labelTagCount = new Label();
            this.button1 = new Button();
            this.buttonSaveTrigger = new Button();
            this.panel1 = new Panel();
            this.labelDataType = new Label();
            this.comboBoxColumnDataType = new ComboBox();
            this.panel2 = new Panel();
            this.radioButtonCopyColumn = new RadioButton();
            this.radioButtonName = new RadioButton();
            this.radioButtonValue = new RadioButton();
            this.label5 = new Label();
            this.label1 = new Label();
            this.comboBoxColumn = new ComboBox();
            this.textBox1 = new TextBox();
            this.toolTip1 = new ToolTip(this.components);
            this.label2 = new Label();
            this.comboBoxProperty = new ComboBox();
            this.panel31.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel31
            // 
            this.panel31.BackColor = Color.WhiteSmoke;
            this.panel31.Controls.Add(this.labelTagCount);
            this.panel31.Controls.Add(this.button1);
            this.panel31.Controls.Add(this.buttonSaveTrigger);
            this.panel31.Dock = DockStyle.Bottom;
            this.panel31.Location = new Point(0, 191);
            this.panel31.Name = "panel31";
            this.panel31.Size = new Size(578, 56);
            this.panel31.TabIndex = 152;
            // 
            // labelTagCount
            // 
            this.labelTagCount.AutoSize = true;
            this.labelTagCount.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTagCount.ForeColor = Color.Blue;
            this.labelTagCount.Location = new Point(23, 21);
            this.labelTagCount.Name = "labelTagCount";
            this.labelTagCount.Size = new Size(0, 17);
            this.labelTagCount.TabIndex = 7;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button1.BackColor = Color.WhiteSmoke;
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Font = new Font("Ebrima", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.Black;
            this.button1.Location = new Point(306, 14);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 30);
            this.button1.TabIndex = 8;
            this.button1.Text = "Save";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // buttonSaveTrigger
            // 
            this.buttonSaveTrigger.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonSaveTrigger.BackColor = Color.WhiteSmoke;
            this.buttonSaveTrigger.FlatStyle = FlatStyle.System;
            this.buttonSaveTrigger.Font = new Font("Ebrima", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveTrigger.ForeColor = Color.Black;
            this.buttonSaveTrigger.Location = new Point(196, 14);
            this.buttonSaveTrigger.Name = "buttonSaveTrigger";
            this.buttonSaveTrigger.Size = new Size(75, 30);
            this.buttonSaveTrigger.TabIndex = 7;
            this.buttonSaveTrigger.Text = "Apply";
            this.buttonSaveTrigger.UseVisualStyleBackColor = false;
            this.buttonSaveTrigger.Click += new EventHandler(this.buttonSaveTrigger_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comboBoxProperty);
            this.panel1.Controls.Add(this.labelDataType);
            this.panel1.Controls.Add(this.comboBoxColumnDataType);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBoxColumn);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(578, 191);
            this.panel1.TabIndex = 153;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDataType.Location = new Point(26, 111);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new Size(67, 17);
            this.labelDataType.TabIndex = 104;
            this.labelDataType.Text = "Data Type";
            // 
            // comboBoxColumnDataType
            // 
            this.comboBoxColumnDataType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnDataType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxColumnDataType.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnDataType.FormattingEnabled = true;
            this.comboBoxColumnDataType.Items.AddRange(new object[] {
            "text",
            "number",
            "bool"});
            this.comboBoxColumnDataType.Location = new Point(133, 108);
            this.comboBoxColumnDataType.Name = "comboBoxColumnDataType";
            this.comboBoxColumnDataType.Size = new Size(100, 25);
            this.comboBoxColumnDataType.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonCopyColumn);
            this.panel2.Controls.Add(this.radioButtonName);
            this.panel2.Controls.Add(this.radioButtonValue);
            this.panel2.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new Point(133, 21);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(380, 32);
            this.panel2.TabIndex = 14;
            // 
            // radioButtonCopyColumn
            // 
            this.radioButtonCopyColumn.AutoSize = true;
            this.radioButtonCopyColumn.Checked = true;
            this.radioButtonCopyColumn.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonCopyColumn.Location = new Point(3, 3);
            this.radioButtonCopyColumn.Name = "radioButtonCopyColumn";
            this.radioButtonCopyColumn.Size = new Size(104, 21);
            this.radioButtonCopyColumn.TabIndex = 1;
            this.radioButtonCopyColumn.TabStop = true;
            this.radioButtonCopyColumn.Text = "Copy Column";
            this.radioButtonCopyColumn.UseVisualStyleBackColor = true;
            this.radioButtonCopyColumn.CheckedChanged += new EventHandler(this.radioButtonCopyColumn_CheckedChanged);
            // 
            // radioButtonName
            // 
            this.radioButtonName.AutoSize = true;
            this.radioButtonName.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonName.Location = new Point(260, 3);
            this.radioButtonName.Name = "radioButtonName";
            this.radioButtonName.Size = new Size(101, 21);
            this.radioButtonName.TabIndex = 3;
            this.radioButtonName.Text = "Match Name";
            this.radioButtonName.UseVisualStyleBackColor = true;
            this.radioButtonName.CheckedChanged += new EventHandler(this.radioButtonName_CheckedChanged);
            // 
            // radioButtonValue
            // 
            this.radioButtonValue.AutoSize = true;
            this.radioButtonValue.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonValue.Location = new Point(141, 3);
            this.radioButtonValue.Name = "radioButtonValue";
            this.radioButtonValue.Size = new Size(98, 21);
            this.radioButtonValue.TabIndex = 2;
            this.radioButtonValue.Text = "Match Value";
            this.radioButtonValue.UseVisualStyleBackColor = true;
            this.radioButtonValue.CheckedChanged += new EventHandler(this.radioButtonValue_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(26, 26);
            this.label5.Name = "label5";
            this.label5.Size = new Size(76, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "Match Type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(26, 71);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // comboBoxColumn
            // 
            this.comboBoxColumn.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxColumn.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxColumn.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumn.FormattingEnabled = true;
            this.comboBoxColumn.Location = new Point(133, 67);
            this.comboBoxColumn.Name = "comboBoxColumn";
            this.comboBoxColumn.Size = new Size(337, 25);
            this.comboBoxColumn.TabIndex = 4;
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new Point(133, 67);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(337, 25);
            this.textBox1.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(26, 152);
            this.label2.Name = "label2";
            this.label2.Size = new Size(58, 17);
            this.label2.TabIndex = 106;
            this.label2.Text = "Property";
            // 
            // comboBoxProperty
            // 
            this.comboBoxProperty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxProperty.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxProperty.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxProperty.FormattingEnabled = true;
            this.comboBoxProperty.Items.AddRange(new object[] {
            "none",
            "batch",
            "sub1",
            "sub2",
            "sub3",
            "sub4",
            "sub5"});
            this.comboBoxProperty.Location = new Point(133, 149);
            this.comboBoxProperty.Name = "comboBoxProperty";
            this.comboBoxProperty.Size = new Size(100, 25);
            this.comboBoxProperty.TabIndex = 105;
            // 
            // ColumnNameForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(578, 247);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel31);
            this.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "ColumnNameForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Column";
            this.Load += new EventHandler(this.ColumnNameForm_Load);
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
