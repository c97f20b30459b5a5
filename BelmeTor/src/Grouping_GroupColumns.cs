/*
 * Shows the grouping definitions held by the connector `d` in an editable grid and writes the
 * edited rows back to it. On load, one combo column is added per key of `groupDict`, and each
 * entry of `d.groupItemDict` becomes a row: its type is inferred from `groupDict` and its values
 * are placed through `d.DataSourceList`. Choosing a type in column 1 refills every later combo
 * cell in that row with that type's options. Save turns each named row into a name/type/map
 * dictionary, and Remove deletes rows from both the grid and the connector.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json;


namespace BelmeTor
{
    public partial class Grouping_GroupColumns : Form
    {
        #region Definition

        public static String TargetURL;
        public string OperationType = "";
        public Dictionary<string, dynamic> ColumnRequest = new Dictionary<string, dynamic>();
        public Dictionary<string, dynamic> Request = new Dictionary<string, dynamic>();
        /// <summary>
        /// Connector shared with the caller; its `groupItemDict` and `DataSourceList` are read on
        /// load, and saving and removing write back through it.
        /// </summary>
        GroupingConnector d = null;
        public int tagindex = 0;
        public int index = -1;
        public Dictionary<string, dynamic> ColumnList = new Dictionary<string, dynamic>();

        public List<string> numberConditions = new List<string>();
        public List<string> textConditions = new List<string>();

        ToolTip toolTip1 = new ToolTip();


        /// <summary>
        /// Keyed by extra column header; each list entry serializes to a JSON object mapping a type
        /// name (number, text, time) to its allowed values. The caller must fill it before the form
        /// is shown, because Load builds the columns from it only once.
        /// </summary>
        public Dictionary<string, List<dynamic>> groupDict = new Dictionary<string, List<dynamic>>();




        #endregion
        public Grouping_GroupColumns(GroupingConnector da)
        {
            InitializeComponent();

            // If the icon file next to the executable is missing or unreadable, the failure is
            // ignored and the icon from the form's resources stays.
            try
            {
                Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {
            }
            d = da;

        }

        private void Tags_Load(object sender, EventArgs e)
        {
            try
            {


                // Columns 0 and 1 come from the designer, so the added columns start at index 2,
                // which the later loops over `i = 2` rely on.
                foreach (KeyValuePair<String, List<dynamic>> e1 in groupDict)
                {

                    DataGridViewComboBoxColumn Typechangecolumn = new DataGridViewComboBoxColumn();
                    Typechangecolumn.HeaderText = e1.Key;
                    Typechangecolumn.Name = e1.Key;
                    Typechangecolumn.Width = 250;
                    dataGridViewGroup.Columns.Add(Typechangecolumn);

                }

                dataGridViewGroup.Refresh();
                foreach (KeyValuePair<string, dynamic> kp in d.groupItemDict)
                {
                    // Cloning row 0 gives the new row the grid's current column layout; if the
                    // grid had no rows this throws and the catch below reports it.
                    DataGridViewRow ROW = (DataGridViewRow)dataGridViewGroup.Rows[0].Clone();
                    ROW.Cells[0].Value = kp.Key;
                    dataGridViewGroup.Rows.Add(ROW);
                    // Each item of the stored group is used twice: its value picks the row's type,
                    // and its key or name picks the column that shows the value.
                    foreach (var k1 in kp.Value)
                    {
                        foreach (var e1 in groupDict)
                        {
                            foreach (var e2 in e1.Value)
                            {
                                foreach (var property in e2)
                                {
                                    for (int i = 0; i < property.Value.Count; i++)
                                    {
                                        // The type is the property key whose value list contains
                                        // this value. For example, a stored value "A" found in an
                                        // entry `{"text": ["A", "B"]}` sets the type cell to
                                        // "text". A later match overwrites an earlier one.
                                        if (property.Value[i].ToString() == k1.Value.ToString())
                                        {
                                            foreach (DataGridViewRow ROW1 in dataGridViewGroup.Rows)
                                            {
                                                // Rows are matched by the name in column 0, so with
                                                // duplicate names only the first matching row is
                                                // updated.
                                                if (ROW1.Cells[0].Value.ToString() == kp.Key)
                                                {
                                                    dataGridViewGroup.Rows[ROW1.Index].Cells[1].Value = property.Key.ToString();
                                                    break;
                                                }
                                            }

                                        }
                                    }
                                }

                            }
                        }

                        foreach (var k2 in d.DataSourceList)
                        {

                            string columnname = "";
                            // `k1.Name` is tried first; if that access throws, `k1.Key` is used
                            // instead.
                            try
                            {
                                columnname = k1.Name.ToString();
                            }
                            catch
                            {
                                columnname = k1.Key.ToString();

                            }
                            // This reverses the save mapping. `DataSourceList` maps a column
                            // header to a source name, so the entry whose value equals the stored
                            // key names the grid column to fill.
                            if (k2.Value.ToString() == columnname)
                            {
                                foreach (DataGridViewRow ROW1 in dataGridViewGroup.Rows)
                                {
                                    if (ROW1.Cells[0].Value.ToString() == kp.Key)
                                    {
                                        ROW1.Cells[dataGridViewGroup.Columns[k2.Key].Index].Value = k1.Value.ToString();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void dataGridViewGroup_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing control, so the handler is removed before it is added
            // again. Without that, repeated edits would attach it several times.
            if (dataGridViewGroup.CurrentCell.ColumnIndex == 1)
            {
                if (e.Control is ComboBox cb)
                {
                    cb.SelectedIndexChanged -= typeColumnComboSelectionChanged;
                    cb.SelectedIndexChanged += typeColumnComboSelectionChanged;
                }
            }


        }

        /// <summary>
        /// Refills the options while the user is still changing the selection, before the value is
        /// committed. It reads the text currently shown in the editor, not the cell value.
        /// </summary>
        private void typeColumnComboSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                Point cellAddress = dataGridViewGroup.CurrentCellAddress;
                if (dataGridViewGroup.CurrentCell.ColumnIndex == 1)
                {
                    var cb = sender as DataGridViewComboBoxEditingControl;
                    for (var i = 2; i < dataGridViewGroup.ColumnCount; i++)
                    {
                        var dgvComboCell = (DataGridViewComboBoxCell)dataGridViewGroup.Rows[cellAddress.Y].Cells[i];
                        dgvComboCell.Items.Clear();
                        var v = groupDict[dataGridViewGroup.Columns[i].HeaderText];
                        foreach (var v1 in v)
                        {
                            // The JSON round trip turns the dynamic entry into a typed dictionary.
                            // If the chosen type has no key in an entry, the lookup throws and the
                            // error is shown. Options from all entries under the same header are
                            // appended together.
                            var parsedVal = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(JsonConvert.SerializeObject(v1));
                            foreach (string v2 in parsedVal[cb.EditingControlFormattedValue.ToString()])
                            {
                                dgvComboCell.Items.Add(v2);
                            }
                        }

                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Because a handler is attached, the grid does not show its default error dialog. One case
        /// is a combo value that is not among the cell's current items; such errors are then
        /// ignored.
        /// </summary>
        private void dataGridViewGroup_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
            }
            catch
            {

            }
        }

        private void buttonRemove_Click_1 (object sender, EventArgs e)
        {
            foreach (DataGridViewRow ROW in this.dataGridViewGroup.SelectedRows)
            {

                // The trailing new row can't be removed, so it is skipped.
                if (ROW.IsNewRow)
                    continue;
                // The connector entry is removed only when the row has a name; the grid row is
                // removed in both cases.
                if (ROW.Cells[0].Value != null)
                    d.removeGroupColumnFromList(ROW.Cells[0].Value.ToString());
                this.dataGridViewGroup.Rows.RemoveAt(ROW.Index);
            }
        }

        private void buttonSaveGroup_Click(object sender, EventArgs e)
        {
            if (dataGridViewGroup.RowCount > 0)
            {
                // The stored groups are replaced only after every row passes validation.
                bool FormatValidation = true;
                List<Dictionary<string, dynamic>> pendingRows = new List<Dictionary<string, dynamic>>();
                for (int i = 0; i < dataGridViewGroup.Rows.Count; i++)
                {
                    // Rows with no name, including the trailing new row, are left out of the saved
                    // result. A named row with any empty cell stops validation at once.
                    if (dataGridViewGroup.Rows[i].Cells[0].Value != null)
                    {
                        Dictionary<string, dynamic> row = new Dictionary<string, dynamic>();
                        for (int j = 0; j < dataGridViewGroup.ColumnCount; j++)
                        {
                            if (dataGridViewGroup.Rows[i].Cells[j].Value == null)
                            {
                                FormatValidation = false;
                                break;
                            }
                        }
                        if (FormatValidation == false)
                        {
                            break;
                        }
                        // `EditedFormattedValue` includes a value still being edited in the
                        // current cell, not only committed values.
                        row["name"] = dataGridViewGroup.Rows[i].Cells[0].EditedFormattedValue.ToString();
                        row["type"] = dataGridViewGroup.Rows[i].Cells[1].EditedFormattedValue.ToString();
                        Dictionary<string, dynamic> valuecolumns = new Dictionary<string, dynamic>();
                        for (int k = 2; k < dataGridViewGroup.ColumnCount; k++)
                        {
                            // Each map key is the `DataSourceList` value for the column header,
                            // and the selected text is stored under it. For example, a header
                            // "City" mapped to "city_col" with "Paris" selected gives
                            // `map["city_col"] = "Paris"`. A header missing from `DataSourceList`
                            // makes this lookup throw.
                            valuecolumns[d.DataSourceList[(dataGridViewGroup.Columns[k].HeaderText).ToString()].ToString()] = dataGridViewGroup.Rows[i].Cells[k].EditedFormattedValue.ToString();
                        }
                        row["map"] = valuecolumns;
                        pendingRows.Add(row);

                    }

                }
                if (FormatValidation)
                {
                    d.groupItemDict.Clear();
                    foreach (var pendingRow in pendingRows)
                        d.addGroupColumnInList(pendingRow);
                    MessageBox.Show("Group by Infromation saved successfully.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show("Please Select All values", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        /// <summary>
        /// Does the same refill as the selection handler, but after the type is committed, reading
        /// the cell's own value. This also covers changes that were not made through the editor.
        /// </summary>
        private void dataGridViewGroup_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // `CurrentCell` must exist, so changes made while no cell is current skip the refill.
            if (dataGridViewGroup.Rows.Count > 0 && dataGridViewGroup.CurrentCell != null)
            {
                if (e.ColumnIndex == 1)
                {
                    try
                    {
                        Point cellAddress = dataGridViewGroup.CurrentCellAddress;
                        for (var i = 2; i < dataGridViewGroup.ColumnCount; i++)
                        {
                            var dgvComboCell = (DataGridViewComboBoxCell)dataGridViewGroup.Rows[e.RowIndex].Cells[i];
                            dgvComboCell.Items.Clear();
                            var v = groupDict[dataGridViewGroup.Columns[i].HeaderText];
                            foreach (var v1 in v)
                            {
                                var parsedVal = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(JsonConvert.SerializeObject(v1));
                                // A committed type that some entry lacks, or an empty type cell,
                                // throws here and is shown by the catch below.
                                foreach (string v2 in parsedVal[dataGridViewGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()])
                                {
                                    dgvComboCell.Items.Add(v2);
                                }
                            }

                        }
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
