/*
 * Configures a zenon data source and saves its column metadata to a server as JSON. On load the
 * form attaches to a running zenon instance over COM and lists the project's archives, plus the
 * fixed entries "Alarms", "Event" and "Online Variables". "Get Variables" fills the left list with
 * source columns. The user copies columns to the right list and sets their type and property
 * there. Save checks the sort, batch and sub-batch rules, merges everything into ZenonRequest,
 * posts it to the create-metadata endpoint and then restarts the ZenonConnector process.
 * ZenonRequest, GroupingUpdate, GroupingDelete, operationTypes and database are shared by all
 * handlers, and database and operationTypes must be set before the form loads because Load reads
 * them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.Http;
using zenOn;
using Newtonsoft.Json;
using System.Text;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices;
using System.Management;
using Application = System.Windows.Forms.Application;

namespace BelmeTor
{
    public partial class ZenonVariables : Form
    {
        /// <summary>
        /// Owning BelmeTor instance. It supplies ExportRequest, is refreshed with LoadDataSources
        /// after a successful save, and is passed to every ZenonProject created here.
        /// </summary>
        private BelmeTor ds = null;

        /// <summary>
        /// Initializer for IoT-Core-Zenon Datasource Configuration
        /// </summary>
        /// <param name="d"></param>
        public ZenonVariables(BelmeTor d)
        {
            InitializeComponent();
            // If the icon file is missing or cannot be read, the exception is swallowed and the
            // icon assigned by InitializeComponent stays.
            try
            { 
                Icon = new Icon(Application.StartupPath.ToString() + @"\icon.ico");
            }
            catch
            {
            }
            ds = d;
        }

        /// <summary>
        /// Static, so one HttpClient serves every instance of this form; both the get-metadata and
        /// create-metadata posts go through it.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// GET/SET Method for Frequency textbox 
        /// </summary>
        public string Frequency { get { return textBoxFrequency.Text; } set { textBoxFrequency.Text = value; } }
        /// <summary>
        /// SET Method for Client IP Address textbox 
        /// </summary>
        public string ClientIP { get { return textBoxClientIP.Text; } set { textBoxClientIP.Text = value; } }
        /// <summary>
        /// SET Method for Collection Name textbox 
        /// </summary>
        public string Collection { get { return textBoxCollectionName.Text; } set { textBoxCollectionName.Text = value; } }
        /// <summary>
        /// Dictionary to store the Zenon Request for Metadata
        /// </summary>
        public Dictionary<string, object> ZenonRequest = new Dictionary<string, object>();
        /// <summary>
        /// List containing Updated Grouping List
        /// </summary>
        public List<Dictionary<string, string>> GroupingUpdate = new List<Dictionary<string, string>>();
        /// <summary>
        /// List containing Deleted Grouping List
        /// </summary>
        public List<string> GroupingDelete = new List<string>();

        /// <summary>
        /// Returns the zenon endpoint base and also stores it in TargetURL as a side effect. If
        /// BelmeTor.TARGETURL is "X", both posts go to "X/zenon/" followed by the endpoint name.
        /// </summary>
        public string targetUrl()
        {
            return TargetURL = BelmeTor.TARGETURL + "/zenon";
        }

        /// <summary>
        /// database is the zenon project name; Load matches it against running projects and
        /// ZenonProjectDetails resolves Prj from it.
        /// </summary>
        public string TargetURL, database;
        /// <summary>
        /// Holds "", "NEW" or "UPDATE". Every value other than "UPDATE" lets Load fill the archive
        /// list and lets an archive change clear both column lists.
        /// </summary>
        public string operationTypes = "";
        /// <summary>
        /// Project resolved by ZenonProjectDetails; it is reassigned on each Get Variables click
        /// and on each ZenonVariableNames call.
        /// </summary>
        public IProject Prj;
        /// <summary>
        /// When not null, the Online Variables branch keeps only variables in this equipment group,
        /// and save sends it as "equimentmodelname". The archive change handler resets it to null.
        /// </summary>
        public string equimentModelName, val;
        /// <summary>
        /// Store's Zenon Metadata Types like: Alarm, Archive ect
        /// </summary>
        public string MetadataType;
        /// <summary>
        /// For Alarm/CEL/Archive Variable names in grid contents
        /// </summary>
        public string ZenonVariablesName;
        /// <summary>
        /// To store the DateTime format of the check Date Time
        /// </summary>
        public string strDateTimeFormat;
        /// <summary>
        /// Records returned by get-metadata. Each one carries clientip, frequency, type and a
        /// "conf" JSON string holding the collection name and columninfo.
        /// </summary>
        public List<Dictionary<string, object>> ConnectorList = new List<Dictionary<string, object>>();

        /// <summary>
        /// While Loading all the content from server are binded with the GUI
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Connector_Load(object sender, EventArgs e)
        {
            // Refreshed on every load so TargetURL follows the current BelmeTor.TARGETURL.
            TargetURL = targetUrl();
            // Binding a DataSource selects the first item, so the index is reset to -1;
            // buttonUpdateColumnDetails treats -1 as "keep the row's current value".
            comboBoxColumnProperty.DataSource = Common.properties_datasource.DataSource;
            comboBoxColumnProperty.DropDownHeight = 80;
            comboBoxColumnProperty.SelectedIndex = -1;
            comboBoxColumnDataType.DataSource = Common.datatype_datasource.DataSource;
            comboBoxColumnDataType.DropDownHeight = 80;
            comboBoxColumnDataType.SelectedIndex = -1;

            ///To get the Zenon Project database
            ZenonProject Details = new ZenonProject(ds);
            IApplication zenApp;
            IProject prj = null;
            try
            {
                // Attaches to a running zenon instance through COM. If none is running the message
                // is shown, and prj stays null, so the archive list below is not filled.
                zenApp = ZenonHost.GetActiveObject("zenOn.Application") as zenOn.Application;
                // Projects() is queried on each pass. The first project whose Name equals database
                // is taken, and prj stays null if none matches.
                for (int i = 0; i < zenApp.Projects().Count; i++)
                {
                    if (zenApp.Projects().Item(i).Name == database)
                    {
                        prj = zenApp.Projects().Item(i);
                        break;
                    }
                }
           }
            catch
            {
                // Any exception is caught here, including a null zenApp when the cast fails.
                MessageBox.Show("Please open project", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            ///Archive List are added in combobox contents
            if (operationTypes != "UPDATE" && prj != null)
            {
                // In update mode this list is not built here; ZenonVariableNames adds only the
                // single archive being edited.
                comboBoxArchiveNames.Items.Clear();
                for (int i = 0; i < prj.Archives().Count; i++)
                {
                    comboBoxArchiveNames.Items.Add(prj.Archives().Item(i).Name);
                }
                
                // These three strings drive later dispatch: "Online Variables" opens the equipment
                // model dialog, and "Alarms" and "Event" select fixed column sets in
                // ZenonVariableNames.
                comboBoxArchiveNames.Items.Add("Alarms");
                comboBoxArchiveNames.Items.Add("Event");
                comboBoxArchiveNames.Items.Add("Online Variables");
            }
            
            ///To store ZenonRequest connector type
            ///Used while saving the metadata details
            ZenonRequest["dstype"] = "Zenon";
        }

        /// <summary>
        /// Button Click Event to Update the changes made in Grid contents
        /// The selected columns get the data type and property chosen in the comboboxes
        /// </summary>
        private void buttonUpdateColumnDetails_Click(object sender, EventArgs e)
        {
            string name, type, property, format;
            // Selected rows are copied out first because the loop below removes and reinserts
            // items in the same ListView.
            List<Dictionary<string, string>> col_details = new List<Dictionary<string, string>>();
            if (listViewUpdatedColumnInfoList.SelectedItems.Count > 0)
            {

                foreach (ListViewItem x in listViewUpdatedColumnInfoList.SelectedItems)
                {
                    Dictionary<string, string> columndetails = new Dictionary<string, string>();
                    columndetails["name"] = x.SubItems[0].Text;
                    columndetails["type"] = x.SubItems[1].Text;
                    columndetails["property"] = x.SubItems[2].Text;
                    columndetails["format"] = x.SubItems[3].Text;
                    col_details.Add(columndetails);
                }
            }
            foreach (Dictionary<string, string> items in col_details)
            {
                name = items["name"];
                type = items["type"];
                property = items["property"];
                format = items["format"];
                // The data type and property are overridden only when a value is chosen in their
                // combo box. With no property chosen, the format column is set to "none".
                if (comboBoxColumnDataType.SelectedIndex >= 0)
                    type = comboBoxColumnDataType.SelectedItem.ToString();
                // Example: row {Temp, number, none, x}, with "text" chosen as type and no property
                // chosen, becomes {Temp, text, none, none}.
                if (comboBoxColumnProperty.SelectedIndex >= 0)
                    property = comboBoxColumnProperty.SelectedItem.ToString();
                else
                    format = "none";

                ListViewItem lvt = new ListViewItem(new string[] { name, type, property, format });
                lvt.Font = new Font("Ebrima", 9, FontStyle.Regular);
                // Rows are matched by Text, the name column. The row is replaced in place by a
                // clone so its position in the list is kept.
                for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                {
                    if (listViewUpdatedColumnInfoList.Items[i].Text == lvt.Text)
                    {
                        listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                        listViewUpdatedColumnInfoList.Items.Insert(i, (ListViewItem)lvt.Clone());

                        Dictionary<string, string> temp = new Dictionary<string, string>();
                        temp["name"] = lvt.SubItems[0].Text;
                        temp["type"] = lvt.SubItems[1].Text;
                        temp["property"] = lvt.SubItems[2].Text;
                        temp["format"] = lvt.SubItems[3].Text;
                        // GroupingUpdate keeps one entry per column name: the old entry goes
                        // before the new one is added. The break is needed because removing from a
                        // List inside its foreach would throw on the next iteration.
                        foreach (Dictionary<string, string> item in GroupingUpdate)
                        {
                            if (item["name"].ToString() == lvt.SubItems[0].Text)
                            {
                                GroupingUpdate.Remove(item);
                                break;
                            }
                        }
                        GroupingUpdate.Add(temp);
                    }
                }
            }
        }

        /// <summary>
        /// While saving, the metadata details are posted to the server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void buttonNext__Click(object sender, EventArgs e)
        {
            ///For checking the conditions while saving the metadata details
            ///if condition satisfies save metadata/ else show exclamation  
            if (comboBoxMedatataType.SelectedIndex != -1 && textBoxFrequency.Text != "" && textBoxClientIP.Text != "")
            {
                int cnt = 0, cnt_batch = 0, cnt_start = 0, cnt_end = 0;
                int sub1 = 0, sub2 = 0, sub3 = 0, sub4 = 0, sub5 = 0;
                Boolean SubBatch_flag = true;
                // Counts role values in the third sub-item, the Property column; sort, batch,
                // start/end time and sub1–sub5 are all recognised there.
                foreach (ListViewItem lvi in listViewUpdatedColumnInfoList.Items)
                {
                    if (lvi.SubItems[2].Text == "batch")
                        cnt_batch++;
                    else if (lvi.SubItems[2].Text == "end time")
                        cnt_end++;
                    else if (lvi.SubItems[2].Text == "start time")
                        cnt_start++;
                    if (lvi.SubItems[2].Text == "sub1")
                        sub1++;
                    if (lvi.SubItems[2].Text == "sub2")
                        sub2++;
                    if (lvi.SubItems[2].Text == "sub3")
                        sub3++;
                    if (lvi.SubItems[2].Text == "sub4")
                        sub4++;
                    if (lvi.SubItems[2].Text == "sub5")
                        sub5++;
                    if (lvi.SubItems[2].Text == "sort")
                        cnt++;
                }
                // Sub-batch rules: sub1 needs a batch column, each subN needs sub(N-1), and each
                // level may occur at most once. Example: batch=1, sub1=1, sub2=0, sub3=1 fails at
                // the "sub2 == 0 && sub3 == 1" step.
                if ((cnt_batch == 0) && sub1 == 1)
                    SubBatch_flag = false;
                else if (sub1 > 1)
                    SubBatch_flag = false;
                else if ((sub1 == 0) && sub2 == 1)
                    SubBatch_flag = false;
                else if (sub2 > 1)
                    SubBatch_flag = false;
                else if ((sub2 == 0) && sub3 == 1)
                    SubBatch_flag = false;
                else if (sub3 > 1)
                    SubBatch_flag = false;
                else if ((sub3 == 0) && sub4 == 1)
                    SubBatch_flag = false;
                else if (sub4 > 1)
                    SubBatch_flag = false;
                else if ((sub4 == 0) && sub5 == 1)
                    SubBatch_flag = false;
                else if (sub5 > 1)
                    SubBatch_flag = false;

                // Saving needs exactly one sort column and at most one batch, one start time and
                // one end time column.
                if (cnt == 1 && (cnt_batch <= 1) && (cnt_end <= 1) && (cnt_start <= 1) && SubBatch_flag == true)
                {
                    // Save is disabled while the request is in flight so a second click cannot
                    // post twice. It is re-enabled once the request has finished or failed.
                    buttonSave.Enabled = false;
                    List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();
                    // Every row of the right-hand list is sent, not just the selected ones, in
                    // name/type/property/format order.
                    foreach (ListViewItem lvi in listViewUpdatedColumnInfoList.Items)
                    {
                        Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                        columnInfo["name"] = lvi.SubItems[0].Text;
                        columnInfo["type"] = lvi.SubItems[1].Text;
                        columnInfo["property"] = lvi.SubItems[2].Text;
                        columnInfo["format"] = lvi.SubItems[3].Text;
                        ColumnDetails.Add(columnInfo);
                    }
                    if (equimentModelName != null)
                    {
                        ZenonRequest["equimentmodelname"] = equimentModelName;
                    }
                    ZenonRequest["column_details"] = ColumnDetails;
                    // Table is the text after the first '-'. "Alarm-Alarms" gives "Alarms"; with
                    // no '-', IndexOf returns -1 and the whole name is used.
                    ZenonRequest["table"] = Collection.Substring(Collection.IndexOf('-') + 1);
                    // The selected combo item object is stored; Json.NET writes null if nothing is
                    // selected.
                    ZenonRequest["db_table"] = comboBoxArchiveNames.SelectedItem;
                    ZenonRequest["metadata_type"] = MetadataType;
                    ZenonRequest["client_ip"] = ClientIP;
                    ZenonRequest["frequency"] = Frequency;
                    ZenonRequest["server_path"] = "Zenon";
                    ZenonRequest["collection"] = Collection;
                    ZenonRequest["database"] = database;
                    ZenonRequest["dstype"] = "Zenon";
                    // Only new sources take old_collection from the current name. In update mode
                    // it keeps the value set by metadata, or by a previous UPDATED reply.
                    if (operationTypes == "NEW")
                        ZenonRequest["old_collection"] = Collection;

                    // Evacuation settings are copied from the parent only when its ExportRequest
                    // describes a Zenon source.
                    if (ds.ExportRequest.ContainsKey("dstype"))
                    {
                        if (ds.ExportRequest["dstype"].ToString() == "Zenon")
                        {
                            ZenonRequest["evacuation"] = ds.ExportRequest["evacuation"];
                        }
                    }

                    ZenonRequest["groupingupdate"] = GroupingUpdate;
                    ZenonRequest["groupingdelete"] = GroupingDelete;

                    try
                    {
                    string content = JsonConvert.SerializeObject(ZenonRequest, Newtonsoft.Json.Formatting.Indented);
                    HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/create-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();
                    // The body is expected to be a JSON string literal such as "SUCCESS". Any
                    // other JSON shape throws and is reported by the catch below.
                    var output = JsonConvert.DeserializeObject<string>(responseString);

                    // SUCCESS and UPDATED reload the parent's data sources, and EXIST only
                    // informs. Any other string shows nothing but still reaches KillProcess.
                    if (output == "SUCCESS")
                    {
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata added in MongoDB. You can import the data now!", Common.BRAND_NAME,  MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output == "EXIST")
                    {
                        MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (output=="UPDATED")
                    {
                        // Further saves from this form will treat the just-saved name as the
                        // existing collection.
                        ZenonRequest["old_collection"] = Collection;
                        ds.LoadDataSources();
                        MessageBox.Show("Metadata updated in MongoDB!", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Restarts the connector after every reply that deserialized without an
                    // exception, whatever the status string was.
                    KillProcess();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    // Reached after both the success path and the catch, so the button is always
                    // re-enabled once the request ends.
                    buttonSave.Enabled = true;
                }
                else
                {
                    // Reports sort column count, batch count and sub-batch errors separately, so
                    // one click can show several dialogs.
                    if (cnt == 0)
                    {
                        MessageBox.Show("There must be atleast one sort column present in list.", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (cnt > 1)
                        MessageBox.Show("There are " + cnt.ToString() + " sort columns in list, that must be only one", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (cnt_batch > 1)
                        MessageBox.Show("There are " + cnt_batch.ToString() + " batch columns in list, that must be only one", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (SubBatch_flag == false)
                        MessageBox.Show("Invalid Sub batch column configuration,Please check the configuration first.", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Required fields that are missing get a red label and filled ones go back to
                // black. MetadataType is also captured here when a type is selected.
                if (comboBoxMedatataType.SelectedIndex != -1)
                {
                    MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                    labelTableType.ForeColor = Color.Black;
                }
                else
                    labelTableType.ForeColor = Color.Red;

                if (textBoxFrequency.Text == "")
                    labelFrequency.ForeColor = Color.Red;
                else
                    labelFrequency.ForeColor = Color.Black;

                if (textBoxClientIP.Text == "")
                    labelClientIP.ForeColor = Color.Red;
                else
                    labelClientIP.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// While selecting the mediatadata type it merges into the combine text box has collection name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxMedatataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Builds the collection name as type-archive, for example "Archive" with archive
            // "Arch1" gives "Archive-Arch1". This also runs when code sets SelectedItem.
            if (comboBoxMedatataType.SelectedIndex != -1)
            {
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                if (comboBoxArchiveNames.SelectedItem != null)
                    textBoxCollectionName.Text = MetadataType + "-" + comboBoxArchiveNames.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Add button saved in right corner move or add records to updated listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool found = false;
            // Items already on the right (same Text) are skipped. Clones are added because a
            // ListViewItem can belong to only one ListView.
            int cnt = listViewSourceColumnInfoList.SelectedItems.Count;
            if (cnt > 0)
            {
                foreach (ListViewItem a in listViewSourceColumnInfoList.SelectedItems)
                {
                    foreach (ListViewItem b in listViewUpdatedColumnInfoList.Items)
                    {
                        if (a.Text == b.Text)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found == false)
                    {
                        listViewUpdatedColumnInfoList.Items.Add((ListViewItem)a.Clone());
                        // Adding a column back cancels its pending deletion in GroupingDelete.
                        if (GroupingDelete.Contains(a.SubItems[0].Text))
                            GroupingDelete.Remove(a.SubItems[0].Text);
                    }
                    // Reset for each selected item so one match does not block the ones after it.
                    found = false;
                }
            }
        }

        /// <summary>
        /// Add all button records added to the updated listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            // Same as buttonAdd_Click, but for every source row rather than the selection.
            bool found = false;
            foreach (ListViewItem a in listViewSourceColumnInfoList.Items)
            {
                foreach (ListViewItem b in listViewUpdatedColumnInfoList.Items)
                {
                    if (a.Text == b.Text)
                    {
                        found = true;
                        break;
                    }
                }
                if (found == false)
                {
                    listViewUpdatedColumnInfoList.Items.Add((ListViewItem)a.Clone());
                    if (GroupingDelete.Contains(a.SubItems[0].Text))
                        GroupingDelete.Remove(a.SubItems[0].Text);
                }
                found = false;
            }
        }

        /// <summary>
        /// Selected records are removed from the updated listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Items are matched by ListViewItem.ToString(), which includes the item text. Each
            // matched name is queued in GroupingDelete before removal.
            List<String> col_name = new List<String>();
            foreach (object item in listViewUpdatedColumnInfoList.SelectedItems)
            {
                col_name.Add(item.ToString());
            }
            foreach (String item in col_name)
            {
                for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
                {
                    if (listViewUpdatedColumnInfoList.Items[i].ToString() == item)
                    {
                        GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
                        listViewUpdatedColumnInfoList.Items.RemoveAt(i);
                    }
                }
            }
        }
        /// <summary>
        /// When Remove all clicked all the records are removed from the updated listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            // Every current column name is queued for deletion, then the list is emptied.
            for (int i = 0; i < listViewUpdatedColumnInfoList.Items.Count; i++)
            {
                GroupingDelete.Add(listViewUpdatedColumnInfoList.Items[i].SubItems[0].Text);
            }
            listViewUpdatedColumnInfoList.Items.Clear();
        }

        /// <summary>
        /// To get the combobox by default select all the contents listviews are cleared
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void comboBoxZenonArchive_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A different archive starts over: both lists and all type and property choices are
            // cleared. The metadata type combo, which the CEL and Alarm branches disable, is
            // enabled again.
            if (operationTypes != "UPDATE")
            {
                listViewSourceColumnInfoList.Items.Clear();
                listViewUpdatedColumnInfoList.Items.Clear();
                if (comboBoxMedatataType.SelectedIndex != -1 || comboBoxColumnDataType.SelectedIndex != -1 || comboBoxColumnProperty.SelectedIndex != -1)
                {
                    // Setting the type index to -1 raises
                    // comboBoxMedatataType_SelectedIndexChanged, which does nothing for -1.
                    comboBoxMedatataType.SelectedIndex = -1;
                    comboBoxColumnDataType.SelectedIndex = -1;
                    comboBoxColumnProperty.SelectedIndex = -1;
                }
                textBoxCollectionName.Text = "";
                comboBoxMedatataType.Enabled = true;
                equimentModelName = null;
                ZenonRequest.Remove("equimentmodelname");
            }
        }

        /// <summary>
        /// To connect with zenon project to get the variables by clicking Get Variables
        /// Invalid project gives error message
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void linkLabelGetVariables_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Does nothing until an archive entry is chosen; the current source columns are
            // discarded before reloading.
            if (comboBoxArchiveNames.SelectedIndex != -1)
            {
                string zenonType = comboBoxArchiveNames.SelectedItem.ToString();
                listViewSourceColumnInfoList.Items.Clear();
                if (zenonType == "Online Variables")
                {
                    // Online variables are chosen through a modal ZenonOnlineVariables dialog. It
                    // receives this form and the project, and it is built before ShowDialog so its
                    // structure is ready when it appears.
                    ZenonProject Details = new ZenonProject(ds);
                    Prj = Details.ZenonProjectDetails(database);
                    ZenonOnlineVariables OnlineVariables = new ZenonOnlineVariables(this);
                    if (operationTypes == "UPDATE")
                        OnlineVariables.OperationType = operationTypes;
                    else
                        OnlineVariables.OperationType = "NEW";

                    OnlineVariables.GetEquipmentModelStructure(Prj);
                    OnlineVariables.ShowDialog();
                    // Disposed only after the modal dialog has closed, so the project stays usable
                    // while the dialog runs.
                    Details.Dispose();
                }
                else
                {
                    // The same combo text is passed as both archive name and type, so "Alarms" and
                    // "Event" pick fixed column sets and any other name reads that archive. The
                    // mode is always "NEW" from here.
                    if (comboBoxArchiveNames.SelectedIndex >= 0)
                        ZenonVariableNames(comboBoxArchiveNames.SelectedItem.ToString(), zenonType, "NEW");
                    else
                        ZenonVariablesName = "";
                }
            }
        }

        /// <summary>
        /// To Get the Metadata details from server
        /// </summary>
        /// <param name="SQLDBRequest">Dictionary containg SQLDB Request</param>
        public async void metadata(Dictionary<string, object> SQLDBRequest)
        {
            // Fetches stored metadata for an existing source and refills the form. Being async
            // void, the caller continues before the reply arrives.
            listViewUpdatedColumnInfoList.Items.Clear();
            TargetURL = targetUrl();
            try
            {

            string content = JsonConvert.SerializeObject(SQLDBRequest, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await httpClient.PostAsync(TargetURL + "/get-metadata/", new StringContent(content, Encoding.UTF8, "application/json"));
            string responseString = await response.Content.ReadAsStringAsync();
            // The reply is a JSON list; with several records, later ones overwrite the text fields
            // while their columns are appended.
            ConnectorList = JsonConvert.DeserializeObject<List<Dictionary<string, Object>>>(responseString);
            foreach (Dictionary<string, Object> metadata in ConnectorList)
            {
                textBoxClientIP.Text = metadata["clientip"].ToString();
                textBoxFrequency.Text = metadata["frequency"].ToString();

                // Setting SelectedItem raises the type handler, which rewrites the collection
                // name. The next line must come after it so the stored name wins.
                comboBoxMedatataType.SelectedItem = metadata["type"].ToString();
                JObject conf = JObject.Parse(metadata["conf"].ToString());
                textBoxCollectionName.Text = conf["collection"].ToString();
                // Keeps the stored collection name so the server can tell which record an update
                // replaces.
                ZenonRequest["old_collection"] = conf["collection"].ToString();
                if (metadata.ContainsKey("evacuation"))
                {
                    ZenonRequest["evacuation"] = metadata["evacuation"];
                }

                // Each columninfo entry must have name, type, property and format; a missing key
                // throws and is reported by the catch.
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
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Maps a ';'-separated list of equipment group GUIDs to names, using
        /// ZenonOnlineVariables._EquipmentModelGroups. Unknown GUIDs and null names are skipped.
        /// Example: "g1;g2" with only g1 known as "Line1" gives "Line1".
        /// </summary>
        public string GetEquipmentGroupStringByGuids(string pEquipmentGroupGuids)
        {
            if (string.IsNullOrEmpty(pEquipmentGroupGuids))
                return string.Empty;
            string[] equipmentGroupGuids = pEquipmentGroupGuids.Split(new char[] { ';' });
            string equipmentGroupNames = string.Empty;
            int Count = 0;
            foreach (string equipmentGroupGuid in equipmentGroupGuids)
            {
                // new Guid throws FormatException for text that is not a GUID, including the empty
                // entry a trailing ';' produces.
                if (ZenonOnlineVariables._EquipmentModelGroups.TryGetValue(new Guid(equipmentGroupGuid), out var equipmentGroupName) && equipmentGroupName != null)
                {
                    // Count puts a separator only between names, so there is no leading ';'.
                    if (Count > 0)
                    {
                        equipmentGroupNames += ";";
                    }
                    equipmentGroupNames += equipmentGroupName;
                    Count++;
                }
            }
            return equipmentGroupNames;
        }

        /// <summary>
        /// Reads the configured tags from zenon project using zenon api
        /// </summary>
        /// <param name="ZenonArchiveName"></param>
        public void ZenonVariableNames(string ZenonArchiveName, string zenonType, string operationtype)
        {
            // Each call resolves the project again by database name and disposes Details at the
            // end.
            ZenonProject Details = new ZenonProject(ds);
            Prj = Details.ZenonProjectDetails(database);

            IArchive prjarchive;
            string ColumnName = "", ColumnType = "", Property = "", Format = "";
            ListViewItem itm = new ListViewItem(new string[] { ColumnName, ColumnType, Property, Format });
            // Stored in form state before the combo selection below, so the archive change handler
            // sees "UPDATE" and does not clear the lists.
            operationTypes = operationtype;
            ZenonRequest["db_table"] = ZenonArchiveName;
            ZenonRequest["OperationType"] = operationTypes;
            if (operationtype == "UPDATE")
            {
                // In update mode the archive combo holds just this archive and is locked, and the
                // stored metadata is requested without waiting for it.
                comboBoxArchiveNames.Items.Add(ZenonArchiveName);
                comboBoxArchiveNames.SelectedItem = ZenonArchiveName;
                comboBoxArchiveNames.Enabled = false;
                metadata(ZenonRequest);
            }

            ///To get the Zenon Variable Name From Zenon 
            ///While getting the variable the variable sort is based on zenon database as CEL/Alarms/Archives/Online Variables
            if ((ZenonArchiveName != "" && (zenonType == "Event" || zenonType == "CEL")))
            {
                // Event/CEL archives use this fixed column set. The type is forced to "CEL" and
                // locked, giving collection names such as "CEL-Event".
                string[] columns = { "TimeComes", "Event_Text", "VariableName", "Value", "Username" };
                comboBoxMedatataType.SelectedItem = "CEL";
                comboBoxMedatataType.Enabled = false;
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                textBoxCollectionName.Text = MetadataType + "-" + comboBoxArchiveNames.SelectedItem.ToString();
                foreach (string column in columns)
                {
                    // Type rules: names containing "Time" are time columns, and only TimeComes
                    // gets "sort". Names containing "Value" are numbers, and all others are text.
                    if (column.Contains("Time"))
                    {
                        if (column.Contains("TimeComes"))
                        {
                            Format = "sort";
                        }
                        else
                            Format = "none";
                        ColumnName = column;
                        ColumnType = "time";
                        Property = "none";
                        // Format is passed third, into the Property column, so "sort" lands where
                        // the save check counts sort columns.
                        itm = new ListViewItem(new string[] { ColumnName, ColumnType, Format, Property });
                        listViewSourceColumnInfoList.Items.Add(itm);
                    }
                    else if (column.Contains("Value"))
                    {
                        ColumnName = column;
                        ColumnType = "number";
                        Format = "none";
                        Property = "none";
                        itm = new ListViewItem(new string[] { ColumnName, ColumnType, Format, Property });
                        listViewSourceColumnInfoList.Items.Add(itm);
                    }
                    else
                    {
                        ColumnName = column;
                        ColumnType = "text";
                        Format = "none";
                        Property = "none";
                        itm = new ListViewItem(new string[] { ColumnName, ColumnType, Format, Property });
                        listViewSourceColumnInfoList.Items.Add(itm);
                    }
                }
            }
            else if (ZenonArchiveName != "" && (zenonType == "Alarms" || zenonType == "Alarm"))
            {
                // Alarm archives use this fixed set and force the type to "Alarm". AlarmValue
                // becomes a number, and the three Time columns are times with only TimeComes as
                // sort.
                string[] columns = { "TimeComes", "TimeGoes", "TimeAcknowledged", "Variable", "AlarmText", "AlarmValue", "Username" };
                comboBoxMedatataType.SelectedItem = "Alarm";
                comboBoxMedatataType.Enabled = false;
                MetadataType = comboBoxMedatataType.SelectedItem.ToString();
                textBoxCollectionName.Text = MetadataType + "-" + comboBoxArchiveNames.SelectedItem.ToString();
                foreach (string column in columns)
                {
                    if (column.Contains("Time"))
                    {
                        if (column.Contains("TimeComes"))
                        {
                            Format = "sort";
                        }
                        else
                            Format = "none";
                        ColumnName = column;
                        ColumnType = "time";
                        Property = "none";
                        itm = new ListViewItem(new string[] { ColumnName, ColumnType, Format, Property });
                        listViewSourceColumnInfoList.Items.Add(itm);
                    }
                    else if (column.Contains("Value"))
                    {
                        ColumnName = column;
                        ColumnType = "number";
                        Format = "none";
                        Property = "none";
                        itm = new ListViewItem(new string[] { ColumnName, ColumnType, Format, Property });
                        listViewSourceColumnInfoList.Items.Add(itm);
                    }
                    else
                    {
                        ColumnName = column;
                        ColumnType = "text";
                        Format = "none";
                        Property = "none";
                        itm = new ListViewItem(new string[] { ColumnName, ColumnType, Format, Property });
                        listViewSourceColumnInfoList.Items.Add(itm);
                    }
                }
            }
            else if (ZenonArchiveName != "" && (ZenonArchiveName == "Online Variables"))
            {
                // Without an equipment model nothing is listed, but the temporary container is
                // still deleted at the end.
                if (equimentModelName != null)
                {
                    OnlineVariable OnlineVariables = null;
                    // Variables are collected in a temporary online container named "MyContainer",
                    // which is deleted again below.
                    OnlineVariables = Prj.OnlineVariables().CreateOnlineVariables("MyContainer");
                    for (int i = 0; i < Prj.Variables().Count; i++)
                    {
                        IVariable v = Prj.Variables().Item(i);
                        string name = v.Name;
                        // SystemModelGroup holds the variable's equipment group GUIDs. An empty
                        // value means the variable belongs to no group and is skipped.
                        string eqGroup = v["SystemModelGroup"];
                        if (eqGroup != "")
                        {
                            string equipmentModelGroupNames = GetEquipmentGroupStringByGuids(eqGroup);
                            // This is a substring test on the joined names, so model "Line1" also
                            // matches a group named "Line10".
                            if (equipmentModelGroupNames.Contains(equimentModelName))
                            {
                                try
                                {
                                    OnlineVariables.Add(v.Name);
                                }
                                catch
                                {
                                    // If a variable cannot be added, the whole container is
                                    // deleted.
                                    Prj.OnlineVariables().DeleteOnlineVariables("MyContainer");
                                }
                            }
                        }
                    }

                    listViewSourceColumnInfoList.Items.Clear();
                    if (OnlineVariables.Count > 0)
                    {
                        if (OnlineVariables != null)
                        {
                            listViewSourceColumnInfoList.Items.Clear();
                            for (int j = 0; j < OnlineVariables.Count; j++)
                            {
                                string ColumnTypeValStr = "";
                                // The zenon type name is matched by substring: STRING gives text,
                                // BOOL gives bool, DATE gives time, and anything else number.
                                if (OnlineVariables.Item(j).DataType.ToString().Contains("STRING"))
                                {
                                    ColumnTypeValStr = "text";
                                }
                                else if (OnlineVariables.Item(j).DataType.ToString().Contains("BOOL"))
                                {
                                    ColumnTypeValStr = "bool";
                                }
                                else if (OnlineVariables.Item(j).DataType.ToString().Contains("DATE"))
                                {
                                    ColumnTypeValStr = "time";
                                }
                                else
                                {
                                    ColumnTypeValStr = "number";
                                }
                                // Backslashes, '$' and '.' are removed from the name, so
                                // "Plant.Line$1" becomes "PlantLine1".
                                ColumnName = Regex.Replace(Regex.Replace(Regex.Replace(OnlineVariables.Item(j).Name, @"\\", ""), @"[$]", ""), @"\.", ""); ;
                                ColumnType = ColumnTypeValStr;
                                Format = "none";
                                Property = "none";
                                itm = new ListViewItem(new string[] { ColumnName, ColumnType, Format, Property });
                                listViewSourceColumnInfoList.Items.Add(itm);
                            }
                            // A synthetic Time column marked sort is appended, giving the list the
                            // one sort column that save requires.
                            ColumnName = "Time";
                            ColumnType = "time";
                            Format = "sort";
                            Property = "none";
                            itm = new ListViewItem(new string[] { ColumnName, ColumnType, Format, Property });
                            listViewSourceColumnInfoList.Items.Add(itm);
                        }
                    }
                    else
                    {
                        MessageBox.Show("No Online Variable present for " + equimentModelName + ".", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                Prj.OnlineVariables().DeleteOnlineVariables("MyContainer");
            }
            else
            {
                // The archive is looked up by name, and each of its variables becomes a column. A
                // variable that fails is reported and skipped, so the rest still load.
                prjarchive = Prj.Archives().Item(ZenonArchiveName);
                for (int i = 0; i < prjarchive.ArchiveVariables().Count; i++)
                {
                    try
                    {

                        string ColumnTypeValStr = "";
                        if (prjarchive.ArchiveVariables().Item(i).Variable().DataType.ToString().Contains("STRING"))
                        {
                            ColumnTypeValStr = "text";
                        }
                        else if (prjarchive.ArchiveVariables().Item(i).Variable().DataType.ToString().Contains("BOOL"))
                        {
                            ColumnTypeValStr = "bool";
                        }
                        else if (prjarchive.ArchiveVariables().Item(i).Variable().DataType.ToString().Contains("DATE"))
                        {
                            ColumnTypeValStr = "time";
                        }
                        else
                        {
                            ColumnTypeValStr = "number";
                        }
                        ColumnName = prjarchive.ArchiveVariables().Item(i).Name;
                        ColumnType = ColumnTypeValStr;
                        Format = "none";
                        Property = "none";
                        itm = new ListViewItem(new string[] { ColumnName, ColumnType, Format, Property });
                        listViewSourceColumnInfoList.Items.Add(itm);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                // The archive list also gets a synthetic sort Time column at the end.
                ColumnName = "Time";
                ColumnType = "time";
                Format = "sort";
                Property = "none";
                itm = new ListViewItem(new string[] { ColumnName, ColumnType, Format, Property });
                listViewSourceColumnInfoList.Items.Add(itm);
            }
            Details.Dispose();
        }

        private void textBoxFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits, '.' and control keys such as Backspace; text pasted into
            // the box is not filtered here.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void linkLabelEvacuate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// Restarts the connector. Running ZenonConnector processes are collected together with
        /// their parent process IDs, read from WMI Win32_Process.
        /// </summary>
        private async void KillProcess()
        {
            try
            {
                Dictionary<int, int> listDictionary = new Dictionary<int, int>();
                Process[] aProc = Process.GetProcessesByName("ZenonConnector");
                foreach (Process proc in aProc)
                {
                    ManagementObject mo = new ManagementObject("win32_process.handle='" + proc.Id.ToString() + "'");
                    mo.Get();
                    int parentId = Convert.ToInt32(mo["ParentProcessId"]);
                    listDictionary.Add(proc.Id, parentId);
                } 
                // Only processes that are not the parent of another ZenonConnector are killed.
                // Example: if A started B, B is killed and A is left running.
                foreach (KeyValuePair<int, int> item in listDictionary)
                {
                    if (!listDictionary.ContainsValue(item.Key))
                        Process.GetProcessById(item.Key).Kill();
                }
                // A new connector is then started from the "zenon" folder under the application's
                // startup path.
                ProcessStartInfo start = new ProcessStartInfo(Application.StartupPath + @"\zenon\ZenonConnector.exe");
                Process.Start(start);
            }
            catch(Exception ex)
            {
                // Shows the full exception text, including the stack, with the caption "Status".
                MessageBox.Show(ex.ToString(), "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
