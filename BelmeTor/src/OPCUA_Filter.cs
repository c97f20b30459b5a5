/*
 * A dialog for editing filter rules, each a column, a condition and comma-separated values, read
 * from and written back to the GroupingFilterItems list of the OPC_UA object given to the
 * constructor. The caller fills ColumnList with column names mapped to "number" or "text" before
 * the form loads; Tags_Load then fills the column box and shows the stored rules in listView1.
 * Choosing a column sets which conditions the condition box offers, selecting a row loads it into
 * the inputs and sets index, and Add either appends a row or replaces the row at index. Save
 * rebuilds the owner's rule list from the rows, turning number values into ints.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class OPCUA_Filter : Form
    {
        public string OperationType = "";
        public Dictionary<string, object> ColumnRequest = new Dictionary<string, object>();
        public Dictionary<string, object> Request = new Dictionary<string, object>();
        public static string TargetURL = null;

        /// <summary>
        /// Maps each column name to its type string; only "number" and "text" give the condition
        /// box entries. It must be filled before Load, and later handlers index it by the chosen
        /// name, so a name missing here makes the Dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, object> ColumnList = new Dictionary<string, object>();

        public Dictionary<string, object> GroupingFilterItems1 = new Dictionary<string, object>();
        public Dictionary<string, List<object>> GroupingFilterItems = new Dictionary<string, List<object>>();

        /// <summary>
        /// The owner whose GroupingFilterItems list is shown at load and overwritten on save.
        /// </summary>
        OPC_UA d = null;

        public OPCUA_Filter(OPC_UA da)
        {
            InitializeComponent();
            try
            {
                // Replaces the resource icon with icon.ico from the application folder; if that
                // file cannot be loaded the exception is swallowed and the designer icon stays.
                Icon = new Icon(Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch
            {

            }
            d = da;

        }

        public int tagindex = 0;

        /// <summary>
        /// Position in listView1 of the row being edited, or -1 when none; selecting a row sets it,
        /// reset clears it, and Add uses it to choose between appending and replacing.
        /// </summary>
        public int index = -1;

        /// <summary>
        /// Empty until Tags_Load assigns the six number conditions; the text list below is filled
        /// the same way with eight.
        /// </summary>
        public List<string> numberConditions = new List<string>();

        public List<string> textConditions = new List<string>();

        ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// Full set of column names kept apart from the combo box items, so the type-ahead filter
        /// in TextUpdate can remove names from the box and later restore them.
        /// </summary>
        List<string> columnList = new List<string>();

        private void Tags_Load(object sender, EventArgs e)
        {
            try
            {
                if (ColumnList.Count() > 0)
                {
                    foreach(KeyValuePair<string, object> item in ColumnList)
                    {
                        // Skips names already present in the box, so no column is listed twice.
                        if (!comboBoxColumnName.Items.Contains(item.Key))
                        {
                            comboBoxColumnName.Items.Add(item.Key);
                            columnList.Add(item.Key.ToString());
                        }
                    }
                }

                numberConditions = new List<string>()
                {
                    "equal to","not equal to","less than","more than","less than equal to","more than equal to"
                };
                textConditions = new List<string>()
                {
                    "equal to","not equal to","begins with","does not begin with","ends with","does not end with","contains","does not contain"
                };
                // Each stored rule is a dictionary with "column_name", "operator" and "values"
                // keys; the values are joined with commas for display, so ["ab","cd"] shows as
                // "ab,cd".
                if (d.GroupingFilterItems.Count > 0)
                {
                    string values = "";
                    foreach(Dictionary<string,object> item in d.GroupingFilterItems)
                    {
                        try
                        {
                            // Handles values stored as JSON text; when values is a list object,
                            // such as the List<int> written by save, its ToString is not JSON and
                            // this parse throws.
                            values = string.Join(",", JsonConvert.DeserializeObject<List<string>>(item["values"].ToString()));
                        }
                        catch
                        {
                            // Serializes the object and reads it back as strings, so a List<int>
                            // of 3 and 7 is shown as "3,7".
                            values = string.Join(",", JsonConvert.DeserializeObject<List<string>>(JsonConvert.SerializeObject(item["values"])));
                        }
                        var column_name = item["column_name"].ToString();
                        var op = item["operator"].ToString();
                     
                        ListViewItem lv = new ListViewItem(new string[] {column_name,op,values });
                        lv.Font = new System.Drawing.Font("Ebrima", 9F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                        listView1.Items.Add(lv);
                    }

                }

            }
            catch (Exception ev)
            {
                // A failure stops the loop, so rows added before the failing rule stay in the
                // list.
                MessageBox.Show(ev.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Clears the three inputs and index so the next Add appends rather than replaces; the
        /// label colours set by Add are left as they are.
        /// </summary>
        public void reset()
        {
            comboBoxColumnName.SelectedIndex = -1;
            textBoxValue.Text = "";
            comboBoxCondition.SelectedIndex = -1;
            index = -1;

        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Loads the selected row into the inputs for editing; the column is selected only if it is
        /// still in the box, since the type-ahead filter may have removed it.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    var tag_name = listView1.SelectedItems[0].SubItems[0].Text;
                    if (comboBoxColumnName.Items.Contains(tag_name))
                        comboBoxColumnName.SelectedItem = tag_name;
                    comboBoxCondition.SelectedItem = listView1.SelectedItems[0].SubItems[1].Text;
                    textBoxValue.Text = listView1.SelectedItems[0].SubItems[2].Text;
                    index = listView1.Items.IndexOf(listView1.SelectedItems[0]);
                }
            }
            catch (Exception ay)
            {
                MessageBox.Show(ay.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (index < 0 || index >= listView1.Items.Count)
                return;
            listView1.Items.RemoveAt(index);
            reset();
        }

        /// <summary>
        /// Refills the condition box for the chosen column's type; a type other than "number" or
        /// "text" leaves it empty, so Add cannot pass its condition check. Deselecting (-1) keeps
        /// the current conditions.
        /// </summary>
        private void comboBoxColumnName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxColumnName.SelectedIndex == -1) { }
            else
            {
                comboBoxCondition.Items.Clear();
                if(ColumnList[comboBoxColumnName.SelectedItem.ToString()].ToString()== "number")
                {
                    foreach (string item in numberConditions)
                    {
                        if (!comboBoxCondition.Items.Contains(item))
                            comboBoxCondition.Items.Add(item);
                    }
                }

                if (ColumnList[comboBoxColumnName.SelectedItem.ToString()].ToString() == "text")
                {
                    foreach (string item in textConditions)
                    {
                        if (!comboBoxCondition.Items.Contains(item))
                            comboBoxCondition.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Owner-draws each column name and, for the highlighted entry, shows its full text in a
        /// tooltip at the item's lower right corner.
        /// </summary>
        private void comboBoxColumnName_DrawItem(object sender, DrawItemEventArgs e)
        {
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 100;
            toolTip1.AutomaticDelay = 500;

            // Index is -1 when the box is drawn with no item, so nothing is drawn.
            if (e.Index < 0)
                return;

            Point ptLowerLeft = new Point(comboBoxColumnName.Location.X + 120, comboBoxColumnName.Location.Y + comboBoxColumnName.Height + (30 + (e.Index * 10)));
           
            // Get the text to display. 
            string txt = comboBoxColumnName.GetItemText(comboBoxColumnName.Items[e.Index]);

            // Draw the background.
            e.DrawBackground();

            // Draw the current item text.
            using (SolidBrush br = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(txt, e.Font, br, e.Bounds);
            }

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // Display a tooltip.
                toolTip1.Show(txt, comboBoxColumnName, e.Bounds.Right, e.Bounds.Bottom);
            }

            // Draw the focus rectangle if appropriate.
            e.DrawFocusRectangle();
        }

        private void comboBoxColumnName_DropDownClosed(object sender, EventArgs e)
        {
            // Dismiss the auto popup tooltip.
            toolTip1.Hide(this);
        }

        /// <summary>
        /// Worked example: a number row with "3,7" is saved with values as a List&lt;int&gt; of 3
        /// and 7, while a text row with "ab,cd" is saved as a List&lt;string&gt; of "ab" and "cd".
        /// Because the owner's list is cleared first, saving an empty list view leaves no rules.
        /// </summary>
        private void buttonSaveFilter_Click(object sender, EventArgs e)
        {
            try
            {
                List<Dictionary<string, object>> finalList = new List<Dictionary<string, object>>();
                // The list shows the caller's rules (Tags_Load), so it replaces them.
                d.GroupingFilterItems.Clear();
                if (listView1.Items.Count > 0)
                {
                    foreach (ListViewItem item in listView1.Items)
                    {
                        Dictionary<string, object> dictItem = new Dictionary<string, object>();
                        dictItem["column_name"] = item.SubItems[0].Text;
                        dictItem["operator"] = item.SubItems[1].Text;
                        List<int> values = new List<int>();
                        // Number columns turn each comma-separated part into an int; Add lets
                        // only whole numbers into such a rule, so no part is dropped here.
                        if (ColumnList[item.SubItems[0].Text].ToString()== "number")
                        {
                            string[] itemvalue = item.SubItems[2].Text.Split(',');
                            foreach (string value in itemvalue)
                            {
                                try
                                {
                                    values.Add(int.Parse(value));
                                }
                                catch
                                {

                                }
                            }
                            dictItem["values"] = values;
                        }
                        else
                            dictItem["values"] = item.SubItems[2].Text.Split(',').ToList();
                        d.GroupingFilterItems.Add(dictItem);
                    }
                }
                MessageBox.Show("Filter Infromation saved successfully.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            catch (Exception ev)
            {
                MessageBox.Show(ev.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // All three fields are checked together so every missing field's label is turned
                // red in one pass, and filled ones are set back to black. A number column's value
                // must be whole numbers separated by commas, as the save turns each part into an int.
                bool notNumbers = comboBoxColumnName.SelectedIndex != -1 && ColumnList[comboBoxColumnName.SelectedItem.ToString()].ToString() == "number" && textBoxValue.Text.Split(',').Any(v => !int.TryParse(v, out _));
                if (comboBoxColumnName.SelectedIndex == -1 || textBoxValue.Text == "" || notNumbers || comboBoxCondition.SelectedIndex == -1)
                {
                    if (comboBoxColumnName.SelectedIndex == -1)
                        labelColumnName.ForeColor = Color.Red;
                    else
                        labelColumnName.ForeColor = Color.Black;

                    if (textBoxValue.Text == "" || notNumbers)
                        labelValue.ForeColor = Color.Red;
                    else
                        labelValue.ForeColor = Color.Black;
                    if (comboBoxCondition.SelectedIndex == -1)
                        labelCondition.ForeColor = Color.Red;
                    else
                        labelCondition.ForeColor = Color.Black;
                    return;
                }
                // comboBoxColumnName.SelectedItem is used rather than Text because the box is
                // editable, so the typed text can differ from the chosen column.
                ListViewItem lv = new ListViewItem(new string[] { comboBoxColumnName.SelectedItem.ToString(), comboBoxCondition.SelectedItem.ToString(), textBoxValue.Text });
                lv.Font = new System.Drawing.Font("Ebrima", 9F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                // When a row is being edited, it is removed and the new row is inserted at the
                // same position, keeping the list order.
                if (index == -1)
                    listView1.Items.Add(lv);
                else
                {
                    listView1.Items.RemoveAt(index);
                    listView1.Items.Insert(index, (ListViewItem)lv.Clone());
                }
                reset();
                index = -1;
            }
            catch (Exception ev)
            {
                MessageBox.Show(ev.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

        }

        /// <summary>
        /// Removes the row recorded in index, the last one selected, and clears the inputs; it does
        /// nothing when no row is being edited or the index is out of range.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (index < 0 || index >= listView1.Items.Count)
                return;
            listView1.Items.RemoveAt(index);
            reset();
        }

        /// <summary>
        /// Type-ahead filter: keeps in the box only the names from columnList that contain the
        /// typed text, ignoring case, so typing "temp" keeps "Temperature" and "MaxTemp"; an empty
        /// text restores every name.
        /// </summary>
        private void comboBoxColumnName_TextUpdate(object sender, EventArgs e)
        {

            if (comboBoxColumnName.Text != "")
            {
                foreach (string item in columnList)
                {
                    if (!item.ToLower().Contains(comboBoxColumnName.Text.ToLower()))
                    {
                        comboBoxColumnName.Items.Remove(item);
                    }
                    else
                    {
                        if (!comboBoxColumnName.Items.Contains(item))
                            comboBoxColumnName.Items.Add(item);

                    }
                }
            }
            else
            {
                foreach (string item in columnList)
                {
                    if (!comboBoxColumnName.Items.Contains(item))
                        comboBoxColumnName.Items.Add(item);
                }
            }
            // Opens the drop-down so the filtered names are shown while typing.
            comboBoxColumnName.DroppedDown = true;
            System.Threading.Thread.Sleep(1000);
        }
    }
}
