/*
 * Builds and saves the metadata for one WinCC SQL table through a local connector service over
 * HTTP. Connector_Load fetches the table list for a new data source, SQLTable fetches the chosen
 * table's columns into a hidden master list and a visible source list, and the add, remove and
 * update buttons copy rows into the updated list while recording edits in GroupingUpdate and
 * GroupingDelete. Saving checks the form, then posts SQLDBRequest with every column in the updated
 * list. SQLDBRequest is one shared dictionary that gains keys across calls, so every later post
 * also carries the earlier keys. For UPDATE mode, SQLTable must run before the form's Load event,
 * because operationTypes is only set there and Load checks it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Text;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using System.Net.Sockets;

namespace BelmeTor
{
    /// <summary>
    /// A fixed-size dialog. Each instance keeps its own request, edit lists and master column list,
    /// and works with the owner form passed to the constructor.
    /// </summary>
    public class WinccConnector : Form
    {
        public string strDateTimeFormat;

        //Target server
        public string TargetURL;
        /// <summary>
        /// Set when a table type is picked, and cleared on save if no type is selected. It is sent
        /// as metadata_type.
        /// </summary>
        public string MetadataType;
        public string SQLTableName;
        /// <summary>
        /// Reads and writes the text box directly, so the value is always what the user sees, kept
        /// as text.
        /// </summary>
        public string Frequency
        {
            get { return textBoxFrequency.Text; }
            set { textBoxFrequency.Text = value; }
        }
        public string ClientIP
        {
            get { return textBoxClientIP.Text; }
            set { textBoxClientIP.Text = value; }
        }
        public string Collection
        {
            get { return textBoxCollectionName.Text; }
            set { textBoxCollectionName.Text = value; }
        }

        /// <summary>
        /// One request dictionary used for every post this form makes. Keys are added or
        /// overwritten and never removed, for example db_table, OperationType, old_collection,
        /// evacuation, dstype and the save fields.
        /// </summary>
        public Dictionary<string, Object> SQLDBRequest = new Dictionary<string, Object>();
        /// <summary>
        /// Replaced by the full reply of each metadata call.
        /// </summary>
        public List<Dictionary<string, Object>> ConnectorList = new List<Dictionary<string, Object>>();

        /// <summary>
        /// Edited column settings sent as groupingupdate on save. Each entry has name, type,
        /// property and format keys.
        /// </summary>
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Names of columns taken out of the updated list, sent as groupingdelete on save. Adding a
        /// column back takes its name out again.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();

        /// <summary>
        /// Empty until SQLTable sets "NEW" or "UPDATE". Load, table selection and save all branch
        /// on it.
        /// </summary>
        public string operationTypes = "";

        /// <summary>
        /// The owner form. Its ExportRequest holds the evacuation settings and its LoadDataSources
        /// is called after a successful save.
        /// </summary>
        BelmeTor ds = null;
        /// <summary>
        /// The master copy of the table's columns. It is never added to Controls, so it stays
        /// hidden, and the search box rebuilds the visible source list from it.
        /// </summary>
        public ListView listView = new ListView();

        /// <summary>
        /// Static, so every instance and every request shares one client.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// d must not be null, because Load and save use it without checking.
        /// </summary>
        public WinccConnector(BelmeTor d)
        {
            
            // Runs first so that the controls exist before the icon and the owner are set.
            InitializeComponent();
            // A missing icon file is ignored, and the designer icon is kept.
            try { this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico"); }
            catch { }
            ds = d;
        }
        /// <summary>
        /// Allows only digits, '.' and control keys such as backspace. Pasted text is not filtered
        /// here.
        /// </summary>
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Loads the columns of the selected table as a new data source.
        /// </summary>
        private void linkLabelGetColumns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The visible list is emptied before SQLTable refills it, so rows from a previous
            // table do not stay behind.
            listViewSourceColumnInfoList.Items.Clear();
            // With no table chosen, nothing is requested and the source list stays empty.
            if (comboBoxSQLTables.SelectedIndex >= 0)
            {
                SQLTable(comboBoxSQLTables.SelectedItem.ToString(), "NEW");
            }
            else
                SQLTableName = "";
        }
        /// <summary>
        /// Adds the Timestamp row (type time, property sort, format none). This row is the sort
        /// column for archive and batch tables.
        /// </summary>
        public void Date_time()
        {
            string name = "";
            string type = "";
            string property = "";
            string format = "";

            name = "Timestamp";
            type = "time";
            property = "sort";
            format = "none";

            // Every row in this form has four subitems in this order: name, type, property,
            // format. Indexes 0 to 3 are used for them throughout.
            ListViewItem item = new ListViewItem(new[] { name, type, property, format });

            listViewSourceColumnInfoList.Items.Add(item);
        }
        /// <summary>
        /// Loads the column list for one table into the source list. In UPDATE mode, the table is
        /// also forced into the disabled table box and the saved metadata is loaded. An empty table
        /// name does nothing.
        /// </summary>
        public async void SQLTable(string SQLTableName, string operationType)
        {
            // Set before the table box changes below. The selection-changed handler then sees
            // "UPDATE" and does not clear the lists.
            operationTypes = operationType;
            TargetURL = targetUrl();

            //Check if SQLTableName received
            if (SQLTableName != "")
            {
                // db_table is sent to both get-column-details and get-metadata, because both use
                // this same dictionary.
                SQLDBRequest["db_table"] = SQLTableName;
                // In UPDATE mode, the table list is never fetched in Connector_Load, so the name
                // is added here so that SelectedIndex is 0 or higher and the search box gets
                // filled below.
                if (operationType == "UPDATE")
                {
                    // SelectedItem below only works on an item in the list, so the name is added
                    // first.
                    comboBoxSQLTables.Items.Add(SQLTableName);
                    comboBoxSQLTables.SelectedItem = SQLTableName;
                    comboBoxSQLTables.Enabled = false;
                    // This is not awaited. The saved column settings arrive in the updated list on
                    // their own, while this method goes on to fetch the source columns.
                    metadata(SQLDBRequest);
                }
                // metadata builds its JSON before its first await, so its request is sent without
                // this key on a first UPDATE call.
                SQLDBRequest["OperationType"] = operationType;
                var json = JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented);
                // Only the response body is read. The status code is not checked, so an error
                // reply is parsed like any other.
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-column-details/", new StringContent(json, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                
                // Each object must have name, type, property and format keys; the indexers below
                // need all four.
                List<Dictionary<string, string>> column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(responseString);
                // The hidden listView holds the full set of columns. The search box filters from
                // it, so it is cleared and rebuilt along with the visible list.
                listView.Items.Clear();
                // An empty reply gets the same warning as a failure to connect.
                if (column_list.Count > 0)
                {
                    foreach (Dictionary<string, String> columnInfo in column_list)
                    {
                        string name = columnInfo["name"];
                        string type = columnInfo["type"];
                        string property = columnInfo["property"];
                        string format = columnInfo["format"];
                        ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                        listViewSourceColumnInfoList.Items.Add(item);
                    }
                    // Alarm tables get only the columns the server returns. Other tables get an
                    // added Timestamp row, so there is a column that can be the single sort column
                    // that saving requires.
                    if (SQLTableName != "Alarm")
                    Date_time();//Add time for archive and batch table 


                    // Collects the column names offered as suggestions in the search box.
                    AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                    textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    // The master copy and the autocomplete names are only filled when a table is
                    // selected in the box.
                    if (comboBoxSQLTables.SelectedIndex >= 0)
                    {
                        foreach (ListViewItem i in listViewSourceColumnInfoList.Items)
                        {
                            // Clones are inserted, so filtering the visible list later never
                            // removes the master rows.
                            listView.Items.Insert(i.Index, (ListViewItem)i.Clone());

                            // Subitem 0 is the column name, which is what the search matches on.
                            acsc.Add(i.SubItems[0].Text);

                        }
                        textBoxSearch.AutoCompleteCustomSource = acsc;
                    }
                }
                else
                    MessageBox.Show("Not able to connect SQL Server", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Fills the form from the stored metadata for the table. Each returned record overwrites
        /// the fields, so the last record wins. Its columns are appended to the updated list.
        /// </summary>
        public async void metadata(Dictionary<string, object> SQLDBRequest)
        {
            // TargetURL is refreshed so that this method also works when called before Load.
            TargetURL = targetUrl();
            var json = JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented);
            HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(json, Encoding.UTF8, "application/json"));
            string responseString = await response.Content.ReadAsStringAsync();
            // The reply is a list of metadata records. Each has clientip, frequency, type and
            // conf, and may have evacuation.
            ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, Object>>>(responseString);
            foreach (Dictionary<string, Object> metadata in ConnectorList)
            {
                textBoxClientIP.Text = metadata["clientip"].ToString();
                textBoxFrequency.Text = metadata["frequency"].ToString();
                // Setting the type fires its SelectedIndexChanged handler, which overwrites the
                // collection box with "Type-Table". The stored name is written after this line, so
                // it wins.
                comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                // conf can come back as a nested object or a JSON string. ToString gives JSON text
                // in both cases, and Parse turns it into a JObject.
                JObject conf = JObject.Parse(metadata["conf"].ToString());
                textBoxCollectionName.Text = conf["collection"].ToString();

                // Keeps the stored collection name. Saving can then tell the server which
                // collection an edited name replaces.
                SQLDBRequest["old_collection"] = conf["collection"].ToString();


                // Carries the stored evacuation settings forward, so a save without reopening the
                // evacuation dialog still sends them.
                if (metadata.ContainsKey("evacuation"))
                {
                    SQLDBRequest["evacuation"] = metadata["evacuation"];
                }

                // columninfo is an array of objects with the same four keys as the source columns.
                foreach (JToken columnInfo in conf["columninfo"])
                {
                    string name = columnInfo["name"].ToString();
                    string type = columnInfo["type"].ToString();
                    string property = columnInfo["property"].ToString();
                    string format = columnInfo["format"].ToString();
                    ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                    // Rows are appended, so columns already in the updated list stay there.
                    listViewUpdatedColumnInfoList.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Applies the chosen type, property and date/time format to every selected column in the
        /// updated list. Each edit is recorded in GroupingUpdate.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            // Each selected row starts from its current values, and only the chosen boxes change
            // them.
            String name, type, property, format;
            var newupdate = new List<Dictionary<string, string>>();
            // With nothing selected, the button does nothing.
            if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {
              
                // The selection is copied first because the rows get replaced below, and that
                // would change SelectedItems during the loop.
                foreach (ListViewItem i in listViewUpdatedColumnInfoList.SelectedItems)
                {
                    var yu=new Dictionary<string,string>();
                    yu["name"]=i.SubItems[0].Text;
                    yu["type"]=i.SubItems[1].Text;
                    yu["property"]=i.SubItems[2].Text;
                    yu["format"]=i.SubItems[3].Text;
                    newupdate.Add(yu);
                }
                foreach (var yt in newupdate)
                {
                    name = yt["name"];
                    type = yt["type"];
                    property = yt["property"];
                    format = yt["format"];
                // A type or property box with no selection leaves that field as it was.
                if (comboBoxColumnDataType.SelectedIndex >= 0)
                    type = comboBoxColumnDataType.SelectedItem.ToString();

                if (comboBoxColumnProperty.SelectedIndex >= 0)
                    property = comboBoxColumnProperty.SelectedItem.ToString();

                // Both a date and a time must be chosen. Otherwise the format is reset to "none",
                // even if the column had one before. Only the part before " > " is kept: "A > B"
                // and "C > D" give "A C".
                if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                {
                    string[] df = comboBoxDateFormat.SelectedItem.ToString().Split(new string[] { " > " }, StringSplitOptions.None);
                    string[] tf = comboBoxTimeFormat.SelectedItem.ToString().Split(new string[] { " > " }, StringSplitOptions.None);
                    format = df[0] + " " + tf[0];
                }
                else
                    format = "none";


                // The rebuilt row keeps the row's name, so the match below finds the row it came
                // from.
                ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                // Matches the font of the list, so a replaced row looks like the others.
                item.Font= new System.Drawing.Font("Ebrima", 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                for (int i=0;i<listViewUpdatedColumnInfoList.Items.Count;i++)
                {
                    // Rows are matched by column name, which is the first subitem. The row keeps
                    // its position in the list.
                    if (listViewUpdatedColumnInfoList.Items[i].Text == item.Text)
                    {
                        listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                        // The replacement is a new item, so the row is no longer selected after
                        // the update.
                        listViewUpdatedColumnInfoList.Items.Insert(i, (ListViewItem)item.Clone());

                        var dict = new Dictionary<string, string>();
                        dict["name"] = item.SubItems[0].Text;
                        dict["type"] = item.SubItems[1].Text;
                        dict["property"] = item.SubItems[2].Text;
                        dict["format"] = item.SubItems[3].Text;
                        // GroupingUpdate keeps one entry per column name. An older entry is
                        // dropped, so the latest edit wins. The break is needed because removing
                        // from the list ends the enumeration.
                        foreach(var w in GroupingUpdate)
                        {
                            if(w["name"].ToString()== item.SubItems[0].Text)
                            {
                                GroupingUpdate.Remove(w);
                                break;
                            }
                        }
                        // For example, editing "Temp" twice leaves one GroupingUpdate entry
                        // holding the second edit.
                        GroupingUpdate.Add(dict);


                    }
                }

                }
            }
           
        }
        /// <summary>
        /// Saves the metadata. Type, interval and client IP must be filled in; missing ones turn
        /// their labels red and nothing is sent.
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {

            // All three checks run together, so every missing field is marked in one click.
            if (comboBoxMedatataType.SelectedIndex == -1 || textBoxFrequency.Text == "" || textBoxClientIP.Text == "")
            {
                if (comboBoxMedatataType.SelectedIndex == -1)
                {
                    // Cleared so that a type picked earlier and then unset is not sent later.
                    MetadataType = "";
                    labelTableType.ForeColor = Color.Red;
                }
                else
                    labelTableType.ForeColor = Color.Black;

                if (textBoxFrequency.Text == "")
                    labelFrequency.ForeColor = Color.Red;
                else
                {
                    // Frequency and ClientIP read and write these same boxes, so these assignments
                    // leave the text as it is. The label colour is what changes.
                    Frequency = textBoxFrequency.Text;
                    labelFrequency.ForeColor = Color.Black;
                }
                if (textBoxClientIP.Text == "")
                    labelClientIP.ForeColor = Color.Red;
                else
                {
                    ClientIP = textBoxClientIP.Text;
                    labelClientIP.ForeColor = Color.Black;
                }
            }
            else
            {

                    // Counts the rows in the updated list whose property is "sort". Only that list
                    // is sent, so the source list does not count.
                    int cnt = 0;
                    foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                    {

                        if (item.SubItems[2].Text == "sort")
                        {
                            cnt++;
                        }
                    }
                    // Exactly one column must have the sort property. Zero or more than one only
                    // shows a warning.
                    if (cnt == 1)//when only one sort property column is selected
                    {
                        // Disabled while the request runs so a second click cannot post the same
                        // metadata again. It is turned back on after any reply.
                        buttonSave.Enabled = false;
                        // Every row in the updated list is sent, whether or not it was edited.
                        List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
                        foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                        {

                            Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                            columnInfo["name"] = item.SubItems[0].Text;
                            columnInfo["type"] = item.SubItems[1].Text;
                            columnInfo["property"] = item.SubItems[2].Text;
                            columnInfo["format"] = item.SubItems[3].Text;
                            ColumnDetails.Add(columnInfo);
                        }

                    //Evacuation
                        if (ds.ExportRequest.ContainsKey("dstype"))
                        {
                            if (ds.ExportRequest["dstype"].ToString() == "WINCC-SQL")
                            {
                                SQLDBRequest["evacuation"] = ds.ExportRequest["evacuation"];
                            }
                        }

                        // The table name is the part of the collection after the first '-':
                        // "Archive-Tbl" gives "Tbl". Without a '-', IndexOf returns -1, so the
                        // whole name is used.
                        SQLDBRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1);
                        // The rows from the updated list, in their order in the list.
                        SQLDBRequest["column_details"] = ColumnDetails;
                        SQLDBRequest["metadata_type"] = MetadataType;
                        SQLDBRequest["client_ip"] = ClientIP;
                        SQLDBRequest["frequency"] = Frequency;
                        // The collection name is sent as typed, and the table name above is taken
                        // from it.
                        SQLDBRequest["collection"] = Collection;
                        SQLDBRequest["dstype"] = "WINCC-SQL";
                        // A new data source has no previous collection, so old and new names
                        // match. In UPDATE mode, the name loaded from metadata is left so the
                        // server can rename.
                        if (operationTypes == "NEW")
                            SQLDBRequest["old_collection"] = Collection;
                            // Both edit lists are sent on every save and are not cleared
                            // afterwards, so a later save sends them again.
                            SQLDBRequest["groupingupdate"] = GroupingUpdate;
                            SQLDBRequest["groupingdelete"] = GroupingDelete;

                        var json = JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented);
                        // TargetURL was set in Load or SQLTable before the button can be clicked.
                        HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(json, Encoding.UTF8, "application/json"));
                        string responseString = await response.Content.ReadAsStringAsync();
                        // The server replies with a JSON string such as "SUCCESS", "EXIST" or
                        // "UPDATED". Any other reply only re-enables the button.
                        dynamic output = JsonConvert.DeserializeObject<string>(responseString);
                        if (output == "SUCCESS")
                        {
                            // Refreshes the owner's data source list so the new source shows up.
                            ds.LoadDataSources();
                            MessageBox.Show("Metadata added in MongoDB. You can import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (output == "EXIST")
                        {
                            MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!" , common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (output == "UPDATED")
                        {
                            // After an update, the current name becomes the old name, so a second
                            // save from this dialog refers to the collection that now exists.
                            SQLDBRequest["old_collection"] = Collection;
                            ds.LoadDataSources();
                            MessageBox.Show("Metadata updated in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // The button comes back after any of the three known replies and after any
                        // other reply as well.
                        buttonSave.Enabled = true;
                    }
                    else
                    {
                    // For example, two rows marked sort give "There are 2 sort columns in list".
                    if (cnt == 0)
                    {
                        MessageBox.Show("There must be atleast one sort column present in list." , common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (cnt > 1) MessageBox.Show("There are " + cnt.ToString() + " sort columns in list, that must be only one", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
            }
        }
        /// <summary>
        /// Picking another table discards the columns and settings of the previous one. In UPDATE
        /// mode the table box is fixed, so nothing is reset.
        /// </summary>
        private void comboBoxSQLTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In UPDATE mode, the selection is set by SQLTable, and clearing here would wipe the
            // loaded columns.
            if (operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();
                // Setting the type box to -1 fires its handler, which does nothing at -1, so the
                // collection box is cleared only by the next line.
                if (comboBoxMedatataType.SelectedIndex != -1 || comboBoxColumnDataType.SelectedIndex != -1 || comboBoxColumnProperty.SelectedIndex != -1)
                {
                    comboBoxMedatataType.SelectedIndex = -1;
                    comboBoxColumnDataType.SelectedIndex = -1;
                    comboBoxColumnProperty.SelectedIndex = -1;
                }
                textBoxCollectionName.Text = "";
                textBoxFrequency.Text = "";
            }
        }
        /// <summary>
        /// Builds the default collection name as "Type-Table", for example "Archive-MyTable".
        /// Saving later splits it on the first '-'.
        /// </summary>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                // Convert.ToString gives "" for a null item, so with no table chosen "Archive"
                // gives "Archive-".
                textBoxCollectionName.Text = MetadataType + "-" + Convert.ToString(comboBoxSQLTables.SelectedItem);
            }
        }
        /// <summary>
        /// Copies the selected source columns into the updated list and skips names already there.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Reset after each source row, so one match does not stop later rows from being added.
            bool exists = false;
            int len = listViewSourceColumnInfoList.SelectedItems.Count;
            // With no selection, nothing is added.
            if (len > 0)
            {
                foreach (ListViewItem item in listViewSourceColumnInfoList.SelectedItems)
                {
                    // Names are compared on the item text, which is the column name.
                    foreach (ListViewItem item1 in listViewUpdatedColumnInfoList.Items)
                    {
                        if (item.Text == item1.Text)
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        // A ListViewItem can belong to only one ListView, so a clone is added and
                        // the source row stays in its list.
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item.Clone());
                        // A column that is added again is no longer marked for deletion, so the
                        // server does not drop it.
                        if (GroupingDelete.Contains(item.SubItems[0].Text))
                            GroupingDelete.Remove(item.SubItems[0].Text);
                    }

                    exists = false;
                }
                


            }
        }
        /// <summary>
        /// Same as buttonAdd_Click but for every visible source column, so a filtered search limits
        /// what is added.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool exists = false;
            // Only the visible source rows are added, so a search filter limits the result.
            foreach (ListViewItem item in listViewSourceColumnInfoList.Items)
            {
                foreach (ListViewItem item1 in listViewUpdatedColumnInfoList.Items)
                {
                    if (item.Text == item1.Text)
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    // Cloned for the same reason as in buttonAdd_Click.
                    listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item.Clone());
                    if (GroupingDelete.Contains(item.SubItems[0].Text))
                        GroupingDelete.Remove(item.SubItems[0].Text);
                }
                exists = false;
            }


        }
        /// <summary>
        /// Removed column names are recorded in GroupingDelete so the server can drop them on save.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Holds the text form of each selected item, which includes its column name.
            var temp = new List<string>();
            foreach (var item1 in listViewUpdatedColumnInfoList.SelectedItems)
            {
                // The selected items are captured by text before any removal, because RemoveAt
                // changes SelectedItems.
                temp.Add(item1.ToString());
            }
           // Iterates over a copy of temp, so the list itself is never changed in the loop.
           foreach (string t in temp.ToList())
            {
                for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                    {
                        // Matching on ToString compares the item text, so a row is found by its
                        // column name.
                        if (listViewUpdatedColumnInfoList.Items[i].ToString() == t)
                        {
                        // The name is recorded before the row is removed, while the row can still
                        // be read.
                        GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                        listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                        }
                    }
            }
        }
        /// <summary>
        /// Clears any export request left from an earlier dialog, so stale evacuation settings are
        /// not picked up on save. Then it binds the shared option lists with nothing selected.
        /// </summary>
        private async void Connector_Load(object sender, EventArgs e)
        {
            // ds.ExportRequest is shared with the owner and the evacuation dialog, so clearing it
            // here starts this form with no evacuation settings.
            ds.ExportRequest.Clear();
            // Sets TargetURL before any post from this form.
            TargetURL = targetUrl();
            // The option lists come from shared data sources. Binding a data source selects the
            // first item, so each box is set back to -1 right after, and an edit then starts with
            // nothing picked.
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

            // In UPDATE mode the table comes from SQLTable, so the table list is only fetched for
            // a new data source.
            if (operationTypes != "UPDATE")
            {

                var json = JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented);
                // In NEW mode this is the first post, so the request holds only what earlier calls
                // put in SQLDBRequest.
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-wincc-tables/", new StringContent(json, Encoding.UTF8, "application/json"));
                string responseString = await response.Content.ReadAsStringAsync();
                // The reply is a JSON array of table names.
                List<string> table_list = JsonConvert.DeserializeObject<List<string>>(responseString);
                // An empty table list is treated as a failure to reach SQL Server.
                if (table_list.Count > 0)
                {
                    List<string> data_source = new List<string>();
                    // Names are added in the order the server returns them.
                    foreach (string table in table_list)
                        comboBoxSQLTables.Items.Add(table);
             
                    comboBoxSQLTables.DropDownStyle = ComboBoxStyle.DropDownList;
                }                
                else
                    MessageBox.Show("Not able to connect SQL Server", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Set after the fetch so that every later request and the evacuation dialog carry the
            // source type.
            SQLDBRequest["dstype"] = "WINCC-SQL";
        }
        /// <summary>
        /// Marks every column in the updated list for deletion and empties the list. The edit list
        /// GroupingUpdate is left as it is.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            
            // Every current column is marked for deletion before the list is cleared.
            for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
            {
                // Names are read by index before Clear, which removes every row at once.
                GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
            }
            listViewUpdatedColumnInfoList.Items.Clear();
        }

        /// <summary>
        /// The connector service is always reached on loopback at a fixed port. The result is also
        /// stored in TargetURL.
        /// </summary>
        public string targetUrl()
        {
            // Every request from this form goes to one local address.
            string BURL = "127.0.0.1";
            string BPort = "60011";
            return TargetURL = "http://" + BURL + ":" + BPort + "/connector/wincc";
        }
        /// <summary>
        /// Opens the evacuation dialog. Only columns of type "time" are offered as time keys. The
        /// dialog is modal, so its settings are in ds.ExportRequest before the next save.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog gets the owner form, so it can write its settings into ds.ExportRequest,
            // which is read on save.
            ExportImport_Evacuation frm = new ExportImport_Evacuation(ds);

            foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
            {
                // Subitem 1 is the type. The Timestamp row added by Date_time has type "time", so
                // it is offered too.
                if (item.SubItems[1].Text == "time")
                {
                    frm.timekey.Add(item.SubItems[0].Text);
                }
            }
            // dstype is set at the end of Load, so this key exists once the form has loaded.
            frm.Request["dstype"] = SQLDBRequest["dstype"];
            frm.Request["operationtype"] = operationTypes;
            if (SQLDBRequest.ContainsKey("evacuation"))
                frm.Request["evacuation"] = SQLDBRequest["evacuation"];
            frm.ShowDialog();

           

        }

        /// <summary>
        /// Filters the visible source list from the hidden master copy, matching on column name
        /// without regard to case.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A search of only spaces counts as empty and restores the full list.
                if (textBoxSearch.Text.Trim() != "")
                {//textbox with value
                    int addPosition = 0;
                    // The visible list is rebuilt from the master copy on every keystroke.
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem item in listView.Items)
                    {
                        // With '*', each piece must appear in the name, in any order. "temp*val"
                        // matches "ValveTemp". Empty pieces, as from a leading '*', match every
                        // name.
                        if (textBoxSearch.Text.ToLower().Contains("*"))//check for * char
                        {
                            // A one-item throwaway list holds a clone, so the master item is not
                            // moved between ListViews.
                            ListView obj = new ListView();//CLONE listitem, added duplicate
                            // "temp*val" gives the pieces "temp" and "val". "temp*" gives "temp"
                            // and an empty piece, and the empty piece matches every name.
                            string[] arr = textBoxSearch.Text.ToLower().Split('*');//split with * and store in array
                            obj.Items.Add((ListViewItem)item.Clone());
                            // add is true only if every piece is found. The first missing piece
                            // stops the loop.
                            bool add = false;
                            foreach (string s in arr)
                            {
                                if (obj.Items[0].SubItems[0].Text.ToLower().Contains(s))
                                {
                                    add = true;
                                }
                                else
                                {
                                    add = false;
                                    break;
                                }
                            }
                            if (add)
                            {
                                // Inserting at addPosition appends in master order, so the
                                // filtered list keeps the original column order.
                                listViewSourceColumnInfoList.Items.Insert(addPosition, (ListViewItem)item.Clone());
                                addPosition++;
                            }
                        }
                        else//normal search
                        {
                            // Without '*', the whole search text must appear in the name, for
                            // example "emp" matches "Temp".
                            if (item.SubItems[0].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                            {
                                listViewSourceColumnInfoList.Items.Insert(addPosition, (ListViewItem)item.Clone());
                                addPosition++;
                            }
                        }
                    }
                }
                else//textbox is empty, add all columns in listview
                {
                    // An empty or blank search restores all master columns in their original
                    // order.
                    int addPosition = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem item in listView.Items)
                    {
                        listViewSourceColumnInfoList.Items.Insert(addPosition, (ListViewItem)item.Clone());
                        addPosition++;
                    }
                }
            }
            catch (Exception ea)
            {
                // Any error while filtering is shown in a message box and the form stays open.
                MessageBox.Show(ea.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Holds designer components that need disposing. Dispose checks for null before using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components when called with disposing true, then lets the base
        /// form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. The Save button runs
        /// buttonNext__Click and Load runs Connector_Load. The client IP starts as "localhost", the
        /// type box offers Alarm, Batch, CEL and Archive, and the evacuation link starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinccConnector));
            this.labelSelectTable = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelColumnDetails = new System.Windows.Forms.Label();
            this.linkLabelGetColumns = new System.Windows.Forms.LinkLabel();
            this.comboBoxSQLTables = new System.Windows.Forms.ComboBox();
            this.comboBoxColumnDataType = new System.Windows.Forms.ComboBox();
            this.comboBoxColumnProperty = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.labelColumnProperty = new System.Windows.Forms.Label();
            this.buttonUpdateColumnDetails = new System.Windows.Forms.Button();
            this.labelCollectionName = new System.Windows.Forms.Label();
            this.textBoxCollectionName = new System.Windows.Forms.TextBox();
            this.labelClientIP = new System.Windows.Forms.Label();
            this.textBoxClientIP = new System.Windows.Forms.TextBox();
            this.labelDateTimeFormat = new System.Windows.Forms.Label();
            this.labelTableType = new System.Windows.Forms.Label();
            this.comboBoxDateFormat = new System.Windows.Forms.ComboBox();
            this.comboBoxMedatataType = new System.Windows.Forms.ComboBox();
            this.labelTimeFormat = new System.Windows.Forms.Label();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.textBoxFrequency = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonAddAll = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.labelUpdatedColumnDetails = new System.Windows.Forms.Label();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.listViewUpdatedColumnInfoList = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chProperty = new System.Windows.Forms.ColumnHeader();
            this.chFormat = new System.Windows.Forms.ColumnHeader();
            this.listViewSourceColumnInfoList = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.linkLabelEvacuate = new System.Windows.Forms.LinkLabel();
            this.textBoxSearch = new System.Windows.Forms.ComboBox();
            this.labelSearch = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSelectTable
            // 
            this.labelSelectTable.AutoSize = true;
            this.labelSelectTable.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectTable.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelSelectTable.Location = new System.Drawing.Point(9, 14);
            this.labelSelectTable.Name = "labelSelectTable";
            this.labelSelectTable.Size = new System.Drawing.Size(82, 17);
            this.labelSelectTable.TabIndex = 2;
            this.labelSelectTable.Text = "Select Table";
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(318, 556);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(150, 30);
            this.buttonSave.TabIndex = 13;
            this.buttonSave.Text = "SAVE DATASOURCE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonNext__Click);
            // 
            // labelColumnDetails
            // 
            this.labelColumnDetails.AutoSize = true;
            this.labelColumnDetails.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnDetails.Location = new System.Drawing.Point(9, 86);
            this.labelColumnDetails.Name = "labelColumnDetails";
            this.labelColumnDetails.Size = new System.Drawing.Size(91, 15);
            this.labelColumnDetails.TabIndex = 16;
            this.labelColumnDetails.Text = "Columns Details";
            // 
            // linkLabelGetColumns
            // 
            this.linkLabelGetColumns.AutoSize = true;
            this.linkLabelGetColumns.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelGetColumns.Location = new System.Drawing.Point(345, 15);
            this.linkLabelGetColumns.Name = "linkLabelGetColumns";
            this.linkLabelGetColumns.Size = new System.Drawing.Size(82, 17);
            this.linkLabelGetColumns.TabIndex = 19;
            this.linkLabelGetColumns.TabStop = true;
            this.linkLabelGetColumns.Text = "Get Columns";
            this.linkLabelGetColumns.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGetColumns_LinkClicked);
            // 
            // comboBoxSQLTables
            // 
            this.comboBoxSQLTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSQLTables.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSQLTables.FormattingEnabled = true;
            this.comboBoxSQLTables.Location = new System.Drawing.Point(115, 12);
            this.comboBoxSQLTables.Name = "comboBoxSQLTables";
            this.comboBoxSQLTables.Size = new System.Drawing.Size(213, 23);
            this.comboBoxSQLTables.TabIndex = 15;
            this.comboBoxSQLTables.SelectedIndexChanged += new System.EventHandler(this.comboBoxSQLTables_SelectedIndexChanged);
            // 
            // comboBoxColumnDataType
            // 
            this.comboBoxColumnDataType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnDataType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColumnDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnDataType.FormattingEnabled = true;
            this.comboBoxColumnDataType.Location = new System.Drawing.Point(418, 455);
            this.comboBoxColumnDataType.Name = "comboBoxColumnDataType";
            this.comboBoxColumnDataType.Size = new System.Drawing.Size(135, 23);
            this.comboBoxColumnDataType.TabIndex = 20;
            // 
            // comboBoxColumnProperty
            // 
            this.comboBoxColumnProperty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxColumnProperty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColumnProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxColumnProperty.FormattingEnabled = true;
            this.comboBoxColumnProperty.Location = new System.Drawing.Point(564, 455);
            this.comboBoxColumnProperty.Name = "comboBoxColumnProperty";
            this.comboBoxColumnProperty.Size = new System.Drawing.Size(136, 23);
            this.comboBoxColumnProperty.TabIndex = 21;
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataType.Location = new System.Drawing.Point(415, 436);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(103, 15);
            this.labelDataType.TabIndex = 4;
            this.labelDataType.Text = "Column Data Type";
            // 
            // labelColumnProperty
            // 
            this.labelColumnProperty.AutoSize = true;
            this.labelColumnProperty.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelColumnProperty.Location = new System.Drawing.Point(561, 436);
            this.labelColumnProperty.Name = "labelColumnProperty";
            this.labelColumnProperty.Size = new System.Drawing.Size(96, 15);
            this.labelColumnProperty.TabIndex = 22;
            this.labelColumnProperty.Text = "Column Property";
            // 
            // buttonUpdateColumnDetails
            // 
            this.buttonUpdateColumnDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonUpdateColumnDetails.BackgroundImage")));
            this.buttonUpdateColumnDetails.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateColumnDetails.ForeColor = System.Drawing.Color.White;
            this.buttonUpdateColumnDetails.Location = new System.Drawing.Point(714, 477);
            this.buttonUpdateColumnDetails.Name = "buttonUpdateColumnDetails";
            this.buttonUpdateColumnDetails.Size = new System.Drawing.Size(64, 30);
            this.buttonUpdateColumnDetails.TabIndex = 23;
            this.buttonUpdateColumnDetails.Text = "UPDATE";
            this.buttonUpdateColumnDetails.UseVisualStyleBackColor = true;
            this.buttonUpdateColumnDetails.Click += new System.EventHandler(this.buttonUpdateColumnDetails_Click);
            // 
            // labelCollectionName
            // 
            this.labelCollectionName.AutoSize = true;
            this.labelCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCollectionName.Location = new System.Drawing.Point(107, 487);
            this.labelCollectionName.Name = "labelCollectionName";
            this.labelCollectionName.Size = new System.Drawing.Size(94, 15);
            this.labelCollectionName.TabIndex = 26;
            this.labelCollectionName.Text = "Collection Name";
            // 
            // textBoxCollectionName
            // 
            this.textBoxCollectionName.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCollectionName.Location = new System.Drawing.Point(110, 506);
            this.textBoxCollectionName.Name = "textBoxCollectionName";
            this.textBoxCollectionName.Size = new System.Drawing.Size(262, 24);
            this.textBoxCollectionName.TabIndex = 27;
            // 
            // labelClientIP
            // 
            this.labelClientIP.AutoSize = true;
            this.labelClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClientIP.Location = new System.Drawing.Point(107, 436);
            this.labelClientIP.Name = "labelClientIP";
            this.labelClientIP.Size = new System.Drawing.Size(95, 15);
            this.labelClientIP.TabIndex = 28;
            this.labelClientIP.Text = "Client IP Address";
            // 
            // textBoxClientIP
            // 
            this.textBoxClientIP.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxClientIP.Location = new System.Drawing.Point(110, 455);
            this.textBoxClientIP.Name = "textBoxClientIP";
            this.textBoxClientIP.Size = new System.Drawing.Size(262, 24);
            this.textBoxClientIP.TabIndex = 29;
            this.textBoxClientIP.Text = "localhost";
            // 
            // labelDateTimeFormat
            // 
            this.labelDateTimeFormat.AutoSize = true;
            this.labelDateTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDateTimeFormat.Location = new System.Drawing.Point(415, 487);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new System.Drawing.Size(71, 15);
            this.labelDateTimeFormat.TabIndex = 30;
            this.labelDateTimeFormat.Text = "Date Format";
            // 
            // labelTableType
            // 
            this.labelTableType.AutoSize = true;
            this.labelTableType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTableType.Location = new System.Drawing.Point(6, 487);
            this.labelTableType.Name = "labelTableType";
            this.labelTableType.Size = new System.Drawing.Size(63, 15);
            this.labelTableType.TabIndex = 2;
            this.labelTableType.Text = "Table Type";
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxDateFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxDateFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDateFormat.FormattingEnabled = true;
            this.comboBoxDateFormat.Location = new System.Drawing.Point(418, 506);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(138, 23);
            this.comboBoxDateFormat.TabIndex = 31;
            // 
            // comboBoxMedatataType
            // 
            this.comboBoxMedatataType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxMedatataType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxMedatataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMedatataType.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMedatataType.FormattingEnabled = true;
            this.comboBoxMedatataType.Items.AddRange(new object[] {
            "Alarm",
            "Batch",
            "CEL",
            "Archive"});
            this.comboBoxMedatataType.Location = new System.Drawing.Point(9, 506);
            this.comboBoxMedatataType.Name = "comboBoxMedatataType";
            this.comboBoxMedatataType.Size = new System.Drawing.Size(87, 23);
            this.comboBoxMedatataType.TabIndex = 1;
            this.comboBoxMedatataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxMedatataType_SelectedIndexChanged);
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.AutoSize = true;
            this.labelTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeFormat.Location = new System.Drawing.Point(559, 487);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(72, 15);
            this.labelTimeFormat.TabIndex = 32;
            this.labelTimeFormat.Text = "Time Format";
            // 
            // labelFrequency
            // 
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFrequency.Location = new System.Drawing.Point(6, 436);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new System.Drawing.Size(78, 15);
            this.labelFrequency.TabIndex = 7;
            this.labelFrequency.Text = "Interval (Sec.)";
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxTimeFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxTimeFormat.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(564, 506);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new System.Drawing.Size(136, 23);
            this.comboBoxTimeFormat.TabIndex = 33;
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFrequency.Location = new System.Drawing.Point(9, 455);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(87, 24);
            this.textBoxFrequency.TabIndex = 8;
            this.textBoxFrequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFrequency_KeyPress);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAdd.BackgroundImage")));
            this.buttonAdd.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new System.Drawing.Point(377, 194);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(32, 32);
            this.buttonAdd.TabIndex = 37;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddAll.BackgroundImage")));
            this.buttonAddAll.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddAll.Location = new System.Drawing.Point(377, 272);
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.Size = new System.Drawing.Size(32, 32);
            this.buttonAddAll.TabIndex = 38;
            this.buttonAddAll.UseVisualStyleBackColor = true;
            this.buttonAddAll.Click += new System.EventHandler(this.buttonAddAll_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemove.BackgroundImage")));
            this.buttonRemove.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemove.Location = new System.Drawing.Point(377, 233);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(32, 32);
            this.buttonRemove.TabIndex = 39;
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // labelUpdatedColumnDetails
            // 
            this.labelUpdatedColumnDetails.AutoSize = true;
            this.labelUpdatedColumnDetails.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUpdatedColumnDetails.Location = new System.Drawing.Point(415, 86);
            this.labelUpdatedColumnDetails.Name = "labelUpdatedColumnDetails";
            this.labelUpdatedColumnDetails.Size = new System.Drawing.Size(139, 15);
            this.labelUpdatedColumnDetails.TabIndex = 40;
            this.labelUpdatedColumnDetails.Text = "Updated Columns Details";
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveAll.BackgroundImage")));
            this.buttonRemoveAll.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveAll.Location = new System.Drawing.Point(377, 311);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new System.Drawing.Size(32, 32);
            this.buttonRemoveAll.TabIndex = 42;
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // listViewUpdatedColumnInfoList
            // 
            this.listViewUpdatedColumnInfoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chType,
            this.chProperty,
            this.chFormat});
            this.listViewUpdatedColumnInfoList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUpdatedColumnInfoList.FullRowSelect = true;
            this.listViewUpdatedColumnInfoList.HideSelection = false;
            this.listViewUpdatedColumnInfoList.Location = new System.Drawing.Point(418, 104);
            this.listViewUpdatedColumnInfoList.Name = "listViewUpdatedColumnInfoList";
            this.listViewUpdatedColumnInfoList.Size = new System.Drawing.Size(360, 319);
            this.listViewUpdatedColumnInfoList.TabIndex = 44;
            this.listViewUpdatedColumnInfoList.UseCompatibleStateImageBehavior = false;
            this.listViewUpdatedColumnInfoList.View = System.Windows.Forms.View.Details;
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 138;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 65;
            // 
            // chProperty
            // 
            this.chProperty.Text = "Property";
            this.chProperty.Width = 64;
            // 
            // chFormat
            // 
            this.chFormat.Text = "Format";
            this.chFormat.Width = 110;
            // 
            // listViewSourceColumnInfoList
            // 
            this.listViewSourceColumnInfoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewSourceColumnInfoList.Font = new System.Drawing.Font("Ebrima", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSourceColumnInfoList.FullRowSelect = true;
            this.listViewSourceColumnInfoList.HideSelection = false;
            this.listViewSourceColumnInfoList.Location = new System.Drawing.Point(9, 104);
            this.listViewSourceColumnInfoList.Name = "listViewSourceColumnInfoList";
            this.listViewSourceColumnInfoList.Size = new System.Drawing.Size(360, 319);
            this.listViewSourceColumnInfoList.TabIndex = 45;
            this.listViewSourceColumnInfoList.UseCompatibleStateImageBehavior = false;
            this.listViewSourceColumnInfoList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Name";
            this.columnHeader5.Width = 138;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Type";
            this.columnHeader6.Width = 65;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Property";
            this.columnHeader7.Width = 64;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Format";
            this.columnHeader8.Width = 110;
            // 
            // linkLabelEvacuate
            // 
            this.linkLabelEvacuate.AutoSize = true;
            this.linkLabelEvacuate.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelEvacuate.Location = new System.Drawing.Point(647, 14);
            this.linkLabelEvacuate.Name = "linkLabelEvacuate";
            this.linkLabelEvacuate.Size = new System.Drawing.Size(131, 17);
            this.linkLabelEvacuate.TabIndex = 46;
            this.linkLabelEvacuate.TabStop = true;
            this.linkLabelEvacuate.Text = "Configure Evacuation";
            this.linkLabelEvacuate.Visible = false;
            this.linkLabelEvacuate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEvacuate_LinkClicked);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.FormattingEnabled = true;
            this.textBoxSearch.Location = new System.Drawing.Point(115, 48);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(213, 25);
            this.textBoxSearch.TabIndex = 66;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelSearch.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelSearch.Location = new System.Drawing.Point(9, 52);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(98, 17);
            this.labelSearch.TabIndex = 65;
            this.labelSearch.Text = "Search column";
            // 
            // WinccConnector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(790, 598);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.labelSearch);
            this.Controls.Add(this.linkLabelEvacuate);
            this.Controls.Add(this.listViewSourceColumnInfoList);
            this.Controls.Add(this.labelSelectTable);
            this.Controls.Add(this.listViewUpdatedColumnInfoList);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonRemoveAll);
            this.Controls.Add(this.labelUpdatedColumnDetails);
            this.Controls.Add(this.labelColumnDetails);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.linkLabelGetColumns);
            this.Controls.Add(this.buttonAddAll);
            this.Controls.Add(this.comboBoxSQLTables);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.comboBoxColumnDataType);
            this.Controls.Add(this.textBoxFrequency);
            this.Controls.Add(this.comboBoxColumnProperty);
            this.Controls.Add(this.comboBoxTimeFormat);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.labelFrequency);
            this.Controls.Add(this.labelColumnProperty);
            this.Controls.Add(this.labelTimeFormat);
            this.Controls.Add(this.buttonUpdateColumnDetails);
            this.Controls.Add(this.comboBoxMedatataType);
            this.Controls.Add(this.labelCollectionName);
            this.Controls.Add(this.comboBoxDateFormat);
            this.Controls.Add(this.textBoxCollectionName);
            this.Controls.Add(this.labelTableType);
            this.Controls.Add(this.labelClientIP);
            this.Controls.Add(this.labelDateTimeFormat);
            this.Controls.Add(this.textBoxClientIP);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 580);
            this.Name = "WinccConnector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WINCC Configuration";
            this.Load += new System.EventHandler(this.Connector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelSelectTable;
        /// <summary>
        /// Disabled while a save request runs.
        /// </summary>
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelColumnDetails;
        private System.Windows.Forms.LinkLabel linkLabelGetColumns;
        /// <summary>
        /// Filled by Connector_Load in NEW mode or by SQLTable in UPDATE mode.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxSQLTables;
        private System.Windows.Forms.ComboBox comboBoxColumnDataType;
        private System.Windows.Forms.ComboBox comboBoxColumnProperty;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.Label labelColumnProperty;
        private System.Windows.Forms.Button buttonUpdateColumnDetails;
        private System.Windows.Forms.Label labelCollectionName;
        /// <summary>
        /// Filled by the type box as "Type-Table" or from stored metadata. Saving splits it on the
        /// first '-'.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCollectionName;
        private System.Windows.Forms.Label labelClientIP;
        private System.Windows.Forms.TextBox textBoxClientIP;
        private System.Windows.Forms.Label labelDateTimeFormat;
        private System.Windows.Forms.Label labelTableType;
        private System.Windows.Forms.ComboBox comboBoxDateFormat;
        private System.Windows.Forms.ComboBox comboBoxMedatataType;
        private System.Windows.Forms.Label labelTimeFormat;
        private System.Windows.Forms.Label labelFrequency;
        private System.Windows.Forms.ComboBox comboBoxTimeFormat;
        private System.Windows.Forms.TextBox textBoxFrequency;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonAddAll;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Label labelUpdatedColumnDetails;
        private System.Windows.Forms.Button buttonRemoveAll;
        /// <summary>
        /// The columns to be saved. Its rows come from the add buttons or from stored metadata.
        /// </summary>
        private System.Windows.Forms.ListView listViewUpdatedColumnInfoList;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chProperty;
        private System.Windows.Forms.ColumnHeader chFormat;
        /// <summary>
        /// The visible, filterable view of the hidden master list.
        /// </summary>
        private System.Windows.Forms.ListView listViewSourceColumnInfoList;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.LinkLabel linkLabelEvacuate;
        /// <summary>
        /// A ComboBox. Its Text drives the filter, and SQLTable fills its autocomplete list with
        /// the column names.
        /// </summary>
        private System.Windows.Forms.ComboBox textBoxSearch;
        private System.Windows.Forms.Label labelSearch;
    }
}
