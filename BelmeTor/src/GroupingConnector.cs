/*
 * A form that configures a grouping data source over a local HTTP connector service. The user
 * picks a collection, fetches its columns into the left list, and moves them into the right-hand
 * chosen list. There they can retype, rename or reformat columns, and filters and group maps can
 * be attached through child dialogs; save posts everything as one JSON request. GroupingRequest is
 * the single dictionary sent to every endpoint, and its keys build up across calls. The caller
 * must put "collectionlist" into GroupingRequest before the form loads. For editing, metadata()
 * must start before loading so that the default timestamp row is skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.SqlServer.Management.Smo;

namespace BelmeTor
{
    public partial class GroupingConnector : Form
    {
        public string strDateTimeFormat;

        private Label labelSelectTable;
        private Button buttonSave;
        private Label labelColumnDetails;
        private LinkLabel linkLabelGetColumns;
        private ComboBox comboBoxSQLTables;
        private ComboBox comboBoxColumnDataType;
        private ComboBox comboBoxColumnProperty;
        private Label labelDataType;
        private Label labelColumnProperty;
        private Button buttonUpdateColumnDetails;
        private Label labelCollectionName;
        private TextBox textBoxCollectionName;
        private Label labelClientIP;
        private TextBox textBoxClientIP;
        private Label labelDateTimeFormat;
        private Label labelTableType;
        private ComboBox comboBoxDateFormat; 
        private ComboBox comboBoxMedatataType;
        private Label labelTimeFormat;
        private Label labelFrequency;
        private ComboBox comboBoxTimeFormat; 
        private TextBox textBoxFrequency;
        private Button buttonAdd;
        private Button buttonAddAll;
        private Button buttonRemove;
        private Label labelUpdatedColumnDetails;
        private Button buttonRemoveAll;
        private ListView listViewUpdatedColumnInfoList;
        private ColumnHeader chName;
        private ColumnHeader chType;
        private ColumnHeader chProperty;
        private ColumnHeader chFormat;
        private ListView listViewSourceColumnInfoList;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private LinkLabel linkLabelEvacuate;
        private ColumnHeader name;
        private ColumnHeader datasourceId;
        private Label labelColumnName;
        private TextBox textColumnName;
        private DateTimePicker DatePicker;
        private Label label1;
        private DateTimePicker TimePicker;
        private Label label2;
        /// <summary>
        /// Raw text of the frequency box. Save parses it with int.TryParse and int.Parse, so text
        /// such as "10.5" is refused there.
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
        private TextBox textBoxTolerance;
        public string Tolerance
        {
            get { return textBoxTolerance.Text; }
            set { textBoxTolerance.Text = value; }
        }
        public string Collection
        {
            get { return textBoxCollectionName.Text; }
            set { textBoxCollectionName.Text = value; }
        }
        private Label labelTolarace;

        /// <summary>
        /// Every request body is this dictionary serialized whole, so keys set by one call go along
        /// with later ones. For example, "db_table" is written by Get_Column_Info and then replaced
        /// with a list on save.
        /// </summary>
        public Dictionary<string, object> GroupingRequest = new Dictionary<string, object>();
        /// <summary>
        /// Holds the last reply from either get-column-details or get-metadata, parsed as a list of
        /// metadata dictionaries.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();

        /// <summary>
        /// One static client is shared by all instances of the form for every POST.
        /// </summary>
        static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// TableName, DataSourceID and CollectionName come from the last non-"UPDATE" column fetch.
        /// They are stamped onto every row that Add or Add All inserts. MetadataType follows the
        /// table-type combo.
        /// </summary>
        public string TargetURL, TargetHostName = "127.0.0.1", TableName, DataSourceID, MetadataType, CollectionName;
        public string PortNumber = "60010";
     
        private Label label3;
        private ComboBox textBoxSearch;
        /// <summary>
        /// Maps a chosen row's name to its list of filter dictionaries, each with "operator" and
        /// "values". Save attaches the list to the matching column as "filters".
        /// </summary>
        public Dictionary<string,List<object>> GroupingFilterItems=new Dictionary<string, List<object>>();
        /// <summary>
        /// Maps a collection name to the data source id of the first chosen row seen for it. The
        /// groups link fills it.
        /// </summary>
        public Dictionary<string, object> DataSourceList = new Dictionary<string, object>();
        /// <summary>
        /// Maps a group column's name to its "map" object, from stored metadata or from
        /// addGroupColumnInList. Save attaches it to the matching column, and the group-by check
        /// reads its entry names.
        /// </summary>
        public Dictionary<string, object> groupItemDict = new Dictionary<string, object>();
        /// <summary>
        /// Empty for a new data source and "UPDATE" once metadata() has run. Several handlers
        /// branch on it.
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// Neither list is added to Controls. listView keeps the full column set of the last fetch
        /// so the search box can rebuild the visible list from it. lstgroupListView collects every
        /// column fetched so far, keyed "table_column".
        /// </summary>
        public ListView listView=new ListView(), lstgroupListView = new ListView();
        /// <summary>
        /// Owning window. Its ExportRequest is cleared on load and read for evacuation on save, and
        /// LoadDataSources is called after a successful save.
        /// </summary>
        BelmeTor ds = null;
        public BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Replaced by bw_DoWork each time the worker runs, so closeLoader acts on the loader of
        /// the latest run.
        /// </summary>
        loader loader = new loader();
        private TextBox textBoxInterval;
        private Label interval;
        private LinkLabel linkLabelAddFilter;
        private LinkLabel linkLabelgroups;

        public GroupingConnector(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                // Any failure to load the file is ignored, which leaves the icon set from
                // resources in InitializeComponent.
                Icon = new Icon(Application.StartupPath.ToString() + @"\" + "icon.ico");
            }
            catch
            {

            }
            // Connector_Load dereferences ds, so a null owner makes loading fail.
            ds = d;

            // Cancellation must be supported for the CancelAsync calls in the save handler to set
            // CancellationPending, which the loader's Shown handler checks.
            bw.WorkerSupportsCancellation = true;

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
        }

        /// <summary>
        /// Runs on the worker thread. ShowDialog blocks here until the loader is closed, which the
        /// save handler requests on the loader's own thread.
        /// </summary>
        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Each run builds a fresh loader on the worker thread. ShowDialog then runs that
                // form's message loop there until it is closed.
                loader = new loader();
                loader.Shown += (s, a) => { if (bw.CancellationPending) ((Form)s).Close(); };
                loader.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Closes the current loader on its own thread. A loader not yet shown closes itself when
        /// shown, because the worker is cancelled first.
        /// </summary>
        private void closeLoader()
        {
            // Reads the field once so the check and the close act on the same instance, even if
            // another run replaces the field.
            loader current = loader;
            if (!current.IsDisposed && current.Visible)
                current.BeginInvoke(new MethodInvoker(() => current.Close()));
        }

        /// <summary>
        /// KeyPress does not see pasted text, so pasted letters can still reach the box. They are
        /// caught by the whole-number check on save.
        /// </summary>
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.' and control keys such as Backspace get through. The value is later
            // read as a whole number, so save refuses text containing '.'.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Loads the selected collection's columns into the visible list and into the hidden master
        /// copy, and fills the search box's autocomplete with the column names.
        /// </summary>
        private async void linkLabelGetColumns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            listViewSourceColumnInfoList.Items.Clear();
            if (comboBoxSQLTables.SelectedIndex >= 0)
            {
                // The master copy is cleared before the fetch so that a failed fetch leaves search
                // with nothing to show rather than the previous collection's columns.
                listView.Items.Clear();
                AutoCompleteStringCollection acsc=new AutoCompleteStringCollection();
                textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
                // A "NEW" fetch also resets DataSourceID, TableName and CollectionName, which Add
                // and Add All stamp onto new rows.
                string  result = await Get_Column_Info(comboBoxSQLTables.SelectedItem.ToString(),"NEW");
                if (result == "true")
                {
                    foreach (ListViewItem i in listViewSourceColumnInfoList.Items)
                    {
                        // Clones are needed because a ListViewItem can belong to only one ListView
                        // at a time. Inserting at i.Index keeps the master copy in the same order
                        // as the visible list.
                        listView.Items.Insert(i.Index,(ListViewItem)i.Clone());
                        acsc.Add(i.SubItems[0].Text);
                    }
                    textBoxSearch.AutoCompleteCustomSource = acsc;
                }
            }
            else
                TableName = "";
        }

        /// <summary>
        /// Posts GroupingRequest with "db_table" set to get-column-details and walks each returned
        /// metadata entry's "conf" JSON. It returns "true" or "false" as a string; every failure,
        /// including a missing key or an unparsable reply, is shown in a message box. With "NEW",
        /// columns go into the visible source list. With "UPDATE", only the hidden lstgroupListView
        /// cache is filled and the Add fields are left as they are.
        /// </summary>
        public async Task<string> Get_Column_Info(string TableNames,string operationType)
        {
            try
            {
                TargetURL = targetUrl();
              
                // The test is on the TableNames parameter. The TableName field is cleared when no
                // table is selected and is overwritten below from each conf of a non-"UPDATE" fetch.
                if (TableNames != "")
                {
                    // This overwrites whatever "db_table" the request held. Save later replaces it
                    // with the list of chosen collections.
                    GroupingRequest["db_table"] = TableNames;
                    string json = JsonConvert.SerializeObject(GroupingRequest, Newtonsoft.Json.Formatting.Indented);

                    var response = await httpClient.PostAsync(TargetURL + "/get-column-details/", new StringContent(json, Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();
                    // A reply of JSON null gives a null list, and the Count below then throws into
                    // the catch.
                    this.ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
                    if (ConnectorList.Count > 0)
                    {
                        foreach (Dictionary<string, object> metadata in ConnectorList)
                        {
                            // With several metadata entries, the last one wins for the fields set
                            // below, and each entry's own id and collection go onto its cached
                            // rows.
                            string dataSourceId = metadata["id"].ToString();
                            JObject conf = JObject.Parse(metadata["conf"].ToString());
                            string tableName;
                            // Some stored confs name the table under "db_table" and others under
                            // "table". If both are absent, the indexer returns null and the
                            // ToString throws into the catch.
                            if (conf.ContainsKey("db_table"))
                                tableName = conf["db_table"].ToString();
                            else
                                tableName = conf["table"].ToString();

                            string collectionName = conf["collection"].ToString();
                            // "UPDATE" fetches leave the fields used by Add and Add All alone.
                            if (operationType != "UPDATE")
                            {
                                DataSourceID = dataSourceId;
                                TableName = tableName;
                                CollectionName = collectionName;
                            }

                            // "columninfo" must be present in every conf. Each element needs
                            // "name", "type" and "property", while "format" may be missing.
                            foreach (var columnInfo in conf["columninfo"])
                            {
                                string name = columnInfo["name"].ToString();
                                string type = columnInfo["type"].ToString();
                                string property = columnInfo["property"].ToString();
                                string format;
                                try
                                {
                                    // A missing "format" makes the indexer return null, so
                                    // ToString throws and the column is shown with format "none".
                                    format = columnInfo["format"].ToString();
                                }
                                catch { format = "none"; }
                                ListViewItem item = new ListViewItem(new string[] { name, type, property, format });
                                item.Name = name;
                                if (operationType != "UPDATE")
                                    this.listViewSourceColumnInfoList.Items.Add(item);

                                // Cache row layout: "table_column", column, type, property,
                                // format, datasource id, collection. For table "t1" and column
                                // "speed" the key is "t1_speed".
                                ListViewItem lstitem = new ListViewItem(new string[] {tableName+"_"+ item.SubItems[0].Text, item.SubItems[0].Text,item.SubItems[1].Text,item.SubItems[2].Text,item.SubItems[3].Text,dataSourceId,collectionName });
                                lstitem.Name = tableName + "_" + item.SubItems[0].Text;
                                // The key check stops repeated fetches of the same collection from
                                // adding duplicate cache rows.
                                if(!lstgroupListView.Items.ContainsKey(lstitem.Text))
                                lstgroupListView.Items.Add(lstitem);
                            }
                        }
                        // Success is reported even when a conf has no columns, as long as the
                        // reply list is not empty.
                        return "true";
                    }
                    else
                    {
                        MessageBox.Show("Not able to get metadata", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return "false";
                    }
                }
                else
                    return "false";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "false"; ;
            }
        }

        /// <summary>
        /// Fills the form from a stored grouping data source for editing. operationTypes becomes
        /// "UPDATE" before the first await, so a call made before the form loads stops
        /// Connector_Load from adding the default timestamp row. GroupingRequest must already hold
        /// whatever identifies the data source to get-metadata. Being async void, any error is
        /// reported only through the message box below.
        /// </summary>
        public async void metadata()
        {
            try
            {
            // This value stays in GroupingRequest["OperationType"], which is why save does not
            // switch it to "NEW".
            operationTypes = "UPDATE";
            TargetURL = targetUrl();
            GroupingRequest["OperationType"] = operationTypes;
            string json = JsonConvert.SerializeObject(GroupingRequest, Newtonsoft.Json.Formatting.Indented);

            var response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(json, Encoding.UTF8, "application/json"));
            var responseString = await response.Content.ReadAsStringAsync();
            this.ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

            Dictionary<string, object> evacuation = new Dictionary<string, object>();

            // With several entries in the reply, the controls end up showing the last one, while
            // chosen rows, filters and maps build up from all of them.
            foreach (Dictionary<string, object> metadata in ConnectorList)
            {
                textBoxClientIP.Text = metadata["clientip"].ToString();
                // When "data_in_interval" is missing, the frequency and tolerance boxes keep
                // whatever text they had. When it is "true", they are disabled and left blank, as
                // save then ignores them.
                if (metadata.ContainsKey("data_in_interval"))
                {
                    if(metadata["data_in_interval"].ToString().ToLower()=="true")
                    {
                        checkBoxDataInInterval.Checked = true;
                        textBoxFrequency.Enabled = false;
                        textBoxTolerance.Enabled = false;
                    }
                    else
                    {
                        // The stored key is spelled "tolerence", matching the key save writes.
                        textBoxFrequency.Text = metadata["frequency"].ToString();
                        textBoxTolerance.Text = metadata["tolerence"].ToString();
                    }
                }
                textBoxInterval.Text = metadata["interval"].ToString();
                // Setting SelectedItem raises the table-type handler. That sets MetadataType and
                // writes "Type-" into the collection box, and the next line overwrites it with the
                // stored name.
                comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                Dictionary<string,object> conf = JsonConvert.DeserializeObject<Dictionary<string, object>>(metadata["conf"].ToString());
                textBoxCollectionName.Text = conf["collection"].ToString();
                // Both pickers take the same parsed value as stored. The save path takes
                // the date from one picker and the time from the other, so together they rebuild
                // that value.
                DatePicker.Value = DateTime.Parse(metadata["startdatetime"].ToString());
                TimePicker.Value = DateTime.Parse(metadata["startdatetime"].ToString());
                // Kept for the update request. After an "UPDATED" reply, save sets it to the
                // current collection name.
                GroupingRequest["old_collection"] =conf["collection"].ToString();
                if(metadata.ContainsKey("evacuation"))
                {
                    GroupingRequest["evacuation"] = metadata["evacuation"];
                }
                // Round-tripping through JSON turns the parsed "columninfo" value into a list of
                // dictionaries, whatever JSON type it held after the first parse.
                List<Dictionary<string, object>> columnInfoList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(JsonConvert.SerializeObject(conf["columninfo"]));
               
                foreach (Dictionary<string, object> columnInfo in columnInfoList)
                {
                    string ColumnName = columnInfo["name"].ToString();
                    string OriginalColumnName = columnInfo["original_name"].ToString();
                    string ColumnType = columnInfo["type"].ToString();
                    string ColumnProperty = columnInfo["property"].ToString();
                    string DateTimeFormat = columnInfo["format"].ToString();
                    string DSId = columnInfo["datasource_id"].ToString();
                    string colName= columnInfo["collection_name"].ToString();
                    if (columnInfo.ContainsKey("filters"))
                    {
                        // "filters" arrives as a JSON value, and its text is parsed again as a
                        // list of dictionaries. Each keeps only "operator" and "values", and
                        // entries are appended, so a second call duplicates them.
                        List<Dictionary<string, object>> columnFilters = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(columnInfo["filters"].ToString());
                        
                        foreach(Dictionary<string,object> items in columnFilters)
                        {
                            Dictionary<string, object> filterItem = new Dictionary<string, object>();
                            filterItem["operator"] = items["operator"];
                            filterItem["values"] = items["values"];
                            if (!GroupingFilterItems.ContainsKey(ColumnName))
                                GroupingFilterItems.Add(ColumnName, new List<object>());
                            GroupingFilterItems[ColumnName].Add(filterItem); ;
                        }
                    }
                    // A stored map goes into groupItemDict under the column name, just as maps
                    // from the group dialog do, so save sends it back unchanged.
                    if (columnInfo.ContainsKey("map"))
                        groupItemDict[columnInfo["name"].ToString()] = columnInfo["map"];

                    // Chosen-row layout used throughout the form: name, original name, type,
                    // property, format, datasource id, collection. The seventh value has no column
                    // header, so it is stored but not displayed.
                    ListViewItem item = new ListViewItem(new string[] { ColumnName, OriginalColumnName, ColumnType,  ColumnProperty, DateTimeFormat,DSId,colName });
                    item.Name = ColumnName;
                    listViewUpdatedColumnInfoList.Items.Add(item);
                }
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // These run even after an error, so in edit mode the table type, collection name and
            // start date and time cannot be changed.
            comboBoxMedatataType.Enabled = false;
            textBoxCollectionName.Enabled = false;
            DatePicker.Enabled = false; 
            TimePicker.Enabled = false;
        }

        /// <summary>
        /// Applies the edit controls to every selected chosen row. A row is found by its original
        /// name and replaced in place with a rebuilt copy.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected rows' values are copied out first because the loop below replaces
                // list items, which changes SelectedItems while it is being read.
                List<Dictionary<string, string>> selectedColumns = new List<Dictionary<string, string>>();
                if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem item in listViewUpdatedColumnInfoList.SelectedItems)
                    {
                        Dictionary<string, string> column = new Dictionary<string, string>();
                        column["name"] = item.SubItems[0].Text;
                        column["original_name"] = item.SubItems[1].Text;
                        column["type"] = item.SubItems[2].Text;
                        column["property"] = item.SubItems[3].Text;
                        column["format"] = item.SubItems[4].Text;
                        column["dsid"] = item.SubItems[5].Text;
                        column["collection"] = item.SubItems[6].Text;
                        selectedColumns.Add(column);
                    }
                    foreach (Dictionary<string, string> column in selectedColumns)
                    {
                        // The match key is the original name as it was before this edit, since the
                        // edit may change original_name for grouping rows.
                        string cName1 = column["original_name"];

                        string columnName = column["name"];
                        string original_name = column["original_name"];
                        string columnType = column["type"];
                        string columnProperty = column["property"];
                        string columnFormat = column["format"];
                        string DSId = column["dsid"];
                        string colectionname = column["collection"];

                        if (comboBoxColumnDataType.SelectedIndex >= 0)
                            columnType = comboBoxColumnDataType.SelectedItem.ToString();

                        if (comboBoxColumnProperty.SelectedIndex >= 0)
                            columnProperty = comboBoxColumnProperty.SelectedItem.ToString();

                        // A format is built only when both a date and a time format are chosen,
                        // from the text before " > " in each. For example, "A > x" and "B > y"
                        // give "A B". Otherwise the row's format becomes "none", even if it had
                        // one.
                        if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                        {
                            string[] splitDate = comboBoxDateFormat.SelectedItem.ToString().Split(new string[] { " > " }, StringSplitOptions.None);
                            string[] splitTime = comboBoxTimeFormat.SelectedItem.ToString().Split(new string[] { " > " }, StringSplitOptions.None);
                            columnFormat = splitDate[0] + " " + splitTime[0];
                        }
                        else
                            columnFormat = "none";

                        // With several rows selected, a non-empty rename box gives each of them
                        // the same new name.
                        if (textColumnName.Text != "")
                            columnName = textColumnName.Text;

                        // Rows from the grouping collection, such as the default timestamp row and
                        // columns added by the group dialog, are forced to "sort". Their original
                        // name also follows the new name.
                        if (colectionname == "GROUPING")
                        {
                            columnProperty = "sort";
                            original_name = columnName;
                        }


                        ListViewItem newItem = new ListViewItem(new string[] { columnName,original_name, columnType,  columnProperty, columnFormat,DSId,colectionname });
                        newItem.Font = new Font("Ebrima", 9, FontStyle.Regular);
                        // Every row whose original name matches is replaced. RemoveAt then Insert
                        // at the same index keeps the count and order, so the loop index stays
                        // valid.
                        for (int counter = 0; counter < listViewUpdatedColumnInfoList.Items.Count; counter++)
                        {
                            if (cName1 == listViewUpdatedColumnInfoList.Items[counter].SubItems[1].Text)
                            {
                                listViewUpdatedColumnInfoList.Items.RemoveAt(counter);
                                listViewUpdatedColumnInfoList.Items.Insert(counter, (ListViewItem)newItem.Clone());
                                textColumnName.Text = "";
                            }
                        }
                    }
                }
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validates the form, builds the full grouping request from the chosen list and posts it
        /// to create-metadata while a loader window runs on the worker thread. The order of checks
        /// is: required fields, whole numbers, tolerance against frequency, group-by data source
        /// coverage, and then exactly one sort row plus at least one non-grouping row.
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {
            // When the data-in-interval box is checked, frequency and tolerance are not required.
            // When it is not, all five fields must be filled. The label colouring below then marks
            // each empty field red.
            if (comboBoxMedatataType.SelectedIndex == -1 || (!checkBoxDataInInterval.Checked && (textBoxFrequency.Text == "" || textBoxTolerance.Text == "")) || textBoxClientIP.Text == "" || textBoxInterval.Text=="")
            {
                if (comboBoxMedatataType.SelectedIndex == -1)
                    labelTableType.ForeColor = System.Drawing.Color.Red;
                else
                    labelTableType.ForeColor = System.Drawing.Color.Black;

                if (textBoxFrequency.Text == "")
                    labelFrequency.ForeColor = System.Drawing.Color.Red;
                else
                    labelFrequency.ForeColor = System.Drawing.Color.Black;

                if (textBoxClientIP.Text == "")
                    labelClientIP.ForeColor = System.Drawing.Color.Red;
                else
                    labelClientIP.ForeColor = System.Drawing.Color.Black;

                if (textBoxTolerance.Text == "")
                    labelTolarace.ForeColor = System.Drawing.Color.Red;
                else
                    labelTolarace.ForeColor = System.Drawing.Color.Black;

                if (textBoxInterval.Text == "")
                    interval.ForeColor = System.Drawing.Color.Red;
                else
                    interval.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                // isdata becomes true when a data source used by the chosen rows is missing from
                // the entry names of the group maps. Save is then refused.
                bool isdata = false;
                List<String> dsList = new List<string>();
                List<String> GroupList = new List<string>();
                foreach (ListViewItem Mainitem in listViewUpdatedColumnInfoList.Items)
                {
                    if(Mainitem.SubItems[6].Text.ToLower()!= "grouping")
                    {
                        if (!dsList.Contains(Mainitem.SubItems[5].Text)) 
                            dsList.Add(Mainitem.SubItems[5].Text);
                    }
                }
                // An entry exposes either Name or Key depending on the map's runtime type. A
                // failed dynamic lookup of Name throws, and Key is used instead.
                if (groupItemDict.Count > 0)
                {
                    foreach (var val in groupItemDict.Values)
                    {
                        foreach (var data in (dynamic)val)
                        {
                            // Read the Name, or else the Key, of each entry
                            string name = "";
                            try
                            {
                                name = data.Name;
                            }catch
                            {
                                name = data.Key;
                            }
                            if (!GroupList.Contains(name))
                                GroupList.Add(name);
                        }
                    }
                }
                // With no group maps at all, the coverage check is skipped and any set of data
                // sources passes.
                if (groupItemDict.Count > 0)
                {
                    foreach (string Dataitem in dsList)
                    {
                        if (!GroupList.Contains(Dataitem))
                        {
                            isdata = true;
                            break;
                        }
                    }
                }
                // The tolerance limit uses integer division. With frequency 9 the limit is 9/2 =
                // 4, so tolerance 4 passes and 5 is refused; with frequency 10, tolerance 5 passes
                // and 6 is refused.
                int toleranceValue = 0, frequencyValue = 0, intervalValue;
                if (!int.TryParse(textBoxInterval.Text, out intervalValue) || (!checkBoxDataInInterval.Checked && (!int.TryParse(Tolerance, out toleranceValue) || !int.TryParse(Frequency, out frequencyValue))))
                {
                    MessageBox.Show("Frequency, tolerance and interval must be whole numbers", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (!checkBoxDataInInterval.Checked && toleranceValue > frequencyValue / 2)
                {
                    MessageBox.Show("Tolerance must be less than half of frequency", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if(isdata)
                {
                    MessageBox.Show("Data sources are not matching in Group by.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // cnt counts rows whose property is exactly "sort". collectioncnt counts rows
                    // not from the "GROUPING" collection, and this comparison is case-sensitive.
                    int cnt = 0;
                    int collectioncnt = 0;
                    foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                    {
                        if (item.SubItems[3].Text == "sort")
                            cnt++;
                        if (item.SubItems[6].Text != "GROUPING")
                            collectioncnt++;
                    }
                    // The default timestamp row already holds "sort". Adding another sort column
                    // without clearing it gives cnt 2, and save is refused.
                    if (cnt == 1 && collectioncnt > 0)
                    {
                        // Save stays disabled while the request is in flight. It is enabled again
                        // once the request ends, whether a reply is handled or it fails.
                        buttonSave.Enabled = false;
                        // Each chosen row becomes one column_details entry. Filters and maps are
                        // matched by the row's current name.
                        List<Dictionary<string, object>> ColumnDetails = new List<Dictionary<string, object>>();
                        List<string> tablelist = new List<string>();
                        foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                        {
                            Dictionary<string, object> columnInfo = new Dictionary<string, object>();
                            columnInfo["name"] = item.SubItems[0].Text;
                            columnInfo["original_name"] = item.SubItems[1].Text;
                            columnInfo["type"] = item.SubItems[2].Text;
                            columnInfo["property"] = item.SubItems[3].Text;
                            columnInfo["format"] = item.SubItems[4].Text;
                            columnInfo["datasource_id"] = item.SubItems[5].Text;
                            columnInfo["collection_name"] = item.SubItems[6].Text;
                            if (GroupingFilterItems.ContainsKey(item.SubItems[0].Text))
                                columnInfo["filters"] = GroupingFilterItems[item.SubItems[0].Text];
                            ColumnDetails.Add(columnInfo);
                            // tablelist holds the distinct collection names of the chosen rows,
                            // "GROUPING" included. It is sent as both "database" and "db_table".
                            if(!tablelist.Contains(item.SubItems[6].Text))
                              tablelist.Add(item.SubItems[6].Text);
                            if (groupItemDict.ContainsKey(item.SubItems[0].Text))
                                columnInfo["map"] = groupItemDict[item.SubItems[0].Text];
                        }

                        // Connector_Load clears ExportRequest, so only evacuation settings stored
                        // there after this form loaded are copied in.
                        if (ds.ExportRequest.ContainsKey("dstype"))
                        {
                            if (ds.ExportRequest["dstype"].ToString() == "GROUPING")
                            {
                                GroupingRequest["evacuation"] = ds.ExportRequest["evacuation"];
                            }
                        }
                        // With data-in-interval set, any frequency and tolerance left from an
                        // earlier save or from loaded metadata are removed from the request.
                        if (checkBoxDataInInterval.Checked)
                        {
                            GroupingRequest["data_in_interval"] = true;
                            if (GroupingRequest.ContainsKey("frequency"))
                                GroupingRequest.Remove("frequency");
                            if (GroupingRequest.ContainsKey("tolerence"))
                                GroupingRequest.Remove("tolerence");
                        }
                        else
                        {
                            GroupingRequest["data_in_interval"] = false;
                            GroupingRequest["frequency"] = int.Parse(Frequency);
                            GroupingRequest["tolerence"] = int.Parse(Tolerance);
                        }
                        GroupingRequest["server_path"] = TargetHostName;
                        GroupingRequest["database"] = tablelist;
                        // The table name is the part after the first '-'. "Alarm-line1" gives
                        // "line1"; with no '-', IndexOf returns -1 and the whole name is used.
                        GroupingRequest["table"] = (Collection).Substring(Collection.IndexOf('-') + 1);
                        GroupingRequest["db_table"] = tablelist;
                        GroupingRequest["column_details"] = ColumnDetails;
                        GroupingRequest["metadata_type"] = MetadataType;
                        GroupingRequest["client_ip"] = ClientIP;
                        GroupingRequest["collection"] = Collection;
                        GroupingRequest["dstype"] = "GROUPING";
                        // Joins the date part of one picker and the time part of the other into
                        // "yyyy-MM-dd HH:mm:ss".
                        GroupingRequest["startdatetime"] = DatePicker.Value.ToString("yyyy-MM-dd")+ " "+TimePicker.Value.ToString("HH:mm:ss");
                        GroupingRequest["interval"] = int.Parse(textBoxInterval.Text);
                        // For a new data source, old_collection equals the new name. In edit mode
                        // it keeps the stored name set by metadata().
                        if (operationTypes != "UPDATE")
                        {
                            GroupingRequest["OperationType"] = "NEW";
                            GroupingRequest["old_collection"] = Collection;
                        }
                        string json = JsonConvert.SerializeObject(GroupingRequest, Newtonsoft.Json.Formatting.Indented);
                        if (!bw.IsBusy)
                            bw.RunWorkerAsync();
                        // Blocks the UI thread for one second after starting the worker and before
                        // the request is sent.
                        System.Threading.Thread.Sleep(1000);
                        try
                        {
                            var response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(json, Encoding.UTF8, "application/json"));
                            var responseString = await response.Content.ReadAsStringAsync();
                            // The loader may already be closed or disposed, so it is checked
                            // before Close. The close runs on the loader's own thread.
                            bw.CancelAsync();
                            closeLoader();
                            // The reply is read as a JSON string. A reply other than the three
                            // values below shows no message but still re-enables save, and a
                            // non-string reply throws into the catch.
                            string output = JsonConvert.DeserializeObject<String>(responseString);
                            if (output == "SUCCESS")
                            {
                                ds.LoadDataSources();
                                MessageBox.Show("Metadata added in MongoDB. You can import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (output == "EXIST")
                            {
                                MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (output == "UPDATED")
                            {
                                // After an update, the next save from this form refers to the
                                // collection under its current name.
                                GroupingRequest["old_collection"] = Collection;
                                ds.LoadDataSources();
                                MessageBox.Show("Metadata updated in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            buttonSave.Enabled = true;
                        }
                        catch (Exception e_60010)
                        {
                            //Close the loading UI if it is not closed
                            bw.CancelAsync();
                            closeLoader();
                            MessageBox.Show(e_60010.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            buttonSave.Enabled = true;
                        }
                    }
                    else
                    {
                        // Both problems may be reported at once, one message each.
                        if (cnt == 0)
                        {
                            MessageBox.Show("There must be atleast one sort column needed in list.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (cnt > 1)
                            MessageBox.Show("There are " + cnt + " sort columns in list, that must be only one", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if(collectioncnt<=0)
                            MessageBox.Show("There must be atleast one another collection needed in the list other than default column", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            
        }

        /// <summary>
        /// In new mode, picking another collection clears the source list, the combo choices and
        /// the name and frequency fields. In edit mode nothing is reset.
        /// </summary>
        private void comboBoxSQLTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (operationTypes != "UPDATE")
            {
                listViewSourceColumnInfoList.Items.Clear();
                // Setting the table-type index to -1 raises its handler, which ignores -1, so
                // MetadataType keeps its old value.
                if (comboBoxMedatataType.SelectedIndex != -1 || comboBoxColumnDataType.SelectedIndex != -1 || comboBoxColumnProperty .SelectedIndex != -1)
                {
                    comboBoxMedatataType.SelectedIndex = -1;
                    comboBoxColumnDataType.SelectedIndex = -1;
                    comboBoxColumnProperty.SelectedIndex = -1;
                }
                textBoxCollectionName.Text = "";
                textBoxFrequency.Text = "";
                textColumnName.Text = "";
            }
        }

        /// <summary>
        /// Prefixes the collection name with the type. Choosing "Alarm" writes "Alarm-", and save
        /// strips everything up to that first '-' to get the table name.
        /// </summary>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                // This replaces any name already typed, so the user finishes it after choosing the
                // type.
                textBoxCollectionName.Text = MetadataType + "-";
            }
        }

        /// <summary>
        /// Copies the selected source columns into the chosen list, skipping any whose
        /// "TableName_column" name is already there. Each column's property is checked against the
        /// chosen rows before it is added.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool isPresent = false;
            int count = this.listViewSourceColumnInfoList.SelectedItems.Count;
            if (count > 0)
            {
                foreach (ListViewItem item in this.listViewSourceColumnInfoList.SelectedItems)
                {
                    foreach (ListViewItem item1 in this.listViewUpdatedColumnInfoList.Items)
                    {
                        // The duplicate test uses the current TableName, so the same column name
                        // from another collection counts as new.
                        if (TableName + "_" + item.Text == item1.Text)
                        {
                            isPresent = true;
                            break;
                        }
                    }
                    if (!isPresent)
                    {
                        // DataSourceID and CollectionName come from the last "NEW" fetch, not from
                        // the row itself.
                        ListViewItem lvi = new ListViewItem(new string[] { TableName+"_"+item.SubItems[0].Text, item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text, DataSourceID,CollectionName });
                        int cd = 0;
                        foreach (ListViewItem item1 in listViewUpdatedColumnInfoList.Items)
                        {
                            // Only the first chosen row with the same non-"none" property prompts.
                            // For example, a source column with "sort" meets the default timestamp
                            // row. Yes clears the timestamp's property and adds the column with
                            // "sort"; No adds the column with "none".
                            if (item1.SubItems[3].Text == item.SubItems[2].Text && item.SubItems[2].Text!="none")
                            {
                                cd++;
                                DialogResult dialogResult = MessageBox.Show("Property " + item.SubItems[2].Text + " is already present for column "+item1.SubItems[1].Text+".\nDo you wants to set " + item1.SubItems[3].Text + " property for " + item.SubItems[0].Text + "?", common.BRAND_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                if (dialogResult == DialogResult.Yes)
                                {
                                    item1.SubItems[3].Text = "none";
                                    listViewUpdatedColumnInfoList.Items.Add(lvi);
                                    break;
                                }
                                else
                                {
                                    lvi.SubItems[3].Text = "none";
                                    listViewUpdatedColumnInfoList.Items.Add(lvi);
                                    break;
                                }
                            }
                        }
                        if(cd==0)
                            listViewUpdatedColumnInfoList.Items.Add(lvi);
                    }
                    // Reset per source column so one duplicate does not block the columns after
                    // it.
                    isPresent = false;
                }
            }
            textColumnName.Text = "";
        }

        /// <summary>
        /// Same as Add, but over every row now in the source list. When the search box has narrowed
        /// that list, only the matching columns are added.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool isPresent = false;
            // Each conflicting property prompts separately, so adding many columns can raise
            // several questions.
            foreach (ListViewItem item in this.listViewSourceColumnInfoList.Items)
            {
                foreach (ListViewItem updateditem in this.listViewUpdatedColumnInfoList.Items)
                {
                    if (TableName + "_" + item.Text == updateditem.Text)
                    {
                        isPresent = true;
                        break;
                    }
                }
                if (!isPresent)
                {
                    ListViewItem lvi = new ListViewItem(new string[] {TableName+"_"+item.SubItems[0].Text, item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text, DataSourceID, CollectionName });
                    int cd = 0;
                    foreach(ListViewItem it in listViewUpdatedColumnInfoList.Items)
                    {
                        if (it.SubItems[3].Text == item.SubItems[2].Text && item.SubItems[2].Text != "none")
                        {
                            cd++;
                            DialogResult dialogResult = MessageBox.Show("Property " + item.SubItems[2].Text + " is already present for column " + it.SubItems[1].Text + ".\nDo you wants to set " + it.SubItems[3].Text + " property for " + item.SubItems[0].Text + "?", common.BRAND_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (dialogResult == DialogResult.Yes)
                            {
                                it.SubItems[3].Text = "none";
                                listViewUpdatedColumnInfoList.Items.Add(lvi);
                                break;
                            }
                            else
                            {
                                lvi.SubItems[3].Text = "none";
                                listViewUpdatedColumnInfoList.Items.Add(lvi);
                                break;
                            }
                        }
                    }
                    if (cd == 0)
                        this.listViewUpdatedColumnInfoList.Items.Add(lvi);
                }
                isPresent = false;
            }
            textColumnName.Text = "";
        }

        /// <summary>
        /// Removes the selected chosen rows except sort rows. A row with filters whose data source
        /// appears as an entry in a group map asks for confirmation first.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            List<string> itemlist = new List<string>();
            foreach (ListViewItem item in this.listViewUpdatedColumnInfoList.SelectedItems)
            {
                // The names are collected before anything is removed, so later removals do not
                // disturb the selection being read.
                if (!item.SubItems[3].ToString().Contains("sort"))
                    itemlist.Add(item.SubItems[0].Text);
            }
            foreach(string item in itemlist)
            {
                // Every row with the collected name is considered, so rows sharing a name are
                // removed together unless the prompt is declined.
                for(int i=0;i< this.listViewUpdatedColumnInfoList.Items.Count;i++)
                {
                    bool hasFilters = false;
                    if (listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text == item)
                    {
                        // Without filters for this name, the group maps are not searched and the
                        // row is removed directly.
                        if (GroupingFilterItems.ContainsKey(item))
                        {
                            foreach (var x in groupItemDict)
                            {
                                foreach (var data in (dynamic)x.Value)
                                {
                                    // Read the Name, or else the Key, of each entry
                                    string name = "";
                                    try
                                    {
                                        name = data.Name;
                                    }
                                    catch
                                    {
                                        name = data.Key;
                                    }
                                    // Group map entries are compared with the row's datasource id,
                                    // not with its column name.
                                    if (name == listViewUpdatedColumnInfoList.Items[i].SubItems[5].Text)
                                    {
                                        DialogResult rslt = MessageBox.Show("Condition filters are available for " + item + ".\nDo Really want to remove this column?\nIf Yes pressed filters are also will get removed.", common.BRAND_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                        if (rslt == DialogResult.Yes)
                                        {
                                            listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                                            hasFilters = true;
                                            break;
                                        }
                                        else
                                        {
                                            hasFilters = true;
                                            break;
                                        }
                                    }
                                }
                                if (hasFilters)
                                    break;
                            }
                        }
                        // Answering No also sets hasFilters, which is what keeps the row in place.
                        if (!hasFilters)
                            listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                    }
                }
            }
            textColumnName.Text = "";
        }

        /// <summary>
        /// Prepares the combos and the chosen list when the form opens. This needs ds and
        /// GroupingRequest["collectionlist"] to be set; without the key the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private void Connector_Load(object sender, EventArgs e)
        {
            // Clears evacuation settings left by earlier dialogs, so save sees only ones set while
            // this form is open.
            ds.ExportRequest.Clear();
            TargetURL = targetUrl();
            // Binding a data source selects its first item, so each combo is reset to -1 so that
            // edits start with nothing chosen.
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

            // In edit mode, metadata() has already set the pickers and rows. A new data source
            // starts at the current time with the built-in "Group-Timestamp" sort row.
            if (operationTypes != "UPDATE")
            {
                DatePicker.Value = TimePicker.Value = DateTime.Now;
                ListViewItem lvi = new ListViewItem(new string[] { "Group-Timestamp", "Group-Timestamp", "time", "sort", "none", "none","GROUPING" });
                listViewUpdatedColumnInfoList.Items.Add(lvi);
            }
            // The collection list is read dynamically, and each element must cast to string.
            foreach (var collection in (dynamic)GroupingRequest["collectionlist"])
            {
                comboBoxSQLTables.Items.Add((string)collection);
               
            }
            comboBoxSQLTables.DropDownStyle = ComboBoxStyle.DropDownList;
            GroupingRequest["dstype"] = "GROUPING";
        }

        /// <summary>
        /// Puts the first selected row's name into the rename box, so Update keeps that name unless
        /// the box is edited.
        /// </summary>
        private void listViewUpdatedColumnInfoList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(listViewUpdatedColumnInfoList.SelectedItems.Count>0)
                textColumnName.Text = listViewUpdatedColumnInfoList.SelectedItems[0].Text;
        }

        /// <summary>
        /// Resets the chosen list to the single default timestamp row. When any filters exist, it
        /// asks first, and declining leaves the list unchanged.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            if (GroupingFilterItems.Count > 0)
            {
                DialogResult dialogResult = MessageBox.Show("Condition filters are available.\nDo Really want to remove this column?\nIf Yes pressed filters are also will get removed.", common.BRAND_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (dialogResult == DialogResult.Yes)
                {
                    listViewUpdatedColumnInfoList.Items.Clear();
                    ListViewItem lvi = new ListViewItem(new string[] { "Group-Timestamp", "Group-Timestamp", "time", "sort", "none", "none", "GROUPING" });
                    listViewUpdatedColumnInfoList.Items.Add(lvi);
                    textColumnName.Text = "";
                }
            }
            else
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                ListViewItem lvi = new ListViewItem(new string[] { "Group-Timestamp", "Group-Timestamp", "time", "sort", "none", "none", "GROUPING" });
                listViewUpdatedColumnInfoList.Items.Add(lvi);
                textColumnName.Text = "";
            }

        }

        /// <summary>
        /// Rebuilds the visible source list from the hidden master copy. It keeps names containing
        /// the search text, ignoring case, and shows all columns when the text is blank.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxSearch.Text.Trim() != "")
                {
                    int count = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem item in listView.Items)
                    {
                        if (item.SubItems[0].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                        {
                            // Clones are inserted so the master copy keeps its own items for the
                            // next search.
                            listViewSourceColumnInfoList.Items.Insert(count, (ListViewItem)item.Clone());
                            count++;
                        }
                    }
                }
                else
                {

                    int count = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem item in listView.Items)
                    {
                        listViewSourceColumnInfoList.Items.Insert(count, (ListViewItem)item.Clone());
                        count++;
                    }
                }
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the filter dialog for the non-time chosen columns, keyed by name with their type,
        /// together with their existing filter lists.
        /// </summary>
        private void linkLabelAddFilter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           Grouping_Filter gpf=new Grouping_Filter(this);
            if (listViewUpdatedColumnInfoList.Items.Count > 0)
            {
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                {
                    if (item.SubItems[2].Text != "time")
                    {
                        if(GroupingFilterItems.ContainsKey(item.SubItems[0].Text))
                            gpf.GroupingFilterItems[item.SubItems[0].Text]= GroupingFilterItems[item.SubItems[0].Text];
                        // The filter lists are handed over as the same List objects held in
                        // GroupingFilterItems, not as copies.
                        gpf.ColumnList[item.SubItems[0].Text] = item.SubItems[2].Text;
                    }
                }
            }
            // With only time columns chosen, no dialog opens.
            if (gpf.ColumnList.Count > 0)
                gpf.ShowDialog();
        }

        /// <summary>
        /// Builds one entry per non-grouping collection among the chosen rows: a dictionary from
        /// column type to the names of that collection's columns, taken from the cache. It opens
        /// the group dialog after fetching any collection's columns in "UPDATE" mode, which leaves
        /// the source list and the Add fields untouched.
        /// </summary>
        private async void linkLabelgroups_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Grouping_GroupColumns ggc = new Grouping_GroupColumns(this);
            foreach (ListViewItem Mainitem in listViewUpdatedColumnInfoList.Items)
            {
                Dictionary<string,List<object>> groupItem = new Dictionary<string,List<object>>();
                if (Mainitem.SubItems[6].Text.ToLower() != "grouping")
                {
                    // The cache is keyed "table_column", so this test uses the collection name as
                    // a key. When no cache row has that key, the columns are fetched again;
                    // repeated rows are kept out by the key check in Get_Column_Info.
                    if(!lstgroupListView.Items.ContainsKey(Mainitem.SubItems[6].Text))
                    {
                        string result = await Get_Column_Info(Mainitem.SubItems[6].Text, "UPDATE");
                    }
                    // Cache rows are matched by their collection value. For example, columns "a"
                    // (int) and "b" (int) give {"int": ["a", "b"]}.
                    foreach (ListViewItem item in lstgroupListView.Items)
                    {
                        if (Mainitem.SubItems[6].Text == item.SubItems[6].Text)
                        {
                            if (item.SubItems[6].Text.ToLower() != "grouping")
                            {
                                if(!groupItem.ContainsKey(item.SubItems[2].Text))
                                    groupItem.Add(item.SubItems[2].Text,new List<object>());
                                groupItem[item.SubItems[2].Text].Add(item.SubItems[1].Text);
                            }
                        }
                    }
                    // Only the first chosen row of a collection adds its type dictionary. Later
                    // rows from the same collection leave the list as it is.
                    if(!ggc.groupDict.ContainsKey(Mainitem.SubItems[6].Text))
                        ggc.groupDict.Add(Mainitem.SubItems[6].Text, new List<object>());
                    if(ggc.groupDict[Mainitem.SubItems[6].Text].Count==0)
                       ggc.groupDict[Mainitem.SubItems[6].Text].Add(groupItem);
                    // Records the datasource id of the first chosen row seen for each collection.
                    if (!DataSourceList.ContainsKey(Mainitem.SubItems[6].Text))
                        DataSourceList[Mainitem.SubItems[6].Text] = Mainitem.SubItems[5].Text;
                }
            }
            if (ggc.groupDict.Count > 0)
                ggc.ShowDialog();
        }

        /// <summary>
        /// Builds the connector base URL from TargetHostName and PortNumber and also stores it in
        /// TargetURL, which the request methods append their endpoint paths to.
        /// </summary>
        public string targetUrl()
        {
             return  TargetURL = "http://" + TargetHostName + ":" + PortNumber + "/connector/grouping";
        }

        private CheckBox checkBoxDataInInterval;
        /// <summary>
        /// Opens the evacuation dialog with the names of the time-typed chosen rows, the data
        /// source type, the operation type and any stored evacuation settings. The designer creates
        /// this link hidden.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExportImport_Evacuation ee = new ExportImport_Evacuation(ds);
            foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
            {
                if (item.SubItems[2].Text == "time")
                {
                    ee.timekey.Add(item.SubItems[0].Text);
                }
            }
            ee.Request["dstype"] = GroupingRequest["dstype"];
            ee.Request["operationtype"] = operationTypes;
            if(GroupingRequest.ContainsKey("evacuation"))
                ee.Request["evacuation"] = GroupingRequest["evacuation"];
            
            ee.ShowDialog();
        }

        /// <summary>
        /// Removes the chosen rows whose name equals columnName. It is the counterpart of
        /// addGroupColumnInList.
        /// </summary>
        public void removeGroupColumnFromList(string columnName)
        {
            foreach(ListViewItem item in listViewUpdatedColumnInfoList.Items)
            {
                if(item.SubItems[0].Text==columnName)
                {
                    listViewUpdatedColumnInfoList.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Adds a grouping-collection row for a group column, and stores its map under the column
        /// name. The dictionary must hold "name", "type" and "map"; a missing key throws into the
        /// message box below.
        /// </summary>
        public void addGroupColumnInList(Dictionary<string,object> item)
        {
            try
            {
                ListViewItem lvi = new ListViewItem(new string[] {item["name"].ToString(), item["name"].ToString(), item["type"].ToString(), "none", "none", "none", "GROUPING" });
                bool isPresent = false;
                foreach (ListViewItem item1 in listViewUpdatedColumnInfoList.Items)
                {
                    if (item1.SubItems[0].Text == item["name"].ToString())
                    {
                        isPresent = true;
                        break;
                    }
                }
                if (!isPresent)
                    listViewUpdatedColumnInfoList.Items.Add(lvi);
                // The map is stored or replaced even when a row of that name already exists, so a
                // repeat call updates the map without adding a row.
                groupItemDict[item["name"].ToString()] = item["map"];
                listViewUpdatedColumnInfoList.Refresh();
                
            }
            catch(Exception e_60010)
            {
                MessageBox.Show( e_60010.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Frequency and tolerance are only meaningful when the box is unchecked. Save skips their
        /// checks and sends neither while it is checked.
        /// </summary>
        private void checkBoxDataInInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxDataInInterval.Checked)
            {
                textBoxFrequency.Enabled = false;
                textBoxTolerance.Enabled = false;
            }
            else
            {
                textBoxFrequency.Enabled = true;
                textBoxTolerance.Enabled = true;
            }
        }
    }
}
