using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class Oracle_Tables : Form

    {
        public string strDateTimeFormat;
        public string TargetURL;
        public string MetadataType;
        public string OracleTableName;
        public string Frequency { get { return textBoxFrequency.Text; } set { textBoxFrequency.Text = value; } }
        public string ClientIP { get { return textBoxClientIP.Text; } set { textBoxClientIP.Text = value; } }
        public string Collection { get { return textBoxCollectionName.Text; } set { textBoxCollectionName.Text = value; } }
        public Dictionary<string, object> OracleDBRequest = new Dictionary<string, object>();
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        public List<string> GroupingDelete = new List<string>();
        /// <summary>
        /// One HttpClient is shared by all instances of the dialog.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        public string operationTypes = "";
        BelmeTor ds = null;
        public Oracle_Tables(BelmeTor d)
        {
            InitializeComponent();

            try
            {
                // If the icon file cannot be loaded, the error is ignored and the designer icon
                // stays.
                this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch
            {
            }
            ds = d;
        }

        //accepting only integers and '.' in interval textbox
        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Control keys such as Backspace pass so the field can still be edited. Digits and '.'
            // are the only printable keys allowed, and pasted text is not checked.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }


        //on click on GetColumns, getting oracle tables
        private void linkLabelGetColumns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            listViewSourceColumnInfoList.Items.Clear();
            // With no table selected, nothing is requested and the table name is cleared.
            if (comboBoxOracleTables.SelectedIndex >= 0)
            {
                //If metadata is there
                //For every time, whenever a new table is selected, defining the operation to NEW
                //in the below OracleTable function, if there is metadata for that perticular table, then operation type will be changed to UPDATE and all data will be prefilled
                OracleTable(comboBoxOracleTables.SelectedItem.ToString(), "NEW");

            }
            else
                OracleTableName = "";
        }

        //Oracle Table function, in which
        //getting data of tables
        public async void OracleTable(string OracleTableName, string operationType)
        {
            operationTypes = operationType;
            TargetURL = targetUrl();
            if (OracleTableName != "")
            {
                OracleDBRequest["db_table"] = OracleTableName;
                // In UPDATE mode the table list holds only this table and is locked.
                // operationTypes is set first, so the SelectedIndexChanged raised by selecting it
                // does not clear the lists.
                if (operationType == "UPDATE")
                {
                    //if operation is update, then no dropdown list of tables has to be created, so we are creating only one item in dropdown list of table and prefiiled
                    comboBoxOracleTables.Items.Add(OracleTableName);
                    comboBoxOracleTables.SelectedItem = OracleTableName;
                    comboBoxOracleTables.Enabled = false;
                    //This method gets all the metadata detils of the table and prefilled in columns and evacution info
                    metadata(OracleDBRequest);
                }
                //setting operation type 
                OracleDBRequest["OperationType"] = operationType;

                //in both new and update, this code will be executed

                //once you select table, getting all details of perticular table like col_details, column names, types etc.
                //if operation type is NEW, then table's detailes will be shown in left side colum where u can update it and add /delete data to right side updated columns list.
                //if operation is UPDATE, then metadata is fetched in metadata function, then to get pref column details of columns, you can preffered query by making changes to 
                //given OracleDBRequest list

                string json = JsonConvert.SerializeObject(OracleDBRequest, Newtonsoft.Json.Formatting.Indented);

                HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-column-details/", new StringContent(json, Encoding.UTF8, "application/json"));

                string responseString = await response.Content.ReadAsStringAsync();
                List<Dictionary<string, string>> column_list = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(responseString);
                // An empty column list is reported as a connection failure. Only the columns of
                // the selected table are listed here.
                if (column_list.Count > 0)
                {
                    foreach (Dictionary<string, string> columnInfo in column_list)
                    {
                        string name = columnInfo["name"];
                        string type = columnInfo["type"];
                        string property = columnInfo["property"];
                        string format = columnInfo["format"];
                        //generating item to show in listview
                        ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                        listViewSourceColumnInfoList.Items.Add(item);
                    }
                }

                else
                    MessageBox.Show("Not able to connect Oracle Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }
        //This method gets details from metadta if exitst and collects all the values in columns textbox, translating details, comboboxes, 
        //prefilled in edit mode
        public async void metadata(Dictionary<string, object> OracleDBRequest)
        {
            TargetURL = targetUrl();
            //in edit mode, we need to get details of perticular table, but as its metdata, its has to be different from previous query of gettng
            //details of columns.

            //this will call get-metadata api and will fetch the data from metadatacollection, which is most imp collection
            string json = JsonConvert.SerializeObject(OracleDBRequest, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(json, Encoding.UTF8, "application/json"));
            string responseString = await response.Content.ReadAsStringAsync();
            ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
            // Each metadata entry overwrites the text boxes, so the last entry wins, while the
            // columns of every entry are appended.
            foreach (Dictionary<string, object> metadata in ConnectorList)
            {
                textBoxClientIP.Text = metadata["clientip"].ToString();
                textBoxFrequency.Text = metadata["frequency"].ToString();
                comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                JObject conf = JObject.Parse(metadata["conf"].ToString());

                textBoxCollectionName.Text = conf["collection"].ToString();
                // Remembers the stored collection name, which is sent as old_collection on save.
                OracleDBRequest["old_collection"] = conf["collection"].ToString();

                // Evacuation is copied only when the stored metadata has it. Otherwise any earlier
                // value in the request stays.
                if (metadata.ContainsKey("evacuation"))
                {
                    OracleDBRequest["evacuation"] = metadata["evacuation"];
                }

                foreach (JToken columnInfo in conf["columninfo"])
                {
                    string name = columnInfo["name"].ToString();
                    string type = columnInfo["type"].ToString();
                    string property = columnInfo["property"].ToString();
                    string format = columnInfo["format"].ToString();
                    ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                    listViewUpdatedColumnInfoList.Items.Add(item);
                }
            }
        }

        //On update button clicked
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            string name;
            string type;
            string property;
            string format;

            //below code is for preparing data to list for group updation
            List<Dictionary<string, string>> AllItemsOflistViewUpdatedColumnInfoList = new List<Dictionary<string, string>>();
            if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem selectedItem in this.listViewUpdatedColumnInfoList.SelectedItems)
                {
                    Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                    columnInfo["name"] = selectedItem.SubItems[0].Text;
                    columnInfo["type"] = selectedItem.SubItems[1].Text;
                    columnInfo["property"] = selectedItem.SubItems[2].Text;
                    columnInfo["format"] = selectedItem.SubItems[3].Text;
                    AllItemsOflistViewUpdatedColumnInfoList.Add(columnInfo);
                }

                //step 2: group updating
                foreach (Dictionary<string, string> columndetails in AllItemsOflistViewUpdatedColumnInfoList)
                {
                    name = columndetails["name"];
                    type = columndetails["type"];
                    property = columndetails["property"];
                    format = columndetails["format"];

                    // An unselected type or property combo leaves that value of each selected row
                    // unchanged.
                    if (comboBoxColumnDataType.SelectedIndex >= 0)
                        type = comboBoxColumnDataType.SelectedItem.ToString();
                    if (comboBoxColumnProperty.SelectedIndex >= 0)
                        property = comboBoxColumnProperty.SelectedItem.ToString();
                    if (comboBoxDateFormat.SelectedIndex >= 0 && comboBoxTimeFormat.SelectedIndex >= 0)
                    {
                        var strSplitArrayDateFormat = new[] { " > " };
                        string[] dateExpressionArr = comboBoxDateFormat.SelectedItem.ToString().Split(strSplitArrayDateFormat, StringSplitOptions.None);
                        string[] timeExpressionArr = comboBoxTimeFormat.SelectedItem.ToString().Split(strSplitArrayDateFormat, StringSplitOptions.None);
                        // Only the text before the first " > " of each combo item is kept, so
                        // items "A > x" and "B > y" give the format "A B".
                        format = dateExpressionArr[0] + " " + timeExpressionArr[0];
                    }
                    else
                        format = "none";
                    ListViewItem item = new ListViewItem(new[] { name, type, property, format });
                    item.Font = new Font("Ebrima", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    // Rows match by name, their first column. The row is replaced at the same
                    // index, so the list order is kept.
                    for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                    {
                        if (listViewUpdatedColumnInfoList.Items[i].Text == item.Text)
                        {
                            listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                            listViewUpdatedColumnInfoList.Items.Insert(i, (ListViewItem)item.Clone());
                            Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                            columnInfo["name"] = item.SubItems[0].Text;
                            columnInfo["type"] = item.SubItems[1].Text;
                            columnInfo["property"] = item.SubItems[2].Text;
                            columnInfo["format"] = item.SubItems[3].Text;

                            // Keeps at most one GroupingUpdate entry per column name. The break is
                            // needed because removing from the list during foreach would make the
                            // next step throw.
                            foreach (Dictionary<string, string> groupUpdatelist in GroupingUpdate)
                            {
                                if (groupUpdatelist["name"].ToString() == item.SubItems[0].Text)
                                {
                                    GroupingUpdate.Remove(groupUpdatelist);
                                    break;
                                }
                            }
                            GroupingUpdate.Add(columnInfo);
                        }
                    }
                }
            }
        }

        //On save button click
        private async void buttonNext__Click(object sender, EventArgs e)
        {
            // A required field that is missing turns its label red and nothing is sent. Filled
            // fields turn their label black again.
            if (comboBoxMedatataType.SelectedIndex == -1 || textBoxFrequency.Text == "" || textBoxClientIP.Text == "")
            {
                if (comboBoxMedatataType.SelectedIndex == -1)
                {
                    // Clears MetadataType when no table type is chosen.
                    MetadataType = "";
                    labelTableType.ForeColor = Color.Red;
                }
                else
                    labelTableType.ForeColor = Color.Black;
                if (textBoxFrequency.Text == "")
                    labelFrequency.ForeColor = Color.Red;

                else
                {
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
                int cnt = 0;

                //count logic -- to check wether sort column is more than one or not, if more than one, we are throwing msg at else block
                //if its single sort column, code will trigger to update metadata, else return
                foreach (ListViewItem item in listViewUpdatedColumnInfoList.Items)
                {
                    if (item.SubItems[2].Text == "sort")
                    {
                        cnt = cnt + 1;
                    }
                }

                // Saving needs exactly one column with the property "sort". Zero or several only
                // show a warning and send nothing.
                if (cnt == 1)
                {
                    // Save stays disabled while the request is pending and is enabled again
                    // whatever the reply was. A reply other than the three known strings shows no
                    // message.
                    buttonSave.Enabled = false;
                    List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
                    foreach (ListViewItem itemTrav in listViewUpdatedColumnInfoList.Items)
                    {
                        Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                        columnInfo["name"] = itemTrav.SubItems[0].Text;
                        columnInfo["type"] = itemTrav.SubItems[1].Text;
                        columnInfo["property"] = itemTrav.SubItems[2].Text;
                        // Time columns are always saved with this fixed pattern, whatever the
                        // Format column shows.
                        if (itemTrav.SubItems[1].Text == "time")
                            columnInfo["format"] = "YYYY-MM-DD HH:mm:ss";
                        else
                            columnInfo["format"] = itemTrav.SubItems[3].Text;
                        ColumnDetails.Add(columnInfo);
                    }

                    // Keeps only the text after the first '-', so "Batch-EMP" becomes "EMP". With
                    // no '-', IndexOf returns -1 and the whole name is kept.
                    OracleDBRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1);
                    OracleDBRequest["column_details"] = ColumnDetails;
                    OracleDBRequest["metadata_type"] = MetadataType;
                    OracleDBRequest["client_ip"] = ClientIP;
                    OracleDBRequest["frequency"] = Frequency;
                    OracleDBRequest["collection"] = Collection;
                    OracleDBRequest["dstype"] = "ORACLE";

                    //this logic to check wether its update operation or new operation, if NEW then old collection = collection, if it's update, then old collection
                    //should be get updated by getting old collection name
                    if (operationTypes == "NEW")
                        OracleDBRequest["old_collection"] = Collection;

                    //if dstype is ORACLE, then evacuation will be already there in export request, so below code will check and assign it to oracledbrequest, so that its similar to all DB
                    if (ds.ExportRequest.ContainsKey("dstype"))
                    {
                        // An evacuation in the parent's ExportRequest overrides the one copied
                        // from the stored metadata.
                        if (ds.ExportRequest["dstype"].ToString() == "ORACLE")
                        {
                            OracleDBRequest["evacuation"] = ds.ExportRequest["evacuation"];
                        }
                    }

                    //In other 2 journies draged, to check which are newly drag and which are existing to update alone, so needed these logic
                    OracleDBRequest["groupingupdate"] = GroupingUpdate;
                    OracleDBRequest["groupingdelete"] = GroupingDelete;



                    //saving metadata into mongodb, after that operation can perform
                    try
                    {
                    string json = JsonConvert.SerializeObject(OracleDBRequest, Newtonsoft.Json.Formatting.Indented);
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(json, Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();
                    // The reply body is expected to be a JSON string such as "SUCCESS".
                    string output = JsonConvert.DeserializeObject<string>(responseString);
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
                        // After an update, the current name becomes the old name, so a second save
                        // in the same dialog targets the renamed entry.
                        OracleDBRequest["old_collection"] = Collection;
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata updated in MongoDB!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Not able to connect Oracle Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    finally
                    {
                        buttonSave.Enabled = true;
                    }
                }
                else
                {
                    if (cnt == 0)
                    {
                        MessageBox.Show("There must be atleast one sort column present in list.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (cnt > 1)
                        MessageBox.Show("There are " + cnt + " sort columns in list, that must be only one", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        //Reset selection of controls on selecting other table
        private void comboBoxOracleTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the chosen columns and settings when another table is picked. In UPDATE mode
            // this is skipped so the prefilled values survive.
            if (operationTypes != "UPDATE")
            {
                listViewUpdatedColumnInfoList.Items.Clear();
                listViewSourceColumnInfoList.Items.Clear();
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

        //on changing combo box controltype value is set in textbox collectionname
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                // Builds the collection name as type + "-" + table, for example "Batch" and "EMP"
                // give "Batch-EMP". The save handler strips everything up to the first '-' to get
                // the table back.
                textBoxCollectionName.Text = MetadataType + "-" + Convert.ToString(comboBoxOracleTables.SelectedItem);
            }
        }

        //once u selected column, click add to move it to the updated columns list
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool addItems = false;
            int addItemsCount = listViewSourceColumnInfoList.SelectedItems.Count;
            if (addItemsCount > 0)
            {
                foreach (ListViewItem selectedItem in listViewSourceColumnInfoList.SelectedItems)
                {
                    //Code to check if item is not duplicate, if it is, then not adding to list else adding item to list
                    foreach (ListViewItem existingItem in listViewUpdatedColumnInfoList.Items)
                    {
                        // Duplicates are found by column name, so a column is never listed twice.
                        if (selectedItem.Text == existingItem.Text)
                        {
                            addItems = true;
                            break;
                        }
                    }
                    if (!addItems)
                    {
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)selectedItem.Clone());
                        //To reset deleted item if present
                        if (GroupingDelete.Contains(selectedItem.SubItems[0].Text))
                            GroupingDelete.Remove(selectedItem.SubItems[0].Text);
                    }
                    addItems = false;
                }
            }
        }

        //Add all item to updated item list and resetting add all items if items are present in delete
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            bool addItems = false;
            foreach (ListViewItem item in listViewSourceColumnInfoList.Items)
            {
                foreach (ListViewItem i in listViewUpdatedColumnInfoList.Items)
                {
                    if (item.Text == i.Text)
                    {
                        addItems = true;
                        break;
                    }
                }
                if (!addItems)
                {
                    listViewUpdatedColumnInfoList.Items.Add((ListViewItem)item.Clone());
                    //To reset deleted item if present
                    if (GroupingDelete.Contains(item.SubItems[0].Text))
                        GroupingDelete.Remove(item.SubItems[0].Text);
                }
                addItems = false;
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            //For avoid getting only index
            List<string> removeItems = new List<string>();
            // Selected rows are remembered by their ToString text and then found again by that
            // text in the current list.
            foreach (var item in listViewUpdatedColumnInfoList.SelectedItems)
            {
                removeItems.Add(item.ToString());
            }
            foreach (string i in removeItems)
            {
                for (int counter = 0; counter < listViewUpdatedColumnInfoList.Items.Count; counter++)
                {
                    if (listViewUpdatedColumnInfoList.Items[counter].ToString() == i)
                    {
                        // Each removed column name is recorded so the service can drop it on save.
                        GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[counter].SubItems[0].Text);
                        listViewUpdatedColumnInfoList.Items.RemoveAt(counter);
                    }
                }
            }
        }

        private async void Connector_Load(object sender, EventArgs e)
        {
            TargetURL = targetUrl();

            //preparing property dropdown to display properties
            this.comboBoxColumnProperty.DataSource = common.properties_datasource.DataSource;
            this.comboBoxColumnProperty.DropDownHeight = 80;
            // Binding a DataSource selects the first item, so the selection is reset to leave the
            // combo empty until the user picks a value.
            this.comboBoxColumnProperty.SelectedIndex = -1;

            //preparing datatpe dropdown to displya data type
            this.comboBoxColumnDataType.DataSource = common.datatype_datasource.DataSource;
            this.comboBoxColumnDataType.DropDownHeight = 80;
            this.comboBoxColumnDataType.SelectedIndex = -1;

            //preparing date dropdown tp display date patterns
            this.comboBoxDateFormat.DataSource = common.dateformat_datasource.DataSource;
            this.comboBoxDateFormat.DropDownHeight = 80;
            this.comboBoxDateFormat.SelectedIndex = -1;
            this.comboBoxTimeFormat.DataSource = common.timeformat_datasource.DataSource;
            this.comboBoxTimeFormat.DropDownHeight = 80;
            this.comboBoxTimeFormat.SelectedIndex = -1;

            // The table list is fetched only when operationTypes is not UPDATE. OracleTable must
            // already have set it before the form loads for the fetch to be skipped.
            if (operationTypes != "UPDATE")
            {
                List<string> table_list;
                try
                {
                    string json = JsonConvert.SerializeObject(OracleDBRequest, Newtonsoft.Json.Formatting.Indented);
                    //At stating, getting oracle tables, and dispalying tables in dropdown
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-oracle-tables/", new StringContent(json, Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();
                    table_list = JsonConvert.DeserializeObject<List<string>>(responseString);
                }
                catch (Exception)
                {
                    table_list = new List<string>();
                }
                // An empty table list is reported as a connection failure, and the combo stays
                // without items.
                if (table_list.Count > 0)
                {
                    foreach (string table in table_list)
                        comboBoxOracleTables.Items.Add(table);
                    comboBoxOracleTables.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                    MessageBox.Show("Not able to connect Oracle Server", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            // dstype is set after the table request is built, so that request carries it only if
            // an earlier call set it.
            OracleDBRequest["dstype"] = "ORACLE";

        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            //Added to grouping Delete
            for (int counter = 0; counter < listViewUpdatedColumnInfoList.Items.Count; counter++)
            {
                // Every listed name is recorded as deleted before the list is cleared.
                GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[counter].SubItems[0].Text);
            }
            listViewUpdatedColumnInfoList.Items.Clear();
        }

        public string targetUrl()
        {
            //import local host changed to IP

            string connectorIP = "127.0.0.1";

            string connectorPORT = "60007";

            // Also stores the address in TargetURL. Every request goes to this local connector
            // service.
            return TargetURL = "http://" + connectorIP + ":" + connectorPORT + "/connector/oracle";
        }

        //on Evacution click

        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //send to evacution with all columns and operationtypes
            ExportImport_Evacuation oracleEvacuation = new ExportImport_Evacuation(ds);
            foreach (ListViewItem i in listViewUpdatedColumnInfoList.Items)
            {
                // Only columns of type "time" are passed to the evacuation dialog as time keys.
                if (i.SubItems[1].Text == "time")
                {
                    oracleEvacuation.timekey.Add(i.SubItems[0].Text);
                }
            }
            oracleEvacuation.Request["dstype"] = OracleDBRequest["dstype"];
            // The evacuation dialog gets the current operation type and, if present, the stored
            // evacuation settings.
            oracleEvacuation.Request["operationtype"] = operationTypes;
            if (OracleDBRequest.ContainsKey("evacuation"))
                oracleEvacuation.Request["evacuation"] = OracleDBRequest["evacuation"];
            oracleEvacuation.ShowDialog();
        }
    }
}
