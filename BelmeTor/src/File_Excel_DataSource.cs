/*
 * Configures one Excel sheet as a data source by talking to a local connector service over HTTP
 * and building a column layout for it. On load the form asks the service for the workbook's
 * sheets. "Get Columns" then fetches a sheet's columns into the left list, the user copies and
 * edits them into the right list, and Save posts the whole layout to create or update metadata. In
 * UPDATE mode ExcelSheet first pulls the stored metadata into the fields and the right list. All
 * requests share the one Excel_FileRequest dictionary, whose keys build up across calls, and a
 * background worker shows a modal loader during each request until closeLoader ends it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;
using System.Drawing;
using System.Data.SqlClient;
using System.ServiceProcess;

namespace BelmeTor
{
    public partial class File_Excel_DataSource : Form
    {
        /// <summary>
        /// Frequency, ClientIP and Collection read and write the text boxes directly, so they keep
        /// no separate copy of the value.
        /// </summary>
        public string Frequency
        { set { textBoxFrequency.Text = value; } get { return textBoxFrequency.Text; } }//Set Text Get Text
        public string ClientIP
        { set { textBoxClientIP.Text = value; } get { return textBoxClientIP.Text; } }//Set Text Get Text
        public string Collection
        { set { textBoxCollectionName.Text = value; } get { return textBoxCollectionName.Text; } }//Set Text Get Text
        public string strDateTimeFormat;
        /// <summary>
        /// Shared by every instance of the form; its timeout is set in the constructor.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();//Client 
        public string TargetURL;//Set Target URL
        public string MetadataType;//MetaData Type Status
        public string ExcelSheetName;//Selected Excel Sheet Name

        /// <summary>
        /// The single request body reused for every call. Callers must put "projectname" and
        /// "file_path" here before the form loads, and later calls add and overwrite keys rather
        /// than starting afresh.
        /// </summary>
        public Dictionary<string, object> Excel_FileRequest = new Dictionary<string, object>();//Excel Meta Data
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();//Connetor Info
        /// <summary>
        /// One entry per column name edited with UPDATE, each holding name, type, property and
        /// format; sent as "groupingupdate" at save.
        /// </summary>
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();//Update Grouping
        /// <summary>
        /// Names of columns removed from the right list; adding a column again takes its name back
        /// out. Sent as "groupingdelete" at save.
        /// </summary>
        public List<string> GroupingDelete = new List<string>();//Delete Grouping
        /// <summary>
        /// "NEW" or "UPDATE". Load, column_headers and the type combo handler branch on it, so it
        /// must be set before the form is shown in update mode.
        /// </summary>
        public string operationTypes = "";//Operation Type
        /// <summary>
        /// Owner form: save reads its ExportRequest and calls its LoadDataSources after a
        /// successful reply.
        /// </summary>
        private BelmeTor ds = null;//BelmeTor Load
        public System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();//Background Worker

        //Load Class
        private loader loader = new loader();

        //Constructor
        public File_Excel_DataSource(BelmeTor d)
        {
            InitializeComponent();//Initialization
            try
            {
                // The icon is read from icon.ico in the startup folder; if that fails the designer
                // icon stays.
                this.Icon = new Icon(System.Windows.Forms.Application.StartupPath.ToString() + "\\icon.ico");//Initizile Icon
            }            catch { }
            ds = d;//Intilize Datasource
            // HttpClient refuses a Timeout change once it has sent a request, and this client is
            // static, so it is only assigned when it differs from 30 minutes.
            if (httpClient.Timeout != TimeSpan.FromMinutes(30))//Timeout Intiliization
                httpClient.Timeout = TimeSpan.FromMinutes(30);
            
            //initialize BackgroundWorker
            bw.WorkerSupportsCancellation = true;
            // The worker only hosts the modal loader window, so the run ends only when the loader
            // is closed. A loader shown after CancelAsync closes at once.
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
        }

        /// <summary>
        /// Runs on the worker thread. ShowDialog blocks here until the loader closes, and that is
        /// what ends the run; exceptions are swallowed.
        /// </summary>
        public void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // A new loader per run is stored in the field so closeLoader reaches the current
                // window.
                loader = new loader();//LOAD CLASS LOADER
                // Covers a close requested before the loader's handle existed: closeLoader cannot
                // invoke on it then, so the window checks the pending cancel itself once shown.
                loader.Shown += (s, a) => { if (bw.CancellationPending) ((Form)s).Close(); };//Close at once if already cancelled
                loader.ShowDialog();//Show loader
            }
            catch { }
        }

        //Close loader on the thread that owns it
        private void closeLoader()
        {
            // Cancel comes first so that a loader not yet shown closes itself in its Shown
            // handler.
            bw.CancelAsync();
            // The field is read once because bw_DoWork may replace it between the checks and the
            // invoke.
            loader l = loader;
            // Close is marshalled to the worker thread that owns the window; without a handle
            // nothing is invoked and the cancel flag does the work.
            if (l != null && !l.IsDisposed && l.IsHandleCreated) l.BeginInvoke((MethodInvoker)(() => l.Close()));
        }

        //Frequncy Point Place
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace, digits and '.' pass; every other key is swallowed.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fetches the sheet's columns and appends them to the left list; an empty sheet name does
        /// nothing. In UPDATE mode it first loads the stored metadata, whose result replaces the
        /// flag argument, and the flag then picks the pivoted columns endpoint. Callers do not
        /// await it, so it finishes after they return.
        /// </summary>
        public async void ExcelSheet(string ExcelSheetName, string operationType, Boolean flag)
        {
            try
            {
                operationTypes = operationType;
                TargetURL = targetUrl(); //Target URL
                if (ExcelSheetName != "")
                {
                    // The sheet is sent to the service as "db_table".
                    Excel_FileRequest["db_table"] = ExcelSheetName;//Excel Table Name
                    if (operationType == "UPDATE")//Update
                    {
                        // In update mode the sheet combo gets just this sheet and is locked, so
                        // the sheet of stored metadata cannot be changed.
                        comboBoxExcelSheet.Items.Add(ExcelSheetName);//Add Item in Combox
                        comboBoxExcelSheet.SelectedItem = ExcelSheetName;//Select the Item
                        comboBoxExcelSheet.Enabled = false;//Disable the combox
                        // metadata also fills the right list and the text boxes, and returns true
                        // when the pivot box ends up checked.
                        flag = await metadata(Excel_FileRequest);//Function call
                    }
                    // Starts the loader unless a run is already busy; Sleep then blocks this UI
                    // thread for one second before the request.
                    if (!bw.IsBusy) bw.RunWorkerAsync();//Async
                    Thread.Sleep(1000);//Wait
                    Excel_FileRequest["OperationType"] = operationType;
                    string requestString = JsonConvert.SerializeObject(Excel_FileRequest, Formatting.Indented);//Excel Info
                    string url = "";//Intilizie blank
                    if (!flag)
                        url = TargetURL + "/get-excel-sheet-columns/";//Get Excel Column URL
                    else 
                        url = TargetURL + "/get-excel-sheet-columns-pivoted/";//URL for Pivot
                    HttpResponseMessage response = await httpClient.PostAsync(url, new StringContent(requestString, System.Text.Encoding.UTF8, "application/json"));//Get Response
                    string responseString = await response.Content.ReadAsStringAsync();//Read Response
                    // Each entry must carry name, type, property and format. A missing key throws
                    // and lands in the catch, while "value" is optional and defaults to an empty
                    // sample.
                    List<Dictionary<string, string>> column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(responseString);//Deserialize response
                    
                    //Close Loader
                    closeLoader();
                    bw.CancelAsync();
                    // An empty list shows a warning and leaves the left list as it was.
                    if (column_list.Count > 0)//Check List
                    {
                        foreach (Dictionary<string, string> columnInfo in column_list)//For each
                        {
                            string name = columnInfo["name"];//Name
                            string type = columnInfo["type"];//Type
                            string property = columnInfo["property"];//Property
                            string format = columnInfo["format"];//Format
                            string sampleValue = "";
                            if (columnInfo.ContainsKey("value"))//Check Sample Value
                                sampleValue = columnInfo["value"];
                            // The five strings fill the left list's Name, Type, Property, Format
                            // and Sample Value columns in that order.
                            ListViewItem item = new ListViewItem(new[] { name, type, property, format, sampleValue});//Add in listview row
                            listViewSourceColumnInfoList.Items.Add(item);//Add row
                        }
                    }
                    else
                        MessageBox.Show("Unable to Fetch Excel Columns", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);//Else Display message
                }
            }
            catch (Exception e)
            {
                // Any failure, including an unreadable response, closes the loader before the
                // message so the modal window does not remain open.
                closeLoader();//Close loader
                bw.CancelAsync();
                MessageBox.Show(e.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);//Display Error
            }
        }

        //Metadata Info
        public async System.Threading.Tasks.Task<bool> metadata(Dictionary<string, object> Excel_FileRequest)
        {
            // Loads stored metadata for the sheet and fills the form from it. Returns whether
            // pivot mode is on, and false after any error, which is shown.
            try
            {
                TargetURL = targetUrl();//Target URL
                bool flag = false;
                // Requires "projectname"; the service receives it as "database".
                Excel_FileRequest["database"] = Excel_FileRequest["projectname"].ToString();//Project Name
                string requestString = JsonConvert.SerializeObject(Excel_FileRequest, Formatting.Indented);//Change request to json
                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(requestString, System.Text.Encoding.UTF8, "application/json"));//Post request on target URL
                string responseString = await response.Content.ReadAsStringAsync();//Read response
                this.ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);//Deserialize obejct
                // Each returned record overwrites the text boxes and the type combo and appends
                // its columns, so with several records the last one's settings win and the right
                // list holds the columns of all of them.
                foreach (Dictionary<string, object> metadata in ConnectorList)//Connector data
                {
                    textBoxClientIP.Text = metadata["clientip"].ToString();//IP address
                    textBoxFrequency.Text = metadata["frequency"].ToString();//Frequency
                    if (metadata.ContainsKey("tolerence"))
                        numericTolarance.Value = int.Parse(metadata["tolerence"].ToString());//Tolarance
                    // Selecting the type raises comboBoxMedatataType_SelectedIndexChanged, which
                    // sets MetadataType and, in update mode, reads
                    // Excel_FileRequest["collection"]; the stored collection name written just
                    // after then replaces the text box.
                    comboBoxMedatataType.SelectedItem = metadata["type"].ToString();//Table Type
                    JObject conf = JObject.Parse(metadata["conf"].ToString());//Coonect Configuration json Object
                    textBoxCollectionName.Text = conf["collection"].ToString();//Collection Name
                    // Sent with save as "old_collection"; a NEW save overwrites it with the
                    // current collection.
                    Excel_FileRequest["old_collection"] = conf["collection"].ToString();//Old Collection Name for Delete

                    if (metadata.ContainsKey("evacuation"))//Evacuation Check
                    {
                        Excel_FileRequest["evacuation"] = metadata["evacuation"];//Evacuation
                    }
                    
                    //Get All COmlum info
                    foreach (JToken columnInfo in conf["columninfo"])
                    {
                        // updated_at is left out because save appends it again whenever a username
                        // column exists or the username box is checked, so it is not doubled.
                        if (columnInfo["name"].ToString() != "updated_at")//Clumn
                        {
                            string name = columnInfo["name"].ToString();//Name
                            string type = columnInfo["type"].ToString();//Type
                            string property = columnInfo["property"].ToString();//propert
                            string format = columnInfo["format"].ToString();//Format
                            ListViewItem item = new ListViewItem(new[] { name, type, property, format });//List Item
                            listViewUpdatedColumnInfoList.Items.Add(item);//Add Item
                        }                     
                    }

                    //Pivoted Column add
                    if (conf.ContainsKey("time_column"))
                    {
                        // Pivot settings from the stored configuration are copied into the request
                        // so a later save sends them again.
                        Excel_FileRequest["time_column"] = conf["time_column"].ToString();
                        Excel_FileRequest["tag_column"] = conf["tag_column"].ToString();
                        Excel_FileRequest["value_column"] = conf["value_column"].ToString();
                        // If the box was unchecked, this raises CheckedChanged, which opens the
                        // pivot configuration dialog modally before the loop continues.
                        CheckBox_Pivot_Headers.Checked = true;
                    }
                    if (CheckBox_Pivot_Headers.Checked)//Check 
                    {
                        flag = true;
                    }
                }
                return flag;
            }
            catch (Exception e)
            {
                //Display Erroe
                MessageBox.Show(e.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        //Update Columns
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            // Selected rows are copied out first, so the loop below, which removes and reinserts
            // rows, does not enumerate the live selection.
            List<Dictionary<string, string>> previousInfoList = new List<Dictionary<string, string>>();
            
            if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem previousInfo in listViewUpdatedColumnInfoList.SelectedItems)//From Updated list - > previous list
                {
                    Dictionary<string, string> info = new Dictionary<string, string>();
                    info["name"] = previousInfo.SubItems[0].Text;//Name
                    info["type"] = previousInfo.SubItems[1].Text;//Type
                    info["property"] = previousInfo.SubItems[2].Text;//Property
                    info["format"] = previousInfo.SubItems[3].Text;//Format

                    previousInfoList.Add(info);//Add in List
                }

                foreach (Dictionary<string, string> previousInfo in previousInfoList)//Iterate List
                {
                    string name = previousInfo["name"];//Name
                    string type = previousInfo["type"];//Type
                    string property = previousInfo["property"];//Property
                    string format = previousInfo["format"];//Format
                    // Type and property change only when their combo has a selection; with none,
                    // the row keeps its old value.
                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        type = comboBoxColumnDataType.SelectedItem.ToString(); //Type
                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        property = comboBoxColumnProperty.SelectedItem.ToString();//Property
                    ListViewItem item;
                    // The format is rebuilt only when both date and time are chosen: the part
                    // before " > " of each is joined with a space, so "A > x" and "B > y" give "A
                    // B". Otherwise the format becomes "none", even if the row had one.
                    if ((comboBoxDateFormat.SelectedIndex >= 0) && (comboBoxTimeFormat.SelectedIndex >= 0))//Check for number of formats selected(Date-time)
                    {
                        string[] separator = new string[] { " > " };
                        string[] datelist = comboBoxDateFormat.SelectedItem.ToString().Split(separator, StringSplitOptions.None);
                        string[] timelist = comboBoxTimeFormat.SelectedItem.ToString().Split(separator, StringSplitOptions.None);
                        format = datelist[0] + " " + timelist[0];//combine two ie. Date and Time
                    }
                    else
                        format = "none";
                    item = new ListViewItem(new[] { name, type, property, format });//Add in item
                    item.Font = new System.Drawing.Font("Ebrima", 9, FontStyle.Regular);//Font set
                    
                    // Rows are matched by their name column, and a match is swapped in place so it
                    // keeps its position.
                    for (int j = 0; j < listViewUpdatedColumnInfoList.Items.Count; j++)//Iterate for update list
                    {
                        if (listViewUpdatedColumnInfoList.Items[j].Text == item.Text)//Check Text
                        {
                            listViewUpdatedColumnInfoList.Items.RemoveAt(j);//Remove Item
                            listViewUpdatedColumnInfoList.Items.Insert(j, (ListViewItem)item.Clone());//Add Item
                            Dictionary<string, string> add = new Dictionary<string, string>();
                            add["name"] = item.SubItems[0].Text;//name
                            add["type"] = item.SubItems[1].Text;//Type
                            add["property"] = item.SubItems[2].Text;//property
                            add["format"] = item.SubItems[3].Text;//Format
                            
                            // Any earlier entry for this name is dropped before adding, so
                            // GroupingUpdate holds one entry per column with the latest values.
                            foreach (Dictionary<string, string> info in GroupingUpdate)//Iterarte 
                            {
                                if (info["name"].ToString() == item.SubItems[0].Text) { GroupingUpdate.Remove(info); break; }
                            }
                            GroupingUpdate.Add(add);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Validates the form and posts the full column layout to create-metadata. The type,
        /// interval, client address and collection must be filled, and exactly one right-list row
        /// must have property "sort"; otherwise it marks empty fields' labels red or warns about
        /// the sort count and sends nothing.
        /// </summary>
        public async void buttonNext__Click(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxMedatataType.SelectedIndex != -1 && textBoxFrequency.Text != "" && textBoxClientIP.Text != "" && Collection != "")
                {
                    Int32 cnt = 0;//Sort Count
                    Int32 uname = 0;//USername count
                    // Counts rows by property: "sort" must occur exactly once, and the "username"
                    // count decides which extra columns are appended.
                    foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                    {
                        if (item.SubItems[2].Text == "sort")//Check for sort column
                        {
                            cnt++;
                        }
                        else if (item.SubItems[2].Text == "username")//Username Person
                        {
                            uname++;
                        }
                    }
                    if (cnt == 1)//Check for only one sort column
                    {
                        // Save stays disabled while the request runs and is enabled again after a
                        // reply or in the catch.
                        buttonSave.Enabled = false;
                        List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
                        foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)//Iterate
                        {
                            Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                            columnInfo["name"] = item.SubItems[0].Text;//Name
                            columnInfo["type"] = item.SubItems[1].Text;//Type
                            columnInfo["property"] = item.SubItems[2].Text;//Property
                            columnInfo["format"] = item.SubItems[3].Text;//Format
                            ColumnDetails.Add(columnInfo);//Add in list
                        }
                        // A username column is appended only when the box is checked and the list
                        // has none, so there is never a second one.
                        if(uname <= 0 && chkUsername_Column.Checked)//Check for username Column
                        {
                            Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                            columnInfo["name"] = "username";
                            columnInfo["type"] = "text";
                            columnInfo["property"] = "username";
                            columnInfo["format"] = "none";
                            ColumnDetails.Add(columnInfo);
                        }
                        // updated_at goes with any username column, listed or appended; metadata
                        // skips it on reload.
                        if(uname > 0 || chkUsername_Column.Checked)//Add Modification Time Column also
                        {
                            Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                            columnInfo["name"] = "updated_at";
                            columnInfo["type"] = "time";
                            columnInfo["property"] = "none";
                            columnInfo["format"] = "none";
                            ColumnDetails.Add(columnInfo);
                        }

                        // Evacuation settings come from ds.ExportRequest only when it is marked
                        // EXCEL; otherwise any value already in the request stays.
                        if (ds.ExportRequest.ContainsKey("dstype")) //Check for source
                        {
                            if (ds.ExportRequest["dstype"].ToString() == "EXCEL")
                            {
                                Excel_FileRequest["evacuation"] = ds.ExportRequest["evacuation"];//Evacuation info set
                            }
                        }

                        //Clean Up Request For Singal Column
                        if (!CheckBox_Pivot_Headers.Checked)
                        {
                            // Pivot keys left by metadata or by the pivot dialog are removed when
                            // pivot mode is off, so the service receives a plain layout.
                            if (Excel_FileRequest.ContainsKey("time_column")) Excel_FileRequest.Remove("time_column");
                            if (Excel_FileRequest.ContainsKey("tag_column")) Excel_FileRequest.Remove("tag_column");
                            if (Excel_FileRequest.ContainsKey("value_column")) Excel_FileRequest.Remove("value_column");
                        }

                        // Requires "file_path" and "projectname" from the caller; both are copied
                        // under the names the service reads.
                        Excel_FileRequest["server_path"] = Excel_FileRequest["file_path"].ToString();//File PPath
                        Excel_FileRequest["tolerence"] = int.Parse(numericTolarance.Value.ToString());//Tolarance Value
                        Excel_FileRequest["database"] = Excel_FileRequest["projectname"].ToString();//Project Name
                        // Takes the text after the first '-': "Alarm-plant" gives "plant"; with no
                        // '-', IndexOf returns -1, so the whole name is kept.
                        Excel_FileRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1);//File Name
                        // Last path segment up to its first dot: C:\data\plant.v2.xlsx gives
                        // "plant".
                        Excel_FileRequest["file_name"] = Excel_FileRequest["file_path"].ToString().Split('\\')[Excel_FileRequest["file_path"].ToString().Split('\\').Length - 1].Split('.')[0];//File Name
                        Excel_FileRequest["column_details"] = ColumnDetails;//Column Name
                        // MetadataType is the value set by the type combo handler.
                        Excel_FileRequest["metadata_type"] = MetadataType;//Type status
                        Excel_FileRequest["client_ip"] = ClientIP;//IP address
                        Excel_FileRequest["frequency"] = Frequency;//Frequncy Second
                        Excel_FileRequest["collection"] = Collection;//Collection
                        Excel_FileRequest["dstype"] = "EXCEL";//Type Excel
                        // For a new source the old and the new collection names are the same.
                        if (operationTypes == "NEW") Excel_FileRequest["old_collection"] = Collection;//Same Coollection

                        Excel_FileRequest["groupingupdate"] = GroupingUpdate;//Update Grouping
                        Excel_FileRequest["groupingdelete"] = GroupingDelete;//Delete Grouping

                        if (!bw.IsBusy) bw.RunWorkerAsync();//Async Work
                        Thread.Sleep(1000);//Wait time
                        string requestString = JsonConvert.SerializeObject(Excel_FileRequest, Formatting.Indented);//Serialize JSON
                        // The reply is a JSON string: SUCCESS and UPDATED reload ds's data
                        // sources, EXIST only informs, and any other value shows nothing.
                        HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(requestString, System.Text.Encoding.UTF8, "application/json"));//Response
                        string responseString = await response.Content.ReadAsStringAsync();//Response
                        string output = JsonConvert.DeserializeObject<string>(responseString);//Deserialize response
                        closeLoader();//Close Loader
                        bw.CancelAsync();
                        //Response Handle
                        if (output == "SUCCESS")
                        {
                            ds.LoadDataSources();//Reload data source
                            MessageBox.Show("Metadata added in MongoDB. You can import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (output == "EXIST")
                        {
                            MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (output == "UPDATED")
                        {
                            // After an update the current name becomes the old one, so a second
                            // save from the same form targets the renamed collection.
                            Excel_FileRequest["old_collection"] = Collection;//Old Collection set to new collection
                            ds.LoadDataSources();//Reload DataSource
                            MessageBox.Show("Metadata updated in MongoDB!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        buttonSave.Enabled = true;
                    }
                    else
                    {
                        if (cnt == 0)
                        {
                            MessageBox.Show("There must be atleast one sort column present in list.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);//Sort Zero
                        }
                        else if (cnt > 1)
                            MessageBox.Show("There are " + cnt.ToString() + " sort columns in list, that must be only one", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);//More than One Sort
                    }
                }
                else
                {
                    // Each required field's label turns red when empty and black when filled, so
                    // repeated saves show what is still missing.
                    if (comboBoxMedatataType.SelectedIndex == -1)//Check table type
                    {
                        MetadataType = "";
                        labelTableType.ForeColor = Color.Red;
                    }
                    else
                        labelTableType.ForeColor = Color.Black;

                    if (textBoxFrequency.Text == "")//Check for frequency text box blanl
                        labelFrequency.ForeColor = Color.Red;
                    else
                    {
                        Frequency = textBoxFrequency.Text;
                        labelFrequency.ForeColor = Color.Black;
                    }
                    if (textBoxClientIP.Text == "")//Check for IP text box blank
                        labelClientIP.ForeColor = Color.Red;
                    else
                    {
                        ClientIP = textBoxClientIP.Text;
                        labelClientIP.ForeColor = Color.Black;
                    }
                    if (textBoxCollectionName.Text == "")//Check for Collection text box blank
                        labelCollectionName.ForeColor = Color.Red;
                    else
                    {
                        Collection = textBoxCollectionName.Text;
                        labelCollectionName.ForeColor = Color.Black;
                    }

                }
            }
            catch (Exception ex)
            {
                // Closes the loader and enables Save again so a failed request does not leave the
                // form locked.
                closeLoader();
                bw.CancelAsync();
                buttonSave.Enabled = true;
                MessageBox.Show("Function :- Create/UPdate Metadata \nError :- " + ex.Message, "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);//Create/Update Error
            }
        }

        //List View Column Headers
        private void column_headers(Boolean flag)
        {
            // Resets the form and fetches the columns of the selected sheet again; flag picks the
            // pivoted columns endpoint.
            try
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();
                // Clearing the type combo raises its change handler, which does nothing at index
                // -1, so the collection box is not rebuilt.
                if ((comboBoxMedatataType.SelectedIndex != -1) || (comboBoxColumnDataType.SelectedIndex != -1) || (comboBoxColumnProperty.SelectedIndex != -1))
                {
                    //Column Type
                    comboBoxMedatataType.SelectedIndex = -1;
                    comboBoxColumnDataType.SelectedIndex = -1;
                    comboBoxColumnProperty.SelectedIndex = -1;
                }
                textBoxCollectionName.Text = "";//Collection TextBox
                textBoxFrequency.Text = "";//Frequency
                numericTolarance.Value = 0;//Tolarance
                listViewSourceColumnInfoList.Items.Clear();//Clear List view
                // In NEW mode nothing is fetched until a sheet is chosen. ExcelSheet is not
                // awaited, so its results arrive after this returns and its errors are shown by
                // its own catch.
                if (operationTypes != "UPDATE")
                {
                    if (comboBoxExcelSheet.SelectedIndex >= 0)
                    {
                        ExcelSheet(comboBoxExcelSheet.SelectedItem.ToString(), "NEW", flag);//When Not UPDATE
                    }
                    else ExcelSheetName = "";
                }
                else
                {
                    // In update mode a null SelectedItem throws here and is shown by the catch
                    // below.
                    ExcelSheet(comboBoxExcelSheet.SelectedItem.ToString(), "UPDATE", flag);//When UPDATE
                }
            }
            catch (Exception m)
            {
                MessageBox.Show(m.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);//Catch Exception
            }
        }

        //Combox Type Index Change
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 is ignored, so resets leave the collection name alone.
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();//Selected type set
                // Update keeps the stored "collection" value; new sources get type plus file name,
                // so "Alarm" and "plant" give "Alarm-plant", which save later splits back into
                // table "plant".
                if (operationTypes == "UPDATE")//Update Condition
                    textBoxCollectionName.Text = Excel_FileRequest["collection"].ToString();//Collection name same
                else
                    textBoxCollectionName.Text = MetadataType + "-" + Excel_FileRequest["file_name"].ToString();//Collection type and filename
            }
        }
        //Add Button
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // exists is reset after each source row so one duplicate does not block the rows after
            // it.
            Boolean exists = false;//Status Check
            int cnt = listViewSourceColumnInfoList.SelectedItems.Count;//Counter
            if (cnt > 0)
            {
                foreach (ListViewItem sourceInfo in listViewSourceColumnInfoList.SelectedItems)//Sorce Info
                {
                    // A row counts as present when its name matches, and present rows are skipped,
                    // so names stay unique in the right list.
                    foreach (ListViewItem updatedInfo in listViewUpdatedColumnInfoList.Items)/*Iterate*/{ if (sourceInfo.Text == updatedInfo.Text) { exists = true; break; } }//Check Item Exists
                    // Copies are added rather than the rows themselves, since a ListViewItem can
                    // belong to only one list; adding a name again takes it off GroupingDelete.
                    if (!exists) { listViewUpdatedColumnInfoList.Items.Add((ListViewItem)sourceInfo.Clone()); if (GroupingDelete.Contains(sourceInfo.SubItems[0].Text)) GroupingDelete.Remove(sourceInfo.SubItems[0].Text); }//Add
                    exists = false;
                }
            }
        }
        //Add All Button 
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            // Applies the same duplicate rule as buttonAdd_Click to every source row, selected or
            // not.
            Boolean exists = false;//Status Check
            foreach (ListViewItem sourceInfo in listViewSourceColumnInfoList.Items)//Column Source
            {
                foreach (ListViewItem updatedInfo in listViewUpdatedColumnInfoList.Items)//Iterate updated List
                { if (sourceInfo.Text == updatedInfo.Text) { exists = true; break; } }//Check Status
                if (!exists) { listViewUpdatedColumnInfoList.Items.Add((ListViewItem)sourceInfo.Clone()); if (GroupingDelete.Contains(sourceInfo.SubItems[0].Text)) GroupingDelete.Remove(sourceInfo.SubItems[0].Text); }//ADD
                exists = false;
            }
        }
        //Remove Button Click
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Rows are compared by ListViewItem.ToString, which includes the item text, so rows
            // with the same name text match.
            List<string> updatedItemlist = new List<string>();//List
            foreach (object item in listViewUpdatedColumnInfoList.SelectedItems)//Iterrate
            {
                updatedItemlist.Add(item.ToString());//Add in list
            }
            foreach (string name in updatedItemlist)
            {
                for (int j = 0; j < listViewUpdatedColumnInfoList.Items.Count; j++)
                {
                    if (listViewUpdatedColumnInfoList.Items[j].ToString() == name)
                    {
                        // Each removed name is recorded so save can send it for deletion.
                        GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[j].SubItems[0].Text);
                        listViewUpdatedColumnInfoList.Items.RemoveAt(j);//Remove Item
                    }
                }
            }
        }

        /// <summary>
        /// Fills the four combos from common's data sources with nothing preselected, clears
        /// ds.ExportRequest, and in NEW mode fetches the workbook's sheet names into the sheet
        /// combo.
        /// </summary>
        private async void Connector_Load(object sender, EventArgs e)//Load
        {
            try
            {
                common.read_properties("Excel");//Read Propersties
                comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;//Read Property data
                comboBoxColumnProperty.DropDownHeight = 80;
                // Binding a DataSource selects the first item, so the index is reset to -1 to
                // leave each combo empty.
                comboBoxColumnProperty.SelectedIndex = -1;//make -1

                comboBoxColumnDataType.DataSource = common.datatype_datasource.DataSource;
                comboBoxColumnDataType.DropDownHeight = 80;
                comboBoxColumnDataType.SelectedIndex = -1;//make -1

                comboBoxDateFormat.DataSource = common.dateformat_datasource.DataSource;
                comboBoxDateFormat.DropDownHeight = 80;
                comboBoxDateFormat.SelectedIndex = -1;//make -1

                comboBoxTimeFormat.DataSource = common.timeformat_datasource.DataSource;
                comboBoxTimeFormat.DropDownHeight = 80;
                comboBoxTimeFormat.SelectedIndex = -1;//make -1

                // Emptied here; save later reads its "dstype" and "evacuation" keys.
                ds.ExportRequest.Clear();//Export Request Clear

                TargetURL = targetUrl();//Set URL
                // Update mode skips the sheet fetch; ExcelSheet puts the stored sheet into the
                // combo instead.
                if (operationTypes != "UPDATE")//NOt UPDATE
                {
                    if (!bw.IsBusy) bw.RunWorkerAsync();//Async For loader
                    Thread.Sleep(1000);//Sleep
                    string requestString = JsonConvert.SerializeObject(Excel_FileRequest, Formatting.Indented);//Json Serailzation for Excel meta Data
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-excel-sheets/", new StringContent(requestString, System.Text.Encoding.UTF8, "application/json"));//Response
                    string responseString = await response.Content.ReadAsStringAsync();//Response
                    closeLoader();//Close Loader
                    bw.CancelAsync();
                    // An empty list shows a warning, and the file name is still derived
                    // afterwards.
                    List<string> table_list = JsonConvert.DeserializeObject<List<string>>(responseString);//Deserialize
                    if (table_list.Count > 0)//Show Data
                    {
                        List<string> data_source = new List<string>();
                        foreach (string table in table_list)
                            comboBoxExcelSheet.Items.Add(table);
                        comboBoxExcelSheet.DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                    else
                        MessageBox.Show("Not able to Fetch Excel Data", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);//Not Able to get data
                    // Same derivation as at save; the type combo handler needs it to build the
                    // collection name.
                    Excel_FileRequest["file_name"] = Excel_FileRequest["file_path"].ToString().Split('\\')[Excel_FileRequest["file_path"].ToString().Split('\\').Length - 1].Split('.')[0];//File Name
                }
                // Set in both modes; the evacuation link reads it.
                Excel_FileRequest["dstype"] = "EXCEL";//Excel Type
            }
            catch (Exception ex)
            {
                closeLoader();//Close Loader
                bw.CancelAsync();
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);//Display Error
            }
        }

        //Remove All Button
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < listViewUpdatedColumnInfoList.Items.Count; j++)
            {
                GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[j].SubItems[0].Text);
            }
            listViewUpdatedColumnInfoList.Items.Clear();
        }

        //Target URl
        public string targetUrl()
        {
            string urlPort, port_number;
            urlPort = "127.0.0.1";//IP
            port_number = "60017";//Port number
            // The URL is also stored in TargetURL, so the returned value and the field always
            // agree.
            return TargetURL = "http://" + urlPort + ":" + port_number + "/connector/excel";
        }

        //Run Executable
        public void RunExecutable(string strFilePath, string strArgs)
        {
            try
            {
                // Starts the program hidden and returns without waiting for it to exit; a failed
                // start is shown in a message.
                var p = new System.Diagnostics.Process();
                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.FileName = strFilePath;
                p.StartInfo.Arguments = strArgs;
                p.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)//Configure Evacuation
        {

            // Names of right-list columns typed "time" are passed as timekey, together with the
            // source type, the operation type and any stored evacuation settings.
            ExportImport_Evacuation addevacuation = new ExportImport_Evacuation(ds);//Create object
            foreach (ListViewItem updatedinfo in listViewUpdatedColumnInfoList.Items)
            {
                if (updatedinfo.SubItems[1].Text == "time") { addevacuation.timekey.Add(updatedinfo.SubItems[0].Text); }
            }
            // Requires "dstype", which is set during load.
            addevacuation.Request["dstype"] = Excel_FileRequest["dstype"];//Add the type of source
            addevacuation.Request["operationtype"] = operationTypes;//Add the opartion type
            if (Excel_FileRequest.ContainsKey("evacuation")) addevacuation.Request["evacuation"] = Excel_FileRequest["evacuation"];
            addevacuation.ShowDialog();//Show
        }

        //Pivot Header CheckBox
        private void CheckBox_Pivot_Headers_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking opens the dialog; unchecking does nothing here, and save then drops
            // the pivot keys.
            if (CheckBox_Pivot_Headers.Checked)
            {
                File_Excel_Pivot_config addpivot = new File_Excel_Pivot_config(this);//Object
                // The dialog receives this same dictionary, so its changes and the two keys set
                // next land in Excel_FileRequest.
                addpivot.Request = Excel_FileRequest;//Add the request
                // A sheet must be selected, because the dialog's request needs its name as
                // "db_table".
                addpivot.Request["db_table"] = comboBoxExcelSheet.SelectedItem.ToString();//Table name
                addpivot.Request["OperationType"] = operationTypes;//Type
                addpivot.ShowDialog();//Show
            }
        }

        //Get Column Header 
        private void linkLabelGetColumns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The checkbox state decides whether the pivoted columns endpoint is used.
            if (CheckBox_Pivot_Headers.Checked)
            {
                column_headers(true);//Click
            }
            else
                column_headers(false);
        }

    }
}
