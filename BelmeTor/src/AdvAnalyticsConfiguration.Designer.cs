namespace BelmeTor
{
    partial class AdvAnalyticsConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvAnalyticsConfiguration));
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButtonTrigger = new System.Windows.Forms.RadioButton();
            this.radioButtonOnchange = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button9 = new System.Windows.Forms.Button();
            this.buttonSaveTrigger = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelTrigger = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.checkedListBoxTrigger = new System.Windows.Forms.CheckedListBox();
            this.label15 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.textBoxTriggerValue = new System.Windows.Forms.TextBox();
            this.buttonAddTriggerValue = new System.Windows.Forms.Button();
            this.buttonRemoveTriggerValue = new System.Windows.Forms.Button();
            this.comboBoxTriggerColumn = new System.Windows.Forms.ComboBox();
            this.comboBoxTriggerOp = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.listBoxTriggerValue = new System.Windows.Forms.ListBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxTrueFalse = new System.Windows.Forms.ComboBox();
            this.panelOnChange = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.checkedListBoxOnChange = new System.Windows.Forms.CheckedListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxOnChangeTag = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel10.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelTrigger.SuspendLayout();
            this.panelOnChange.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.panel4);
            this.panel10.Controls.Add(this.radioButtonTrigger);
            this.panel10.Controls.Add(this.radioButtonOnchange);
            this.panel10.Controls.Add(this.label2);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(784, 50);
            this.panel10.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DimGray;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 49);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(784, 1);
            this.panel4.TabIndex = 49;
            // 
            // radioButtonTrigger
            // 
            this.radioButtonTrigger.AutoSize = true;
            this.radioButtonTrigger.Location = new System.Drawing.Point(310, 14);
            this.radioButtonTrigger.Name = "radioButtonTrigger";
            this.radioButtonTrigger.Size = new System.Drawing.Size(69, 21);
            this.radioButtonTrigger.TabIndex = 9;
            this.radioButtonTrigger.Text = "Trigger";
            this.radioButtonTrigger.UseVisualStyleBackColor = true;
            this.radioButtonTrigger.CheckedChanged += new System.EventHandler(this.radioButtonAND_CheckedChanged);
            // 
            // radioButtonOnchange
            // 
            this.radioButtonOnchange.AutoSize = true;
            this.radioButtonOnchange.Checked = true;
            this.radioButtonOnchange.Location = new System.Drawing.Point(175, 14);
            this.radioButtonOnchange.Name = "radioButtonOnchange";
            this.radioButtonOnchange.Size = new System.Drawing.Size(91, 21);
            this.radioButtonOnchange.TabIndex = 8;
            this.radioButtonOnchange.TabStop = true;
            this.radioButtonOnchange.Text = "On Change";
            this.radioButtonOnchange.UseVisualStyleBackColor = true;
            this.radioButtonOnchange.CheckedChanged += new System.EventHandler(this.radioButtonOR_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "Configuration Type : ";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.button9);
            this.panel2.Controls.Add(this.buttonSaveTrigger);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 528);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(784, 60);
            this.panel2.TabIndex = 44;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(784, 10);
            this.panel3.TabIndex = 48;
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.White;
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button9.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button9.ForeColor = System.Drawing.Color.Black;
            this.button9.Location = new System.Drawing.Point(20, 18);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(75, 30);
            this.button9.TabIndex = 40;
            this.button9.Text = "Reset";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Visible = false;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // buttonSaveTrigger
            // 
            this.buttonSaveTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveTrigger.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonSaveTrigger.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSaveTrigger.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveTrigger.ForeColor = System.Drawing.Color.Black;
            this.buttonSaveTrigger.Location = new System.Drawing.Point(688, 19);
            this.buttonSaveTrigger.Name = "buttonSaveTrigger";
            this.buttonSaveTrigger.Size = new System.Drawing.Size(75, 30);
            this.buttonSaveTrigger.TabIndex = 36;
            this.buttonSaveTrigger.Text = "Add";
            this.buttonSaveTrigger.UseVisualStyleBackColor = false;
            this.buttonSaveTrigger.Click += new System.EventHandler(this.buttonSaveTrigger_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panelTrigger);
            this.panel1.Controls.Add(this.panelOnChange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 478);
            this.panel1.TabIndex = 45;
            // 
            // panelTrigger
            // 
            this.panelTrigger.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelTrigger.AutoScroll = true;
            this.panelTrigger.Controls.Add(this.checkBox2);
            this.panelTrigger.Controls.Add(this.textBox2);
            this.panelTrigger.Controls.Add(this.checkedListBoxTrigger);
            this.panelTrigger.Controls.Add(this.label15);
            this.panelTrigger.Controls.Add(this.button3);
            this.panelTrigger.Controls.Add(this.textBoxTriggerValue);
            this.panelTrigger.Controls.Add(this.buttonAddTriggerValue);
            this.panelTrigger.Controls.Add(this.buttonRemoveTriggerValue);
            this.panelTrigger.Controls.Add(this.comboBoxTriggerColumn);
            this.panelTrigger.Controls.Add(this.comboBoxTriggerOp);
            this.panelTrigger.Controls.Add(this.label12);
            this.panelTrigger.Controls.Add(this.label13);
            this.panelTrigger.Controls.Add(this.listBoxTriggerValue);
            this.panelTrigger.Controls.Add(this.label14);
            this.panelTrigger.Controls.Add(this.comboBoxTrueFalse);
            this.panelTrigger.Location = new System.Drawing.Point(175, 3);
            this.panelTrigger.Name = "panelTrigger";
            this.panelTrigger.Size = new System.Drawing.Size(581, 472);
            this.panelTrigger.TabIndex = 50;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(462, 226);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(87, 21);
            this.checkBox2.TabIndex = 64;
            this.checkBox2.Text = "(Select All)";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Location = new System.Drawing.Point(126, 222);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(330, 25);
            this.textBox2.TabIndex = 63;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            this.textBox2.MouseHover += new System.EventHandler(this.textBox2_MouseHover);
            // 
            // checkedListBoxTrigger
            // 
            this.checkedListBoxTrigger.FormattingEnabled = true;
            this.checkedListBoxTrigger.HorizontalScrollbar = true;
            this.checkedListBoxTrigger.Location = new System.Drawing.Point(126, 257);
            this.checkedListBoxTrigger.Name = "checkedListBoxTrigger";
            this.checkedListBoxTrigger.Size = new System.Drawing.Size(423, 164);
            this.checkedListBoxTrigger.TabIndex = 60;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(31, 225);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(92, 17);
            this.label15.TabIndex = 59;
            this.label15.Text = "Tags To Log : ";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button3.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(125, 431);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(125, 28);
            this.button3.TabIndex = 58;
            this.button3.Text = "Conditions";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // textBoxTriggerValue
            // 
            this.textBoxTriggerValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTriggerValue.Location = new System.Drawing.Point(125, 73);
            this.textBoxTriggerValue.Name = "textBoxTriggerValue";
            this.textBoxTriggerValue.Size = new System.Drawing.Size(274, 25);
            this.textBoxTriggerValue.TabIndex = 56;
            this.textBoxTriggerValue.TextChanged += new System.EventHandler(this.textBoxTriggerValue_TextChanged);
            this.textBoxTriggerValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTriggerValue_KeyPress);
            // 
            // buttonAddTriggerValue
            // 
            this.buttonAddTriggerValue.BackColor = System.Drawing.Color.White;
            this.buttonAddTriggerValue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddTriggerValue.BackgroundImage")));
            this.buttonAddTriggerValue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAddTriggerValue.FlatAppearance.BorderSize = 0;
            this.buttonAddTriggerValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddTriggerValue.Location = new System.Drawing.Point(411, 73);
            this.buttonAddTriggerValue.Name = "buttonAddTriggerValue";
            this.buttonAddTriggerValue.Size = new System.Drawing.Size(24, 24);
            this.buttonAddTriggerValue.TabIndex = 54;
            this.buttonAddTriggerValue.UseVisualStyleBackColor = false;
            this.buttonAddTriggerValue.Click += new System.EventHandler(this.buttonAddTriggerValue_Click);
            // 
            // buttonRemoveTriggerValue
            // 
            this.buttonRemoveTriggerValue.BackColor = System.Drawing.Color.White;
            this.buttonRemoveTriggerValue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveTriggerValue.BackgroundImage")));
            this.buttonRemoveTriggerValue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRemoveTriggerValue.FlatAppearance.BorderSize = 0;
            this.buttonRemoveTriggerValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemoveTriggerValue.Location = new System.Drawing.Point(411, 107);
            this.buttonRemoveTriggerValue.Name = "buttonRemoveTriggerValue";
            this.buttonRemoveTriggerValue.Size = new System.Drawing.Size(24, 24);
            this.buttonRemoveTriggerValue.TabIndex = 55;
            this.buttonRemoveTriggerValue.UseVisualStyleBackColor = false;
            this.buttonRemoveTriggerValue.Click += new System.EventHandler(this.buttonRemoveTriggerValue_Click);
            // 
            // comboBoxTriggerColumn
            // 
            this.comboBoxTriggerColumn.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxTriggerColumn.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxTriggerColumn.FormattingEnabled = true;
            this.comboBoxTriggerColumn.Location = new System.Drawing.Point(125, 8);
            this.comboBoxTriggerColumn.Name = "comboBoxTriggerColumn";
            this.comboBoxTriggerColumn.Size = new System.Drawing.Size(424, 25);
            this.comboBoxTriggerColumn.TabIndex = 51;
            this.comboBoxTriggerColumn.SelectedIndexChanged += new System.EventHandler(this.comboBoxTriggerColumn_SelectedIndexChanged);
            // 
            // comboBoxTriggerOp
            // 
            this.comboBoxTriggerOp.FormattingEnabled = true;
            this.comboBoxTriggerOp.Items.AddRange(new object[] {
            "Equal To",
            "Not Equal To",
            "More Than",
            "More Than Equal To",
            "Less Than",
            "Less Than Equal To",
            "Contains",
            "Does Not Contain",
            "Begins With",
            "Does Not Begin With",
            "Ends With",
            "Does Not End With"});
            this.comboBoxTriggerOp.Location = new System.Drawing.Point(125, 41);
            this.comboBoxTriggerOp.Name = "comboBoxTriggerOp";
            this.comboBoxTriggerOp.Size = new System.Drawing.Size(274, 25);
            this.comboBoxTriggerOp.TabIndex = 52;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(50, 43);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 17);
            this.label12.TabIndex = 49;
            this.label12.Text = "Operator :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(66, 73);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 17);
            this.label13.TabIndex = 50;
            this.label13.Text = "Values :";
            // 
            // listBoxTriggerValue
            // 
            this.listBoxTriggerValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxTriggerValue.FormattingEnabled = true;
            this.listBoxTriggerValue.ItemHeight = 17;
            this.listBoxTriggerValue.Location = new System.Drawing.Point(125, 107);
            this.listBoxTriggerValue.Name = "listBoxTriggerValue";
            this.listBoxTriggerValue.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxTriggerValue.Size = new System.Drawing.Size(274, 104);
            this.listBoxTriggerValue.TabIndex = 53;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(60, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 17);
            this.label14.TabIndex = 48;
            this.label14.Text = "Column :";
            // 
            // comboBoxTrueFalse
            // 
            this.comboBoxTrueFalse.FormattingEnabled = true;
            this.comboBoxTrueFalse.Items.AddRange(new object[] {
            "true",
            "false"});
            this.comboBoxTrueFalse.Location = new System.Drawing.Point(125, 73);
            this.comboBoxTrueFalse.Name = "comboBoxTrueFalse";
            this.comboBoxTrueFalse.Size = new System.Drawing.Size(197, 25);
            this.comboBoxTrueFalse.TabIndex = 62;
            this.comboBoxTrueFalse.Visible = false;
            // 
            // panelOnChange
            // 
            this.panelOnChange.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelOnChange.AutoScroll = true;
            this.panelOnChange.Controls.Add(this.checkBox1);
            this.panelOnChange.Controls.Add(this.textBox1);
            this.panelOnChange.Controls.Add(this.button7);
            this.panelOnChange.Controls.Add(this.checkedListBoxOnChange);
            this.panelOnChange.Controls.Add(this.label6);
            this.panelOnChange.Controls.Add(this.comboBoxOnChangeTag);
            this.panelOnChange.Controls.Add(this.label11);
            this.panelOnChange.Location = new System.Drawing.Point(59, 42);
            this.panelOnChange.Name = "panelOnChange";
            this.panelOnChange.Size = new System.Drawing.Size(590, 386);
            this.panelOnChange.TabIndex = 51;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(430, 54);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(87, 21);
            this.checkBox1.TabIndex = 58;
            this.checkBox1.Text = "(Select All)";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Location = new System.Drawing.Point(141, 51);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(283, 25);
            this.textBox1.TabIndex = 57;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.MouseHover += new System.EventHandler(this.textBox1_MouseHover);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.White;
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button7.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button7.Location = new System.Drawing.Point(139, 341);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(125, 28);
            this.button7.TabIndex = 51;
            this.button7.Text = "Conditions";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // checkedListBoxOnChange
            // 
            this.checkedListBoxOnChange.FormattingEnabled = true;
            this.checkedListBoxOnChange.HorizontalScrollbar = true;
            this.checkedListBoxOnChange.Location = new System.Drawing.Point(141, 85);
            this.checkedListBoxOnChange.Name = "checkedListBoxOnChange";
            this.checkedListBoxOnChange.Size = new System.Drawing.Size(376, 244);
            this.checkedListBoxOnChange.TabIndex = 48;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(47, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 17);
            this.label6.TabIndex = 47;
            this.label6.Text = "Tags To Log : ";
            // 
            // comboBoxOnChangeTag
            // 
            this.comboBoxOnChangeTag.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxOnChangeTag.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxOnChangeTag.FormattingEnabled = true;
            this.comboBoxOnChangeTag.Location = new System.Drawing.Point(141, 17);
            this.comboBoxOnChangeTag.Name = "comboBoxOnChangeTag";
            this.comboBoxOnChangeTag.Size = new System.Drawing.Size(376, 25);
            this.comboBoxOnChangeTag.TabIndex = 40;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(76, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 17);
            this.label11.TabIndex = 39;
            this.label11.Text = "Column :";
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = System.Drawing.Color.White;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipTitle = "Search Tags";
            // 
            // AdvAnalyticsConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 588);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel10);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 627);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 627);
            this.Name = "AdvAnalyticsConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AdvAnalyticsConfiguration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdvAnalyticsConfiguration_FormClosed);
            this.Load += new System.EventHandler(this.AdvAnalyticsConfiguration_Load);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelTrigger.ResumeLayout(false);
            this.panelTrigger.PerformLayout();
            this.panelOnChange.ResumeLayout(false);
            this.panelOnChange.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton radioButtonTrigger;
        private System.Windows.Forms.RadioButton radioButtonOnchange;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button buttonSaveTrigger;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelTrigger;
        private System.Windows.Forms.CheckedListBox checkedListBoxTrigger;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox textBoxTriggerValue;
        private System.Windows.Forms.Button buttonAddTriggerValue;
        private System.Windows.Forms.Button buttonRemoveTriggerValue;
        private System.Windows.Forms.ComboBox comboBoxTriggerColumn;
        private System.Windows.Forms.ComboBox comboBoxTriggerOp;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ListBox listBoxTriggerValue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBoxTrueFalse;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panelOnChange;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.CheckedListBox checkedListBoxOnChange;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxOnChangeTag;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
