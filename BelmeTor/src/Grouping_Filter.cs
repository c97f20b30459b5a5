using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BelmeTor
{
    /// <summary>
    /// The condition filters of a grouping data source's columns (the twin of OPCUA_Filter): per column a
    /// list of rules {operator, values}. Save replaces the rules of GroupingConnector.GroupingFilterItems
    /// with those listed.
    /// </summary>
    public partial class Grouping_Filter : Form
    {
        GroupingConnector ds = null;
        public Dictionary<string, List<object>> GroupingFilterItems = new Dictionary<string, List<object>>();
        /// <summary>The columns that can be filtered, with their types.</summary>
        public Dictionary<string, string> ColumnList = new Dictionary<string, string>();
        readonly List<string> numberConditions = new List<string> { "equal to", "not equal to", "less than", "more than", "less than equal to", "more than equal to" };
        readonly List<string> textConditions = new List<string> { "equal to", "not equal to", "begins with", "does not begin with", "ends with", "does not end with", "contains", "does not contain" };
        int index = -1;

        public Grouping_Filter(GroupingConnector d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch
            {
            }
            ds = d;
        }

        private void Tags_Load(object sender, EventArgs e)
        {
            foreach (string column in ColumnList.Keys)
                comboBoxColumnName.Items.Add(column);
            foreach (KeyValuePair<string, List<object>> column in GroupingFilterItems)
                foreach (object rule in column.Value)
                {
                    // A rule loaded from the stored metadata is JSON; one saved here is a dictionary.
                    Dictionary<string, object> item = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(rule));
                    string values = string.Join(",", JsonConvert.DeserializeObject<List<string>>(JsonConvert.SerializeObject(item["values"])));
                    listView1.Items.Add(new ListViewItem(new string[] { column.Key, item["operator"].ToString(), values }));
                }
        }

        private void comboBoxColumnName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxColumnName.SelectedIndex == -1)
                return;
            comboBoxCondition.Items.Clear();
            comboBoxCondition.Items.AddRange((ColumnList[comboBoxColumnName.SelectedItem.ToString()] == "number" ? numberConditions : textConditions).ToArray());
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                return;
            comboBoxColumnName.SelectedItem = listView1.SelectedItems[0].SubItems[0].Text;
            comboBoxCondition.SelectedItem = listView1.SelectedItems[0].SubItems[1].Text;
            textBoxValue.Text = listView1.SelectedItems[0].SubItems[2].Text;
            index = listView1.SelectedItems[0].Index;
        }

        private void reset()
        {
            comboBoxColumnName.SelectedIndex = -1;
            comboBoxCondition.SelectedIndex = -1;
            textBoxValue.Text = "";
            index = -1;
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>Adds the rule, or replaces the one picked from the list.</summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (comboBoxColumnName.SelectedIndex == -1 || comboBoxCondition.SelectedIndex == -1 || textBoxValue.Text == "")
            {
                labelColumnName.ForeColor = comboBoxColumnName.SelectedIndex == -1 ? Color.Red : Color.Black;
                labelCondition.ForeColor = comboBoxCondition.SelectedIndex == -1 ? Color.Red : Color.Black;
                labelValue.ForeColor = textBoxValue.Text == "" ? Color.Red : Color.Black;
                return;
            }
            ListViewItem rule = new ListViewItem(new string[] { comboBoxColumnName.SelectedItem.ToString(), comboBoxCondition.SelectedItem.ToString(), textBoxValue.Text });
            if (index == -1)
                listView1.Items.Add(rule);
            else
            {
                listView1.Items.RemoveAt(index);
                listView1.Items.Insert(index, rule);
            }
            reset();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (index < 0 || index >= listView1.Items.Count)
                return;
            listView1.Items.RemoveAt(index);
            reset();
        }

        /// <summary>
        /// The listed rules become the grouping's filters; a number column's values are numbers.
        /// </summary>
        private void buttonSaveFilter_Click(object sender, EventArgs e)
        {
            try
            {
                ds.GroupingFilterItems.Clear();
                foreach (ListViewItem item in listView1.Items)
                {
                    string column = item.SubItems[0].Text;
                    List<string> texts = item.SubItems[2].Text.Split(',').ToList();
                    Dictionary<string, object> rule = new Dictionary<string, object>();
                    rule["operator"] = item.SubItems[1].Text;
                    rule["values"] = ColumnList[column] == "number" ? (object)texts.Select(double.Parse).ToList() : texts;
                    if (!ds.GroupingFilterItems.ContainsKey(column))
                        ds.GroupingFilterItems[column] = new List<object>();
                    ds.GroupingFilterItems[column].Add(rule);
                }
                MessageBox.Show("Filter information saved successfully.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
