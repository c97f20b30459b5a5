/*
 * Builds and submits one table's data-source settings to a local HTTP connector service, in NEW or
 * UPDATE mode. On load the form fetches the list of tables, or, in UPDATE mode, Table first loads
 * one table's stored settings through metadata. Columns are copied from the source list into the
 * updated list, edited in place, and tracked in GroupingUpdate and GroupingDelete. Saving gathers
 * the form fields, the rows and those edit lists into the shared DBRequest dictionary, posts it,
 * and asks the owning BelmeTor object to reload its data sources on success. Table must be called
 * before the form loads, because Connector_Load reads the operation type that Table stores.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class VTScada_DataSourceSettings : Form
    {
        /// <summary>
        /// One static client is shared by every instance of the form and by all four endpoints.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();


        public string strDateTimeFormat;
        /// <summary>
        /// Frequency, ClientIP and Collection hold no state of their own; they read and write the
        /// text boxes directly.
        /// </summary>
        public String Frequency
        {
            get
            {
                return textBoxFrequency.Text;
            }
            set
            {
                textBoxFrequency.Text = value;
            }

        }

        public String ClientIP
        {
            get
            {
                return textBoxClientIP.Text;
            }
            set
            {
                textBoxClientIP.Text = value;
            }

        }

        public String Collection
        {
            get
            {
                return textBoxCollectionName.Text;
            }
            set
            {
                textBoxCollectionName.Text = value;
            }

        }
        /// <summary>
        /// Request object reused by every call: Table, metadata, Connector_Load and the save
        /// handler each add or overwrite keys, so earlier values such as db_table and
        /// old_collection stay until replaced.
        /// </summary>
        public Dictionary<String, Object> DBRequest = new Dictionary<String, Object>();
        /// <summary>
        /// Replaced by each metadata response; every entry in it is written into the form.
        /// </summary>
        public List<Dictionary<String, Object>> ConnectorList = new List<Dictionary<String, Object>>();
        public String TargetURL;

        public String MetadataType;

        /// <summary>
        /// One entry per column name edited through UPDATE, holding that column's latest name,
        /// type, property and format; sent on save as groupingupdate.
        /// </summary>
        public List<Dictionary<String, String>> GroupingUpdate = new List<Dictionary<String, String>>();
        /// <summary>
        /// Names of columns removed from the updated list; re-adding a column takes its name out
        /// again. Sent on save as groupingdelete.
        /// </summary>
        public List<String> GroupingDelete = new List<String>();
        public String TableName;
        /// <summary>
        /// Either "NEW" or "UPDATE" once Table has run; empty until then, which the handlers treat
        /// as not UPDATE.
        /// </summary>
        public String operationTypes = "";
        BelmeTor ds = null;
        

        /// <summary>
        /// Running count of rows in the updated list, shown in lblcount; add, remove and metadata
        /// change it one by one, and remove-all sets it back to zero.
        /// </summary>
        public int cnt = 0;
        public VTScada_DataSourceSettings(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                // If icon.ico is missing or unreadable the exception is ignored and the icon from
                // the form resources stays.
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            // Kept for its ExportRequest and for LoadDataSources after a successful save, and
            // passed on to the evacuation form.
            ds = d;
        }

       

        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.' and control keys such as Backspace reach the box; any other typed
            // character is marked handled and dropped.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// An empty table name makes this do nothing beyond storing the mode and URL.
        /// </summary>
        public async void Table(String TableName, String operationType)
        {
            operationTypes = operationType;
            TargetURL = targetUrl();
            if (TableName != "")
            {
                DBRequest["db_table"] = TableName;

                // In UPDATE mode the only table offered is the one given, and the box is locked.
                // Selecting it raises comboBoxTables_SelectedIndexChanged, which returns early
                // because operationTypes is already UPDATE.
                if(operationType == "UPDATE")
                {
                    comboBoxTables.Items.Add(TableName);
                    comboBoxTables.SelectedItem = TableName;
                    comboBoxTables.Enabled = false;
                    // Not awaited: metadata serializes DBRequest before its first await, so its
                    // request has db_table but not the OperationType key set just below, and both
                    // requests then run side by side.
                    metadata(DBRequest);
                }
                DBRequest["OperationType"] = operationType;
                String content = JsonConvert.SerializeObject(DBRequest, Formatting.Indented);

                List<Dictionary<String, String>> column_list;
                try
                {
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-column-details/", new StringContent(content, Encoding.UTF8, "application/json"));
                    String responseString = await response.Content.ReadAsStringAsync();
                    // The service is expected to return a JSON array of objects that each have
                    // name, type, property and format keys.
                    column_list = JsonConvert.DeserializeObject<List<Dictionary<String, String>>>(responseString);
                }
                catch (HttpRequestException)
                {
                    column_list = new List<Dictionary<String, String>>();
                }
                // A failed connection and an empty list from the server both end in the same
                // warning.
                if(column_list.Count > 0)
                {
                    foreach (Dictionary<String, String> columnInfo in column_list)
                    {
                        String name = columnInfo["name"];
                        String type = columnInfo["type"];
                        String property = columnInfo["property"];
                        String format = columnInfo["format"];
                        ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                        listViewSourceColumnInfoList.Items.Add(item);
                    }
                }
                else
                {
                    MessageBox.Show("Not able to connect VTScada Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
                
                
        }

        /// <summary>
        /// Shadows the field of the same name, but Table passes that field, so the keys written
        /// here land in the shared request.
        /// </summary>
        public async void metadata(Dictionary<String, Object> DBRequest)
        {
            TargetURL = targetUrl();
            String content = JsonConvert.SerializeObject(DBRequest, Formatting.Indented);
            
            try
            {
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                String responseString = await response.Content.ReadAsStringAsync();
                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<String, Object>>>(responseString);
            }
            catch (HttpRequestException)
            {
                // A failed connection leaves the form empty with no message.
                return;
            }
            // If the server returns several entries each one overwrites the text fields, so the
            // last one's values remain, while the column rows of all of them are appended.
            foreach (Dictionary<String, Object> metadata in ConnectorList)
            {
                textBoxClientIP.Text = metadata["clientip"].ToString();
                textBoxFrequency.Text = metadata["frequency"].ToString();
                comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                // conf arrives as JSON text nested inside the entry and is parsed again to reach
                // collection and columninfo.
                var conf = Newtonsoft.Json.Linq.JObject.Parse(metadata["conf"].ToString());
                textBoxCollectionName.Text = (conf["collection"]).ToString();
                // The stored collection name is kept as old_collection so that a later save in
                // UPDATE mode still sends the name it was loaded under, even if the text box is
                // edited.
                DBRequest["old_collection"] = (conf["collection"]).ToString();
                if (metadata.ContainsKey("evacuation"))
                {
                    DBRequest["evacuation"] = metadata["evacuation"];
                }
                foreach (var columnInfo in conf["columninfo"])
                {
                    String name = (columnInfo["name"]).ToString();
                    String type = (columnInfo["type"]).ToString();
                    String property = (columnInfo["property"]).ToString();
                    String format = (columnInfo["format"]).ToString();
                    ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                    listViewUpdatedColumnInfoList.Items.Add(item);
                    cnt++;
                    lblcount.Text = cnt.ToString();
                }
                
            }
            this.Refresh();
            
        }

        /// <summary>
        /// Applies the type, property and date-time format chosen below the lists to every selected
        /// row of the updated list, keeping the row's position.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            // Selected rows are copied into plain dictionaries first, because the loop below
            // replaces rows in the list the selection belongs to.
            List<Dictionary<String, String>> updatedItems = new List<Dictionary<String, String>>();
            if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.SelectedItems)
                {
                    Dictionary<String, String> columnDetail = new Dictionary<String, String>();
                    columnDetail["name"] = item.SubItems[0].Text;
                    columnDetail["type"] = item.SubItems[1].Text;
                    columnDetail["property"] = item.SubItems[2].Text;
                    columnDetail["format"] = item.SubItems[3].Text;
                    updatedItems.Add(columnDetail);
                }

                foreach (Dictionary<String, String> cd in updatedItems)
                {
                    String name = cd["name"];
                    String type = cd["type"];
                    String property = cd["property"];
                    String format = cd["format"];
                    
                    // A type or property combo left unselected keeps the row's existing value.
                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        type = comboBoxColumnDataType.SelectedItem.ToString();

                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        property = comboBoxColumnProperty.SelectedItem.ToString();

                    // The format is the date choice and the time choice, each cut at the first " >
                    // ", joined by a space: "A > x" with "B > y" gives "A B". If either combo is
                    // unselected the format becomes "none", replacing whatever the row had.
                    if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                    {
                        String[] separators = { " > " };
                        String[] date_split = comboBoxDateFormat.SelectedItem.ToString().Split(separators, StringSplitOptions.None);
                        String[] time_split = comboBoxTimeFormat.SelectedItem.ToString().Split(separators, StringSplitOptions.None);
                        format = date_split[0] + " " + time_split[0];
                    }
                    else
                    {
                        format = "none";
                    }
                    ListViewItem item_selected = new ListViewItem(new[] { name, type, property, format });
                    item_selected.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
                    // Rows are matched by their first column, the column name; the match is
                    // swapped for a copy of the new row at the same index.
                    for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                    {
                        if (listViewUpdatedColumnInfoList.Items[i].Text == item_selected.Text)
                        {
                            listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                            listViewUpdatedColumnInfoList.Items.Insert(i, (ListViewItem)item_selected.Clone());
                            Dictionary<String, String> update_items = new Dictionary<string, string>();
                            update_items["name"] = item_selected.SubItems[0].Text;
                            update_items["type"] = item_selected.SubItems[1].Text;
                            update_items["property"] = item_selected.SubItems[2].Text;
                            update_items["format"] = item_selected.SubItems[3].Text;
                            // Any earlier entry for the same name is dropped before the new one is
                            // added, so GroupingUpdate holds at most one entry per column.
                            foreach (Dictionary<String, String> items in GroupingUpdate)
                            {
                                if (items["name"].ToString() == item_selected.SubItems[0].Text)
                                {
                                    GroupingUpdate.Remove(items);
                                    break;
                                }
                            }
                            GroupingUpdate.Add(update_items);
                        }
                    }
                }

            }
        }


       
        /// <summary>
        /// Saves the data source: checks the required fields, then the sort-column rule, then posts
        /// the full request to create-metadata.
        /// </summary>
        private async void buttonNext__Click(object sender, EventArgs e)
        {
            

            // Table type, interval and client IP are required; each empty one turns its label red
            // and the save stops there.
            if (comboBoxMedatataType.SelectedIndex == -1 || textBoxFrequency.Text == "" || textBoxClientIP.Text == "")
            {

                if (comboBoxMedatataType.SelectedIndex == -1)
                {
                    MetadataType = "";
                    labelTableType.ForeColor = Color.Red;
                }
                else
                {
                    labelTableType.ForeColor = Color.Black;
                }
                if (textBoxFrequency.Text == "")
                {
                    labelFrequency.ForeColor = Color.Red;
                }
                else
                {
                    Frequency = textBoxFrequency.Text;
                    labelFrequency.ForeColor = Color.Black;
                }
                if (textBoxClientIP.Text == "")
                {
                    labelClientIP.ForeColor = Color.Red;
                }
                else
                {
                    ClientIP = textBoxClientIP.Text;
                    labelClientIP.ForeColor = Color.Black;
                }
            }
            else
            {
                // A local count that hides the row counter field: it counts rows whose Property
                // column is exactly "sort", and a save needs exactly one.
                int cnt = 0;
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                {
                    if (item.SubItems[2].Text == "sort")
                    {
                        cnt++;
                    }
                }
                if (cnt == 1)
                {
                    // The button stays disabled while the request is in flight so it cannot be
                    // pressed again before the reply.
                    buttonSave.Enabled = false;
                    List<Dictionary<String, String>> ColumnDetails = new List<Dictionary<String, String>>();
                    foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                    {
                        Dictionary<String, String> columnInfo = new Dictionary<String, String>();
                        columnInfo["name"] = item.SubItems[0].Text;
                        columnInfo["type"] = item.SubItems[1].Text;
                        columnInfo["property"] = item.SubItems[2].Text;
                        columnInfo["format"] = item.SubItems[3].Text;
                        ColumnDetails.Add(columnInfo);
                    }


                    // The table name is the collection name after its first '-': "Alarm-Tags"
                    // gives "Tags". With no '-', IndexOf returns -1, the start becomes 0, and the
                    // whole name is used.
                    DBRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1);
                    DBRequest["column_details"] = ColumnDetails;
                    DBRequest["metadata_type"] = MetadataType;
                    DBRequest["client_ip"] = ClientIP;
                    DBRequest["frequency"] = Frequency;
                    DBRequest["collection"] = Collection;
                    DBRequest["dstype"] = "VTSCADA";
                    // A new source has no earlier name, so old_collection is its current name; in
                    // UPDATE mode the name recorded by metadata is kept.
                    if (operationTypes == "NEW")
                        DBRequest["old_collection"] = Collection;

                    // Evacuation settings come from the owner's ExportRequest only when that
                    // request is also for VTSCADA; otherwise whatever metadata stored is sent.
                    if (ds.ExportRequest.ContainsKey("dstype"))
                    {
                        if (ds.ExportRequest["dstype"].ToString() == "VTSCADA")
                        {
                            DBRequest["evacuation"] = ds.ExportRequest["evacuation"];
                        }
                    }
                    DBRequest["groupingupdate"] = GroupingUpdate;
                    DBRequest["groupingdelete"] = GroupingDelete;
                    String content = JsonConvert.SerializeObject(DBRequest, Formatting.Indented);

                    String output;
                    try
                    {
                        HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                        String responseString = await response.Content.ReadAsStringAsync();
                        // The reply is a JSON string; SUCCESS, EXIST and UPDATED each show their
                        // own message, and any other value shows none.
                        output = JsonConvert.DeserializeObject<String>(responseString);
                    }
                    catch (HttpRequestException)
                    {
                        output = "";
                        MessageBox.Show("Not able to connect VTScada Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (output == "SUCCESS")
                    {
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata added in MongoDB. You can import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "EXIST")
                    {
                        MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "UPDATED")
                    {
                        // After an update the current name becomes the old name, so a second save
                        // from the same form refers to the collection as it now stands.
                        DBRequest["old_collection"] = Collection;
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata updated in MongoDB!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    buttonSave.Enabled = true;
                }
                else
                {
                    if (cnt == 0)
                    {
                        MessageBox.Show("There must be atleast one sort column present in list.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (cnt > 1)
                        MessageBox.Show("There are " + cnt.ToString() + " sort columns in list, that must be only one", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void comboBoxTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored in UPDATE mode, where Table itself selects the single table. In NEW mode,
            // picking a table clears both lists, the three combos and the name and interval boxes
            // before loading that table's columns.
            if (operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();
                if (!((comboBoxMedatataType.SelectedIndex == -1 && comboBoxColumnDataType.SelectedIndex == -1) && comboBoxColumnProperty.SelectedIndex == -1))
                {
                    comboBoxMedatataType.SelectedIndex = -1;
                    comboBoxColumnDataType.SelectedIndex = -1;
                    comboBoxColumnProperty.SelectedIndex = -1;
                }
                textBoxCollectionName.Text = "";
                textBoxFrequency.Text = "";
                if (comboBoxTables.SelectedIndex >= 0)
                {
                    Table(comboBoxTables.SelectedItem.ToString(), "NEW");
                }
            }
        }

        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                // The collection name is built as type, '-', table: "Alarm" with table "Tags"
                // gives "Alarm-Tags", the form the save handler splits back at the '-'. A reset to
                // -1 leaves the name unchanged.
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                if (comboBoxTables.SelectedItem != null)
                    textBoxCollectionName.Text = MetadataType + "-" + comboBoxTables.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Copies each selected source row into the updated list unless a row with the same
        /// first-column name is there already.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool flag = false;
            int no_of_selected_items = listViewSourceColumnInfoList.SelectedItems.Count;
            if (no_of_selected_items > 0)
            {
                foreach (ListViewItem item_selected in listViewSourceColumnInfoList.SelectedItems)
                {
                    foreach (ListViewItem item_added in listViewUpdatedColumnInfoList.Items)
                    {
                        if (item_selected.Text == item_added.Text)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item_selected.Clone());
                        if (GroupingDelete.Contains(item_selected.SubItems[0].Text))
                            GroupingDelete.Remove(item_selected.SubItems[0].Text);
                        cnt++;
                        lblcount.Text = cnt.ToString();
                        this.Refresh();
                    }
                    // The flag is reset for each selected row so that one duplicate does not block
                    // the rows after it.
                    flag = false;
                }
            }
        }

        /// <summary>
        /// Same rule as buttonAdd_Click applied to every source row, with a single refresh at the
        /// end.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool flag = false;
            foreach (ListViewItem item_source in listViewSourceColumnInfoList.Items)
            {
                foreach (ListViewItem item_destination in listViewUpdatedColumnInfoList.Items)
                {
                    if (item_source.Text == item_destination.Text)
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item_source.Clone());
                    cnt++;
                    lblcount.Text = cnt.ToString();
                    if (GroupingDelete.Contains(item_source.SubItems[0].Text))
                        GroupingDelete.Remove(item_source.SubItems[0].Text);
                }
                flag = false;
            }
            this.Refresh();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // The string form of each selected row is captured first, because removing rows while
            // enumerating SelectedItems would change that collection.
            List<String> RemoveItem = new List<string>();
            foreach (var item in listViewUpdatedColumnInfoList.SelectedItems)
            {
                RemoveItem.Add(item.ToString());
            }
            foreach (String r in RemoveItem)
            {
                for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                {
                    // ListViewItem.ToString includes the row's text, so rows are matched by their
                    // first-column name; each removed name is recorded in GroupingDelete.
                    if (listViewUpdatedColumnInfoList.Items[i].ToString() == r)
                    {
                        GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                        listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                        cnt--;
                        lblcount.Text = cnt.ToString();
                        this.Refresh();
                    }
                }
            }
        }

        private async void Connector_Load(object sender, EventArgs e)
        {
            TargetURL = targetUrl();
            // Setting a DataSource selects the first entry, so each combo is put back to -1 and
            // starts with nothing chosen.
            comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
            comboBoxColumnProperty.DropDownHeight = 80;
            comboBoxColumnProperty.SelectedIndex = -1;
            comboBoxColumnDataType.DataSource = common.datatype_datasource.DataSource;
            comboBoxColumnDataType.DropDownHeight = 80;
            comboBoxColumnDataType.SelectedIndex = -1;
            comboBoxDateFormat.DataSource = common.dateformat_datasource.DataSource;
            comboBoxDateFormat.DropDownHeight = 80;
            comboBoxDateFormat.SelectedIndex = -1;
            comboBoxTimeFormat.DataSource = common.timeformat_datasource.DataSource;
            comboBoxTimeFormat.DropDownHeight = 80;
            comboBoxTimeFormat.SelectedIndex = -1;
            // In UPDATE mode the table list is not fetched; Table has already put the one table
            // into the box.
            if(operationTypes != "UPDATE")
            {
                // This request carries whatever DBRequest holds at this point; dstype is added
                // only afterwards.
                String content = JsonConvert.SerializeObject(DBRequest, Formatting.Indented);
                List<String> table_list;
                try
                {
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-vtscada-tables/", new StringContent(content, Encoding.UTF8, "application/json"));
                    String responseString = await response.Content.ReadAsStringAsync();
                    table_list = JsonConvert.DeserializeObject<List<String>>(responseString);
                }
                catch (HttpRequestException)
                {
                    table_list = new List<String>();
                }
                if(table_list.Count > 0)
                {
                    List<String> data_source = new List<String>();
                    foreach (String table in table_list)
                        comboBoxTables.Items.Add(table);
                    // The list is filled item by item; with Sorted set in the designer, the box
                    // shows tables in alphabetical order whatever order the server returns.
                    comboBoxTables.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                {
                    MessageBox.Show("Not able to connect VTSCADA Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            DBRequest["dstype"] = "VTSCADA";
        }

        /// <summary>
        /// Every removed name is added to GroupingDelete, even names already there from earlier
        /// removals.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            for(int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
            {
                GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
            }
            listViewUpdatedColumnInfoList.Items.Clear();
            cnt = 0;
            lblcount.Text = cnt.ToString();
            this.Refresh();
        }

        /// <summary>
        /// Always the same local address and port; the result is also stored in TargetURL, so the
        /// assignments made by callers are redundant but harmless.
        /// </summary>
        public String targetUrl()
        {
            String ipAddress = "127.0.0.1";
            String portNumber = "60025";
            return TargetURL = "http://" + ipAddress + ":" + portNumber + "/connector/vtscada";
        }

        /// <summary>
        /// Opens the evacuation dialog modally, passing the names of all rows whose Type is "time"
        /// plus the data-source type, the mode and any evacuation settings already held in
        /// DBRequest.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExportImport_Evacuation form = new ExportImport_Evacuation(ds);
            foreach(ListViewItem item in listViewUpdatedColumnInfoList.Items)
            {
                if (item.SubItems[1].Text == "time")
                {
                    form.timekey.Add(item.SubItems[0].Text);
                }
            }
            form.Request["dstype"] = DBRequest["dstype"];
            form.Request["operationtype"] = operationTypes;
            if (DBRequest.ContainsKey("evacuation"))
                form.Request["evacuation"] = DBRequest["evacuation"];
            form.ShowDialog();
        }
    }
}
