/*
 * Fetches columns of a SQL table through a local HTTP connector service, lets the user map them,
 * and saves the mapping as metadata. On load the form requests the table list. Choosing a table
 * and clicking Get Columns fills the source list; calling SQLTable with "UPDATE" also loads the
 * saved metadata into the target list. The user copies columns between the two list views, edits
 * type, property and format, and Save posts the result to create-metadata, then one request per
 * recipe parameter. SQLDBRequest is the dictionary every step reads and writes, and operationTypes
 * decides whether a table change clears the form and whether the table list is loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace BelmeTor
{
    public partial class WinccConnector_ElleTec : Form
    {
        #region Variables
        /// <summary>
        /// Owner passed to the constructor. Its ExportRequest is cleared on load and read on save,
        /// and its LoadDataSources is called after a successful save.
        /// </summary>
        private BelmeTor ds = null;
        public string strDateTimeFormat;
        public string TargetURL;
        public string MetadataType;
        public string SQLTableName;
        /// <summary>
        /// One static client is shared by every instance of this form, so all requests reuse the
        /// same connection handling.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// Request body reused by every call. The table-list, column, metadata and save requests
        /// each serialize the whole dictionary, so keys set by one step (db_table, OperationType,
        /// old_collection, recipe keys, evacuation) travel in every later request.
        /// </summary>
        public Dictionary<string, Object> SQLDBRequest = new Dictionary<string, Object>();
        /// <summary>
        /// Records returned by get-metadata; each one fills the form fields in metadata().
        /// </summary>
        public List<Dictionary<string, Object>> ConnectorList = new List<Dictionary<string, Object>>();
        /// <summary>
        /// One entry per column name edited with UPDATE; a newer edit of the same name replaces the
        /// older entry before being appended.
        /// </summary>
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// Names of columns removed from the target list. Adding a column back takes one occurrence
        /// of its name out again.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();
        /// <summary>
        /// "NEW" or "UPDATE" as last passed to SQLTable, empty before that. If SQLTable is called
        /// with "UPDATE" before the form loads, Connector_Load skips fetching the table list and
        /// table changes no longer clear the form.
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// Never added to Controls; it keeps a full copy of the fetched source rows so the search
        /// box can rebuild the visible source list after filtering.
        /// </summary>
        public ListView listView = new ListView();
        /// <summary>
        /// Reads and writes the interval text box, whose KeyPress handler limits typed input to
        /// digits and '.'.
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
        #endregion

        #region constructor and methods
        /// <summary>
        /// The icon file next to the executable replaces the designer icon when it loads; any
        /// failure leaves the designer icon in place.
        /// </summary>
        public WinccConnector_ElleTec(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            ds = d;
        }
        /// <summary>
        /// Drops any typed key that is not a control character, a digit or '.', so "1.5" can be
        /// typed while "a" is ignored; control keys stay allowed so editing still works.
        /// </summary>
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) //Allow control lik ebackspace
          && !char.IsDigit(e.KeyChar) //Allow anydigit
            && !(e.KeyChar == '.')) //Allow '.'
            {
                e.Handled = true; //Default is false, we handle unwanted input now
            }
        }
        /// <summary>
        /// The source list is emptied before each fetch. With no table selected nothing is
        /// requested and only the SQLTableName field is reset.
        /// </summary>
        private void linkLabelGetColumns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            listViewSourceColumnInfoList.Items.Clear();
            if (comboBoxSQLTables.SelectedIndex >= 0)
            {
                this.SQLTable(comboBoxSQLTables.SelectedItem.ToString(),"NEW");
            }
            else
                SQLTableName = "";
        }
        /// <summary>
        /// Appends a synthetic Timestamp row typed "time" with property "sort" and format "none" to
        /// the source list. SQLTable adds it for every table not named "Alarm", giving those tables
        /// a ready sort column.
        /// </summary>
        public void Date_time()
        {
            string name = "", type = "", property = "", format = "";
            name = "Timestamp";
            type = "time";
            property = "sort";
            format = "none";

            ListViewItem item = new ListViewItem(new string[] { name, type, property, format });
            listViewSourceColumnInfoList.Items.Add(item);
        }
        /// <summary>
        /// Runs as async void, so callers continue at its first await and the list updates happen
        /// later on the UI thread. An empty table name does nothing and shows no message.
        /// </summary>
        public async void SQLTable(string SQLTableName,string operationType)
        {
            // Set before the combo selection below, so the SelectedIndexChanged it raises sees
            // "UPDATE" and does not clear the form.
            operationTypes = operationType;
            TargetURL = targetUrl();
            if (SQLTableName != "")
            {


                SQLDBRequest["db_table"] = SQLTableName;

                // For an update the table is added and locked in the combo, and the saved metadata
                // is requested alongside the column fetch.
                if (operationType == "UPDATE")
                {
                    comboBoxSQLTables.Items.Add(SQLTableName);
                    comboBoxSQLTables.SelectedItem = SQLTableName;
                    comboBoxSQLTables.Enabled = false;
                    // Not awaited. metadata serializes SQLDBRequest before its first await, so its
                    // request carries db_table but not the OperationType set next; its
                    // continuation later writes old_collection, recipe keys and evacuation into
                    // the same dictionary.
                    metadata(SQLDBRequest);
                }
                

                SQLDBRequest["OperationType"] = operationType;

                string content = JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented);
                List<Dictionary<string, string>> column_list = new List<Dictionary<string, string>>();
                try
                {
                    // The service must answer with a JSON array of objects that each carry name,
                    // type, property and format; the indexer lookups below throw when a key is
                    // absent.
                    var response = await httpClient.PostAsync(TargetURL + "/get-column-details/", new StringContent(content, Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();
                    column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(responseString);
                }
                catch (Exception)
                {
                    // An unreachable service leaves the list empty, which is reported below.
                }

                // The hidden copy is emptied here but refilled only when the combo has a
                // selection, so a fetch without one leaves the search box with no rows to restore.
                listView.Items.Clear();
                if (column_list.Count > 0)
                {



                    foreach (Dictionary<string, string> columnInfo in column_list)
                    {
                        string name = columnInfo["name"];
                        string type = columnInfo["type"];
                        string property = columnInfo["property"];
                        string format = columnInfo["format"];
                        ListViewItem item = new ListViewItem(new string[] { name, type, property, format });



                        listViewSourceColumnInfoList.Items.Add(item);

                        
                    }
                    // The check compares the table name, not the chosen table type.
                    if(SQLTableName!="Alarm")
                        Date_time();

                    // The search box suggests every source column name, including the Timestamp
                    // row added just above.
                    AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
                    textBoxSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;

                    if (comboBoxSQLTables.SelectedIndex >= 0)
                    {
                        foreach (ListViewItem i in listViewSourceColumnInfoList.Items)
                        {
                            // Inserting at each item's index keeps the copy in the same order.
                            // Items are cloned because a ListViewItem can belong to only one
                            // ListView at a time.
                            listView.Items.Insert(i.Index, (ListViewItem)i.Clone());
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
        /// Posts the shared request to get-metadata and fills the form from each returned record.
        /// With several records, later ones overwrite the text fields and append more target rows.
        /// A failed request returns before the recipe tag list is rebuilt.
        /// </summary>
        public async void metadata(Dictionary<string, Object> SQLDBRequest)
        {

            TargetURL = targetUrl();
            string content = JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented);
            try
            {
                var response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                var responseString = await response.Content.ReadAsStringAsync();
                ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, Object>>>(responseString);
            }
            catch (Exception)
            {
                // An unreachable service leaves the fields empty.
                return;
            }

            foreach (Dictionary<string, Object> metadata in ConnectorList)
            {
                textBoxClientIP.Text = metadata["clientip"].ToString();
                textBoxFrequency.Text = metadata["frequency"].ToString();
                // Selecting the type raises comboBoxMedatataType_SelectedIndexChanged, which
                // writes "<type>-<table>" into the collection box; the assignment below then
                // replaces it with the saved name, so this order must stay.
                comboBoxMedatataType.SelectedItem = metadata["type"].ToString();

                // The conf value is itself a JSON string and must contain collection and
                // columninfo.
                JObject conf = JObject.Parse(metadata["conf"].ToString());

                textBoxCollectionName.Text = conf["collection"].ToString();
                // Keeps the saved collection name so a later save can point the service at the
                // stored record even after the user renames the collection.
                SQLDBRequest["old_collection"] = conf["collection"].ToString();

                if(conf.ContainsKey("recipe_tag"))
                   SQLDBRequest["recipe_tag"] = comboBoxRecipeTagName.Text = conf["recipe_tag"].ToString();

                if (conf.ContainsKey("recipe_parameters"))
                    SQLDBRequest["recipe_parameters"] = conf["recipe_parameters"];

                // The box is checked only when both recipe keys are present in SQLDBRequest, which
                // may still hold keys from an earlier record or an earlier call.
                if (SQLDBRequest.ContainsKey("recipe_parameters") && SQLDBRequest.ContainsKey("recipe_tag"))
                    checkBoxRecipeInfo.Checked = true;
                else
                    checkBoxRecipeInfo.Checked = false;

                if (metadata.ContainsKey("evacuation"))
                {
                    // Kept in the request so the save and the evacuation dialog both carry the
                    // loaded evacuation settings.
                    SQLDBRequest["evacuation"] = metadata["evacuation"];
                }
                foreach (JToken columnInfo in conf["columninfo"])
                {
                    string name = columnInfo["name"].ToString();
                    string type = columnInfo["type"].ToString();
                    string property = columnInfo["property"].ToString();
                    string format = columnInfo["format"].ToString();

                    ListViewItem item = new ListViewItem(new string[] { name, type, property, format });
                    listViewUpdatedColumnInfoList.Items.Add(item);
                }
            }
            // Rebuilds the recipe tag choices from the target rows just loaded.
            fillCombobox();
        }
        #endregion
        #region events

        /// <summary>
        /// Applies the chosen type, property and format to every selected target row. The selected
        /// rows are first copied into dictionaries so the list can be changed while they are
        /// processed. A type or property is changed only when its combo has a selection, but the
        /// format is always rewritten.
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            string Key, Value, Property, Format;
            List<Dictionary<string, string>> disp = new List<Dictionary<string, string>>();
            if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem o in listViewUpdatedColumnInfoList.SelectedItems)
                {
                    Dictionary<string, string> a = new Dictionary<string, string>();
                    a["name"] = o.SubItems[0].Text;
                    a["type"] = o.SubItems[1].Text;
                    a["property"] = o.SubItems[2].Text;
                    a["format"] = o.SubItems[3].Text;
                    disp.Add(a);
                }
                foreach (Dictionary<string, string> element in disp)
                {
                    Key = element["name"];
                    Value = element["type"];
                    Property = element["property"];
                    Format = element["format"];


                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        Value = comboBoxColumnDataType.SelectedItem.ToString();
                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        Property = comboBoxColumnProperty.SelectedItem.ToString();
                    ListViewItem item;
                    // Both combos must have a selection; each item is split at " > " and the first
                    // parts are joined with a space, so items "D > x" and "T > y" give "D T".
                    // Otherwise the format falls back to "none", even if the row had one.
                    if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                    {
                        string[] date = comboBoxDateFormat.SelectedItem.ToString().Split(new string[] { " > " }, StringSplitOptions.None);
                        string[] time = comboBoxTimeFormat.SelectedItem.ToString().Split(new string[] { " > " }, StringSplitOptions.None);
                        Format = date[0] + " " + time[0];
                    }
                    else
                    {
                        Format = "none";
                    }
                    item = new ListViewItem(new string[] { Key, Value, Property, Format });
                   

                        // Same font as the designer uses for the list.
                        item.Font = new System.Drawing.Font("Ebrima", 9.00F, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));

                    // Rows are matched by name (the item text is the first sub-item) and replaced
                    // at the same index, so the row keeps its position.
                    for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                    {
                        if (listViewUpdatedColumnInfoList.Items[i].Text == item.Text)
                        {
                            listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                            listViewUpdatedColumnInfoList.Items.Insert(i, (ListViewItem)item.Clone());
                            Dictionary<string, string> a = new Dictionary<string, string>();
                            a["name"] = item.SubItems[0].Text;
                            a["type"] = item.SubItems[1].Text;
                            a["property"] = item.SubItems[2].Text;
                            a["format"] = item.SubItems[3].Text;
                            // Breaks right after the Remove, because changing a list while a
                            // foreach walks it would throw on the next step.
                            foreach (Dictionary<string, string> line in GroupingUpdate)
                            {
                                if (line["name"].ToString() == item.SubItems[0].Text)
                                {
                                    GroupingUpdate.Remove(line);
                                    break;
                                }
                            }
                            GroupingUpdate.Add(a);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Validates the inputs, requires exactly one sort column, posts the assembled request to
        /// create-metadata and reports the string the service returns.
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {

            {
                // The recipe tag is required only while Recipe Info is checked.
                if (comboBoxMedatataType.SelectedIndex == -1 || textBoxFrequency.Text == "" || textBoxClientIP.Text == ""||(checkBoxRecipeInfo.Checked&&comboBoxRecipeTagName.Text =="") )
                {

                    if (comboBoxMedatataType.SelectedIndex == -1)
                    {
                        MetadataType = "";
                        labelTableType.ForeColor = Color.Red;
                    }
                    else
                        labelTableType.ForeColor = Color.Black;

                    // Each failing field turns its label red and each passing field turns it
                    // black; nothing is sent on this path.
                    if (textBoxFrequency.Text == "")
                        labelFrequency.ForeColor = Color.Red;
                    else
                    {
                        Frequency = this.textBoxFrequency.Text;
                        labelFrequency.ForeColor = Color.Black;
                    }

                    if (textBoxClientIP.Text == "")
                        labelClientIP.ForeColor = Color.Red;
                    else
                    {
                        ClientIP = this.textBoxClientIP.Text;
                        labelClientIP.ForeColor = Color.Black;
                    }
                    // This label turns red whenever the tag is empty, whether or not the box is
                    // checked.
                    if (comboBoxRecipeTagName.Text == "")
                        labelRecipeTagName.ForeColor = Color.Red;
                    else
                        labelRecipeTagName.ForeColor = Color.Black;
                }
                else
                {
                    // Counts target rows whose property is "sort". Exactly one is required: zero
                    // gives the "atleast one" warning, two gives "There are 2 sort columns...".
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
                        // Disabled while the request is in flight so a second click cannot send it
                        // again; re-enabled after the reply is handled.
                        buttonSave.Enabled = false;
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

                        // ds.ExportRequest was cleared on load, so only entries written into it
                        // since then can supply evacuation settings here.
                        if (ds.ExportRequest.ContainsKey("dstype"))
                        {
                            if (ds.ExportRequest["dstype"].ToString() == "WINCC-SQL")
                            {
                                SQLDBRequest["evacuation"] = ds.ExportRequest["evacuation"];
                            }
                        }

                        // Takes the text after the first '-': "Batch-Line1" gives "Line1". With no
                        // '-', IndexOf returns -1 and the whole name is kept.
                        SQLDBRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1);

                        SQLDBRequest["column_details"] = ColumnDetails;
                        SQLDBRequest["metadata_type"] = MetadataType;
                        SQLDBRequest["client_ip"] = ClientIP;
                        SQLDBRequest["frequency"] = Frequency;
                        SQLDBRequest["collection"] = Collection;
                        SQLDBRequest["dstype"] = "WINCC-SQL";

                        // A new datasource uses its own name as old_collection; an update keeps
                        // the value metadata() loaded so the service can find the stored record.
                        if (operationTypes == "NEW")
                            SQLDBRequest["old_collection"] = Collection;
                        

                        SQLDBRequest["groupingupdate"] = GroupingUpdate;
                        SQLDBRequest["groupingdelete"] = GroupingDelete;

                        // Unchecking drops recipe_parameters, so no per-recipe requests follow; a
                        // recipe_tag loaded earlier stays in the request.
                        if (!checkBoxRecipeInfo.Checked)
                        {
                            if (SQLDBRequest.ContainsKey("recipe_parameters"))
                                SQLDBRequest.Remove("recipe_parameters");
                        }
                        else
                            SQLDBRequest["recipe_tag"] = comboBoxRecipeTagName.Text;




                        string content = JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented);
                        var response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The reply is a JSON string. SUCCESS, EXIST and UPDATED each show a
                        // message, and any other value shows nothing.
                        string output = JsonConvert.DeserializeObject<string>(responseString);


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
                            // After an update the new name becomes old_collection, so the next
                            // save targets the record under its current name.
                            SQLDBRequest["old_collection"] = Collection;
                            ds.LoadDataSources();
                            MessageBox.Show("Metadata updated in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }


                        // Not awaited, so the button is re-enabled while the recipe requests may
                        // still be running.
                        if ((output == "SUCCESS" || output == "UPDATED" || output == "EXIST")&& SQLDBRequest.ContainsKey("recipe_parameters"))
                            recipe_collection(SQLDBRequest);


                        buttonSave.Enabled = true;
                    }
                    else
                    {
                        if (cnt == 0)
                        {
                            MessageBox.Show("There must be atleast one sort column present in list.", BelmeTor.BRAND_NAME_REG, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (cnt > 1)
                            MessageBox.Show("There are " + cnt + " sort columns in list, that must be only one", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

        }

        /// <summary>
        /// Sends one create-metadata request per recipe parameter entry. Each uses a copy of the
        /// main request with evacuation and the recipe keys removed and dstype replaced. Any
        /// exception shows its message and stops the remaining entries.
        /// </summary>
        public async void recipe_collection(Dictionary<string, Object> MetadataRequest)
        {
            try
            {
                // Copying the dictionary means keys removed here stay in the caller's dictionary;
                // values such as column_details are still the same objects.
                Dictionary<string, Object> recipeRequest = new Dictionary<string, Object>(MetadataRequest);
                bool conv = false;
                if (recipeRequest.ContainsKey("evacuation"))
                    recipeRequest.Remove("evacuation");

                if (recipeRequest.ContainsKey("dstype"))
                    recipeRequest["dstype"] = "ElleTec Custom";

                if (recipeRequest.ContainsKey("recipe_parameters"))
                    recipeRequest.Remove("recipe_parameters");

                if (recipeRequest.ContainsKey("recipe_tag"))
                    recipeRequest.Remove("recipe_tag");

                List<Dictionary<string, Object>> RecipeParameterList = new List<Dictionary<string, Object>>();
                // Values loaded by metadata() are JSON tokens whose ToString is JSON text, which
                // parses (conv true). A List's ToString is its type name, which fails to parse, so
                // the catch casts the value instead (conv false).
                try
                {
                     RecipeParameterList = JsonConvert.DeserializeObject<List<Dictionary<string, Object>>>(MetadataRequest["recipe_parameters"].ToString());
                    conv = true;
                }
                catch
                {
                    RecipeParameterList = (List<Dictionary<string, Object>>)MetadataRequest["recipe_parameters"];
                    conv = false;
                }
                List<Dictionary<string, Object>> recipe_list = new List<Dictionary<string, Object>>();
                foreach (Dictionary<string, Object> recipe_info in RecipeParameterList)
                {
                    // Entry names are split at the first '-': "Batch-Recipe1" gives table and
                    // db_table "Recipe1" and metadata_type "Batch". A name with no '-' makes the
                    // Substring below throw, which the outer catch reports.
                    recipeRequest["table"] = recipeRequest["db_table"] =  recipe_info["name"].ToString().Substring(recipe_info["name"].ToString().IndexOf('-') + 1);
                    recipeRequest["metadata_type"] = recipe_info["name"].ToString().Substring(0 , recipe_info["name"].ToString().IndexOf('-'));
                    recipeRequest["collection"] = recipe_info["name"];
                    // Entries parsed from JSON always use their current name. Entries from a list
                    // use old_name when they have one, so a renamed entry still points at its
                    // previous collection.
                    if ( !recipe_info.ContainsKey("old_name") || conv) 
                        recipeRequest["old_collection"] = recipe_info["name"];
                    else
                        recipeRequest["old_collection"] = recipe_info["old_name"];

                    string content = JsonConvert.SerializeObject(recipeRequest, Formatting.Indented);

                    
                    var response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                    var responseString = await response.Content.ReadAsStringAsync();
                    string output = JsonConvert.DeserializeObject<string>(responseString);


                    if (output == "SUCCESS")
                    {
                        // After a successful create or update the current name becomes old_name,
                        // so the next save treats the entry as existing under that name.
                        recipe_info["old_name"] = recipe_info["name"];
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata added in MongoDB. You can import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "EXIST")
                    {
                        MessageBox.Show(recipeRequest["collection"].ToString()+" already in MongoDB. You cannot import the data now!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "UPDATED")
                    {
                        recipe_info["old_name"] = recipe_info["name"];
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata updated in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                        MessageBox.Show("Error while creating Metadata.", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);


                    // Every entry is kept, whatever the reply was.
                    recipe_list.Add(recipe_info);

                    // Waits one second before the next request.
                    System.Threading.Thread.Sleep(1000);
                }
                // Writes back to the form's field as a List, so the next call takes the cast path
                // (conv false) and starts using old_name.
                SQLDBRequest["recipe_parameters"] = recipe_list;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }
        /// <summary>
        /// In any mode other than "UPDATE", picking another table clears both lists, the three
        /// combo selections, the collection name and the interval. GroupingUpdate and
        /// GroupingDelete are left as they are.
        /// </summary>
        private void comboBoxSQLTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();


                if (comboBoxMedatataType.SelectedIndex != -1 || comboBoxColumnDataType.SelectedIndex != -1 || comboBoxColumnProperty.SelectedIndex != -1)
                {
                    // Resetting the type to -1 raises its handler, which ignores -1, so the
                    // collection name is not rebuilt here.
                    comboBoxMedatataType.SelectedIndex = -1;
                    comboBoxColumnDataType.SelectedIndex = -1;
                    comboBoxColumnProperty.SelectedIndex = -1;
                }

                textBoxCollectionName.Text = "";
                textBoxFrequency.Text = "";
            }
        }
        /// <summary>
        /// Builds the default collection name "&lt;type&gt;-&lt;table&gt;", for example "Alarm-T1".
        /// With no table selected, Convert.ToString(null) gives "", so the name becomes "Alarm-".
        /// </summary>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                textBoxCollectionName.Text = MetadataType + "-" + Convert.ToString(comboBoxSQLTables.SelectedItem);
            }
        }

        /// <summary>
        /// Copies each selected source row whose name is not yet in the target list. The flag is
        /// reset after every row, and a re-added name leaves GroupingDelete.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool boolAdded = false;
            int i = listViewSourceColumnInfoList.SelectedItems.Count;
            if (i > 0)
            {
                foreach (ListViewItem col in listViewSourceColumnInfoList.SelectedItems)
                {
                    foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                    {
                        if (col.Text == item.Text)
                        {
                            boolAdded = true;
                            break;
                        }
                    }
                    if (!boolAdded)
                    {
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)col.Clone());
                        if (GroupingDelete.Contains(col.SubItems[0].Text))
                            GroupingDelete.Remove(col.SubItems[0].Text);
                    }
                    boolAdded = false;
                }
            }

            fillCombobox();
        }

        /// <summary>
        /// Same as the single add, applied to every source row.
        /// </summary>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool boolAdded = false;
            foreach (ListViewItem item in listViewSourceColumnInfoList.Items)
            {
                foreach (ListViewItem item1 in listViewUpdatedColumnInfoList.Items)
                {
                    if (item.Text == item1.Text)
                    {
                        boolAdded = true;
                        break;
                    }
                }
                if (!boolAdded)
                {
                    listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item.Clone());
                    if (GroupingDelete.Contains(item.SubItems[0].Text))
                        GroupingDelete.Remove(item.SubItems[0].Text);
                }
                boolAdded = false;
            }

            fillCombobox();
        }

        /// <summary>
        /// The selected rows are recorded by their ToString text, which is "ListViewItem: {name}",
        /// and target rows with matching text are removed, each name going into GroupingDelete.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            List<string> index = new List<string>();
            foreach (var i in listViewUpdatedColumnInfoList.SelectedItems)
            {
                index.Add(i.ToString());
            }
            foreach (string y in index)
            {
                for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                {
                    if (listViewUpdatedColumnInfoList.Items[i].ToString() == y)
                    {
                        GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                        listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                    }
                }
            }

            fillCombobox();
        }

        /// <summary>
        /// Clears the owner's export request and binds the four combos to the shared lists in
        /// common. Unless operationTypes is "UPDATE", it then loads the table list.
        /// </summary>
        private async void Connector_Load(object sender, EventArgs e)
        {
            ds.ExportRequest.Clear();
            // Binding a DataSource selects the first item, so each combo is reset to no selection
            // right after binding.
            comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource; comboBoxColumnProperty.DropDownHeight = 80;
            comboBoxColumnProperty.SelectedIndex = -1;

            comboBoxColumnDataType.DataSource = common.datatype_datasource.DataSource; comboBoxColumnDataType.DropDownHeight = 80;
            comboBoxColumnDataType.SelectedIndex = -1;

            comboBoxDateFormat.DataSource = common.dateformat_datasource.DataSource;
            comboBoxDateFormat.DropDownHeight = 80;
            comboBoxDateFormat.SelectedIndex = -1;

            comboBoxTimeFormat.DataSource = common.timeformat_datasource.DataSource;
            comboBoxTimeFormat.DropDownHeight = 80;
            comboBoxTimeFormat.SelectedIndex = -1;

            TargetURL = targetUrl();
            if(operationTypes != "UPDATE")
            {
            List<string> table_list = new List<string>();
            try
            {
            // Serialized before dstype is set at the end of this method, so on a first load the
            // table-list request carries no dstype.
            string content = JsonConvert.SerializeObject(SQLDBRequest, Formatting.Indented);
            var response = await httpClient.PostAsync(TargetURL + "/get-wincc-tables/", new StringContent(content, Encoding.UTF8, "application/json"));
            var responseString = await response.Content.ReadAsStringAsync();
            table_list = JsonConvert.DeserializeObject<List<string>>(responseString);
            }
            catch (Exception)
            {
                // An unreachable service leaves the list empty, which is reported below.
            }
            


                if (table_list.Count > 0)
                {
                    List<string> data_source = new List<string>();
                    foreach (string table in table_list)
                        comboBoxSQLTables.Items.Add(table);

                    // A drop-down list limits the choice to the tables returned.
                    comboBoxSQLTables.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                    MessageBox.Show("Not able to connect SQL Server", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Set after the table request has been sent; every later request carries it.
            SQLDBRequest["dstype"] = "WINCC-SQL";
        }

        /// <summary>
        /// Records every target column name as deleted before clearing the list.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
            {
                GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
            }

            listViewUpdatedColumnInfoList.Items.Clear();

            fillCombobox();
        }
        /// <summary>
        /// Builds the fixed base URL, stores it in TargetURL and returns it; every request appends
        /// its endpoint path to this value.
        /// </summary>
        public string targetUrl()
        {
            string host = "127.0.0.1";
            string port = "60011";

            return TargetURL = "http://" + host + ":" + port + "/connector/wincc";//WINCC
        }

        /// <summary>
        /// Opens the evacuation dialog with the names of the target columns typed "time", plus the
        /// datasource type, the operation type and any loaded evacuation settings.
        /// </summary>
        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExportImport_Evacuation evacuation = new ExportImport_Evacuation(ds);

            foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
            {
                if(item.SubItems[1].Text == "time")
                {
                    evacuation.timekey.Add(item.SubItems[0].Text);
                }
            }

            evacuation.Request["dstype"] = SQLDBRequest["dstype"];
            evacuation.Request["operationtype"] = operationTypes;
            if(SQLDBRequest.ContainsKey("evacuation"))
            evacuation.Request["evacuation"] = SQLDBRequest["evacuation"];
            evacuation.ShowDialog();
        }

        /// <summary>
        /// Opens the recipe dialog only when recipe parameters were loaded or set; the dialog gets
        /// this form and the current recipe_parameters value.
        /// </summary>
        private void labelEdit_Click(object sender, EventArgs e)
        {
            if (SQLDBRequest.ContainsKey("recipe_parameters"))
            {
                WinCC_RecipeInfo recipeInfo = new WinCC_RecipeInfo(this);
                recipeInfo.WinccRecipeRequest["recipe_parameters"] = SQLDBRequest["recipe_parameters"];
                recipeInfo.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds the recipe tag choices: "None" first, then each target column name once, since
        /// Contains skips duplicates.
        /// </summary>
        public void fillCombobox()
        {
            comboBoxRecipeTagName.Items.Clear();

            comboBoxRecipeTagName.Items.Add("None");
            if (listViewUpdatedColumnInfoList.Items.Count > 0)
            {

                for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                {
                    if(!comboBoxRecipeTagName.Items.Contains(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text))
                         comboBoxRecipeTagName.Items.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                }
            }
           
        }

        /// <summary>
        /// Rebuilds the visible source list from the hidden full copy on every keystroke, matching
        /// names without regard to case; blank text restores every row.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxSearch.Text.Trim() !="")
                {
                    int index = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem i in listView.Items)
                    {
                        // With '*', every piece must occur somewhere in the name, in any order:
                        // "temp*1" splits into "temp" and "1", so "Temp_01" matches. Empty pieces,
                        // as in "*temp", match any name because Contains("") is true.
                        if(textBoxSearch.Text.ToLower().Contains("*"))
                        {
                            ListView lv = new ListView();
                            string[] str = textBoxSearch.Text.ToLower().Split('*');
                            lv.Items.Add((ListViewItem)i.Clone());
                            bool boolstr = false;
                            foreach (string s in str) 
                            { 
                                
                              if(lv.Items[0].SubItems[0].Text.ToLower().Contains(s.ToLower()))
                                {
                                    boolstr = true;
                                }
                              else
                                {
                                    boolstr = false;
                                    break;
                                }
                               
                            }
                            

                                if (boolstr == true)
                                {
                                listViewSourceColumnInfoList.Items.Insert(index, (ListViewItem)i.Clone());
                                index++;
                                }
                            continue;
                        }
                        if (i.SubItems[0].Text.ToLower().Contains(textBoxSearch.Text.ToLower()))
                        {
                            listViewSourceColumnInfoList.Items.Insert(index, (ListViewItem)i.Clone());
                            index++;
                        }
                    }

                }
                else
                {
                    int index = 0;
                    listViewSourceColumnInfoList.Items.Clear();
                    foreach (ListViewItem i in listView.Items)
                    {
                        listViewSourceColumnInfoList.Items.Insert(index, (ListViewItem)i.Clone());
                        index += 1;
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        #endregion
    }
}
